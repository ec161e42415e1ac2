/// <summary>
/// What the player owns: coins, rematches and the status of each bat (0 not owned).
/// </summary>
public class StoreConstants {

	public static int coinBalance;
	public static int rematchesBalance;
	public static int Bat2Status;
	public static int Bat3Status;
	public static int Bat4Status;
	public static int Bat5Status;
	public static int Bat6Status;
}
