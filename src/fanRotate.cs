using UnityEngine;

public class fanRotate : MonoBehaviour
{
	void Start (){}
	// Update is called once per frame
	void Update ()
	{
		// Spins clockwise at 50 degrees per second, independent of frame rate.
		transform.Rotate(0, 0, -50 * Time.deltaTime);
	}
}
