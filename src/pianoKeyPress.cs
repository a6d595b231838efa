using UnityEngine;

/// <summary>
/// Goes on the piano, with the melody, and on each of its keys, which are the piano's children and
/// are named as KeyCombo expects ("C-key", "C#-key", ...). A click on a key plays one note of the
/// piano's melody, and Interact is sent to the piano when the melody is complete.
/// </summary>
public class pianoKeyPress : MonoBehaviour {
	public static string currKey;
	public string[] melody = new string[0];
	KeyCombo combo;

	// Use this for initialization
	void Start () {
		combo = new KeyCombo (melody);
	}

	void OnMouseDown(){
		currKey = name;
		pianoKeyPress piano = transform.parent.GetComponent<pianoKeyPress> ();
		if (piano.combo.Check ()) {
			piano.SendMessage ("Interact");
		}
	}
}
