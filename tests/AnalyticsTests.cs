/*
 * Checks what TestScript sends to Flurry by reading the recorded calls in order. Awake's two
 * session calls come before any milestone, which is why the second test skips them.
 */
using System.Linq;
using System.Reflection;
using Analytics;
using UnityEngine;
using Xunit;

public class AnalyticsTests : Scene
{
	readonly TestScript script;

	// The inspector's keys are in place before Awake, as Unity's serializer puts them.
	public AnalyticsTests ()
	{
		GameObject g = new GameObject ("Analytics");
		g.SetActive (false);
		script = g.AddComponent<TestScript> ();
		typeof (TestScript).GetField ("_iosApiKey", BindingFlags.NonPublic | BindingFlags.Instance).SetValue (script, "ios-key");
		typeof (TestScript).GetField ("_androidApiKey", BindingFlags.NonPublic | BindingFlags.Instance).SetValue (script, "android-key");
		g.SetActive (true);
	}

	[Fact]
	public void AwakeStartsTheSessionAndAMilestoneLogsItsEvent ()
	{
		script.Dice_Puzzle_Resolved ();
		// The log level and the session with both keys come from Awake, and then the milestone's
		// event follows.
		Assert.Equal (new[] { "SetLogLevel: All", "StartSession: ios-key, android-key", "LogEvent: Dice Puzzle Resolved..." }, Flurry.Instance.sent);
	}

	[Fact]
	public void TimedEventsBeginWithAUserAndVersionAndEndOnRequestAndOnQuit ()
	{
		// A door milestone sends its text as user ID, timed event and app version, in that order,
		// and each end request or the quit sends its own EndLogEvent.
		script.Maindoor_Opened ();
		script.FA_EndEvent ();
		script.SendMessage ("OnApplicationQuit");
		Assert.Equal (new[] {
			"LogUserID: main door puzzle resolved",
			"BeginLogEvent: main door puzzle resolved",
			"LogAppVersion: main door puzzle resolved",
			"EndLogEvent: you clicked for end event",
			"EndLogEvent: you clicked for quiting",
		}, Flurry.Instance.sent.Skip (2));
	}
}
