using UnityEngine;
using AC;

public class CutScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		print ("screwed.....");
		// Clicking forces Adventure Creator into the cutscene state, which also blocks
		// RotateWithMouse input.
		KickStarter.stateHandler.gameState = GameState.Cutscene;
	}
}
