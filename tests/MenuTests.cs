/*
 * Drives menu scripts through text commands and checks the widgets, static game settings, saved
 * preferences and printed output they leave behind. Each test starts a scene with only the scripts
 * it needs, seeds state with pref, set and send commands, then calls script methods or waits so
 * timed behaviour can finish. Static fields such as balances, bonuses and the payment switch are
 * shared by every test, so tests that change one put it back.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void BattingOrderShowsTheTeamAndTwoTapsSwapAndSaveTheOrder ()
	{
		Start ("PlayerSelectionScript");
		// The standard name takes the first boy slot, so Me is shown as SAM; SET_PLAYERS is sent
		// only after the prefs it reads are in place.
		Run ("pref STANDARD_PLAYER_NAME Sam", "prefs PLAYER_NAMES_BOYS Me,Bantu,Raju,Bittu,Birju", "set GameConstants.currentTeamType Type1", "send SET_PLAYERS x");
		Text[] rows = Script<PlayerSelectionScript> ().playerNames;
		Assert.Equal (new[] { "SAM", "BANTU", "RAJU", "BITTU", "BIRJU" }, rows.Select (r => r.text));
		// Only the standard player's row is coloured yellow.
		Assert.Equal (Color.yellow, rows [0].color);

		// Arguments are one-based: 1 picks row 0 and 3 picks row 2, and the second tap swaps the
		// two picked rows.
		Run ("call PlayerSelectionScript.currentPlayerSelectedFunction 1", "call PlayerSelectionScript.currentPlayerSelectedFunction 3");

		Assert.Equal (new[] { "RAJU", "BANTU", "SAM", "BITTU", "BIRJU" }, rows.Select (r => r.text));
		// The yellow colour moves with SAM to row 2 instead of staying on row 0.
		Assert.Equal (new[] { Color.white, Color.white, Color.yellow, Color.white, Color.white }, rows.Select (r => r.color));
		// The saved order keeps the names' original case and stores Sam, not SAM or Me.
		Assert.Equal (new[] { "Raju", "Bantu", "Sam", "Bittu", "Birju" }, PlayerPrefsX.GetStringArray ("Selected Team Player"));
		// Each player keeps its character: Raju was Boy03 in row 2, so Boy03 now bats first and
		// Boy01 bats third.
		Assert.Equal (new[] { CharacterEnum.Boy03, CharacterEnum.Boy02, CharacterEnum.Boy01, CharacterEnum.Boy04, CharacterEnum.Boy05 }, GameConstants.batsmenOrderTeam01);
	}

	[Fact]
	public void MixedTeamHidesTheFifthRowAndPutsTheGirlWhereSheIsSwapped ()
	{
		Start ("PlayerSelectionScript");
		// Type2 shows four players: three boys, then the girl from PLAYER_NAMES_GIRLS in row 3.
		Run ("pref STANDARD_PLAYER_NAME Sam", "prefs PLAYER_NAMES_BOYS Me,Bantu,Raju,Bittu,Birju", "prefs PLAYER_NAMES_GIRLS Pinky",
			"set GameConstants.currentTeamType Type2", "send SET_PLAYERS x");
		PlayerSelectionScript selection = Script<PlayerSelectionScript> ();
		// Both the fifth row and hideBattingText must be inactive for this to pass.
		Assert.False (selection.playerNames [4].gameObject.activeInHierarchy || selection.hideBattingText.gameObject.activeSelf);
		Assert.Equal ("PINKY", selection.playerNames [3].text);

		// Taps 4 then 1 swap the girl in row 3 with SAM in row 0.
		Run ("call PlayerSelectionScript.currentPlayerSelectedFunction 4", "call PlayerSelectionScript.currentPlayerSelectedFunction 1");

		// Team two's order has four entries, with Girl01 first and Boy01 in the slot she left.
		Assert.Equal (new[] { CharacterEnum.Girl01, CharacterEnum.Boy02, CharacterEnum.Boy03, CharacterEnum.Boy01 }, GameConstants.batsmenOrderTeam02);
	}

	[Fact]
	public void SoundPlaysTheMainScoreAndTheToggleMutesAndRestoresIt ()
	{
		GameConstants.soundsEnabled = true;
		// The menu scene loaded again brings a second SoundManager.
		Start ("SoundManager", "SoundManager", "PauseScreenScript");
		AudioSource source = GameObject.Find ("SoundManager").GetComponent<AudioSource> ();
		PauseScreenScript pause = Script<PauseScreenScript> ();
		Assert.True (source.isPlaying && source.loop && source.clip.name == "mainScore");

		// The toggle runs after MenuScene has been loaded again, and PlayCheer then checks that a
		// muted manager plays no cheer.
		Run ("call Application.LoadLevel MenuScene", "call PauseScreenScript.ToggleSound", "call SoundManager.PlayCheer");
		// Muting clears the flag, drops the volume to 0 and swaps the on sprite for the off
		// sprite.
		Assert.False (GameConstants.soundsEnabled || source.volume > 0 || pause.soundOnSprite.gameObject.activeSelf);
		Assert.True (pause.soundOffSprite.gameObject.activeSelf);
		Assert.DoesNotContain ("one shot: cheer", output.ToString ());

		// The main score is stopped first, so the checks below show that turning sound back on
		// restarts it at full volume.
		Run ("call SoundManager.StopMainScore", "call PauseScreenScript.ToggleSound", "call SoundManager.PlayCheer");
		Assert.True (GameConstants.soundsEnabled && source.volume == 1 && source.isPlaying && pause.soundOnSprite.gameObject.activeSelf);
		Assert.Contains ("Audio one shot: cheer", output.ToString ());

		// On resume, and the match played on, one fade alone raises the volume: 0.1 after 1.2 s.
		Run ("pause true", "pause false", "call PauseScreenScript.PauseGame", "wait 1.3");
		// The third argument compares to three decimal places.
		Assert.Equal (0.1, source.volume, 3);
	}

	[Fact]
	public void DailySpinSpendsACreditAndShowsThePrizeItCredited ()
	{
		Start ("SpinWheel");
		SpinWheel wheel = Script<SpinWheel> ();
		// With no spin credits the spin changes nothing: no coins, no rematches, no credit taken
		// and no popup even after the full spin time.
		Run ("set GameConstants.SpinCount 0", "set StoreConstants.coinBalance 0", "set StoreConstants.rematchesBalance 0", "call SpinWheel.SpinTheWheel", "wait 12.1");
		Assert.Equal (new[] { 0, 0, 0 }, new[] { StoreConstants.coinBalance, StoreConstants.rematchesBalance, GameConstants.SpinCount });
		Assert.False (wheel.resultPopup.activeSelf);

		// With one credit the popup is still hidden at 11.9 s and shown by 12.1 s, so the result
		// appears about 12 s after the spin.
		Run ("set GameConstants.SpinCount 1", "call SpinWheel.SpinTheWheel", "wait 11.9");
		Assert.False (wheel.resultPopup.activeSelf);
		Run ("wait 0.2");

		// Maps each prize text to the expected coins, rematches and spin credits; the spent credit
		// takes SpinCount from 1 to 0, so only prizes that give spins leave it above zero.
		Dictionary<string, int[]> prizes = new Dictionary<string, int[]> {
			{ "1 REMATCH", new[] { 0, 1, 0 } }, { "1 SPIN + 50 COINS", new[] { 50, 0, 1 } }, { "50 COINS", new[] { 50, 0, 0 } },
			{ "250 COINS", new[] { 250, 0, 0 } }, { "2 REMATCHES", new[] { 0, 2, 0 } }, { "2 SPINS", new[] { 0, 0, 2 } }
		};
		Assert.True (wheel.resultPopup.activeSelf);
		// Indexing by the shown text fails the test if the popup names a prize missing from this
		// table.
		Assert.Equal (prizes [wheel.resultText.text], new[] { StoreConstants.coinBalance, StoreConstants.rematchesBalance, GameConstants.SpinCount });
		Assert.Equal (GameConstants.SpinCount.ToString (), wheel.spinCountText.text);
	}

	[Fact]
	public void CoinPacksAreCreditedOnlyWhenPaid ()
	{
		Start ("StoreHelper");
		// While Prime31.IAP.answerPaid is false the purchase credits nothing.
		Run ("set StoreConstants.coinBalance 0", "call StoreHelper.BuyProduct " + StoreHelper.ID_CONSUMABLE_COINPACK1);
		Assert.Equal (0, StoreConstants.coinBalance);

		Prime31.IAP.answerPaid = true;
		try {
			Run ("call StoreHelper.BuyProduct " + StoreHelper.ID_CONSUMABLE_COINPACK3);
			// Pack 3 credits DynamicStoreConstants.coins4Value coins onto the zero balance.
			Assert.Equal (DynamicStoreConstants.coins4Value, StoreConstants.coinBalance);

			// Offline, the purchase credits nothing and the noNetwork popup is requested instead.
			Run ("network off", "call StoreHelper.BuyProduct " + StoreHelper.ID_CONSUMABLE_COINPACK3);
			Assert.Equal (DynamicStoreConstants.coins4Value, StoreConstants.coinBalance);
			Assert.Contains ("Messenger: Show Popup (noNetwork, 0)", output.ToString ());
		} finally {
			// The switch is static, so it is reset even when an assert fails, keeping later tests
			// on the unpaid path.
			Prime31.IAP.answerPaid = false;
		}
	}

	[Fact]
	public void NewBatPopupShowsOnceWhenCoinsPassTheFirstBatsPriceAndNoBatIsOwned ()
	{
		// Both statics are set before Start, so the script's first check already sees them.
		StoreConstants.coinBalance = 0;
		MatchConstants.newBatPopupSeen = false;
		Start ("StoreUnlockTestScript");
		GameObject popup = Script<StoreUnlockTestScript> ().batUnlockPopup;
		Assert.False (popup.activeSelf);

		// Disabling and enabling the script reruns its check, since the popup only changes after
		// these commands.
		string[] reenable = { "set StoreUnlockTestScript.enabled false", "set StoreUnlockTestScript.enabled true" };
		// One coin over bat2Coins puts the balance past that price.
		Run ("set StoreConstants.coinBalance " + (DynamicStoreConstants.bat2Coins + 1));
		Run (reenable);
		Assert.True (popup.activeSelf);

		// Hiding the popup by hand and rechecking shows it does not return once it has been shown.
		popup.SetActive (false);
		Run (reenable);
		Assert.False (popup.activeSelf);

		// With the seen flag cleared but Bat4 owned (status 1), the popup stays hidden.
		Run ("set MatchConstants.newBatPopupSeen false", "set StoreConstants.Bat4Status 1");
		Run (reenable);
		// Reset before the assert so a failure does not leave Bat4 owned for later tests.
		StoreConstants.Bat4Status = 0;
		Assert.False (popup.activeSelf);
	}

	[Fact]
	public void TestMatchLoaderSetsThePicksAndPlayLoadsTheTestScene ()
	{
		Start ("TempMatchLoader");
		// Each pick is passed by its label, and the wait lets the scene load complete.
		Run ("call TempMatchLoader.Bats Pipe", "call TempMatchLoader.Balls AirFill", "call TempMatchLoader.Stumps Brick", "call TempMatchLoader.Play", "wait 0.2");

		// Labels map to differently named values: Pipe to MetalPipe, AirFill to SoftRubberBall,
		// Brick to Bricks.
		Assert.Equal (BatVariations.MetalPipe, GameConstants.currentUsedBat);
		Assert.Equal (BallVariations.SoftRubberBall, GameConstants.currentUsedBall);
		Assert.Equal (StumpVariations.Bricks, GameConstants.CurrentUsedStumps);
		Assert.Equal ("Pipe", Script<TempMatchLoader> ().batText.text);
		Assert.Equal ("TestScene03", Application.loadedLevelName);
	}

	[Fact]
	public void ProgressBarReaches100AfterTwoSeconds ()
	{
		Start ("TestScript");
		// The bar still reads 0 at 1.9 s and reads 100 by 2.1 s.
		Run ("wait 1.9");
		Assert.Equal (0, Script<TestScript> ().p_bar.Value);
		Run ("wait 0.2");
		Assert.Equal (100, Script<TestScript> ().p_bar.Value);
	}

	[Fact]
	public void ShadowAndOutlineAreAddedWithTheirDistances ()
	{
		Start ("ShadowOutline");
		// The show command makes the script print the shadow and outline distances it applied.
		Run ("show");
		Assert.Contains ("ShadowOutline: shown Shadow (-1.0, -3.0) Outline (0.4, -1.1)", output.ToString ());
	}

	[Fact]
	public void SignInTextShowsTheBonusEachTimeItIsEnabled ()
	{
		Start ("SignInScript");
		Assert.Equal ("You get 100 coins as \nsigning bonus!", Script<SignInScript> ().signInText.text);

		// Re-enabling the script rebuilds the text from the current bonus.
		Run ("set DynamicConstants.signInBonus 250", "set SignInScript.enabled false", "set SignInScript.enabled true");
		// The bonus is static, so it is restored at once for later tests.
		DynamicConstants.signInBonus = 100;
		Assert.Equal ("You get 250 coins as \nsigning bonus!", Script<SignInScript> ().signInText.text);
	}

	[Fact]
	public void AchievementsAndLeaderboardButtonsShowTheirScreens ()
	{
		Start ("PlayServicesScript");
		// Each screen is checked through the line the Social layer prints when it is shown.
		Run ("call PlayServicesScript.loadAchievements", "call PlayServicesScript.loadLeaderboard");
		Assert.Contains ("Social: achievements shown", output.ToString ());
		Assert.Contains ("Social: leaderboard shown", output.ToString ());
	}
}
