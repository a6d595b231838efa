using UnityEngine;

public class facebooklink1 : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}
	
	/// <summary>
	/// Clicking this object's collider opens the studio's social page.
	/// </summary>
	void OnMouseDown()
    {
	   Application.OpenURL("https://www.facebook.com/examplestudio");
	}
}
