/*
 * Runs a drag-and-drop treatment minigame on UI objects. Copies of this component sit on many
 * target objects. When a dragged tool's 2D trigger enters one, OnTriggerEnter2D matches the tool's
 * name and the target's name and runs that treatment step. Progress lives in StaticVariables
 * counters and alpha values that all copies share, so several colliders together can finish one
 * step. A finished step usually shows a star and tick, adds 20 to the "TotalCoins" PlayerPrefs
 * value, pops the tool's button, and sets the next tool button's tag from "NotMove" to "Untagged".
 * Coroutines, Invoke timers and tween callbacks run the delayed follow-ups. Public methods serve
 * the checklist, lock popup, unlock and back buttons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Each copy behaves by the name of the GameObject it sits on, so renaming a target or a tool in
/// the scene silently disables its branch in OnTriggerEnter2D. State that must survive between
/// copies is kept in StaticVariables, not in these fields.
/// </summary>
public class collisionDetect : MonoBehaviour {

	/// <summary>
	/// Looked up by object name in Start. Every reward and tool sound goes through its
	/// audioClipSound(index, 0) call, so Start must have run before any trigger fires.
	/// </summary>
	SoundEffectPlay soundEffects;
	/// <summary>
	/// Inspector reference that ChangeScene activates once the side light has been placed on a
	/// skeleton collider.
	/// </summary>
	public GameObject SurgeryScreen;
	/// <summary>
	/// Inspector reference shown over the surgery screen by ChangeScene for characters 2 and 3
	/// until paid for. UnlockScreen hides it again.
	/// </summary>
	public GameObject lockScreen;
	/// <summary>
	/// Inspector reference that DropperImageChange deactivates when the third dropper dirt is
	/// cleared.
	/// </summary>
	public GameObject ThroatScreen;
	public GameObject particlesEmit;
	/// <summary>
	/// Its GameObject is activated and its Image shown when the checklist opens. Closing the
	/// checklist hides only the Image and leaves the object active.
	/// </summary>
	public GameObject CoinsPanel;
	/// <summary>
	/// Its Button is made non-interactable while the checklist scales in or out. Its local position
	/// is also the start point of the coin reward pop in CoinsRewardAnim.
	/// </summary>
	public GameObject checkListButton;
	/// <summary>
	/// Frame toggle for SthehAnimRepeat. It alternates between two stethoscope sprites on each
	/// call.
	/// </summary>
	bool sthethAnim1;
	/// <summary>
	/// Frame toggle for HeartAnim. It alternates between two heart sprites on each call.
	/// </summary>
	bool sthethAnim2;
	/// <summary>
	/// True while the checklist is open. ToolCheckStart flips it on each click to choose between
	/// the open and close animation.
	/// </summary>
	bool isChecklistEnable;
	/// <summary>
	/// True while the lock popup is open. LockPopupAnim ignores clicks while it is set, and
	/// PlayMiniGames only closes the popup when it is set.
	/// </summary>
	bool isLockClicked;

	void Start()
	{
		// Shows the stored coin total padded to at least two digits: 5 shows "05" and 120 shows
		// "120". Every later reward rewrites this text the same way after changing PlayerPrefs.
		GameObject.Find("coinsQuantity").GetComponent<Text>().text = string.Format("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));
		// A zero duration applies the half alpha at once. CoinsRewardAlpha and CoinsRewardFadeOut
		// later drive this same image's alpha through StaticVariables.coinRewardAlpha.
		GameObject.Find("20Coins").GetComponent<Image>().CrossFadeAlpha(0.5f, 0f, true);
		soundEffects = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
	}
	void Update()
	{

	}
	void OnParticleCollision(GameObject other)
	{
		// Only logs the hit object's name. No game state changes on particle collisions.
		print("Particle Hit to " + other.name);
	}
	void OnTriggerEnter2D(Collider2D collisionObject)
	{
		// Each branch below needs both names to match, and because this is one else-if chain, only
		// the first matching branch runs. A pair that matches nothing does nothing. The bandage
		// and dropper branches match on one name first and test the other inside, so a mismatch
		// there still ends the chain.
		if (collisionObject.name == "oxygen" && this.gameObject.name == "OxygenCollider") 
		{
			// Oxygen mask reaches its collider. Destroying the mask's BoxCollider2D below stops it
			// from firing this branch again while it stays on the face.
			soundEffects.audioClipSound (1, 0);
			GameObject.Find ("OxygenButton").tag = "NotMove";
			Destroy (collisionObject.GetComponent<BoxCollider2D> ());
			// Subtracting the offset moves the particles 2 right and 172 down from the collider.
			// For example, a collider at (100, 300) puts the particles at (102, 128).
			GameObject.Find("OxygenParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-2f,172f,0);
			// The mask snaps to a fixed offset from the collider (47 right, 248 down), so where
			// the player let go does not matter.
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-47f,248f,0);
			GameObject.Find ("OxygenParticles").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			GameObject.Find ("OxygenParticles").transform.GetChild(1).GetComponent<ParticleSystem>().Play();
			// OxygenMaskAnim waits 3 seconds before removing the mask and paying the reward.
			// During that time the particles play and the button stays tagged "NotMove".
			StartCoroutine ("OxygenMaskAnim", collisionObject.gameObject);
			// The hand hint is hidden and its tween is disabled while the endpoints change, then
			// re-enabled aimed at an offset from "pimple1". Its Image stays hidden here.
			GameObject.Find ("HandHint").GetComponent<Image>().enabled=false;
			GameObject.Find ("HandHint").GetComponent<TweenPosition>().enabled=false;
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector3 (-138f, 358f, 0);
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().to = GameObject.Find("pimple1").transform.localPosition + new Vector3 (36f, -124f, 0);
			GameObject.Find ("HandHint").GetComponent<TweenPosition>().enabled=true;
		} 
		else if (collisionObject.name == "tweezer" && this.gameObject.name == "InjuryCollider1") 
		{
			// Tweezer on injury 1. The "RandomDisease" value picks which removed piece the
			// tweezer's first child shows, and which matching piece on the injury disappears: 1, 2
			// or 0. Any other value leaves the child sprite as it was and hides nothing.
			soundEffects.audioClipSound (2, 0);
			GameObject.Find ("TweezerButton").tag = "NotMove";
			GameObject.Find ("tweezer2").tag = "Untagged";
			// Raises the shared flag that asks for the sad animation. This file only sets it; it
			// never reads or clears it.
			StaticVariables.sadAnimationBool = true;
			if (PlayerPrefs.GetInt ("RandomDisease") == 1) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-1");
				GameObject.Find("tweezerGlass1").GetComponent<Image>().enabled = false;
			} 
			else if (PlayerPrefs.GetInt ("RandomDisease") == 2) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-2");
				GameObject.Find ("tweezernail1").GetComponent<Image> ().enabled = false;
			} 
			else if (PlayerPrefs.GetInt ("RandomDisease") == 0) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-3");
				GameObject.Find ("tweezerStick1").GetComponent<Image> ().enabled = false;
			}
			// Slides the tray in so the carried piece can be dropped on it. TweezerTagChange plays
			// it in reverse once four pieces are on the tray.
			GameObject.Find ("Tray").GetComponent<TweenPosition> ().PlayForward ();
			// Swaps which object is visible and which collider is live: the tweezer's own Image
			// and collider go off and its first child's come on. The Tray branch then matches
			// "tweezer2" and turns its parent's Image back on.
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild(0).GetComponent<Image> ().enabled = true;
			// Turns off this injury's collider so the same injury cannot be picked twice.
			// TweezerTagChange turns all four back on at BrokenGlassCount 4, ready for the cotton
			// step.
			this.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			collisionObject.GetComponent<BoxCollider2D>().enabled=false;
			collisionObject.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled=true;
			// Hides the tool hint for the rest of this pick.
			GameObject.Find("ToolHint").GetComponent<Image> ().enabled = false;
		} 
		else if (collisionObject.name == "tweezer" && this.gameObject.name == "InjuryCollider2") 
		{
			// Same steps as injury 1, using the objects with suffix 2 (glass, nail or stick
			// piece).
			soundEffects.audioClipSound (2, 0);
			GameObject.Find ("TweezerButton").tag = "NotMove";
			GameObject.Find ("tweezer2").tag = "Untagged";
			GameObject.Find ("Tray").GetComponent<TweenPosition> ().PlayForward ();
			StaticVariables.sadAnimationBool = true;
			if (PlayerPrefs.GetInt ("RandomDisease") == 1) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-1");
				GameObject.Find("tweezerGlass2").GetComponent<Image>().enabled = false;
			} 
			else if (PlayerPrefs.GetInt ("RandomDisease") == 2) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-2");
				GameObject.Find ("tweezernail2").GetComponent<Image> ().enabled = false;
			} 
			else if (PlayerPrefs.GetInt ("RandomDisease") == 0) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-3");
				GameObject.Find ("tweezerStick2").GetComponent<Image> ().enabled = false;
			}
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild(0).GetComponent<Image> ().enabled = true;
			this.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			collisionObject.GetComponent<BoxCollider2D>().enabled=false;
			collisionObject.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("ToolHint").GetComponent<Image> ().enabled = false;
		} 
		else if (collisionObject.name == "tweezer" && this.gameObject.name == "InjuryCollider3") 
		{
			// Same steps as injury 1, using the objects with suffix 3.
			soundEffects.audioClipSound (2, 0);
			GameObject.Find ("TweezerButton").tag = "NotMove";
			GameObject.Find ("tweezer2").tag = "Untagged";
			GameObject.Find ("Tray").GetComponent<TweenPosition> ().PlayForward ();
			StaticVariables.sadAnimationBool = true;
			if (PlayerPrefs.GetInt ("RandomDisease") == 1) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-1");
				GameObject.Find("tweezerGlass3").GetComponent<Image>().enabled = false;
			} 
			else if (PlayerPrefs.GetInt ("RandomDisease") == 2) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-2");
				GameObject.Find ("tweezernail3").GetComponent<Image> ().enabled = false;
			} 
			else if (PlayerPrefs.GetInt ("RandomDisease") == 0) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-3");
				GameObject.Find ("tweezerStick3").GetComponent<Image> ().enabled = false;
			}
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild(0).GetComponent<Image> ().enabled = true;
			this.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			collisionObject.GetComponent<BoxCollider2D>().enabled=false;
			collisionObject.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("ToolHint").GetComponent<Image> ().enabled = false;
		}  
		else if (collisionObject.name == "tweezer" && this.gameObject.name == "InjuryCollider4") 
		{
			// Same steps as injury 1, using the objects with suffix 4.
			soundEffects.audioClipSound (2, 0);
			GameObject.Find ("TweezerButton").tag = "NotMove";
			GameObject.Find ("tweezer2").tag = "Untagged";
			GameObject.Find ("Tray").GetComponent<TweenPosition> ().PlayForward ();
			StaticVariables.sadAnimationBool = true;
			if (PlayerPrefs.GetInt ("RandomDisease") == 1) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-1");
				GameObject.Find("tweezerGlass4").GetComponent<Image>().enabled = false;
			} 
			else if (PlayerPrefs.GetInt ("RandomDisease") == 2) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-2");
				GameObject.Find ("tweezernail4").GetComponent<Image> ().enabled = false;
			} 
			else if (PlayerPrefs.GetInt ("RandomDisease") == 0) 
			{
				collisionObject.transform.GetChild(0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/tweezer-3");
				GameObject.Find ("tweezerStick4").GetComponent<Image> ().enabled = false;
			}
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild(0).GetComponent<Image> ().enabled = true;
			this.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			collisionObject.GetComponent<BoxCollider2D>().enabled=false;
			collisionObject.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("ToolHint").GetComponent<Image> ().enabled = false;
		}  
		
		
		else if(collisionObject.name == "tweezer2" && this.gameObject.name == "Tray")
		{
			// The carried piece reached the tray. The shared count picks which broken piece image
			// appears. A count above 4 would only swap the images and retag, with no piece shown
			// and no follow-up coroutine.
			StaticVariables.BrokenGlassCount=StaticVariables.BrokenGlassCount + 1;
			collisionObject.GetComponent<Image> ().enabled = false;
			// Shows the tweezer again (the parent of "tweezer2") and hides the carried piece.
			collisionObject.transform.parent.GetComponent<Image> ().enabled = true;
			// "tweezer2" keeps the "NotMove" tag until the next injury pick sets it back to
			// "Untagged".
			GameObject.Find ("tweezer2").tag = "NotMove";
			
			if (StaticVariables.BrokenGlassCount == 1) 
			{
				GameObject.Find("brokenPiece1").GetComponent<Image>().enabled=true;
				collisionObject.GetComponent<BoxCollider2D>().enabled=false;
				// TweezerTagChange gets the button object so it can retag it after 0.5 seconds. At
				// a count of 4 it also runs the tweezer step's completion.
				StartCoroutine ("TweezerTagChange", GameObject.Find("TweezerButton"));
			} 
			else if (StaticVariables.BrokenGlassCount == 2) 
			{
				GameObject.Find("brokenPiece2").GetComponent<Image>().enabled=true;
				collisionObject.GetComponent<BoxCollider2D>().enabled=false;
				StartCoroutine ("TweezerTagChange", GameObject.Find("TweezerButton"));
			} 
			else if (StaticVariables.BrokenGlassCount == 3) 
			{
				GameObject.Find("brokenPiece3").GetComponent<Image>().enabled=true;
				collisionObject.GetComponent<BoxCollider2D>().enabled=false;
				StartCoroutine ("TweezerTagChange", GameObject.Find("TweezerButton"));
			} 
			else if (StaticVariables.BrokenGlassCount == 4) 
			{
				GameObject.Find("brokenPiece4").GetComponent<Image>().enabled=true;
				collisionObject.GetComponent<BoxCollider2D>().enabled=false;
				StartCoroutine ("TweezerTagChange", GameObject.Find("TweezerButton"));
			}
		}
		
		
		else if (collisionObject.name == "Cotton" && this.gameObject.name == "InjuryCollider1" && StaticVariables.injuryAlpha1>0f) 
		{
			// Cotton rubbing injury 1. Each trigger entry lowers the shared alpha by 0.1 while it
			// is above 0. The number of entries depends on the starting value held in
			// StaticVariables: a start of 0.5 takes about five entries.
			StaticVariables.injuryAlpha1 = StaticVariables.injuryAlpha1 - 0.1f;
			// Starts the rubbing sound only if it is not already playing, so quick repeated
			// entries do not restart the clip.
			if (!GameObject.Find ("CottonEffect").GetComponent<AudioSource> ().isPlaying) 
			{
				GameObject.Find ("CottonEffect").GetComponent<AudioSource> ().Play ();
			}
			// A zero duration makes the injury image fade in steps that follow the shared alpha
			// exactly.
			GameObject.Find("CottonInjury1").GetComponent<Image>().CrossFadeAlpha(StaticVariables.injuryAlpha1, 0f, true);
			if (StaticVariables.injuryAlpha1 <= 0f) 
			{
				StaticVariables.smileAnimationBool = true;
				// Once this injury is clean, stars burst 16 left and 197 below the collider. Later
				// entries are then blocked by the alpha > 0 test in the branch condition.
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(16f, 197f);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StaticVariables.CottonCleanCount = StaticVariables.CottonCleanCount + 1;
				// All four injury branches add to the same counter, so only the fourth cleaned
				// injury runs this block. The cotton gets a new TweenPosition moving to (-200, 35)
				// over 0.3 seconds, and CottonMoveBack runs when it finishes.
				if (StaticVariables.CottonCleanCount == 4) 
				{
					GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
					GameObject.Find ("CottonButton").tag = "NotMove";
					collisionObject.gameObject.AddComponent<TweenPosition> ();
					collisionObject.GetComponent<TweenPosition> ().from = collisionObject.transform.localPosition;
					collisionObject.GetComponent<TweenPosition> ().to = new Vector2 (-200f, 35f);
					collisionObject.GetComponent<TweenPosition> ().duration = 0.3f;
					collisionObject.GetComponent<TweenPosition> ().enabled = true;
					collisionObject.GetComponent<TweenPosition> ().AddOnFinished (CottonMoveBack);
				}
			}
		} 
		else if(collisionObject.name == "Cotton" && this.gameObject.name == "InjuryCollider2" && StaticVariables.injuryAlpha2>0f) 
		{
			// Same cotton handling for injury 2. Here the sound check comes before the alpha step,
			// which makes no difference to the result.
			if (!GameObject.Find ("CottonEffect").GetComponent<AudioSource> ().isPlaying) 
			{
				GameObject.Find ("CottonEffect").GetComponent<AudioSource> ().Play ();
			}
			StaticVariables.injuryAlpha2 = StaticVariables.injuryAlpha2 - 0.1f;
			GameObject.Find("CottonInjury2").GetComponent<Image>().CrossFadeAlpha(StaticVariables.injuryAlpha2, 0f, true);
			if (StaticVariables.injuryAlpha2 <= 0f) 
			{
				StaticVariables.smileAnimationBool = true;
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(16f, 197f);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StaticVariables.CottonCleanCount = StaticVariables.CottonCleanCount + 1;
				if (StaticVariables.CottonCleanCount == 4) 
				{
					GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
					GameObject.Find ("CottonButton").tag = "NotMove";
					collisionObject.gameObject.AddComponent<TweenPosition> ();
					collisionObject.GetComponent<TweenPosition> ().from = collisionObject.transform.localPosition;
					collisionObject.GetComponent<TweenPosition> ().to = new Vector2 (-200f, 35f);
					collisionObject.GetComponent<TweenPosition> ().duration = 0.3f;
					collisionObject.GetComponent<TweenPosition> ().enabled = true;
					collisionObject.GetComponent<TweenPosition> ().AddOnFinished (CottonMoveBack);
				}
			}
		} 
		
		else if (collisionObject.name == "Cotton" && this.gameObject.name == "InjuryCollider3" && StaticVariables.injuryAlpha3>0f) 
		{
			// Same cotton handling for injury 3.
			if (!GameObject.Find ("CottonEffect").GetComponent<AudioSource> ().isPlaying) 
			{
				GameObject.Find ("CottonEffect").GetComponent<AudioSource> ().Play ();
			}
			StaticVariables.injuryAlpha3 = StaticVariables.injuryAlpha3 - 0.1f;
			GameObject.Find("CottonInjury3").GetComponent<Image>().CrossFadeAlpha(StaticVariables.injuryAlpha3, 0f, true);
			if (StaticVariables.injuryAlpha3 <= 0f) 
			{
				StaticVariables.smileAnimationBool = true;
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(16f, 197f);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StaticVariables.CottonCleanCount = StaticVariables.CottonCleanCount + 1;
				if (StaticVariables.CottonCleanCount == 4) 
				{
					GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
					GameObject.Find ("CottonButton").tag = "NotMove";
					collisionObject.gameObject.AddComponent<TweenPosition> ();
					collisionObject.GetComponent<TweenPosition> ().from = collisionObject.transform.localPosition;
					collisionObject.GetComponent<TweenPosition> ().to = new Vector2 (-200f, 35f);
					collisionObject.GetComponent<TweenPosition> ().duration = 0.3f;
					collisionObject.GetComponent<TweenPosition> ().enabled = true;
					collisionObject.GetComponent<TweenPosition> ().AddOnFinished (CottonMoveBack);
				}
			}
		} 
		
		else if (collisionObject.name == "Cotton" && this.gameObject.name == "InjuryCollider4" && StaticVariables.injuryAlpha4>0f) 
		{
			// Same cotton handling for injury 4.
			if (!GameObject.Find ("CottonEffect").GetComponent<AudioSource> ().isPlaying) 
			{
				GameObject.Find ("CottonEffect").GetComponent<AudioSource> ().Play ();
			}
			StaticVariables.injuryAlpha4 = StaticVariables.injuryAlpha4 - 0.1f;
			GameObject.Find("CottonInjury4").GetComponent<Image>().CrossFadeAlpha(StaticVariables.injuryAlpha4, 0f, true);
			if (StaticVariables.injuryAlpha4 <= 0f) 
			{
				StaticVariables.smileAnimationBool = true;
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(16f, 197f);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StaticVariables.CottonCleanCount = StaticVariables.CottonCleanCount + 1;
				if (StaticVariables.CottonCleanCount == 4) 
				{
					GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
					GameObject.Find ("CottonButton").tag = "NotMove";
					collisionObject.gameObject.AddComponent<TweenPosition> ();
					collisionObject.GetComponent<TweenPosition> ().from = collisionObject.transform.localPosition;
					collisionObject.GetComponent<TweenPosition> ().to = new Vector2 (-200f, 35f);
					collisionObject.GetComponent<TweenPosition> ().duration = 0.3f;
					collisionObject.GetComponent<TweenPosition> ().enabled = true;
					collisionObject.GetComponent<TweenPosition> ().AddOnFinished (CottonMoveBack);
				}
			}
		}
		else if(collisionObject.name == "SaniPlast" && this.gameObject.name == "InjuryCollider1")
		{
			// Plaster on injury 1. Disables its image, plays the tool and timer sounds, and snaps
			// the plaster to an offset chosen by CharacterSelect 1, 2 or 3. Any other character
			// value leaves the plaster where it was dropped.
			soundEffects.audioClipSound (3, 0);
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
			GameObject.Find("TimerSound").GetComponent<AudioSource>().Play();
			GameObject.Find ("SaniplastButton").tag = "NotMove";
			GameObject.Find("PlsterInjury1").GetComponent<Image>().enabled=false;
			StaticVariables.smileAnimationBool=true;
			if (StaticVariables.CharacterSelect == 1) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3 (13.3f, 206f, 0);
			} 
			else if (StaticVariables.CharacterSelect == 3) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3 (7f, 219f, 0);
			} 
			else if (StaticVariables.CharacterSelect == 2) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3 (-16f, 232f, 0);
			}
			// The plaster's collider goes off so it cannot trigger again while it rotates.
			// SaniPlastAnimComplete turns it back on after the step.
			collisionObject.GetComponent<BoxCollider2D>().enabled = false;	
			// Rotates the plaster from 20 to -160 degrees around z over 0.5 seconds.
			// SaniPlastAnimComplete destroys this TweenRotation so the next plaster gets a fresh
			// one.
			collisionObject.gameObject.AddComponent<TweenRotation>();
			collisionObject.GetComponent<TweenRotation>().from = new Vector3(0f,0f,20f);
			collisionObject.GetComponent<TweenRotation>().to = new Vector3(0f,0f,-160f);
			collisionObject.GetComponent<TweenRotation>().duration=0.5f;
			collisionObject.GetComponent<TweenRotation>().enabled=true;
			// Each injury accepts one plaster. SaniPlastAnimComplete turns all four injury
			// colliders back on only when PlasterCount reaches 4.
			this.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			// Passes this injury so the stars can be placed on it 1.5 seconds later.
			StartCoroutine("SaniPlastAnimComplete", this.gameObject);
			
			// The watch hand makes one full turn in 1.5 seconds, the same time
			// SaniPlastAnimComplete waits before hiding the watch and destroying this rotation.
			GameObject.Find("Watch").GetComponent<Image>().enabled = true; 
			GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = true;
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.AddComponent<TweenRotation>();
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().from = new Vector3(0f,0f,0f);
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().to = new Vector3(0f,0f,-360f);
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().duration=1.5f;
			GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>().PlayForward();	
			// Counted after the coroutine starts, but the coroutine waits 1.5 seconds first, so it
			// sees the updated count. The fourth plaster makes the count 4.
			StaticVariables.PlasterCount = StaticVariables.PlasterCount + 1;
		} 
		else if(collisionObject.name == "SaniPlast" && this.gameObject.name == "InjuryCollider2")
		{
			// Same plaster handling for injury 2, with its own per-character offsets. The timer
			// sound starts after the snap instead of before.
			soundEffects.audioClipSound (3, 0);
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
			GameObject.Find ("SaniplastButton").tag = "NotMove";
			GameObject.Find("PlsterInjury2").GetComponent<Image>().enabled=false;
			StaticVariables.smileAnimationBool=true;
			if (StaticVariables.CharacterSelect == 1) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-15f, 199f, 0);
			} 
			else if (StaticVariables.CharacterSelect == 3) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-18f, 233f, 0);
			} 
			else if (StaticVariables.CharacterSelect == 2) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-39f, 215f, 0);
			}
		    
			collisionObject.GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("TimerSound").GetComponent<AudioSource>().Play();
			
			collisionObject.gameObject.AddComponent<TweenRotation>();
			collisionObject.GetComponent<TweenRotation>().from = new Vector3(0f,0f,20f);
			collisionObject.GetComponent<TweenRotation>().to = new Vector3(0f,0f,-160f);
			collisionObject.GetComponent<TweenRotation>().duration=0.5f;
			collisionObject.GetComponent<TweenRotation>().enabled=true;
			this.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			StartCoroutine("SaniPlastAnimComplete", this.gameObject);

			GameObject.Find("Watch").GetComponent<Image>().enabled = true; 
			GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = true;
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.AddComponent<TweenRotation>();
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().from = new Vector3(0f,0f,0f);
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().to = new Vector3(0f,0f,-360f);
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().duration=1.5f;
			GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>().PlayForward();	
			StaticVariables.PlasterCount = StaticVariables.PlasterCount + 1;
		} 
		else if (collisionObject.name == "SaniPlast" && this.gameObject.name == "InjuryCollider3") 
		{
			// Same plaster handling for injury 3.
			soundEffects.audioClipSound (3, 0);
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
			GameObject.Find ("SaniplastButton").tag = "NotMove";
			GameObject.Find("PlsterInjury3").GetComponent<Image>().enabled=false;
			StaticVariables.smileAnimationBool=true;
			if (StaticVariables.CharacterSelect == 1) 
			{
				
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(0f, 210f, 0);
			} 
			else if (StaticVariables.CharacterSelect == 3) 
			{
				
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-8.3f, 230f, 0);
			} 
			else if (StaticVariables.CharacterSelect == 2) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-17f, 225.6f, 0);
			}
			GameObject.Find("TimerSound").GetComponent<AudioSource>().Play();
			
			collisionObject.GetComponent<BoxCollider2D>().enabled = false;
			collisionObject.gameObject.AddComponent<TweenRotation>();
			collisionObject.GetComponent<TweenRotation>().from = new Vector3(0f,0f,20f);
			collisionObject.GetComponent<TweenRotation>().to = new Vector3(0f,0f,-160f);
			collisionObject.GetComponent<TweenRotation>().duration=0.5f;
			collisionObject.GetComponent<TweenRotation>().enabled=true;
			this.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			StartCoroutine("SaniPlastAnimComplete", this.gameObject);

			GameObject.Find("Watch").GetComponent<Image>().enabled = true; 
			GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = true;
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.AddComponent<TweenRotation>();
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().from = new Vector3(0f,0f,0f);
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().to = new Vector3(0f,0f,-360f);
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().duration=1.5f;
			GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>().PlayForward();	
			StaticVariables.PlasterCount = StaticVariables.PlasterCount + 1;
		} 
		else if (collisionObject.name == "SaniPlast" && this.gameObject.name == "InjuryCollider4") 
		{
			// Same plaster handling for injury 4.
			soundEffects.audioClipSound (3, 0);
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
			GameObject.Find ("SaniplastButton").tag = "NotMove";
			GameObject.Find("PlsterInjury4").GetComponent<Image>().enabled=false;
			StaticVariables.smileAnimationBool=true;
			if (StaticVariables.CharacterSelect == 1) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-14f, 210f, 0);
			} 
			else if (StaticVariables.CharacterSelect == 3) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-11f, 228f, 0);
			} 
			else if (StaticVariables.CharacterSelect == 2) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-32, 229f, 0);
			}
			collisionObject.GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("TimerSound").GetComponent<AudioSource>().Play();
			
			collisionObject.gameObject.AddComponent<TweenRotation>();
			collisionObject.GetComponent<TweenRotation>().from = new Vector3(0f,0f,20f);
			collisionObject.GetComponent<TweenRotation>().to = new Vector3(0f,0f,-160f);
			collisionObject.GetComponent<TweenRotation>().duration=0.5f;
			collisionObject.GetComponent<TweenRotation>().enabled=true;
			this.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			StartCoroutine("SaniPlastAnimComplete", this.gameObject);
			
			GameObject.Find("Watch").GetComponent<Image>().enabled = true; 
			GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = true;
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.AddComponent<TweenRotation>();
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().from = new Vector3(0f,0f,0f);
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().to = new Vector3(0f,0f,-360f);
			GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().duration=1.5f;
			GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>().PlayForward();	
			StaticVariables.PlasterCount = StaticVariables.PlasterCount + 1;
		}
		else if(collisionObject.name == "spray" && this.gameObject.name == "SprayDirt1" && StaticVariables.dirtAlpha1>0f)
		{
			// Spray on dirt 1. This object's own Image fades by 0.1 per entry while the shared
			// alpha is above 0. Each of the four dirts counts once into SprayCleanCount when
			// cleared.
			StaticVariables.dirtAlpha1=StaticVariables.dirtAlpha1 - 0.1f;
			this.gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.dirtAlpha1, 0f, true);
			if (StaticVariables.dirtAlpha1 <= 0f) 
			{
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(16f, 197f);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StaticVariables.SprayCleanCount = StaticVariables.SprayCleanCount + 1;
				// Runs once, when the fourth dirt clears. It stops the looping spray sound and
				// sends the spray to (-200, -345) over 0.3 seconds, then SprayMoveBack runs.
				if (StaticVariables.SprayCleanCount == 4) 
				{
					StaticVariables.smileAnimationBool = true;
					GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
					GameObject.Find ("SprayButton").tag = "NotMove";
					GameObject.Find ("SprayEffect").GetComponent<AudioSource> ().Stop ();
					collisionObject.gameObject.AddComponent<TweenPosition> ();
					collisionObject.GetComponent<TweenPosition> ().from = collisionObject.transform.localPosition;
					collisionObject.GetComponent<TweenPosition> ().to = new Vector2 (-200f, -345f);
					collisionObject.GetComponent<TweenPosition> ().duration = 0.3f;
					collisionObject.GetComponent<TweenPosition> ().enabled = true;
					collisionObject.GetComponent<TweenPosition> ().AddOnFinished (SprayMoveBack);
				}
			}
		} 
		else if(collisionObject.name == "spray" && this.gameObject.name == "SprayDirt2" && StaticVariables.dirtAlpha2>0f)
		{
			// Same spray handling for dirt 2. This branch, like 3 and 4, also sets the smile flag
			// when its own dirt clears; dirt 1 sets it only at the fourth clear.
			StaticVariables.dirtAlpha2=StaticVariables.dirtAlpha2 - 0.1f;
			this.gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.dirtAlpha2, 0f, true);
			if (StaticVariables.dirtAlpha2 <= 0f) 
			{
				StaticVariables.smileAnimationBool = true;
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(16f, 197f);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StaticVariables.SprayCleanCount = StaticVariables.SprayCleanCount + 1;
				if (StaticVariables.SprayCleanCount == 4) 
				{
					StaticVariables.smileAnimationBool = true;
					GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
					GameObject.Find ("SprayButton").tag = "NotMove";
					GameObject.Find ("SprayEffect").GetComponent<AudioSource> ().Stop ();
					collisionObject.gameObject.AddComponent<TweenPosition> ();
					collisionObject.GetComponent<TweenPosition> ().from = collisionObject.transform.localPosition;
					collisionObject.GetComponent<TweenPosition> ().to = new Vector2 (-200f, -345f);
					collisionObject.GetComponent<TweenPosition> ().duration = 0.3f;
					collisionObject.GetComponent<TweenPosition> ().enabled = true;
					collisionObject.GetComponent<TweenPosition> ().AddOnFinished (SprayMoveBack);
				}
			}
		} 
		else if(collisionObject.name == "spray" && this.gameObject.name == "SprayDirt3" && StaticVariables.dirtAlpha3>0f)
		{
			// Same spray handling for dirt 3.
			StaticVariables.dirtAlpha3=StaticVariables.dirtAlpha3 - 0.1f;
			this.gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.dirtAlpha3, 0f, true);
			if (StaticVariables.dirtAlpha3 <= 0f) 
			{
				StaticVariables.smileAnimationBool = true;
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(16f, 197f);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StaticVariables.SprayCleanCount = StaticVariables.SprayCleanCount + 1;
				if (StaticVariables.SprayCleanCount == 4) 
				{
					StaticVariables.smileAnimationBool = true;
					GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
					GameObject.Find ("SprayButton").tag = "NotMove";
					GameObject.Find ("SprayEffect").GetComponent<AudioSource> ().Stop ();
					collisionObject.gameObject.AddComponent<TweenPosition> ();
					collisionObject.GetComponent<TweenPosition> ().from = collisionObject.transform.localPosition;
					collisionObject.GetComponent<TweenPosition> ().to = new Vector2 (-200f, -345f);
					collisionObject.GetComponent<TweenPosition> ().duration = 0.3f;
					collisionObject.GetComponent<TweenPosition> ().enabled = true;
					collisionObject.GetComponent<TweenPosition> ().AddOnFinished (SprayMoveBack);
				}
			}
		} 
		else if(collisionObject.name == "spray" && this.gameObject.name == "SprayDirt4" && StaticVariables.dirtAlpha4>0f)
		{
			// Same spray handling for dirt 4.
			StaticVariables.dirtAlpha4=StaticVariables.dirtAlpha4 - 0.1f;
			this.gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.dirtAlpha4, 0f, true);
			if (StaticVariables.dirtAlpha4 <= 0f) 
			{
				StaticVariables.smileAnimationBool = true;
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(16f, 197f);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StaticVariables.SprayCleanCount = StaticVariables.SprayCleanCount + 1;
				if (StaticVariables.SprayCleanCount == 4) 
				{
					StaticVariables.smileAnimationBool = true;
					GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
					GameObject.Find ("SprayButton").tag = "NotMove";
					GameObject.Find ("SprayEffect").GetComponent<AudioSource> ().Stop ();
					collisionObject.gameObject.AddComponent<TweenPosition> ();
					collisionObject.GetComponent<TweenPosition> ().from = collisionObject.transform.localPosition;
					collisionObject.GetComponent<TweenPosition> ().to = new Vector2 (-200f, -345f);
					collisionObject.GetComponent<TweenPosition> ().duration = 0.3f;
					collisionObject.GetComponent<TweenPosition> ().enabled = true;
					collisionObject.GetComponent<TweenPosition> ().AddOnFinished (SprayMoveBack);
				}
			}
		} 
		else if(collisionObject.name == "Injection" && this.gameObject.name=="pimple1")
		{
			// Injection on "pimple1". The syringe snaps to an offset chosen by CharacterSelect,
			// then iTween rotates it to 320 degrees around z.
			GameObject.Find ("InjectionButton").tag = "NotMove";
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
			if (StaticVariables.CharacterSelect == 1) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3 (26f, 281f);
			} 
			else if (StaticVariables.CharacterSelect == 2) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3 (3f, 297f);
			} 
			else if (StaticVariables.CharacterSelect == 3) 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = this.gameObject.transform.localPosition - new Vector3 (51f, 301f);
			}
			StaticVariables.sadAnimationBool=true;
			iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z",320));
			// Only sets the shared flag here. This file does not read it.
			StaticVariables.InjectionFillingReady=true;
			GameObject.Find("HandHint").GetComponent<Image> ().enabled = false;
		}
		else if (collisionObject.name == "XrayScreen" && (this.gameObject.name == "SkeletonColl1" || this.gameObject.name == "SkeletonColl2" || this.gameObject.name == "SkeletonColl3")) 
		{
			// X-ray screen dropped on any of the three skeleton colliders. Its collider is
			// destroyed so it fires once, and XrayScreenMoveOut removes it 2 seconds later.
			soundEffects.audioClipSound (11, 0);
			Destroy(collisionObject.GetComponent<BoxCollider2D>());
			StaticVariables.sadAnimationBool=true;
			GameObject.Find ("XrayButton").tag="NotMove";
			StartCoroutine("XrayScreenMoveOut", collisionObject.gameObject);
			if (this.gameObject.name == "SkeletonColl1") 
			{
				// The screen is placed at a fixed anchored position for the collider it hit, not
				// at an offset from that collider.
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (222f, -460f, 0f);
			} 
			else if (this.gameObject.name == "SkeletonColl2") 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (292f, 158f, 0f);
			} 
			else if (this.gameObject.name == "SkeletonColl3") 
			{
				collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (169f, -116f, 0f);
			}
			// Points the hidden hand hint at the bandage collider whose number equals
			// CharacterSelect. Any other character value leaves the hint tween unchanged.
			if (StaticVariables.CharacterSelect == 1) 
			{
				GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector3 (-150f, 157f, 0);
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().to = GameObject.Find ("bandageColl1").transform.localPosition;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = true;

			} 
			else if (StaticVariables.CharacterSelect == 2) 
			{
				GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector3 (-150f, 157f, 0);
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().to = GameObject.Find ("bandageColl2").transform.localPosition;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = true;
			} 
			else if (StaticVariables.CharacterSelect == 3) 
			{
				GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector3 (-150f, 157f, 0);
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().to = GameObject.Find ("bandageColl3").transform.localPosition;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = true;
			}
			// Shows the laser and plays its tween. XrayScreenMoveOut destroys that TweenPosition 2
			// seconds later.
			GameObject.Find("Laser").GetComponent<Image> ().enabled = true;
			GameObject.Find("Laser").GetComponent<TweenPosition>().PlayForward();

		}
		else if (collisionObject.name == "bandage1" || collisionObject.name == "bandage2" || collisionObject.name == "bandage3")
		{
			// Any of the three bandages on any of the three bandage colliders is accepted. A
			// bandage entering some other object stops here and reaches no later branch.
			if (this.gameObject.name == "bandageColl1" || this.gameObject.name == "bandageColl2" || this.gameObject.name == "bandageColl3") 
			{
				print (collisionObject.name);
				soundEffects.audioClipSound (3, 0);
				GameObject.Find ("TimerSound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("BandageButton").tag = "NotMove";
				// Moves the bandage to sibling index 7. In a Unity UI hierarchy, later siblings
				// draw on top, so this changes what covers what.
				collisionObject.transform.SetSiblingIndex (7);
				StaticVariables.smileAnimationBool = true;
				// The bandage's final position depends on which bandage it is, not on which
				// collider it touched.
				if (collisionObject.name == "bandage2") 
				{
					collisionObject.transform.localPosition = new Vector2 (-27f, -526f);
				} 
				else if (collisionObject.name == "bandage1") 
				{
					collisionObject.transform.localPosition = new Vector2 (-87f, -158.4f);
				} 
				else if (collisionObject.name == "bandage3") 
				{
					collisionObject.transform.localPosition = new Vector2 (44f, 126f);
				}
				GameObject.Find("EmptyBtn").GetComponent<Image>().enabled=false;
				GameObject.Find("star8").GetComponent<Image>().enabled=true;
				GameObject.Find ("star8").GetComponent<TweenScale> ().enabled = true;
				GameObject.Find("xrayTick").GetComponent<Image>().enabled=true;

				// Pays 20 coins and shows the new total at once. The xray tick is enabled again
				// here.
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 20);
				GameObject.Find ("coinsQuantity").GetComponent<Text> ().text = string.Format ("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));
				GameObject.Find ("Watch").GetComponent<Image> ().enabled = true; 
				GameObject.Find ("Watch").transform.GetChild (0).GetComponent<Image> ().enabled = true;
				GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.AddComponent<TweenRotation> ();
				GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.GetComponent<TweenRotation> ().from = new Vector3 (0f, 0f, 0f);
				GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.GetComponent<TweenRotation> ().to = new Vector3 (0f, 0f, -360f);
				GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.GetComponent<TweenRotation> ().duration = 1.5f;
				GameObject.Find ("Watch").transform.GetChild (0).GetComponent<TweenRotation> ().PlayForward ();
				// Restores the button sprite and pops it from 0.73 to 0.93 scale over 0.3 seconds.
				// ButtonTweenDestroy removes that TweenScale after 0.3 seconds so the next pop can
				// add a fresh one.
				GameObject.Find ("BandageButton").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-bandage");
				GameObject.Find ("BandageButton").gameObject.AddComponent<TweenScale>();
				GameObject.Find ("BandageButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
				GameObject.Find ("BandageButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
				GameObject.Find ("BandageButton").GetComponent<TweenScale>().duration=0.3f;
				GameObject.Find ("BandageButton").GetComponent<TweenScale>().enabled=true;
				StartCoroutine("ButtonTweenDestroy", GameObject.Find("BandageButton"));
				print ("debug123");
				GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
				// Aims the hand hint at the spoon collider plus (102, -161) and shows it. Hiding
				// and disabling first lets the endpoints change before the tween restarts.
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector3 (-99f, -324f, 0);
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().to = GameObject.Find ("SpoonColl").transform.localPosition + new Vector3 (102f, -161f);
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = true;
				GameObject.Find ("HandHint").GetComponent<Image> ().enabled = true;
				// AfterBandage runs on this same component 2 seconds later. It stops the timer,
				// hides the watch and the bandage, and frees the syrup button.
				Invoke ("AfterBandage", 2.0f);
				StartCoroutine("CoinsRewardAnim",GameObject.Find("20Coins").gameObject);
			}
		}
		else if(collisionObject.name == "Sthethoscope" && this.gameObject.name == "SthethColl")
		{
			// Stethoscope on its collider. The tool's collider is destroyed so it fires once, it
			// snaps 28 right and 136 below the collider, and the machine's existing TweenPosition
			// is enabled to bring it in.
			soundEffects.audioClipSound (5, 0);
			Destroy(collisionObject.GetComponent<BoxCollider2D>());
			GameObject.Find ("HeartBeatButton").tag="NotMove";
			collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-28f, 136f, 0);
			GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>().enabled=true;
			StaticVariables.smileAnimationBool=true;

			// Both "HeartBeatCheck" values hide the hint and reset its start point to (-150, -100)
			// before enabling its tween. Its end point stays as it was. Other values skip this.
			if (PlayerPrefs.GetInt ("HeartBeatCheck") == 1) 
			{
				GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
				GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector3 (-150f, -100f, 0);
                GameObject.Find ("HandHint").GetComponent<TweenPosition>().enabled = true;
                
            }
            else if (PlayerPrefs.GetInt("HeartBeatCheck") == 0)
            {
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150f, -100f, 0);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }
            // SthethAnimation starts the sprite flipping after 0.5 seconds and finishes the step
            // about 4.3 seconds after that.
            StartCoroutine("SthethAnimation",GameObject.Find("SthethoscopeMachine"));
		}
		else if(collisionObject.name == "Spoon" && this.gameObject.name == "SpoonColl")
		{
			// Spoon on its collider, the last step. The spoon's first child starts its scale
			// tween, and the hand hint object is destroyed because no later step aims it.
			Destroy(collisionObject.GetComponent<BoxCollider2D>());
			GameObject.Find ("SyrupButton").tag="NotMove";
			collisionObject.transform.GetChild(0).GetComponent<TweenScale>().enabled=true;
			GameObject.Find("HandHint").GetComponent<Image> ().enabled = false;
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
			Destroy (GameObject.Find ("HandHint"));
			StaticVariables.smileAnimationBool=true;
			collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(-66f, 139f, 0);
			// Unlocks one more character when the current character is at or past the stored
			// count, up to 7. With "UnlockCharacters" 2 and CharacterSelect 2 the count becomes 3.
			// Replaying with CharacterSelect 1 changes nothing.
			if(StaticVariables.CharacterSelect >= PlayerPrefs.GetInt("UnlockCharacters") && PlayerPrefs.GetInt("UnlockCharacters") < 7)
			{
				PlayerPrefs.SetInt("UnlockCharacters", PlayerPrefs.GetInt("UnlockCharacters") + 1);
				print("Prefs " + PlayerPrefs.GetInt("UnlockCharacters"));
			}
			soundEffects.audioClipSound (9, 0);
			// SpoonAnimationComplete pays the reward, hides the tool kit and loads "FinalScreen".
			StartCoroutine("SpoonAnimationComplete", collisionObject.gameObject);
		}
		else if (collisionObject.name == "movingLaserThroat" && this.gameObject.name == "laserDirt1") 
		{
			// Moving laser on throat dirt 1. Each entry lowers the shared value by 0.1 and fades
			// this image to it. Reaching 0 marks this dirt done.
			StaticVariables.laserDirtThroat1 = StaticVariables.laserDirtThroat1 - 0.1f;
			this.gameObject.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.laserDirtThroat1, 0f, true);
			if (StaticVariables.laserDirtThroat1 <= 0f) 
			{
				GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StaticVariables.laserBool1Throat = true;
				// The tools change only when both laser dirts are done, so whichever dirt clears
				// second runs this. The laser tray is tagged "NotMove", the tweezer tray
				// "Untagged", and the laser returns to (-184, -510) over 0.25 seconds.
				if (StaticVariables.laserBool1Throat && StaticVariables.laserBool2Throat) 
				{
					GameObject.Find ("laserTrayThroat").tag = "NotMove";
					GameObject.Find ("tweezerTrayThroat").tag = "Untagged";
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-184f, -510f, 0), "time", 0.25, "islocal", true));
					StartCoroutine ("laserImageChange", collisionObject.gameObject);
				}
			}
		} 
		else if (collisionObject.name == "movingLaserThroat" && this.gameObject.name == "laserDirt2") 
		{
			// Same laser handling for throat dirt 2, using the same completion check.
			StaticVariables.laserDirtThroat2 = StaticVariables.laserDirtThroat2 - 0.1f;
			this.gameObject.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.laserDirtThroat2, 0f, true);
			if (StaticVariables.laserDirtThroat2 <= 0f) 
			{
				GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StaticVariables.laserBool2Throat = true;
				if (StaticVariables.laserBool1Throat && StaticVariables.laserBool2Throat) 
				{
					GameObject.Find ("laserTrayThroat").tag = "NotMove";
					GameObject.Find ("tweezerTrayThroat").tag = "Untagged";
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-184f, -510f, 0), "time", 0.25, "islocal", true));
					StartCoroutine ("laserImageChange", collisionObject.gameObject);
				}
			}
		}else if (collisionObject.name == "tweezerTrayThroat" && this.gameObject.name == "tweezerDirt1" && !StaticVariables.isBugAttached) 
		{
			// The tweezer picks up bug 1 only when no bug is held. Reparenting makes the bug
			// follow the tweezer, and destroying BugAnim stops the bug's own movement.
			GameObject.Find ("TrayThroat").GetComponent<TweenPosition> ().PlayForward ();
			StaticVariables.isBugAttached = true;
			this.gameObject.transform.parent = collisionObject.transform;
			Destroy (this.gameObject.GetComponent<BugAnim> ());
		} 
		else if (collisionObject.name == "tweezerTrayThroat" && this.gameObject.name == "tweezerDirt2" && !StaticVariables.isBugAttached) 
		{
			// Same bug pickup for bug 2.
			GameObject.Find ("TrayThroat").GetComponent<TweenPosition> ().PlayForward ();
			StaticVariables.isBugAttached = true;
			this.gameObject.transform.parent = collisionObject.transform;
			Destroy (this.gameObject.GetComponent<BugAnim> ());
		} 
		else if (collisionObject.name == "tweezerTrayThroat" && this.gameObject.name == "tweezerDirt3" && !StaticVariables.isBugAttached) 
		{
			// Same bug pickup for bug 3.
			GameObject.Find ("TrayThroat").GetComponent<TweenPosition> ().PlayForward ();
			StaticVariables.isBugAttached = true;
			this.gameObject.transform.parent = collisionObject.transform;
			Destroy (this.gameObject.GetComponent<BugAnim> ());
		} 
		else if (collisionObject.name == "tweezerTrayThroat" && this.gameObject.name == "TrayThroat" && StaticVariables.isBugAttached) 
		{
			// A held bug is dropped on the throat tray. The tray's child count before the move
			// picks the slot: 0 goes to x -95, 1 to x 0, 2 to x 95. The moved bug becomes the last
			// child, so its index equals that count.
			StaticVariables.isBugAttached = false;
			if (this.gameObject.transform.childCount == 0) 
			{
				// Takes the tweezer's first child, which the pickup branches made the bug. Its
				// collider goes off so it cannot be picked up again.
				collisionObject.transform.GetChild (0).parent = this.gameObject.transform;
				this.gameObject.transform.GetChild (0).localPosition = new Vector2 (-95f, 5f);
				this.gameObject.transform.GetChild (0).GetComponent<BoxCollider2D> ().enabled = false;
			} 
			else if (this.gameObject.transform.childCount == 1) 
			{
				collisionObject.transform.GetChild (0).parent = this.gameObject.transform;
				this.gameObject.transform.GetChild (1).localPosition = new Vector2 (0f, 5f);
				this.gameObject.transform.GetChild (1).GetComponent<BoxCollider2D> ().enabled = false;
			} 
			else if (this.gameObject.transform.childCount == 2) 
			{
				collisionObject.transform.GetChild (0).parent = this.gameObject.transform;
				this.gameObject.transform.GetChild (2).localPosition = new Vector2 (95f, 5f);
				this.gameObject.transform.GetChild (2).GetComponent<BoxCollider2D> ().enabled = false;
				// The third bug fills the tray, and TweezerThroatComplete hands over to the
				// dropper. With three or more children already present, only the held flag is
				// cleared.
				StartCoroutine ("TweezerThroatComplete", collisionObject.gameObject);
			}

		}
		else if (this.gameObject.name == "dropperDirt1") 
		{
			// Dropper over throat dirt 1. It snaps to a fixed point and arms dropperPointerDown
			// through dropperCollideThroat. dropperDirtBool1 tells dropperAnimFinished which dirt
			// the drop lands on.
			if (collisionObject.name == "movingDropperThroat") 
			{
				GameObject.Find ("dropperTrayThroat").tag = "NotMove";
				collisionObject.transform.localPosition = new Vector2 (-52f, 484f);
				StaticVariables.dropperCollideThroat = true;
				StaticVariables.dropperDirtBool1 = true;
			}
		} 
		else if (this.gameObject.name == "dropperDirt2") 
		{
			// Same dropper handling for dirt 2, with its own snap point.
			if (collisionObject.name == "movingDropperThroat") 
			{
				GameObject.Find ("dropperTrayThroat").tag = "NotMove";
				collisionObject.transform.localPosition = new Vector2 (-153f, 424f);
				StaticVariables.dropperCollideThroat = true;
				StaticVariables.dropperDirtBool2 = true;
			}
		} 
		else if (this.gameObject.name == "dropperDirt3") 
		{
			// Same dropper handling for dirt 3, with its own snap point.
			if (collisionObject.name == "movingDropperThroat") 
			{
				GameObject.Find ("dropperTrayThroat").tag = "NotMove";
				collisionObject.transform.localPosition = new Vector2 (-81f, 41f);
				StaticVariables.dropperCollideThroat = true;
				StaticVariables.dropperDirtBool3 = true;
			}
		}
		else if (collisionObject.name == "sideLight" && (this.gameObject.name == "SkeletonColl1" || this.gameObject.name == "SkeletonColl2" || this.gameObject.name == "SkeletonColl3")) 
		{
			// Side light on any skeleton collider. It is tagged "NotMove", placed at a fixed point
			// for that collider, switched to its off sprite and stops pulsing. ChangeScene then
			// opens the surgery screen.
			collisionObject.tag = "NotMove";
			if (this.gameObject.name == "SkeletonColl1") 
				{
					collisionObject.transform.localPosition = new Vector2 (146f, -359f);
				} 
			else if (this.gameObject.name == "SkeletonColl2") 
				{
					collisionObject.transform.localPosition = new Vector2 (255f, 257f);
				} 
			else if (this.gameObject.name == "SkeletonColl3") 
				{
					collisionObject.transform.localPosition =  new Vector2 (116f, -84f);
				}
			collisionObject.GetComponent<Image>().sprite = Resources.Load<Sprite> ("4-GamePlay_2/top_light_off");
			collisionObject.GetComponent<TweenScale> ().enabled = false;
			StartCoroutine ("ChangeScene", collisionObject.gameObject);
		}
	}
	/// <summary>
	/// Waits 0.5 seconds so the placed light is seen, then hides it and shows the surgery screen.
	/// When "UnlockWholeGame" is 0, characters 2 and 3 also get the lock screen until their
	/// "...CharSecondGamePlay" flag is set by UnlockScreen. Character 1 is never locked here.
	/// </summary>
	IEnumerator ChangeScene(GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);
		obj.GetComponent<Image> ().enabled = false;
		print ("12345");
		SurgeryScreen.SetActive (true);
		if (PlayerPrefs.GetInt("UnlockWholeGame") == 0) 
		{
			if(PlayerPrefs.GetInt("SecondCharSecondGamePlay") == 0 && StaticVariables.CharacterSelect == 2)
			{
				lockScreen.SetActive(true);
			}
			if(PlayerPrefs.GetInt("ThirdCharSecondGamePlay") == 0 && StaticVariables.CharacterSelect == 3)
			{
				lockScreen.SetActive(true);
			}
		}
		print (StaticVariables.CharacterSelect);
		print (PlayerPrefs.GetInt ("SecondCharSecondGamePlay"));
	}
	/// <summary>
	/// The 0.25 second wait matches the iTween return time of the laser. After it, the moving laser
	/// is hidden and the tray copy is shown in its place.
	/// </summary>
	IEnumerator laserImageChange(GameObject gObject) 
	{
		yield return new WaitForSeconds (0.25f);
		gObject.gameObject.GetComponent<Image> ().enabled = false;
		GameObject.Find ("laserTrayThroat").GetComponent<Image> ().enabled = true;
	}
	/// <summary>
	/// Runs 0.5 seconds after the third bug lands. The tweezer is tagged "NotMove", the dropper
	/// tray is made "Untagged" as the next tool, the tweezer slides to (-6, -530), and the tray
	/// slides back out.
	/// </summary>
	IEnumerator TweezerThroatComplete(GameObject obj) 
	{
		yield return new WaitForSeconds (0.5f);
		obj.tag = "NotMove";
		GameObject.Find ("dropperTrayThroat").tag = "Untagged";
		iTween.MoveTo (obj, iTween.Hash ("position", new Vector3 (-6f, -530f, 0), "time", 0.25, "islocal", true));
		GameObject.Find ("TrayThroat").GetComponent<TweenPosition> ().PlayReverse ();
	}
	/// <summary>
	/// Pointer handler for the dropper. It works only while dropperCollideThroat is set, and clears
	/// it at once, so presses during the 0.3 second drop are ignored until dropperAnimFinished sets
	/// it again. Each accepted press adds a TweenPosition to "drop", which dropperAnimFinished
	/// destroys.
	/// </summary>
	public void dropperPointerDown(RectTransform image)
	{
		print ("Drop Down");
		if (StaticVariables.dropperCollideThroat)
		{
			StaticVariables.dropperCollideThroat = false;
			GameObject.Find ("drop").GetComponent<Image> ().enabled = true;
			GameObject.Find ("drop").AddComponent<TweenPosition> ();
			GameObject.Find ("drop").GetComponent<TweenPosition> ().from = new Vector2 (-8.1f, -143.5f);
			GameObject.Find ("drop").GetComponent<TweenPosition> ().to = new Vector2 (-40.4f, -181.4f);
			GameObject.Find ("drop").GetComponent<TweenPosition> ().duration = 0.300f;
			GameObject.Find ("drop").GetComponent<TweenPosition> ().AddOnFinished (dropperAnimFinished);
			GameObject.Find ("drop").GetComponent<TweenPosition> ().PlayForward ();
		}
	}
	/// <summary>
	/// Tween callback when a drop lands. It re-arms the dropper, removes the drop's tween and
	/// resets it to its start point. It then applies the drop to the first dirt whose flag is set
	/// and whose alpha is above 0.
	/// </summary>
	void dropperAnimFinished()
	{
		StaticVariables.dropperCollideThroat = true;
		Destroy (GameObject.Find ("drop").GetComponent<TweenPosition> ());
		GameObject.Find ("drop").GetComponent<Image> ().enabled = false;
		GameObject.Find ("drop").transform.localPosition = new Vector2 (-8.1f, -143.5f);
		// Each drop lowers the alpha by 0.2 and fades over 0.2 seconds, so a dirt starting at 1.0
		// takes about five drops. The dirt's collider goes off after the first drop, but its flag
		// stays set, so later drops keep landing on it.
		if (StaticVariables.dropperDirtBool1 && StaticVariables.dropperDirt1Alpha > 0f) 
		{
			StaticVariables.dropperDirt1Alpha = StaticVariables.dropperDirt1Alpha - 0.2f;
			GameObject.Find ("dropperDirt1").GetComponent<Image> ().CrossFadeAlpha (StaticVariables.dropperDirt1Alpha, 0.2f, true);
			GameObject.Find ("dropperDirt1").GetComponent<BoxCollider2D> ().enabled = false;
			// When this dirt is gone, the dropper goes back to (182, -536), is disarmed, and this
			// dirt's flag clears. dropperCount increases by one. DropperImageChange swaps in the
			// tray image and checks whether all three are done.
			if (StaticVariables.dropperDirt1Alpha <= 0f) 
			{
				iTween.MoveTo (GameObject.Find ("movingDropperThroat").gameObject, 
					iTween.Hash ("position", 
						new Vector3 (182f, -536f, 0), 
						"time", 
						0.25, 
						"islocal", 
						true));
				StartCoroutine ("DropperImageChange", GameObject.Find ("movingDropperThroat").gameObject);
				StaticVariables.dropperCollideThroat = false;
				StaticVariables.dropperDirtBool1 = false;
				StaticVariables.dropperCount = StaticVariables.dropperCount + 1;

			}

		} 
		else if (StaticVariables.dropperDirtBool2 && StaticVariables.dropperDirt2Alpha > 0f) 
		{
			// Same drop handling for dirt 2. It is reached only when dirt 1's flag is clear or its
			// alpha is used up.
			StaticVariables.dropperDirt2Alpha = StaticVariables.dropperDirt2Alpha - 0.2f;
			GameObject.Find ("dropperDirt2").GetComponent<Image> ().CrossFadeAlpha (StaticVariables.dropperDirt2Alpha, 0.2f, true);
			GameObject.Find ("dropperDirt2").GetComponent<BoxCollider2D> ().enabled = false;
			if (StaticVariables.dropperDirt2Alpha <= 0f) 
			{
				iTween.MoveTo (GameObject.Find ("movingDropperThroat").gameObject, 
					iTween.Hash ("position", 
						new Vector3 (182f, -536f, 0), 
						"time", 
						0.25, 
						"islocal", 
						true));
				StartCoroutine ("DropperImageChange", GameObject.Find ("movingDropperThroat").gameObject);
				StaticVariables.dropperCollideThroat = false;
				StaticVariables.dropperDirtBool2 = false;
				StaticVariables.dropperCount = StaticVariables.dropperCount + 1;

			}

		} 
		else if (StaticVariables.dropperDirtBool3 && StaticVariables.dropperDirt3Alpha > 0f) 
		{
			// Same drop handling for dirt 3.
			StaticVariables.dropperDirt3Alpha = StaticVariables.dropperDirt3Alpha - 0.2f;
			GameObject.Find ("dropperDirt3").GetComponent<Image> ().CrossFadeAlpha (StaticVariables.dropperDirt3Alpha, 0.2f, true);
			GameObject.Find ("dropperDirt3").GetComponent<BoxCollider2D> ().enabled = false;
			if (StaticVariables.dropperDirt3Alpha <= 0f) 
			{
				iTween.MoveTo (GameObject.Find ("movingDropperThroat").gameObject, 
					iTween.Hash ("position", 
						new Vector3 (182f, -536f, 0), 
						"time", 
						0.25, 
						"islocal", 
						true));
				StartCoroutine ("DropperImageChange", GameObject.Find ("movingDropperThroat").gameObject);
				StaticVariables.dropperCollideThroat = false;
				StaticVariables.dropperDirtBool3 = false;
				StaticVariables.dropperCount = StaticVariables.dropperCount + 1;

			}
					
		}
	}
	/// <summary>
	/// Waits out the 0.25 second iTween return, then hides the moving dropper and shows the tray
	/// copy.
	/// </summary>
	IEnumerator DropperImageChange(GameObject obj) 
	{
		yield return new WaitForSeconds (0.25f);
		print ("dropperDirtBool1" + StaticVariables.dropperDirtBool1);
		print ("dropperDirtBool2" + StaticVariables.dropperDirtBool2);
		print ("dropperDirtBool3" + StaticVariables.dropperDirtBool3);

		GameObject.Find ("movingDropperThroat").GetComponent<Image> ().enabled= false;
		GameObject.Find ("dropperTrayThroat").GetComponent<Image>().enabled=true;
		// The third cleared dirt closes the throat screen and its background and tray items. It
		// starts the needle tween and aims the hand hint at "bandageColl1" plus (102, -161). Below
		// three, the dropper tray is made "Untagged" so the next dirt can be done.
		if(StaticVariables.dropperCount == 3)
		{
			GameObject.Find("dropperTrayThroat").tag="NotMove";
			ThroatScreen.SetActive(false);
			GameObject.Find("BoneTreatmentBg").GetComponent<Image>().enabled=false;
			GameObject.Find("trayItems").SetActive(false);
			GameObject.Find("needle").GetComponent<TweenPosition>().enabled= true;
			GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector3 (-99f, -324f, 0);
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().to = GameObject.Find ("bandageColl1").transform.localPosition + new Vector3 (102f, -161f);
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = true;
			GameObject.Find ("HandHint").GetComponent<Image> ().enabled = true;
		}
		else
		{
			GameObject.Find("dropperTrayThroat").tag="Untagged";
		}
		yield return new WaitForSeconds (0.2f);
	}
	void AfterBandage()
	{
		// Runs 2 seconds after a bandage is placed. Stars go 178 below the object this component
		// sits on, the timer stops, and the watch rotation is destroyed and the watch hidden.
		GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition - new Vector3(0f, 178f, 0);
		GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("HandHint").GetComponent<Image> ().enabled = true;
		soundEffects.audioClipSound (10, 0);
		GameObject.Find("TimerSound").GetComponent<AudioSource>().Stop();
		Destroy(GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>());
		GameObject.Find("Watch").GetComponent<Image>().enabled = false; 
		GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = false;
		// Which bandage image is hidden depends on SurgeryNumber: 1 hides "bandage1", any other
		// value hides "bandage2".
		if (StaticVariables.SurgeryNumber == 1) 
		{
			GameObject.Find ("bandage1").GetComponent<Image>().enabled=false;
		}
		else 
		{
			GameObject.Find ("bandage2").GetComponent<Image> ().enabled = false;
		}

		// Makes the syrup button the next usable tool.
		GameObject.Find ("SyrupButton").tag="Untagged";
	}
	void CottonMoveBack()
	{
		// Tween finished callback for the cotton's move. It hides the cotton, shows star 3 and its
		// tick, pays 20 coins, pops the cotton button and makes the plaster button "Untagged".
		GameObject.Find("Cotton").GetComponent<Image>().enabled=false;
		GameObject.Find("star3").GetComponent<Image>().enabled=true;
		GameObject.Find ("star3").GetComponent<TweenScale>().enabled = true;
		GameObject.Find("cottonTick").GetComponent<Image>().enabled=true;
		PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt ("TotalCoins") + 20);
		GameObject.Find ("coinsQuantity").GetComponent<Text> ().text = string.Format("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));

		GameObject.Find("CottonButton").GetComponent<Image>().sprite = Resources.Load<Sprite> ("GamePlay1/button-cotton");
		GameObject.Find ("CottonButton").gameObject.AddComponent<TweenScale>();
		GameObject.Find ("CottonButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
		GameObject.Find ("CottonButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
		GameObject.Find ("CottonButton").GetComponent<TweenScale>().duration=0.3f;
		GameObject.Find ("CottonButton").GetComponent<TweenScale>().enabled=true;
		StartCoroutine("ButtonTweenDestroy", GameObject.Find("CottonButton"));

		soundEffects.audioClipSound (10, 0);
		GameObject.Find("SaniplastButton").tag="Untagged";
		StartCoroutine("CoinsRewardAnim",GameObject.Find("20Coins").gameObject);
	}
	void SprayMoveBack()
	{
		// Tween finished callback for the spray's move. It shows the next button, hides the spray
		// and stops its child particle system. It then pays the spray reward and makes the
		// injection button "Untagged".
		GameObject.Find("NextButton").GetComponent<Image>().enabled=true;
		GameObject.Find("spray").GetComponent<Image>().enabled=false;
		GameObject.Find("spray").transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ToolHint").GetComponent<Image> ().enabled = false;

		GameObject.Find("star5").GetComponent<Image>().enabled=true;
		GameObject.Find ("star5").GetComponent<TweenScale> ().enabled = true;
		GameObject.Find("showerTick").GetComponent<Image>().enabled=true;
		PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt ("TotalCoins") + 20);
		GameObject.Find ("coinsQuantity").GetComponent<Text> ().text = string.Format("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));

		GameObject.Find("SprayButton").GetComponent<Image>().sprite = Resources.Load<Sprite> ("GamePlay1/button-spray");
		GameObject.Find ("SprayButton").gameObject.AddComponent<TweenScale>();
		GameObject.Find ("SprayButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
		GameObject.Find ("SprayButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
		GameObject.Find ("SprayButton").GetComponent<TweenScale>().duration=0.3f;
		GameObject.Find ("SprayButton").GetComponent<TweenScale>().enabled=true;
		StartCoroutine("ButtonTweenDestroy", GameObject.Find("SprayButton"));

		soundEffects.audioClipSound (10, 0);
		GameObject.Find("InjectionButton").tag="Untagged";
		StartCoroutine ("CoinsRewardAnim", GameObject.Find ("20Coins").gameObject);
	}
	IEnumerator OxygenMaskAnim(GameObject gobject)
	{
		// Three seconds after the mask lands, it slides to (-140, 200) over 0.3 seconds, then
		// jumps off screen to (-600, -364). Its collider was destroyed on arrival, so it cannot
		// trigger again.
		yield return new WaitForSeconds (3.0f);
		gobject.gameObject.AddComponent<TweenPosition> ();
		gobject.GetComponent<TweenPosition> ().from = gobject.transform.localPosition;
		gobject.GetComponent<TweenPosition>().to = new Vector2(-140f,200f);
		gobject.GetComponent<TweenPosition>().duration=0.3f;
		gobject.GetComponent<TweenPosition>().enabled=true;
		yield return new WaitForSeconds(0.300f);
		gobject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-600f, -364f);
		GameObject.Find("EmptyBtn").GetComponent<Image>().enabled=false;
		// Oxygen reward: star 1 and its tick, 20 coins, stars at the oxygen collider, a button
		// pop, and the tweezer button made "Untagged" as the next tool.
		GameObject.Find("star1").GetComponent<Image>().enabled=true;
		GameObject.Find ("star1").GetComponent<TweenScale> ().enabled = true;
		GameObject.Find("oxygenTick").GetComponent<Image>().enabled=true;
		PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt ("TotalCoins") + 20);
		GameObject.Find ("coinsQuantity").GetComponent<Text> ().text = string.Format("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));

		soundEffects.audioClipSound (10, 0);
		GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("OxygenCollider").transform.localPosition - new Vector3(0f, 178f, 0);
		GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find("OxygenButton").GetComponent<Image>().sprite = Resources.Load<Sprite> ("GamePlay1/button-oxygen");
		GameObject.Find ("OxygenButton").gameObject.AddComponent<TweenScale>();
		GameObject.Find ("OxygenButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
		GameObject.Find ("OxygenButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
		GameObject.Find ("OxygenButton").GetComponent<TweenScale>().duration=0.3f;
		GameObject.Find ("OxygenButton").GetComponent<TweenScale>().enabled=true;
		StartCoroutine("ButtonTweenDestroy", GameObject.Find("OxygenButton"));

		GameObject.Find("TweezerButton").tag="Untagged";
		StartCoroutine("CoinsRewardAnim",GameObject.Find("20Coins").gameObject);
	}
	IEnumerator TweezerTagChange(GameObject gobject)
	{
		// Runs 0.5 seconds after each piece lands on the tray. It resets the button sprite and
		// puts "tweezer2" back at (0, 0) in its parent, ready for the next pick.
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("TweezerButton").GetComponent<Image>().sprite = Resources.Load<Sprite> ("GamePlay1/button--tweezer");
		GameObject.Find ("tweezer2").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0f, 0f);
		// Below four pieces the button is made "Untagged" so another injury can be picked.
		if(StaticVariables.BrokenGlassCount<4)
		{
			gobject.tag="Untagged";
		}
		else if (StaticVariables.BrokenGlassCount==4)
		{
			// At four pieces the injury colliders that the picks turned off come back on for the
			// cotton step. Star 2, its tick, 20 coins and the button pop follow, the tray slides
			// back, this button is locked with "NotMove" and the cotton button is freed.
			soundEffects.audioClipSound (10, 0);
			GameObject.Find("InjuryCollider1").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find("InjuryCollider2").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find("InjuryCollider3").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find("InjuryCollider4").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find("star2").GetComponent<Image>().enabled=true;
			GameObject.Find ("star2").GetComponent<TweenScale>().enabled = true;
			GameObject.Find("tweezerTick").GetComponent<Image>().enabled=true;
			print("TotalCoins : " + StaticVariables.TotalCoins);
			PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt ("TotalCoins") + 20);
			GameObject.Find ("coinsQuantity").GetComponent<Text> ().text = string.Format("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));
			GameObject.Find("TweezerButton").gameObject.AddComponent<TweenScale>();
			GameObject.Find("TweezerButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
			GameObject.Find("TweezerButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
			GameObject.Find("TweezerButton").GetComponent<TweenScale>().duration=0.3f;
			GameObject.Find("TweezerButton").GetComponent<TweenScale>().enabled=true;
			StartCoroutine("ButtonTweenDestroy", GameObject.Find("TweezerButton"));
			GameObject.Find("Tray").GetComponent<TweenPosition>().PlayReverse();
			gobject.tag = "NotMove";
			GameObject.Find("CottonButton").tag="Untagged";
			StartCoroutine("CoinsRewardAnim",GameObject.Find("20Coins").gameObject);
		}	
		// Every time, the tweezer slides to (-200, 100) over 0.3 seconds, then is hidden. Its
		// collider comes back on and the tween is destroyed, so the next AddComponent starts
		// clean.
		GameObject.Find("tweezer").gameObject.AddComponent<TweenPosition>();
		GameObject.Find("tweezer").GetComponent<TweenPosition>().from = GameObject.Find ("tweezer").transform.localPosition;
		GameObject.Find("tweezer").GetComponent<TweenPosition>().to = new Vector2(-200f,100f);
		GameObject.Find("tweezer").GetComponent<TweenPosition>().duration=0.3f;
		GameObject.Find("tweezer").GetComponent<TweenPosition>().enabled=true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("tweezer").GetComponent<Image>().enabled=false;
		GameObject.Find("tweezer").GetComponent<BoxCollider2D>().enabled=true;
		Destroy(GameObject.Find("tweezer").GetComponent<TweenPosition>());
	}
	IEnumerator SaniPlastAnimComplete(GameObject gobject)
	{
		// Waits for the 1.5 second watch turn, puts stars on the plastered injury and stops the
		// timer. It then adds a TweenPosition that sends the plaster to (-200, -100) over 0.3
		// seconds.
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = gobject.transform.localPosition - new Vector3(16f, 197f);
		GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("TimerSound").GetComponent<AudioSource>().Stop();
		soundEffects.audioClipSound (12, 0);
		GameObject.Find ("SaniPlast").AddComponent<TweenPosition> ();
		GameObject.Find("SaniPlast").GetComponent<TweenPosition>().from = GameObject.Find("SaniPlast").transform.localPosition;
		GameObject.Find ("SaniPlast").GetComponent<TweenPosition> ().to = new Vector2 (-200f, -100f);
		GameObject.Find ("SaniPlast").GetComponent<TweenPosition> ().duration = 0.3f;

		// Destroying the watch hand's TweenRotation lets the next plaster add a new one. Because
		// GetComponent returns the first match, a leftover component would be the one set up
		// instead.
		Destroy(GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>());
		GameObject.Find("Watch").GetComponent<Image>().enabled = false; 
		GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = false;
		// Below four plasters the button is freed for the next injury.
		if (StaticVariables.PlasterCount < 4) {
			GameObject.Find ("SaniplastButton").tag = "Untagged";
		} 
		else if (StaticVariables.PlasterCount == 4) 
		{
			// The fourth plaster turns all four injury colliders back on, shows star 4 and its
			// tick, pays 20 coins and pops the button. After a further 0.3 seconds it frees the
			// spray button and runs the coin animation.
			GameObject.Find ("InjuryCollider1").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find ("InjuryCollider2").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find ("InjuryCollider3").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find ("InjuryCollider4").GetComponent<BoxCollider2D>().enabled=true;
			GameObject.Find("star4").GetComponent<Image>().enabled=true;
			GameObject.Find ("star4").GetComponent<TweenScale>().enabled = true;
			GameObject.Find("plastTick").GetComponent<Image>().enabled=true;
			PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt ("TotalCoins") + 20);
			GameObject.Find ("coinsQuantity").GetComponent<Text> ().text = string.Format("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));
			GameObject.Find("SaniplastButton").gameObject.AddComponent<TweenScale>();
			GameObject.Find("SaniplastButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
			GameObject.Find("SaniplastButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
			GameObject.Find("SaniplastButton").GetComponent<TweenScale>().duration=0.3f;
			GameObject.Find("SaniplastButton").GetComponent<TweenScale>().enabled=true;
			StartCoroutine("ButtonTweenDestroy", GameObject.Find("SaniplastButton"));
			yield return new WaitForSeconds(0.3f);
			soundEffects.audioClipSound (10, 0);
			GameObject.Find ("SprayButton").tag = "Untagged";
			StartCoroutine ("CoinsRewardAnim", GameObject.Find ("20Coins").gameObject);
		}
		// After the plaster's 0.3 second move it is hidden and its collider restored. Its rotation
		// and position tweens are destroyed so the next plaster starts without leftover tweens.
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("SaniPlast").GetComponent<Image> ().enabled = false;
		GameObject.Find ("SaniPlast").GetComponent<BoxCollider2D> ().enabled = true;
		Destroy (GameObject.Find ("SaniPlast").GetComponent<TweenRotation> ());
		Destroy (GameObject.Find ("SaniPlast").GetComponent<TweenPosition> ());
		GameObject.Find ("SaniplastButton").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-suniplast");
	}
	IEnumerator XrayScreenMoveOut(GameObject gobject)
	{
		// After 2 seconds the laser's tween is destroyed while its Image stays on. A 0.1 second
		// pause follows before the screen moves.
		yield return new WaitForSeconds(2f);
		GameObject.Find ("Laser").GetComponent<Image> ().enabled = true;
		Destroy (GameObject.Find("Laser").GetComponent<TweenPosition> ());
		yield return new WaitForSeconds(0.1f);
		// The x-ray screen slides to (-40, 245) over 0.3 seconds and is then deactivated. Its
		// collider was already destroyed when it was placed.
		gobject.gameObject.AddComponent<TweenPosition> ();
		gobject.GetComponent<TweenPosition> ().from = gobject.transform.localPosition;
		gobject.GetComponent<TweenPosition>().to = new Vector2(-40f,245f);
		gobject.GetComponent<TweenPosition>().duration=0.3f;
		gobject.GetComponent<TweenPosition>().enabled=true;
		yield return new WaitForSeconds(0.300f);
		soundEffects.audioClipSound (10, 0);
		gobject.SetActive (false);

		// X-ray reward: star 7, the xray tick, 20 coins and the button pop. The side light starts
		// pulsing as the next item, and ChangeScene stops that pulse when the light is placed.
		GameObject.Find("star7").GetComponent<Image>().enabled=true;
		GameObject.Find("star7").GetComponent<TweenScale>().enabled=true;
		GameObject.Find("xrayTick").GetComponent<Image>().enabled=true;
		PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt ("TotalCoins") + 20);
		GameObject.Find ("coinsQuantity").GetComponent<Text> ().text = string.Format("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));
		GameObject.Find("XrayButton").GetComponent<Image>().sprite = Resources.Load<Sprite> ("GamePlay1/button-x-ray");
		GameObject.Find ("XrayButton").gameObject.AddComponent<TweenScale>();
		GameObject.Find ("XrayButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
		GameObject.Find ("XrayButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
		GameObject.Find ("XrayButton").GetComponent<TweenScale>().duration=0.3f;
		GameObject.Find ("XrayButton").GetComponent<TweenScale>().enabled=true;
		StartCoroutine("ButtonTweenDestroy", GameObject.Find("XrayButton"));
		GameObject.Find("EmptyBtn").GetComponent<Image>().enabled=false;
		GameObject.Find("sideLight").GetComponent<TweenScale>().enabled=true;
		StartCoroutine("CoinsRewardAnim",GameObject.Find("20Coins").gameObject);
	}
	IEnumerator SthethAnimation(GameObject gobject)
	{
		// After 0.5 seconds, the two frame flippers start with a further 0.5 second delay: every
		// 0.1 seconds for the stethoscope and every 0.5 seconds for the heart. Cancelling them 3
		// seconds later gives about 25 and 5 flips.
		yield return new WaitForSeconds(0.5f);
		InvokeRepeating("SthehAnimRepeat", 0.5f, 0.1f);
		InvokeRepeating("HeartAnim", 0.5f, 0.5f);
		// The TweenPosition that brought the machine in is destroyed, so the one added later to
		// send it away is the only one GetComponent finds.
		Destroy(GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>());
		yield return new WaitForSeconds(3f);
		CancelInvoke("SthehAnimRepeat");
		CancelInvoke("HeartAnim");
		yield return new WaitForSeconds(0.5f);
		// Slides the machine from (0, -279) to (600, -279) and returns the stethoscope to (-185,
		// 100), both starting together.
		GameObject.Find("SthethoscopeMachine").AddComponent<TweenPosition>();
		GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>().from = new Vector2(0,-279f);
		GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>().to = new Vector2(600f,-279f);
		GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>().duration=0.5f;
		GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>().enabled=true;
		GameObject.Find("Sthethoscope").gameObject.AddComponent<TweenPosition>();
		GameObject.Find("Sthethoscope").GetComponent<TweenPosition>().from = GameObject.Find("Sthethoscope").transform.localPosition;
		GameObject.Find("Sthethoscope").GetComponent<TweenPosition>().to = new Vector2(-185f,100f);
		GameObject.Find("Sthethoscope").GetComponent<TweenPosition>().duration=0.3f;
		GameObject.Find("Sthethoscope").GetComponent<TweenPosition>().enabled=true;
		yield return new WaitForSeconds(0.300f);
		// Stethoscope reward: hides the tool, stars at (84, 59), star 9 and its tick, 20 coins,
		// the button pop. It then frees the x-ray button and shows the hand hint that the
		// stethoscope branch aimed.
		soundEffects.audioClipSound (10, 0);
		GameObject.Find("Sthethoscope").GetComponent<Image>().enabled=false;
		GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2(84f,59f);
		GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("EmptyBtn").GetComponent<Image>().enabled=false;
		GameObject.Find("star9").GetComponent<Image>().enabled=true;
		GameObject.Find ("star9").GetComponent<TweenScale> ().enabled = true;
		GameObject.Find("sethTick").GetComponent<Image>().enabled=true;
		PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt ("TotalCoins") + 20);
		GameObject.Find ("coinsQuantity").GetComponent<Text> ().text = string.Format("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));
		GameObject.Find("HeartBeatButton").GetComponent<Image>().sprite = Resources.Load<Sprite> ("GamePlay1/button-stathescope");
		GameObject.Find ("HeartBeatButton").gameObject.AddComponent<TweenScale>();
		GameObject.Find ("HeartBeatButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
		GameObject.Find ("HeartBeatButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
		GameObject.Find ("HeartBeatButton").GetComponent<TweenScale>().duration=0.3f;
		GameObject.Find ("HeartBeatButton").GetComponent<TweenScale>().enabled=true;
		StartCoroutine("ButtonTweenDestroy", GameObject.Find("HeartBeatButton"));
		GameObject.Find("XrayButton").tag="Untagged";
		GameObject.Find ("HandHint").GetComponent<Image> ().enabled = true;
		StartCoroutine("CoinsRewardAnim",GameObject.Find("20Coins").gameObject);
	}
	void SthehAnimRepeat()
	{
		// Called repeatedly by InvokeRepeating. It swaps the sprite of the machine's child at
		// index 1 on each call, so the machine's child order must stay fixed.
		if (!sthethAnim1) 
		{
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (1).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/stathescope-3");
			sthethAnim1 = true;
		} 
		else 
		{
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (1).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/stathescope-4");
			sthethAnim1 = false;
		}
	}
	void HeartAnim()
	{
		// Same alternation for the machine's child at index 2, at the slower heart rate.
		if (!sthethAnim2) 
		{
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (2).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/stathescope-6");
			sthethAnim2 = true;
		} 
		else 
		{
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (2).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/stathescope-7");
			sthethAnim2 = false;
		}
	}
	IEnumerator SpoonAnimationComplete(GameObject gobject)
	{
		// Two seconds after the spoon lands it slides to (-145, -335) over 0.3 seconds, then stars
		// play at (35, 232).
		yield return new WaitForSeconds (2f);
		GameObject.Find("Spoon").gameObject.AddComponent<TweenPosition>();
		GameObject.Find("Spoon").GetComponent<TweenPosition>().from = GameObject.Find ("Spoon").transform.localPosition;
		GameObject.Find("Spoon").GetComponent<TweenPosition>().to = new Vector2(-145f,-335f);
		GameObject.Find("Spoon").GetComponent<TweenPosition>().duration=0.3f;
		GameObject.Find("Spoon").GetComponent<TweenPosition>().enabled=true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2(35f,232f);
		GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
		// Plays five button tweens in reverse with rising delays from 0.1 to 0.74 seconds, so the
		// buttons leave one after another.
		GameObject.Find("InjectionButton").GetComponent<TweenPosition>().delay=0.1f;
		GameObject.Find("InjectionButton").GetComponent<TweenPosition>().PlayReverse();
		GameObject.Find("HeartBeatButton").GetComponent<TweenPosition>().delay=0.24f;
		GameObject.Find("HeartBeatButton").GetComponent<TweenPosition>().PlayReverse();
		GameObject.Find("XrayButton").GetComponent<TweenPosition>().delay=0.4f;
		GameObject.Find("XrayButton").GetComponent<TweenPosition>().PlayReverse();
		GameObject.Find("BandageButton").GetComponent<TweenPosition>().delay=0.56f;
		GameObject.Find("BandageButton").GetComponent<TweenPosition>().PlayReverse();
		GameObject.Find("SyrupButton").GetComponent<TweenPosition>().delay=0.74f;
		GameObject.Find("SyrupButton").GetComponent<TweenPosition>().PlayReverse();
		// Syrup reward: hides the spoon, shows star 12 and its tick, pays 20 coins and restores
		// the syrup button sprite.
		gobject.GetComponent<Image>().enabled=false;
		GameObject.Find("star12").GetComponent<Image>().enabled=true;
		GameObject.Find ("star12").GetComponent<TweenScale>().enabled = true;
		GameObject.Find("syrupTick").GetComponent<Image>().enabled=true;
		PlayerPrefs.SetInt ("TotalCoins",PlayerPrefs.GetInt ("TotalCoins") + 20);
		GameObject.Find ("coinsQuantity").GetComponent<Text> ().text = string.Format("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));
		StartCoroutine("CoinsRewardAnim",GameObject.Find("20Coins").gameObject);
		GameObject.Find("SyrupButton").GetComponent<Image>().sprite = Resources.Load<Sprite> ("GamePlay1/button-syrup");
		// Three seconds later it hides all ten tool buttons, each button's first child and the
		// tool kit. After 0.5 more seconds "FinalScreen" loads, so the coin animation has finished
		// by then.
		yield return new WaitForSeconds(3f);
		GameObject.Find("OxygenButton").GetComponent<Image>().enabled=false;
		GameObject.Find("OxygenButton").transform.GetChild(0).GetComponent<Image>().enabled=false;
		GameObject.Find("TweezerButton").GetComponent<Image>().enabled=false;
		GameObject.Find("TweezerButton").transform.GetChild(0).GetComponent<Image>().enabled=false;
		GameObject.Find("CottonButton").GetComponent<Image>().enabled=false;
		GameObject.Find("CottonButton").transform.GetChild(0).GetComponent<Image>().enabled=false;
		GameObject.Find("SaniplastButton").GetComponent<Image>().enabled=false;
		GameObject.Find("SaniplastButton").transform.GetChild(0).GetComponent<Image>().enabled=false;
		GameObject.Find("SprayButton").GetComponent<Image>().enabled=false;
		GameObject.Find("SprayButton").transform.GetChild(0).GetComponent<Image>().enabled=false;
		GameObject.Find("InjectionButton").GetComponent<Image>().enabled=false;
		GameObject.Find("InjectionButton").transform.GetChild(0).GetComponent<Image>().enabled=false;
		GameObject.Find("XrayButton").GetComponent<Image>().enabled=false;
		GameObject.Find("XrayButton").transform.GetChild(0).GetComponent<Image>().enabled=false;
		GameObject.Find("BandageButton").GetComponent<Image>().enabled=false;
		GameObject.Find("BandageButton").transform.GetChild(0).GetComponent<Image>().enabled=false;
		GameObject.Find("HeartBeatButton").GetComponent<Image>().enabled=false;
		GameObject.Find("HeartBeatButton").transform.GetChild(0).GetComponent<Image>().enabled=false;
		GameObject.Find("SyrupButton").GetComponent<Image>().enabled=false;
		GameObject.Find("SyrupButton").transform.GetChild(0).GetComponent<Image>().enabled=false;
		GameObject.Find("ToolKit").GetComponent<Image>().enabled=false;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("FinalScreen");
	}
	IEnumerator ButtonTweenDestroy(GameObject gobject)
	{
		// Every button pop runs for 0.3 seconds, so this removes its TweenScale right as it ends.
		// Without it, the next AddComponent<TweenScale> on that button would add a second one
		// while GetComponent kept finding the first.
		yield return new WaitForSeconds(0.3f);
		Destroy (gobject.GetComponent<TweenScale>());
	}
	public void ToolCheckButtonClick(GameObject obj)
	{
		// Activates the panel and shows its Image before the checklist animates. ToolCheckStart
		// hides only the Image again when closing.
		CoinsPanel.SetActive(true);
		CoinsPanel.GetComponent<Image>().enabled = true;
		StartCoroutine ("ToolCheckStart", GameObject.Find("checklist").gameObject);
	}
	IEnumerator ToolCheckStart(GameObject obj)
	{
		yield return new WaitForSeconds(0.1f);
		// The button is disabled for the whole scale animation, so a second click cannot start an
		// overlapping open and close.
		checkListButton.GetComponent<Button>().interactable = false;
		if (!isChecklistEnable) 
		{
			// Opening stops the repeating checkListButtonAnim on the CharacterAnimInGameplay found
			// in the scene. The checklist scales 0 to 1.2 in 0.15 seconds, then settles to 1 in
			// 0.05 seconds. Each TweenScale is destroyed before the next is added so GetComponent
			// finds the new one.
			isChecklistEnable = true;
				FindObjectOfType<CharacterAnimInGameplay> ().CancelInvoke ("checkListButtonAnim");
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
			checkListButton.GetComponent<Button>().interactable = true;
		} 
		else 
		{
			// Closing restarts that repeat: first call after 1 second, then every 6 seconds. The
			// checklist scales 1 to 1.2, then down to 0, and the panel's Image is hidden
			// afterwards.
			isChecklistEnable = false;
				FindObjectOfType<CharacterAnimInGameplay> ().InvokeRepeating ("checkListButtonAnim", 1, 6);
				obj.AddComponent<TweenScale> ();
				obj.GetComponent<TweenScale> ().from = new Vector2 (1f, 1f);
				obj.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				obj.GetComponent<TweenScale> ().duration = 0.05f;
				obj.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.05f);
				Destroy (obj.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				obj.AddComponent<TweenScale> ();
				obj.GetComponent<TweenScale> ().from = new Vector2 (1.2f, 1.2f);
				obj.GetComponent<TweenScale> ().to = new Vector2 (0f, 0f);
				obj.GetComponent<TweenScale> ().duration = 0.15f;
				obj.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (obj.GetComponent<TweenScale> ());
			checkListButton.GetComponent<Button>().interactable = true;
			CoinsPanel.GetComponent<Image>().enabled = false;
		}
	}
	IEnumerator CoinsRewardAnim(GameObject obj)
	{
		// Starts the fade-in of the "20Coins" image, then pops it from the checklist button's
		// position to 150 units above it, scaling from 0 to 3 over 0.3 seconds. A button at (300,
		// -500) sends it from (300, -500) to (300, -350).
		yield return new WaitForSeconds(0.1f);
		InvokeRepeating("CoinsRewardAlpha", 0.1f, 0.05f);
		obj.AddComponent<TweenPosition> ();
		obj.GetComponent<TweenPosition> ().from = new Vector2 (checkListButton.transform.localPosition.x, checkListButton.transform.localPosition.y);
		obj.GetComponent<TweenPosition> ().to = new Vector2 (checkListButton.transform.localPosition.x, checkListButton.transform.localPosition.y + 150);
		obj.GetComponent<TweenPosition> ().duration = 0.3f;
		obj.GetComponent<TweenPosition> ().enabled = true;
		obj.AddComponent<TweenScale> ();
		obj.GetComponent<TweenScale> ().from = new Vector2 (0f, 0f);
		obj.GetComponent<TweenScale> ().to = new Vector2 (3f, 3f);
		obj.GetComponent<TweenScale> ().duration = 0.3f;
		obj.GetComponent<TweenScale> ().enabled = true;
		// Waits slightly past the 0.3 second tweens before destroying them, then settles the scale
		// from 3 to 2.5 in 0.05 seconds. The final tween is destroyed as well.
		yield return new WaitForSeconds (0.31f);
		Destroy (obj.GetComponent<TweenScale> ());
		Destroy (obj.GetComponent<TweenPosition> ());
		yield return new WaitForSeconds (0.01f);
		obj.AddComponent<TweenScale> ();
		obj.GetComponent<TweenScale> ().from = new Vector2 (3f, 3f);
		obj.GetComponent<TweenScale> ().to = new Vector2 (2.5f, 2.5f);
		obj.GetComponent<TweenScale> ().duration = 0.05f;
		obj.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (0.055f);
		Destroy (obj.GetComponent<TweenScale> ());
	}
	public void CoinsRewardAlpha()
	{
		// Repeats every 0.05 seconds, adding 0.1 to the shared alpha and applying it while below
		// 1. From 0 this takes about ten calls, about half a second. At 1 it cancels itself and
		// starts the fade-out every 0.2 seconds.
		StaticVariables.coinRewardAlpha = StaticVariables.coinRewardAlpha + 0.1f;
		if (StaticVariables.coinRewardAlpha < 1f) 
		{
			GameObject.Find("20Coins").GetComponent<Image>().CrossFadeAlpha(StaticVariables.coinRewardAlpha, 0f, true);
		} 
		else 
		{
			CancelInvoke ("CoinsRewardAlpha");
			InvokeRepeating ("CoinsRewardFadeOut", 0.1f, 0.2f);
		}
	}
	public void CoinsRewardFadeOut()
	{
		// Lowers the shared alpha by 0.1 every 0.2 seconds and applies it while above 0, so fading
		// from 1 takes about two seconds. At 0 or below it cancels itself, leaving the alpha near
		// 0 for the next reward's fade-in.
		StaticVariables.coinRewardAlpha = StaticVariables.coinRewardAlpha - 0.1f;
		if (StaticVariables.coinRewardAlpha > 0f) 
		{
			GameObject.Find("20Coins").GetComponent<Image>().CrossFadeAlpha(StaticVariables.coinRewardAlpha, 0f, true);
		} 
		else 
		{
			CancelInvoke ("CoinsRewardFadeOut");
		}
	}
	public void lockClicked()
	{
		// Looks the popup up by name. If the object is inactive at the time, Find does not return
		// it.
		StartCoroutine ("LockPopupAnim", GameObject.Find("lockPopup").gameObject);
	}
	IEnumerator LockPopupAnim(GameObject obj)
	{
		// Opens only when not already open. It scales 0 to 1.2 in 0.15 seconds, then to 1 in 0.05
		// seconds.
		yield return new WaitForSeconds(0.1f);
		if (!isLockClicked) 
		{
			isLockClicked = true;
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
			// The unlock button can be pressed only with at least 400 stored coins. The check
			// happens once, when the popup opens.
			if (PlayerPrefs.GetInt ("TotalCoins") >= 400) 
			{
				GameObject.Find("unlock").GetComponent<Button>().interactable = true;
			} 
			else 
			{
				GameObject.Find("unlock").GetComponent<Button>().interactable = false;
			}
		}
	}
	public void UnlockScreen()
	{
		// Spends 400 coins to unlock the second gameplay for the current character. With 450 coins
		// the total becomes 50 and shows "50". Below 400 nothing happens.
		if (PlayerPrefs.GetInt ("TotalCoins") >= 400) 
		{
			// Sets only the flag for the current character: 1, 2 or 3. ChangeScene reads the flags
			// for characters 2 and 3 to decide whether to show the lock screen.
			if(PlayerPrefs.GetInt("FirstCharSecondGamePlay") == 0 && StaticVariables.CharacterSelect == 1)
			{
				PlayerPrefs.SetInt("FirstCharSecondGamePlay",1);
			}
			if(PlayerPrefs.GetInt("SecondCharSecondGamePlay") == 0 && StaticVariables.CharacterSelect == 2)
			{
				PlayerPrefs.SetInt("SecondCharSecondGamePlay",1);
			}
			if(PlayerPrefs.GetInt("ThirdCharSecondGamePlay") == 0 && StaticVariables.CharacterSelect == 3)
			{
				PlayerPrefs.SetInt("ThirdCharSecondGamePlay",1);
			}
			
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 400);
			GameObject.Find ("coinsQuantity").GetComponent<Text> ().text = string.Format ("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));
			// Deactivates the popup and the lock screen. After this, lockClicked can no longer
			// find "lockPopup" by name, because Find skips inactive objects.
			GameObject.Find("lockPopup").SetActive(false);
			lockScreen.SetActive(false);

			// Stops any repeating LockButtonAnim invoke on this component, since the lock is gone.
			CancelInvoke ("LockButtonAnim");
		}
	}
	public void LockButtonAnim()
	{
		// Pulses the "lock" object: its existing TweenScale is enabled for 0.6 seconds after a 0.1
		// second delay, then disabled.
		StartCoroutine ("LockButtonAnimStart", GameObject.Find("lock").gameObject);
	}
	IEnumerator LockButtonAnimStart(GameObject obj)
	{
		yield return new WaitForSeconds(0.1f);
		obj.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.6f);
		obj.GetComponent<TweenScale>().enabled = false;
	}
	public void CrossClicked()
	{
		// Close button of the lock popup. It runs the closing animation on the same popup object.
		StartCoroutine ("PlayMiniGames", GameObject.Find("lockPopup").gameObject);
	}
	IEnumerator PlayMiniGames(GameObject obj)
	{
		// Closes only when open. It clears the flag first so lockClicked can open the popup again,
		// then scales it 1 to 1.2 and down to 0. Each TweenScale is destroyed before the next one
		// is added.
		if (isLockClicked) 
		{
			isLockClicked = false;
			obj.AddComponent<TweenScale> ();
			obj.GetComponent<TweenScale> ().from = new Vector2 (1f, 1f);
			obj.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
			obj.GetComponent<TweenScale> ().duration = 0.05f;
			obj.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.05f);
			Destroy (obj.GetComponent<TweenScale> ());
			yield return new WaitForSeconds (0.01f);
			obj.AddComponent<TweenScale> ();
			obj.GetComponent<TweenScale> ().from = new Vector2 (1.2f, 1.2f);
			obj.GetComponent<TweenScale> ().to = new Vector2 (0f, 0f);
			obj.GetComponent<TweenScale> ().duration = 0.15f;
			obj.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy (obj.GetComponent<TweenScale> ());
		}

	}
	public void lockBackButtonClick()
	{
		// Returns to the selection scene and resets the shared StaticVariables, so counters such
		// as BrokenGlassCount start fresh next time. The reset still runs in this call after
		// LoadLevel is requested.
		Application.LoadLevel ("SelectionScene");
		StaticVariables.resetAllVariables ();
	}
}
