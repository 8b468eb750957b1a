using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class MenuTests : GameTest
	{
		/// <summary>
		/// This is the prefix of the log line for an unpaid purchase; whatever follows it is the
		/// SKU that was asked for.
		/// </summary>
		const string Cancelled = "Purchase Cancelled with SKU::";

		/// <summary>The SKU UnlockScreen asks billing for, as the unpaid answer reports it.</summary>
		static string AskedSku (SelectionScipt selection)
		{
			selection.UnlockScreen ();
			// FindLast takes the newest matching line, so earlier requests in the same test don't
			// count. If UnlockScreen logged none, FindLast gives null and Substring throws,
			// failing the test.
			return Host.log.FindLast (l => l.StartsWith (Cancelled)).Substring (Cancelled.Length);
		}

		/// <summary>
		/// These are the title letter objects in pulse order; the main menu test expects each one
		/// to start its pulse 0.3 s after the one before.
		/// </summary>
		static readonly string[] letters = { "S", "U", "R1", "G", "E", "R2", "Y" };
		/// <summary>
		/// OpenSelection sets this, so the Selection script and the test hold the same Exit.
		/// </summary>
		Exit exit;

		/// <summary>The persistent objects, with a named click sound (clip 0), as the first scene holds them.</summary>
		static List<string> Sounds ()
		{
			// On a later call AdsController already exists, so only a new SoundEffects object is
			// made instead of a second set of persistent objects.
			if (!GameObject.Find ("AdsController")) Persistent ();
			else new GameObject ("SoundEffects", typeof (AudioSource), typeof (SoundEffectPlay));
			GameObject effects = GameObject.Find ("SoundEffects");
			// Naming the clip makes each play appear as "PlayOneShot click" in the list that the
			// tests compare.
			effects.GetComponent<SoundEffectPlay> ().buttonSound = new AudioClip { name = "click" };
			return effects.GetComponent<AudioSource> ().played;
		}

		static AudioSource Music () { return GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> (); }

		static MainMenuScript OpenMainMenu ()
		{
			UIs (letters);
			// Both eye images start disabled, so a blink shows as enabled and then disabled again.
			for (int i = 1; i <= 2; i++) Image (UI ("eyesClose" + i).name).enabled = false;
			GameObject ambulance = UI ("AmbulanceObj");
			// The ambulance needs a TweenPosition here so that destroyAmbullanceTween has one to
			// remove.
			ambulance.AddComponent<TweenPosition> ();
			UI ("Ambulance", ambulance);
			// The menu is added last, after every object it finds by name exists; the Host.Step
			// below then runs it for one frame.
			MainMenuScript menu = new GameObject ("MainMenu").AddComponent<MainMenuScript> ();
			Host.Step ();
			return menu;
		}

		SelectionScipt OpenSelection ()
		{
			// The three setting buttons start stacked at (-12, -20, 0). Opening settings should
			// move Home to y -115 and Sound to y -212, and closing returns both to -20.
			foreach (string name in new[] { "SettingButton", "HomeButton", "SoundButton" }) UI (name, null, typeof (Button)).transform.localPosition = new Vector3 (-12, -20, 0);
			UIs ("char2Lock", "char3Lock");
			Tween<TweenScale> (UI ("mirrorImage"));
			foreach (string name in new[] { "nextButton", "prevButton" }) Tween<TweenPosition> (UI (name, null, typeof (Button)));
			// Script fills these fields while the object is inactive, so the Exit has its button
			// and its 0.5 s delay before it wakes.
			exit = Script<Exit> ("Exit", e => { e.exitButtonGO = UI ("exitButton"); e.exitDelay = 0.5f; });
			SelectionScipt selection = Script<SelectionScipt> ("Selection", s => {
				s.character1 = UI ("character1", null, typeof (Button));
				s.character2 = UI ("character2", null, typeof (Button));
				s.character3 = UI ("character3", null, typeof (Button));
				s.MovingFrame = UI ("MovingFrame");
				s.lockPopup = UI ("lockPopup");
				// Scale zero keeps the popup hidden; lockClicked grows it to 1 and backButtonClick
				// shrinks it back.
				s.lockPopup.transform.localScale = Vector3.zero;
				s.loading = UI ("loading");
				s.loading.SetActive (false);
				s.exit = exit;
			});
			// Characters 2 and 3 start locked, so the tests can see which of them the script opens
			// from the prefs.
			selection.character2.GetComponent<Button> ().interactable = false;
			selection.character3.GetComponent<Button> ().interactable = false;
			Host.Step ();
			return selection;
		}

		static bool Interactable (string name) { return GameObject.Find (name).GetComponent<Button> ().interactable; }

		static float Scale (string name) { return GameObject.Find (name).transform.localScale.x; }

		[Fact]
		public void MainMenuPulsesTitleSwapsAmbulanceAndLoadsSelection ()
		{
			// Fixed values make the store links built by MoreApps and RateApp exact to compare.
			Application.identifier = "com.example.app";
			Application.companyName = "Example";
			List<string> clicks = Sounds ();
			MainMenuScript menu = OpenMainMenu ();
			Assert.True (Music ().isPlaying);

			// Each letter is mid-pulse while the next one still waits its delay.
			Host.Run (1.2f);
			// After 1.2 s letter i is between 0.8 and 0.95 while letter i+1 is still at 1; each
			// step then moves on 0.3 s. The i < 6 guard skips the check for Y, which has no next
			// letter.
			for (int i = 0; i < letters.Length; i++, Host.Run (0.3f)) {
				Assert.InRange (Scale (letters[i]), 0.8f, 0.95f);
				if (i < 6) Assert.Equal (1f, Scale (letters[i + 1]));
			}
			// After all seven pulses no letter keeps its TweenScale, yet S pulses again one second
			// later, so the cycle starts over.
			Assert.All (letters, l => Assert.Null (GameObject.Find (l).GetComponent<TweenScale> ()));
			Host.Run (1f);
			Assert.InRange (Scale ("S"), 0.8f, 0.95f);

			Image ambulance = Image ("Ambulance");
			// The sprite swaps to ambulance_1 within 0.8 s and then to ambulance_2 within a
			// further 0.4 s.
			Assert.True (Host.RunUntil (() => ambulance.sprite.name == "ambulance_1", 0.8f));
			Assert.True (Host.RunUntil (() => ambulance.sprite.name == "ambulance_2", 0.4f));

			menu.destroyAmbullanceTween ();
			Host.Step ();
			Assert.Null (GameObject.Find ("AmbulanceObj").GetComponent<TweenPosition> ());
			// Without its TweenPosition the ambulance rises above y 9.5 and falls below 0.5, each
			// within 0.4 s. DestoryTween then stops it, which the unchanged position over 0.2 s
			// confirms.
			Assert.True (Host.RunUntil (() => ambulance.transform.localPosition.y > 9.5f, 0.4f));
			Assert.True (Host.RunUntil (() => ambulance.transform.localPosition.y < 0.5f, 0.4f));
			menu.DestoryTween (ambulance.gameObject);
			Host.Step ();
			Vector3 stopped = ambulance.transform.localPosition;
			Host.Run (0.2f);
			Assert.Equal (stopped, ambulance.transform.localPosition);

			menu.eyeCloseAnimation1 ();
			menu.eyeCloseAnimation2 ();
			// Both eyes close within 0.6 s and open again within 0.4 s.
			Assert.True (Host.RunUntil (() => Image ("eyesClose1").enabled && Image ("eyesClose2").enabled, 0.6f));
			Assert.True (Host.RunUntil (() => !Image ("eyesClose1").enabled && !Image ("eyesClose2").enabled, 0.4f));

			menu.MoreApps ();
			menu.RateApp ();
			// The order matters: MoreApps opens the developer page built from companyName, then
			// RateApp opens the app page built from identifier.
			Assert.Equal (new[] { "https://play.google.com/store/apps/developer?id=Example", "https://play.google.com/store/apps/details?id=com.example.app" }, Host.openedUrls);
			menu.LoadLevelSelection ();
			Host.Step ();
			Assert.Equal ("SelectionScene", Application.loadedLevelName);
			// Exactly three click plays, and no other sound, are logged over the whole menu run.
			Assert.Equal (new[] { "PlayOneShot click", "PlayOneShot click", "PlayOneShot click" }, clicks);
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void MusicPrefOnePausesAndOtherValuesLeaveTheMusicAlone ()
		{
			Sounds ();
			PlayerPrefs.SetInt ("Music", 1);
			OpenMainMenu ();
			// Pref 1 pauses the music. A second menu with pref 2 adds nothing to the log, so only
			// the value 1 pauses.
			Assert.Equal (new[] { "Pause" }, Music ().played);
			PlayerPrefs.SetInt ("Music", 2);
			new GameObject ("MainMenu").AddComponent<MainMenuScript> ();
			Host.Step ();
			Assert.Equal (new[] { "Pause" }, Music ().played);
		}

		[Fact]
		public void SelectionUnlocksByPrefsMovesCarouselAndLoadLevelStartsTheStory ()
		{
			PlayerPrefs.SetInt ("Char1DonePlaying", 1);
			List<string> clicks = Sounds ();
			SelectionScipt selection = OpenSelection ();
			// With Char1DonePlaying 1, character 3's lock is destroyed and its button enabled,
			// while character 2 stays locked.
			Assert.Null (GameObject.Find ("char3Lock"));
			Assert.True (selection.character3.GetComponent<Button> ().interactable);
			Assert.NotNull (GameObject.Find ("char2Lock"));
			Assert.False (selection.character2.GetComponent<Button> ().interactable);
			Assert.Equal ("sound_on", Image ("SoundButton").sprite.name);

			GameObject next = GameObject.Find ("nextButton"), prev = GameObject.Find ("prevButton");
			selection.RightClicked (next);
			Host.Step ();
			// While a move runs nextButton is disabled. Each right click shifts MovingFrame by
			// -399 within 0.35 s: 0 to -399 to -798, and one left click goes back to -399, leaving
			// clickCount 1.
			Assert.False (Interactable ("nextButton"));
			Host.Run (0.35f);
			Assert.Equal (-399f, selection.MovingFrame.transform.localPosition.x, 3);
			Assert.True (Interactable ("nextButton"));
			selection.RightClicked (next);
			Host.Run (0.35f);
			Assert.Equal (-798f, selection.MovingFrame.transform.localPosition.x, 3);
			selection.LefttClicked (prev);
			Host.Run (0.35f);
			Assert.Equal (-399f, selection.MovingFrame.transform.localPosition.x, 3);
			Assert.Equal (1, StaticVariables.clickCount);

			// Characters 1 and 3 show their eye-closed sprites within 2 s, and character 2 shows
			// char_2 within a further 0.6 s.
			Assert.True (Host.RunUntil (() => Image ("character1").sprite?.name == "char_1_eyeclose", 2f));
			Assert.Equal ("char_3_eyeclose", Image ("character3").sprite.name);
			Assert.True (Host.RunUntil (() => Image ("character2").sprite.name == "char_2", 0.6f));
			// The constructor set stopAtLoading to true, so something during the selection run
			// must have cleared it.
			Assert.False (Exit.stopAtLoading);

			selection.LoadLevel (3);
			Host.Step ();
			Assert.True (Exit.stopAtLoading);
			// LoadLevel(3) selects character 3, resets clickCount and shows the loading object.
			Assert.Equal (3, StaticVariables.CharacterSelect);
			Assert.Equal (0, StaticVariables.clickCount);
			Assert.True (selection.loading.activeSelf);
			Host.Run (1.45f);
			Assert.Empty (ConsoliAds.Instance.shown);
			Host.Run (0.1f);
			// Ad 2 is shown between 1.45 and 1.55 s after the call, but the story loads only
			// between 2.65 and 2.85 s.
			Assert.Equal (new[] { 2 }, ConsoliAds.Instance.shown);
			Host.Run (1.1f);
			Assert.Equal ("", Application.loadedLevelName);
			Assert.True (Host.RunUntil (() => Application.loadedLevelName == "StoryScene", 0.2f));
			// clicks[^1] is the newest entry in the click log.
			Assert.Equal ("PlayOneShot click", clicks[^1]);
			// Only exceptions are ruled out here, not every error line.
			Assert.DoesNotContain ("Exception", Errors ());
		}

		[Fact]
		public void SelectionTogglesMusicSoundAndSettingsAndLeavesByMiniGamesOrBack ()
		{
			List<string> clicks = Sounds ();
			SelectionScipt selection = OpenSelection ();
			RectTransform icon = GameObject.Find ("SoundButton").GetComponent<RectTransform> ();
			// musicButton toggles: the first call sets Music 1, stops the music and shows
			// sound_off; the second sets 0, plays it and shows sound_on. SoundButton toggles the
			// Sound pref the same way.
			selection.musicButton (icon);
			Assert.Equal (1, PlayerPrefs.GetInt ("Music"));
			Assert.False (Music ().isPlaying);
			Assert.Equal ("sound_off", Image ("SoundButton").sprite.name);
			selection.musicButton (icon);
			Assert.Equal (0, PlayerPrefs.GetInt ("Music"));
			Assert.True (Music ().isPlaying);
			Assert.Equal ("sound_on", Image ("SoundButton").sprite.name);
			selection.SoundButton ();
			Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
			selection.SoundButton ();
			Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));

			selection.settingBtnClick ();
			// The settings button stays disabled while its buttons move, which takes at most 0.8
			// s.
			Assert.False (Interactable ("SettingButton"));
			Host.Run (0.8f);
			Assert.Equal (new Vector3 (-12, -115, 0), GameObject.Find ("HomeButton").transform.localPosition);
			Assert.Equal (new Vector3 (-12, -212, 0), icon.localPosition);
			Assert.True (Interactable ("SettingButton"));
			selection.settingBtnClick ();
			Assert.False (Interactable ("SettingButton"));
			Host.Run (0.8f);
			Assert.Equal (new Vector3 (-12, -20, 0), GameObject.Find ("HomeButton").transform.localPosition);
			Assert.Equal (new Vector3 (-12, -20, 0), icon.localPosition);
			Assert.True (Interactable ("SettingButton"));

			selection.PlayMiniGames ();
			Host.Step ();
			Assert.Equal ("MiniGameSelectionScene", Application.loadedLevelName);
			// The click log is fetched again after the scene change, so the last assert counts
			// only the back button's click.
			clicks = Sounds ();
			OpenSelection ().backButton ();
			Host.Step ();
			Assert.Equal ("Splash", Application.loadedLevelName);
			// Going back to Splash also removes the music object.
			Assert.Null (GameObject.Find ("BackgroundMusic"));
			Assert.Equal (new[] { "PlayOneShot click" }, clicks);
		}

		[Fact]
		public void CarouselIgnoresLeftAtTheFirstAndRightAtTheLast ()
		{
			Sounds ();
			SelectionScipt selection = OpenSelection ();
			// A left click at position 0 does nothing. With clickCount forced to 2, a right click
			// does nothing, and after a reset to 0 a left click again does nothing. The frame
			// stays at 0 with both buttons enabled.
			selection.LefttClicked (GameObject.Find ("prevButton"));
			StaticVariables.clickCount = 2;
			selection.RightClicked (GameObject.Find ("nextButton"));
			StaticVariables.clickCount = 0;
			selection.LefttClicked (GameObject.Find ("prevButton"));
			Host.Run (0.3f);
			Assert.Equal (0f, selection.MovingFrame.transform.localPosition.x);
			Assert.True (Interactable ("nextButton") && Interactable ("prevButton"));
			Assert.Equal (0, StaticVariables.clickCount);
		}

		[Fact]
		public void LockPopupOpensAndClosesAndOnlyAPurchaseUnlocksAll ()
		{
			StaticVariables.CharacterSelect = 2;
			Sounds ();
			SelectionScipt selection = OpenSelection ();
			selection.lockClicked (2);
			// Lock 2 shows lock_popup at scale 1 within 0.4 s and disables both carousel buttons.
			// backButtonClick shrinks it to 0 and enables them again, and lock 3 shows
			// normal_inapp_popup.
			Host.Run (0.4f);
			Assert.Equal ("lock_popup", Image ("lockPopup").sprite.name);
			Assert.Equal (1f, Scale ("lockPopup"), 3);
			Assert.False (Interactable ("nextButton") || Interactable ("prevButton"));
			selection.backButtonClick ();
			Host.Run (0.3f);
			Assert.Equal (0f, Scale ("lockPopup"), 3);
			Assert.True (Interactable ("nextButton") && Interactable ("prevButton"));
			selection.lockClicked (3);
			Host.Run (0.4f);
			Assert.Equal ("normal_inapp_popup", Image ("lockPopup").sprite.name);

			string unlockAll = AskedSku (selection);
			// Because the purchase is unpaid it is cancelled: nothing unlocks and UnlockWholeGame
			// stays 0.
			Host.Step ();
			Assert.EndsWith (".unlockall", unlockAll);
			Assert.Equal (0, PlayerPrefs.GetInt ("UnlockWholeGame"));
			Assert.NotNull (GameObject.Find ("char2Lock"));
			Assert.NotNull (GameObject.Find ("char3Lock"));
			Assert.False (selection.character2.GetComponent<Button> ().interactable);

			// Only a successful purchase of the asked SKU removes both locks and sets
			// UnlockWholeGame and SecondCharSecondGamePlay to 1; ThirdCharSecondGamePlay stays 0.
			selection.PurchaseSuccessful (unlockAll);
			Assert.Null (GameObject.Find ("char2Lock"));
			Assert.Null (GameObject.Find ("char3Lock"));
			Assert.True (selection.character2.GetComponent<Button> ().interactable && selection.character3.GetComponent<Button> ().interactable);
			Assert.Equal (1, PlayerPrefs.GetInt ("UnlockWholeGame"));
			Assert.Equal (1, PlayerPrefs.GetInt ("SecondCharSecondGamePlay"));
			Assert.Equal (0, PlayerPrefs.GetInt ("ThirdCharSecondGamePlay"));

			// A later visit, once character 1 is done, finds both characters open.
			PlayerPrefs.SetInt ("Char1DonePlaying", 1);
			// The selection scene is reloaded and rebuilt, so only the stored prefs can reopen
			// character 2.
			Application.LoadLevel ("SelectionScene");
			Host.Step ();
			Sounds ();
			selection = OpenSelection ();
			Assert.Null (GameObject.Find ("char2Lock"));
			Assert.True (selection.character2.GetComponent<Button> ().interactable);
		}

		[Fact]
		public void OtherSkusUnlockNothingAndLockClicksStopOnceBought ()
		{
			Sounds ();
			SelectionScipt selection = OpenSelection ();
			// A SKU other than the asked one leaves the locks and the prefs unchanged.
			selection.PurchaseSuccessful ("com.example.other");
			Assert.NotNull (GameObject.Find ("char2Lock"));
			Assert.False (selection.character2.GetComponent<Button> ().interactable);
			Assert.Equal (0, PlayerPrefs.GetInt ("UnlockWholeGame"));

			selection.PurchaseSuccessful (AskedSku (selection));
			// After a purchase, lockClicked(2) opens nothing: the sprite stays null, the scale
			// stays 0 and the carousel stays enabled.
			selection.lockClicked (2);
			Host.Run (0.4f);
			Assert.Null (Image ("lockPopup").sprite);
			Assert.Equal (0f, Scale ("lockPopup"));
			Assert.True (Interactable ("nextButton"));
		}
	}
}
