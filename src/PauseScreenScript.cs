/*
 * Runs the in-match pause menu. Pausing sets GameConstants.isPaused, stops the opponent's ball,
 * sets Time.timeScale to 0 and shows pauseScreen, while a second PauseGame call hands resuming to
 * matchplayer.DisplayUnpause. The match also pauses on the back key, on a focus change or on
 * application pause, but only when it is not already paused. Leaving through home or rematch
 * resets timeScale to 1 and isPaused before loading another scene, because timeScale is global and
 * would otherwise stay at 0. The other methods toggle the sound icons, open a more-games link, log
 * rematch analytics and decide when to show interstitial ads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PauseScreenScript : MonoBehaviour {
	
	public GameObject pauseScreen;
	public MatchPlay matchplayer;
	public GameObject loadingScreen;
	public Image soundOnSprite;
	public Image soundOffSprite;

	public bool isBackLeft = true;
	
	public void PauseGame(){ //irrespective of PLAY or PAUSE on button

		if(!GameConstants.isPaused)
		{
			GameConstants.isPaused = true;
			matchplayer.oppTeam.StopBall();
			Time.timeScale = 0;
			pauseScreen.SetActive(true);
		}
		else
			Unpause();
		
	}

	void Start()
	{
		// Start runs once per instance, so each pause-screen instance counts one interstitial
		// event. The sound icons then follow GameConstants.soundsEnabled, so exactly one of the
		// two is visible.
		IncrementInterstitialEvent();

		if(GameConstants.soundsEnabled)
		{
			soundOnSprite.gameObject.SetActive(true);
			soundOffSprite.gameObject.SetActive(false);
		}
		else
		{
			soundOnSprite.gameObject.SetActive(false);
			soundOffSprite.gameObject.SetActive(true);
		}
	}

	void Unpause()
	{
		StartCoroutine(matchplayer.DisplayUnpause());
	}
	
	public void homePressed(){ //Followed by Only HOME Button
		BackBtnHandler.currentScreen = ScreensEnum.TournamentMainScreen;
		Time.timeScale = 1;
		GameConstants.isPaused = false;
		Application.LoadLevel("MenuScene");
		CallInterstitial();
	}

	public void ToggleSound()
	{
		SoundManager.ToggleSound(soundOnSprite , soundOffSprite);
	}
	
	public void moreGames(){

		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			Application.OpenURL(GameConstants.More_Games_Link);
		}
		else{

			GameConstants.NoNetworkAvailable();
		}
	}

	void OnApplicationFocus(bool focus)
	{
		// The focus argument is ignored, so both gaining and losing focus pause a match that is
		// running.
		if(!GameConstants.isPaused)
			PauseGame();
	}
	
	void OnApplicationPause(bool paused)
	{
		if(paused)
			if(!GameConstants.isPaused)
				PauseGame();
	}
	
	void Update()
	{
		#region Pause On Back Key Pressed
		// isBackLeft latches the key: a press pauses at most once, and the key must be released
		// (GetKeyUp) before another press counts. The back key never resumes play.
		if(isBackLeft && Input.GetKeyDown(KeyCode.Escape)){
			isBackLeft = false;
			if(!GameConstants.isPaused)
				PauseGame();
		}
		if(Input.GetKeyUp(KeyCode.Escape)){
			Debug.Log("DEBUG UP");
			isBackLeft = true;
		}
		#endregion
	}
	
	public void rematchButtonHandler()
	{	
		// A rematch costs one from StoreConstants.rematchesBalance. With a balance of 0, the Store
		// scene is loaded on top instead and the LoadStore broadcast is sent with the argument
		// RematchScreen.
		if(StoreConstants.rematchesBalance > 0)
		{
			StoreConstants.rematchesBalance --;
			
			if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
				gaTournamentRematch();
			else if(GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
				gaGullyRematch();

			Time.timeScale = 1;
			GameConstants.isPaused = false;
			Application.LoadLevel("Blank");
			// The coroutine is started by name right after the Blank scene is requested. It starts
			// loading MatchPlayScene asynchronously and shows loadingScreen while it loads.
			StartCoroutine("StartMenuGame");
		}
		else
		{
			Application.LoadLevelAdditive("Store");
			Messenger.Broadcast<string>("LoadStore","RematchScreen");
		}
	}
	
	IEnumerator StartMenuGame(){
		
		AsyncOperation async = Application.LoadLevelAsync("MatchPlayScene");
		loadingScreen.SetActive(true);
		yield return async;
	}
	
	void gaTournamentRematch()
	{
		// The event name is picked by tournament cup and by whether the team type is Type2. The
		// match number logged is the opponent match number plus one, e.g. 0 is logged as "1".
		if(GameConstants.currentMode == ModesEnum.TournamentCup1)
		{
			if(GameConstants.currentTeamType == TeamTypeEnum.Type2)
			{
				GAHelper.LogEvent("MKL5 - Rematch ","MKL5 - MatchNumber", ((MatchConstants.tournament1OpponentMatchNumber + 1).ToString()),1);
			}
			else
			{
				GAHelper.LogEvent("MKL6 - Rematch ", "MKL6 - MatchNumber", ((MatchConstants.tournament1OpponentMatchNumber + 1).ToString()),1);
			}
		}
		else if(GameConstants.currentMode == ModesEnum.TournamentCup2)
		{
			if(GameConstants.currentTeamType == TeamTypeEnum.Type2)
			{
				GAHelper.LogEvent("BKA5 - Rematch ","BKA5 - MatchNumber", ((MatchConstants.tournament2OpponentMatchNumber + 1).ToString()),1);
			}
			else
			{
				GAHelper.LogEvent("BKA6 - Rematch ", "BKA6 - MatchNumber", ((MatchConstants.tournament2OpponentMatchNumber + 1).ToString()),1);
			}
		}
		else if(GameConstants.currentMode == ModesEnum.TournamentCup3)
		{
			if(GameConstants.currentTeamType == TeamTypeEnum.Type2)
			{
				GAHelper.LogEvent("DKG5 - Rematch ","DKG5 - MatchNumber", ((MatchConstants.tournament3OpponentMatchNumber + 1).ToString()),1);
			}
			else
			{
				GAHelper.LogEvent("DKG6 - Rematch ", "DKG6 - MatchNumber", ((MatchConstants.tournament3OpponentMatchNumber + 1).ToString()),1);
			}
		}
	}
	
	void gaGullyRematch()
	{
		if(GameConstants.currentMode == ModesEnum.Gully1)
		{
			GAHelper.LogEvent("GKR - PW - Rematch","PW - MatchNumber", ((MatchConstants.gully1OpponentMatchNumber + 1).ToString()),1);
		}
		else if(GameConstants.currentMode == ModesEnum.Gully2)
		{
			GAHelper.LogEvent("GKR - BDD - Rematch","BDD - MatchNumber", ((MatchConstants.gully2OpponentMatchNumber + 1).ToString()),1);
		}
		else if(GameConstants.currentMode == ModesEnum.Gully3)
		{
			GAHelper.LogEvent("GKR - D'costa - Rematch","D'costa - MatchNumber", ((MatchConstants.gully3OpponentMatchNumber + 1).ToString()),1);
		}
	}

	public void CallInterstitial()
	{
		// For INDvsAUS in IPL mode and for tournament and gully modes, an ad is shown only when
		// AdMaker reports one loaded, using the phone or tablet ID. The flag is then cleared, so
		// each loaded ad is shown once. Other IPL matches leave the decision to
		// AdMaker.CallInterstitial, and any other mode shows nothing.
		if(GameConstants.currentParentMode == GameConstants.GameModes.IPLMode && GameConstants.currentMode == ModesEnum.INDvsAUS)
		{
			if(AdMaker.isStaticInterstitialLoaded)
			{
				MoPub.showInterstitialAd(DeviceSize.isPhone() ? GameConstants.MOPUB_ANDROID_PHONE_INTER_ID : GameConstants.MOPUB_ANDROID_TAB_INTER_ID);
				AdMaker.isStaticInterstitialLoaded = false;
				Debug.Log("Interstit Called");
			}
		}
		else if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
		{
			if(AdMaker.isStaticInterstitialLoaded)
			{
				MoPub.showInterstitialAd(DeviceSize.isPhone() ? GameConstants.MOPUB_ANDROID_PHONE_INTER_ID : GameConstants.MOPUB_ANDROID_TAB_INTER_ID);
				AdMaker.isStaticInterstitialLoaded = false;
				Debug.Log("Interstit Called");
			}
		}
		else if(GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
		{
			if(AdMaker.isStaticInterstitialLoaded)
			{
				MoPub.showInterstitialAd(DeviceSize.isPhone() ? GameConstants.MOPUB_ANDROID_PHONE_INTER_ID : GameConstants.MOPUB_ANDROID_TAB_INTER_ID);
				AdMaker.isStaticInterstitialLoaded = false;
				Debug.Log("Interstit Called");
			}
		}
		else if(GameConstants.currentParentMode == GameConstants.GameModes.IPLMode && GameConstants.currentMode != ModesEnum.INDvsAUS)
		{
			AdMaker.CallInterstitial();
		}
	}

	public void IncrementInterstitialEvent()
	{
		// Only the IPL matches that CallInterstitial hands to AdMaker are counted here.
		if(GameConstants.currentParentMode == GameConstants.GameModes.IPLMode && GameConstants.currentMode != ModesEnum.INDvsAUS)
		{
			AdMaker.InterstitialEventOccured();
			Debug.Log("Interstit Incremented");
		}
	}

}
