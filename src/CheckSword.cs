using UnityEngine;
using AC;

public class CheckSword : MonoBehaviour {
	public bool ok;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// ok reports a current 3D trigger overlap. 2D colliders never call these methods.
	/// </summary>
	void OnTriggerEnter(Collider other){
		Debug.Log(other.name);
		ok = true;
	}
	void OnTriggerExit(Collider other){
		ok = false;
	}

}
