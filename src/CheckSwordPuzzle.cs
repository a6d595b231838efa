/*
 * Each frame, until solved, checks whether all four draggables report a position beyond 0.9 along
 * their track and, on the first frame they all do, sends Interact to this GameObject.
 */
using UnityEngine;
using AC;

public class CheckSwordPuzzle : MonoBehaviour {
	bool solved;
	public Moveable_Drag g1,g2,g3,g4;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (!solved)
        {
            if (g1.GetPositionAlong() > .9 && g2.GetPositionAlong() > .9 && g3.GetPositionAlong() > .9 &&
                g4.GetPositionAlong() > .9)
            {
                SendMessage("Interact");
                // Latches so Interact fires only once.
                solved = true;
            }
        }
	}

	void OnDestroy(){

	}

	void CheckPuzzle(){
	if(g1.GetComponent<CheckSword>().ok && g2.GetComponent<CheckSword>().ok && g3.GetComponent<CheckSword>().ok
			&& g4.GetComponent<CheckSword>().ok){
			SendMessage("Interact");

		}
	}
}
