// Stand-in for the game's analytics helper (the analytics service is not rebuilt here): each event
// is printed.
using UnityEngine;

public static class GAHelper
{
	public static void LogEvent (string category, string action)
	{
		Debug.Log ("Analytics: " + category + " / " + action);
	}

	public static void LogEvent (string category, string action, string label, long value)
	{
		Debug.Log ("Analytics: " + category + " / " + action + " / " + label + " / " + value);
	}
}
