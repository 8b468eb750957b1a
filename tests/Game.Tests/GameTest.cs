using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Resets the shared state before each test and builds the objects, by name, that a script finds.
	/// </summary>
	public abstract class GameTest
	{
		protected GameTest ()
		{
			Host.Reset ();
			Host.echo = false;
			Host.scenes.Clear ();
			Host.scenes.AddRange (new[] { "Splash", "SelectionScene", "StoryScene", "GamePlay1", "FinalScreen", "MiniGameSelectionScene", "Jumpgame", "Breakout" });
			PlayerPrefs.DeleteAll ();
			StaticVariables.resetAllVariables ();
			StaticVariables.CharacterSelect = 1;
			StaticVariables.SurgeryNumber = 2;
			StaticVariables.MiniGameCallFrom = 0;
			StaticVariables.clickCount = 0;
			StaticVariables.TotalCoins = 0;
			Exit.stopAtLoading = true;
			Exit.stopExitPopUp = false;
			Pause.pauseClicked = true;
			Playermovement.coins = 0;
			GameGUI.score = 0;
			BreakoutGame.blocksHit = 0;
			BreakoutGame.block = false;
			AdsController._AdsController = null;
			ConsoliAds.Instance.shown.Clear ();
		}

		/// <summary>A UI object with a RectTransform, an Image and the given components.</summary>
		protected static GameObject UI (string name, GameObject parent = null, params Type[] components)
		{
			GameObject go = new GameObject (name, typeof (RectTransform), typeof (Image));
			foreach (Type type in components) go.AddComponent (type);
			if (parent != null) go.transform.parent = parent.transform;
			return go;
		}

		/// <summary>A UI object for each name.</summary>
		protected static void UIs (params string[] names)
		{
			foreach (string name in names) UI (name);
		}

		/// <summary>Adds a disabled tween of T, as a scene holds one until a script enables it.</summary>
		protected static T Tween<T> (GameObject go) where T : UITweener
		{
			T tween = go.AddComponent<T> ();
			tween.enabled = false;
			return tween;
		}

		/// <summary>
		/// Adds the script to a new object while it is inactive, lets setup fill its fields, then
		/// activates it, so Awake sees the fields as a scene's would be.
		/// </summary>
		protected static T Script<T> (string name, Action<T> setup = null, GameObject go = null) where T : Component
		{
			go = go ?? new GameObject (name, typeof (RectTransform));
			bool active = go.activeSelf;
			go.SetActive (false);
			T script = go.AddComponent<T> ();
			if (setup != null) setup (script);
			go.SetActive (active);
			return script;
		}

		/// <summary>The objects that live across scenes: ads, sound effects and music.</summary>
		protected static void Persistent ()
		{
			new GameObject ("AdsController", typeof (AdsController));
			new GameObject ("SoundEffects", typeof (AudioSource), typeof (SoundEffectPlay));
			new GameObject ("BackgroundMusic", typeof (AudioSource), typeof (DontDestroySound));
			Host.Step ();
		}

		protected static Image Image (string name) { return GameObject.Find (name).GetComponent<Image> (); }

		/// <summary>The engine's error lines (exceptions in scripts are logged, as Unity does).</summary>
		protected static string Errors () { return string.Join ("\n", Host.log.FindAll (l => l.StartsWith ("Error:"))); }
	}
}
