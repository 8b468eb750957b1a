/*
 * Drives the two mini-games and a few small scene scripts through the test host, step by step, and
 * checks physics, scores, stored preferences and scene loads. Each Open helper builds one scene
 * from bare game objects and runs one step so the scripts start. The tests then change input,
 * colliders or time and assert on transforms, texts and PlayerPrefs. The fields hold the objects
 * that the current test's Open call made, so a test should read only the ones its own call set.
 * The constructor and Dispose put back wall.x and the screenshot folder, and Dispose removes any
 * temporary screenshot folder.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class MiniGameTests : GameTest, IDisposable
	{
		GameObject player, platform, panel;
		Rigidbody body;
		touchbutton buttons;
		Ball ball;
		gui2 gui;
		string folder;

		/// <summary>
		/// xUnit builds a new instance for each test, so these resets run before every test and
		/// keep one test's leftover static state from shifting the next.
		/// </summary>
		public MiniGameTests ()
		{
			wall.x = 0f;
			Host.screenshotFolder = ".";
		}

		/// <summary>
		/// Runs after each test. Only OpenCapture sets folder, so the other tests skip the delete.
		/// </summary>
		public void Dispose ()
		{
			Host.screenshotFolder = ".";
			if (folder != null) Directory.Delete (folder, true);
		}

		/// <summary>
		/// Reads the text that a named object's Text component currently shows, such as "01".
		/// </summary>
		static string Shown (string name) { return GameObject.Find (name).GetComponent<Text> ().text; }

		/// <summary>The Jumpgame scene: a player above a wide platform, score texts, the game over panel and the buttons.</summary>
		void OpenJumpgame ()
		{
			// A platform 40 wide at y -2 stays under the player across the x range of about ±9.25
			// that these tests reach.
			player = new GameObject ("Player", typeof (Rigidbody), typeof (Playermovement), typeof (Wrap));
			body = player.GetComponent<Rigidbody> ();
			platform = new GameObject ("Platform", typeof (Collider));
			platform.transform.position = new Vector3 (0, -2, 0);
			platform.transform.localScale = new Vector3 (40, 1, 1);
			foreach (string name in new[] { "ScoreText", "HighScoreText", "GamePlayScore", "HighScore" }) UI (name, null, typeof (Text));
			new GameObject ("Score", typeof (scoreText));
			panel = UI ("gameOverPanel");
			// The panel starts hidden, and the tests use its activeSelf as the game over signal.
			panel.SetActive (false);
			Script<scoring> (null, null, panel);
			Script<GameGUI> ("GUI", g => { g.gameOverPanel = panel; g.fallDistance = 8; });
			buttons = Script<touchbutton> ("Buttons", t => { t.resume = UI ("resume"); t.replay = UI ("replay"); t.homeBtn1 = UI ("home"); });
			Host.Step ();
		}

		[Fact]
		public void JumpBouncesMovesWrapsCollectsAndAFallEndsTheRun ()
		{
			OpenJumpgame ();
			int bounces = 0;
			float top = 0, bottom = 0;
			// Counts a bounce when the upward speed rises by more than 5 in a single step. Over
			// 180 steps the test expects exactly two bounces, a peak between 5 and 7 and a lowest
			// point between -1.5 and -0.5.
			for (int i = 0; i < 180; i++) {
				float rising = body.velocity.y;
				Host.Step ();
				if (body.velocity.y > rising + 5) bounces++;
				top = Math.Max (top, player.transform.position.y);
				bottom = Math.Min (bottom, player.transform.position.y);
			}
			Assert.Equal (2, bounces);
			Assert.InRange (top, 5f, 7f);
			Assert.InRange (bottom, -1.5f, -0.5f);

			// Ten steps of x acceleration 1 and then two steps with no tilt are expected to leave
			// the player at x 9.25.
			Host.acceleration = new Vector3 (1, 0, 0);
			Host.Step (10);
			Host.acceleration = Vector3.zero;
			Host.Step (2);
			Assert.Equal (9.25f, player.transform.position.x, 3);
			// One step of left input and then two idle steps are expected to give -9.25, the
			// mirror of the earlier 9.25.
			Host.SetAxis ("Horizontal", -1);
			Host.Step ();
			Host.SetAxis ("Horizontal", 0);
			Host.Step (2);
			Assert.Equal (-9.25f, player.transform.position.x, 3);

			// Starting the stored total at 5 shows that the pickup adds to it (5 to 6), while the
			// run score reads "01".
			PlayerPrefs.SetInt ("TotalCoins", 5);
			Collect ();
			Host.Step ();
			Assert.Null (GameObject.Find ("Coin"));
			Assert.Equal (6, PlayerPrefs.GetInt ("TotalCoins"));
			Assert.Equal ("01", Shown ("ScoreText"));

			// Removing the platform lets the player fall. The visible panel, the disabled movement
			// and a best of 1 mark the end of the run, and the best text is read one step later.
			platform.SetActive (false);
			Assert.True (Host.RunUntil (() => panel.activeSelf, 5f));
			Assert.False (player.GetComponent<Playermovement> ().enabled);
			Assert.Equal (1, PlayerPrefs.GetInt ("BestScorePlatforms"));
			Host.Step ();
			Assert.Equal ("01", Shown ("HighScoreText"));

			// The HighScore image is expected off at once, while the reload only shows after the
			// next step.
			buttons.ReplayGame ();
			Assert.False (Image ("HighScore").enabled);
			Host.Step ();
			Assert.Equal ("Jumpgame", Application.loadedLevelName);
			Assert.Equal ("", Errors ());
		}

		/// <summary>The player's trigger enters a coin placed away from the platforms.</summary>
		void Collect ()
		{
			// Placed at x 50, clear of the platform, so only the sent trigger message collects it.
			GameObject coin = new GameObject ("Coin", typeof (Collider));
			coin.tag = "Coin";
			coin.transform.position = new Vector3 (50, 0, 0);
			player.SendMessage ("OnTriggerEnter", coin.GetComponent<Collider> ());
		}

		[Fact]
		public void JumpReplayCountsOnlyItsOwnCoins ()
		{
			// Three coins give a best of 3 in the first run. After replay the scene is rebuilt and
			// the score text must read "00" again.
			OpenJumpgame ();
			for (int i = 0; i < 3; i++) Collect ();
			platform.SetActive (false);
			Assert.True (Host.RunUntil (() => panel.activeSelf, 3f));
			Assert.Equal (3, PlayerPrefs.GetInt ("BestScorePlatforms"));

			buttons.ReplayGame ();
			Host.Step ();
			OpenJumpgame ();
			Assert.Equal ("00", Shown ("ScoreText"));
			// One coin in the second run leaves the best at 3, while the coin total adds both runs
			// up to 4.
			Collect ();
			platform.SetActive (false);
			Assert.True (Host.RunUntil (() => panel.activeSelf, 3f));
			Assert.Equal ("01", Shown ("ScoreText"));
			Assert.Equal (3, PlayerPrefs.GetInt ("BestScorePlatforms"));
			Assert.Equal (4, PlayerPrefs.GetInt ("TotalCoins"));
		}

		[Fact]
		public void NoJumpWhileRisingOrInTheAir ()
		{
			OpenJumpgame ();
			// At y -1 and rising at 3, one step should lower the speed only a little, so no bounce
			// fires while the player moves up.
			player.transform.position = new Vector3 (0, -1, 0);
			body.velocity = new Vector3 (0, 3, 0);
			Host.Step ();
			Assert.InRange (body.velocity.y, 2f, 3f);

			// Dropped from rest at y 4, the player's speed must first pass 10 near the platform
			// and not in mid-air, so y is between -1.5 and -0.2 at that moment.
			player.transform.position = new Vector3 (0, 4, 0);
			body.velocity = Vector3.zero;
			Assert.True (Host.RunUntil (() => body.velocity.y > 10, 2f));
			Assert.InRange (player.transform.position.y, -1.5f, -0.2f);
		}

		[Fact]
		public void JumpBestIsKeptUnlessBeaten ()
		{
			// A stored best of 4 against a run that ends with 0 coins: the text shows the stored
			// best and the preference is not lowered.
			PlayerPrefs.SetInt ("BestScorePlatforms", 4);
			OpenJumpgame ();
			platform.SetActive (false);
			Assert.True (Host.RunUntil (() => panel.activeSelf, 3f));
			Host.Step ();
			Assert.Equal ("04", Shown ("HighScoreText"));
			Assert.Equal (4, PlayerPrefs.GetInt ("BestScorePlatforms"));
		}

		[Fact]
		public void JumpPauseResumeAndHome ()
		{
			OpenJumpgame ();
			// The tilt is set before pausing, and x staying 0 for three steps shows that the pause
			// holds the player.
			Resume resume = new GameObject ("Resume", typeof (Resume)).GetComponent<Resume> ();
			Host.acceleration = new Vector3 (1, 0, 0);
			buttons.Pause ();
			Playermovement.PP.pause_player ();
			Host.Step (3);
			Assert.True (buttons.replay.activeSelf);
			Assert.Equal (0f, player.transform.position.x);

			resume.wait ();
			Host.Step (3);
			Assert.False (buttons.resume.activeSelf);
			Assert.Equal (-3f, player.transform.position.x, 3);

			// The next call only rearms the toggle: the menu and the player stay as they are.
			buttons.Pause ();
			Playermovement.PP.pause_player ();
			resume.wait ();
			Assert.True (buttons.homeBtn1.activeSelf);
			Assert.False (player.GetComponent<Playermovement> ().enabled);
			// After the rearmed sequence above, the second wait is what brings movement back.
			resume.wait ();
			Assert.True (player.GetComponent<Playermovement> ().enabled);

			// Before MiniGameCallFrom is set to 2, Home loads no scene and the level name stays
			// empty. With 2 it loads build index 2 and clears the caller back to 0.
			buttons.HomeButton ();
			Host.Step ();
			Assert.Equal ("", Application.loadedLevelName);
			StaticVariables.MiniGameCallFrom = 2;
			buttons.HomeButton ();
			Host.Step ();
			Assert.Equal (2, Application.loadedLevel);
			Assert.Equal (0, StaticVariables.MiniGameCallFrom);
		}

		/// <summary>The Breakout scene: game, paddle, live score, game over popup with its texts, buttons and the ball.</summary>
		void OpenBreakout (float limit)
		{
			// The limit sets the ball's loss line. -1000 leaves room to play, while 100 ends the
			// game in the opening step, as the best-score test shows.
			new GameObject ("Game", typeof (BreakoutGame));
			new GameObject ("Paddle", typeof (Paddle));
			UI ("ScoreText", null, typeof (Text), typeof (scoringCount));
			GameObject pop = UI ("GameOverPop");
			UI ("ScoreText1", pop, typeof (Text));
			UI ("BestScore", pop, typeof (Text));
			pop.SetActive (false);
			gui = Script<gui2> ("GUI", g => { g.resume = UI ("resume"); g.replay = UI ("replay"); g.home = UI ("home"); g.GameOverPop = pop; });
			// The ball's speed is bounded by 400 and 600. Gravity is turned off so the z velocity
			// checks see no downward pull.
			ball = Script<Ball> (null, b => { b.maxVelocity = 600; b.minVelocity = 400; b.limit = limit; }, new GameObject ("Ball", typeof (Rigidbody)));
			body = ball.GetComponent<Rigidbody> ();
			body.useGravity = false;
			Host.Step ();
		}

		[Fact]
		public void BreakoutHitsScoreSpeedUpAndALostBallEndsTheGame ()
		{
			OpenBreakout (-1000);
			// The ball starts at -500 on z. Speeds outside the bounds are clamped on the next step
			// while the sign is kept: -1200 becomes -600 and -100 becomes -400.
			Assert.Equal (new Vector3 (0, 0, -500), body.velocity);
			body.velocity = new Vector3 (0, 0, -1200);
			Host.Step ();
			Assert.Equal (new Vector3 (0, 0, -600), body.velocity);
			body.velocity = new Vector3 (0, 0, -100);
			Host.Step ();
			Assert.Equal (new Vector3 (0, 0, -400), body.velocity);

			// One Collision built on the ball's body is reused for every object hit below.
			Collision hit = new Collision (body);
			GameObject brick = new GameObject ("dBrick", typeof (dBrick));
			// A block hit removes the block, turns -400 into -404 and moves the limit from -1000
			// to -994. Each hit so far adds 4 to speed and 6 to the limit. The paddle also moves
			// to z 6 and the score reads "01".
			new GameObject ("Block", typeof (Block)).SendMessage ("OnCollisionEnter", hit);
			Host.Step ();
			Assert.Null (GameObject.Find ("Block"));
			Assert.Equal (-404f, body.velocity.z, 3);
			Assert.Equal (-994f, ball.limit);
			Assert.Equal (6f, Paddle.PP.transform.position.z);
			Assert.Equal ("01", Shown ("ScoreText"));
			// The dBrick takes two hits: it is still there before each one and gone after both.
			// Three hits in all give min 412, max 612 and limit -982.
			for (int i = 0; i < 2; i++) {
				Assert.NotNull (GameObject.Find ("dBrick"));
				brick.SendMessage ("OnCollisionEnter", hit);
				Host.Step ();
			}
			Assert.Null (GameObject.Find ("dBrick"));
			Assert.Equal (new[] { 412f, 612f, -982f }, new[] { ball.minVelocity, ball.maxVelocity, ball.limit });
			Assert.Equal ("03", Shown ("ScoreText"));

			// The wall keeps the ball's z; level and levelUp then each push it 2 further toward the loss line.
			new GameObject ("wall", typeof (wall)).SendMessage ("OnCollisionEnter", hit);
			Host.Step (2);
			new GameObject ("level", typeof (level), typeof (levelUp)).SendMessage ("OnCollisionEnter", hit);
			Assert.Equal (-416f, body.velocity.z, 3);

			// Pausing sets time scale 0, and with the tilt on, the paddle stays at x 0 until
			// resume. One step after resume it moves to 1.
			new GameObject ("pause", typeof (pause)).GetComponent<pause> ().stop ();
			Host.acceleration = new Vector3 (1, 0, 0);
			Host.Step ();
			Assert.Equal (0f, Time.timeScale);
			Assert.True (gui.replay.activeSelf);
			Assert.Equal (0f, Paddle.PP.transform.position.x);
			new GameObject ("resume", typeof (resume)).GetComponent<resume> ().wait ();
			Host.Step ();
			Assert.Equal (1f, Time.timeScale);
			Assert.False (gui.resume.activeSelf);
			Assert.Equal (1f, Paddle.PP.transform.position.x);

			// Left alone, the ball crosses the limit within five seconds. It is destroyed, the
			// popup shows 3 as both score and best, and the best is stored.
			Assert.True (Host.RunUntil (() => gui.GameOverPop.activeSelf, 5f));
			Assert.Null (GameObject.Find ("Ball"));
			Assert.Equal ("03", Shown ("ScoreText1"));
			Assert.Equal ("03", Shown ("BestScore"));
			Assert.Equal (3, PlayerPrefs.GetInt ("BestScoreBreakGame"));
			gui.ReplayButton ();
			Host.Step ();
			Assert.Equal ("Breakout", Application.loadedLevelName);
			Assert.Equal ("", Errors ());
		}

		[Fact]
		public void BreakoutBestScoreIsStoredOnlyWhenBeaten ()
		{
			// A limit of 100 ends the game in the opening step with a score of 0. The stored best
			// of 10 stays and is the one shown.
			PlayerPrefs.SetInt ("BestScoreBreakGame", 10);
			OpenBreakout (100);
			Assert.True (gui.GameOverPop.activeSelf);
			Assert.Equal ("00", Shown ("ScoreText1"));
			Assert.Equal ("10", Shown ("BestScore"));
			Assert.Equal (10, PlayerPrefs.GetInt ("BestScoreBreakGame"));
		}

		void OpenCapture ()
		{
			// Each capture test writes into its own temporary folder, which Dispose deletes.
			folder = Directory.CreateTempSubdirectory ().FullName;
			Host.screenshotFolder = folder;
			// An 8x6 screen should produce a 32x24 image, four times each side.
			Host.SetScreen (8, 6);
			new GameObject ("Capture", typeof (CaptureScreen));
			Host.Step ();
		}

		[Fact]
		public void KeyKSavesScreenshotsAtFourTimesTheScreen ()
		{
			// The stored counter 5 names the first file Screenshot5.png.
			PlayerPrefs.SetInt ("Screenshot", 5);
			OpenCapture ();
			Host.PressKey (KeyCode.K);
			Host.Step ();
			// In a PNG, the IHDR width and height are big-endian 32-bit values at bytes 16 and 20,
			// after the 8-byte signature and the chunk's length and type.
			byte[] png = File.ReadAllBytes (Path.Combine (folder, "Screenshot5.png"));
			Assert.Equal (32, BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (16)));
			Assert.Equal (24, BinaryPrimitives.ReadInt32BigEndian (png.AsSpan (20)));

			// After another scene loads, K still writes Screenshot6.png, and the counter ends at
			// 7, one past each shot.
			Application.LoadLevel ("Breakout");
			Host.Step ();
			Host.PressKey (KeyCode.K);
			Host.Step ();
			Assert.True (File.Exists (Path.Combine (folder, "Screenshot6.png")));
			Assert.Equal (7, PlayerPrefs.GetInt ("Screenshot"));
		}

		[Fact]
		public void OtherKeysSaveNoScreenshot ()
		{
			OpenCapture ();
			Host.PressKey (KeyCode.S);
			Host.Step ();
			// The counter key is never created, so another key changes no stored state.
			Assert.Empty (Directory.GetFiles (folder));
			Assert.False (PlayerPrefs.HasKey ("Screenshot"));
		}

		/// <summary>A main camera on a 1000x800 screen and a second camera with UIViewport; markers at screen (100,600) and (500,200).</summary>
		Camera OpenViewport (bool bothMarkers)
		{
			// Sets a 1000x800 screen, on which the world markers land at the screen points named
			// above.
			Host.SetScreen (1000, 800);
			new GameObject ("Main Camera", typeof (Camera)).tag = "MainCamera";
			return Script<UIViewport> (null, v => {
				v.topLeft = new GameObject ("topLeft").transform;
				v.topLeft.position = new Vector3 (-5, 2.5f, 0);
				// With one marker the second is never set, which the last test uses to check that
				// the camera is left alone.
				if (!bothMarkers) return;
				v.bottomRight = new GameObject ("bottomRight").transform;
				v.bottomRight.position = new Vector3 (0, -2.5f, 0);
			}, new GameObject ("UICamera", typeof (Camera))).GetComponent<Camera> ();
		}

		[Fact]
		public void SmallSceneScriptsAnimatePinReportAndFitTheViewport ()
		{
			SkinnedMeshRenderer mesh = new GameObject ("Face", typeof (SkinnedMeshRenderer), typeof (BlendShapeExample)).GetComponent<SkinnedMeshRenderer> ();
			Image bug = UI ("bug", null, typeof (BugAnim)).GetComponent<Image> ();
			GameObject skeleton = new GameObject ("Skeleton", typeof (SkeletonPositionFix));
			GameObject sparks = new GameObject ("Sparks", typeof (TestParticle));
			GameObject edge = new GameObject ("Edge", typeof (EdgeTrigger));
			Camera cam = OpenViewport (true);
			Host.Step ();
			// The bug image should show keera-1 at 0.15 s and keera at 0.45 s.
			Host.Run (0.15f);
			Assert.Equal ("keera-1", bug.sprite.name);
			Host.Run (0.3f);
			Assert.Equal ("keera", bug.sprite.name);
			// At 1.05 s blend shapes 0, 1, 41 and 42 are fully weighted, and by 1.55 s they are
			// back at 0.
			Host.Run (0.6f);
			Assert.All (new[] { 0, 1, 41, 42 }, i => Assert.Equal (100f, mesh.GetBlendShapeWeight (i)));
			Host.Run (0.5f);
			Assert.All (new[] { 0, 1, 41, 42 }, i => Assert.Equal (0f, mesh.GetBlendShapeWeight (i)));

			// Moved to (3,3,3), the skeleton is put back at (0.5, -0.85, 0) within one step.
			skeleton.transform.position = new Vector3 (3, 3, 3);
			Host.Step ();
			Assert.Equal (new Vector3 (0.5f, -0.85f, 0), skeleton.transform.position);
			// The rect follows from the markers: x 100/1000 = 0.10, y 200/800 = 0.25, width
			// (500-100)/1000 = 0.40, height (600-200)/800 = 0.50.
			Assert.Equal ("(x:0.10, y:0.25, width:0.40, height:0.50)", cam.rect.ToString ());
			Assert.Equal (0.5f, cam.orthographicSize, 4);

			sparks.SendMessage ("OnParticleCollision", edge);
			edge.SendMessage ("OnTriggerEnter", skeleton.AddComponent<Collider> ());
			// Log lines starting with Pos are dropped, so only the particle and trigger messages
			// are compared, in order.
			Assert.Equal (new[] { "Sparks", "Hitting Object Edge", "OnTriggerEnter.." }, Host.log.FindAll (l => !l.StartsWith ("Pos")));
		}

		[Fact]
		public void UIViewportWithoutBothMarkersLeavesTheCameraAlone ()
		{
			// Without bottomRight, the rect stays full screen and the orthographic size stays 5
			// over two steps, with no errors logged.
			Camera cam = OpenViewport (false);
			Host.Step (2);
			Assert.Equal ("(x:0.00, y:0.00, width:1.00, height:1.00)", cam.rect.ToString ());
			Assert.Equal (5f, cam.orthographicSize);
			Assert.Equal ("", Errors ());
		}
	}
}
