using UnityEngine;
using AC;

public class DialTrigger : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Any 3D trigger contact runs the AC_Trigger, which must be on this same object.
	/// </summary>
	void OnTriggerEnter(Collider other){
		GetComponent<AC_Trigger> ().Interact ();
		Debug.Log (other.name);
	}
}
