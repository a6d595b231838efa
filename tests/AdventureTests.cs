/*
 * Checks the scripts that work with Adventure Creator, each on a fresh object. Messages are sent
 * by hand as Unity would send them, and frames are stepped singly or run for a span. The tests
 * then assert the renderer, layer, scale, game state or the runs of an action list.
 */
using AC;
using UnityEngine;
using Xunit;

public class AdventureTests : Scene
{
	[Fact]
	public void EscapeRunsTheBackButtonsActionListAndOneInstanceStays ()
	{
		int runs = 0;
		ActionListAsset back = new ActionListAsset ();
		back.actions.Add (() => runs++);
		backspace first = new GameObject ("Back").AddComponent<backspace> ();
		first.Backbtnact = back;
		backspace copy = new GameObject ("Back").AddComponent<backspace> ();
		Engine.Step (0.1f);
		Assert.Equal (0, runs);
		// Escape lasts one frame, because Step clears it, so across these two frames the list runs
		// exactly once.
		Engine.Step (0.1f, KeyCode.Escape);
		Engine.Step (0.1f);
		Assert.Equal (1, runs);
		// The later copy has been destroyed, leaving one back button.
		Assert.False (copy);
	}

	[Fact]
	public void CutSceneClickPutsTheGameInCutscene ()
	{
		GameObject g = new GameObject ("Screw");
		g.AddComponent<CutScene> ();
		g.SendMessage ("OnMouseDown");
		Assert.Equal (GameState.Cutscene, KickStarter.stateHandler.gameState);
	}

	[Fact]
	public void DialTriggerContactRunsTheTrigger ()
	{
		GameObject g = new GameObject ("Dial");
		int[] runs = Receiver (g);
		g.AddComponent<DialTrigger> ();
		g.SendMessage ("OnTriggerEnter", new GameObject ("Pointer").AddComponent<Collider> ());
		Assert.Equal (1, runs[0]);
	}

	[Fact]
	public void FadeableFadesOutToHiddenAndBackInWithItsScale ()
	{
		GameObject g = new GameObject ("Vase");
		SpriteRenderer renderer = g.AddComponent<SpriteRenderer> ();
		g.AddComponent<Fadeable> ();
		g.transform.localScale = new Vector3 (2, 2, 1);
		Engine.Step (0.1f);
		g.SendMessage ("TurnOff");
		Assert.Equal (LayerMask.NameToLayer ("Ignore Raycast"), g.layer);
		Run (0.2f);
		// Alpha falls 0.3 over this 0.2-second run, and by the end of the next run the renderer is
		// off.
		Assert.Equal (0.7f, renderer.color.a, 4);
		Run (0.2f);
		Assert.False (renderer.enabled);

		g.transform.localScale = new Vector3 (5, 5, 5);
		g.SendMessage ("TurnOn");
		Assert.Equal (LayerMask.NameToLayer ("Default"), g.layer);
		Assert.True (renderer.enabled);
		// TurnOn restarts at alpha 0 and restores the scale seen at Start, (2, 2, 1), not the (5,
		// 5, 5) set since. It then fades in 0.3 over 0.2 seconds, as fast as the fade out.
		Assert.Equal (0f, renderer.color.a);
		Assert.Equal (new Vector3 (2, 2, 1), g.transform.localScale);
		Run (0.2f);
		Assert.Equal (0.3f, renderer.color.a, 4);
	}

	[Fact]
	public void PickableSwapsItsSpriteAndGrowsWhileFadingOut ()
	{
		GameObject g = new GameObject ("Key");
		SpriteRenderer renderer = g.AddComponent<SpriteRenderer> ();
		Pickable pickable = g.AddComponent<Pickable> ();
		pickable.s = new Sprite ();
		Engine.Step (0.1f);
		g.SendMessage ("TurnOff");
		Assert.Same (pickable.s, renderer.sprite);
		Assert.Equal (LayerMask.NameToLayer ("Ignore Raycast"), g.layer);
		Engine.Step (0.1f);
		// One 0.1-second frame after TurnOff already grows the scale to 1.06.
		Assert.Equal (1.06f, g.transform.localScale.x, 4);
		Run (0.4f);
		Assert.False (renderer.enabled);
		g.SendMessage ("TurnOn");
		Assert.Equal (1f, g.transform.localScale.x);
	}
}
