/*
 * Starts an analytics session on Awake and exposes parameterless public methods that each log a
 * fixed text to the console and send it to the analytics service, so they can be bound to
 * UnityEvents or called by name.
 */
using UnityEngine;
using Analytics;


public class TestScript : MonoBehaviour
{
  
    [Header("Flurry Settings")]
    [SerializeField] private string _iosApiKey = string.Empty;
    [SerializeField] private string _androidApiKey = string.Empty;
   

    void Awake()
    {
     

        // MonoSingleton supplies one shared instance, which each method fetches anew rather than
        // storing.
        IAnalytics flurry = MonoSingleton<Flurry>.Instance;

        flurry.SetLogLevel(LogLevel.All);
        flurry.StartSession(_iosApiKey, _androidApiKey);

      
    }

    public void Flurry_Data()
    {
	
	// Sends the same text as the user ID, as the name of a timed event begun here, and as the app
	// version.
	IAnalytics flurry = MonoSingleton<Flurry>.Instance;


	Debug.Log("you clicked for user id");
	flurry.LogUserID("you clicked for user id");
	flurry.BeginLogEvent("you clicked for begin event");
	Debug.Log("you clicked for begin event");
	Debug.Log("you clicked for app version");
	flurry.LogAppVersion("you clicked for app version");


    }

    public void FA_EndEvent()
    {
	IAnalytics flurry = MonoSingleton<Flurry>.Instance;
	Debug.Log("you clicked for end event");
	flurry.EndLogEvent("you clicked for end event");
    }


    /// <summary>
    /// Unity calls this when the application quits, ending a named event at that point.
    /// </summary>
    public void OnApplicationQuit()
    {
    IAnalytics flurry = MonoSingleton<Flurry>.Instance;
	Debug.Log("you are quiting...");
	flurry.EndLogEvent("you clicked for quiting");

    }
    public void Piano_Puzzle_Resolved()
    {
	// The puzzle handlers below all follow this shape: fetch the singleton, echo to the console,
	// and log one untimed event named by the text.
	IAnalytics flurry = MonoSingleton<Flurry>.Instance;
	Debug.Log("Piano Puzzle Resolved...");
	flurry.LogEvent("Piano Puzzle Resolved...");
    }

    public void Leaf_Puzzle_Resolved()
    {
	IAnalytics flurry = MonoSingleton<Flurry>.Instance;
	Debug.Log("Leaf Puzzle Resolved...");
	flurry.LogEvent("Leaf Puzzle Resolved...");
    }

    public void Chess_Puzzle_Resolved()
    {
    IAnalytics flurry = MonoSingleton<Flurry>.Instance;
	Debug.Log("Chess Puzzle Resolved...");
	flurry.LogEvent("Chess Puzzle Resolved...");
    }

    public void Dice_Puzzle_Resolved()
    {
    IAnalytics flurry = MonoSingleton<Flurry>.Instance;
	Debug.Log("Dice Puzzle Resolved...");
	flurry.LogEvent("Dice Puzzle Resolved...");
    }

    public void Maindoor_Opened()
    {
    // Same calls as Flurry_Data, with the door text used as ID, event name and version.
    IAnalytics flurry = MonoSingleton<Flurry>.Instance;

	Debug.Log("main door puzzle resolved");
	flurry.LogUserID("main door puzzle resolved");
	flurry.BeginLogEvent("main door puzzle resolved");
	Debug.Log("main door puzzle resolved");
	Debug.Log("main door puzzle resolved");
	flurry.LogAppVersion("main door puzzle resolved");
    }

    public void Chest_Puzzle_Resolved()
    {
    IAnalytics flurry = MonoSingleton<Flurry>.Instance;

	Debug.Log("Chest Puzzle Resolved...");
	flurry.LogEvent("Chest Puzzle Resolved...");
    }

    public void Monastery_Door_Opened()
    {
    IAnalytics flurry = MonoSingleton<Flurry>.Instance;

	Debug.Log("Monastery Door Opened...");
	flurry.LogEvent("Monastery Door Opened...");
    }
    public void Final_Scene_Opened()
    {
	IAnalytics flurry = MonoSingleton<Flurry>.Instance;
	Debug.Log("Final Scene Opened...");
	flurry.LogEvent("Final Scene Opened...");
    }

}
