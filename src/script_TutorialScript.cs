/*
 * Shows a camera-facing thought bubble at this object while the Player is closer than distance,
 * with text matching the input mode chosen in PlayerMove. Start caches the Player and its
 * PlayerMove and Throwing components, and FixedUpdate spawns, turns and destroys the bubble each
 * physics step.
 */
using UnityEngine;

public class script_TutorialScript : MonoBehaviour 
{
	private GameObject player;
	private PlayerMove playerScript;
	private Throwing throwScript;
	public GameObject thoughtBubble;
	public float distance;
	private GameObject textObj;
	private TextMesh textMesh;
	public string thoughtTextKeyboard;
	public string thoughtTextController;
	[HideInInspector]
	public GameObject bubbleObj;

	// Use this for initialization
	void Start () 
	{
		player = GameObject.Find("Player");
		playerScript = player.GetComponent<PlayerMove>();
		throwScript = player.GetComponent<Throwing>();
	}
	
	void FixedUpdate () 
	{
		if (Vector3.Distance(transform.position,player.transform.position) < distance)
		{
			if (bubbleObj == null)
			{
				bubbleObj = (GameObject)Instantiate(thoughtBubble,transform.position,Quaternion.identity);
				textObj = bubbleObj.transform.FindChild("ThoughtText").gameObject;
				textMesh = textObj.GetComponent<TextMesh>();
				
				// Text is chosen only when the bubble spawns; keyboard wins if both flags are set,
				// and with neither the prefab's own text stays.
				if (playerScript.keyboard)
				{
					textMesh.text = thoughtTextKeyboard;
				}else if (playerScript.controller)
				{
					textMesh.text = thoughtTextController;
				}
			}
			if (bubbleObj != null)
			{
				Vector3 direction = Camera.main.transform.position - transform.position;
				// Zeroing y turns the bubble only about the vertical axis toward the camera, so it
				// stays upright.
				bubbleObj.transform.rotation = Quaternion.LookRotation(new Vector3(direction.x,0,direction.z));
			}
		}else
		{
			if (bubbleObj != null)
			{
				Destroy(bubbleObj);
			}
		}
		
		// Removes the bubble while the Throwing script holds this object.
		if (throwScript.heldObj == gameObject & bubbleObj != null)
		{
			Destroy(bubbleObj);
		}
	}
}
