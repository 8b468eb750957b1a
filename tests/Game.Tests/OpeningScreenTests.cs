/*
 * Builds the splash screen with its exit popup and checks the intro animation, the outside links,
 * the ads shown at start and on play, and the load of the selection scene. OpenSplash puts
 * SplashScript and Exit on one Splash object and steps once. The tests then run the host clock and
 * read positions, flags and the ads instance's shown list.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class OpeningScreenTests : GameTest
	{
		SplashScript splash;
		Exit exit;

		void OpenSplash ()
		{
			Persistent ();
			Application.identifier = "com.example.app";
			Application.companyName = "Example";
			GameObject play = UI ("play");
			Tween<TweenScale> (play);
			GameObject loading = UI ("loading");
			loading.SetActive (false);
			// The three closed-eye images start off, so the blink check sees one turn on.
			for (int i = 1; i <= 3; i++) Image (UI ("eyeClose" + i).name).enabled = false;
			GameObject screen = new GameObject ("Splash", typeof (RectTransform));
			exit = Script<Exit> ("Exit", e => {
				e.exitPopupParent = UI ("exitPopupParent");
				e.exitPopupParent.SetActive (false);
				e.popup = UI ("exitPopup");
				e.exitButtonGO = UI ("exitButton");
				e.transBG = UI ("transBG");
			}, screen);
			splash = Script<SplashScript> ("Splash", s => {
				s.logo = UI ("logo");
				s.playBg = UI ("playBg");
				s.play = play;
				s.more = UI ("more");
				s.rateUs = UI ("rateUs");
				s.loading = loading;
				s.exit = exit;
			}, screen);
			Host.Step ();
		}

		[Fact]
		public void IntroTweensBlinkAndPlayLoadsSelection ()
		{
			OpenSplash ();
			// Placement 0 is shown as soon as the scene starts.
			Assert.Equal (new[] { 0 }, ConsoliAds.Instance.shown);
			bool blinked = Host.RunUntil (() => Image ("eyeClose1").enabled, 2f);
			Host.Run (2.5f);
			Assert.True (blinked);
			Assert.Equal (new Vector3 (0, 80, 0), splash.playBg.transform.localPosition);
			Assert.Equal (new Vector3 (-47, 33, 0), splash.more.transform.localPosition);
			Assert.Equal (new Vector3 (57, 33, 0), splash.rateUs.transform.localPosition);
			Assert.Equal (1f, splash.logo.transform.localScale.x, 3);

			splash.MoreClicked ();
			splash.RateClicked ();
			splash.PrivacyClicked ();
			// Three clicks open three links, and the second one carries the app identifier set in
			// OpenSplash.
			Assert.Equal (3, Host.openedUrls.Count);
			Assert.Contains ("com.example.app", Host.openedUrls[1]);

			splash.PlayClicked ();
			Host.Step ();
			Assert.True (splash.loading.activeSelf);
			// No clips are assigned, so each of the three button sounds is logged with an empty
			// name.
			Assert.Equal (new[] { "PlayOneShot ", "PlayOneShot ", "PlayOneShot " }, GameObject.Find ("SoundEffects").GetComponent<AudioSource> ().played);
			// Placement 1 appears between 1.45 s and 1.55 s after play, and the selection scene
			// loads within about 1.1 s more.
			Host.Run (1.45f);
			Assert.Equal (new[] { 0 }, ConsoliAds.Instance.shown);
			Host.Run (0.1f);
			Assert.Equal (new[] { 0, 1 }, ConsoliAds.Instance.shown);
			Assert.True (Host.RunUntil (() => Application.loadedLevelName == "SelectionScene", 1.1f));
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void PlayStopsEscapeDuringTheLoad ()
		{
			OpenSplash ();
			Host.Run (3.1f);
			Assert.False (Exit.stopAtLoading);
			splash.PlayClicked ();
			Host.PressKey (KeyCode.Escape);
			Host.Step ();
			Assert.True (Exit.stopAtLoading);
			Assert.False (exit.exitPopupParent.activeSelf);
		}
	}
}
