// Stand-in for the MoPub ads plug-in (ads are not rebuilt here): requests and shows are printed, and
// no ad ever loads, so neither event is raised.
using System;
using UnityEngine;

public static class MoPub
{
	public static void requestInterstitialAd (string adUnitId, string keywords)
	{
		Debug.Log ("Ad: interstitial requested for " + adUnitId);
	}

	public static void showInterstitialAd (string adUnitId)
	{
		Debug.Log ("Ad: interstitial shown for " + adUnitId);
	}
}

public static class MoPubManager
{
#pragma warning disable 67
	public static event Action onInterstitialLoadedEvent;
	public static event Action onInterstitialFailedEvent;
#pragma warning restore 67
}
