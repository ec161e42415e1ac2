using UnityEngine;

/// <summary>
/// Paces the interstitial ads: one is shown only when an event was counted since the last one.
/// </summary>
public class AdMaker {

	public static bool isStaticInterstitialLoaded;

	static int interstitialEvents;

	public static void InterstitialEventOccured ()
	{
		interstitialEvents++;
	}

	public static void CallInterstitial ()
	{
		if (interstitialEvents > 0) {
			MoPub.showInterstitialAd (DeviceSize.isPhone () ? GameConstants.MOPUB_ANDROID_PHONE_INTER_ID : GameConstants.MOPUB_ANDROID_TAB_INTER_ID);
			interstitialEvents = 0;
		}
	}
}
