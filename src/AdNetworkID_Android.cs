using System;
using UnityEngine;

/// <summary>
/// The store pages opened by More and Rate: the publisher's apps and this app, built from the app id
/// and publisher that the player settings hold.
/// </summary>
public class AdNetworkID_Android {

	public static string MORE_APPS_URL {
		get { return "https://play.google.com/store/apps/developer?id=" + Uri.EscapeDataString (Application.companyName); }
	}

	public static string RateApp_URL {
		get { return "https://play.google.com/store/apps/details?id=" + Uri.EscapeDataString (Application.identifier); }
	}
}
