using UnityEngine;
using AC;

public class CustomDrag : MonoBehaviour {
	// Use this for initialization
	public Moveable_Drag d1,d2,d3;
	Moveable_Drag currentDrag;

	void Start () {
	
		currentDrag = GetComponent<Moveable_Drag>();
	}
	
	void FixedUpdate () {

		}

	void OnMouseDown(){
	
	}


	void OnMouseDrag(){
		// The mouse pixel position is used as Euler degrees, so each drag frame turns by an amount
		// that depends on where the pointer is.
		transform.Rotate(Input.mousePosition);

	}

	void OnMouseUp(){
	}

	void MoveSword(){

	}
}
