// Stand-in for the GSS in-app billing service, written from the scripts' calls; not its SDK.
// There is no store here: every purchase answers unpaid, through the listener's PurchaseFailed.
using UnityEngine;

public interface IGSSInAppPurchases
{
	void PurchaseSuccessful (string sku);
	void PurchaseFailed (string sku);
}

public static class GSSInAppPurchases
{
	public static void PurchaseItem (string sku, IGSSInAppPurchases listener)
	{
		Debug.Log ("Billing: " + sku + " not paid");
		listener.PurchaseFailed (sku);
	}
}
