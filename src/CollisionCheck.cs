/*
 * Runs a step-by-step tool sequence for UI images. When a dragged tool's trigger enters one of the
 * target objects this component sits on, OnTriggerEnter2D checks the pair of object names and the
 * StaticVariables flags. It then marks the step done, snaps or tweens the tool, and starts a timed
 * coroutine that shows the next hint and unlocks the next tool. Progress is shared through
 * StaticVariables booleans and through GameObject tags switched between "NotMove" and "Untagged",
 * and later steps check flags set by earlier ones. Coroutines are started by string name, so
 * renaming one breaks its StartCoroutine call only at run time. The blood-pressure and sugar
 * readouts are counted up by InvokeRepeating until a fixed value, and then the machine image is
 * moved away.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class CollisionCheck : MonoBehaviour
{
	/// <summary>
	/// Readout counters for bpTextAnimation and sugarTextAnimation. They start at 0, 28 and 10 and
	/// are only ever incremented, so a second run continues from the last value.
	/// </summary>
	private int lowerBp;
	private int upperBp = 28;
	private int sugarChk = 10;
	private AudioSource soundEffectsSource;
	private SoundEffectPlay soundEffects;
	/// <summary>
	/// Screens and bone objects switched on by StopMove after the camera step, chosen by
	/// StaticVariables.CharacterSelect. Nothing here assigns them, so they must be set on the
	/// component.
	/// </summary>
	public GameObject ThirdScreen;
	public GameObject boneLeg;
	public GameObject boneHand;
	public GameObject ThroatScreen;

	/// <summary>
	/// GameObject.Find only returns active objects. If "SoundEffects" is missing or inactive, Find
	/// returns null and the GetComponent call on it throws, leaving both fields unset for every
	/// sound call below.
	/// </summary>
	void Start ()
	{
		// Both components are taken from the same "SoundEffects" object. soundEffects picks and
		// plays clips by index, and soundEffectsSource is that object's AudioSource, used to check
		// whether a clip is still sounding.
		soundEffects = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
		soundEffectsSource = GameObject.Find ("SoundEffects").GetComponent<AudioSource> ();
	}

	void Update ()
	{
	
	}

	/// <summary>
	/// Called for each collider entering this object's trigger. Apart from the ointment image
	/// setup, every branch tests both the entering tool's name and this object's own name. That
	/// lets one script sit on many targets while only the matching pair reacts, even though the
	/// branches are separate ifs rather than else-ifs.
	/// </summary>
	void OnTriggerEnter2D (Collider2D collider)
	{
		print ("Trigger Start  " + collider.gameObject.name + this.gameObject.name);
	
		if (collider.name == "trayCotton") {
		
			// This runs whichever target the cotton touches. On first contact the oitment image
			// gets alpha 0 before it is enabled, so it starts invisible and is built up by the
			// steps below instead of appearing at full strength.
			if (!GameObject.Find ("oitment").GetComponent<Image> ().enabled) {
			
				GameObject.Find ("oitment").GetComponent<Image> ().CrossFadeAlpha (0.0f, 0.0f, true);
				GameObject.Find ("oitment").GetComponent<Image> ().enabled = true;
			}
		
			// Each fresh entry (an enter, not a stay) adds 0.05 alpha. Starting from 0, it takes
			// about twenty separate rubs to reach the 1.0 threshold below.
			if (this.gameObject.name == "oitment" && !StaticVariables.oitmentBool) {
				// A clip is started only when nothing is sounding on the shared source, so
				// repeated rubs don't restart clip 8 on every entry.
				if (!soundEffectsSource.isPlaying) {
					soundEffectsSource.Stop ();				
					soundEffects.audioClipSound (8, 0.0f);
				}

				StaticVariables.oitmentOpacity += 0.05f;
			
				// A duration of 0 applies the new alpha at once, and true makes the fade ignore
				// Time.timeScale.
				GameObject.Find ("oitment").GetComponent<Image> ().CrossFadeAlpha (StaticVariables.oitmentOpacity, 0.0f, true);


				// On completion, oitmentBool is set so this branch stops running, and the cotton
				// is locked with NotMove. It then eases back to a fixed local position over 1 s
				// after a 0.1 s delay. StopMove's 1 s wait then unlocks the knife.
				if (StaticVariables.oitmentOpacity >= 1.0f) {
				
					GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
					StaticVariables.oitmentBool = true;
					GameObject.Find ("trayCotton").tag = "NotMove";

					iTween.MoveTo (collider.gameObject, iTween.Hash ("position", new Vector3 (-252, -439, 0), "time", 1, "isLocal", true, "delay", 0.1, "isRunning", false));

					GameObject.Find ("pointHand").GetComponent<Image> ().enabled = false;
					GameObject.Find ("pointHand").GetComponent<TweenPosition> ().enabled = false;
					StartCoroutine ("StopMove", collider.gameObject);
				
				}
			
			}
		}
	
		if (collider.name == "trayKnife") {
		
			// The knife is snapped to an offset of (-80, -40) from this collider's local position
			// and locked. knifeBool keeps a second entry from moving it again.
			if (this.gameObject.name == "knifeCollider" && !StaticVariables.knifeBool) {
			
				StaticVariables.knifeBool = true;
				GameObject.Find ("trayKnife").tag = "NotMove";
				collider.transform.localPosition = this.gameObject.transform.localPosition + new Vector3 (-80, -40, 0f);
			
			
			}
		
		}

		if (collider.name == "scissor2") {
		
			// Placing scissor2 sets StaticVariables.scissor1Bool, moves the surgery hint, and
			// retags trayScissor1 and scissor1 as Untagged. The first scissor is only unlocked
			// after this step.
			if (this.gameObject.name == "scissor2Collider" && !StaticVariables.scissor1Bool) {
				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
				StaticVariables.scissor1Bool = true;
				soundEffects.audioClipSound (9, 0.0f);
				GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
				// The hint is hidden while its position and tween endpoints change and is enabled
				// again only after both are set. The same hide, move, show pattern repeats for
				// every hint below.
				GameObject.Find ("ToolHintSurgery").transform.localPosition = new Vector3 (75, -294, 0f);
				GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().from = new Vector3 (75, -319, 0f);
				GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().to = new Vector3 (75, -294, 0f);
				GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
				GameObject.Find ("trayScissor2").tag = "NotMove";
				GameObject.Find ("scissor2").tag = "NotMove";
				GameObject.Find ("trayScissor1").tag = "Untagged";
				GameObject.Find ("scissor1").tag = "Untagged";
		
				collider.transform.localPosition = new Vector3 (-133, -44, 0f);
				GameObject.Find ("trayScissor1").GetComponent<Image> ().enabled = true;
			
			}
		
		}

		if (collider.name == "scissor1") {
		
			// The scissor1 step is guarded by scissor2Bool. It snaps the blade to a fixed spot and
			// leaves the rest to ScissorAnimation, which ends by unlocking the camera tray.
			if (this.gameObject.name == "scissor1Collider" && !StaticVariables.scissor2Bool) {
				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
				StaticVariables.scissor2Bool = true;
				soundEffects.audioClipSound (9, 0.0f);

				GameObject.Find ("trayScissor1").tag = "NotMove";
				GameObject.Find ("scissor1").tag = "NotMove";
				collider.transform.localPosition = new Vector3 (111, -44, 0f);
				StartCoroutine ("ScissorAnimation", collider.gameObject);
			}
		
		}

		if (collider.name == "trayCamera") {
		
			// The camera is snapped into place and locked. StopMove then waits 1 s before opening
			// the bone treatment view for the selected character.
			if (this.gameObject.name == "cameraCollider" && !StaticVariables.cameraBool) {
			
				soundEffects.audioClipSound (9, 0.0f);
				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
				StaticVariables.cameraBool = true;
				GameObject.Find ("trayCamera").tag = "NotMove";
				collider.gameObject.transform.localPosition = new Vector3 (11f, -87f, 0f);
				StartCoroutine ("StopMove", collider.gameObject);
			}
		
		}

		if (collider.name == "needle") {
		
			// Each stitch collider reacts only while its canStichN flag is set and its stichBoolN
			// is still false. StichingAnimationHandler clears canStichN and sets the next flag, so
			// stitches 1 to 4 can only be done in order.
			if (this.gameObject.name == "stichCollider1" && !StaticVariables.stichBool1 && StaticVariables.canStich1) {
			
				StaticVariables.stichBool1 = true;
				print ("backup1");
				soundEffects.audioClipSound (9, 0.0f);
				collider.gameObject.tag = "NotMove";
				collider.transform.localPosition = new Vector3 (-127f, 308, 0f);
			
				// A TweenPosition is added only when the needle has none, so every stitch drives
				// the one tween that GetComponent returns. The tween is
				// disabled while from/to are set so it does not start with stale endpoints, then
				// re-enabled so it ping-pongs across the wound.
				if (collider.gameObject.GetComponent<TweenPosition> () == null)
					collider.gameObject.AddComponent<TweenPosition> ();
				collider.gameObject.GetComponent<TweenPosition> ().enabled = false;
				collider.gameObject.GetComponent<TweenPosition> ().from = new Vector3 (-127f, 308, 0f);
				collider.gameObject.GetComponent<TweenPosition> ().to = new Vector3 (27f, 308, 0f);
				collider.gameObject.GetComponent<TweenPosition> ().enabled = true;
				// Duration and PingPong style are set after enabling. The needle keeps sweeping
				// between from and to every 0.5 s until StichingAnimationHandler disables the
				// tween one second later.
				collider.gameObject.GetComponent<TweenPosition> ().duration = .5f;

				collider.gameObject.GetComponent<TweenPosition> ().style = UITweener.Style.PingPong;

				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
				// circleHint is moved to the next stitch's position. For stitch 4 it is only
				// hidden, since no further stitch follows.
				GameObject.Find ("circleHint").transform.localPosition = new Vector3 (-10, 113, 0);
				GameObject.Find ("circleHint").GetComponent<Image> ().enabled = true;
				StartCoroutine ("StichingAnimationHandler", collider.gameObject);
			
			} else if (this.gameObject.name == "stichCollider2" && !StaticVariables.stichBool2 && StaticVariables.canStich2) {
			
				StaticVariables.stichBool2 = true;
				soundEffects.audioClipSound (9, 0.0f);
				collider.gameObject.tag = "NotMove";
				collider.transform.localPosition = new Vector3 (-128, 150, 0f);
			
				if (collider.gameObject.GetComponent<TweenPosition> () == null)
					collider.gameObject.AddComponent<TweenPosition> ();
				collider.gameObject.GetComponent<TweenPosition> ().enabled = false;
				collider.gameObject.GetComponent<TweenPosition> ().from = new Vector3 (-131, 146, 0f);
				collider.gameObject.GetComponent<TweenPosition> ().to = new Vector3 (31, 146, 0f);
				collider.gameObject.GetComponent<TweenPosition> ().enabled = true;
				collider.gameObject.GetComponent<TweenPosition> ().duration = .5f;
				collider.gameObject.GetComponent<TweenPosition> ().style = UITweener.Style.PingPong;
			
				// The hint is disabled, moved and enabled again, the same as the surgery hint
				// above.
				GameObject.Find ("circleHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("circleHint").transform.localPosition = new Vector3 (-9, -15, 0);
				GameObject.Find ("circleHint").GetComponent<Image> ().enabled = true;
				StartCoroutine ("StichingAnimationHandler", collider.gameObject);
			
			} else if (this.gameObject.name == "stichCollider3" && !StaticVariables.stichBool3 && StaticVariables.canStich3) {
			
				StaticVariables.stichBool3 = true;
				soundEffects.audioClipSound (9, 0.0f);
				collider.gameObject.tag = "NotMove";
				collider.transform.localPosition = new Vector3 (-128, 150, 0f);
				if (collider.gameObject.GetComponent<TweenPosition> () == null)
					collider.gameObject.AddComponent<TweenPosition> ();
				collider.gameObject.GetComponent<TweenPosition> ().enabled = false;
				collider.gameObject.GetComponent<TweenPosition> ().from = new Vector3 (-130, 6, 0f);
				collider.gameObject.GetComponent<TweenPosition> ().to = new Vector3 (35, 6, 0f);
				collider.gameObject.GetComponent<TweenPosition> ().enabled = true;
				collider.gameObject.GetComponent<TweenPosition> ().duration = .5f;
				collider.gameObject.GetComponent<TweenPosition> ().style = UITweener.Style.PingPong;
			
				GameObject.Find ("circleHint").GetComponent<Image> ().enabled = false;
				GameObject.Find ("circleHint").transform.localPosition = new Vector3 (-9f, -152f, 0f);
				GameObject.Find ("circleHint").GetComponent<Image> ().enabled = true;
				StartCoroutine ("StichingAnimationHandler", collider.gameObject);
			
			
			} else if (this.gameObject.name == "stichCollider4" && !StaticVariables.stichBool4 && StaticVariables.canStich4) {
			
				StaticVariables.stichBool4 = true;
				soundEffects.audioClipSound (9, 0.0f);
			
				collider.gameObject.tag = "NotMove";
				collider.transform.localPosition = new Vector3 (-128, 150, 0f);
				if (collider.gameObject.GetComponent<TweenPosition> () == null)
					collider.gameObject.AddComponent<TweenPosition> ();
				collider.gameObject.GetComponent<TweenPosition> ().enabled = false;
				collider.gameObject.GetComponent<TweenPosition> ().from = new Vector3 (-126, -129, 0f);
				collider.gameObject.GetComponent<TweenPosition> ().to = new Vector3 (64, -129, 0f);
				collider.gameObject.GetComponent<TweenPosition> ().enabled = true;
				collider.gameObject.GetComponent<TweenPosition> ().duration = .5f;
				collider.gameObject.GetComponent<TweenPosition> ().style = UITweener.Style.PingPong;
				GameObject.Find ("circleHint").GetComponent<Image> ().enabled = false;
				print ("backup4");
				StartCoroutine ("StichingAnimationHandler", collider.gameObject);
			
			}
		
		}

		// The clamp acts on bone1 only while bone1Surgery is false, while bone2 and bone3 require
		// the previous bone's flag. Each of them destroys its own BoxCollider2D, which ends
		// further trigger calls on that bone once Destroy takes effect at the end of the frame.
		if (collider.name == "Tool1clamp" && this.gameObject.name == "bone1" && !StaticVariables.bone1Surgery) {
		
			soundEffects.audioClipSound (13, 0.0f);
			collider.gameObject.tag = "NotMove";
			StaticVariables.bone1Surgery = true;
			GameObject.Find ("circleHint3").GetComponent<Image> ().enabled = false;
			Destroy (this.gameObject.GetComponent<BoxCollider2D> ());
		
		
			// The clamp is set to 355° at once, and then iTween turns it to 345° and the bone to
			// 0° over 1 s after a 0.5 s delay. These tweens end at 1.5 s, before clampHandle
			// resets the clamp at 2 s.
			collider.transform.localRotation = Quaternion.Euler (0, 0, 355);
			iTween.RotateTo (collider.gameObject, iTween.Hash ("z", 345, "time", 1d, "delay", .5f));
			iTween.RotateTo (this.gameObject, iTween.Hash ("z", 0, "time", 1d, "delay", .5f));
			StartCoroutine ("clampHandle", collider.gameObject);
		
			// The clamp anchor depends on the character. Values 3 and 1 have positions, and any
			// other value leaves the clamp where it was dropped.
			if (StaticVariables.CharacterSelect == 3) {
                collider.GetComponent<RectTransform>().anchoredPosition = new Vector2(-100, -94);
			} else if (StaticVariables.CharacterSelect == 1) {
                collider.GetComponent<RectTransform>().anchoredPosition = new Vector2(-110, -40);
            }
		
		}
		// Requires bone1Surgery, and clampHandle enables bone2's collider only after the bone1
		// clamp returns, so this cannot run before the first bone is done.
		if (collider.name == "Tool1clamp" && this.gameObject.name == "bone2" && StaticVariables.bone1Surgery) {
		
			soundEffects.audioClipSound (13, 0.0f);
			collider.gameObject.tag = "NotMove";

			Destroy (this.gameObject.GetComponent<BoxCollider2D> ());
		
		
			StaticVariables.bone2Surgery = true;
			GameObject.Find ("circleHint3").GetComponent<Image> ().enabled = false;
			iTween.RotateTo (collider.gameObject, iTween.Hash ("z", 350, "time", 1d, "delay", .5f));
			iTween.RotateTo (this.gameObject, iTween.Hash ("z", 0, "time", 1d, "delay", .5f));
			StartCoroutine ("clampHandle", collider.gameObject);
			collider.transform.localRotation = Quaternion.Euler (0, 0, 359);
			if (StaticVariables.CharacterSelect == 3) {
                collider.GetComponent<RectTransform>().anchoredPosition = new Vector2(-88, -240);
            } else if (StaticVariables.CharacterSelect == 1) {
                collider.GetComponent<RectTransform>().anchoredPosition = new Vector2(-79, -127);
            }
		
		}
		if (collider.name == "Tool1clamp" && this.gameObject.name == "bone3" && StaticVariables.bone2Surgery) {
		
			soundEffects.audioClipSound (13, 0.0f);
			collider.gameObject.tag = "NotMove";
			Destroy (this.gameObject.GetComponent<BoxCollider2D> ());
		
		
			StaticVariables.bone3Surgery = true;
			GameObject.Find ("circleHint3").GetComponent<Image> ().enabled = false;
			collider.transform.localRotation = Quaternion.Euler (0, 0, 348);
			iTween.RotateTo (collider.gameObject, iTween.Hash ("z", 355, "time", 1d, "delay", .5f));
			iTween.RotateTo (this.gameObject, iTween.Hash ("z", 0, "time", 1d, "delay", .5f));
			// ToolHint2 gets a new position and tween endpoints but stays disabled here.
			// clampHandle shows it after its 2 s wait, once bone3Surgery is set.
			GameObject.Find ("ToolHint2").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ToolHint2").transform.localPosition = new Vector3 (120, -290, 0f);
			GameObject.Find ("ToolHint2").GetComponent<TweenPosition> ().from = new Vector3 (120, -290, 0f);
			GameObject.Find ("ToolHint2").GetComponent<TweenPosition> ().to = new Vector3 (120, -270, 0f);
			GameObject.Find ("ToolHint2").GetComponent<Image> ().enabled = false;
			StartCoroutine ("clampHandle", collider.gameObject);
			if (StaticVariables.CharacterSelect == 3) {
                collider.GetComponent<RectTransform>().anchoredPosition = new Vector2(-20, -255);
            } else if (StaticVariables.CharacterSelect == 1) {
                collider.GetComponent<RectTransform>().anchoredPosition = new Vector2(-87, -228);
            }
		
		
		}
		// This branch has no flag guard, and destroying this object's BoxCollider2D is what stops
		// repeats. dropperTray was unlocked by clampHandle after bone3 and is locked again here.
		if (collider.name == "dropper" && this.gameObject.name == "dropperCollide") {
		
			Destroy (this.gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("dropperTray").tag = "NotMove";
			collider.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (9, 271);
			StaticVariables.dropperCollide = true;
			GameObject.Find ("ToolHint2").GetComponent<Image>().enabled = false;
			GameObject.Find ("circleHint3").GetComponent<Image> ().enabled = false;
		
		}
	
	}

	/// <summary>
	/// Two seconds after a clamp placement, this returns the clamp to its tray anchor with zero
	/// rotation and prepares the next bone. The flags accumulate, so the checks go most advanced
	/// first. For example, after bone2 both bone2Surgery and bone1Surgery are true, and the bone2
	/// branch must win.
	/// </summary>
	IEnumerator clampHandle (GameObject gobject)
	{
		yield return new WaitForSeconds (2f);
		gobject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-131, -417);
		gobject.transform.localRotation = Quaternion.Euler (0, 0, 0);

		if (StaticVariables.bone3Surgery) {
			GameObject.Find ("ToolHint2").GetComponent<Image> ().enabled = true;
			// Resources.Load only finds the sprite if it sits at this path under a Resources
			// folder. Otherwise the image gets a null sprite.
			GameObject.Find ("circleHint3").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4-GamePlay_2/point1");
			GameObject.Find ("circleHint3").GetComponent<Image> ().enabled = true;
			GameObject.Find ("circleHint3").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (7, 261);
			GameObject.Find ("dropperTray").tag = "Untagged";
		
		} else if (StaticVariables.bone2Surgery) {
			GameObject.Find ("Tool1clamp").tag = "Untagged";
			GameObject.Find ("circleHint3").GetComponent<Image> ().enabled = true;
			if (StaticVariables.CharacterSelect == 3) {
				GameObject.Find ("circleHint3").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-84, -69);	
			}
			else {
				GameObject.Find ("circleHint3").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-69, -86);	
			}
			GameObject.Find ("ToolHint2").GetComponent<Image> ().enabled = true;
			// Enabling bone3's collider lets the bone3 branch of OnTriggerEnter2D fire. Find still
			// locates bone3 because only its collider, not the object, was disabled.
			GameObject.Find ("bone3").GetComponent<BoxCollider2D>().enabled = true;
		}else if (StaticVariables.bone1Surgery) {	
			GameObject.Find ("Tool1clamp").tag = "Untagged";
			GameObject.Find ("circleHint3").GetComponent<Image> ().enabled = true;
			if (StaticVariables.CharacterSelect == 3) {
                GameObject.Find("circleHint3").GetComponent<RectTransform>().anchoredPosition = new Vector2(-63, 37);
            }
			else {
                GameObject.Find("circleHint3").GetComponent<RectTransform>().anchoredPosition = new Vector2(-70, 40);
            }
			GameObject.Find ("ToolHint2").GetComponent<Image> ().enabled = true;
			GameObject.Find ("bone2").GetComponent<BoxCollider2D>().enabled = true;
		}

	}

	/// <summary>
	/// Waits 1 s, then runs the follow-up for a finished step based on the object's name. Only
	/// trayCotton, trayCamera and ClipMove have branches, so any other object passed in just waits
	/// and returns.
	/// </summary>
	IEnumerator StopMove (GameObject gobject)
	{
		yield return new WaitForSeconds (1.0f);

		
		if (gobject.name == "trayCotton") {
		
			// After the ointment, the surgery hint moves under the knife position and the knife
			// tray is unlocked.
			if (StaticVariables.oitmentBool) {
			
				GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
				GameObject.Find ("ToolHintSurgery").transform.localPosition = new Vector3 (-76, -294, 0f);
				GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().from = new Vector3 (-76, -319, 0f);
				GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().to = new Vector3 (-76, -294, 0f);
				GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
				GameObject.Find ("trayKnife").tag = "Untagged";
			}
		
		
		} else if (gobject.name == "trayCamera" && StaticVariables.cameraBool) {
			GameObject.Find ("BoneTreatmentBg").GetComponent<Image> ().enabled = true;
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ToolHintSurgery").transform.localPosition = new Vector3 (0, -294, 0f);
			GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().from = new Vector3 (0, -319, 0f);
			GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().to = new Vector3 (-10f, -294, 0f);
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
			// CharacterSelect 2 gets ThroatScreen and every other value gets ThirdScreen. Then 1
			// adds the leg bone and 3 the hand bone, each with its own cover sprite, while 2 gets
			// neither.
			if (StaticVariables.CharacterSelect == 2)
			{
				ThroatScreen.SetActive(true);
			}
			else
			{
				ThirdScreen.SetActive(true);
			}
			if (StaticVariables.CharacterSelect == 1) {
				boneLeg.SetActive(true);
				GameObject.Find ("Coverleg").GetComponent<Image>().sprite = Resources.Load<Sprite>("4-GamePlay_2/gameplay_2/covered_leg1");
			}
			else if (StaticVariables.CharacterSelect == 3) {
				boneHand.SetActive(true);
				GameObject.Find ("Coverleg").GetComponent<Image>().sprite = Resources.Load<Sprite>("4-GamePlay_2/gameplay_2/covered_leg2");
			}
		
		}
		
		// This is a separate if rather than an else-if, but no name matches more than one branch,
		// so at most one runs per call.
		if (gobject.name == "ClipMove") {
		
		
		
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ToolHintSurgery").transform.localPosition = new Vector3 (-76, -294, 0f);
			GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().from = new Vector3 (-76, -319, 0f);
			GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().to = new Vector3 (-76, -294, 0f);
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
			GameObject.Find ("bandageTray").tag = "Untagged";
		
		}
	}

	/// <summary>
	/// After 0.5 s, each blade gets a TweenPosition whose endpoints are set while it is disabled,
	/// and both start after their own 0.5 s delay. The cut finishes widening 0.5 + 1.3 = 1.8 s
	/// after this point, just before EnableCameraTag fires at 2 s.
	/// </summary>
	IEnumerator ScissorAnimation (GameObject gObject)
	{
		yield return new WaitForSeconds (.5f);
		gObject.AddComponent<TweenPosition> ();
		gObject.GetComponent<TweenPosition> ().enabled = false;
		gObject.GetComponent<TweenPosition> ().from = new Vector3 (140, -44, 0);
		gObject.GetComponent<TweenPosition> ().to = new Vector3 (153, -44, 0);
		gObject.GetComponent<TweenPosition> ().enabled = true;
		gObject.GetComponent<TweenPosition> ().delay = .5f;


		GameObject.Find ("scissor2").AddComponent<TweenPosition> ();
		GameObject.Find ("scissor2").GetComponent<TweenPosition> ().enabled = false;
		GameObject.Find ("scissor2").GetComponent<TweenPosition> ().from = new Vector3 (-153, -44, 0);
		GameObject.Find ("scissor2").GetComponent<TweenPosition> ().to = new Vector3 (-191, -44, 0);
		GameObject.Find ("scissor2").GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("scissor2").GetComponent<TweenPosition> ().delay = .5f;

		// iTween stretches "cut" to x = 2 over 1.3 s after a 0.5 s delay.
		iTween.ScaleTo (GameObject.Find ("cut"), iTween.Hash ("x", 2f, "time", 1.3f, "delay", .5f));
		Invoke ("EnableCameraTag", 2);

	
	}

	/// <summary>
	/// Runs through Invoke from ScissorAnimation. Unlocking trayCamera here is what allows the
	/// camera branch of OnTriggerEnter2D to follow the scissors.
	/// </summary>
	public void EnableCameraTag ()
	{
		GameObject.Find ("trayCamera").tag = "Untagged";
		GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
		GameObject.Find ("ToolHintSurgery").transform.localPosition = new Vector3 (249, -294, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().from = new Vector3 (249, -294, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().to = new Vector3 (249, -283, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;

	}

	/// <summary>
	/// One second after a stitch, this stops the needle's ping-pong and unlocks it. It then
	/// advances the canStich chain by whichever flag is currently set, not by which collider was
	/// hit. For example, during stitch 2 canStich2 is true, so it becomes false, canStich3 becomes
	/// true, and Stich2 replaces Stich1. Only one branch runs per call.
	/// </summary>
	IEnumerator StichingAnimationHandler (GameObject gObject)
	{
		yield return new WaitForSeconds (1f);
		gObject.gameObject.GetComponent<TweenPosition> ().enabled = false;

		gObject.transform.gameObject.tag = "Untagged";

		if (StaticVariables.canStich1) {
		
			StaticVariables.canStich1 = false;
			StaticVariables.canStich2 = true;
			GameObject.Find ("cut").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Stich1").GetComponent<Image> ().enabled = true;
		} else if (StaticVariables.canStich2) {

			StaticVariables.canStich2 = false;
			StaticVariables.canStich3 = true;
                
			GameObject.Find ("Stich1").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Stich2").GetComponent<Image> ().enabled = true;
		
		} else if (StaticVariables.canStich3) {

			StaticVariables.canStich3 = false;
			StaticVariables.canStich4 = true;
                        
			   
			GameObject.Find ("Stich2").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Stich3").GetComponent<Image> ().enabled = true;
		
		} else if (StaticVariables.canStich4) {
			
			StaticVariables.canStich4 = false;

			GameObject.Find ("Stich3").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Stich4").GetComponent<Image> ().enabled = true;

			// After the fourth stitch the needle is parked and tagged NotMove, overriding the
			// Untagged set above. MoveBack closes the panel 3 s later.
			gObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-428);
			gObject.tag="NotMove";
			StartCoroutine ("MoveBack", gObject.gameObject);
		}
	}

	/// <summary>
	/// Acts only when the object is named needle. BandagAnimation also passes its object here, and
	/// nothing happens unless that object carries the same name.
	/// </summary>
	IEnumerator MoveBack (GameObject obj)
	{
		yield return new WaitForSeconds (3f);
		if (obj.gameObject.name == "needle") {

			// GameObject.Find skips inactive objects, so once deactivated the panel can no longer
			// be found this way.
			GameObject.Find ("SurgeryPanel").SetActive (false);
			GameObject.Find ("BandageButton").tag = "Untagged";
            GameObject.Find("HandHint").GetComponent<Image>().enabled = true;

        }
	}

	/// <summary>
	/// After 0.8 s, moves the surgery hint, locks the given object and unlocks the bandage.
	/// </summary>
	IEnumerator EnableBandage (GameObject obj)
	{
		yield return new WaitForSeconds (.8f);
		GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
		GameObject.Find ("ToolHintSurgery").transform.localPosition = new Vector3 (133, -246, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().from = new Vector3 (133, -246, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().to = new Vector3 (133, -196, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
		
		obj.gameObject.tag = "NotMove";
		GameObject.Find ("bandage").tag = "Untagged";
	}

	/// <summary>
	/// After 0.5 s, unlocks trayLaser, swaps the moving tweezer image for the tray image and moves
	/// the surgery hint. The obj parameter is not read.
	/// </summary>
	IEnumerator MoveBackTweezerGp2 (GameObject obj)
	{
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("trayLaser").transform.tag = "Untagged";
		GameObject.Find ("moveTweezer").GetComponent<Image> ().enabled = false;
		GameObject.Find ("trayTweezer").GetComponent<Image> ().enabled = true;

		GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
		GameObject.Find ("ToolHintSurgery").transform.localPosition = new Vector3 (228, -281, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().from = new Vector3 (228, -281, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().to = new Vector3 (228, -239, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;


	}


	/// <summary>
	/// Swaps the moving laser image back to the tray image and then starts ReplaceScene by name on
	/// this component.
	/// </summary>
	IEnumerator MoveBackLaserGp2 (GameObject obj)
	{
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("moveLaser").GetComponent<Image> ().enabled = false;
		GameObject.Find ("trayLaser").GetComponent<Image> ().enabled = true;
		StartCoroutine ("ReplaceScene");
	}

	/// <summary>
	/// After 0.5 s, picks an animation by object name. For bp it shows the machine and counts up
	/// the readout, for seth it shows the machine and the heart pulse for 5 s, and for sugar it
	/// turns the meter. For sugar, the first reading appears about 0.5 + 1 + 1 + 0.1 = 2.6 s after
	/// this call.
	/// </summary>
	IEnumerator ScarGameAnimations (GameObject obj)
	{
		yield return new WaitForSeconds (.5f);
		if (obj.name == "bpMove") {
		
			GameObject.Find ("bpMachine").GetComponent<Image> ().enabled = true;
			GameObject.Find ("bpMachine").GetComponent<TweenPosition> ().enabled = true;
		
			StartCoroutine ("StartBpAnimation");
		
		} else if (obj.name == "sethMove") {
		
			GameObject.Find ("sethMachine").GetComponent<Image> ().enabled = true;
			GameObject.Find ("sethMachine").GetComponent<TweenPosition> ().enabled = true;
			StartCoroutine ("StopSethAnimation", obj.gameObject);
			
		} else if (obj.name == "sugarMove") {
			print ("Jordan");
			GameObject.Find ("sugarMove").GetComponent<TweenRotation> ().enabled = true;
			
				StartCoroutine ("SugarMachinePos");
		}
	}
	IEnumerator SugarMachinePos()
	{
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("sugarMachine").GetComponent<TweenPosition> ().enabled = true;
		StartCoroutine ("StartSugarAnimation");
	}



	/// <summary>
	/// Waits 1 s for the machine to tween in, then calls bpTextAnimation every 0.1 s.
	/// </summary>
	IEnumerator StartBpAnimation ()
	{
		yield return new WaitForSeconds (1f);
		InvokeRepeating ("bpTextAnimation", .1f, .1f);
	}

	/// <summary>
	/// From the initial 28/0, the upper value reaches 120 after 92 ticks, about 9.2 s, with lower
	/// then at 92. The stop test is equality, so it depends on upperBp being at most 120 when
	/// counting starts.
	/// </summary>
	public void bpTextAnimation ()
	{
		upperBp = upperBp + 1;
		lowerBp = lowerBp + 1;
		GameObject.Find ("upper").GetComponent<Text>().text = upperBp.ToString();
		GameObject.Find ("lower").GetComponent<Text>().text = lowerBp.ToString();

		if (upperBp == 120) {

			CancelInvoke ("bpTextAnimation");
			// The TweenPosition is destroyed so that only iTween drives the machine's position as
			// it leaves.
			Destroy (GameObject.Find ("bpMachine").GetComponent<TweenPosition> ());
			StartCoroutine ("BpMachineBack", GameObject.Find ("bpMachine"));
		}
	}

	IEnumerator BpMachineBack (GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		// Moves the machine to a fixed local position over 1 s after a 0.1 s delay, then calls
		// StopMove for bpCheckTray.
		iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (616, -112, 0f), "time", 1, "islocal", true, "delay", .1));
		StartCoroutine ("StopMove", GameObject.Find ("bpCheckTray"));
	}

	IEnumerator StopSethAnimation (GameObject obj){
		// The heart pulse starts at once and runs during the 5 s wait. After that the tween is
		// removed so iTween alone moves the machine out, and the tray image replaces the moving
		// object.
		GameObject.Find("heart").GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds (5f);
		Destroy (GameObject.Find ("sethMachine").GetComponent<TweenPosition> ());
		iTween.MoveTo (GameObject.Find ("sethMachine"), iTween.Hash ("position", new Vector3 (-614, -142, 0f), "time", 1, "islocal", true, "delay", .1));
		obj.gameObject.GetComponent<Image> ().enabled = false;
		GameObject.Find ("sethTray").GetComponent<Image> ().enabled = true;
		StartCoroutine ("StopMove", GameObject.Find ("sethTray"));
	}
	IEnumerator StartSugarAnimation()
	{
		yield return new WaitForSeconds (1f);
		// Same timing as the blood-pressure readout: 1 s wait, then one tick every 0.1 s.
		InvokeRepeating ("sugarTextAnimation", .1f, .1f);
	}

	/// <summary>
	/// From 10, the reading reaches 88 after 78 ticks, about 7.8 s. As with the blood-pressure
	/// value, the equality stop needs sugarChk to be at most 88 when counting starts.
	/// </summary>
	public void sugarTextAnimation ()
	{
		sugarChk = sugarChk + 1;
		GameObject.Find ("sugarReading").GetComponent<Text>().text = sugarChk.ToString();
		
		if (sugarChk == 88) {

			CancelInvoke ("sugarTextAnimation");
			Destroy (GameObject.Find ("sugarMachine").GetComponent<TweenPosition> ());
			StartCoroutine ("sugarMachineBack", GameObject.Find ("sugarMachine"));
		}
	}

	IEnumerator sugarMachineBack (GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		// Mirrors BpMachineBack with the sugar machine's own exit position and tray.
		iTween.MoveTo (obj.gameObject, iTween.Hash ("position", new Vector3 (613, -91, 0f), "time", 1, "islocal", true, "delay", .1));
		StartCoroutine ("StopMove", GameObject.Find ("sugarTray"));
	}


	/// <summary>
	/// Starts obj1's tween and shows obj2. HideSqueezeAnim stops the tween 0.5 s later and passes
	/// obj1 to StopMove, which waits another 1 s.
	/// </summary>
	public void CreamAnimation (GameObject obj1, GameObject obj2)
	{
		obj1.gameObject.GetComponent<TweenPosition> ().enabled = true;
	
		obj2.GetComponent<Image> ().enabled = true;
		StartCoroutine ("HideSqueezeAnim", obj1.gameObject);
	
	}

	IEnumerator HideSqueezeAnim (GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);
		obj.gameObject.GetComponent<TweenPosition> ().enabled = false;
		StartCoroutine ("StopMove", obj.gameObject);
		
	}

	/// <summary>
	/// After 2 s the tray tween starts. ChangeTrayItems swaps the items 0.6 s into it, then plays
	/// the same tween in reverse to bring the tray back.
	/// </summary>
	IEnumerator MoveOutTray ()
	{
		print ("MoveOut");
		yield return new WaitForSeconds (2f);
		GameObject.Find ("tray").GetComponent<TweenPosition> ().enabled = true;
		StartCoroutine ("ChangeTrayItems");
	}

	IEnumerator ChangeTrayItems ()
	{
		yield return new WaitForSeconds (.6f);
		GameObject.Find ("trayTweezerKeel").GetComponent<Image> ().enabled = false;
		GameObject.Find ("trayOitment").GetComponent<Image> ().enabled = false;
		GameObject.Find ("trayTweezerPatta").GetComponent<Image> ().enabled = false;
		GameObject.Find ("trayTissue").GetComponent<Image> ().enabled = true;
		GameObject.Find ("trayBloodBud").GetComponent<Image> ().enabled = true;
		GameObject.Find ("needle").GetComponent<Image> ().enabled = true;
		// PlayReverse reuses the tween enabled by MoveOutTray, so the tray returns along the same
		// path it left by.
		GameObject.Find ("tray").GetComponent<TweenPosition> ().PlayReverse ();


		GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
		GameObject.Find ("ToolHintSurgery").transform.localPosition = new Vector3 (-151, -281, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().from = new Vector3 (-151, -281, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().to = new Vector3 (-151, -302, 0f);
		GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
	}

	IEnumerator EnableToolHints (GameObject obj)
	{
		// Shows obj's image after 1.1 s.
		yield return new WaitForSeconds (1.1f);
		print ("Hint");
		obj.GetComponent<Image> ().enabled = true;
	}


	/// <summary>
	/// After 0.5 s, starts obj's tween and the bandageApply scale, then hands obj to MoveBack,
	/// which only acts on an object named needle.
	/// </summary>
	IEnumerator BandagAnimation (GameObject obj)
	{
		yield return new WaitForSeconds (.5f);
		obj.gameObject.GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("bandageApply").GetComponent<TweenScale> ().enabled = true;
		StartCoroutine ("MoveBack", obj.gameObject);
	}


	/// <summary>
	/// HideParticles1 to 6 each wait 1 s and then stop new emission on the Sparks object with the
	/// same number, while particles already emitted finish their lifetime. The obj parameter is
	/// only printed.
	/// </summary>
	IEnumerator HideParticles1 (GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		print (" Obj :" + obj.gameObject);
		GameObject.Find ("Sparks1").GetComponent<ParticleEmitter> ().emit = false;
	}

	IEnumerator HideParticles2 (GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		print (" Obj :" + obj.gameObject);
		GameObject.Find ("Sparks2").GetComponent<ParticleEmitter> ().emit = false;
	}

	IEnumerator HideParticles3 (GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		print (" Obj :" + obj.gameObject);
		GameObject.Find ("Sparks3").GetComponent<ParticleEmitter> ().emit = false;
	}

	IEnumerator HideParticles4 (GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		print (" Obj :" + obj.gameObject);
		GameObject.Find ("Sparks4").GetComponent<ParticleEmitter> ().emit = false;
	}

	IEnumerator HideParticles5 (GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		print (" Obj :" + obj.gameObject);
		GameObject.Find ("Sparks5").GetComponent<ParticleEmitter> ().emit = false;
	}

	IEnumerator HideParticles6 (GameObject obj)
	{
		yield return new WaitForSeconds (1f);
		print (" Obj :" + obj.gameObject);
		GameObject.Find ("Sparks6").GetComponent<ParticleEmitter> ().emit = false;
	}

}
