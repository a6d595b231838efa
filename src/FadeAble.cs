/*
 * Fades a SpriteRenderer out or in over frames, driven by the fade flag and fadetype; TurnOn
 * re-enables it, restores the scale saved at Start and fades in, while TurnOff fades out, and each
 * also switches the layer between hotspot and deactivated.
 */
using UnityEngine;
using AC;

public class Fadeable : MonoBehaviour {

    [HideInInspector] public bool fade = false;
	[HideInInspector] public FadeType fadetype;
	protected SpriteRenderer sr;
	protected Vector3 scale;

	protected float alpha = 1f;
	protected float speed = 3.0f;

	// Use this for initialization
	private void Start () {
        sr = GetComponent<SpriteRenderer>();
        scale = transform.localScale;
	}

    public enum FadeType
    {
        fadeIn,
        fadeOut
    };

	protected void Update(){

		if(fade == false)
			return;

		if(fadetype == FadeType.fadeOut){
		sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, alpha);
			// At speed 3, alpha falls from 1 to below 0 in about a third of a second; then the
			// renderer is hidden and alpha is reset for the next fade.
			alpha -= Time.deltaTime * speed;
			if(alpha < 0.0f)
			{
				sr.enabled = false;
				alpha = 1f;
				fade = false;
			}
		}

		if(fadetype == FadeType.fadeIn)
		{
			// Fade-in stops once the sprite is fully opaque, but fade itself stays set.
			if(sr.color.a >= 1.0f)
				return;

			// Clamped so overshoot never exceeds full opacity.
			sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, Mathf.Min(alpha, 1f));
			alpha += Time.deltaTime * speed;
		}
				
	}

    void PrepareFadeIn(){
        sr.enabled = true;
        fadetype = FadeType.fadeIn;
        fade = true;
        alpha = 0f;
        sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, alpha);
    }

    public void TurnOn(){
        gameObject.layer = LayerMask.NameToLayer(KickStarter.settingsManager.hotspotLayer);

        PrepareFadeIn();
        transform.localScale = scale;
	}

	public void TurnOff(){
        gameObject.layer = LayerMask.NameToLayer(KickStarter.settingsManager.deactivatedLayer);

        fade = true;
		fadetype = FadeType.fadeOut;
	}
}
