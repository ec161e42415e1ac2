/*
 * On enable, shows the bat-unlock popup once, if the coin balance exceeds bat2Coins and every
 * Bat2–Bat6 status is below 1; the ball and stump checks have empty bodies.
 */
using UnityEngine;

public class StoreUnlockTestScript : MonoBehaviour
{
	public GameObject batUnlockPopup;
	void OnEnable(){
		checkBatUnlock ();
		checkBallUnlock ();
		checkStumpUnlock ();
	}
	void checkBatUnlock(){
		if (StoreConstants.coinBalance > (DynamicStoreConstants.bat2Coins)
		    && StoreConstants.Bat2Status < 1 && StoreConstants.Bat3Status < 1
		    && StoreConstants.Bat4Status < 1 && StoreConstants.Bat5Status < 1
		    && StoreConstants.Bat6Status < 1 && MatchConstants.newBatPopupSeen == false) {
			MatchConstants.newBatPopupSeen = true;
			batUnlockPopup.SetActive (true);
		} 
	}
	void checkBallUnlock(){
	}
	void checkStumpUnlock(){
	}
}
