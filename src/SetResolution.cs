using UnityEngine;

public class SetResolution : MonoBehaviour {
	public static SetResolution i;
	// Use this for initialization
	void Start () {
        // Forces 1280x720 fullscreen and keeps the device screen from sleeping.
        Screen.SetResolution(1280, 720, true);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}

    /// <summary>
    /// The first instance survives scene loads, and later duplicates destroy themselves.
    /// </summary>
    void Awake() {
        if(!i){
            i = this ;
           DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }


	// Update is called once per frame
	void Update () {
        
	}
}
