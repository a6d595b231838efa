/*
 * Runs one hint panel that persists across scene loads; the first instance becomes the static hs
 * and later copies destroy themselves. Clue calls clear timerdone and fade the panel in. Update
 * counts the cooldown, restores the button glow through SetColor, and fades the panel out after
 * HideMenu.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintScript : MonoBehaviour {

	public float timervalue;
	public static HintScript hs;
	public float timer;
	public GameObject canvas;
	bool fadeIn,fadeOut;
	Image hintbutton;
	public bool timerdone = true;
	// Use this for initialization
	void Awake () {
		if (!hs) {
			hs = this;
			GameObject.DontDestroyOnLoad (this.gameObject);
		} else {
			GameObject.Destroy (this.gameObject);

		}
	}
	void Start () {
		// Overwrites any inspector value. The first child must carry a CanvasGroup, and its child
		// 1, then child 0, holds the Text that the clue methods edit.
		canvas = transform.GetChild (0).gameObject;

	}
	
	// Update is called once per frame
	void Update () {
		if (!timerdone) {
			timer += Time.deltaTime;
			// The timer is only reset here, so each cooldown starts from 0 and lasts just over
			// timervalue seconds.
			if (timer > timervalue) {
				timer = 0;
				timerdone = true;
				SetColor ();

			}
		}

			if (fadeIn) {
				// At 3 per second a full fade takes about a third of a second. fadeIn is checked
				// first, so it wins when HideMenu sets fadeOut while a fade-in is still running.
				canvas.GetComponent<CanvasGroup> ().alpha += Time.deltaTime * 3;
				if (canvas.GetComponent<CanvasGroup> ().alpha >= 1) {
					fadeIn = false;
				}
			} else if (fadeOut) {
				canvas.GetComponent<CanvasGroup> ().alpha -= Time.deltaTime * 3;
				if (canvas.GetComponent<CanvasGroup> ().alpha <= 0) {
					fadeOut = false;
					canvas.SetActive (false);
				}
			}


	
	}
	public void HintText(string s=""){
		GameObject.FindGameObjectWithTag ("hintbtn").GetComponent<GlowHint> ().glow = false;
		timerdone = false;
		canvas.GetComponent<CanvasGroup> ().alpha = 0;
		canvas.SetActive (true);
		fadeIn =true;
		fadeOut =false;
		canvas.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = s;
	}
	public void AddText(string s){
		GameObject.FindGameObjectWithTag ("hintbtn").GetComponent<GlowHint> ().glow = false;
		timerdone = false;
		canvas.GetComponent<CanvasGroup> ().alpha = 0;
		canvas.SetActive (true);
		fadeIn =true;
		fadeOut =false;
		canvas.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text += "\n • "+s;
	}
	public void ClearText(){
		canvas.transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().text = string.Empty;
	}

	public void ShowHint(){
		canvas.GetComponent<CanvasGroup> ().alpha = 0;
		canvas.SetActive(true);
		fadeIn =true;
		fadeOut =false;
		AC.KickStarter.stateHandler.gameState = AC.GameState.Cutscene;
	}
	public void SetColor(){
		GameObject.FindGameObjectWithTag ("hintbtn").GetComponent<GlowHint> ().glow = true;
		timerdone = true;
	}
	public void HideMenu(){
		AC.KickStarter.stateHandler.gameState = AC.GameState.Normal;
		fadeOut =true;
		Debug.Log ("HidingMenu");
	}
}
