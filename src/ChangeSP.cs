using UnityEngine;
using AC;

public class ChangeSP : MonoBehaviour {
	public Sprite sp;
	SpriteRenderer spr;
	// Use this for initialization
	void Start () {
		spr = GetComponent<SpriteRenderer>();
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// This is called by name through SendMessage. spr is set in Start, so it must not be called
	/// before then.
	/// </summary>
	void ChangeSprite(){
		spr.sprite = sp;
	}
}
