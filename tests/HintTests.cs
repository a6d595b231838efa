/*
 * Checks the hint system through its hint object. Each press sends Interact, and the tests read
 * back the clue text, the count, the button's glow, the panel and the game state. The stage is
 * popup variable 61 and the count of clues shown is integer variable 74, both set directly by the
 * tests.
 */
using AC;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HintTests : Scene
{
	Text text;
	GlowHint glow;
	HintScript hint;

	// The hint button, and the hint object with its panel, whose clue text is the first child of its second child.
	public HintTests ()
	{
		GameObject button = new GameObject ("HintButton") { tag = "hintbtn" };
		button.AddComponent<Image> ();
		glow = button.AddComponent<GlowHint> ();
		GameObject hintObject = new GameObject ("Hint");
		GameObject panel = Child (hintObject, "Panel");
		panel.AddComponent<CanvasGroup> ();
		Child (panel, "Title");
		text = Child (Child (panel, "Body"), "Text").AddComponent<Text> ();
		hint = hintObject.AddComponent<HintScript> ();
		hint.timervalue = 2;
		hintObject.AddComponent<BOEhint> ();
		Engine.Step (0.1f);
	}

	/// <summary>
	/// Starts a stage with no clues shown yet.
	/// </summary>
	void Stage (string name)
	{
		GlobalVariables.SetPopupValue (61, name);
		GlobalVariables.SetIntegerValue (74, 0);
	}

	void Press () { hint.SendMessage ("Interact"); }

	[Fact]
	public void CluesOfAStageComeOneACooldownAndTheLastEndsIt ()
	{
		Stage ("AfterChessPuzzle");
		Press ();
		Assert.Equal (" • I must open the hidden way.", text.text);
		// A shown clue clears the glow and starts the two-second cooldown.
		Assert.False (glow.glow);
		Run (1);
		Press ();
		// A press one second later, inside the cooldown, adds nothing.
		Assert.Equal (1, GlobalVariables.GetIntegerValue (74));
		Run (1.2f);
		// The glow returns once the cooldown has run out.
		Assert.True (glow.glow);
		Press ();
		Assert.Equal (" • I must open the hidden way.\n • I have to open the strange chest.", text.text);
		Assert.True (hint.timerdone);
		// Once timerdone is set, a further press neither counts nor changes the text, yet the
		// panel is open.
		Press ();
		Assert.Equal (2, GlobalVariables.GetIntegerValue (74));
		Assert.EndsWith ("chest.", text.text);
		Assert.True (hint.canvas.activeSelf);
	}

	[Fact]
	public void APressAfterAReloadOrLoadGoesOnFromTheSavedCount ()
	{
		GlobalVariables.SetPopupValue (61, "AfterDicePuzzle");
		GlobalVariables.SetIntegerValue (74, 1);
		Press ();
		// The count of 1 is read from the variable, so the press goes on to the second clue.
		Assert.Equal (2, GlobalVariables.GetIntegerValue (74));
	}

	[Fact]
	public void ANewStageReplacesTheTextAndAStageWithNoCluesOnlyOpensThePanel ()
	{
		Stage ("IntheCourtYard");
		Press ();
		Run (2.1f);
		Stage ("IntheMainHall");
		Press ();
		// A new stage replaces the old clues rather than adding to them.
		Assert.Equal (" • There is strange leaves machanism on the dining door.", text.text);
		Assert.Equal (1, GlobalVariables.GetIntegerValue (74));
		Run (2.1f);
		Stage ("IntheFinalScene");
		hint.HideMenu ();
		Run (0.5f);
		Press ();
		// A stage with no clues leaves the count at 0 and the old text in place, and it marks the
		// clues done.
		Assert.Equal (0, GlobalVariables.GetIntegerValue (74));
		Assert.StartsWith (" • There is", text.text);
		Assert.True (hint.timerdone);
		Assert.True (hint.canvas.activeSelf);
	}

	[Fact]
	public void PanelFadesInForACutsceneAndOutToInactive ()
	{
		CanvasGroup group = hint.canvas.GetComponent<CanvasGroup> ();
		hint.ShowHint ();
		Assert.Equal (GameState.Cutscene, KickStarter.stateHandler.gameState);
		// ShowHint puts AC in a cutscene and fades the panel in from alpha 0, reaching 1 within
		// 0.4 seconds.
		Assert.Equal (0f, group.alpha);
		Run (0.4f);
		Assert.True (group.alpha >= 1);
		hint.HideMenu ();
		Assert.Equal (GameState.Normal, KickStarter.stateHandler.gameState);
		Run (0.2f);
		Assert.True (hint.canvas.activeSelf);
		Run (0.2f);
		// The fade out takes longer than 0.2 seconds, and only at its end is the panel
		// deactivated.
		Assert.False (hint.canvas.activeSelf);

		// Shown again, or given a clue, while still fading out: the panel stays.
		hint.HideMenu ();
		Run (0.2f);
		hint.ShowHint ();
		Run (0.8f);
		Assert.True (hint.canvas.activeSelf);
		hint.HideMenu ();
		Run (0.2f);
		hint.AddText ("clue");
		Run (0.8f);
		Assert.True (hint.canvas.activeSelf);

		hint.HintText ("clue");
		hint.ClearText ();
		Assert.Equal ("", text.text);
		hint.SetColor ();
		Assert.True (glow.glow);

		GameObject copy = new GameObject ("Hint");
		copy.AddComponent<HintScript> ();
		Assert.False (copy);
		// A second HintScript destroys its own object at once, and hs keeps the first.
		Assert.Same (hint, HintScript.hs);
	}
}
