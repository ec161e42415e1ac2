/*
 * Tests of the pause screen and the swipe control: each starts the script, drives it through Run
 * commands (set, call, key, swipe, network off) and checks static flags, Time.timeScale, screen
 * objects, the shot played and the printed output. The static flags a call reads, such as
 * isPaused, are set in the same Run before that call.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MatchTests : SceneTest
{
	[Fact]
	public void PauseResumeEscapeAndHome ()
	{
		Start ("PauseScreenScript");
		PauseScreenScript pause = Script<PauseScreenScript> ();
		// PauseGame toggles: from unpaused it sets isPaused, stops time and shows the screen, and
		// the second call below undoes all three.
		Run ("set GameConstants.isPaused false", "call PauseScreenScript.PauseGame");
		Assert.True (GameConstants.isPaused && Time.timeScale == 0 && pause.pauseScreen.activeSelf);
		Assert.Contains ("Ball stopped", output.ToString ());

		Run ("call PauseScreenScript.PauseGame");
		Assert.False (GameConstants.isPaused || Time.timeScale == 0 || pause.pauseScreen.activeSelf);

		Run ("key Escape");
		Assert.True (GameConstants.isPaused && pause.pauseScreen.activeSelf);

		// Home from a pause is expected to clear the pause and time stop and to land on the
		// tournament main screen in MenuScene.
		Run ("call PauseScreenScript.homePressed");
		Assert.False (GameConstants.isPaused || Time.timeScale == 0);
		Assert.Equal (ScreensEnum.TournamentMainScreen, BackBtnHandler.currentScreen);
		Assert.Equal ("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void MoreGamesNeedsTheNetworkAndRematchNeedsABalance ()
	{
		Start ("PauseScreenScript");
		// The same call runs before and after the network goes off: the first opens the URL, the
		// second shows the no-network popup.
		Run ("call PauseScreenScript.moreGames", "network off", "call PauseScreenScript.moreGames");
		Assert.Contains ("URL opened: https://more-games.example/", output.ToString ());
		Assert.Contains ("Messenger: Show Popup (noNetwork, 0)", output.ToString ());

		// With one rematch in hand the rematch spends it (1 to 0), unpauses, logs match number 3
		// for opponent match 2 and reloads the match scene behind the loading screen.
		Run ("set StoreConstants.rematchesBalance 1", "set GameConstants.currentParentMode TournamentMode", "set GameConstants.currentMode TournamentCup1",
			"set GameConstants.currentTeamType Type2", "set MatchConstants.tournament1OpponentMatchNumber 2", "set GameConstants.isPaused false",
			"call PauseScreenScript.PauseGame", "call PauseScreenScript.rematchButtonHandler");
		Assert.False (GameConstants.isPaused || Time.timeScale == 0);
		Assert.Equal (0, StoreConstants.rematchesBalance);
		Assert.Contains ("Analytics: MKL5 - Rematch  / MKL5 - MatchNumber / 3 / 1", output.ToString ());
		Assert.Contains ("Scene loaded: Blank", output.ToString ());
		Assert.Equal ("MatchPlayScene", Application.loadedLevelName);
		Assert.True (Script<PauseScreenScript> ().loadingScreen.activeSelf);

		// At a balance of 0 the same button opens the store instead, and the balance stays 0.
		Run ("call PauseScreenScript.rematchButtonHandler");
		Assert.Contains ("Scene added: Store", output.ToString ());
		Assert.Contains ("Messenger: LoadStore (RematchScreen)", output.ToString ());
		Assert.Equal (0, StoreConstants.rematchesBalance);
	}

	// An IPL match shows an interstitial only when an event was counted since the last one; a
	// cup shows the preloaded one once. A screen under 7 inches is a phone.
	[Fact]
	public void InterstitialsArePacedAndPickThePhoneOrTabletUnit ()
	{
		// These are set before Start, so the script sees IPL mode from its start.
		GameConstants.currentParentMode = GameConstants.GameModes.IPLMode;
		GameConstants.currentMode = ModesEnum.Gully1;
		Start ("PauseScreenScript");
		// Two calls with no event counted between them give one interstitial.
		Run ("call PauseScreenScript.CallInterstitial", "call PauseScreenScript.CallInterstitial");
		Assert.Single (Regex.Matches (output.ToString (), "interstitial shown for phone-interstitial"));

		// If Screen keeps 1920 by 1080 pixels, its diagonal is about 2203 pixels: 310 dpi makes
		// about 7.1 inches, a tablet, while 440 or 320 dpi makes 5.0 or 6.9, a phone.
		Run ("call PauseScreenScript.IncrementInterstitialEvent", "set Screen.dpi 310", "call PauseScreenScript.CallInterstitial");
		Assert.Contains ("interstitial shown for tablet-interstitial", output.ToString ());

		Run ("set Screen.dpi 320", "set GameConstants.currentParentMode TournamentMode", "set AdMaker.isStaticInterstitialLoaded true",
			"call PauseScreenScript.CallInterstitial", "call PauseScreenScript.CallInterstitial");
		// Two in all: one from the first pair of calls and one here, since the second tournament
		// call finds the preloaded one used up.
		Assert.Equal (2, Regex.Matches (output.ToString (), "interstitial shown for phone-interstitial").Count);
		Assert.False (AdMaker.isStaticInterstitialLoaded);
	}

	/// <summary>
	/// Each swipe starts at (500, 500). A move of (+2, +1) is under the 50 minimum and gives
	/// Defense; +300 in y alone gives StraightDrive, +300 in x SquareCut, -300 in x Hook, and
	/// diagonal moves pick CoverDrive, OnDrive, SquareCut or Hook by their quarter.
	/// </summary>
	[Theory]
	[InlineData (502, 501, BatsmanShots.Defense)]
	[InlineData (500, 800, BatsmanShots.StraightDrive)]
	[InlineData (800, 500, BatsmanShots.SquareCut)]
	[InlineData (200, 500, BatsmanShots.Hook)]
	[InlineData (800, 800, BatsmanShots.CoverDrive)]
	[InlineData (200, 800, BatsmanShots.OnDrive)]
	[InlineData (800, 200, BatsmanShots.SquareCut)]
	[InlineData (200, 200, BatsmanShots.Hook)]
	public void EachSwipePlaysItsShot (int x, int y, BatsmanShots shot)
	{
		Start ("SwipeControl");
		Run ("set SwipeControl.minSwipeLength 50", "set SwipeControl.swipeErrorValue 0.5", "set MatchPlay.bBatsmanBusy false",
			"set GameConstants.isPaused false", "swipe 500 500 " + x + " " + y);

		Assert.Equal (shot, Script<SwipeControl> ().matchPlayer.playedShot);
	}

	[Fact]
	public void NoShotWhileTheBatsmanIsBusyOrTheGameIsPaused ()
	{
		Start ("SwipeControl");
		MatchPlay match = Script<SwipeControl> ().matchPlayer;
		Run ("set SwipeControl.minSwipeLength 50", "set SwipeControl.swipeErrorValue 0.5", "set MatchPlay.bBatsmanBusy true",
			"set GameConstants.isPaused false", "swipe 500 500 500 800", "set MatchPlay.bBatsmanBusy false", "set GameConstants.isPaused true",
			"swipe 500 500 500 800");
		// Stance means neither swipe played a shot: the first came while the batsman was busy, the
		// second while paused.
		Assert.Equal (BatsmanShots.Stance, match.playedShot);

		// With both flags clear the same upward swipe plays StraightDrive, and the batsman is
		// expected not to be left busy.
		Run ("set GameConstants.isPaused false", "swipe 500 500 500 800");
		Assert.Equal (BatsmanShots.StraightDrive, match.playedShot);
		Assert.False (MatchPlay.bBatsmanBusy);
	}
}
