// Stands in for the Adventure Creator asset (namespace AC): global variables, the game state, the
// layer settings, action lists, triggers and drags, only as far as the game's scripts call them.
using System.Collections.Generic;
using UnityEngine;

namespace AC
{
	public static class GlobalVariables
	{
		static readonly Dictionary<int, int> integers = new Dictionary<int, int> ();
		static readonly Dictionary<int, string> popups = new Dictionary<int, string> ();

		public static int GetIntegerValue (int id, bool synchronise = true) { return integers.GetValueOrDefault (id); }
		public static void SetIntegerValue (int id, int value, bool synchronise = true) { integers[id] = value; }
		public static string GetPopupValue (int id, bool synchronise = true) { return popups.GetValueOrDefault (id, ""); }
		public static void SetPopupValue (int id, string label) { popups[id] = label; }
	}

	public enum GameState { Normal, Cutscene }

	public class StateHandler { public GameState gameState; }

	public class SettingsManager
	{
		public string hotspotLayer = "Default";
		public string deactivatedLayer = "Ignore Raycast";
	}

	public static class KickStarter
	{
		public static readonly StateHandler stateHandler = new StateHandler ();
		public static readonly SettingsManager settingsManager = new SettingsManager ();
	}

	// An action list's actions are plain steps here, given by the host as a scene's list would give them.
	public class ActionListAsset : Object
	{
		public readonly List<System.Action> actions = new List<System.Action> ();
	}

	public static class AdvGame
	{
		public static void RunActionListAsset (ActionListAsset actionListAsset, int parameterID)
		{
			foreach (System.Action action in actionListAsset.actions)
				action ();
		}
	}

	public class AC_Trigger : MonoBehaviour
	{
		public ActionListAsset actionList;
		public void Interact () { AdvGame.RunActionListAsset (actionList, -1); }
	}

	// The host's drag sets how far along its track the object is, 0 at the start and 1 at the end.
	public class Moveable_Drag : MonoBehaviour
	{
		public float positionAlong;
		public float GetPositionAlong () { return positionAlong; }
	}
}
