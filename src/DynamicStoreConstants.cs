/// <summary>
/// Store prices and pack sizes, starting values until the game downloads others.
/// </summary>
public class DynamicStoreConstants {

	public static int coins2Value = 1000;
	public static int coins3Value = 3000;
	public static int coins4Value = 7500;
	public static int coins5Value = 20000;
	public static int bat2Coins = 500;
}
