/*
 * Each frame, until solved, compares the sprite reference that each of four ChessPieceClick
 * objects currently shows against one expected corner sprite, and sends Interact to this
 * GameObject once all four match.
 */
using UnityEngine;
using AC;

public class DicePuzzleCheck : MonoBehaviour {
	public GameObject g1,g2,g3,g4;
	bool solved;

    public Sprite topRight, topLeft, bottomLeft, bottomRight;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (!solved)
        {
            if (g1.GetComponent<ChessPieceClick>().current == topRight && g2.GetComponent<ChessPieceClick>().current == topLeft 
             && g3.GetComponent<ChessPieceClick>().current == bottomLeft && g4.GetComponent<ChessPieceClick>().current == bottomRight)
            {
                SendMessage("Interact");
                // Fires only once.
                solved = true;
            }
        }


			
	}
}
