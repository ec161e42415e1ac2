/*
 * Fills the label with the current sign-in bonus each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class SignInScript : MonoBehaviour {

	public Text signInText;

	void OnEnable(){

		signInText.text = "You get " + DynamicConstants.signInBonus + " coins as \nsigning bonus!";
	}


}
