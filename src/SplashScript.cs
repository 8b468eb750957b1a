/*
 * Drives the opening menu: Start finds the sound player, requests the main-menu ad, starts the
 * logo intro and starts a blink loop that repeats every 3 s. The intro coroutines chain into one
 * another. The logo pops in, then the play background slides up, then the more and rate buttons
 * slide in and the play button starts pulsing. Each tween stage adds a fresh tween component,
 * enables it, waits out its duration and destroys it. The button handlers play a click sound, then
 * either open a link or show the loading overlay and switch to the selection scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashScript : MonoBehaviour
{
	public GameObject playBg, play, more,rateUs,logo;
	/// <summary>
	/// Found by name in Start; GameObject.Find returns null if no active object named SoundEffects
	/// exists, and the GetComponent call on that null then throws.
	/// </summary>
	private SoundEffectPlay soundEffects;
	public Exit exit;
	public GameObject loading;
	/// <summary>
	/// Order matters: soundEffects must be found before any button can call audioClipSound, and
	/// LogoAnimation is what eventually starts PlayBgAnimation and the button slide-ins.
	/// </summary>
	void Start()
	
	{
		initializeSDK();
		soundEffects = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();       
		callAds();
		StartCoroutine("LogoAnimation");
		InvokeRepeating("eyeCloseAnimation", 1f, 3f);

	}
	void Update()
	{
	}
	/// <summary>
	/// Waits 0.5 s and slides the play background from y = -770 past its rest point to 100 in 0.25
	/// s, then settles it back to 80, giving a small overshoot and bounce.
	/// </summary>
	private IEnumerator PlayBgAnimation()
	{
		yield return new WaitForSeconds(0.5f);
		playBg.AddComponent<TweenPosition>();
		playBg.GetComponent<TweenPosition>().from = new Vector2(0,-770);
		playBg.GetComponent<TweenPosition>().to = new Vector2(0,100);
		playBg.GetComponent<TweenPosition>().duration = 0.25f;
		playBg.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.25f);
		Destroy(playBg.GetComponent<TweenPosition>());
		// Destroy takes effect at the end of the frame, so this short wait keeps the next
		// GetComponent from finding the old tween that is still attached.
		yield return new WaitForSeconds(0.01f);
		playBg.AddComponent<TweenPosition>();
		playBg.GetComponent<TweenPosition>().from = new Vector2(0, 100);
		playBg.GetComponent<TweenPosition>().to = new Vector2(0, 80);
		playBg.GetComponent<TweenPosition>().duration = 0.03f;
		playBg.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.06f);
		Destroy(playBg.GetComponent<TweenPosition>());
		// Both button slide-ins run at the same time; the play pulse begins 1 s later and repeats
		// every 3 s for the life of this object.
		StartCoroutine("MoreButtonAnimaton");
		StartCoroutine("RateButtonAnimaton");
		InvokeRepeating("PlayButtonAnim", 1f,3f);
	}
	public void PlayButtonAnim()
	{
		StartCoroutine("PlayButtonAnimStart");
	}
	public void PrivacyClicked()
	{
		Application.OpenURL("http://bellavo.com/privacy.html");
	}
	/// <summary>
	/// Relies on play already carrying a TweenScale; it runs that tween for 0.6 s and then disables
	/// it, so each 3 s call gives one pulse.
	/// </summary>
	IEnumerator PlayButtonAnimStart()
	{
		yield return new WaitForSeconds(0.1f);
		play.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.6f);
		play.GetComponent<TweenScale>().enabled = false;

	}
	/// <summary>
	/// Slides the button in from x = 328 to -57 in 0.1 s, then back to -47, overshooting by 10
	/// units; RateButtonAnimaton is its mirror image from the other side.
	/// </summary>
	private IEnumerator MoreButtonAnimaton()
	{
		yield return new WaitForSeconds(0f);
		more.AddComponent<TweenPosition>();
		more.GetComponent<TweenPosition>().from = new Vector2(328f, 33f);
		more.GetComponent<TweenPosition>().to = new Vector2(-57f, 33f);
		more.GetComponent<TweenPosition>().duration = 0.1f;
		more.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.1f);
		Destroy(more.GetComponent<TweenPosition>());
		yield return new WaitForSeconds(0.01f);
		more.AddComponent<TweenPosition>();
		more.GetComponent<TweenPosition>().from = new Vector2(-57f, 33f);
		more.GetComponent<TweenPosition>().to = new Vector2(-47f, 33f);
		more.GetComponent<TweenPosition>().duration = 0.015f;
		more.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.015f);
		Destroy(more.GetComponent<TweenPosition>());
	}
	private IEnumerator RateButtonAnimaton()
	{
		yield return new WaitForSeconds(0f);
		rateUs.AddComponent<TweenPosition>();
		rateUs.GetComponent<TweenPosition>().from = new Vector2(-328f, 33f);
		rateUs.GetComponent<TweenPosition>().to = new Vector2(67f, 33f);
		rateUs.GetComponent<TweenPosition>().duration = 0.1f;
		rateUs.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.1f);
		Destroy(rateUs.GetComponent<TweenPosition>());
		yield return new WaitForSeconds(0.01f);
		rateUs.AddComponent<TweenPosition>();
		rateUs.GetComponent<TweenPosition>().from = new Vector2(67f, 33f);
		rateUs.GetComponent<TweenPosition>().to = new Vector2(57f, 33f);
		rateUs.GetComponent<TweenPosition>().duration = 0.015f;
		rateUs.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(0.015f);
		Destroy(rateUs.GetComponent<TweenPosition>());
	}
	/// <summary>
	/// After a 1 s delay the logo scales 0 → 1.2 → 0.8 → 1 over 0.2 s of tweening. It then gets a
	/// ping-pong position tween between y = 375 and 360 that is left attached, and finally starts
	/// PlayBgAnimation.
	/// </summary>
	private IEnumerator LogoAnimation()
	{
		yield return new WaitForSeconds(1f);
		logo.AddComponent<TweenScale>();
		logo.GetComponent<TweenScale>().from = new Vector2(0,0);
		logo.GetComponent<TweenScale>().to = new Vector2(1.2f,1.2f);
		logo.GetComponent<TweenScale>().duration = 0.1f;
		logo.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.11f);
		Destroy(logo.GetComponent<TweenScale>());
		yield return new WaitForSeconds(0.01f);
		logo.AddComponent<TweenScale>();
		logo.GetComponent<TweenScale>().from = new Vector2(1.2f, 1.2f);
		logo.GetComponent<TweenScale>().to = new Vector2(0.8f, 0.8f);
		logo.GetComponent<TweenScale>().duration = 0.05f;
		logo.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.05f);
		Destroy(logo.GetComponent<TweenScale>());
		yield return new WaitForSeconds(0.01f);
		logo.AddComponent<TweenScale>();
		logo.GetComponent<TweenScale>().from = new Vector2(0.8f,0.8f);
		logo.GetComponent<TweenScale>().to = new Vector2(1f, 1f);
		logo.GetComponent<TweenScale>().duration = 0.05f;
		logo.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.05f);
		Destroy(logo.GetComponent<TweenScale>());
		// No wait is needed here because the destroyed component is a TweenScale and the new one
		// is a TweenPosition, so GetComponent cannot confuse them.
		logo.AddComponent<TweenPosition>();
		logo.GetComponent<TweenPosition>().from = new Vector2(0,375);
		logo.GetComponent<TweenPosition>().to = new Vector2(0,360);
		logo.GetComponent<TweenPosition>().duration = 3.0f;
		logo.GetComponent<TweenPosition>().enabled = true;
		logo.GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
		logo.GetComponent<TweenPosition>().delay = 1f;
		StartCoroutine("PlayBgAnimation");
	}
	/// <summary>
	/// Called every 3 s from Start; the three blinks are staggered at 0.01, 1 and 1.5 s into each
	/// cycle, and each shows its closed-eye image for 0.5 s.
	/// </summary>
	public void eyeCloseAnimation()
	{
		StartCoroutine("eyeCloseAnimationStart1");
		StartCoroutine("eyeCloseAnimationStart2");
		StartCoroutine("eyeCloseAnimationStart3");
	}
	IEnumerator eyeCloseAnimationStart1()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("eyeClose1").GetComponent<Image>().enabled = true;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("eyeClose1").GetComponent<Image>().enabled = false;
	}
	IEnumerator eyeCloseAnimationStart2()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("eyeClose2").GetComponent<Image>().enabled = true;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("eyeClose2").GetComponent<Image>().enabled = false;
	}
	IEnumerator eyeCloseAnimationStart3()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("eyeClose3").GetComponent<Image>().enabled = true;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("eyeClose3").GetComponent<Image>().enabled = false;
	}
	/// <summary>
	/// Stops the Exit component's coroutine before leaving, then plays clip 4 and starts the
	/// delayed scene switch.
	/// </summary>
	public void PlayClicked()
	{
		exit.StopIEnum();
		soundEffects.audioClipSound(4, 0);
		StartCoroutine(LoadSceneIE());
	}

	/// <summary>
	/// Shows the loading overlay, waits 1.5 s, triggers the loading ad and loads SelectionScene 1 s
	/// later, 2.5 s after the click in total.
	/// </summary>
	IEnumerator LoadSceneIE()
	{
		loading.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		AdsController._AdsController.LOADING_1();

		yield return new WaitForSeconds(1);
		Application.LoadLevel("SelectionScene");
	}

	public void MoreClicked()
	{
		soundEffects.audioClipSound(4, 0);
		Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);
	}
	public void RateClicked()
	{
		soundEffects.audioClipSound(4, 0);
		Application.OpenURL(AdNetworkID_Android.RateApp_URL);
	}
	void initializeSDK()
	{

	}
	void callAds()
	{
		AdsController._AdsController.MAIN_MENU();
	}
}
