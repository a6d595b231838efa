// The engine's part, done by hand on the stand-ins: one room of the game, loaded as Unity would load
// it, set going with the frame step and scripted input.
using System;
using System.Reflection;
using AC;
using Analytics;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Runs whole 0.1-second frames. The count is truncated, so 0.25 seconds gives 2 frames and any
	/// remainder under a frame is dropped.
	/// </summary>
	static void Frames (float seconds) { for (int f = (int)(seconds / 0.1f); f > 0; f--) Engine.Step (0.1f); }

	/// <summary>
	/// The child is appended to the parent's child list, so creation order is the child index that
	/// GetChild reads below.
	/// </summary>
	static GameObject Child (GameObject parent, string name)
	{
		GameObject child = new GameObject (name);
		child.transform.SetParent (parent.transform);
		return child;
	}

	/// <summary>
	/// Wraps one action in an action list on an AC_Trigger, so an Interact message sent to g runs
	/// that action, here an analytics milestone.
	/// </summary>
	static void Trigger (GameObject g, Action action)
	{
		ActionListAsset list = new ActionListAsset ();
		list.actions.Add (action);
		g.AddComponent<AC_Trigger> ().actionList = list;
	}

	static void Main ()
	{
		GameObject persistent = new GameObject ("Persistent");
		persistent.AddComponent<SetResolution> ();
		persistent.AddComponent<TS_Persistent> ();
		ActionListAsset back = new ActionListAsset ();
		back.actions.Add (() => Console.WriteLine ("Backbtnact: back to the previous view"));
		// This list is printed when the Escape frame below runs it.
		persistent.AddComponent<backspace> ().Backbtnact = back;

		// The object is kept inactive while the private API keys are set by reflection, so
		// TestScript's Awake, run by SetActive(true), already sees them. Adding the script to an
		// active object would wake it at once with the keys unset.
		GameObject analytics = new GameObject ("Analytics");
		analytics.SetActive (false);
		TestScript testScript = analytics.AddComponent<TestScript> ();
		foreach (string key in new[] { "_iosApiKey", "_androidApiKey" })
			typeof (TestScript).GetField (key, BindingFlags.NonPublic | BindingFlags.Instance).SetValue (testScript, "example" + key);
		analytics.SetActive (true);

		GameObject button = new GameObject ("HintButton") { tag = "hintbtn" };
		button.AddComponent<Image> ();
		button.AddComponent<GlowHint> ();
		GameObject hintObject = new GameObject ("Hint");
		// Title is made before Body, so the clue Text is the first child of the panel's second
		// child, as HintTests builds it.
		GameObject panel = Child (hintObject, "Panel");
		panel.AddComponent<CanvasGroup> ();
		Child (panel, "Title");
		Text text = Child (Child (panel, "Body"), "Text").AddComponent<Text> ();
		// One second of cooldown, shorter than the 1.5 seconds run between the presses below.
		hintObject.AddComponent<HintScript> ().timervalue = 1;
		hintObject.AddComponent<BOEhint> ();

		Sprite[] faces = { new Sprite { name = "one" }, new Sprite { name = "two" }, new Sprite { name = "three" }, new Sprite { name = "four" } };
		GameObject dice = new GameObject ("DicePuzzle");
		Trigger (dice, testScript.Dice_Puzzle_Resolved);
		DicePuzzleCheck check = dice.AddComponent<DicePuzzleCheck> ();
		GameObject[] pieces = new GameObject[4];
		for (int p = 0; p < 4; p++) {
			pieces[p] = Child (dice, "Die" + p);
			pieces[p].AddComponent<SpriteRenderer> ();
			ChessPieceClick piece = pieces[p].AddComponent<ChessPieceClick> ();
			(piece.heads, piece.source, piece.clip) = (faces, pieces[p].AddComponent<AudioSource> (), new AudioClip ());
		}
		(check.g1, check.g2, check.g3, check.g4) = (pieces[0], pieces[1], pieces[2], pieces[3]);
		(check.topRight, check.topLeft, check.bottomLeft, check.bottomRight) = (faces[3], faces[0], faces[2], faces[1]);

		GameObject piano = new GameObject ("Piano");
		Trigger (piano, testScript.Piano_Puzzle_Resolved);
		string[] melody = { "e", "d#", "e", "d#", "e", "b", "d", "c", "a" };
		piano.AddComponent<pianoKeyPress> ().melody = melody;
		// Keys are made in this order, so a note's index in notes is also its key's child index
		// under the piano. ToUpper gives names such as D#-key.
		string[] notes = { "c", "c#", "d", "d#", "e", "f", "f#", "g", "g#", "a", "a#", "b" };
		foreach (string note in notes)
			Child (piano, note.ToUpper () + "-key").AddComponent<pianoKeyPress> ();

		// The first frame runs Start on the scripts, which sets each die's first face. Escape is
		// held for one frame only, since Step clears the keys after the frame.
		Engine.Step (0.1f);
		Engine.Step (0.1f, KeyCode.Escape);
		Console.WriteLine ("Screen " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " fullscreen" : ""));

		// Popup 61 holds the stage whose clues the four presses below show.
		GlobalVariables.SetPopupValue (61, "AfterDicePuzzle");
		for (int press = 1; press <= 4; press++) {
			hintObject.SendMessage ("Interact");
			Console.WriteLine ("Hint press " + press + ":\n" + text.text);
			Frames (1.5f);
		}

		// The target face for each die, in the order g1 to g4 were given. Each click moves a die
		// to its next sprite, and the heads hold all four faces, so every loop ends. For example,
		// die 0 shows faces[1] after Start and needs two clicks to reach faces[3].
		Sprite[] solution = { check.topRight, check.topLeft, check.bottomLeft, check.bottomRight };
		for (int p = 0; p < 4; p++)
			while (pieces[p].GetComponent<ChessPieceClick> ().current != solution[p]) {
				pieces[p].SendMessage ("OnMouseDown");
				Console.WriteLine ("Clicked " + pieces[p].name + ": shows " + pieces[p].GetComponent<SpriteRenderer> ().sprite.name);
				Engine.Step (0.1f);
			}

		// IndexOf maps each melody note to its key child. The last note completes the combo, and
		// the piano's Interact then runs the piano milestone.
		foreach (string note in melody) {
			Transform key = piano.transform.GetChild (Array.IndexOf (notes, note));
			Console.WriteLine ("Piano key " + key.name);
			key.SendMessage ("OnMouseDown");
			Engine.Step (0.1f);
		}

		// Sent by hand because no application quits here. The calls are then printed in the order
		// Flurry received them.
		analytics.SendMessage ("OnApplicationQuit");
		Console.WriteLine ("Analytics sent:\n  " + string.Join ("\n  ", Flurry.Instance.sent));
	}
}
