// Stands in for the Unity engine: vectors, colours, maths, time, input, screen and the attributes
// that the game's scripts use. Input and time are set by the host's frame step.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }

		public static Vector2 Lerp (Vector2 a, Vector2 b, float t)
		{
			t = Math.Clamp (t, 0, 1);
			return new Vector2 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);
		public static float Atan2 (float y, float x) { return (float)Math.Atan2 (y, x); }
		public static float Cos (float f) { return (float)Math.Cos (f); }
		public static float Round (float f) { return (float)Math.Round (f); }
		public static float Min (float a, float b) { return Math.Min (a, b); }

		public static float LerpAngle (float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Clamp (t, 0, 1);
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static KeyCode[] keysDown = new KeyCode[0];
		public static Vector3 mousePosition;
		public static bool GetKeyDown (KeyCode key) { return Array.IndexOf (keysDown, key) >= 0; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int width, height, sleepTimeout;
		public static bool fullScreen;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	// No browser is opened: the address is printed and kept.
	public static class Application
	{
		public static readonly List<string> openedURLs = new List<string> ();
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); openedURLs.Add (url); }
	}

	public static class LayerMask
	{
		/// <summary>
		/// Only the two built-in layers are known here, and any other name gives -1, while Unity
		/// gives the index of a user layer named in the project's settings.
		/// </summary>
		public static int NameToLayer (string layerName)
		{
			switch (layerName) {
			case "Default": return 0;
			case "Ignore Raycast": return 2;
			default: return -1;
			}
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }
	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }

	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent (Type type) { this.type = type; }
	}
}
