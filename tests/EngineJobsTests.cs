/*
 * Checks small scripts that act each frame or on one message, each on a fresh object. Frames are
 * stepped with set lengths, and then alpha, sprite, rotation, screen settings or the last opened
 * address are read back.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EngineJobsTests : Scene
{
	[Fact]
	public void GlowHintPulsesWhileGlowIsSetAndIsClearOtherwise ()
	{
		GameObject button = new GameObject ("HintButton");
		Image image = button.AddComponent<Image> ();
		GlowHint glow = button.AddComponent<GlowHint> ();
		Run (0.5f, 0.25f);
		Assert.Equal (1 + Math.Cos (1) / 2, image.color.a, 5);
		glow.glow = false;
		Engine.Step (0.25f);
		// With glow cleared, one frame sets alpha to 0.
		Assert.Equal (0f, image.color.a);
	}

	[Fact]
	public void ChangeSpriteMessagePutsSpOnTheRenderer ()
	{
		GameObject door = new GameObject ("Door");
		SpriteRenderer renderer = door.AddComponent<SpriteRenderer> ();
		ChangeSP change = door.AddComponent<ChangeSP> ();
		change.sp = new Sprite ();
		Engine.Step (0.1f);
		door.SendMessage ("ChangeSprite");
		Assert.Same (change.sp, renderer.sprite);
	}

	[Fact]
	public void CustomDragTurnsByThePointerMovement ()
	{
		GameObject sword = new GameObject ("Sword");
		sword.AddComponent<CustomDrag> ();
		Engine.Step (0.1f);
		Input.mousePosition = new Vector3 (10, 20, 0);
		sword.SendMessage ("OnMouseDown");
		sword.SendMessage ("OnMouseDrag");
		Input.mousePosition = new Vector3 (15, 27, 0);
		sword.SendMessage ("OnMouseDrag");
		sword.SendMessage ("OnMouseDrag");
		// The first drag, before the pointer moves, turns nothing. The two drags at (15, 27) turn
		// the sword only once, so the turn follows the pointer's movement since the last drag, (5,
		// 7).
		Assert.Equal (new Vector3 (5, 7, 0), sword.transform.eulerAngles);
	}

	[Fact]
	public void InvFadeLowersAlphaByFadespeedASecondOnceStarted ()
	{
		GameObject item = new GameObject ("Item");
		SpriteRenderer renderer = item.AddComponent<SpriteRenderer> ();
		item.AddComponent<InvFade> ().fadespeed = 0.5f;
		Run (1);
		// Nothing fades until fadeStart. After it, a speed of 0.5 a second takes one second to
		// reach alpha 0.5.
		Assert.Equal (1f, renderer.color.a);
		item.SendMessage ("fadeStart");
		Run (1);
		Assert.Equal (0.5f, renderer.color.a, 4);
	}

	[Fact]
	public void SetResolutionAsksFor720pFullscreenAndKeepsOneInstance ()
	{
		SetResolution first = new GameObject ("Display").AddComponent<SetResolution> ();
		SetResolution copy = new GameObject ("Display").AddComponent<SetResolution> ();
		Engine.Step (0.1f);
		Assert.Equal ((1280, 720, true), (Screen.width, Screen.height, Screen.fullScreen));
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True (first);
		// The settings are applied by the first frame, and the copy made second is the one
		// destroyed.
		Assert.False (copy);
	}

	[Fact]
	public void TS_PersistentKeepsTheFirstAndDestroysLaterCopies ()
	{
		TS_Persistent first = new GameObject ("Persistent").AddComponent<TS_Persistent> ();
		TS_Persistent copy = new GameObject ("Persistent").AddComponent<TS_Persistent> ();
		// No frame is stepped, so Awake alone keeps the first in ts and destroys the copy's whole
		// object.
		Assert.Same (first, TS_Persistent.ts);
		Assert.False (copy.gameObject);
	}

	[Fact]
	public void FacebookLinkClickOpensTheStudioPage ()
	{
		GameObject link = new GameObject ("Link");
		link.AddComponent<facebooklink1> ();
		link.SendMessage ("OnMouseDown");
		Assert.Equal ("https://www.facebook.com/examplestudio", Application.openedURLs[^1]);
	}

	[Fact]
	public void FanTurnsMinus50DegreesASecond ()
	{
		GameObject fan = new GameObject ("Fan");
		fan.AddComponent<fanRotate> ();
		Run (2, 0.5f);
		// Four 0.5-second frames at -50 degrees a second give -100.
		Assert.Equal (-100f, fan.transform.eulerAngles.z, 3);
	}
}
