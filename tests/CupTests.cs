/*
 * Tests of the cup screens: each starts one script with Start, drives it through Run commands that
 * set static fields, send messages, fill saved preferences and call methods, then checks fields,
 * static state and printed output. The first follows a knocked-out cup match from the message to
 * the home button; the second calls an opponent-results method many times and compares the point
 * arrays before and after each call.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CupTests : SceneTest
{
	[Fact]
	public void KnockedOutShowsThePanelLogsTheCupAndHomeResetsOnlyThatCup ()
	{
		Start ("KnockoutScript");
		Run ("set GameConstants.currentMode TournamentCup2", "set GameConstants.currentTeamType Type2",
			"set MatchConstants.tournament2OpponentMatchNumber 3", "send KNOCKED_OUT a b");

		Assert.True (Script<KnockoutScript> ().knockedOutParent.activeSelf);
		Assert.Contains ("Messenger: Hide Tournament Screens ()", output.ToString ());
		Assert.Contains ("Messenger: Select Mode Visibility (Hide)", output.ToString ());
		// The logged match number is expected to be 4 although the opponent match number was set
		// to 3.
		Assert.Contains ("Analytics: BKA6 - KnockOut  / BKA6 - MatchNumber / 4 / 1", output.ToString ());

		// Both cups are set to match 4, so the next assert shows which one home resets: cup 2, the
		// current mode, goes to 0 with its status, while cup 1 keeps 4.
		Run ("set MatchConstants.tournament1MatchNumber 4", "set MatchConstants.tournament2MatchNumber 4", "set MatchConstants.tournament2CurrentStatus 1",
			"call KnockoutScript.homeButtonHandler");

		Assert.Equal (new[] { 4, 0, 0 }, new[] { MatchConstants.tournament1MatchNumber, MatchConstants.tournament2MatchNumber, MatchConstants.tournament2CurrentStatus });
		Assert.Equal (ScreensEnum.SelectModeScreen, BackBtnHandler.currentScreen);
		Assert.Equal ("MenuScene", Application.loadedLevelName);
	}

	// Each round is played thirty times: a pair is two teams of which exactly one won three points
	// every time. Over the rounds every pair of the group meets as often as the schedule says.
	[Theory]
	[InlineData ("OpponentResultsScript.grpAtournament1Results", "tournament1MatchNumber", "Tournament 1 Group A Opponent Points", 7, 7, 1)]
	[InlineData ("OpponentResultsScript.grpBtournament1Results", "tournament1MatchNumber", "Tournament 1 Group B Opponent Points", 8, 7, 1)]
	[InlineData ("OpponentResultsScript.tournament1SuperSixResults", "tournament1MatchNumber", "Tournament 1 Super Six Opponent Points", 5, 5, 1)]
	[InlineData ("Tour3OpponentResultsScript.round1Tournament1Results", "tournament3MatchNumber", "Tournament 3 Opponent Points", 7, 14, 2)]
	public void EachRoundGivesThreePointsToOneTeamOfEachPairAndEveryPairMeets (string results, string matchNumber, string pointsKey, int teams, int rounds, int meetings)
	{
		// The part before the dot names the script to start, such as "Tour3OpponentResultsScript";
		// the whole string is the method called on each play.
		Start (results.Split ('.') [0]);
		// new int[teams] joins to all zeros, "0,0,0,0,0,0,0" for seven teams, so every team starts
		// on no points; the key is quoted because it holds spaces.
		Run ("prefs TOURNAMENT3_TEAMS T0,T1,T2,T3,T4,T5,T6", "intprefs \"" + pointsKey + "\" " + string.Join (",", new int[teams]));
		List<string> pairs = new List<string> ();
		for (int round = 0; round < rounds; round++) {
			Run ("set MatchConstants." + matchNumber + " " + round);
			List<int[]> gains = new List<int[]> ();
			for (int play = 0; play < 30; play++) {
				int[] before = PlayerPrefsX.GetIntArray (pointsKey);
				Run ("call " + results);
				// Zip subtracts before from after team by team, so each entry is the points one
				// play gave.
				gains.Add (PlayerPrefsX.GetIntArray (pointsKey).Zip (before, (a, b) => a - b).ToArray ());
			}
			// Gains of 3 and 0 pass; 1 and 2 also sum to 3 but their product 2 fails. Two teams
			// from different matches pass only if one won and the other lost in all thirty plays.
			List<string> roundPairs = (from a in Enumerable.Range (0, teams) from b in Enumerable.Range (0, teams)
				where a < b && gains.All (g => g [a] + g [b] == 3 && g [a] * g [b] == 0) select a + "-" + b).ToList ();
			// Each play must hand out exactly 3 per pair found and nothing else, e.g. 9 points
			// when the round has 3 pairs.
			Assert.All (gains, g => Assert.Equal (3 * roundPairs.Count, g.Sum ()));
			pairs.AddRange (roundPairs);
		}
		// Every pair must meet: 21 pairs for seven teams, 28 for eight, 10 for five.
		Assert.Equal (teams * (teams - 1) / 2, pairs.Distinct ().Count ());
		// Seven teams meeting twice over 14 rounds makes 42 meetings, three pairs a round; group
		// B's eight teams fill seven rounds with four pairs each.
		Assert.All (pairs.GroupBy (p => p), g => Assert.Equal (meetings, g.Count ()));
	}
}
