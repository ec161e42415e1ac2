/// <summary>
/// The limits and score of the innings about to be played.
/// </summary>
public class TournamentSettings {

	public static int runsScoredWithCurrentBall;
	public static int totalRunsOnBoard;
	public static int totalBallsAvailable;
	public static int totalOversAvailable;
	public static int totalWicketsAvailable;
	public static int opponentTarget;
}
