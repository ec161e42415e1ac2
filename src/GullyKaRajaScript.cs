/*
 * Starts a match. playGame asks for the betting popup over the messenger. startTheGame resets
 * runs, sets ball, over and wicket limits from the team type, copies the opponent target, and
 * starts a coroutine that loads the play scene. On a normal match it also requests an interstitial
 * ad and records whether the ad loaded.
 */
using UnityEngine;
using System.Collections;

public class GullyKaRajaScript : MonoBehaviour
{
	protected string playerTeam;
	public GameObject loadingScreen;

	public void playGame(){
		Messenger.Broadcast<string,int>(MessengerTerms.SHOW_POPUP,"betting",0);
	}

	public void startTheGame()
	{
		TournamentSettings.runsScoredWithCurrentBall = 0;
		TournamentSettings.totalRunsOnBoard = 0;
		// Type1 gives 30 balls (5 overs of 6) and 5 wickets, and Type2 gives 36 balls (6 overs of
		// 6) and 4 wickets. Any other type keeps the previous limits.
		if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
			TournamentSettings.totalBallsAvailable = 30;
			TournamentSettings.totalOversAvailable = 5;
			TournamentSettings.totalWicketsAvailable = 5;
		} else if (GameConstants.currentTeamType == TeamTypeEnum.Type2) {
			TournamentSettings.totalBallsAvailable = 36;
			TournamentSettings.totalOversAvailable = 6;
			TournamentSettings.totalWicketsAvailable = 4;
		}
		TournamentSettings.opponentTarget = OpponentTargetManager.OPPONENT_TARGET;
		Debug.Log("BETTED AMOUNT BEFORE"+BettingScreenScript.bettedAmount);
		// The coroutine is started by name, so renaming StartMenuGame needs this string changed
		// too.
		StartCoroutine ("StartMenuGame");
		
	}

	IEnumerator StartMenuGame()
	{
		AsyncOperation async;
		// The tutorial path loads its scene without requesting an ad or subscribing to ad events.
		if (GameConstants.isTutorialAtFirstGameplay) {
			async=Application.LoadLevelAsync("Tutorial");
		}
		else
		{
			async = Application.LoadLevelAsync ("MatchPlayScene");
			MoPub.requestInterstitialAd ((DeviceSize.isPhone() ? GameConstants.MOPUB_ANDROID_PHONE_INTER_ID : GameConstants.MOPUB_ANDROID_TAB_INTER_ID), string.Empty); 			
			// Each handler removes both subscriptions, so whichever outcome arrives first detaches
			// the other handler as well.
			MoPubManager.onInterstitialLoadedEvent += HandleonInterstitialLoadedEvent;
			MoPubManager.onInterstitialFailedEvent += HandleonInterstitialFailedEvent;					
		}
		loadingScreen.SetActive (true);
		yield return async;
	}
		
	/// <summary>
	/// Ignores teamNo and always stores the same label; derived classes can override it.
	/// </summary>
	public virtual void setPlayerTeam(int teamNo)
	{
		playerTeam = "Player Team";
	}

	static void HandleonInterstitialFailedEvent ()
	{
		MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
		MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
		AdMaker.isStaticInterstitialLoaded = false;
	}

	static void HandleonInterstitialLoadedEvent ()
	{
		MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
		MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
		AdMaker.isStaticInterstitialLoaded = true;
	}
}
