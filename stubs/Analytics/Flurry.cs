// Stands in for the Flurry analytics plug-in (namespace Analytics): it sends nothing over the network,
// but prints each call and keeps it, in order, so that what the game sent can be read.
using System.Collections.Generic;
using UnityEngine;

namespace Analytics
{
	public enum LogLevel { All }

	public interface IAnalytics
	{
		void SetLogLevel (LogLevel level);
		void StartSession (string iosApiKey, string androidApiKey);
		void LogUserID (string userId);
		void LogAppVersion (string appVersion);
		void LogEvent (string eventName);
		void BeginLogEvent (string eventName);
		void EndLogEvent (string eventName);
	}

	public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T instance;

		public static T Instance {
			get {
				if (!instance)
					instance = new GameObject (typeof (T).Name).AddComponent<T> ();
				return instance;
			}
		}
	}

	public class Flurry : MonoSingleton<Flurry>, IAnalytics
	{
		public readonly List<string> sent = new List<string> ();

		void Send (string call, string text)
		{
			Debug.Log ("Flurry " + call + ": " + text);
			sent.Add (call + ": " + text);
		}

		public void SetLogLevel (LogLevel level) { Send ("SetLogLevel", level.ToString ()); }
		public void StartSession (string iosApiKey, string androidApiKey) { Send ("StartSession", iosApiKey + ", " + androidApiKey); }
		public void LogUserID (string userId) { Send ("LogUserID", userId); }
		public void LogAppVersion (string appVersion) { Send ("LogAppVersion", appVersion); }
		public void LogEvent (string eventName) { Send ("LogEvent", eventName); }
		public void BeginLogEvent (string eventName) { Send ("BeginLogEvent", eventName); }
		public void EndLogEvent (string eventName) { Send ("EndLogEvent", eventName); }
	}
}
