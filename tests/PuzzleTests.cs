/*
 * Checks the puzzles and their pieces. A solved puzzle shows as a run in the count that Receiver
 * returns for the puzzle object. Pieces are driven by messages sent by hand, time by Engine.Step,
 * the pointer by Input.mousePosition, and cutscenes by KickStarter's state.
 */
using AC;
using UnityEngine;
using Xunit;

public class PuzzleTests : Scene
{
	[Fact]
	public void SwordPuzzleInteractsOnceWhenAllSwordsAreAlongAndOnEachCheckWhenAllAreInside ()
	{
		GameObject puzzle = new GameObject ("Swords");
		int[] runs = Receiver (puzzle);
		CheckSwordPuzzle check = puzzle.AddComponent<CheckSwordPuzzle> ();
		Moveable_Drag[] swords = new Moveable_Drag[4];
		for (int s = 0; s < 4; s++) {
			swords[s] = new GameObject ("Sword" + s).AddComponent<Moveable_Drag> ();
			swords[s].gameObject.AddComponent<CheckSword> ();
			swords[s].positionAlong = 0.95f;
		}
		(check.g1, check.g2, check.g3, check.g4) = (swords[0], swords[1], swords[2], swords[3]);
		swords[3].positionAlong = 0.9f;
		Engine.Step (0.1f);
		// A drag at 0.9 is not past the threshold, so nothing runs. At 0.91 it is, and the puzzle
		// interacts once, not again on later frames.
		Assert.Equal (0, runs[0]);
		swords[3].positionAlong = 0.91f;
		Run (0.3f);
		Assert.Equal (1, runs[0]);

		Collider slot = new GameObject ("Slot").AddComponent<Collider> ();
		foreach (Moveable_Drag sword in swords)
			sword.SendMessage ("OnTriggerEnter", slot);
		puzzle.SendMessage ("CheckPuzzle");
		puzzle.SendMessage ("CheckPuzzle");
		// With every sword inside a slot, each CheckPuzzle interacts again, so two checks add two
		// runs.
		Assert.Equal (3, runs[0]);
		swords[2].SendMessage ("OnTriggerExit", slot);
		puzzle.SendMessage ("CheckPuzzle");
		// One sword leaving its slot stops the checks from interacting.
		Assert.Equal (3, runs[0]);
	}

	static ChessPieceClick Piece (Sprite[] heads)
	{
		GameObject g = new GameObject ("Piece");
		g.AddComponent<SpriteRenderer> ();
		ChessPieceClick piece = g.AddComponent<ChessPieceClick> ();
		piece.heads = heads;
		piece.source = g.AddComponent<AudioSource> ();
		piece.clip = new AudioClip ();
		return piece;
	}

	[Fact]
	public void PieceShowsTheNextSpriteOnEachClickAndTurnsOnAndOff ()
	{
		Sprite[] heads = { new Sprite (), new Sprite (), new Sprite () };
		ChessPieceClick piece = Piece (heads);
		SpriteRenderer renderer = piece.GetComponent<SpriteRenderer> ();
		Engine.Step (0.1f);
		// Start shows heads[1], not heads[0].
		Assert.Same (heads[1], renderer.sprite);
		piece.SendMessage ("OnMouseDown");
		Assert.Same (heads[2], renderer.sprite);
		Assert.Same (piece.clip, piece.source.clip);
		Assert.True (piece.source.isPlaying);
		piece.SendMessage ("OnMouseDown");
		// From the last sprite, a click wraps round to heads[0].
		Assert.Same (heads[0], piece.current);
		piece.TurnOff ();
		Assert.Equal (LayerMask.NameToLayer ("Ignore Raycast"), piece.gameObject.layer);
		piece.TurnOn ();
		Assert.Equal (LayerMask.NameToLayer ("Default"), piece.gameObject.layer);
	}

	[Fact]
	public void DicePuzzleInteractsOnceWhenEachPieceShowsItsFace ()
	{
		Sprite[] faces = { new Sprite (), new Sprite (), new Sprite (), new Sprite () };
		GameObject puzzle = new GameObject ("Dice");
		int[] runs = Receiver (puzzle);
		DicePuzzleCheck check = puzzle.AddComponent<DicePuzzleCheck> ();
		ChessPieceClick[] dice = { Piece (faces), Piece (faces), Piece (faces), Piece (faces) };
		(check.g1, check.g2, check.g3, check.g4) = (dice[0].gameObject, dice[1].gameObject, dice[2].gameObject, dice[3].gameObject);
		(check.topRight, check.topLeft, check.bottomLeft, check.bottomRight) = (faces[1], faces[2], faces[3], faces[0]);
		Engine.Step (0.1f);
		// Die 0 already shows its target, faces[1], after Start. Die d needs d clicks to reach its
		// target, so die 3 wraps round to faces[0].
		for (int d = 1; d < 4; d++)
			for (int click = 0; click < d; click++)
				dice[d].SendMessage ("OnMouseDown");
		// One click moves die 0 to faces[2], so the puzzle is not solved. Three more clicks bring
		// it round to faces[1].
		dice[0].SendMessage ("OnMouseDown");
		Engine.Step (0.1f);
		Assert.Equal (0, runs[0]);
		for (int click = 0; click < 3; click++)
			dice[0].SendMessage ("OnMouseDown");
		Run (0.3f);
		Assert.Equal (1, runs[0]);
	}

