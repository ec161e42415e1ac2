/*
 * Drives the street tournament screens and the opponent target logic. New and continued
 * tournaments fill fifteen opponent rows from saved lists and mark each row with a play button,
 * lock or check. Starting a match sets the innings by team type, and the opponent target is drawn
 * between the min and max lists saved for the current mode and match. Team names and targets go in
 * as comma-separated lists through the prefs and intprefs commands.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StreetTournamentTests : SceneTest
{
	/// <summary>
	/// Forty-five quoted names, Team 1 to Team 45, so each gully can take its own block of fifteen.
	/// </summary>
	static readonly string teams = "\"" + string.Join (",", Enumerable.Range (1, 45).Select (i => "Team " + i)) + "\"";

	static string Targets (int from)
	{
		// Fifteen consecutive targets starting at from; Targets(100) gives 100 to 114.
		return string.Join (",", Enumerable.Range (from, 15));
	}

	[Theory]
	[InlineData (1, 16, 100)]
	[InlineData (2, 31, 200)]
	[InlineData (3, 1, 300)]
	public void NewStreetTournamentListsItsFifteenOpponentsWithOnlyTheFirstPlayable (int gully, int firstTeam, int minTarget)
	{
		Start ("Gully" + gully + "UIScript");
		Run ("set GameConstants.currentMode Gully" + gully, "prefs DOWNLOADED_TEAMS " + teams,
			"intprefs GULLY" + gully + "_MIN_TARGETS " + Targets (minTarget),
			"intprefs GULLY" + gully + "_MAX_TARGETS " + Targets (minTarget + 20),
			"set MatchConstants.gully" + gully + "MatchNumber 0",
			"send SELECTED_GULLY" + gully + "_STATUS New");

		// The UI type differs for each gully, so its fields are read by name through dynamic.
		dynamic ui = GameObject.Find ("Gully" + gully + "UIScript").GetComponent<MonoBehaviour> ();
		// Gully 1 lists Team 16 to 30, gully 2 Team 31 to 45 and gully 3 Team 1 to 15.
		Assert.Equal (Enumerable.Range (firstTeam, 15).Select (i => "Team " + i), ((UnityEngine.UI.Text[])ui.opponentTeamNameText).Select (t => t.text));
		GameObject[] play = ui.playButtons, locks = ui.lockSprites;
		// Only row 0 is playable; rows 1 to 14 show locks and no play button.
		Assert.True (play [0].activeSelf && !locks [0].activeSelf);
		Assert.All (Enumerable.Range (1, 14), i => Assert.True (locks [i].activeSelf && !play [i].activeSelf));
		Assert.Equal ("Team " + firstTeam, MatchConstants.currentOpponentTeam);
		// Match 0 uses the first entries, minTarget and minTarget + 20, as its bounds.
		Assert.InRange (OpponentTargetManager.OPPONENT_TARGET, minTarget, minTarget + 20);
	}

	[Fact]
	public void ContinuedTournamentRestoresTheTeamTypeAndShowsEachRowsStatus ()
	{
		Start ("Gully1UIScript");
		// gully1TeamType 2 overrides the Type1 set first, and match number 1 picks the second
		// saved opponent.
		Run ("set GameConstants.currentTeamType Type1", "set MatchConstants.gully1TeamType 2", "set MatchConstants.gully1MatchNumber 1",
			"prefs GULLY1_OPPONENTS " + teams, "prefs GULLY1_MATCH_STATUS won,unlocked,locked,locked,locked,locked,locked,locked,locked,locked,locked,locked,locked,locked,locked",
			"send SELECTED_GULLY1_STATUS Continue");

		Gully1UIScript ui = Script<Gully1UIScript> ();
		Assert.Equal (TeamTypeEnum.Type2, GameConstants.currentTeamType);
		Assert.Equal ("Team 2", MatchConstants.currentOpponentTeam);
		// A won row shows a check with neither play nor lock, an unlocked row a play button, and a
		// locked row a lock.
		Assert.True (ui.checkSprites [0].activeSelf && !ui.playButtons [0].activeSelf && !ui.lockSprites [0].activeSelf);
		Assert.True (ui.playButtons [1].activeSelf && !ui.lockSprites [1].activeSelf);
		Assert.True (ui.lockSprites [2].activeSelf);

		// After new statuses are saved, UPDATE_GULLY1_STATUS redraws the rows.
		Run ("prefs GULLY1_MATCH_STATUS won,won,unlocked,locked,locked,locked,locked,locked,locked,locked,locked,locked,locked,locked,locked",
			"send UPDATE_GULLY1_STATUS refresh");

		Assert.True (ui.checkSprites [1].activeSelf && ui.playButtons [2].activeSelf && !ui.lockSprites [2].activeSelf);
	}

	[Fact]
	public void PlayAsksForTheBettingPopup ()
	{
		Start ("GullyKaRajaScript");
		Run ("call GullyKaRajaScript.playGame");

		Assert.Contains ("Messenger: Show Popup (betting, 0)", output.ToString ());
	}

	[Theory]
	[InlineData ("Type1", false, 30, 5, 5, "MatchPlayScene")]
	[InlineData ("Type2", true, 36, 6, 4, "Tutorial")]
	public void StartingTheGameSetsTheInningsByTeamTypeAndLoadsTheMatch (string teamType, bool firstPlay, int balls, int overs, int wickets, string scene)
	{
		Start ("GullyKaRajaScript");
		Run ("set GameConstants.currentTeamType " + teamType, "set GameConstants.isTutorialAtFirstGameplay " + firstPlay,
			"set OpponentTargetManager.OPPONENT_TARGET 87", "call GullyKaRajaScript.startTheGame");

		// Type1 gives 30 balls over 5 overs with 5 wickets, Type2 36 balls over 6 overs with 4
		// wickets, and the target is copied unchanged.
		Assert.Equal (new[] { balls, overs, wickets, 87 }, new[] { TournamentSettings.totalBallsAvailable, TournamentSettings.totalOversAvailable,
			TournamentSettings.totalWicketsAvailable, TournamentSettings.opponentTarget });
		// Only the row with the first-play flag set loads Tutorial.
		Assert.Equal (scene, Application.loadedLevelName);
		Assert.True (Script<GullyKaRajaScript> ().loadingScreen.activeSelf);
	}

	// The match played has targets 76 to 77, so only the right key, index and inclusive bound
	// give both values; other modes leave the target as it is.
	[Theory]
	[InlineData ("TournamentCup1", "tournament1MatchNumber", "TOURNAMENT1", "76,77")]
	[InlineData ("TournamentCup2", "tournament2MatchNumber", "TOURNAMENT2", "76,77")]
	[InlineData ("TournamentCup3", "tournament3MatchNumber", "TOURNAMENT3", "76,77")]
	[InlineData ("Gully2", "gully2MatchNumber", "GULLY2", "76,77")]
	[InlineData ("INDvsAUS", "gully1MatchNumber", "GULLY1", "5")]
	public void OpponentTargetComesFromTheModesTargetsForTheMatchPlayed (string mode, string matchNumber, string keys, string targets)
	{
		// No scripts are started; the static manager is driven by calls alone.
		Start ();
		// Match number 2 points at index 2 of both lists, and the other entries lie far from 76
		// and 77, so a wrong index shows up as a wrong value.
		Run ("set OpponentTargetManager.OPPONENT_TARGET 5", "set GameConstants.currentMode " + mode, "set MatchConstants." + matchNumber + " 2",
			"intprefs " + keys + "_MIN_TARGETS 10,20,76,40", "intprefs " + keys + "_MAX_TARGETS 15,25,77,45");
		SortedSet<int> drawn = new SortedSet<int> ();
		// Forty draws make it very likely that both 76 and 77 appear when both can be drawn.
		for (int i = 0; i < 40; i++) {
			Run ("call OpponentTargetManager.getOpponentScore");
			drawn.Add (OpponentTargetManager.OPPONENT_TARGET);
		}

		// INDvsAUS leaves the preset 5 on every draw.
		Assert.Equal (targets, string.Join (",", drawn));
	}
}
