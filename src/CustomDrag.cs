using UnityEngine;
using AC;

public class CustomDrag : MonoBehaviour {
	// Use this for initialization
	public Moveable_Drag d1,d2,d3;
	Moveable_Drag currentDrag;
	Vector3 lastMouse;

	void Start () {
	
		currentDrag = GetComponent<Moveable_Drag>();
	}
	
	void FixedUpdate () {

		}

	void OnMouseDown(){
		lastMouse = Input.mousePosition;
	}


	void OnMouseDrag(){
		// The pointer's movement since the last frame, in pixels, is used as Euler degrees.
		transform.Rotate(Input.mousePosition - lastMouse);
		lastMouse = Input.mousePosition;

	}

	void OnMouseUp(){
	}

	void MoveSword(){

	}
}
