/*
 * Plays the engine for the scripts. It builds a camera holding the menu and follow scripts, a
 * player, a thought bubble with a text child, and a crate holding the tutorial script, then sends
 * Start to the camera and the crate. After that, each input line is one command that sets the
 * mouse event, the player position or the held object. The crate then gets FixedUpdate and one
 * status line is written.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

// Plays the engine's part: builds the scene and sends the scripts their messages.
public static class Program
{
	public static void Main()
	{
		// Run takes any reader and writer, so tests can drive it with strings instead of the
		// console.
		Run(Console.In, Console.Out);
	}

	public static void Run(TextReader input, TextWriter output)
	{
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.transform.position = new Vector3(0, 5, -10);
		mainCamera.AddComponent<Camera>();
		CameraFollow follow = mainCamera.AddComponent<CameraFollow>();
		script_SelectControls menu = mainCamera.AddComponent<script_SelectControls>();

		GameObject player = new GameObject("Player");
		PlayerMove move = player.AddComponent<PlayerMove>();
		Throwing throwing = player.AddComponent<Throwing>();

		GameObject thoughtBubble = new GameObject("ThoughtBubble");
		GameObject thoughtText = new GameObject("ThoughtText");
		// Parenting lets the stub's Transform.Children see ThoughtText, so the stub's Clone copies
		// it along with the bubble and FindChild can find it.
		thoughtText.transform.parent = thoughtBubble.transform;
		thoughtText.AddComponent<TextMesh>().text = "...";

		GameObject crate = new GameObject("Crate");
		crate.transform.position = new Vector3(2, 1, 5);
		script_TutorialScript tutorial = crate.AddComponent<script_TutorialScript>();
		tutorial.thoughtBubble = thoughtBubble;
		tutorial.distance = 3;
		tutorial.thoughtTextKeyboard = "Press E to pick me up";
		tutorial.thoughtTextController = "Press X to pick me up";

		mainCamera.SendMessage("Start");
		crate.SendMessage("Start");

		string line;
		while ((line = input.ReadLine()) != null)
		{
			// The case key is the first word plus the word count: "player 2 0 4" gives "player 4",
			// so a wrong number of arguments falls to default. Words that don't parse become 0.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float[] numbers = Array.ConvertAll(words, word =>
			{
				float number;
				float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
				return number;
			});
			switch (words.Length == 0 ? "" : words[0] + " " + words.Length)
			{
				case "mouse 3":
				case "click 3":
					// Event.current has to be set before OnGUI, since the stub's GUI.Button reads
					// it.
					Event.current = new Event { type = words[0] == "click" ? EventType.MouseUp : EventType.MouseMove,
						mousePosition = new Vector2(numbers[1], numbers[2]) };
					mainCamera.SendMessage("OnGUI");
					break;
				case "player 4":
					player.transform.position = new Vector3(numbers[1], numbers[2], numbers[3]);
					break;
				case "hold 1":
					throwing.heldObj = crate;
					break;
				case "drop 1":
					throwing.heldObj = null;
					break;
				default:
					output.WriteLine("commands: mouse X Y, click X Y, player X Y Z, hold, drop");
					// continue skips FixedUpdate and the status line, so an unknown or empty line
					// writes only the usage text.
					continue;
			}
			crate.SendMessage("FixedUpdate");

			string bubble = "no bubble";
			if (tutorial.bubbleObj != null)
			{
				bubble = "bubble \"" + tutorial.bubbleObj.transform.FindChild("ThoughtText").gameObject.GetComponent<TextMesh>().text
					+ "\" turned " + tutorial.bubbleObj.transform.rotation;
			}
			output.WriteLine("menu {0}, keyboard {1}, controller {2}, mouseFreelook {3}, keyboardFreelook {4}, {5}",
				menu.showControlOptions ? "shown" : "hidden", move.keyboard, move.controller,
				follow.mouseFreelook, follow.keyboardFreelook, bubble);
		}

		// Destroying takes these objects out of the static scene, along with ThoughtText through
		// its parent, so a later Run doesn't find them.
		GameObject.Destroy(mainCamera);
		GameObject.Destroy(player);
		GameObject.Destroy(thoughtBubble);
		GameObject.Destroy(crate);
	}
}
