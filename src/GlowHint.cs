using UnityEngine;
using UnityEngine.UI;


public class GlowHint : MonoBehaviour {
	float phase;
	float alpha= 1f;
	public bool glow = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (glow) {
			GetComponent<Image> ().color = new Color (1f, 1f, 1f, alpha);
			phase += Time.deltaTime * 4;
			// Alpha swings between 0.5 and 1.5, completing a cycle about every 1.57 s (2π / 4).
			alpha = 1 + Mathf.Cos (phase) * 0.5f;


		} else {
			GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
		}

	}
}
