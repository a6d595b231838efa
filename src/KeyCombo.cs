using UnityEngine;

/// <summary>
/// Tracks progress through a note sequence, advancing one step each time pianoKeyPress.currKey
/// matches the next note.
/// </summary>
public class KeyCombo
{
	public string[] buttons;						//Buttons the player must press, written with the same string names of the buttons used in the Input Manager.
	private int currentIndex = 0;					//Index of combination, counts the index of the current button in a combination.
	private float timeLastButtonPressed = 0.0F;		//Time the player pressed a button, measured in seconds since the game started.
	public float allowedTimeBetweenButtons = 600.0F;//The amount of time in seconds the player is allowed to press the next button in a combination.


	public KeyCombo(string[] b){ buttons = b; }//Assigns buttons in the combo.
	
	
	/// <summary>
	/// Returns true only on the call that completes the sequence. A wrong key does not reset
	/// progress; only the timeout does. With the default of 600, a gap over ten minutes restarts
	/// the sequence. Note names are lowercase with # for sharps, and any other string never
	/// matches.
	/// </summary>
	public bool Check(){

		//This if-statement checks if allowedTimeBetweenButtons seconds have passed since the player pressed a button in the combination.
		//If allowedTimeBetweenButtons have passed since the player pressed a button in the combination,
		//the combination will be reset and the player has to restart the combination.
		if(Time.time > timeLastButtonPressed + allowedTimeBetweenButtons) currentIndex = 0;
		
		
		//If the currentIndex is 0 till n - 1, the player has not finished the combination and we
		//check if the player pressed an appropriate button in the combination.
		if(currentIndex < buttons.Length){
			
			//Checks if the correct button was pressed.
            if (buttons[currentIndex] == "c" && pianoKeyPress.currKey == "C-key" ||
				buttons[currentIndex] == "d" && pianoKeyPress.currKey == "D-key"||
				buttons[currentIndex] == "e" && pianoKeyPress.currKey == "E-key"||
				buttons[currentIndex] == "f" && pianoKeyPress.currKey == "F-key"||
				buttons[currentIndex] == "g" && pianoKeyPress.currKey == "G-key"||
				buttons[currentIndex] == "a" && pianoKeyPress.currKey == "A-key"||
				buttons[currentIndex] == "b" && pianoKeyPress.currKey == "B-key"||
				buttons[currentIndex] == "c#" && pianoKeyPress.currKey == "C#-key" ||
                buttons[currentIndex] == "d#" && pianoKeyPress.currKey == "D#-key" ||
                buttons[currentIndex] == "f#" && pianoKeyPress.currKey == "F#-key" ||
				buttons[currentIndex] == "g#" && pianoKeyPress.currKey == "G#-key" ||
                buttons[currentIndex] == "a#" && pianoKeyPress.currKey == "A#-key")
                        
				{
					//If correct button was pressed, register the time pressed, and increment the currentIndex by one.
					timeLastButtonPressed = Time.time;//Register the time.
					// Every call that sees a matching currKey advances one step, so how often
					// Check runs decides repeats.
					currentIndex ++;//Increment currentIndex.
				}
			
			
			//If the next currentIndex is n, the player has input all buttons in the combination in the right order
			//and we return true. Else it returns false.
			if(currentIndex >= buttons.Length){
				// Resetting here lets the same sequence be played again.
				currentIndex = 0;
				return true;
			}else{
				return false;
			}
			
		//Otherwise there is no button left to check and we return false.
		}else{
			// This is reached when buttons is empty or was shortened below the current step, so an
			// empty sequence never completes.
			return false;
		}
	}
}
