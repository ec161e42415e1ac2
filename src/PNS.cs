/*
 * Registers the device for push notifications through the Prime31 Google Cloud Messaging plugin
 * and sends the registration ID it gets back to a server. Start attaches three plugin event
 * handlers, checks for pending notifications and asks for registration. OnDestroy detaches the
 * handlers, and OnApplicationFocus re-attaches them when focus is lost. A successful registration
 * stores the ID in GameConstants.PNSRegistrationID, calls sendEmail when a previously stored ID
 * has changed, builds a query string into regURL and starts a coroutine that posts it. A
 * notification can open its URL only while GameConstants.isURLOpened is false; this class sets
 * that flag but never clears it.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using Prime31;

public class PNS : MonoBehaviour
{

	private const string host = "androidpns.example/android_devices/add";
	private const string pnsID = "79";
	private const string pnsEnvironment = "production";
	private const string pnsAppVersion = "1.3";

	private string message = string.Empty;
	private string regURL;

	public SendEmailData sendEmail;

	#region c&c registration method
	private void Start()
	{
		// The handlers are attached before the two plugin calls below, so any event those calls
		// lead to already has a listener.
		GoogleCloudMessagingManager.registrationSucceededEvent += onRegistrationReceived;
		GoogleCloudMessagingManager.notificationReceivedEvent += onNotificationReceived;
		GoogleCloudMessagingManager.registrationFailedEvent += onRegFailed;
		
		GoogleCloudMessaging.checkForNotifications();

		Debug.Log("Registering...");
		
		GoogleCloudMessaging.register("YOUR_GCM_SENDER_ID");
		
		Debug.Log("Registration should be done. "+pnsAppVersion+" "+pnsEnvironment+" "+pnsID);
	}
	#endregion

	void OnDestroy()
	{
		GoogleCloudMessagingManager.notificationReceivedEvent -= onNotificationReceived;
		GoogleCloudMessagingManager.registrationSucceededEvent -= onRegistrationReceived;
		GoogleCloudMessagingManager.registrationFailedEvent -= onRegFailed;
	}

	void OnApplicationFocus(bool focus)
	{
		if(!focus){
			#region c&c registration method
			// Each handler is removed before it is added, so it stays attached once however often
			// focus is lost.
			GoogleCloudMessagingManager.registrationSucceededEvent -= onRegistrationReceived;
			GoogleCloudMessagingManager.notificationReceivedEvent -= onNotificationReceived;
			GoogleCloudMessagingManager.registrationFailedEvent -= onRegFailed;
			GoogleCloudMessagingManager.registrationSucceededEvent += onRegistrationReceived;
			GoogleCloudMessagingManager.notificationReceivedEvent += onNotificationReceived;
			GoogleCloudMessagingManager.registrationFailedEvent += onRegFailed;
			
			Debug.Log("On App Focus PNS");
			#endregion
		}
	}

	void onNotificationReceived( Dictionary<string, object> jsonDict )
	{
		Debug.Log( "JSONDict: "+jsonDict.ToString());

		// The dictionary indexer throws if badge, message or open_url is missing, and int.Parse
		// throws when badge is not an integer, so the payload must carry all three keys.
		int badge = int.Parse(jsonDict["badge"].ToString());
		message = jsonDict["message"].ToString();
		string _url = jsonDict["open_url"].ToString();

		Debug.Log("Badge: "+badge+" URL: "+_url);

		// An empty open_url opens nothing; otherwise the first URL is opened and later ones are
		// ignored while isURLOpened stays true.
		if(!(string.IsNullOrEmpty(_url)) && !(GameConstants.isURLOpened))
		{
			GameConstants.isURLOpened = true;
			Application.OpenURL(_url);
		}
		badge = 0;
		_url = string.Empty;

	}

	void onRegistrationReceived( string regID )
	{
		Debug.Log("Registration Recieved "+regID);

		// The data is resent only when an ID was stored before and the new one differs; a first
		// registration (empty stored ID) or an unchanged ID is just stored.
		if(GameConstants.PNSRegistrationID != string.Empty)
		{
			if(regID != GameConstants.PNSRegistrationID)
			{
				GameConstants.PNSRegistrationID = regID;
				sendEmail.SendMyDataForNewRegId();
			}

			else
				GameConstants.PNSRegistrationID = regID;
		}
		else
			GameConstants.PNSRegistrationID = regID;
		
		StringBuilder builder = new StringBuilder();
		// Each value is URL-escaped, and the result starts with '?' so it can be appended straight
		// to the host path, e.g. ?registration_id=<id>&app_id=...&app_version=...&apns_env=....
		builder.AppendFormat("?registration_id={0}", WWW.EscapeURL(regID));
		builder.AppendFormat("&app_id={0}", WWW.EscapeURL(pnsID)); //hard coded - same for all platforms
		builder.AppendFormat("&app_version={0}", WWW.EscapeURL(pnsAppVersion)); //hard coded - same for all platforms..
		builder.AppendFormat("&apns_env={0}", WWW.EscapeURL(pnsEnvironment));
		regURL = builder.ToString();
		StartCoroutine(RegDeviceForPush());
	}

	void onRegFailed( string error )
	{
		Debug.Log("Register Failed: "+error);
	}

	//HTTP POST request through WWW
	private IEnumerator RegDeviceForPush()
	{
		// Passing a body makes WWW send a POST, so the same query string is both appended to the
		// URL and sent as the UTF-8 body. StartCoroutine runs this line at once, so the request
		// uses the regURL built just before, even if a later registration overwrites the field.
		WWW w = new WWW("http://" + host + regURL, Encoding.UTF8.GetBytes(regURL));
		yield return w;
		Debug.Log("Credentials: "+regURL+" ");
		w.Dispose();
	}

	private void showBadge(int badge)
	{
	}

	void Update()
	{

	}
}
