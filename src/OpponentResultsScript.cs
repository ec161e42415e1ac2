/*
 * Simulates the fixtures among computer teams in tournament 1 so that standings move along with
 * the player's matches. For the current match number, each group or super six method calls a
 * declare method once per pairing. The declare method picks a random winner and adds three points
 * to that slot in a points array kept in PlayerPrefs. Each call reads and writes the whole array,
 * so results within a round build on one another.
 */
using UnityEngine;

public class OpponentResultsScript:MonoBehaviour {

	public void grpAtournament1Results()
	{
		Debug.Log("Match Played"+GameConstants.matchesPlayed);
		// Group A has seven opponent slots (0–6). Each case pairs the teams the player is not
		// facing that round: slot N, the player's opponent, sits out round N.
		switch(MatchConstants.tournament1MatchNumber)
		{
		case 0:	declareTournament1Round1Winner(1,2,"A");
			declareTournament1Round1Winner(3,4,"A");
			declareTournament1Round1Winner(5,6,"A");
			break;
		case 1:	declareTournament1Round1Winner(0,2,"A");
			declareTournament1Round1Winner(3,5,"A");
			declareTournament1Round1Winner(4,6,"A");
			break;
		case 2: declareTournament1Round1Winner(0,1,"A");
			declareTournament1Round1Winner(3,6,"A");
			declareTournament1Round1Winner(4,5,"A");
			break;
		case 3: declareTournament1Round1Winner(0,5,"A");
			declareTournament1Round1Winner(1,6,"A");
			declareTournament1Round1Winner(4,2,"A");
			break;
		case 4:	declareTournament1Round1Winner(0,6,"A");
			declareTournament1Round1Winner(1,3,"A");
			declareTournament1Round1Winner(2,5,"A");
			break;
		case 5: declareTournament1Round1Winner(0,3,"A");
			declareTournament1Round1Winner(1,4,"A");
			declareTournament1Round1Winner(2,6,"A");
			break;
		case 6: declareTournament1Round1Winner(0,4,"A");
			declareTournament1Round1Winner(1,5,"A");
			declareTournament1Round1Winner(2,3,"A");
			break;
		}
	}

	/// <summary>
	/// Group B has eight slots (0–7). In round N, slot 7 plays slot N and the other six form three
	/// pairs, so all eight teams play every round. Match numbers outside 0–6 record no results.
	/// </summary>
	public void grpBtournament1Results()
	{
		switch(MatchConstants.tournament1MatchNumber)
		{
		case 0:	declareTournament1Round1Winner(0,7,"B");
			declareTournament1Round1Winner(1,2,"B");
			declareTournament1Round1Winner(3,4,"B");
			declareTournament1Round1Winner(5,6,"B");
			break;
		case 1:	declareTournament1Round1Winner(1,7,"B");
			declareTournament1Round1Winner(0,2,"B");
			declareTournament1Round1Winner(3,5,"B");
			declareTournament1Round1Winner(4,6,"B");
			break;
		case 2: declareTournament1Round1Winner(2,7,"B");
			declareTournament1Round1Winner(0,1,"B");
			declareTournament1Round1Winner(3,6,"B");
			declareTournament1Round1Winner(4,5,"B");
			break;
		case 3: declareTournament1Round1Winner(3,7,"B");
			declareTournament1Round1Winner(0,5,"B");
			declareTournament1Round1Winner(1,6,"B");
			declareTournament1Round1Winner(4,2,"B");
			break;
		case 4:	declareTournament1Round1Winner(4,7,"B");
			declareTournament1Round1Winner(0,6,"B");
			declareTournament1Round1Winner(1,3,"B");
			declareTournament1Round1Winner(2,5,"B");
			break;
		case 5: declareTournament1Round1Winner(5,7,"B");
			declareTournament1Round1Winner(0,3,"B");
			declareTournament1Round1Winner(1,4,"B");
			declareTournament1Round1Winner(2,6,"B");
			break;
		case 6: declareTournament1Round1Winner(6,7,"B");
			declareTournament1Round1Winner(0,4,"B");
			declareTournament1Round1Winner(1,5,"B");
			declareTournament1Round1Winner(2,3,"B");
			break;
		}
	}

	/// <summary>
	/// Super six uses opponent slots 0–4. In round N slot N sits out while the other four play two
	/// games, and match numbers above 4 record nothing.
	/// </summary>
	public void tournament1SuperSixResults()
	{
		switch(MatchConstants.tournament1MatchNumber)
		{
		case 0:	declareWinnerSuperSixMatches(1,2);
			declareWinnerSuperSixMatches(3,4);
			break;
		case 1:	declareWinnerSuperSixMatches(0,3);
			declareWinnerSuperSixMatches(2,4);
			break;
		case 2: declareWinnerSuperSixMatches(0,4);
			declareWinnerSuperSixMatches(1,3);
			break;
		case 3: declareWinnerSuperSixMatches(0,2);
			declareWinnerSuperSixMatches(1,4);
			break;
		case 4:	declareWinnerSuperSixMatches(0,1);
			declareWinnerSuperSixMatches(2,3);
			break;
		}
	}

	/// <summary>
	/// Random.Range with integer bounds excludes the upper bound, so winner is 0 or 1. For example,
	/// with team1 = 3, team2 = 4 and winner = 1, slot 4 gains three points and 4 is returned. The
	/// loser's +0 leaves its points unchanged.
	/// </summary>
	public int declareWinnerSuperSixMatches(int team1,int team2)
	{
		int[] teams={team1,team2};
		int[] teamOpponentPoints=PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS);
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
		PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS,teamOpponentPoints);
		return teams[winner];
	}

	/// <summary>
	/// Any group string other than "A" reads and writes the group B array. Both slot indices must
	/// lie within the stored array.
	/// </summary>
	public int declareTournament1Round1Winner(int team1,int team2,string grp)
	{
		int[] teams={team1,team2};
		int[] teamOpponentPoints;
		if(grp=="A")
		{
			teamOpponentPoints=PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS);
		}
		else
		{
			teamOpponentPoints=PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_B_OPPONENT_POINTS);
		}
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
		if(grp=="A")
		{
			PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS,teamOpponentPoints);
		}
		else
		{
			PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_B_OPPONENT_POINTS,teamOpponentPoints);			
		}
		return teams[winner];
	}
}
