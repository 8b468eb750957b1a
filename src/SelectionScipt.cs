/*
 * Drives the character selection screen: on start it restores the music and lock state from
 * PlayerPrefs, schedules repeating blinks and delayed intro tweens, then reacts to UI button
 * calls. Most animations add a TweenPosition or TweenScale component, configure and enable it, and
 * destroy it once done, keeping the triggering button disabled meanwhile so a second click cannot
 * add a competing tween. Choosing a character stores it in StaticVariables.CharacterSelect, shows
 * the loading panel and an interstitial, then loads the story scene; the unlock-all purchase
 * reports back through PurchaseSuccessful or PurchaseFailed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SelectionScipt : MonoBehaviour,IGSSInAppPurchases {

	public static int[] xPosArray = new int[]{2,-187,-1,197}; 
	public static int[] yPosArray = new int[]{-84,-361,-361,-361}; 
	public static int[] xPosArrayLeft = new int[]{0,-187,-1,197}; 

	SoundEffectPlay soundEffects;
	public GameObject MovingFrame;
	/// <summary>
	/// Read by EyesAnim to build the eyesClose object name; LoadLevel's parameter of the same name
	/// does not change it.
	/// </summary>
	int characterNo = 1;
	/// <summary>
	/// True while the settings menu is closed; settingBtnClick flips it on every click to choose
	/// between opening and closing.
	/// </summary>
	bool settingClick = true;

	public GameObject character1;
	public GameObject character2;
	public GameObject character3;

	public GameObject lockPopup;
	/// <summary>
	/// Set while LockPopupAnim runs, so an overlapping call skips the pop-in instead of stacking
	/// TweenScale components.
	/// </summary>
	bool isLockClicked;
	public Exit exit;
	public GameObject loading;

	void Start () {
		soundEffects = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();

		Invoke ("TweenInstantiate", 1f);
		Invoke ("TweenInstantiate2", 1f);


		// Music is 0 for on and 1 for off; PlayerPrefs returns 0 for a missing key, so a first run
		// starts with music playing.
		if (PlayerPrefs.GetInt ("Music") == 0) {
			GameObject.Find ("SoundButton").gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("UI/sound_on");
		} else if (PlayerPrefs.GetInt ("Music") == 1) {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Pause ();
			GameObject.Find ("SoundButton").gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("UI/sound_off");
		}

		// Finishing the first character opens the third; the second also needs the whole-game
		// purchase, which PurchaseSuccessful records.
		if (PlayerPrefs.GetInt ("Char1DonePlaying") == 1) {
			if (PlayerPrefs.GetInt ("UnlockWholeGame") == 1) {
				GameObject.Find ("char2Lock").SetActive (false);
				character2.GetComponent<Button> ().interactable = true;
			}
			GameObject.Find ("char3Lock").SetActive (false);
			character3.GetComponent<Button> ().interactable = true;
		}

		print ("Unlock" + PlayerPrefs.GetInt ("UnlockCharacters"));
		if (PlayerPrefs.GetInt ("UnlockCharacters") > 0) {
			for (int i = 1; i <= PlayerPrefs.GetInt ("UnlockCharacters"); i++) {
			}
		}

		InvokeRepeating ("eyeCloseAnimation1", 1f, 3f);
		InvokeRepeating ("eyeCloseAnimation2", 1f, 3f);
		InvokeRepeating ("eyeCloseAnimation3", 1f, 3f);
		StartCoroutine ("EnableAnimations");
	}

	public void eyeCloseAnimation()
	{
		StartCoroutine ("EyesAnim");
	}

	/// <summary>
	/// Shows the eyesClose image 0.5 seconds after the call and hides it again 0.3 seconds later.
	/// </summary>
	IEnumerator EyesAnim ()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("eyesClose" + characterNo).GetComponent<Image> ().enabled = true;
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("eyesClose" + characterNo).GetComponent<Image> ().enabled = false;
	}

	void Update () {
	}

	/// <summary>
	/// Toggles Music using the same 0 on, 1 off convention as Start, pausing or resuming
	/// BackgroundMusic and swapping the sprite of the image the button passes in.
	/// </summary>
	public void musicButton(RectTransform image)
	{
		soundEffects.audioClipSound (0, 0);
		if (PlayerPrefs.GetInt ("Music") == 0) {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Pause ();
			image.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/sound_off");
			PlayerPrefs.SetInt("Music",1);
		}else{
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Play ();
			image.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/sound_on");
			PlayerPrefs.SetInt("Music",0);
			
		}
	}

	public void settingBtnClick()
	{
		soundEffects.audioClipSound (0, 0);
		// Stays disabled until settigAnimFinish, so a click cannot start new tweens while the
		// previous ones are still moving.
		GameObject.Find ("SettingButton").GetComponent<Button> ().interactable = false;
		if (settingClick) {
			settingClick = false;

			// Opening: HomeButton slides out in 0.2 seconds, and SoundButton follows after a 0.4
			// second delay, ending at 0.6 seconds.
			GameObject.Find ("HomeButton").AddComponent<TweenPosition> ();
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().from = GameObject.Find ("HomeButton").transform.localPosition;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().to = new Vector2 (-12, -115f);
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().enabled = true;

			GameObject.Find ("SoundButton").AddComponent<TweenPosition> ();
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().from = GameObject.Find ("SoundButton").transform.localPosition;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().to = new Vector2 (-12, -212);
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().delay = 0.4f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().enabled = true;
			// The finish callback goes on the tween that ends last, so cleanup waits for both
			// buttons.
			GameObject.Find ("SoundButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
		
		} else {
			settingClick = true;

			// Closing swaps the timing: SoundButton ends at 0.4 seconds and HomeButton at 0.6, so
			// here the callback sits on HomeButton.
			GameObject.Find ("HomeButton").AddComponent<TweenPosition> ();
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().from = GameObject.Find ("HomeButton").transform.localPosition;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().to = GameObject.Find ("SettingButton").transform.localPosition;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().delay = 0.4f;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().enabled = true;

			GameObject.Find ("SoundButton").AddComponent<TweenPosition> ();
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().from = GameObject.Find ("SoundButton").transform.localPosition;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().to = GameObject.Find ("SettingButton").transform.localPosition;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().delay = 0.2f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().enabled = true;
		}
	}

	/// <summary>
	/// The tweens must be removed because the next click adds a fresh TweenPosition and configures
	/// it through GetComponent, which would otherwise find the old one.
	/// </summary>
	public void settigAnimFinish()
	{
		GameObject.Find ("SettingButton").GetComponent<Button> ().interactable = true;
		Destroy (GameObject.Find ("HomeButton").GetComponent<TweenPosition>());
		Destroy (GameObject.Find ("SoundButton").GetComponent<TweenPosition>());
	}

	/// <summary>
	/// Flips the Sound preference that SoundEffectPlay.audioplaysound checks; 0 means effects play.
	/// </summary>
	public void SoundButton()
	{
		soundEffects.audioClipSound (0, 0);

		if (PlayerPrefs.GetInt ("Sound") == 0) {
			PlayerPrefs.SetInt ("Sound", 1);
		} else
			PlayerPrefs.SetInt ("Sound", 0);
	}

	/// <summary>
	/// Like LoadLevel it first calls exit.StopIEnum, but it also removes BackgroundMusic before
	/// loading Splash.
	/// </summary>
	public void backButton()
	{
		exit.StopIEnum ();
		soundEffects.audioClipSound (0, 0);
		Destroy (GameObject.Find ("BackgroundMusic"));
		Application.LoadLevel ("Splash");	
	}
	public void LoadLevel(int characterNo)
	{
		exit.StopIEnum ();
		soundEffects.audioClipSound (0, 0);
		// The chosen character reaches later scenes only through this static field;
		// PurchaseSuccessful also reads it.
		StaticVariables.CharacterSelect = characterNo;

		if (characterNo == 1) {
		} else if (characterNo == 2) {

		} 
		if (characterNo == 3) {

		}

		StartCoroutine (LoadGamePlay ());
	}

	/// <summary>
	/// Takes 2.7 seconds in all: loading panel, 1.5 seconds, interstitial, 1.2 seconds, then
	/// StoryScene. clickCount is static, so it is reset here to keep the panel index from carrying
	/// into the next visit.
	/// </summary>
	IEnumerator LoadGamePlay ()
	{
		// Reset Click Count
		StaticVariables.clickCount = 0;

		// Loading
		loading.SetActive (true);

		yield return new WaitForSeconds (1.5f);
		// Show Interstitial Ad
		ShowInterstitial();

		yield return new WaitForSeconds (1.2f);
		// Load Story Scene
		Application.LoadLevel("StoryScene");
	}

	/// <summary>
	/// Image Panel moves Right
	/// </summary>
	public void RightClicked (GameObject obj) {
		soundEffects.audioClipSound (1, 0);
		// clickCount is the panel index and stays between 0 and 2, giving three positions; each
		// step shifts the frame 399 units left, e.g. two right clicks from x = 0 reach x = -798
		// and a third is ignored. The click sound plays even when the move is refused.
		if (StaticVariables.clickCount < 2) {
			obj.GetComponent<Button> ().interactable = false;
			MovingFrame.AddComponent<TweenPosition> ();
			MovingFrame.GetComponent<TweenPosition> ().from = new Vector3 (MovingFrame.transform.localPosition.x, 0, 0);
			MovingFrame.GetComponent<TweenPosition> ().to = new Vector3 (MovingFrame.transform.localPosition.x - 399, 0, 0);
			MovingFrame.GetComponent<TweenPosition> ().duration = 0.2f;
			MovingFrame.GetComponent<TweenPosition> ().enabled = true;

			StaticVariables.clickCount++;
			StartCoroutine ("DestroyCharacterTweens",obj.gameObject);
		}
	}

	/// <summary>
	/// Image Panel moves left
	/// </summary>
	public void LefttClicked (GameObject obj) {
		soundEffects.audioClipSound (1, 0);
		// Mirror of RightClicked: moves 399 units right, only while clickCount is above 0.
		if (StaticVariables.clickCount > 0) {
			obj.GetComponent<Button> ().interactable = false;
			MovingFrame.AddComponent<TweenPosition> ();
			MovingFrame.GetComponent<TweenPosition> ().from = new Vector3 (MovingFrame.transform.localPosition.x, 0, 0);
			MovingFrame.GetComponent<TweenPosition> ().to = new Vector3 (MovingFrame.transform.localPosition.x + 399, 0, 0);
			MovingFrame.GetComponent<TweenPosition> ().duration = 0.2f;
			MovingFrame.GetComponent<TweenPosition> ().enabled = true;
			StaticVariables.clickCount--;
			StartCoroutine ("DestroyCharacterTweens",obj.gameObject);

		}
	}

	/// <summary>
	/// Waits 0.3 seconds, longer than the 0.2 second slide, then removes the tween so the next
	/// click's GetComponent finds the new one, and re-enables the arrow that was clicked.
	/// </summary>
	IEnumerator DestroyCharacterTweens(GameObject obj)
	{
		yield return new WaitForSeconds(0.3f);
		Destroy(MovingFrame.GetComponent<TweenPosition>());
		obj.GetComponent<Button> ().interactable = true;
	}

	public void eyeCloseAnimation1()
	{
		StartCoroutine ("eyeCloseAnimation1Start");
	}

	public void eyeCloseAnimation2()
	{
		StartCoroutine ("eyeCloseAnimation2Start");
	}

	public void eyeCloseAnimation3()
	{
		StartCoroutine ("eyeCloseAnimation3Start");
	}

	/// <summary>
	/// Shows the eyes-closed sprite 0.5 seconds after each repeat and restores the normal one 0.5
	/// seconds later; the other two characters use the same timing.
	/// </summary>
	IEnumerator eyeCloseAnimation1Start ()
	{
		yield return new WaitForSeconds (0.5f);	
		character1.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/char_1_eyeclose");

		yield return new WaitForSeconds (0.5f);
		character1.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/char_1");
	}

	IEnumerator eyeCloseAnimation2Start ()
	{
		yield return new WaitForSeconds (0.5f);	
		character2.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/char_2_eyeclose");

		yield return new WaitForSeconds (0.5f);
		character2.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/char_2");
	}

	IEnumerator eyeCloseAnimation3Start ()
	{
		yield return new WaitForSeconds (0.5f);	
		character3.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/char_3_eyeclose");

		yield return new WaitForSeconds (0.5f);
		character3.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("2- Selection Screen/char_3");
	}

	/// <summary>
	/// Starts tweens already placed in the scene one after another: the mirror image scale after 1
	/// second, then the next and previous buttons 0.5 seconds later.
	/// </summary>
	IEnumerator EnableAnimations ()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("mirrorImage").GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("nextButton").GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("prevButton").GetComponent<TweenPosition> ().enabled = true;
	}

	public void lockClicked(int tag)
	{
		// Shows the popup only while the whole game is still locked; tag 2 picks the lock popup
		// sprite and any other tag the general in-app popup.
		if (PlayerPrefs.GetInt ("UnlockWholeGame") == 0) {
			if (tag == 2) {
				lockPopup.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4-GamePlay_2/lock_popup");
			} else {
				lockPopup.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4-GamePlay_2/normal_inapp_popup");
			}
			StartCoroutine ("LockPopupAnim", lockPopup.gameObject);
			// The arrows stay disabled until backButtonStart closes the popup.
			GameObject.Find ("nextButton").GetComponent<Button> ().interactable = false;
			GameObject.Find ("prevButton").GetComponent<Button> ().interactable = false;
		}
	}

	IEnumerator LockPopupAnim(GameObject obj)
	{
		yield return new WaitForSeconds (0.1f);
		if (!isLockClicked) {
			isLockClicked = true;
			// Pop-in with overshoot: scale 0 to 1.2 in 0.15 seconds, then 1.2 to 1 in 0.05
			// seconds, each tween destroyed before the next is added so GetComponent finds the new
			// one.
			obj.AddComponent<TweenScale> ();
			obj.GetComponent<TweenScale> ().from = new Vector2 (0f, 0f);
			obj.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
			obj.GetComponent<TweenScale> ().duration = 0.15f;
			obj.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy (obj.GetComponent<TweenScale> ());

			yield return new WaitForSeconds (0.01f);
			obj.AddComponent<TweenScale> ();
			obj.GetComponent<TweenScale> ().from = new Vector2 (1.2f, 1.2f);
			obj.GetComponent<TweenScale> ().to = new Vector2 (1f, 1f);
			obj.GetComponent<TweenScale> ().duration = 0.05f;
			obj.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.05f);
			Destroy (obj.GetComponent<TweenScale> ());
			isLockClicked = false;
		}
	}

	public void backButtonClick()
	{
		StartCoroutine ("backButtonStart");
	}

	/// <summary>
	/// Shrinks the popup from 1 to 0 over 0.15 seconds after a 0.1 second pause, then gives the
	/// arrow buttons back.
	/// </summary>
	IEnumerator backButtonStart()
	{
		yield return new WaitForSeconds (0.1f);
		lockPopup.AddComponent<TweenScale>();
		lockPopup.GetComponent<TweenScale>().from = new Vector2(1f,1f);
		lockPopup.GetComponent<TweenScale>().to = new Vector2(0f,0f);
		lockPopup.GetComponent<TweenScale>().duration = 0.15f;
		lockPopup.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds (0.15f);
		Destroy(lockPopup.GetComponent<TweenScale>());
		GameObject.Find ("nextButton").GetComponent<Button> ().interactable = true;
		GameObject.Find ("prevButton").GetComponent<Button> ().interactable = true;
	}

	public void UnlockScreen()
	{
		// Passes this object as the receiver, so the outcome arrives in PurchaseSuccessful or
		// PurchaseFailed.
		GSSInAppPurchases.PurchaseItem("com.syrinia.ice.princess.surgerysimulator.unlockall",this);
	}

	public void PlayMiniGames()
	{
		Application.LoadLevel ("MiniGameSelectionScene");
	}

	private void clickEventFunction() {
	}

	public void PurchaseSuccessful(string SKU)
	{
		print ("Successfull Inapp Purchase" + SKU);
		if (SKU == "com.syrinia.ice.princess.surgerysimulator.unlockall") {
			// The second-gameplay flag is set only for the character last chosen through
			// LoadLevel.
			if (PlayerPrefs.GetInt ("SecondCharSecondGamePlay") == 0 && StaticVariables.CharacterSelect == 2) {
				PlayerPrefs.SetInt ("SecondCharSecondGamePlay", 1);
			}
			if (PlayerPrefs.GetInt ("ThirdCharSecondGamePlay") == 0 && StaticVariables.CharacterSelect == 3) {
				PlayerPrefs.SetInt ("ThirdCharSecondGamePlay", 1);
			}
			GameObject.Find ("char2Lock").SetActive (false);
			GameObject.Find ("char3Lock").SetActive (false);
			character2.GetComponent<Button> ().interactable = true;
			character3.GetComponent<Button> ().interactable = true;
			// Stored so that on later visits Start keeps the second character open and lockClicked
			// stops showing the popup.
			PlayerPrefs.SetInt ("UnlockWholeGame", 1);
			CancelInvoke ("LockButtonAnim");
		}
	}

	public void PurchaseFailed(string sku)
	{
		// A failed or cancelled purchase only logs; no lock state changes.
		Debug.Log ("Purchase Cancelled with SKU::" + sku);
	}

	public void RequestInterstitial()
	{
		
	}

	public void ShowInterstitial()
	{
		AdsController._AdsController.LOADING_2();
	}
}
