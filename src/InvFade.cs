/*
 * Fades the attached sprite out after fadeStart is called by lowering its alpha on every frame.
 */
using UnityEngine;

public class InvFade : MonoBehaviour {

	SpriteRenderer sprite;
	bool fade;
	float alpha =1.0f;
	public float fadespeed = 0.01f;
	void Start () {
		sprite = GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
	   if(fade)
		{
			// The drop is per second, so the default 0.01 takes 100 seconds to go from 1 to 0.
			alpha -= fadespeed * Time.deltaTime;
			// The new color is white, which replaces any earlier tint on the sprite.
			sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
		}
	}
void fadeStart()

{
		fade = true;
	}
}
