// Stand-in for Prime31's GoogleCloudMessaging and GoogleCloudMessagingManager (the push service and
// the device are not rebuilt here). Registering answers with a registration id made for this
// device, or fails with no connection; a notification arrives as JSON text through onNotificationReceived, as the device hands
// it over, and waits for checkForNotifications while no handler listens.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Prime31
{
	public static class GoogleCloudMessaging
	{
		internal static readonly string registrationId = "device-" + Guid.NewGuid ().ToString ("N");

		public static void register (string senderId)
		{
			Debug.Log ("Push: registering with sender " + senderId);
			GoogleCloudMessagingManager.registered (Application.internetReachability != NetworkReachability.NotReachable);
		}

		public static void checkForNotifications ()
		{
			GoogleCloudMessagingManager.deliverPending ();
		}
	}

	public static class GoogleCloudMessagingManager
	{
		public static event Action<string> registrationSucceededEvent;
		public static event Action<string> registrationFailedEvent;
		public static event Action<Dictionary<string, object>> notificationReceivedEvent;

		static readonly List<Dictionary<string, object>> pending = new List<Dictionary<string, object>> ();

		internal static void registered (bool succeeded)
		{
			if (succeeded && registrationSucceededEvent != null) {
				registrationSucceededEvent (GoogleCloudMessaging.registrationId);
			} else if (!succeeded && registrationFailedEvent != null) {
				registrationFailedEvent ("SERVICE_NOT_AVAILABLE");
			}
		}

		// A notification from the device, as JSON text such as {"badge":1,"message":"Hi","open_url":""}.
		public static void onNotificationReceived (string json)
		{
			Dictionary<string, object> notification = new Dictionary<string, object> ();
			foreach (JsonProperty field in JsonDocument.Parse (json).RootElement.EnumerateObject ()) {
				notification [field.Name] = Value (field.Value);
			}
			pending.Add (notification);
			if (notificationReceivedEvent != null) {
				deliverPending ();
			}
		}

		internal static void deliverPending ()
		{
			List<Dictionary<string, object>> arrived = new List<Dictionary<string, object>> (pending);
			pending.Clear ();
			foreach (Dictionary<string, object> notification in arrived) {
				if (notificationReceivedEvent != null) {
					notificationReceivedEvent (notification);
				}
			}
		}

		static object Value (JsonElement value)
		{
			switch (value.ValueKind) {
			case JsonValueKind.String:
				return value.GetString ();
			case JsonValueKind.Number:
				long whole;
				return value.TryGetInt64 (out whole) ? (object)whole : value.GetDouble ();
			case JsonValueKind.True:
			case JsonValueKind.False:
				return value.GetBoolean ();
			case JsonValueKind.Null:
				return null;
			default:
				return value.GetRawText ();
			}
		}
	}
}
