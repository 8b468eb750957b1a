/*
 * Forwards named game moments to ConsoliAds, each method showing an interstitial, or for
 * REWARDED_VIDEO a rewarded video, at its own fixed placement index from 0 to 7.
 */
using UnityEngine;

public class AdsController : MonoBehaviour {

	public static AdsController _AdsController;

	void Awake(){

		DontDestroyOnLoad (gameObject);

	}

	void Start () {

		// Set in Start rather than Awake, so _AdsController stays null until Start has run.
		_AdsController = this;

	
	}


	
	public void MAIN_MENU()
	{
		ConsoliAds.Instance.ShowInterstitial(0);
	}
	
	public void LOADING_1()
	{
		ConsoliAds.Instance.ShowInterstitial(1);
	}
	
	public void LOADING_2()
	{
		ConsoliAds.Instance.ShowInterstitial(2);
	}
	
	public void ON_PAUSE()
	{
		ConsoliAds.Instance.ShowInterstitial(3);
	}
	
	public void ON_SUCCESS()
	{
		ConsoliAds.Instance.ShowInterstitial(4);
	}
	
	public void ON_FAIL()
	{
		ConsoliAds.Instance.ShowInterstitial(5);
	}
	
	public void REWARDED_VIDEO()
	{
		ConsoliAds.Instance.ShowRewardedVideo(6);
	}

	public void ON_EXIT(){
		ConsoliAds.Instance.ShowInterstitial(7);
	}

}
