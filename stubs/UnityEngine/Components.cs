// Stands in for the Unity engine: the plain components and assets that the game's scripts use.
// Nothing is drawn, played or simulated beyond the values kept here.
namespace UnityEngine
{
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class Collider : Component { }
	public class BoxCollider2D : Component { }
	public class CanvasGroup : Component { public float alpha = 1; }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
		public bool enabled = true;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;

		public float rotation {
			get { return transform.eulerAngles.z; }
			set { Vector3 e = transform.eulerAngles; transform.eulerAngles = new Vector3 (e.x, e.y, value); }
		}

		public void MoveRotation (float angle) { rotation = angle; }
		public void AddTorque (float torque) { rotation += torque * Time.deltaTime; }
	}

	// World and screen coordinates are the same here.
	public class Camera : Component
	{
		public static Camera main { get { return GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> (); } }
		public Vector3 WorldToScreenPoint (Vector3 position) { return position; }
	}
}

namespace UnityEngine.UI
{
	public class Image : Component { public Color color = new Color (1, 1, 1, 1); }
	public class Text : Component { public string text = ""; }
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Component { }
}
