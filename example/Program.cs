// The start: does Unity's part for the opening screen through the stand-in engine's host API.
// It creates the objects the first scene keeps, then the opening screen's objects by the names and
// fields SplashScript and Exit use, runs a few seconds, presses Play and runs until the next scene loads.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Every screen object gets a RectTransform and an Image, so any of them can be shown or hidden
	/// through Image.enabled, as the eyes are; further component types are added after those two.
	/// </summary>
	static GameObject UI (string name, params Type[] components)
	{
		GameObject go = new GameObject (name, typeof (RectTransform), typeof (Image));
		foreach (Type type in components) go.AddComponent (type);
		return go;
	}

	static void Main ()
	{
		// The list's order gives each scene its build index: Splash is 0 and SelectionScene is 1.
		Host.scenes.AddRange (new[] { "Splash", "SelectionScene", "StoryScene", "GamePlay1", "FinalScreen" });
		Application.identifier = "com.example.patients";
		Application.companyName = "Example Studio";

		new GameObject ("AdsController", typeof (AdsController));
		GameObject effects = new GameObject ("SoundEffects", typeof (AudioSource), typeof (SoundEffectPlay));
		effects.GetComponent<SoundEffectPlay> ().XrayButton = new AudioClip { name = "click" };
		AudioSource sounds = effects.GetComponent<AudioSource> ();
		new GameObject ("BackgroundMusic", typeof (AudioSource), typeof (DontDestroySound));
		// One frame runs the kept objects' Start before any opening-screen object exists.
		Host.Step ();

		GameObject logo = UI ("logo"), playBg = UI ("playBg"), play = UI ("play", typeof (TweenScale));
		// Left disabled so the button stands still until a script enables it; as PingPong it then
		// swings back and forth until disabled again.
		play.GetComponent<TweenScale> ().enabled = false;
		play.GetComponent<TweenScale> ().style = UITweener.Style.PingPong;
		GameObject loading = UI ("loading");
		loading.SetActive (false);
		// The eyes start hidden; the loop below finds them by name and reports an enabled Image as
		// closed.
		for (int i = 1; i <= 3; i++) UI ("eyeClose" + i).GetComponent<Image> ().enabled = false;
		GameObject exitPopup = UI ("exitPopupParent");
		exitPopup.SetActive (false);

		GameObject screen = new GameObject ("SplashScreen", typeof (RectTransform));
		// Kept inactive while both scripts are added and wired, so their Awake and OnEnable run
		// only at the SetActive (true) below, with every field already set.
		screen.SetActive (false);
		Exit exit = screen.AddComponent<Exit> ();
		exit.exitPopupParent = exitPopup;
		exit.popup = UI ("exitPopup");
		exit.exitButtonGO = UI ("exitButton");
		exit.transBG = UI ("transBG");
		exit.isMainMenu = true;
		SplashScript splash = screen.AddComponent<SplashScript> ();
		splash.logo = logo;
		splash.playBg = playBg;
		splash.play = play;
		splash.more = UI ("more");
		splash.rateUs = UI ("rateUs");
		splash.loading = loading;
		splash.exit = exit;
		screen.SetActive (true);

		// Eight half-second runs print the screen's state about every 0.5 s over 4 s.
		for (int i = 0; i < 8; i++) {
			Host.Run (0.5f);
			string eyes = "";
			for (int e = 1; e <= 3; e++) eyes += GameObject.Find ("eyeClose" + e).GetComponent<Image> ().enabled ? "closed " : "open ";
			Console.WriteLine ("t=" + Time.time.ToString ("0.0") + "s logo scale " + logo.transform.localScale + ", logo " + logo.transform.localPosition
				+ ", play panel " + playBg.transform.localPosition + ", more " + splash.more.transform.localPosition + ", eyes " + eyes);
		}

		Console.WriteLine ("Play pressed");
		splash.PlayClicked ();
		// The host swaps scenes at the end of a frame, so this steps frames for up to 5 s until
		// the loaded name changes.
		Host.RunUntil (() => Application.loadedLevelName == "SelectionScene", 5f);

		Console.WriteLine ("Ad placements shown: " + string.Join (", ", ConsoliAds.Instance.shown));
		Console.WriteLine ("Sounds: " + string.Join (", ", sounds.played));
		Console.WriteLine ("Scene loaded: " + Application.loadedLevelName + " at t=" + Time.time.ToString ("0.00") + "s");
	}
}
