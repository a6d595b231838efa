// Stands in for the Unity engine: objects, components, messages and a plain frame loop, written from
// the calls that the game's scripts make. It renders nothing and loads no scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) { return o is not null && !o.destroyed; }

		/// <summary>
		/// Takes effect at once here, unlike Unity, which destroys the object at the end of the
		/// current frame.
		/// </summary>
		public static void Destroy (Object o)
		{
			o.destroyed = true;
			if (o is Component component) {
				component.gameObject.components.Remove (component);
			} else if (o is GameObject g) {
				GameObject.all.Remove (g);
				foreach (Component c in g.components)
					c.destroyed = true;
				foreach (Transform child in g.transform.children.ToArray ())
					Destroy (child.gameObject);
			}
		}

		// No scene is ever unloaded here, so every object already survives.
		public static void DontDestroyOnLoad (Object o) { }
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		public int layer;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject (string name = "New Game Object")
		{
			this.name = name;
			all.Add (this);
			transform = AddComponent<Transform> ();
		}

		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		// A script on an inactive object wakes when the object is activated, after the host has set its fields.
		public void SetActive (bool value)
		{
			// Only Awake is sent here. Unity also sends OnEnable or OnDisable to the scripts when
			// the object is activated or deactivated.
			active = value;
			foreach (MonoBehaviour b in Behaviours ())
				b.Wake ();
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Exists (required.type.IsInstanceOfType))
					AddComponent (required.type);
			Component added = (Component)Activator.CreateInstance (type);
			added.gameObject = this;
			components.Add (added);
			(added as MonoBehaviour)?.Wake ();
			return added;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) { return all.Find (g => g.tag == tag && g.activeInHierarchy); }

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in Behaviours ())
				received |= b.Receive (methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.Error.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessage (string methodName, SendMessageOptions options) { SendMessage (methodName, null, options); }

		internal MonoBehaviour[] Behaviours () { return components.OfType<MonoBehaviour> ().ToArray (); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage (methodName, value, options);
		}

		public void SendMessage (string methodName, SendMessageOptions options) { gameObject.SendMessage (methodName, options); }
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		public static void print (object message) { Debug.Log (message); }

		internal void Wake ()
		{
			if (!awake && gameObject.activeInHierarchy) {
				awake = true;
				Receive ("Awake", null);
			}
		}

		// Finds the method as Unity does, public or not, from the script's own class up through its bases.
		internal bool Receive (string methodName, object value)
		{
			for (Type t = GetType (); t != typeof (MonoBehaviour); t = t.BaseType) {
				MethodInfo m = t.GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (m != null) {
					object[] args = m.GetParameters ().Length == 0 ? null : new[] { value };
					m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
					return true;
				}
			}
			return false;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		/// <summary>
		/// Position is kept as set and does not follow the parent, and eulerAngles are not wrapped
		/// into 0 to 360, unlike Unity's world-space position and its wrapped angles.
		/// </summary>
		public Vector3 position, eulerAngles;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent { get; private set; }
		public Vector3 right { get { float z = eulerAngles.z / Mathf.Rad2Deg; return new Vector3 ((float)Math.Cos (z), (float)Math.Sin (z), 0); } }

		public void Rotate (Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z)); }
		public Transform GetChild (int index) { return children[index]; }

		public void SetParent (Transform p)
		{
			parent?.children.Remove (this);
			parent = p;
			p?.children.Add (this);
		}
	}

	// The engine's part for a host without Unity: one frame at a time, and a clean slate.
	public static class Engine
	{
		/// <summary>
		/// Only Start, Update and LateUpdate are sent here. Unity's frame also sends FixedUpdate
		/// and other messages.
		/// </summary>
		public static void Step (float deltaTime, params KeyCode[] keysDown)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.keysDown = keysDown;
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject g in GameObject.all.ToArray ())
				if (g.activeInHierarchy)
					live.AddRange (g.Behaviours ());
			foreach (MonoBehaviour b in live)
				if (b && !b.started) {
					b.started = true;
					b.Receive ("Start", null);
				}
			foreach (string call in new[] { "Update", "LateUpdate" })
				foreach (MonoBehaviour b in live)
					if (b)
						b.Receive (call, null);
			Input.keysDown = new KeyCode[0];
		}

		public static void Reset ()
		{
			foreach (GameObject g in GameObject.all.ToArray ())
				Object.Destroy (g);
			Time.time = 0;
			Input.mousePosition = new Vector3 ();
		}
	}
}
