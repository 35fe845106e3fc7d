/*
 * Shows a start-up menu that splits the middle band of the screen into a controller choice on the
 * left and a keyboard choice on the right. The choice is written into the Player's PlayerMove and
 * this object's CameraFollow. Start clears both input modes and both freelook flags, and OnGUI
 * then draws the two buttons while showControlOptions is true. Hovering over a half already
 * switches that mode on, and moving off switches it back off. Clicking a half keeps that mode and
 * sets showControlOptions false, so the menu stops drawing and the flags keep their last values.
 */
using UnityEngine;

public class script_SelectControls : MonoBehaviour 
{
	/// <summary>
	/// Start sets this true and a click on either button sets it false.
	/// </summary>
	public bool showControlOptions;
	
	/// <summary>
	/// Left half of the screen, middle half of its height: on 1920x1080, integer division gives x
	/// 0, y 540 - 270 = 270 and size 960x540, so it spans y 270 to 810.
	/// </summary>
	private Rect ControllerButton
	{
		get
		{
			return new Rect(Screen.width / 2 - (Screen.width / 2),
			                Screen.height / 2 - (Screen.height / 2) / 2,
			                Screen.width / 2,Screen.height / 2);
		}
	}
	
	/// <summary>
	/// Same band as ControllerButton but starting at x = width/2, so the halves meet without
	/// overlap; on an odd width such as 1921 both start or span 960, leaving the last column
	/// outside both.
	/// </summary>
	private Rect KeyboardButton
	{
		get
		{
			return new Rect(Screen.width / 2,
			                Screen.height / 2 - (Screen.height / 2) / 2,
			                Screen.width / 2,Screen.height / 2);
		}
	}
	
	public Texture controllerTexture;
	public Texture controllerTextureHover;
	public Texture keyboardTexture;
	public Texture keyboardTextureHover;
	
	public GUISkin controlsSkin;
	
	// Use this for initialization
	void Start () 
	{
		showControlOptions = true;

		gameObject.GetComponent<CameraFollow>().mouseFreelook = false;
		gameObject.GetComponent<CameraFollow>().keyboardFreelook = false;
		
		// Needs an active object named Player that carries PlayerMove; GameObject.Find returns
		// null otherwise and the next line throws.
		GameObject Player = GameObject.Find("Player");
		Player.GetComponent<PlayerMove>().keyboard = false;
		Player.GetComponent<PlayerMove>().controller = false;
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	void OnGUI()
	{
		GUI.skin = controlsSkin;
		
		if ( showControlOptions )
		{
			// mousePosition is in GUI coordinates with the origin at the top left, the same space
			// as the Rect properties, so Contains can test it directly.
			Vector2 MousePosition = Event.current.mousePosition;
			
			GUI.SetNextControlName("Controller Button");
			
			// Hovering alone selects controller mode on every GUI pass, before any click.
			if (ControllerButton.Contains(MousePosition))
			{
				gameObject.GetComponent<CameraFollow>().mouseFreelook = false;
				gameObject.GetComponent<CameraFollow>().keyboardFreelook = false;
				
				GameObject Player = GameObject.Find("Player");
				Player.GetComponent<PlayerMove>().controller = true;
				Player.GetComponent<PlayerMove>().keyboard = false;
				
				if (GUI.Button(new Rect(Screen.width / 2 - (Screen.width / 2),
				                        Screen.height / 2 - (Screen.height / 2) / 2,
				                        Screen.width / 2,Screen.height / 2)
				               ,controllerTextureHover))
				{
					gameObject.GetComponent<CameraFollow>().mouseFreelook = false;
					gameObject.GetComponent<CameraFollow>().keyboardFreelook = false;
					
					GameObject Play = GameObject.Find("Player");
					Play.GetComponent<PlayerMove>().controller = true;
					Play.GetComponent<PlayerMove>().keyboard = false;
					
					showControlOptions = false;
				}
			}else
			{
				// Only controller is cleared here; keyboard is handled by the keyboard block,
				// which runs next in the same pass.
				gameObject.GetComponent<CameraFollow>().mouseFreelook = false;
				gameObject.GetComponent<CameraFollow>().keyboardFreelook = false;
				
				GameObject Player = GameObject.Find("Player");
				Player.GetComponent<PlayerMove>().controller = false;
				
				if (GUI.Button(new Rect(Screen.width / 2 - (Screen.width / 2),
				                        Screen.height / 2 - (Screen.height / 2) / 2,
				                        Screen.width / 2,Screen.height / 2)
				               ,controllerTexture))
				{
				}
			}
			
			GUI.SetNextControlName("Keyboard Button");
			
			// This block runs after the controller block, so its camera flags are the last written
			// in a pass: mouse freelook is on only while the pointer is over the right half.
			if (KeyboardButton.Contains(MousePosition))
			{
				gameObject.GetComponent<CameraFollow>().mouseFreelook = true;
				gameObject.GetComponent<CameraFollow>().keyboardFreelook = false;
				
				GameObject Player = GameObject.Find("Player");
				Player.GetComponent<PlayerMove>().keyboard = true;
				Player.GetComponent<PlayerMove>().controller = false;
				
				if (GUI.Button(new Rect(Screen.width / 2,
				                        Screen.height / 2 - (Screen.height / 2) / 2,
				                        Screen.width / 2,Screen.height / 2)
				               ,keyboardTextureHover))
				{
					gameObject.GetComponent<CameraFollow>().mouseFreelook = true;
					gameObject.GetComponent<CameraFollow>().keyboardFreelook = false;
					
					GameObject Play = GameObject.Find("Player");
					Play.GetComponent<PlayerMove>().keyboard = true;
					Play.GetComponent<PlayerMove>().controller = false;
					
					// From the next pass on the menu is not drawn and nothing here touches the
					// flags again.
					showControlOptions = false;
				}
			}else
			{
				gameObject.GetComponent<CameraFollow>().mouseFreelook = false;
				gameObject.GetComponent<CameraFollow>().keyboardFreelook = false;
				
				GameObject Player = GameObject.Find("Player");
				Player.GetComponent<PlayerMove>().keyboard = false;
				
				if (GUI.Button(new Rect(Screen.width / 2,
				                        Screen.height / 2 - (Screen.height / 2) / 2,
				                        Screen.width / 2,Screen.height / 2)
				               ,keyboardTexture))
				{
				}
			}
		}
	}
}
