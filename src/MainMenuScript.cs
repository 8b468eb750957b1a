/*
 * Drives the main menu. Start caches the sound player, sets the background music from the "Music"
 * preference and starts two animation loops. SurgeryAnimation staggers scale tweens over seven
 * named objects, and DestroyTween removes them when the last one ends and schedules the next pass,
 * so the title pulses without piling up components. A separate repeating invoke swaps the
 * ambulance's two sprites. Button handlers play sound clip 0 and then load SelectionScene or open
 * a URL from AdNetworkID_Android.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour
{
	public GameObject character;

	/// <summary>
	/// Looked up in Start from the SoundEffects object; every button handler plays clip 0 through
	/// it.
	/// </summary>
	private SoundEffectPlay soundEffects;

	private void Awake()
	{

	}

	private void Start()
	{
		initializeSDK();
		soundEffects = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();
		callAds();
		// The first title pass starts after 1 s; the ambulance loop also starts at 1 s and repeats
		// every 0.8 s.
		Invoke("SurgeryAnimation", 1f);
		InvokeRepeating("AmubulanceAnimation", 1f, 0.8f);
		// A missing key reads as 0, so music plays by default. A value of 1 pauses it, and any
		// other value leaves the AudioSource as it is.
		if (PlayerPrefs.GetInt("Music") == 0)
		{
			GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
		}
		else if (PlayerPrefs.GetInt("Music") == 1)
		{
			GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
		}

		Debug.Log(String.Format("Test: {0}, {1}", 10, 20));
	}

	/// <summary>
	/// Delays step by 0.3 s, the same as each duration, so each object starts as the previous one
	/// ends and Y finishes 2.1 s after the call.
	/// </summary>
	public void SurgeryAnimation()
	{
		GameObject.Find("S").AddComponent<TweenScale>();
		GameObject.Find("S").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("S").GetComponent<TweenScale>().to = new Vector2(1f, 1f);
		GameObject.Find("S").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("S").GetComponent<TweenScale>().enabled = true;
		GameObject.Find("U").AddComponent<TweenScale>();
		GameObject.Find("U").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("U").GetComponent<TweenScale>().to = new Vector2(1f, 1f);
		GameObject.Find("U").GetComponent<TweenScale>().delay = 0.3f;
		GameObject.Find("U").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("U").GetComponent<TweenScale>().enabled = true;
		GameObject.Find("R1").AddComponent<TweenScale>();
		GameObject.Find("R1").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("R1").GetComponent<TweenScale>().to = new Vector2(1f, 1f);
		GameObject.Find("R1").GetComponent<TweenScale>().delay = 0.6f;
		GameObject.Find("R1").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("R1").GetComponent<TweenScale>().enabled = true;
		GameObject.Find("G").AddComponent<TweenScale>();
		GameObject.Find("G").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("G").GetComponent<TweenScale>().to = new Vector2(1f, 1f);
		GameObject.Find("G").GetComponent<TweenScale>().delay = 0.9f;
		GameObject.Find("G").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("G").GetComponent<TweenScale>().enabled = true;
		GameObject.Find("E").AddComponent<TweenScale>();
		GameObject.Find("E").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("E").GetComponent<TweenScale>().to = new Vector2(1f, 1f);
		GameObject.Find("E").GetComponent<TweenScale>().delay = 1.2f;
		GameObject.Find("E").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("E").GetComponent<TweenScale>().enabled = true;
		GameObject.Find("R2").AddComponent<TweenScale>();
		GameObject.Find("R2").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("R2").GetComponent<TweenScale>().to = new Vector2(1f, 1f);
		GameObject.Find("R2").GetComponent<TweenScale>().delay = 1.5f;
		GameObject.Find("R2").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("R2").GetComponent<TweenScale>().enabled = true;
		GameObject.Find("Y").AddComponent<TweenScale>();
		GameObject.Find("Y").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("Y").GetComponent<TweenScale>().to = new Vector2(1f, 1f);
		GameObject.Find("Y").GetComponent<TweenScale>().delay = 1.8f;
		GameObject.Find("Y").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("Y").GetComponent<TweenScale>().enabled = true;
		// Only Y, which ends last, gets the callback, so DestroyTween runs once per pass.
		GameObject.Find("Y").GetComponent<TweenScale>().AddOnFinished(DestroyTween);
	}

	/// <summary>
	/// SurgeryAnimation adds a tween and then reads it back with GetComponent. Removing the old
	/// ones first keeps GetComponent from returning a leftover tween. Each full cycle lasts 2.1 s
	/// plus the 1 s wait, or 3.1 s.
	/// </summary>
	private void DestroyTween()
	{
		Destroy(GameObject.Find("S").GetComponent<TweenScale>());
		Destroy(GameObject.Find("U").GetComponent<TweenScale>());
		Destroy(GameObject.Find("R1").GetComponent<TweenScale>());
		Destroy(GameObject.Find("G").GetComponent<TweenScale>());
		Destroy(GameObject.Find("E").GetComponent<TweenScale>());
		Destroy(GameObject.Find("R2").GetComponent<TweenScale>());
		Destroy(GameObject.Find("Y").GetComponent<TweenScale>());
		Invoke("SurgeryAnimation", 1f);
	}

	private void AmubulanceAnimation()
	{
		StartCoroutine("AmubulanceAnimationStart");
	}

	/// <summary>
	/// Called every 0.8 s: sprite 1 shows at +0.3 s and sprite 2 at +0.6 s. Sprite 2 then stays
	/// until +1.1 s, when the next call sets sprite 1, so the frames last 0.3 s and 0.5 s.
	/// </summary>
	private IEnumerator AmubulanceAnimationStart()
	{
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Ambulance").GetComponent<Image>().sprite = Resources.Load<Sprite>("1- Main Screen/ambulance_1");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Ambulance").GetComponent<Image>().sprite = Resources.Load<Sprite>("1- Main Screen/ambulance_2");
	}

	public void destroyAmbullanceTween()
	{
		// Removes the TweenPosition from AmbulanceObj, then bobs the Ambulance child between y 0
		// and 10, 0.3 s each way, repeating back and forth.
		Destroy(GameObject.Find("AmbulanceObj").GetComponent<TweenPosition>());
		GameObject.Find("Ambulance").AddComponent<TweenPosition>();
		GameObject.Find("Ambulance").GetComponent<TweenPosition>().from = new Vector2(0f, 0f);
		GameObject.Find("Ambulance").GetComponent<TweenPosition>().to = new Vector2(0f, 10f);
		GameObject.Find("Ambulance").GetComponent<TweenPosition>().duration = 0.3f;
		GameObject.Find("Ambulance").GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
		GameObject.Find("Ambulance").GetComponent<TweenPosition>().enabled = true;
	}

	public void eyeCloseAnimation1()
	{
		StartCoroutine("EyesAnim1");
	}

	public void eyeCloseAnimation2()
	{
		StartCoroutine("EyesAnim2");
	}

	/// <summary>
	/// Each call hides eyesClose1 again 0.3 s after showing it, 0.5 s after the call; EyesAnim2
	/// does the same for eyesClose2.
	/// </summary>
	private IEnumerator EyesAnim1()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("eyesClose1").GetComponent<Image>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("eyesClose1").GetComponent<Image>().enabled = false;
	}

	private IEnumerator EyesAnim2()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("eyesClose2").GetComponent<Image>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("eyesClose2").GetComponent<Image>().enabled = false;
	}

	private void Update()
	{
	}

	/// <summary>
	/// Takes the object as an argument; DestroyTween removes the seven scale tweens.
	/// </summary>
	public void DestoryTween(GameObject GameObj)
	{
		Destroy(GameObj.GetComponent<TweenPosition>());
	}

	public void LoadLevelSelection()
	{
		// The click sound is requested before the synchronous scene load.
		soundEffects.audioClipSound(0, 0f);
		Application.LoadLevel("SelectionScene");
	}

	public void MoreApps()
	{
		soundEffects.audioClipSound(0, 0f);
		Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);
	}

	public void RateApp()
	{
		soundEffects.audioClipSound(0, 0f);
		Application.OpenURL(AdNetworkID_Android.RateApp_URL);
	}

	private void initializeSDK()
	{
	}

	private void callAds()
	{
	}
}
