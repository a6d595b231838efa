using UnityEngine;

public class TS_Persistent : MonoBehaviour {

public static TS_Persistent ts;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Keeps the first instance across scene loads and destroys any later duplicate.
	/// </summary>
	void Awake()
	{
		if (!ts)
		{
			ts = this;
			DontDestroyOnLoad (gameObject);
		}
		else
			Destroy(gameObject);
	}
}
