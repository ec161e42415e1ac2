/// <summary>
/// Rewards the game can download; starting values until it does.
/// </summary>
public class DynamicConstants {

	public static int signInBonus = 100;
}
