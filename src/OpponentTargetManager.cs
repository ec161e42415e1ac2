using UnityEngine;

/// <summary>
/// Sets the target the opponent team sets for the current match of the current mode, drawn between
/// the mode's downloaded minimum and maximum for that match, both included.
/// </summary>
public class OpponentTargetManager {

	public static int OPPONENT_TARGET;

	public static void getOpponentScore ()
	{
		switch (GameConstants.currentMode) {
		case ModesEnum.Gully1:
			setTarget (PlayerPrefTerms.GULLY1_MIN_TARGETS, PlayerPrefTerms.GULLY1_MAX_TARGETS, MatchConstants.gully1MatchNumber);
			break;
		case ModesEnum.Gully2:
			setTarget (PlayerPrefTerms.GULLY2_MIN_TARGETS, PlayerPrefTerms.GULLY2_MAX_TARGETS, MatchConstants.gully2MatchNumber);
			break;
		case ModesEnum.Gully3:
			setTarget (PlayerPrefTerms.GULLY3_MIN_TARGETS, PlayerPrefTerms.GULLY3_MAX_TARGETS, MatchConstants.gully3MatchNumber);
			break;
		case ModesEnum.TournamentCup1:
			setTarget (PlayerPrefTerms.TOURNAMENT1_MIN_TARGETS, PlayerPrefTerms.TOURNAMENT1_MAX_TARGETS, MatchConstants.tournament1MatchNumber);
			break;
		case ModesEnum.TournamentCup2:
			setTarget (PlayerPrefTerms.TOURNAMENT2_MIN_TARGETS, PlayerPrefTerms.TOURNAMENT2_MAX_TARGETS, MatchConstants.tournament2MatchNumber);
			break;
		case ModesEnum.TournamentCup3:
			setTarget (PlayerPrefTerms.TOURNAMENT3_MIN_TARGETS, PlayerPrefTerms.TOURNAMENT3_MAX_TARGETS, MatchConstants.tournament3MatchNumber);
			break;
		}
	}

	/// <summary>
	/// While the targets for this match are not downloaded yet, the last target stays.
	/// </summary>
	static void setTarget (string minKey, string maxKey, int matchNumber)
	{
		int[] minTargets = PlayerPrefsX.GetIntArray (minKey);
		int[] maxTargets = PlayerPrefsX.GetIntArray (maxKey);
		if (matchNumber < minTargets.Length && matchNumber < maxTargets.Length) {
			OPPONENT_TARGET = Random.Range (minTargets [matchNumber], maxTargets [matchNumber] + 1);
			Debug.Log ("OPPONENT TARGET " + OPPONENT_TARGET);
		}
	}
}