	[Fact]
	public void PianoPlayedInTheMelodysOrderInteracts ()
	{
		GameObject piano = new GameObject ("Piano");
		int[] runs = Receiver (piano);
		piano.AddComponent<pianoKeyPress> ().melody = new[] { "e", "d#", "c", "e" };
		// The child indices are C 0, C# 1, D# 2 and E 3. Keys 3, 2 and 0 play e, d#, c, and the
		// final E completes the melody.
		foreach (string key in new[] { "C-key", "C#-key", "D#-key", "E-key" })
			Child (piano, key).AddComponent<pianoKeyPress> ();
		Engine.Step (0.1f);
		foreach (int key in new[] { 3, 2, 0 })
			piano.transform.GetChild (key).SendMessage ("OnMouseDown");
		Assert.Equal (0, runs[0]);
		piano.transform.GetChild (3).SendMessage ("OnMouseDown");
		Assert.Equal (1, runs[0]);
	}

	static bool Play (KeyCombo combo, string key)
	{
		pianoKeyPress.currKey = key;
		return combo.Check ();
	}

	[Fact]
	public void KeyComboIgnoresWrongKeysRestartsAfterAGapAndCanBePlayedAgain ()
	{
		KeyCombo combo = new KeyCombo (new[] { "c", "e" }) { allowedTimeBetweenButtons = 1 };
		Engine.Step (0.1f);
		Assert.False (Play (combo, "C-key"));
		// A wrong key between C and E is ignored rather than restarting the combo, so C, D, E
		// still completes.
		Assert.False (Play (combo, "D-key"));
		Assert.True (Play (combo, "E-key"));
		// After a completed combo, it starts again from the first key.
		Assert.False (Play (combo, "C-key"));
		Run (1.5f);
		// The 1.5-second gap is longer than the one second allowed, so C is forgotten and E alone
		// fails. C and then E succeeds again.
		Assert.False (Play (combo, "E-key"));
		Assert.False (Play (combo, "C-key"));
		Assert.True (Play (combo, "E-key"));
		// An empty combo never completes.
		Assert.False (new KeyCombo (new string[0]).Check ());
	}

	[Fact]
	public void DialTurnsWithTheGrabOffsetSnapsOnReleaseAndIgnoresCutscenes ()
	{
		// Camera.main finds this camera by its MainCamera tag, and world and screen points are
		// equal here.
		new GameObject ("Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
		GameObject dialObject = new GameObject ("Dial");
		int[] runs = Receiver (dialObject);
		RotateWithMouse dial = dialObject.AddComponent<RotateWithMouse> ();
		(dial.speed, dial.Message) = (100, "Interact");
		Rigidbody2D body = dial.GetComponent<Rigidbody2D> ();
		body.rotation = 30;
		Engine.Step (0.1f);
		Input.mousePosition = new Vector3 (0, 1);
		dialObject.SendMessage ("OnMouseDown");
		Input.mousePosition = new Vector3 (-1, 0.1f);
		dialObject.SendMessage ("OnMouseDrag");
		// The grab at (0, 1) lies at 90 degrees from the dial at the origin, and the drag to (-1,
		// 0.1) lies at about 174.3. The dial turns by the 84.3 between them, from 30 to 114.3.
		Assert.Equal (114.3f, body.rotation, 1);
		dialObject.SendMessage ("OnMouseUp");
		// Release snaps 114.3 to 110 and sends Message, Interact here, once.
		Assert.Equal (110f, body.rotation);
		Assert.Equal (1, runs[0]);

		KickStarter.stateHandler.gameState = GameState.Cutscene;
		Input.mousePosition = new Vector3 (0, -1);
		dialObject.SendMessage ("OnMouseDown");
		dialObject.SendMessage ("OnMouseDrag");
		// In a cutscene, grab and drag leave the rotation alone.
		Assert.Equal (110f, body.rotation);

		dial.backSpring = true;
		Engine.Step (0.1f);
		// With backSpring set, one 0.1-second frame at speed 100 adds 10 degrees.
		Assert.Equal (120f, body.rotation, 3);
	}
}
