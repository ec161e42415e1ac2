// Stand-in for Prime31's IAP and GoogleIAB (billing is not rebuilt here). A purchase always answers
// unpaid; only a test's own call can switch it to paid.
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo ("Tests")]

namespace Prime31
{
	public static class IAP
	{
		// For tests only: answer the next purchases as paid.
		internal static bool answerPaid;

		public static void purchaseConsumableProduct (string productId, Action<bool, string> completionHandler)
		{
			Debug.Log ("Billing: purchase " + productId + (answerPaid ? " paid" : " not paid"));
			completionHandler (answerPaid, answerPaid ? null : "billing is not available on this device");
		}
	}

	public static class GoogleIAB
	{
		public static void consumeProduct (string sku)
		{
			Debug.Log ("Billing: consumed " + sku);
		}
	}
}
