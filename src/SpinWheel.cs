/*
 * Runs a daily-bonus prize wheel driven by Rigidbody physics. SpinTheWheel spends one spin, draws
 * the prize up front, credits it immediately and picks an angular-drag target for that prize, then
 * kicks the wheel with a large impulse torque. After 1.5 s, addDelay lets Update raise the drag
 * step by step toward that target, slowing the wheel. After 12 s, Wait re-enables the button,
 * writes the result text, hides the wheel's parent and shows the result popup. isSpinning is
 * public static, so other code can see that a spin is in progress.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SpinWheel : MonoBehaviour
{
	/// <summary>
	/// Drag ceiling for the current prize; Update stops raising drag once it is reached.
	/// </summary>
	float tempDrag; 
	int speedNo;
	Vector3 _initRot = new Vector3();
	public GameObject spinBlock;
	public static bool isSpinning;
	/// <summary>
	/// Gates the drag ramp in Update; it stays false during the first 1.5 s of a spin.
	/// </summary>
	public bool startDrag;
	public Button SpinButton;
	public Image wheel;

	public GameObject resultPopup;
	public Text resultText;
	public GameObject closeBtn;

	string tempResultText;

	public Text spinCountText;
	public Text menuspinCountText;

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake ()
	{
		transform.localEulerAngles = _initRot;
	}
	void OnEnable ()
	{
		transform.localEulerAngles = _initRot;
		spinCountText.text = GameConstants.SpinCount.ToString ();
		menuspinCountText.text = GameConstants.SpinCount.ToString ();
		// Rotation stays frozen while idle; SpinTheWheel unfreezes it just before applying torque.
		GetComponent<Rigidbody> ().freezeRotation = true;
	}
	public void SpinTheWheel ()
	{
		// This runs before the spin-count check, so a notification is scheduled on every press,
		// including when no spins remain.
		EtceteraAndroid.scheduleNotification (86400L, "Gully Cricket", "Your Daily Bonus is here! Spin the wheel to collect it!", "Your Daily Bonus is here! Spin the wheel to collect it!", "extraData", "small_icon", "large_icon", -1);
		closeBtn.SetActive (false);

		transform.localEulerAngles = _initRot;
		if (GameConstants.SpinCount > 0) {
			isSpinning = true;
			SpinButton.enabled = false;
			Debug.Log ("SPIN BEFORE" + GameConstants.SpinCount);
			GameConstants.SpinCount--;
			Debug.Log ("SPIN AFTER" + GameConstants.SpinCount);
			spinCountText.text = GameConstants.SpinCount.ToString ();
			menuspinCountText.text = GameConstants.SpinCount.ToString ();
			startDrag = false;
			// Drag starts at zero, so the wheel spins freely until addDelay enables the ramp.
			GetComponent<Rigidbody> ().angularDrag = 0.0f;
			
			// Range with int bounds excludes the maximum, so rolls run 1–100 and each band below
			// is a percentage. For example, a roll of 37 falls in 26–40 (15%), giving speedNo 4,
			// 250 coins and a drag target of 0.57.
			int tempRandom = Random.Range (1, 101);
			if (tempRandom <= 10) {
				speedNo = 3;
			} else if (tempRandom > 10 && tempRandom <= 25) {
				speedNo = 8;
			} else if (tempRandom > 25 && tempRandom <= 40) {
				speedNo = 4;
			} else if (tempRandom > 40 && tempRandom <= 50) {
				speedNo = 7;
			} else if (tempRandom > 50 && tempRandom <= 65) {
				speedNo = 1;
			} else if (tempRandom > 65 && tempRandom <= 80) {
				speedNo = 2;
			} else if (tempRandom > 80 && tempRandom <= 90) {
				speedNo = 6;
			} else if (tempRandom > 90) {
				speedNo = 5;
			} else {
				speedNo = 3;
			}
			Debug.Log ("SpeedNo: " + speedNo);
			switch (speedNo) {
			case 1:
				tempDrag = 0.71f;
				Debug.Log ("1 Rematch");
				tempResultText = "1 REMATCH";
				GAHelper.LogEvent ("Spin", "Prize", "1 Rematch", 1);
				StoreConstants.rematchesBalance ++;
				break;
			case 2:
				tempDrag = 0.64f;
				Debug.Log ("1 Spin + 50 Coins");
				tempResultText = "1 SPIN + 50 COINS";
				GAHelper.LogEvent ("Spin", "Prize", "1 Spin + 50 Coins", 1);
				GameConstants.SpinCount++;
				StoreConstants.coinBalance += 50;
				break;
			case 3:
				tempDrag = 0.6f;
				StoreConstants.coinBalance += 50;
				tempResultText = "50 COINS";
				GAHelper.LogEvent ("Spin", "Prize", "50 Coins", 1);
				Debug.Log ("50 Coins");
				
				break;
			case 4:
				tempDrag = 0.57f;
				StoreConstants.coinBalance += 250;
				tempResultText = "250 COINS";
				GAHelper.LogEvent ("Spin", "Prize", "250 Coins", 1);
				Debug.Log ("250 Coins");
				
				break;
			case 5:
				tempDrag = 0.54f;
				Debug.Log ("2 Rematch");
				tempResultText = "2 REMATCHES";
				StoreConstants.rematchesBalance += 2;
				GAHelper.LogEvent ("Spin", "Prize", "2 Rematches", 1);
				
				break;
			case 6:
				tempDrag = 0.505f;
				Debug.Log ("2 Spins");
				tempResultText = "2 SPINS";
				GAHelper.LogEvent ("Spin", "Prize", "2 Spins", 1);
				GameConstants.SpinCount += 2;
				break;
			case 7:
				tempDrag = 0.475f;
				Debug.Log ("250 Coins");
				tempResultText = "250 COINS";
				StoreConstants.coinBalance += 250;
				GAHelper.LogEvent ("Spin", "Prize", "250 Coins", 1);
				break;
			case 8:
				tempDrag = 0.45f;
				Debug.Log ("50 Coins");
				tempResultText = "50 COINS";
				StoreConstants.coinBalance += 50;
				GAHelper.LogEvent ("Spin", "Prize", "50 Coins", 1);
				break;
			default:
				tempDrag = 0.6f;
				Debug.Log ("50 Coins");
				tempResultText = "50 COINS";
				StoreConstants.coinBalance += 50;
				GAHelper.LogEvent ("Spin", "Prize", "50 Coins", 1);
				break;
			}
			GetComponent<Rigidbody> ().freezeRotation = false;
			GetComponent<Rigidbody> ().AddRelativeTorque (Vector3.back * 1000 * 1000000, ForceMode.Impulse);
			StartCoroutine (Wait ());
			StartCoroutine (addDelay ());
		} else {
			Debug.Log ("No Cookies for you!");
			GAHelper.LogEvent ("Spin", "Not Enough Spins");
		}
			
	}

	IEnumerator Wait ()
	{

		yield return new WaitForSeconds (12);
		SpinButton.enabled = true;
		isSpinning = false;

		resultText.text = tempResultText;
		spinCountText.text = GameConstants.SpinCount.ToString ();
		menuspinCountText.text = GameConstants.SpinCount.ToString ();
		gameObject.transform.parent.gameObject.SetActive (false);
		resultPopup.SetActive (true);
	}

	IEnumerator addDelay ()
	{
		yield return new WaitForSeconds (1.5f);

		startDrag = true;
	}

	public void ClosePopup ()
	{
		resultPopup.SetActive (false);
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update ()
	{

		// Drag rises 0.002 per frame, so climbing from zero to 0.57 takes 285 frames; how long
		// that takes depends on frame rate.
		if (GetComponent<Rigidbody> ().angularDrag < tempDrag && startDrag) {
			GetComponent<Rigidbody> ().angularDrag = GetComponent<Rigidbody> ().angularDrag + 0.002f;
		}
		if (GetComponent<Rigidbody> ().angularDrag >= tempDrag) {
			startDrag = false;
		}
	}
}
