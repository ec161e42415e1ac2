/// <summary>
/// Progress through the street tournaments and the cups: match numbers, team types and status.
/// </summary>
public class MatchConstants {

	public static string currentOpponentTeam;

	/// <summary>
	/// Index into the GULLYn min and max target arrays in OpponentTargetManager.setTarget; a number
	/// at or past either array's length keeps the previous target.
	/// </summary>
	public static int gully1MatchNumber;
	public static int gully2MatchNumber;
	public static int gully3MatchNumber;
	public static int gully1OpponentMatchNumber;
	public static int gully2OpponentMatchNumber;
	public static int gully3OpponentMatchNumber;
	public static int gully1TeamType;
	public static int gully2TeamType;
	public static int gully3TeamType;

	/// <summary>
	/// The same role for the three cups: the current match's index into the TOURNAMENTn target
	/// arrays.
	/// </summary>
	public static int tournament1MatchNumber;
	public static int tournament2MatchNumber;
	public static int tournament3MatchNumber;
	public static int tournament1OpponentMatchNumber;
	public static int tournament2OpponentMatchNumber;
	public static int tournament3OpponentMatchNumber;
	public static int tournament1CurrentStatus;
	public static int tournament2CurrentStatus;
	public static int tournament3CurrentStatus;

	public static bool newBatPopupSeen;
}
