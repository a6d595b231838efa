/*
 * Rotates a gravity-free 2D rigidbody to follow the pointer while dragged, keeping the angle
 * offset captured at mouse-down; it snaps to a step on release and then sends a configurable
 * message, and drags are ignored during cutscenes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using AC;
 
[RequireComponent( typeof(Rigidbody2D))]
public class RotateWithMouse : MonoBehaviour
{
	public bool backSpring = false;

	private float baseAngle;
	public float speed;
	public float angleSnape = 10f;
	public string Message = string.Empty;


	// Use this for initialization
	private void Awake()
	{
		this.GetComponent<Rigidbody2D>().gravityScale = 0f;

	}
 
	private void OnMouseDown()
	{
		if( KickStarter.stateHandler.gameState == AC.GameState.Cutscene)
			return;
		Vector3 screenPoint = Camera.main.WorldToScreenPoint(transform.position);

		screenPoint = Input.mousePosition - screenPoint;

		// For example, a pointer at 90° and an object facing 30° give an offset of 60, so the
		// object keeps trailing the pointer by that much.
		baseAngle = Mathf.Atan2(screenPoint.y, screenPoint.x) * Mathf.Rad2Deg;

		baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;

	}
 	private void OnMouseUp()
	{
		// Rounds to the nearest multiple of angleSnape: 37 with 10 gives 40.
		this.GetComponent<Rigidbody2D>().rotation = Mathf.Round(this.GetComponent<Rigidbody2D>().rotation / angleSnape) * angleSnape;
		SendMessage(Message,SendMessageOptions.DontRequireReceiver);
	}

	private void OnMouseDrag()
	{
		if( KickStarter.stateHandler.gameState == AC.GameState.Cutscene)
			return;
		Vector3 screenPoint = Camera.main.WorldToScreenPoint(transform.position);

		screenPoint = Input.mousePosition - screenPoint;

		float angle = Mathf.Atan2(screenPoint.y, screenPoint.x) * Mathf.Rad2Deg - baseAngle;
		
        this.GetComponent<Rigidbody2D>().MoveRotation(Mathf.LerpAngle(this.GetComponent<Rigidbody2D>().rotation, angle, Time.deltaTime * speed));
	}

	// LateUpdate is called once per frame
	private void LateUpdate()
	{
		if(!backSpring)
		return;

		// Applied every frame while backSpring is set.
		this.GetComponent<Rigidbody2D>().AddTorque(100f); 
		print(this.GetComponent<Rigidbody2D>().rotation);
		
	}
}
