/*
 * Handles consumable coin-pack purchases. BuyProduct checks network reachability and starts a
 * purchase through Prime31's IAP. On success it hands the product id to ProcessPurchase, which
 * consumes it with GoogleIAB and credits the matching coin amount. Without network it calls
 * GameConstants.NoNetworkAvailable instead.
 */
using UnityEngine;
using Prime31;
public class StoreHelper : MonoBehaviour
{
	

	//consumable
	public const string ID_CONSUMABLE_COINPACK1 = "com.ralnovan.gullycoinpack1";
	public const string ID_CONSUMABLE_COINPACK2 = "com.ralnovan.gullycoinspack2";
	public const string ID_CONSUMABLE_COINPACK3 = "com.ralnovan.gullycoinspack3";
	public const string ID_CONSUMABLE_COINPACK4 = "com.ralnovan.gullycoinspack4";
	
	
	public static GameObject callbackGO;
	public static bool isRestoring = false;
	public static bool isProductListFetched = false;

	void Start ()
	{
	}


	public static void BuyProduct (string id, GameObject goToNotify = null)
	{
		isRestoring = false;
		// Stored in a static field, so a later call replaces the object passed by an earlier one.
		callbackGO = goToNotify;
		Debug.Log ("Before Internet");
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			// The callback runs later, when the store reports back; failures are only logged and
			// no coins change.
			IAP.purchaseConsumableProduct (id, (didSucceed, error) => {
			Debug.Log ("purchasing product " + id + " result: " + didSucceed);
		
			if (didSucceed) {
				ProcessPurchase(id);
			}else
				Debug.Log ("purchase error: " + error);
			});
			
		} else {
			
			GameConstants.NoNetworkAvailable ();
		}
	}
	public static void ProcessPurchase(string productIdentifier)
	{
		Debug.Log ("..................." + productIdentifier);
		// Consumption happens before the switch, so an unknown id is still consumed but credits
		// nothing.
		GoogleIAB.consumeProduct (productIdentifier);
		switch(productIdentifier)
		{
		case ID_CONSUMABLE_COINPACK1:
			// Pack N credits DynamicStoreConstants' coins(N+1)Value: pack 1 uses coins2Value and
			// pack 4 uses coins5Value.
			StoreConstants.coinBalance += DynamicStoreConstants.coins2Value;
			GAHelper.LogEvent("Buy Coin Pack 1 - " + DynamicStoreConstants.coins2Value.ToString() + " Coins", "Gameplays", CareerStatsScript.matchesPlayed.ToString(),1);
			break;
		case ID_CONSUMABLE_COINPACK2:
			StoreConstants.coinBalance += DynamicStoreConstants.coins3Value;
			GAHelper.LogEvent("Buy Coin Pack 2 - " + DynamicStoreConstants.coins3Value.ToString() + " Coins", "Gameplays", CareerStatsScript.matchesPlayed.ToString(),1);
			break;
		case ID_CONSUMABLE_COINPACK3:
			StoreConstants.coinBalance += DynamicStoreConstants.coins4Value;
			GAHelper.LogEvent("Buy Coin Pack 3 - " + DynamicStoreConstants.coins4Value.ToString() + " Coins", "Gameplays", CareerStatsScript.matchesPlayed.ToString(),1);
			break;
		case ID_CONSUMABLE_COINPACK4:
			StoreConstants.coinBalance += DynamicStoreConstants.coins5Value;
			GAHelper.LogEvent("Buy Coin Pack 4 - " + DynamicStoreConstants.coins5Value.ToString() + " Coins", "Gameplays", CareerStatsScript.matchesPlayed.ToString(),1);
			break;
		}
	}

	
	

	void Update ()
	{
				
	}
}
