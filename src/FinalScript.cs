/*
 * Plays the closing scene for the character chosen in StaticVariables.CharacterSelect. Start loads
 * that character's sprites and starts PopupScaleAnimation, which grows the speech popup in and
 * then sets textAnimBool. From then on, Update reveals fullText through GetCharacters while
 * repeating invokes swap lip frames and blink the eyes. When the whole text is showing,
 * GetCharacters stops the lip loop, hides the popup, shows the congratulation popup and turns on
 * the particles. isLockClicked is shared by LockPopupAnim and CrossClickedStart, so the unlock
 * popup opens only while closed and closes only while open.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FinalScript : MonoBehaviour
{
	/// <summary>
	/// Its Image gets the selected character's _1 sprite in Start.
	/// </summary>
	public GameObject character;

	/// <summary>
	/// PopupScaleAnimation adds TweenScale and TweenPosition to this object, and ReversePopup later
	/// plays those same tweens backward.
	/// </summary>
	public GameObject popup;

	public GameObject next;

	/// <summary>
	/// Activated once, when the speech finishes.
	/// </summary>
	public GameObject particlesEmit;

	private float timeElapsed;

	/// <summary>
	/// Set by PopupScaleAnimation and never cleared, so Update keeps calling GetCharacters every
	/// frame after the text is complete.
	/// </summary>
	private bool textAnimBool;

	/// <summary>
	/// Latch that makes the end-of-speech steps in GetCharacters run only once.
	/// </summary>
	private bool nextBool;

	public Exit exit;

	/// <summary>
	/// True while the unlock popup is open.
	/// </summary>
	private bool isLockClicked;

	[SerializeField]
	private string gameID = "YOUR_UNITY_ADS_GAME_ID";

	private string fullText =
		"Thankyou so much, I'm much satisfied with the surgery, feeling releaved. I'm definately going to recommend to my friends.";

	/// <summary>
	/// Scales the accelerated clock into a character budget for GetCharacters, not a word count.
	/// </summary>
	private float wordsPerSecond = 2f;

	private void Start()
	{
		// With CharacterSelect 2, this path is "5- final screen/princess_2/final_p_2_1"; eyeClose
		// gets _2 and Lips gets _3.
		character.GetComponent<Image>().sprite 
			= Resources.Load<Sprite>("5- final screen/princess_" + StaticVariables.CharacterSelect + "/final_p_" + StaticVariables.CharacterSelect + "_1");
		GameObject.Find("eyeClose").GetComponent<Image>().sprite
			= Resources.Load<Sprite>("5- final screen/princess_" + StaticVariables.CharacterSelect + "/final_p_" + StaticVariables.CharacterSelect + "_2");
		GameObject.Find("Lips").GetComponent<Image>().sprite
			= Resources.Load<Sprite>("5- final screen/princess_" + StaticVariables.CharacterSelect + "/final_p_" + StaticVariables.CharacterSelect + "_3");
		// The string form of StartCoroutine passes popup as the coroutine's single argument.
		StartCoroutine("PopupScaleAnimation", popup.gameObject);
	}

	public void ShowAd(string zone = "")
	{
	}

	public void StartInvokeRepeatingUnity()
	{
		// ReversePopup schedules this for 1 s after the popup reverses; callUnityAds then repeats
		// every second, starting 0.1 s later.
		InvokeRepeating("callUnityAds", 0.1f, 1f);
	}

	public void callUnityAds()
	{
	}

	private void Update()
	{
		if (textAnimBool)
		{
			// The clock runs 8 times real time, so with wordsPerSecond at 2 GetCharacters gets 16 per
			// second: 1 real second shows 16 characters.
			timeElapsed += Time.deltaTime * 8f;
			// The 121-character fullText needs a budget above 121 to finish, so at 16 characters
			// per second the end steps fire after about 7.6 real seconds.
			GameObject.Find("finalText").GetComponent<Text>().text = GetCharacters(fullText, timeElapsed * wordsPerSecond);
		}
	}

	public void LipsAnimation()
	{
		// Started every 0.6 s by the repeating invoke. Each run takes 0.45 s, so runs do not
		// overlap. Invoke and CancelInvoke find it by its string name.
		StartCoroutine("LipAnimationStart");
	}

	/// <summary>
	/// Steps the Lips image through frames _3, _4 and _5, 0.15 s apart, and stays on _5 until the
	/// next cycle.
	/// </summary>
	private IEnumerator LipAnimationStart()
	{
		yield return new WaitForSeconds(0.15f);
		GameObject.Find("Lips").GetComponent<Image>().sprite =
			Resources.Load<Sprite>("5- final screen/princess_" + StaticVariables.CharacterSelect + "/final_p_" + StaticVariables.CharacterSelect + "_3");
		yield return new WaitForSeconds(0.15f);
		GameObject.Find("Lips").GetComponent<Image>().sprite =
			Resources.Load<Sprite>("5- final screen/princess_" + StaticVariables.CharacterSelect + "/final_p_" + StaticVariables.CharacterSelect + "_4");
		yield return new WaitForSeconds(0.15f);
		GameObject.Find("Lips").GetComponent<Image>().sprite =
			Resources.Load<Sprite>("5- final screen/princess_" + StaticVariables.CharacterSelect + "/final_p_" + StaticVariables.CharacterSelect + "_5");
	}

	/// <summary>
	/// characterCount is a budget. For 3.5 the loop stops at i 3 and returns the first 3 characters.
	/// When the budget outlasts the text, the end-of-speech steps run once, guarded by nextBool,
	/// even though Update keeps calling. Empty text returns unchanged and never ends the speech.
	/// </summary>
	private string GetCharacters(string text, float characterCount)
	{
		float charactersLeft = characterCount;
		for (int i = 0; i < text.Length; i++)
		{
			charactersLeft -= 1f;
			// A budget of exactly 121 hits zero at i 120 and returns 120 characters. The last
			// character needs a budget above the text length.
			if (charactersLeft <= 0f)
			{
				return text.Substring(0, i);
			}
			else if (i == text.Length - 1 && !nextBool)
			{
				// This branch is reached only when budget is left after the final character, so
				// the whole text is already on screen.
				nextBool = true;
				// Only the lip loop stops; the eyeCloseAnimation invoke keeps blinking.
				CancelInvoke("LipsAnimation");
				// Both start in the same frame: the congratulation popup appears after 0.1 s and
				// the speech popup reverses after 1.5 s.
				StartCoroutine("ReversePopup");
				StartCoroutine("CongratsPopupAnimation");
				particlesEmit.SetActive(true);
			}
		}
		return text;
	}

	private IEnumerator ReversePopup()
	{
		yield return new WaitForSeconds(1.5f);
		// GetComponent finds the tweens that PopupScaleAnimation added, which always runs before
		// the text can finish.
		popup.GetComponent<TweenPosition>().PlayReverse();
		popup.GetComponent<TweenScale>().PlayReverse();
		Invoke("StartInvokeRepeatingUnity", 1f);
	}

	private IEnumerator PopupScaleAnimation(GameObject obj)
	{
		yield return new WaitForSeconds(1f);
		// After a 1 s delay, scales the popup from 0 to 1 and moves it over 0.2 s.
		obj.AddComponent<TweenScale>();
		obj.AddComponent<TweenPosition>();
		obj.GetComponent<TweenScale>().from = new Vector3(0f, 0f, 0f);
		obj.GetComponent<TweenScale>().to = new Vector3(1f, 1f, 1f);
		obj.GetComponent<TweenPosition>().from = new Vector2(3f, 339f);
		obj.GetComponent<TweenPosition>().to = new Vector2(84.8f, 338.7f);
		obj.GetComponent<TweenScale>().duration = 0.2f;
		obj.GetComponent<TweenScale>().enabled = true;
		obj.GetComponent<TweenPosition>().duration = 0.2f;
		obj.GetComponent<TweenPosition>().enabled = true;
		// Waiting 0.31 s, longer than the 0.2 s tweens, starts the text only after the popup has
		// settled.
		yield return new WaitForSeconds(0.31f);
		textAnimBool = true;
		GameObject.Find("Lips").GetComponent<Image>().enabled = true;
		// Lips cycle every 0.6 s from 0.5 s, and blinks every 3 s from 1 s.
		InvokeRepeating("LipsAnimation", 0.5f, 0.6f);
		InvokeRepeating("eyeCloseAnimation", 1f, 3f);
	}

	private IEnumerator CongratsPopupAnimation()
	{
		yield return new WaitForSeconds(0.1f);
		// CongratsPopup must already carry a TweenScale; this only enables it.
		GameObject.Find("CongratsPopup").GetComponent<TweenScale>().enabled = true;
		// GetInt returns 0 for a missing key, so the unlock popup shows on the first completion
		// only; after that the key stays 1.
		if (PlayerPrefs.GetInt("Char1DonePlaying") == 0)
		{
			PlayerPrefs.SetInt("Char1DonePlaying", 1);
			StartCoroutine("LockPopupAnim", GameObject.Find("characterUnlock").gameObject);
		}
	}

	public void eyeCloseAnimation()
	{
		// Each call shows eyeClose for 0.5 s.
		StartCoroutine("eyeCloseAnimationStart");
	}

	private IEnumerator eyeCloseAnimationStart()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("eyeClose").GetComponent<Image>().enabled = true;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("eyeClose").GetComponent<Image>().enabled = false;
	}

	public void homeClicked()
	{
		// Stops the Exit coroutine before the 2 s exit sequence starts.
		exit.StopIEnum();
		StartCoroutine(LoadSceneIE());
	}

	private IEnumerator LoadSceneIE()
	{
		yield return new WaitForSeconds(0.8f);
		// ON_SUCCESS runs 0.8 s after the click, and the scene loads 1.2 s after that.
		AdsController._AdsController.ON_SUCCESS();
		yield return new WaitForSeconds(1.2f);
		// Reset before loading, so SelectionScene starts from cleared static state.
		StaticVariables.resetAllVariables();
		Application.LoadLevel("SelectionScene");
	}

	private IEnumerator LockPopupAnim(GameObject obj)
	{
		yield return new WaitForSeconds(1f);
		// The flag is checked after the 1 s wait and set at once, so a later call finds it set and
		// does nothing.
		if (!isLockClicked)
		{
			isLockClicked = true;
			obj.AddComponent<TweenScale>();
			obj.GetComponent<TweenScale>().from = new Vector2(0f, 0f);
			obj.GetComponent<TweenScale>().to = new Vector2(1.2f, 1.2f);
			obj.GetComponent<TweenScale>().duration = 0.15f;
			obj.GetComponent<TweenScale>().enabled = true;
			yield return new WaitForSeconds(0.15f);
			// Destroy takes effect at the end of the frame, so the 0.01 s wait lets the old tween
			// go before AddComponent. GetComponent then returns the new one and not the finished 0
			// to 1.2 tween.
			Destroy(obj.GetComponent<TweenScale>());
			yield return new WaitForSeconds(0.01f);
			obj.AddComponent<TweenScale>();
			obj.GetComponent<TweenScale>().from = new Vector2(1.2f, 1.2f);
			obj.GetComponent<TweenScale>().to = new Vector2(1f, 1f);
			obj.GetComponent<TweenScale>().duration = 0.05f;
			obj.GetComponent<TweenScale>().enabled = true;
			yield return new WaitForSeconds(0.05f);
			Destroy(obj.GetComponent<TweenScale>());
		}
	}

	public void CrossClicked()
	{
		// GameObject.Find only finds active objects, so characterUnlock must be active.
		StartCoroutine("CrossClickedStart", GameObject.Find("characterUnlock").gameObject);
	}

	private IEnumerator CrossClickedStart(GameObject obj)
	{
		// Runs only while the popup is open. Clearing the flag at once makes a second click do
		// nothing. The scale goes 1 to 1.2 in 0.05 s and then 1.2 to 0 in 0.15 s, the open
		// sequence in reverse.
		if (isLockClicked)
		{
			isLockClicked = false;
			obj.AddComponent<TweenScale>();
			obj.GetComponent<TweenScale>().from = new Vector2(1f, 1f);
			obj.GetComponent<TweenScale>().to = new Vector2(1.2f, 1.2f);
			obj.GetComponent<TweenScale>().duration = 0.05f;
			obj.GetComponent<TweenScale>().enabled = true;
			yield return new WaitForSeconds(0.05f);
			Destroy(obj.GetComponent<TweenScale>());
			yield return new WaitForSeconds(0.01f);
			obj.AddComponent<TweenScale>();
			obj.GetComponent<TweenScale>().from = new Vector2(1.2f, 1.2f);
			obj.GetComponent<TweenScale>().to = new Vector2(0f, 0f);
			obj.GetComponent<TweenScale>().duration = 0.15f;
			obj.GetComponent<TweenScale>().enabled = true;
			yield return new WaitForSeconds(0.15f);
			Destroy(obj.GetComponent<TweenScale>());
		}
	}
}
