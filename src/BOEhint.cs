/*
 * Hands out one clue per press of a hint control, picked by popup variable 61 and the integer in
 * variable 74 from the game's global variables. Interact always opens the HintScript panel, but it
 * only adds a clue when that script's timerdone flag is set. The first clue of a branch replaces
 * the panel text and each later one is appended below it. Variable 74 is then incremented, so the
 * next allowed press moves one step on.
 */
using UnityEngine;

public class BOEhint : MonoBehaviour {
	bool clueAllowed = true;
	/// <summary>
	/// Taken from the same GameObject in Awake, so this component needs a HintScript beside it.
	/// </summary>
	HintScript hint;
	/// <summary>
	/// Mirrors variable 74. Each clue writes cluesGiven back into that variable, so the two must stay
	/// equal.
	/// </summary>
	int cluesGiven;
	// Use this for initialization
	void Awake () {
		hint = GetComponent<HintScript> ();
	}

	public void Interact(){
		// cluesGiven is realigned with the variable on every press, so a scene reload or a loaded save
		// keeps the count.
		cluesGiven = AC.GlobalVariables.GetIntegerValue (74, true);
		// The panel opens and the game state switches to cutscene before the cooldown check. A
		// press during the cooldown still shows the clues gathered so far, just without a new one.
		hint.ShowHint ();

		// HintText and AddText clear timerdone, so right after a clue it stays false until
		// HintScript's Update counts past timervalue.
		if (!hint.timerdone) {
			clueAllowed = false;
		} else {
				clueAllowed = true;
		}

		if (clueAllowed) {
		
			// A popup value not listed here matches no case and gives no clue, though the panel is
			// already showing.
			switch (AC.GlobalVariables.GetPopupValue (61, true)) {
			case "IntheCourtYard":
			// The inner switch reads variable 74 again rather than cluesGiven; both hold the same
			// number at this point. The case picks which clue in this branch comes next.
			switch (AC.GlobalVariables.GetIntegerValue (74, true)) {
			case 0:
				// Case 0 calls HintText, which replaces the whole panel text, so each branch's
				// list starts fresh with the bullet written here. Every later case uses AddText,
				// which adds the newline and bullet itself.
				hint.HintText (" • I need to find out the key of main door.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 1:
					// Example: with variable 74 at 1, this line is appended and cluesGiven goes
					// from 1 to 2. The value 2 is stored, so the next allowed press lands on case
					// 2.
					hint.AddText ("I need to pick the key from window glass.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 2:
					hint.AddText ("I need to make some kind of hook.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);

					break;
				case 3:
					hint.AddText ("Combine wire with shears to make a lockpick to open the mailbox.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);

					break;
				case 4:
					hint.AddText ("Bind the mail box with the rope and cut the wire.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					// Setting timerdone back to true right after AddText cleared it skips the
					// cooldown for the last clue of the branch. A further press finds no matching
					// case, so it only opens the panel.
					hint.timerdone = true;
					break;
				// Any count of 5 or more leaves the panel text and variable 74 as they are.
				default:
					break;
				}
				break;
			
			case "IntheMainHall":
				switch (AC.GlobalVariables.GetIntegerValue (74, true)) {
				case 0:
					hint.HintText (" • There is strange leaves machanism on the dining door.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 1:
					hint.AddText ("I need to find three missing leaves.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 2:
					hint.AddText ("Find the broken leaves in trash and drawer.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 3:
					hint.AddText ("Join broken leaf with epoxy steel adhesive.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 4:
					hint.AddText ("Place the leaves in specific order to open the dining door.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 5:
					hint.AddText ("I must play the piano with some help.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 6:
					hint.AddText ("There is a knob on the right newel.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					hint.timerdone = true;
					break;

				}
				break;
			case "IntheDining":

				switch (AC.GlobalVariables.GetIntegerValue (74, true)) {
				case 0:
					hint.HintText (" • I need to find the iron rod.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 1:
					hint.AddText ("The glue is water solvent.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 2:
					hint.AddText ("Hot water may be useful.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 3:
					hint.AddText ("I need to put four dices in the left newel.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 4:
					hint.AddText ("I must find missing dices in piano and the pond.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 5:
					hint.AddText ("I must find missing dices in bedroom and the carvings.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 6:
					hint.AddText ("I must find the code of dices in study.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 7:
					hint.AddText ("I need to find a hidden way in the dining.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					hint.timerdone = true;
					break;

				}
				break;
			case "AfterDicePuzzle":

				switch (AC.GlobalVariables.GetIntegerValue (74, true)) {
				case 0:
					hint.HintText (" • I need to put four chess pieces in the right newel.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 1:
					hint.AddText ("I must find the chess pieces behind the painting and dining or study.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 2:
					hint.AddText ("I must find the code of chess in the bedroom.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					hint.timerdone = true;
					
					break;
				}
				break;
			case "AfterChessPuzzle":

				switch (AC.GlobalVariables.GetIntegerValue (74, true)) {
				case 0:
					hint.HintText (" • I must open the hidden way.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 1:
					hint.AddText ("I have to open the strange chest.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					hint.timerdone = true;
				
					break;
				}
				break;
			case "IntheMonastery":
				switch (AC.GlobalVariables.GetIntegerValue (74, true)) {
				case 0:
					hint.HintText (" • I have to go in to the monastery.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 1:
					hint.AddText ("I need to make a torch.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 2:
					hint.AddText ("I need widen the bars to go through.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					break;
				case 3:
					hint.AddText ("I must use chain and the iron ring.");
					cluesGiven++;
					AC.GlobalVariables.SetIntegerValue (74, cluesGiven, true);
					// After this fourth clue variable 74 holds 4, which no case here handles.
					hint.timerdone = true;

					break;

				}


				break;

			


			}
		}

	}
}
