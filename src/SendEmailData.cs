/*
 * Posts the player's registration details to a contest server as a form and records success in
 * GameConstants. SendMyData registers the player and caches the email it sends.
 * SendMyDataForNewRegId resends the same fields with the current push registration id and that
 * cached email, so it relies on SendMyData having run first. Both hand the request to
 * StartUpdating, which waits for the response and sets EmailDataSent only when no error comes
 * back.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class SendEmailData : MonoBehaviour {

	private string myEmail;

	// Use this for initialization
	void Start () {
	
	}

	public void SendMyData(){

		WWWForm form = new WWWForm();
		form.AddField("contestMode","register");
		form.AddField("game_id","gully_cricket_android");
		form.AddField("googleId", GameConstants.MyPlayerID);
		form.AddField("googleName", GameConstants.myName);
		form.AddField("registration_id",GameConstants.PNSRegistrationID);
		form.AddField("emailAddress",OSHookBridge.getEmails());
		form.AddField("osv","android");
		form.AddField("v","1.3");
		// Cached so later push-id updates send the same address without asking the platform again.
		GameConstants.MyEmailID = OSHookBridge.getEmails();

		WWW www = new WWW("https://s02.contest-server.example/submit",form);
		StartCoroutine(StartUpdating(www));
		
	}

	public void SendMyDataForNewRegId(){
		
		WWWForm form = new WWWForm();
		form.AddField("contestMode","update_pns");
		form.AddField("game_id","gully_cricket_android");
		form.AddField("googleId", GameConstants.MyPlayerID);
		form.AddField("googleName", GameConstants.myName);
		form.AddField("registration_id",GameConstants.PNSRegistrationID);
		form.AddField("emailAddress",GameConstants.MyEmailID);
		form.AddField("osv","android");
		form.AddField("v","1.3");
		
		WWW www = new WWW("https://s02.contest-server.example/submit",form);

		StartCoroutine(StartUpdating(www));
	}

	IEnumerator StartUpdating(WWW www){
		yield return www;

		if(www.error == null){
			GameConstants.EmailDataSent = true;
			Debug.Log("WWW OK! Text: "+www.text+", PlayerID: "+GameConstants.MyPlayerID+", Name: "+GameConstants.myName+", Email: "+OSHookBridge.getEmails());
		}
		else{
			Debug.Log("WWW Error! "+www.error);
		}
		// Reached on both the success and the error path, once the response has been read.
		www.Dispose();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
