// Stand-in for EtceteraAndroid's local notifications (the device is not rebuilt here): a scheduled
// notification is printed with when it is due, and gets an id.
using System;
using UnityEngine;

public static class EtceteraAndroid
{
	static int lastId;

	public static int scheduleNotification (long secondsFromNow, string title, string subtitle, string tickerText, string extraData, string smallIcon, string largeIcon, int requestCode)
	{
		lastId++;
		Debug.Log ("Notification " + lastId + " scheduled for " + DateTime.Now.AddSeconds (secondsFromNow).ToString ("yyyy-MM-dd HH:mm") + ": " + title + " - " + subtitle);
		return lastId;
	}
}
