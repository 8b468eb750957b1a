/*
 * Tests of the doctor screen and its ten-step tool rows, run against a scene that OpenTreatment
 * builds from named objects. OpenTreatment also wires TouchTools' "…Button" fields by reflection
 * and gives every collider a collisionDetect that shares the checklist pulse and coin panel. Tests
 * drive tools through Use, which chains BeginDrag, Drag, Touch and EndDrag, and advance time with
 * Host. Done checks each finished step's shared result: star, tick, coin total and label, and the
 * next button's tag. Objects are looked up with GameObject.Find, so each name must be unique.
 * Helpers only hide images and tweens, never deactivate, so the objects can still be found.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class TreatmentTests : GameTest
	{
		/// <summary>
		/// The ten tool buttons in row order; at start only OxygenButton is tagged "Untagged".
		/// </summary>
		const string Buttons = "OxygenButton TweezerButton CottonButton SaniplastButton SprayButton InjectionButton HeartBeatButton XrayButton BandageButton SyrupButton";
		TouchTools tools;
		/// <summary>
		/// Ends up holding the last collisionDetect built in OpenTreatment's loop, the one on
		/// bandageColl3; the extras test calls its checklist button through it.
		/// </summary>
		collisionDetect detect;
		/// <summary>
		/// The checklist button's scale tween, shared by every collisionDetect through
		/// checkListButton.
		/// </summary>
		TweenScale pulse;

		/// <summary>
		/// The doctor screen (GamePlay1): every object TouchTools, collisionDetect and
		/// CharacterAnimInGameplay find by name, with the components they use. Images start hidden,
		/// tool buttons (all but oxygen locked) at x -200, each collider carries its collisionDetect.
		/// </summary>
		void OpenTreatment ()
		{
			Persistent ();
			// The "MainCamera" tag is what Camera.main searches for.
			new GameObject ("Main Camera", typeof (Camera)).tag = "MainCamera";
			Objects (Buttons + " ThroatButton LungsButton StomachButton ShockedtButton HeadShockedtButton SoundButton HomeButton Skeleton ToolHint EmptyBtn 20Coins CoinsPanel checklist ThroatTool BloodPressurePopup char_1_sad char_1_smile char_1_eyeclose bug1 bug2 bug3 Watch OxygenParticles");
			Objects ("tweezerGlass1 tweezerGlass2 tweezerGlass3 tweezerGlass4 tweezernail1 tweezernail2 tweezernail3 tweezernail4 tweezerStick1 tweezerStick2 tweezerStick3 tweezerStick4 brokenPiece1 brokenPiece2 brokenPiece3 brokenPiece4 CottonInjury1 CottonInjury2 CottonInjury3 CottonInjury4 PlsterInjury1 PlsterInjury2 PlsterInjury3 PlsterInjury4");
			Objects ("oxygenTick tweezerTick cottonTick plastTick showerTick injectionTick sethTick xrayTick syrupTick");
			Objects ("star1 star2 star3 star4 star5 star6 star7 star8 star9 star11 star11b star11c star12 sideLight", typeof (TweenScale));
			Objects ("HandHint blanket SthethoscopeMachine Laser ThroatScreen LungsScreen StomachScreen", typeof (TweenPosition));
			Objects ("oxygen tweezer Cotton SaniPlast spray Injection XrayScreen Sthethoscope bandage1 bandage2 bandage3 Spoon", typeof (BoxCollider2D));
			Objects ("SprayEffect CottonEffect TimerSound InjectionInsert", typeof (AudioSource));
			Objects ("ToolKit NextButton SettingButton", typeof (Button));
			Objects ("toolChecklistButton", typeof (Button), typeof (TweenScale));
			Objects ("StarParticles", typeof (ParticleSystem));
			Objects ("coinsQuantity", typeof (Text));
			// Each parent gets one child named after it plus "0", e.g. bug10, which the bug test
			// expects to show.
			Children (Buttons + " bug1 bug2 bug3 Watch", 1);
			// Three children each; Injection1 is the plunger the injection tests drag.
			Children ("Injection XrayScreen SthethoscopeMachine", 3);
			Children ("OxygenParticles", 2, typeof (ParticleSystem));
			Children ("spray", 1, typeof (ParticleSystem));
			Children ("Spoon", 1, typeof (TweenScale));
			// tweezer2 sits under tweezer with its collider off. The tests touch it on Tray and
			// expect its sprite to follow the wound type.
			Hide (UI ("tweezer2", GameObject.Find ("tweezer"), typeof (BoxCollider2D))).GetComponent<BoxCollider2D> ().enabled = false;
			foreach (string name in (Buttons + " ShockedtButton HeadShockedtButton").Split (' ')) {
				// Every button except oxygen starts tagged "NotMove" at x -200; ToolBoxInitiate is
				// expected to slide a row in to x 60.
				GameObject.Find (name).tag = name == "OxygenButton" ? "Untagged" : "NotMove";
				GameObject.Find (name).transform.localPosition = new Vector3 (-200, 0, 0);
			}
			// These start visible; PlsterInjury4 has to be on so the saniplast step can be seen
			// hiding it.
			foreach (string name in (Buttons + " bug1 bug2 bug3 PlsterInjury4").Split (' ')) Image (name).enabled = true;
			// The blanket's tween target: the first tap moves it to (0, -300), the next one back
			// to zero.
			GameObject.Find ("blanket").GetComponent<TweenPosition> ().to = new Vector3 (0, -300, 0);
			GameObject.Find ("checklist").transform.localScale = Vector3.zero;
			pulse = GameObject.Find ("toolChecklistButton").GetComponent<TweenScale> ();
			// Every trigger target gets a collisionDetect sharing the same pulse tween and
			// CoinsPanel.
			foreach (string name in "OxygenCollider InjuryCollider1 InjuryCollider2 InjuryCollider3 InjuryCollider4 Tray SprayDirt1 SprayDirt2 SprayDirt3 SprayDirt4 pimple1 SthethColl SpoonColl ThroatColl LungsAndStomachColl SkeletonColl1 SkeletonColl2 SkeletonColl3 bandageColl1 bandageColl2 bandageColl3".Split (' ')) {
				detect = UI (name, null, typeof (BoxCollider2D), typeof (collisionDetect)).GetComponent<collisionDetect> ();
				detect.checkListButton = pulse.gameObject;
				detect.CoinsPanel = GameObject.Find ("CoinsPanel");
				// The skeleton and bandage colliders wait for RandomDiseases to switch them on.
				detect.GetComponent<BoxCollider2D> ().enabled = !name.StartsWith ("SkeletonColl") && !name.StartsWith ("bandageColl");
			}
			Hide (GameObject.Find ("Tray").AddComponent<TweenPosition> ().gameObject);
			GameObject[] characters = new GameObject[3];
			// Three patients, each with a child "CharacterN0" holding seven SkinnedMeshRenderer
			// children. They start inactive; the extras test expects Character1 to be active after
			// start-up.
			for (int i = 0; i < 3; i++) {
				characters[i] = UI ("Character" + (i + 1));
				Children (characters[i].name, 1);
				Children (characters[i].name + "0", 7, typeof (SkinnedMeshRenderer));
				characters[i].SetActive (false);
			}
			GameObject canvas = new GameObject ("Canvas", typeof (RectTransform));
			tools = canvas.AddComponent<TouchTools> ();
			tools.exit = canvas.AddComponent<Exit> ();
			tools.exit.exitButtonGO = UI ("exitButton");
			// Fills each public TouchTools field whose name ends in "Button" with the object of
			// that name; with no match, GameObject.Find gives null.
			foreach (FieldInfo field in typeof (TouchTools).GetFields ()) {
				if (field.Name.EndsWith ("Button")) field.SetValue (tools, GameObject.Find (field.Name));
			}
			canvas.AddComponent<CharacterAnimInGameplay> ().character = characters;
			// One frame, so start-up code runs before a test acts.
			Host.Step ();
		}

		/// <summary>A hidden UI object for each name, with the given components.</summary>
		static void Objects (string names, params Type[] components)
		{
			// Hidden, not deactivated, so GameObject.Find still finds each one.
			foreach (string name in names.Split (' ')) Hide (UI (name, null, components));
		}

		/// <summary>Count hidden children of each named object, named after it: name + "0", name + "1"...</summary>
		static void Children (string parents, int count, params Type[] components)
		{
			foreach (string name in parents.Split (' ')) {
				// Child names are the parent's name plus the index: "Injection" gives Injection0
				// to Injection2.
				for (int i = 0; i < count; i++) Hide (UI (name + i, GameObject.Find (name), components));
			}
		}

		/// <summary>Hides the object's image and stops its tween, as the scene holds them until used.</summary>
		static GameObject Hide (GameObject go)
		{
			// Missing components make the check false, so objects without an Image or tween pass
			// through unchanged.
			if (go.GetComponent<Image> ()) go.GetComponent<Image> ().enabled = false;
			if (go.GetComponent<UITweener> ()) go.GetComponent<UITweener> ().enabled = false;
			return go;
		}

		static RectTransform Rect (string name) { return (RectTransform)GameObject.Find (name).transform; }

		/// <summary>As 2D physics does: the tool's trigger enters the target's, while both colliders are on.</summary>
		static void Touch (string tool, string target, int times = 1)
		{
			// Both colliders are checked before each repetition, so a stroke that disables either
			// collider turns the remaining strokes into no-ops. An unknown name throws a
			// NullReferenceException.
			for (int i = 0; i < times; i++) {
				BoxCollider2D a = GameObject.Find (tool).GetComponent<BoxCollider2D> (), b = GameObject.Find (target).GetComponent<BoxCollider2D> ();
				if (a && a.enabled && b && b.enabled) b.SendMessage ("OnTriggerEnter2D", a);
			}
		}

		/// <summary>A drag from a tool button: the tool is picked, dragged onto the target (its trigger enters it strokes times) and let go.</summary>
		void Use (string button, string tool, string target, int strokes = 1)
		{
			// The Host.Step after EndDrag lets the scripts react within a frame.
			RectTransform image = Rect (button);
			tools.BeginDrag (image);
			tools.Drag (image);
			Touch (tool, target, strokes);
			tools.EndDrag (image);
			Host.Step ();
		}

		/// <summary>A finished step: its star and tick show, coins and their label count on, the next tool unlocks.</summary>
		static void Done (string star, string tick, int coins, string next)
		{
			// The image name is the assertion message, so a failure shows which star or tick is
			// missing.
			Assert.True (Image (star).enabled, star);
			Assert.True (Image (tick).enabled, tick);
			Assert.Equal (coins, PlayerPrefs.GetInt ("TotalCoins"));
			// "00" pads to two digits: 20 gives "20"; 5 would give "05".
			Assert.Equal (coins.ToString ("00"), GameObject.Find ("coinsQuantity").GetComponent<Text> ().text);
			Assert.Equal ("Untagged", GameObject.Find (next).tag);
		}

		[Fact]
		public void FirstRowTreatsTheWoundStepByStep ()
		{
			OpenTreatment ();
			// After 2 s the toolkit button is disabled and the first row stands at x 60, from
			// oxygen at y -206 to spray at y -770. The first wound type is broken glass.
			tools.ToolBoxInitiate ();
			Host.Run (2f);
			Assert.False (GameObject.Find ("ToolKit").GetComponent<Button> ().interactable);
			Assert.Equal (new Vector3 (60, -206, 0), Rect ("OxygenButton").localPosition);
			Assert.Equal (new Vector3 (60, -770, 0), Rect ("SprayButton").localPosition);
			Assert.Equal (1, PlayerPrefs.GetInt ("RandomDisease"));
			Assert.Equal ("broken-glass", Image ("brokenPiece1").sprite.name);
			Assert.True (Image ("tweezerGlass4").enabled);

			// Oxygen tags its button "NotMove" at once. After 3.4 s the step is done: 20 coins and
			// the tweezer freed.
			Use ("OxygenButton", "oxygen", "OxygenCollider");
			Assert.Equal ("NotMove", GameObject.Find ("OxygenButton").tag);
			Host.Run (3.4f);
			Done ("star1", "oxygenTick", 20, "TweezerButton");

			// For each wound the tweezer hides the glass, and tweezer2 touching the tray shows the
			// piece there after 0.9 s.
			for (int i = 1; i <= 4; i++) {
				Use ("TweezerButton", "tweezer", "InjuryCollider" + i);
				Assert.False (Image ("tweezerGlass" + i).enabled);
				Touch ("tweezer2", "Tray");
				Host.Run (0.9f);
				Assert.True (Image ("brokenPiece" + i).enabled);
			}
			Done ("star2", "tweezerTick", 40, "CottonButton");

			// Eleven strokes on each injury fade the cotton patches fully.
			for (int i = 1; i <= 4; i++) Use ("CottonButton", "Cotton", "InjuryCollider" + i, 11);
			Assert.True (Image ("CottonInjury4").fadeAlpha <= 0f);
			Host.Run (0.4f);
			Done ("star3", "cottonTick", 60, "SaniplastButton");

			// Each plaster is given 2.2 s before the next.
			for (int i = 1; i <= 4; i++) {
				Use ("SaniplastButton", "SaniPlast", "InjuryCollider" + i);
				Host.Run (2.2f);
			}
			Assert.False (Image ("PlsterInjury4").enabled);
			Done ("star4", "plastTick", 80, "SprayButton");

			// Eleven strokes per dirt spot, then 0.4 s, finish the row at 100 coins and show the
			// next button.
			for (int i = 1; i <= 4; i++) Use ("SprayButton", "spray", "SprayDirt" + i, 11);
			Host.Run (0.4f);
			Done ("star5", "showerTick", 100, "InjectionButton");
			Assert.True (Image ("NextButton").enabled);
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void EachSessionShowsTheNextWoundTypeAndItsPiecesArePicked ()
		{
			OpenTreatment ();
			Host.Run (0.2f);
			string[] pieces = { "tweezernail", "tweezerStick" }, sprites = { "nail", "stick" };
			for (int i = 0; i < 2; i++) {
				// Each new TouchTools moves RandomDisease on: 1 becomes 2, then 0, which is (i +
				// 2) % 3 for i = 0 and 1.
				new GameObject ("NextSession").AddComponent<TouchTools> ();
				Host.Run (0.2f);
				Assert.Equal ((i + 2) % 3, PlayerPrefs.GetInt ("RandomDisease"));
				Assert.Equal (sprites[i], Image ("brokenPiece4").sprite.name);
				Assert.True (Image (pieces[i] + 4).enabled);
				// Direct touches work because the tweezer's collider is on; tweezer2's sprite
				// follows the wound as tweezer-2 and then tweezer-3.
				Touch ("tweezer", "InjuryCollider" + (i + 1));
				Assert.False (Image (pieces[i] + (i + 1)).enabled);
				Assert.Equal ("tweezer-" + (i + 2), Image ("tweezer2").sprite.name);
				Touch ("tweezer2", "Tray");
				Host.Run (0.9f);
			}
			// Any other value shows no wound and stays.
			PlayerPrefs.SetInt ("RandomDisease", 5);
			new GameObject ("NextSession").AddComponent<TouchTools> ();
			Host.Run (0.2f);
			Assert.Equal (5, PlayerPrefs.GetInt ("RandomDisease"));
		}

		[Fact]
		public void LockedToolsAndCleanInjuriesIgnoreInput ()
		{
			OpenTreatment ();
			Host.mousePosition = new Vector3 (100, 100, 0);
			RectTransform tweezerButton = Rect ("TweezerButton");
			// A full drag on the still-tagged tweezer button leaves the tweezer hidden at the
			// origin and the button sprite unset.
			tools.BeginDrag (tweezerButton);
			tools.Drag (tweezerButton);
			tools.EndDrag (tweezerButton);
			Assert.False (Image ("tweezer").enabled);
			Assert.Equal (Vector3.zero, GameObject.Find ("tweezer").transform.position);
			Assert.Null (Image ("TweezerButton").sprite);

			// Eleven strokes clean injury 1 without any drag.
			Touch ("Cotton", "InjuryCollider1", 11);
			float alpha = Image ("CottonInjury1").fadeAlpha;
			Assert.True (alpha <= 0f);
			// Further strokes on a clean injury change nothing, and one clean injury earns no
			// star.
			Touch ("Cotton", "InjuryCollider1", 3);
			Host.Run (0.5f);
			Assert.Equal (alpha, Image ("CottonInjury1").fadeAlpha);
			Assert.False (Image ("star3").enabled);
		}

		[Fact]
		public void SecondRowTreatsAndEndsOnTheFinalScreen ()
		{
			OpenTreatment ();
			tools.ToolBoxInitiate ();
			Host.Run (2f);
			GameObject.Find ("InjectionButton").tag = "Untagged";   // as the spray step leaves it
			// The next-button click slides the first row out to x -200 and the second row in, from
			// injection at y -206 to syrup at y -770.
			tools.NextButtonClick (Rect ("NextButton"));
			Host.Run (2.5f);
			Assert.False (GameObject.Find ("NextButton").GetComponent<Button> ().interactable);
			Assert.Equal (new Vector3 (-200, 0, 0), Rect ("SprayButton").localPosition);
			Assert.Equal (new Vector3 (60, -206, 0), Rect ("InjectionButton").localPosition);
			Assert.Equal (new Vector3 (60, -770, 0), Rect ("SyrupButton").localPosition);

			Use ("InjectionButton", "Injection", "pimple1");
			RectTransform plunger = Rect ("Injection1");
			// Drags the plunger 160 pixels down. It should stop at -140 and clear the pimple, and
			// 0.4 s later the syringe is destroyed.
			for (int y = 0; y < 160; y++) {
				Host.mousePosition = new Vector3 (0, -y, 0);
				tools.injectionFillingDrag (plunger);
			}
			Assert.Equal (-140f, plunger.localPosition.y);
			Assert.False (Image ("pimple1").enabled);
			Host.Run (0.4f);
			Assert.Null (GameObject.Find ("Injection"));
			// This row starts from zero coins here, so the first star brings 20.
			Done ("star6", "injectionTick", 20, "HeartBeatButton");

			// After 1.2 s the machine shows a stethoscope sprite. After 3.5 s more it has slid to
			// (600, -279).
			Use ("HeartBeatButton", "Sthethoscope", "SthethColl");
			Host.Run (1.2f);
			Assert.StartsWith ("stathescope-", Image ("SthethoscopeMachine1").sprite.name);
			Host.Run (3.5f);
			Assert.Equal (new Vector3 (600, -279, 0), Rect ("SthethoscopeMachine").localPosition);
			Done ("star9", "sethTick", 40, "XrayButton");

			// The X-ray shows the first skeleton sprite and the laser. After 2.5 s it is destroyed
			// and sideLight pulses, tagged "Untagged".
			Use ("XrayButton", "XrayScreen", "SkeletonColl1");
			Assert.Equal ("skeleton_image1", Image ("Skeleton").sprite.name);
			Assert.True (Image ("Laser").enabled);
			Host.Run (2.5f);
			Assert.Null (GameObject.Find ("XrayScreen"));
			Assert.True (GameObject.Find ("sideLight").GetComponent<TweenScale> ().enabled);
			Done ("star7", "xrayTick", 60, "sideLight");

			GameObject.Find ("BandageButton").tag = "Untagged";   // as the stitches leave it
			// The bandage should snap to (-27, -526) and hide after 2.1 s, giving star8 and 80
			// coins.
			Use ("BandageButton", "bandage2", "bandageColl1");
			Assert.Equal (new Vector3 (-27, -526, 0), Rect ("bandage2").localPosition);
			Host.Run (2.1f);
			Assert.False (Image ("bandage2").enabled);
			Assert.True (Image ("star8").enabled);
			Assert.Equal ("80", GameObject.Find ("coinsQuantity").GetComponent<Text> ().text);
			Assert.Equal ("Untagged", GameObject.Find ("SyrupButton").tag);

			// The syrup unlocks the next patient and destroys the hand hint at once. After 2.4 s
			// the total is 100, and FinalScreen loads within 3.6 s more.
			Use ("SyrupButton", "Spoon", "SpoonColl");
			Assert.Equal (1, PlayerPrefs.GetInt ("UnlockCharacters"));
			Assert.Null (GameObject.Find ("HandHint"));
			Host.Run (2.4f);
			Assert.True (Image ("star12").enabled);
			Assert.True (Image ("syrupTick").enabled);
			Assert.Equal (100, PlayerPrefs.GetInt ("TotalCoins"));
			Assert.True (Host.RunUntil (() => Application.loadedLevelName == "FinalScreen", 3.6f));
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void PatientThreesBandageGoesOnHerOwnCollider ()
		{
			// Set before OpenTreatment, so start-up picks patient 3; her face objects are added
			// afterwards.
			StaticVariables.CharacterSelect = 3;
			OpenTreatment ();
			Objects ("char_3_sad char_3_smile char_3_eyeclose");
			Host.Run (0.2f);
			GameObject.Find ("BandageButton").tag = "Untagged";   // as the stitches leave it
			// bandage1 on bandageColl3 snaps to (-87, -158.4). The syrup stays tagged "NotMove"
			// until 2.1 s have passed.
			Use ("BandageButton", "bandage1", "bandageColl3");
			Assert.Equal (new Vector3 (-87, -158.4f, 0), Rect ("bandage1").localPosition);
			Assert.True (Image ("star8").enabled);
			Assert.Equal (20, PlayerPrefs.GetInt ("TotalCoins"));
			Assert.Equal ("NotMove", GameObject.Find ("SyrupButton").tag);
			Host.Run (2.1f);
			Assert.Equal ("Untagged", GameObject.Find ("SyrupButton").tag);
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void InjectionWaitsForTheNeedleAndReplaysUnlockNothing ()
		{
			OpenTreatment ();
			RectTransform plunger = Rect ("Injection1");
			// Without the syringe on the pimple, the plunger drag leaves it at 0 and gives no
			// star.
			for (int y = 0; y < 160; y++) {
				Host.mousePosition = new Vector3 (0, -y, 0);
				tools.injectionFillingDrag (plunger);
			}
			Host.Run (0.5f);
			Assert.Equal (0f, plunger.localPosition.y);
			Assert.True (Image ("pimple1").enabled);
			Assert.False (Image ("star6").enabled);

			// Syrup for patient 1 once patient 2 is unlocked unlocks no further.
			PlayerPrefs.SetInt ("UnlockCharacters", 2);
			Touch ("Spoon", "SpoonColl");
			Assert.Equal (2, PlayerPrefs.GetInt ("UnlockCharacters"));
		}

		[Fact]
		public void ExtrasFacesChecklistBlanketBugsSettingsAndHome ()
		{
			// Saved checks set before start-up; the test expects star11b, not star11, after the
			// bugs.
			PlayerPrefs.SetInt ("InnerDiseaseCheck", 2);
			PlayerPrefs.SetInt ("HeartBeatCheck", 1);
			OpenTreatment ();
			// After 1.2 s patient 1 is active with eyes closed, and the checklist button pulses.
			Host.Run (1.2f);
			Assert.NotNull (GameObject.Find ("Character1"));
			Assert.True (Image ("char_1_eyeclose").enabled);
			Assert.True (pulse.enabled);
			StaticVariables.sadAnimationBool = StaticVariables.smileAnimationBool = true;
			// With both flags set, the sad face shows within 3 s and the smile within 3.2 s after
			// that.
			Assert.True (Host.RunUntil (() => Image ("char_1_sad").enabled, 3f));
			Assert.False (Image ("char_1_smile").enabled);
			Assert.True (Host.RunUntil (() => Image ("char_1_smile").enabled, 3.2f));

			// The pulse that started with the smile ends; the open checklist then keeps the button still.
			Host.Run (0.8f);
			// detect is bandageColl3's component; the click passes no object.
			detect.ToolCheckButtonClick (null);
			Host.Run (0.4f);
			Assert.True (Image ("CoinsPanel").enabled);
			Assert.Equal (1f, GameObject.Find ("checklist").transform.localScale.x, 3);
			// While the checklist is open the pulse stays off for 7 s; closing it restarts the
			// pulse within 1.5 s.
			Assert.False (Host.RunUntil (() => pulse.enabled, 7f));
			detect.ToolCheckButtonClick (null);
			Host.Run (0.4f);
			Assert.Equal (Vector3.zero, GameObject.Find ("checklist").transform.localScale);
			Assert.False (Image ("CoinsPanel").enabled);
			Assert.True (Host.RunUntil (() => pulse.enabled, 1.5f));

			RectTransform blanket = Rect ("blanket");
			// Taps alternate the blanket between its target and zero. The third tap leaves it
			// moving forward, which is why BlanketForwardMove is still true before Home.
			tools.BlanketPointerDown (blanket);
			Host.Run (1.1f);
			Assert.Equal (new Vector3 (0, -300, 0), blanket.localPosition);
			tools.BlanketPointerDown (blanket);
			Host.Run (1.1f);
			Assert.Equal (Vector3.zero, blanket.localPosition);
			tools.BlanketPointerDown (blanket);

			// Blend shape 53 is set on the seventh mesh so the test can show that removing the
			// bugs resets it to 0.
			GameObject.Find ("Character10").transform.GetChild (6).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (53, 100);
			// Each bug tap hides the bug and shows its child.
			for (int i = 1; i <= 3; i++) {
				tools.BugPointerDown (Rect ("bug" + i));
				Assert.False (Image ("bug" + i).enabled);
				Assert.True (Image ("bug" + i + "0").enabled);
			}
			// After 2.1 s the syrup is freed and ThroatColl's collisionDetect is removed.
			Host.Run (2.1f);
			Assert.True (Image ("star11b").enabled);
			Assert.False (Image ("star11").enabled);
			Assert.Equal ("Untagged", GameObject.Find ("SyrupButton").tag);
			Assert.Null (GameObject.Find ("ThroatColl").GetComponent<collisionDetect> ());
			Assert.Equal (0f, GameObject.Find ("Character10").transform.GetChild (6).GetComponent<SkinnedMeshRenderer> ().GetBlendShapeWeight (53));

			// Only the shock button is freed; the head shock button stays tagged "NotMove".
			tools.BloodPressureOkBtn ();
			Assert.Null (GameObject.Find ("BloodPressurePopup"));
			Assert.Equal ("Untagged", GameObject.Find ("ShockedtButton").tag);
			Assert.Equal ("NotMove", GameObject.Find ("HeadShockedtButton").tag);

			Button setting = GameObject.Find ("SettingButton").GetComponent<Button> ();
			// The settings button is disabled during the 0.5 s slide that spreads Home and Sound
			// to y -125 and -249; a second click brings both back to zero.
			tools.settingBtnClick ();
			Assert.False (setting.interactable);
			Host.Run (0.5f);
			Assert.True (setting.interactable);
			Assert.Equal (new Vector3 (0, -125, 0), Rect ("HomeButton").localPosition);
			Assert.Equal (new Vector3 (0, -249, 0), Rect ("SoundButton").localPosition);
			tools.settingBtnClick ();
			Host.Run (0.7f);
			Assert.Equal (Vector3.zero, Rect ("HomeButton").localPosition);
			Assert.Equal (Vector3.zero, Rect ("SoundButton").localPosition);

			AudioSource music = GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ();
			Assert.Equal ("sound_on", Image ("SoundButton").sprite.name);
			// music.played records the calls made on the source. Turning the sound off pauses it
			// and saves Music as 1; turning it on plays it and saves 0.
			tools.musicButton (Rect ("SoundButton"));
			Assert.Equal ("Pause", music.played[music.played.Count - 1]);
			Assert.Equal ("sound_off", Image ("SoundButton").sprite.name);
			Assert.Equal (1, PlayerPrefs.GetInt ("Music"));
			tools.musicButton (Rect ("SoundButton"));
			Assert.True (music.isPlaying);
			Assert.Equal (0, PlayerPrefs.GetInt ("Music"));

			Assert.True (StaticVariables.BlanketForwardMove);
			Assert.False (Exit.stopAtLoading);
			// Home clears the blanket flag, sets Exit.stopAtLoading and loads SelectionScene on
			// the next step.
			tools.HomeButtonClick ();
			Host.Step ();
			Assert.Equal ("SelectionScene", Application.loadedLevelName);
			Assert.False (StaticVariables.BlanketForwardMove);
			Assert.True (Exit.stopAtLoading);
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void BlanketIgnoresTapsWhileMovingAndGivesWayToTools ()
		{
			OpenTreatment ();
			RectTransform blanket = Rect ("blanket");
			tools.BlanketPointerDown (blanket);
			Host.Run (0.5f);
			// A tap 0.5 s into the move is ignored, so the blanket still ends at (0, -300), moving
			// forward.
			tools.BlanketPointerDown (blanket);
			Host.Run (0.6f);
			Assert.Equal (new Vector3 (0, -300, 0), blanket.localPosition);
			Assert.True (StaticVariables.BlanketForwardMove);
			// Starting a tool drag sends the blanket back. The tap during that move is ignored,
			// and it ends at zero with the flag cleared.
			tools.BeginDrag (Rect ("OxygenButton"));
			Host.Run (0.5f);
			tools.BlanketPointerDown (blanket);
			Host.Run (0.6f);
			Assert.Equal (Vector3.zero, blanket.localPosition);
			Assert.False (StaticVariables.BlanketForwardMove);
		}
	}
}
