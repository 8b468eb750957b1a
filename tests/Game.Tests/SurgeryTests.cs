/*
 * Tests of the surgery, lock and throat stages, run through the scripts' own entry points on a
 * scene built by hand. Build creates the named objects through Make and wires the CollisionCheck
 * and collisionDetect components to the shared screen objects. It then sets tweens, tags and
 * active states and runs the host briefly, so start-up code has run before a test acts. Each test
 * fakes physics with Trigger, drags through TouchTools and advances time with Host.Run. It then
 * checks positions, tags, images, active screens and saved preferences. O, R and Shown read the
 * objects dictionary, so they only work after Build has filled it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class SurgeryTests : GameTest
	{
		/// <summary>
		/// Keyed by the expanded name: "bone#3" is stored as bone1, bone2 and bone3. Looking up a
		/// name that was never made throws KeyNotFoundException.
		/// </summary>
		readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> ();
		/// <summary>
		/// The TouchTools that Build creates last. Of its fields, only ThirdScreen is assigned
		/// here.
		/// </summary>
		TouchTools tools;

		/// <summary>
		/// The second treatment screen's objects by the names the scripts find, images hidden, the
		/// tools after the first locked; the screens in open are active, the others inactive.
		/// </summary>
		void Build (int character, params string[] open)
		{
			Persistent ();
			// The selected character decides which screen the camera step opens: the tests expect
			// 3 to give the bone hand screen and 2 the throat screen.
			StaticVariables.CharacterSelect = character;
			// Plain objects with no extra components; a suffix like "#4" expands to four numbered
			// objects.
			Make ("coinsQuantity 20Coins SoundButton StarParticles HandHint BoneTreatmentBg trayItems needle drop SurgeryPanel BandageButton Coverleg ThirdScreen boneLeg boneHand ThroatScreen lockScreen lockPopup unlock lock sideLight bandageColl#3 tweezerGlass#4 brokenPiece#4 trayCotton AppliedHint pointHand ToolHintSurgery trayKnife hintKnife cut trayScissor#2 scissor#2 trayCamera Tool1clamp circleHint circleHint3 ToolHint2 dropperTray dropper dropperbottleOpen Stich#4 laserTrayThroat movingLaserThroat tweezerTrayThroat dropperTrayThroat movingDropperThroat", null);
			// This call must come after the first Make, because the lambda looks up the screen
			// objects through O while each collider is created.
			Make ("oitment knifeCollider scissor1Collider scissor2Collider cameraCollider bone#3 dropperCollide stichCollider#4", go => {
				CollisionCheck check = go.AddComponent<CollisionCheck> ();
				check.ThirdScreen = O ("ThirdScreen");
				check.boneLeg = O ("boneLeg");
				check.boneHand = O ("boneHand");
				check.ThroatScreen = O ("ThroatScreen");
			});
			// As above, SurgeryPanel, lockScreen and ThroatScreen must already exist when each
			// collisionDetect is wired.
			Make ("SkeletonColl#3 laserDirt#2 tweezerDirt#3 TrayThroat dropperDirt#3", go => {
				collisionDetect detect = go.AddComponent<collisionDetect> ();
				detect.SurgeryScreen = O ("SurgeryPanel");
				detect.lockScreen = O ("lockScreen");
				detect.ThroatScreen = O ("ThroatScreen");
			});
			foreach (string name in new[] { "ToolHintSurgery", "pointHand", "ToolHint2", "TrayThroat", "needle", "HandHint" }) Tween<TweenPosition> (O (name));
			Tween<TweenScale> (O ("sideLight"));
			Tween<TweenScale> (O ("lock"));
			O ("coinsQuantity").AddComponent<Text> ();
			O ("unlock").AddComponent<Button> ();
			O ("StarParticles").AddComponent<ParticleSystem> ();
			// The cut starts at zero height. The knife test drags until its y scale reaches 1, and
			// the scissors step later widens it to x 2.
			O ("cut").transform.localScale = new Vector3 (0.33f, 0f, 1f);
			// Only bone1 starts touchable; the clamp test expects each finished bone to switch on
			// the next bone's collider.
			O ("bone2").GetComponent<BoxCollider2D> ().enabled = O ("bone3").GetComponent<BoxCollider2D> ().enabled = false;
			// "NotMove" marks a tool that cannot be used yet; the tests expect each finished step
			// to retag the next tool "Untagged".
			foreach (string name in "trayKnife trayScissor1 trayScissor2 scissor1 trayCamera dropperTray tweezerTrayThroat dropperTrayThroat BandageButton".Split (' ')) O (name).tag = "NotMove";
			// Only screens named in open start active, so Build (1, "SurgeryPanel") leaves
			// ThirdScreen, the bone screens, ThroatScreen and lockScreen off.
			foreach (string name in "SurgeryPanel ThirdScreen boneLeg boneHand ThroatScreen lockScreen".Split (' ')) O (name).SetActive (Array.IndexOf (open, name) >= 0);
			// Created after every named object exists, so its start-up code runs against the
			// complete scene.
			tools = new GameObject ("GamePlay", typeof (RectTransform)).AddComponent<TouchTools> ();
			tools.ThirdScreen = O ("ThirdScreen");
			// Lets start-up and the first frames run before a test sends any input.
			Host.Run (0.2f);
		}

		/// <summary>A hidden UI object with a 2D collider for each name ("a#3" makes a1 to a3), then add's components.</summary>
		void Make (string names, Action<GameObject> add)
		{
			// Names are split on single spaces; "a#3" is one word, and its count follows the '#'.
			foreach (string word in names.Split (' ')) {
				string[] parts = word.Split ('#');
				// A plain name gets count 0, "a#3" gets count 3; a non-numeric suffix makes
				// int.Parse throw.
				int count = parts.Length > 1 ? int.Parse (parts[1]) : 0;
				// Count 0 runs once with i = 0 and keeps the bare name; "a#3" runs i = 1..3 and
				// gives a1, a2 and a3. "a#0" therefore acts like "a".
				for (int i = count == 0 ? 0 : 1; i <= count; i++) {
					string name = parts[0] + (i > 0 ? i.ToString () : "");
					// The indexer overwrites, so a repeated name replaces the earlier entry while
					// both objects stay in the scene.
					GameObject go = objects[name] = UI (name, null, typeof (BoxCollider2D));
					// Images start hidden, so Shown is false until a script enables it.
					go.GetComponent<Image> ().enabled = false;
					// Runs once per object, after it is stored, so the callback can already reach
					// it and every earlier name through O.
					if (add != null) add (go);
				}
			}
		}

		/// <summary>
		/// Throws for a name that Build never made.
		/// </summary>
		GameObject O (string name) { return objects[name]; }

		/// <summary>
		/// The cast assumes the object was made as a UI object with a RectTransform.
		/// </summary>
		RectTransform R (string name) { return (RectTransform)O (name).transform; }

		/// <summary>
		/// Reads the Image's enabled flag, not whether the object is active.
		/// </summary>
		bool Shown (string name) { return O (name).GetComponent<Image> ().enabled; }

		/// <summary>The physics' message when the dragged tool enters the target's trigger.</summary>
		void Trigger (string tool, string target) { O (target).SendMessage ("OnTriggerEnter2D", O (tool).GetComponent<BoxCollider2D> ()); }

		[Fact]
		public void SideLightOpensTheLockAndFourHundredCoinsUnlockTheStage ()
		{
			// 450 coins: unlocking costs 400, which leaves the 50 checked below.
			PlayerPrefs.SetInt ("TotalCoins", 450);
			Build (2);
			collisionDetect detect = O ("SkeletonColl2").GetComponent<collisionDetect> ();
			// Character 2 has no saved second stage, so this touch should move the light and
			// switch it off at once. After 0.55 s the surgery panel opens with the lock screen
			// over it.
			Trigger ("sideLight", "SkeletonColl2");
			Assert.Equal (new Vector3 (255, 257, 0), O ("sideLight").transform.localPosition);
			Assert.Equal ("top_light_off", O ("sideLight").GetComponent<Image> ().sprite.name);
			Host.Run (0.55f);
			Assert.True (O ("SurgeryPanel").activeSelf && O ("lockScreen").activeSelf);

			// The lock's scale tween is expected to be running at 0.2 s and stopped by 0.8 s.
			detect.LockButtonAnim ();
			Host.Run (0.2f);
			Assert.True (O ("lock").GetComponent<TweenScale> ().enabled);
			Host.Run (0.6f);
			Assert.False (O ("lock").GetComponent<TweenScale> ().enabled);

			// Disabled first, so the check after lockClicked shows that enough coins re-enable the
			// unlock button.
			O ("unlock").GetComponent<Button> ().interactable = false;
			detect.lockClicked ();
			Host.Run (0.4f);
			Assert.Equal (1f, O ("lockPopup").transform.localScale.x, 3);
			Assert.True (O ("unlock").GetComponent<Button> ().interactable);
			// The cross shrinks the popup back to zero within 0.3 s; lockClicked then reopens it
			// before the unlock.
			detect.CrossClicked ();
			Host.Run (0.3f);
			Assert.Equal (0f, O ("lockPopup").transform.localScale.x, 3);
			detect.lockClicked ();
			Host.Run (0.4f);
			// 450 - 400 = 50 is saved and shown, the stage key is set to 1, and both lock objects
			// are hidden.
			detect.UnlockScreen ();
			Assert.Equal (50, PlayerPrefs.GetInt ("TotalCoins"));
			Assert.Equal ("50", O ("coinsQuantity").GetComponent<Text> ().text);
			Assert.Equal (1, PlayerPrefs.GetInt ("SecondCharSecondGamePlay"));
			Assert.False (O ("lockPopup").activeSelf || O ("lockScreen").activeSelf);

			// Set beforehand, so the test can show that going back clears it; Host.Step lets the
			// scene load take effect.
			StaticVariables.cameraBool = true;
			detect.lockBackButtonClick ();
			Host.Step ();
			Assert.Equal ("SelectionScene", Application.loadedLevelName);
			Assert.False (StaticVariables.cameraBool);
			// Errors is expected to be empty, which means nothing was logged as an error during
			// the run.
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void LockOnlyForCharacters2And3WithoutTheirStageAndUnlockNeeds400Coins ()
		{
			// One coin short of the 400 that unlocking needs.
			PlayerPrefs.SetInt ("TotalCoins", 399);
			PlayerPrefs.SetInt ("ThirdCharSecondGamePlay", 1);
			// Character 1 never meets the lock. Character 3 does not either while
			// "ThirdCharSecondGamePlay" is 1.
			Build (1);
			Trigger ("sideLight", "SkeletonColl1");
			Host.Run (0.55f);
			StaticVariables.CharacterSelect = 3;
			Trigger ("sideLight", "SkeletonColl3");
			Host.Run (0.55f);
			Assert.True (O ("SurgeryPanel").activeSelf);
			Assert.False (O ("lockScreen").activeSelf);

			// With the key cleared, character 3 meets the lock screen on the next touch.
			PlayerPrefs.SetInt ("ThirdCharSecondGamePlay", 0);
			collisionDetect detect = O ("SkeletonColl3").GetComponent<collisionDetect> ();
			Trigger ("sideLight", "SkeletonColl3");
			Host.Run (0.55f);
			Assert.True (O ("lockScreen").activeSelf);
			detect.lockClicked ();
			Host.Run (0.4f);
			// With 399 coins, the unlock button stays disabled.
			Assert.False (O ("unlock").GetComponent<Button> ().interactable);
			// Called directly despite the disabled button, it still changes nothing: coins, stage
			// key and both lock objects are unchanged.
			detect.UnlockScreen ();
			Assert.Equal (399, PlayerPrefs.GetInt ("TotalCoins"));
			Assert.Equal (0, PlayerPrefs.GetInt ("ThirdCharSecondGamePlay"));
			Assert.True (O ("lockPopup").activeSelf && O ("lockScreen").activeSelf);
		}

		[Fact]
		public void OintmentKnifeScissorsAndCameraOpenTheBoneScreen ()
		{
			Build (3, "SurgeryPanel");
			// Starting the cotton drag shows the pointing hand.
			tools.BeginDrag (R ("trayCotton"));
			Assert.True (Shown ("pointHand"));
			// After 19 touches the ointment shows at 0.95 alpha, and the knife is still tagged
			// "NotMove".
			for (int touch = 1; touch < 20; touch++) Trigger ("trayCotton", "oitment");
			Assert.True (Shown ("oitment"));
			Assert.Equal (0.95f, O ("oitment").GetComponent<Image> ().fadeAlpha, 3);
			Assert.Equal ("NotMove", O ("trayKnife").tag);
			// The 20th touch finishes the step. The cotton is tagged "NotMove" and the hint is
			// hidden. After 1.2 s the cotton is back at (-252, -439) and the knife is free.
			Trigger ("trayCotton", "oitment");
			Assert.Equal ("NotMove", O ("trayCotton").tag);
			Assert.False (Shown ("pointHand"));
			Host.Run (1.2f);
			Assert.Equal (new Vector3 (-252, -439, 0), O ("trayCotton").transform.localPosition);
			Assert.Equal ("Untagged", O ("trayKnife").tag);

			tools.BeginDrag (R ("trayKnife"));
			Assert.True (Shown ("hintKnife"));
			Trigger ("trayKnife", "knifeCollider");
			// The knife is expected to snap to the collider's position offset by (-80, -40).
			Vector3 placed = O ("knifeCollider").transform.localPosition + new Vector3 (-80, -40, 0);
			Assert.Equal (placed, O ("trayKnife").transform.localPosition);
			// Moves the pointer down one pixel per drag from y 700 until the cut reaches full
			// height. The y > 0 bound ends the loop even if it never does.
			for (int y = 700; O ("cut").transform.localScale.y < 1f && y > 0; y--) {
				Host.mousePosition = new Vector3 (500, y, 0);
				tools.Drag (R ("trayKnife"));
			}
			// The knife should end 162 * 3.15 = 510.3 below its snapped position, checked to one
			// decimal.
			Assert.Equal (placed.y - 162 * 3.15f, O ("trayKnife").transform.localPosition.y, 1);
			Assert.Equal ("NotMove", O ("trayScissor2").tag);
			// One more drag after the cut is full, then 0.6 s, frees scissor2.
			tools.Drag (R ("trayKnife"));
			Host.Run (0.6f);
			Assert.Equal ("Untagged", O ("trayScissor2").tag);

			tools.BeginDrag (R ("trayScissor2"));
			Assert.True (Shown ("scissor2") && Shown ("AppliedHint"));
			// Using scissor2 shows trayScissor1; scissor1 is only usable after that.
			Trigger ("scissor2", "scissor2Collider");
			Assert.Equal (new Vector3 (-133, -44, 0), O ("scissor2").transform.localPosition);
			Assert.True (Shown ("trayScissor1"));
			tools.BeginDrag (R ("trayScissor1"));
			Assert.True (Shown ("scissor1"));
			Trigger ("scissor1", "scissor1Collider");
			// After 2.6 s the cut is twice as wide and the camera is free.
			Host.Run (2.6f);
			Assert.Equal (2f, O ("cut").transform.localScale.x, 3);
			Assert.Equal ("Untagged", O ("trayCamera").tag);

			tools.BeginDrag (R ("trayCamera"));
			// The camera snaps to (11, -87). After 1.1 s, character 3 gets the bone hand screen
			// and the leg cover sprite.
			Trigger ("trayCamera", "cameraCollider");
			Assert.Equal (new Vector3 (11, -87, 0), O ("trayCamera").transform.localPosition);
			Host.Run (1.1f);
			Assert.True (Shown ("BoneTreatmentBg"));
			Assert.True (O ("ThirdScreen").activeSelf && O ("boneHand").activeSelf);
			Assert.False (O ("ThroatScreen").activeSelf || O ("boneLeg").activeSelf);
			Assert.Equal ("covered_leg2", O ("Coverleg").GetComponent<Image> ().sprite.name);
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void Scissor1IsLockedUntilScissor2IsUsed ()
		{
			// No ThirdScreen here; the test only checks the scissor order.
			Build (1, "SurgeryPanel");
			tools.BeginDrag (R ("trayScissor1"));
			Assert.False (Shown ("scissor1"));
			// Trigger needs no drag, so scissor2 can be used straight away.
			Trigger ("scissor2", "scissor2Collider");
			tools.BeginDrag (R ("trayScissor1"));
			Assert.True (Shown ("scissor1"));
		}

		[Fact]
		public void ClampsDropperAndFourStitchesCloseTheSurgery ()
		{
			Build (1, "SurgeryPanel", "ThirdScreen", "boneLeg");
			// The clamp's expected position on bone1, bone2 and bone3 in turn.
			Vector3[] clamped = { new Vector3 (-110, -40, 0), new Vector3 (-79, -127, 0), new Vector3 (-87, -228, 0) };
			// For each bone, the clamp snaps and is tagged "NotMove". After 2.1 s the bone's
			// collider is gone and the clamp is back at (-131, -417). The next bone is switched
			// on, and the clamp is freed except after the third bone.
			for (int bone = 1; bone <= 3; bone++) {
				Trigger ("Tool1clamp", "bone" + bone);
				Assert.Equal (clamped[bone - 1], O ("Tool1clamp").transform.localPosition);
				Assert.Equal ("NotMove", O ("Tool1clamp").tag);
				Host.Run (2.1f);
				Assert.Null (O ("bone" + bone).GetComponent<BoxCollider2D> ());
				Assert.Equal (new Vector3 (-131, -417, 0), O ("Tool1clamp").transform.localPosition);
				if (bone < 3) Assert.True (O ("bone" + (bone + 1)).GetComponent<BoxCollider2D> ().enabled);
				Assert.Equal (bone < 3 ? "Untagged" : "NotMove", O ("Tool1clamp").tag);
			}
			Assert.Equal ("point1", O ("circleHint3").GetComponent<Image> ().sprite.name);
			Assert.Equal ("Untagged", O ("dropperTray").tag);

			tools.BeginDrag (R ("dropperTray"));
			Assert.True (Shown ("dropper") && Shown ("dropperbottleOpen"));
			Trigger ("dropper", "dropperCollide");
			Assert.Equal (new Vector3 (9, 271, 0), O ("dropper").transform.localPosition);
			// Each drop is two pointer-downs followed by 1.1 s. After three rounds ThirdScreen,
			// the tray and the dropper are hidden and the needle tween has started.
			for (int drop = 1; drop <= 3; drop++) {
				Assert.True (O ("ThirdScreen").activeSelf);
				tools.dropperPointerDown (R ("dropper"));
				tools.dropperPointerDown (R ("dropper"));
				Host.Run (1.1f);
			}
			Assert.False (O ("ThirdScreen").activeSelf || O ("trayItems").activeSelf || Shown ("dropper"));
			Assert.True (O ("needle").GetComponent<TweenPosition> ().enabled);

			// The needle's y position 0.3 s after each of the four stitch colliders is touched.
			float[] rows = { 308, 146, 6, -129 };
			for (int stitch = 1; stitch <= 4; stitch++) {
				Trigger ("needle", "stichCollider" + stitch);
				Assert.Equal ("NotMove", O ("needle").tag);
				Host.Run (0.3f);
				Assert.Equal (rows[stitch - 1], O ("needle").transform.localPosition.y);
				Host.Run (0.8f);
				Assert.True (Shown ("Stich" + stitch));
			}
			Assert.True (O ("SurgeryPanel").activeSelf);
			// Three seconds after the fourth stitch the panel closes, the bandage is freed and the
			// hand hint shows.
			Host.Run (3f);
			Assert.False (O ("SurgeryPanel").activeSelf);
			Assert.Equal ("Untagged", O ("BandageButton").tag);
			Assert.True (Shown ("HandHint"));
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void BoneOrStitchOutOfOrderDoesNothing ()
		{
			// Character 3 with ThirdScreen open. Only bone1 is enabled, so bone2 and bone3 should
			// be ignored.
			Build (3, "SurgeryPanel", "ThirdScreen");
			Trigger ("Tool1clamp", "bone2");
			Trigger ("Tool1clamp", "bone3");
			// Stitch 2 before stitch 1 leaves the needle free.
			Trigger ("needle", "stichCollider2");
			Host.Run (2.1f);
			Assert.Equal ("Untagged", O ("Tool1clamp").tag);
			Assert.Equal ("Untagged", O ("needle").tag);
			Assert.NotNull (O ("bone2").GetComponent<BoxCollider2D> ());
			Assert.NotNull (O ("bone3").GetComponent<BoxCollider2D> ());
			// Stitch 2 touched right after stitch 1 is still not shown after 2.1 s.
			Trigger ("needle", "stichCollider1");
			Trigger ("needle", "stichCollider2");
			Host.Run (2.1f);
			Assert.True (Shown ("Stich1"));
			Assert.False (Shown ("Stich2"));
		}

		[Fact]
		public void LaserTweezerAndDropperCloseTheThroatScreenAndStartTheNeedle ()
		{
			Build (2, "SurgeryPanel");
			// Frees the camera directly, skipping the earlier surgery steps.
			O ("trayCamera").tag = "Untagged";
			Trigger ("trayCamera", "cameraCollider");
			Host.Run (1.1f);
			Assert.True (O ("ThroatScreen").activeSelf && Shown ("BoneTreatmentBg"));
			Assert.False (O ("ThirdScreen").activeSelf);

			tools.BeginDrag (R ("laserTrayThroat"));
			Assert.True (Shown ("movingLaserThroat"));
			// Ten passes over both dirt spots. The tweezer stays tagged "NotMove" until the last
			// pass has faded laserDirt2.
			for (int pass = 1; pass <= 10; pass++) {
				Assert.Equal ("NotMove", O ("tweezerTrayThroat").tag);
				Trigger ("movingLaserThroat", "laserDirt1");
				Trigger ("movingLaserThroat", "laserDirt2");
			}
			Assert.True (O ("laserDirt2").GetComponent<Image> ().fadeAlpha <= 0f);
			Assert.Equal ("Untagged", O ("tweezerTrayThroat").tag);
			// After 0.3 s the moving laser hides and the tray laser shows again.
			Host.Run (0.3f);
			Assert.False (Shown ("movingLaserThroat"));
			Assert.True (Shown ("laserTrayThroat"));

			tools.BeginDrag (R ("tweezerTrayThroat"));
			// Each bug is first parented to the tweezer, then to TrayThroat at x 95 * bug - 190,
			// which gives -95, 0 and 95, with y at 5.
			for (int bug = 1; bug <= 3; bug++) {
				Trigger ("tweezerTrayThroat", "tweezerDirt" + bug);
				Assert.Same (O ("tweezerTrayThroat").transform, O ("tweezerDirt" + bug).transform.parent);
				Trigger ("tweezerTrayThroat", "TrayThroat");
				Assert.Same (O ("TrayThroat").transform, O ("tweezerDirt" + bug).transform.parent);
				Assert.Equal (new Vector3 (95 * bug - 190, 5, 0), O ("tweezerDirt" + bug).transform.localPosition);
			}
			Assert.Equal ("Untagged", O ("tweezerTrayThroat").tag);
			// 0.6 s after the third bug the tweezer is tagged "NotMove" again.
			Host.Run (0.6f);
			Assert.Equal ("NotMove", O ("tweezerTrayThroat").tag);

			// Each drop takes 0.2 alpha; in float five leave a hair above 0, so the sixth clears a spot.
			collisionDetect detect = O ("dropperDirt1").GetComponent<collisionDetect> ();
			// One collisionDetect's dropperPointerDown is used for all three spots; each spot gets
			// six drops 0.35 s apart.
			for (int spot = 1; spot <= 3; spot++) {
				Assert.Equal ("Untagged", O ("dropperTrayThroat").tag);
				tools.BeginDrag (R ("dropperTrayThroat"));
				Assert.True (Shown ("movingDropperThroat"));
				Trigger ("movingDropperThroat", "dropperDirt" + spot);
				for (int drop = 1; drop <= 6; drop++) {
					detect.dropperPointerDown (R ("movingDropperThroat"));
					Host.Run (0.35f);
				}
				Assert.True (O ("dropperDirt" + spot).GetComponent<Image> ().fadeAlpha <= 0f);
				Host.Run (0.3f);
				Assert.False (Shown ("movingDropperThroat"));
			}
			// After the third spot the throat screen, tray and background close, and the needle
			// and the hand hint take over.
			Assert.False (O ("ThroatScreen").activeSelf || O ("trayItems").activeSelf || Shown ("BoneTreatmentBg"));
			Assert.True (O ("needle").GetComponent<TweenPosition> ().enabled);
			// The hint's target is bandageColl1's position offset by (102, -161).
			Assert.Equal (O ("bandageColl1").transform.localPosition + new Vector3 (102, -161, 0), O ("HandHint").GetComponent<TweenPosition> ().to);
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void SecondBugCannotBePickedWhileOneIsCarried ()
		{
			Build (2, "ThroatScreen");
			// Touching the tray with nothing carried does nothing.
			Trigger ("tweezerTrayThroat", "TrayThroat");
			Trigger ("tweezerTrayThroat", "tweezerDirt1");
			// With bug1 carried, bug2 is not picked and keeps no parent.
			Trigger ("tweezerTrayThroat", "tweezerDirt2");
			Assert.Null (O ("tweezerDirt2").transform.parent);
			// Dropping bug1 leaves one child on the tray, and bug2 can then be picked.
			Trigger ("tweezerTrayThroat", "TrayThroat");
			Assert.Equal (1, O ("TrayThroat").transform.childCount);
			Trigger ("tweezerTrayThroat", "tweezerDirt2");
			Assert.Same (O ("tweezerTrayThroat").transform, O ("tweezerDirt2").transform.parent);
		}
	}
}
