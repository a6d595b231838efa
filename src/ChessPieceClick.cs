/*
 * Clickable piece that steps through a sprite array on each mouse press and plays a clip, exposing
 * its current sprite for puzzle checks; TurnOn and TurnOff move it between the hotspot and
 * deactivated layers.
 */
using UnityEngine;
using AC;

public class ChessPieceClick : MonoBehaviour {
    public Sprite[] heads;
	public Sprite current;
	public int texItreator;
	public AudioSource source;
	public AudioClip clip;


	public int totalPiecesPlaced;

	// Use this for initialization
	void Start () {
		current = CycleTexture (heads);
		GetComponent<SpriteRenderer>().sprite = current;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	Sprite CycleTexture(Sprite[] tex)
	{
		// Wraps around: three sprites give indices 0, 1, 2, 0, so Start shows heads[1] first.
		if (texItreator + 1 < tex.Length) {
			texItreator ++;
		} else {
			texItreator = 0;
		}
		return tex[texItreator];
	}

	void OnMouseDown(){
		current = CycleTexture (heads);
		GetComponent<SpriteRenderer>().sprite = current;
		source.clip = clip;
		source.Play ();
		}

    public void TurnOn()
    {
        gameObject.layer = LayerMask.NameToLayer(KickStarter.settingsManager.hotspotLayer);
    }

    public void TurnOff()
    {
        gameObject.layer = LayerMask.NameToLayer(KickStarter.settingsManager.deactivatedLayer);
    }
}
