/*
 * Simulates the other fixtures of tournament 3 after each player match. For the current match
 * number it records three random results among seven opponent slots in one points array kept in
 * PlayerPrefs, and logs both teams' names and totals.
 */
using UnityEngine;

public class Tour3OpponentResultsScript:MonoBehaviour {

	public void round1Tournament1Results()
	{
		Debug.Log("Match Played"+GameConstants.matchesPlayed);
		// Match numbers 7–13 repeat the pairings of 0–6, so the schedule cycles twice, and in
		// round N slot N mod 7 sits out. Numbers above 13 record nothing.
		switch(MatchConstants.tournament3MatchNumber)
		{
		case 0:	declareTournament3Round1Winner(1,2);
			declareTournament3Round1Winner(3,4);
			declareTournament3Round1Winner(5,6);
			break;
		case 1:	declareTournament3Round1Winner(0,2);
			declareTournament3Round1Winner(3,5);
			declareTournament3Round1Winner(4,6);
			break;
		case 2: declareTournament3Round1Winner(0,1);
			declareTournament3Round1Winner(3,6);
			declareTournament3Round1Winner(4,5);
			break;
		case 3: declareTournament3Round1Winner(0,5);
			declareTournament3Round1Winner(1,6);
			declareTournament3Round1Winner(4,2);
			break;
		case 4:	declareTournament3Round1Winner(0,6);
			declareTournament3Round1Winner(1,3);
			declareTournament3Round1Winner(2,5);
			break;
		case 5: declareTournament3Round1Winner(0,3);
			declareTournament3Round1Winner(1,4);
			declareTournament3Round1Winner(2,6);
			break;
		case 6: declareTournament3Round1Winner(0,4);
			declareTournament3Round1Winner(1,5);
			declareTournament3Round1Winner(2,3);
			break;
		case 7:	declareTournament3Round1Winner(1,2);
			declareTournament3Round1Winner(3,4);
			declareTournament3Round1Winner(5,6);
			break;
		case 8:	declareTournament3Round1Winner(0,2);
			declareTournament3Round1Winner(3,5);
			declareTournament3Round1Winner(4,6);
			break;
		case 9: declareTournament3Round1Winner(0,1);
			declareTournament3Round1Winner(3,6);
			declareTournament3Round1Winner(4,5);
			break;
		case 10: declareTournament3Round1Winner(0,5);
			declareTournament3Round1Winner(1,6);
			declareTournament3Round1Winner(4,2);
			break;
		case 11:	declareTournament3Round1Winner(0,6);
			declareTournament3Round1Winner(1,3);
			declareTournament3Round1Winner(2,5);
			break;
		case 12: declareTournament3Round1Winner(0,3);
			declareTournament3Round1Winner(1,4);
			declareTournament3Round1Winner(2,6);
			break;
		case 13: declareTournament3Round1Winner(0,4);
			declareTournament3Round1Winner(1,5);
			declareTournament3Round1Winner(2,3);
			break;
		
		}
	}

	/// <summary>
	/// Uses the same rule as the tournament 1 declare methods: Random.Range(0,2) gives 0 or 1. With
	/// team1 = 0, team2 = 5 and winner = 0, slot 0 gains three points and 0 is returned.
	/// </summary>
	public int declareTournament3Round1Winner(int team1,int team2)
	{
		int[] teams={team1,team2};
		int[] teamOpponentPoints=PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS);
		int winner=Random.Range(0,2);
		teamOpponentPoints[teams[winner]]=teamOpponentPoints[teams[winner]]+3;
		if(winner==0)
		{
			teamOpponentPoints[teams[1]]=teamOpponentPoints[teams[1]]+0;
		}
		else
		{
			teamOpponentPoints[teams[0]]=teamOpponentPoints[teams[0]]+0;				
		}
		PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS,teamOpponentPoints);
		// The log reads both arrays back after the write, so it shows the stored totals.
		// TOURNAMENT3_TEAMS must have entries at both indices or this line throws.
		Debug.Log("TEAM AND POINTS - 1"+PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT3_TEAMS)[team1]+" "+PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS)[team1]+
			" 2 - "+PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT3_TEAMS)[team2]+" "+PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS)[team2]);
		return teams[winner];
	}
}
