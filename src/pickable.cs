/*
 * Fadeable item that grows toward 1.2× scale while fading out and may swap to another sprite when
 * turned off.
 */
using UnityEngine;
using AC;

[RequireComponent(typeof(BoxCollider2D))]

public class Pickable : Fadeable
{

    public Sprite s;

	private void Update () {
		base.Update();
		if(fadetype == FadeType.fadeOut){
			if(sr.enabled)
			transform.localScale = Vector2.Lerp(transform.localScale, scale * 1.2f, Time.deltaTime * speed);
		}
	}

	public void TurnOff()
	{
		base.TurnOff();
		if(s != null)
		{
			GetComponent<SpriteRenderer>().sprite = s;	
		}
	}
}
