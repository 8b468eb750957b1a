// Stand-in for the ConsoliAds ad service, written from the scripts' calls; not its SDK.
// No network and nothing is shown: each placement asked for is logged and recorded for the host.
using System.Collections.Generic;
using UnityEngine;

public class ConsoliAds
{
	public static readonly ConsoliAds Instance = new ConsoliAds ();

	/// <summary>The placements asked for, in order.</summary>
	public readonly List<int> shown = new List<int> ();

	public void ShowInterstitial (int placement)
	{
		Debug.Log ("Ad: interstitial " + placement);
		shown.Add (placement);
	}

	public void ShowRewardedVideo (int placement)
	{
		Debug.Log ("Ad: rewarded video " + placement);
		shown.Add (placement);
	}
}
