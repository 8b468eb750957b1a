/*
 * Exercises the story and final screens, the pause and exit popups, sound effects, ads and the
 * mini-game menus, building each screen from bare UI objects and running the host clock. The
 * static Open and Make helpers return the script under test with its fields set. StaticVariables
 * and PlayerPrefs set up each case beforehand. Timing checks place each event between two run
 * lengths, and scene loads are read from Application after the step that follows the call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	/// <summary>Story, final screen, pause and exit popups, sound, ads and the mini-game selection.</summary>
	public class ScreenTests : GameTest
	{
		/// <summary>
		/// The popup starts at zero scale with its parent hidden, so the tests can see it grow to
		/// one. delay is the time before Escape works, and mainMenu goes to isMainMenu.
		/// </summary>
		static Exit MakeExit (float delay = 3f, bool mainMenu = false)
		{
			return Script<Exit> ("Exit", e => {
				e.exitPopupParent = UI ("exitPopupParent");
				e.exitPopupParent.SetActive (false);
				e.popup = UI ("exitPopup");
				e.popup.transform.localScale = Vector3.zero;
				e.exitButtonGO = UI ("exitButton");
				e.transBG = UI ("transBG");
				e.exitDelay = delay;
				e.isMainMenu = mainMenu;
			});
		}

		static StoryScript OpenStory ()
		{
			UIs ("eyeClose", "Lips");
			Image ("eyeClose").enabled = Image ("Lips").enabled = false;
			UI ("diseaseText", null, typeof (Text));
			return Script<StoryScript> ("Story", s => {
				s.character1 = UI ("character1");
				s.character2 = UI ("character2");
				s.character3 = UI ("character3");
				foreach (GameObject c in new[] { s.character1, s.character2, s.character3 }) c.SetActive (false);
				s.popup1 = UI ("popup1");
				s.popup2 = UI ("popup2");
				s.popup3 = UI ("popup3");
				s.next = UI ("next");
				s.exit = MakeExit ();
			});
		}

		static string Text (string name) { return GameObject.Find (name).GetComponent<Text> ().text; }

		[Fact]
		public void StoryShowsPatientTypesComplaintAndNextLoadsGamePlay ()
		{
			// Character 2 picks the princess_2 sprite set, character2 and popup2.
			StaticVariables.CharacterSelect = 2;
			StoryScript story = OpenStory ();
			Host.Step ();
			Assert.Equal ("princess_2_2", Image ("eyeClose").sprite.name);
			Assert.True (Host.RunUntil (() => Image ("eyeClose").enabled, 2.5f));
			Assert.True (story.character2.activeSelf);
			Assert.False (story.character1.activeSelf || story.character3.activeSelf);
			// popup2 is expected flipped on y and placed at (-104, 200).
			Assert.Equal (new Vector3 (1, -1, 1), story.popup2.transform.localScale);
			Assert.Equal (new Vector3 (-104, 200, 0), story.popup2.transform.localPosition);
			Assert.True (Image ("Lips").enabled);
			// Text is typed over time, with 14 to 18 more characters appearing in one second.
			int typed = Text ("diseaseText").Length;
			Host.Run (1f);
			Assert.InRange (Text ("diseaseText").Length - typed, 14, 18);
			Assert.StartsWith ("Hi! My name is Sarah,", Text ("diseaseText"));
			Assert.StartsWith ("princess_2_", Image ("Lips").sprite.name);
			Assert.True (Host.RunUntil (() => Text ("diseaseText").EndsWith ("Please help.."), 12f));
			Host.Run (0.7f);
			// The lip loop has stopped with the text: nothing sets the lips again.
			Image ("Lips").sprite = null;
			Host.Run (1.3f);
			Assert.Null (Image ("Lips").sprite);
			Assert.Equal (Vector3.zero, story.next.transform.localPosition);

			// ChangeScene loads GamePlay1 and sets stopAtLoading, the flag that the splash test
			// shows keeps the exit popup closed.
			story.ChangeScene ();
			Host.Step ();
			Assert.Equal ("GamePlay1", Application.loadedLevelName);
			Assert.True (Exit.stopAtLoading);
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void StoryOutsideCharactersOneToThreeShowsNothing ()
		{
			StoryScript story = OpenStory ();
			// Set after the script is made but before any step, so the story starts with character
			// 4. Four seconds pass with no eyes, lips, text or character, and popup1 keeps scale
			// one.
			StaticVariables.CharacterSelect = 4;
			Assert.False (Host.RunUntil (() => Image ("eyeClose").enabled || Image ("Lips").enabled || Text ("diseaseText") != "", 4f));
			Assert.False (story.character1.activeSelf || story.character2.activeSelf || story.character3.activeSelf);
			Assert.Equal (Vector3.one, story.popup1.transform.localScale);
		}

		static FinalScript OpenFinal ()
		{
			Persistent ();
			StaticVariables.CharacterSelect = 2;
			UIs ("eyeClose", "Lips", "characterUnlock", "CongratsPopup");
			Image ("eyeClose").enabled = Image ("Lips").enabled = false;
			UI ("finalText", null, typeof (Text));
			GameObject.Find ("characterUnlock").transform.localScale = Vector3.zero;
			GameObject congrats = GameObject.Find ("CongratsPopup");
			// The chained assignment sets both the popup's scale and the tween's start to zero.
			congrats.transform.localScale = Tween<TweenScale> (congrats).from = Vector3.zero;
			FinalScript final = Script<FinalScript> ("Final", f => {
				f.character = UI ("character");
				f.popup = UI ("popup");
				f.next = UI ("next");
				f.particlesEmit = UI ("particles");
				f.particlesEmit.SetActive (false);
				f.exit = MakeExit ();
			});
			Host.Step ();
			return final;
		}

		/// <summary>
		/// Makes three characters named set0 to set2, each with one disabled eye image as its first
		/// child.
		/// </summary>
		static GameObject[] WithEyes (string set)
		{
			GameObject[] characters = new GameObject[3];
			for (int i = 0; i < 3; i++) {
				characters[i] = UI (set + i);
				UI (set + "eye" + i, characters[i]).GetComponent<Image> ().enabled = false;
			}
			return characters;
		}

		/// <summary>
		/// Reads only the middle character's eye, where enabled means closed.
		/// </summary>
		static bool EyeClosed (GameObject[] set) { return set[1].transform.GetChild (0).GetComponent<Image> ().enabled; }

		[Fact]
		public void FinalScreenThanksUnlocksOnceAndHomeLoadsSelection ()
		{
			FinalScript final = OpenFinal ();
			// Character 2 gives the final_p_2 sprites for the face, eyes and lips.
			Assert.Equal ("final_p_2_1", Image ("character").sprite.name);
			Assert.Equal ("final_p_2_2", Image ("eyeClose").sprite.name);
			Assert.Equal ("final_p_2_3", Image ("Lips").sprite.name);
			CharacterAnimInFinalScreen anim = Script<CharacterAnimInFinalScreen> ("anim", a => {
				a.Surgery1Character = WithEyes ("s1");
				a.Surgery2Character = WithEyes ("s2");
			});
			// Each animation call closes the eyes of its own set within 0.55 s, while the other
			// set's eyes are open.
			anim.eyeCloseAnimation1 ();
			Host.Run (0.55f);
			Assert.True (EyeClosed (anim.Surgery1Character) && !EyeClosed (anim.Surgery2Character));
			anim.eyeCloseAnimation2 ();
			Host.Run (0.55f);
			Assert.True (!EyeClosed (anim.Surgery1Character) && EyeClosed (anim.Surgery2Character));

			// Text starts within 1 s, the lips switch to frame 4, the eyes blink, the text ends
			// within 9 s and the particles turn on. Two seconds later the congratulations popup is
			// up and the message popup is closed.
			Assert.True (Host.RunUntil (() => Text ("finalText") != "", 1f));
			Assert.Equal (Vector3.one, final.popup.transform.localScale);
			Assert.True (Image ("Lips").enabled);
			Assert.True (Host.RunUntil (() => Image ("Lips").sprite.name == "final_p_2_4", 1f));
			Assert.True (Host.RunUntil (() => Image ("eyeClose").enabled, 2f));
			Assert.True (Host.RunUntil (() => Text ("finalText").EndsWith ("to my friends."), 9f));
			Assert.True (final.particlesEmit.activeSelf);
			Host.Run (2f);
			Assert.Equal (Vector3.one, GameObject.Find ("CongratsPopup").transform.localScale);
			Assert.Equal (Vector3.zero, final.popup.transform.localScale);
			// The first finish stores Char1DonePlaying and opens the unlock popup at (1,1,0). The
			// cross shrinks it to zero within 0.3 s.
			Assert.Equal (1, PlayerPrefs.GetInt ("Char1DonePlaying"));
			Transform unlock = GameObject.Find ("characterUnlock").transform;
			Assert.Equal (new Vector3 (1, 1, 0), unlock.localScale);
			final.CrossClicked ();
			Host.Run (0.3f);
			Assert.Equal (Vector3.zero, unlock.localScale);

			// Home clears knifeBool, shows placement 4 by 0.85 s and loads the selection scene
			// within 1.3 s more.
			StaticVariables.knifeBool = true;
			final.homeClicked ();
			Host.Run (0.85f);
			Assert.Equal (new[] { 4 }, ConsoliAds.Instance.shown);
			Assert.True (Host.RunUntil (() => Application.loadedLevelName == "SelectionScene", 1.3f));
			Assert.False (StaticVariables.knifeBool);
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void FinalScreenUnlockPopupOnlyOnFirstFinishAndCrossNeedsItOpen ()
		{
			// With the character already done, the unlock popup never grows in 12 s and the early
			// cross changes nothing, while the congratulations popup still opens.
			PlayerPrefs.SetInt ("Char1DonePlaying", 1);
			FinalScript final = OpenFinal ();
			final.CrossClicked ();
			Assert.False (Host.RunUntil (() => GameObject.Find ("characterUnlock").transform.localScale != Vector3.zero, 12f));
			Assert.Equal (Vector3.one, GameObject.Find ("CongratsPopup").transform.localScale);
		}

		static Pause OpenPause ()
		{
			Persistent ();
			return Script<Pause> ("Pause", p => {
				p.pausePopupParent = UI ("pausePopupParent");
				p.pausePopupParent.SetActive (false);
				p.popup = UI ("pausePopup");
				p.popup.transform.localScale = Vector3.zero;
				p.transBG = UI ("pauseBG");
				// Build index 1 is what Home is expected to load.
				p.selectionSceneIndex = 1;
			});
		}

		[Fact]
		public void PauseFreezesTimeResumeRestoresAndHomeLoadsSelection ()
		{
			Pause pause = OpenPause ();
			Host.Step ();
			// The ad and the popup parent appear at once. Time only stops between 0.15 and 0.25 s,
			// once the popup has grown.
			pause.PauseClicked ();
			Assert.Equal (new[] { 3 }, ConsoliAds.Instance.shown);
			Assert.True (pause.pausePopupParent.activeSelf);
			Host.Run (0.15f);
			Assert.Equal (1f, Time.timeScale);
			Host.Run (0.1f);
			Assert.Equal (0f, Time.timeScale);
			Assert.Equal (Vector3.one, pause.popup.transform.localScale);

			// Resume restarts time at once. The popup shrinks to zero, and the parent is hidden
			// between 0.45 and 0.55 s.
			pause.ResumeClick ();
			Assert.Equal (1f, Time.timeScale);
			Host.Run (0.45f);
			Assert.True (pause.pausePopupParent.activeSelf);
			Assert.Equal (Vector3.zero, pause.popup.transform.localScale);
			Host.Run (0.1f);
			Assert.False (pause.pausePopupParent.activeSelf);

			// A resume 0.1 s into the pause, before time stops, must still end with time running
			// and the popup closed.
			pause.PauseClicked ();
			Host.Run (0.1f);
			pause.ResumeClick ();
			Host.Run (0.6f);
			Assert.Equal (1f, Time.timeScale);
			Assert.False (pause.pausePopupParent.activeSelf);

			pause.PauseClicked ();
			Host.Run (0.3f);
			// Home restores time scale 1 and loads build index 1.
			pause.Home ();
			Host.Step ();
			Assert.Equal (1f, Time.timeScale);
			Assert.Equal (1, Application.loadedLevel);
		}

		[Fact]
		public void ExitNoOverThePausePopupKeepsTimeFrozen ()
		{
			Pause pause = OpenPause ();
			Exit exit = MakeExit ();
			Host.Step ();
			pause.PauseClicked ();
			Host.Run (0.3f);
			// Closing the exit popup over an open pause popup must leave time frozen. The ads list
			// shows the pause ad (3) and then the exit ad (7).
			exit.ExitClicked ();
			Host.Step ();
			exit.NoClick ();
			Host.Run (0.6f);
			Assert.Equal (0f, Time.timeScale);
			Assert.False (exit.exitPopupParent.activeSelf);
			Assert.True (pause.pausePopupParent.activeSelf);
			Assert.Equal (new[] { 3, 7 }, ConsoliAds.Instance.shown);
		}

		[Fact]
		public void EscapeOpensExitPopupNoClosesItYesQuits ()
		{
			Persistent ();
			// After the 3 s delay the exit button shows. Escape then opens the popup with
			// placement 7, and time stops by 0.25 s.
			Exit exit = MakeExit (3f, true);
			Host.Run (3.05f);
			Assert.True (exit.exitButtonGO.activeSelf);
			Host.PressKey (KeyCode.Escape);
			Host.Step ();
			Assert.True (exit.exitPopupParent.activeSelf);
			Assert.Equal (new[] { 7 }, ConsoliAds.Instance.shown);
			Host.Run (0.25f);
			Assert.Equal (0f, Time.timeScale);
			Assert.Equal (Vector3.one, exit.popup.transform.localScale);

			// No restarts time at once and hides the parent between 0.18 and 0.23 s, with the
			// popup back at zero. Yes asks the host to quit.
			exit.NoClick ();
			Assert.Equal (1f, Time.timeScale);
			Host.Run (0.18f);
			Assert.True (exit.exitPopupParent.activeSelf);
			Host.Run (0.05f);
			Assert.False (exit.exitPopupParent.activeSelf);
			Assert.Equal (Vector3.zero, exit.popup.transform.localScale);
			exit.YesClick ();
			Assert.True (Host.quitRequested);
		}

		[Fact]
		public void EscapeBeforeTheExitDelayDoesNothing ()
		{
			Persistent ();
			// With a 1 s delay, Escape at 0.9 s shows nothing and records no ad, while at 1.1 s it
			// opens the popup.
			Exit exit = MakeExit (1f);
			Host.Run (0.9f);
			Host.PressKey (KeyCode.Escape);
			Host.Step ();
			Assert.False (exit.exitPopupParent.activeSelf || exit.exitButtonGO.activeSelf);
			Assert.Empty (ConsoliAds.Instance.shown);
			Host.Run (0.2f);
			Host.PressKey (KeyCode.Escape);
			Host.Step ();
			Assert.True (exit.exitPopupParent.activeSelf);
		}

		[Fact]
		public void SoundPlaysItsClipAfterTheDelayAndMusicSurvivesLoads ()
		{
			Persistent ();
			GameObject effects = GameObject.Find ("SoundEffects");
			SoundEffectPlay sound = effects.GetComponent<SoundEffectPlay> ();
			string[] clips = { "buttonSound", "oxygen", "tweezer", "Saniplast", "XrayButton", "HeartBeat", "electricShockMale", "electricShockFemale", "KillingGerms", "SyrupSpoon", "ToolUsed", "XraySound", "MusicBox", "jointSnap", "Dropper" };
			// Sets each clip through reflection by field name, with the AudioClip named after its
			// field, so the played log shows which one played.
			foreach (string clip in clips) typeof (SoundEffectPlay).GetField (clip).SetValue (sound, new AudioClip { name = clip });
			List<string> played = effects.GetComponent<AudioSource> ().played;
			// Index 3 with delay 0.5 and index 5 with delay 0.2: at 0.45 s only HeartBeat (index
			// 5) has played, and Saniplast (index 3) follows by 0.55 s.
			sound.audioClipSound (3, 0.5f);
			sound.audioClipSound (5, 0.2f);
			Host.Run (0.45f);
			Assert.Equal (new[] { "PlayOneShot HeartBeat" }, played);
			Host.Run (0.1f);
			Assert.Equal (new[] { "PlayOneShot HeartBeat", "PlayOneShot Saniplast" }, played);
			// Index n plays clips[n], and its log entry sits at n + 2 because of the two earlier
			// entries.
			for (int n = 0; n < clips.Length; n++) {
				sound.audioClipSound (n, 0f);
				Host.Step ();
				Assert.Equal ("PlayOneShot " + clips[n], played[n + 2]);
			}

			// After the load, SoundEffects is gone while BackgroundMusic remains.
			Application.LoadLevel ("StoryScene");
			Host.Step ();
			Assert.Null (GameObject.Find ("SoundEffects"));
			Assert.NotNull (GameObject.Find ("BackgroundMusic"));
		}

		[Fact]
		public void SoundPrefOnePlaysNothing ()
		{
			Persistent ();
			// A sound preference of 1 silences the effects.
			PlayerPrefs.SetInt ("Sound", 1);
			GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ().audioClipSound (0, 0f);
			Host.Step (2);
			Assert.Empty (GameObject.Find ("SoundEffects").GetComponent<AudioSource> ().played);
		}

		[Fact]
		public void AdsShowEachPlacementAndSurviveSceneLoads ()
		{
			Persistent ();
			Application.LoadLevel ("StoryScene");
			Host.Step ();
			AdsController ads = GameObject.Find ("AdsController").GetComponent<AdsController> ();
			Assert.Same (ads, AdsController._AdsController);
			// Calls each placement method once, in order. The shown list must read 0 to 7, so each
			// method shows its own index, and the rewarded video also logs.
			foreach (Action call in new Action[] { ads.MAIN_MENU, ads.LOADING_1, ads.LOADING_2, ads.ON_PAUSE, ads.ON_SUCCESS, ads.ON_FAIL, ads.REWARDED_VIDEO, ads.ON_EXIT }) call ();
			Assert.Equal (new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, ConsoliAds.Instance.shown);
			Assert.Contains ("Ad: rewarded video 6", Host.log);
		}

		/// <summary>Starts a fresh T, as each scene holds its own, lets click use it and returns the scene then loaded.</summary>
		static string Loads<T> (Action<T> click) where T : Component
		{
			click (Script<T> (typeof (T).Name));
			Host.Step ();
			return Application.loadedLevelName;
		}

		static RectTransform Rect (string name) { return (RectTransform)UI (name).transform; }

		[Fact]
		public void MiniGameSelectionAndMiniGameMenusLoadTheirScenes ()
		{
			// MiniGame picks the scene by the image's name: MiniGame1 loads Jumpgame and MiniGame2
			// loads Breakout.
			Assert.Equal ("Jumpgame", Loads<MiniGameSelection> (m => m.MiniGame (Rect ("MiniGame1"))));
			Assert.Equal ("Breakout", Loads<MiniGameSelection> (m => m.MiniGame (Rect ("MiniGame2"))));
			Assert.Equal ("SelectionScene", Loads<MiniGameSelection> (m => m.BackButton ()));
			Assert.Equal ("Jumpgame", Loads<play> (p => p.Play ("Jumpgame")));
			// Mainmenu returns by the stored caller: 2 loads StoryScene and 1 loads
			// SelectionScene, and both clear the caller to 0.
			StaticVariables.MiniGameCallFrom = 2;
			Assert.Equal ("StoryScene", Loads<play> (p => p.Mainmenu ("")));
			Assert.Equal (0, StaticVariables.MiniGameCallFrom);
			StaticVariables.MiniGameCallFrom = 1;
			Assert.Equal ("SelectionScene", Loads<play> (p => p.Mainmenu ("")));
			Assert.Equal (0, StaticVariables.MiniGameCallFrom);
		}

		[Fact]
		public void OtherMiniGameImagesAndNoCallerLoadNothing ()
		{
			// An empty name means no scene was loaded: MiniGame3 and Mainmenu with no caller set
			// both do nothing.
			Assert.Equal ("", Loads<MiniGameSelection> (m => m.MiniGame (Rect ("MiniGame3"))));
			Assert.Equal ("", Loads<play> (p => p.Mainmenu ("")));
		}
	}
}
