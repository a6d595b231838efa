using System;
using AC;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time and each leaves an empty scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Scene : IDisposable
{
	public void Dispose ()
	{
		Engine.Reset ();
		KickStarter.stateHandler.gameState = GameState.Normal;
	}

	protected static void Run (float seconds, float step = 0.1f)
	{
		for (int frames = (int)Math.Round (seconds / step); frames > 0; frames--)
			Engine.Step (step);
	}

	protected static GameObject Child (GameObject parent, string name)
	{
		GameObject child = new GameObject (name);
		child.transform.SetParent (parent.transform);
		return child;
	}

	// An AC_Trigger whose action list counts the times it ran, as the receiver of a puzzle's Interact.
	protected static int[] Receiver (GameObject g)
	{
		int[] runs = { 0 };
		ActionListAsset list = new ActionListAsset ();
		list.actions.Add (() => runs[0]++);
		g.AddComponent<AC_Trigger> ().actionList = list;
		return runs;
	}
}
