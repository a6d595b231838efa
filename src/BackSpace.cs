using UnityEngine;
using AC;

public class backspace : MonoBehaviour {

public ActionListAsset Backbtnact;


public static backspace i;

	void Awake(){
	if(!i){

		i = this;
		DontDestroyOnLoad(gameObject);
		}
		else
		{Destroy(gameObject);}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Escape is also the Android back key, so both run Backbtnact.
		if (Input.GetKeyDown(KeyCode.Escape) )
		{
			AdvGame.RunActionListAsset(Backbtnact, -1);
		}

	}
}
