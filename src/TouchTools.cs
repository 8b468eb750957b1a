/*
 * Runs a touch-driven treatment scene: UI event callbacks on images and buttons show, move and
 * hide tool images, play tweens and sounds, and unlock the next step. A drag works in three calls
 * that share `imageToMove`. `BeginDrag` picks the object to move from the dragged image's name,
 * `Drag` moves it to the pointer, and `EndDrag` hides it or sends it home, then clears it.
 * Progress is kept in PlayerPrefs (`RandomDisease`, `Music`, `TotalCoins`) and in
 * `StaticVariables` fields. Timed sequences run as coroutines started by string name. A tool is
 * locked by the "NotMove" tag and unlocked by setting its tag to "Untagged".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Scene objects are found by exact name with `GameObject.Find` at each use. That call only sees
/// active objects and returns null otherwise, so the next `GetComponent` call throws if an object
/// is renamed or inactive.
/// </summary>
public class TouchTools : MonoBehaviour {

	/// <summary>
	/// The object moved by the current drag gesture. `BeginDrag` sets it, `Drag` moves it and
	/// `EndDrag` hides or returns it and then sets it to null, so it is null between gestures.
	/// </summary>
	GameObject imageToMove;
	/// <summary>
	/// Pointer position from the previous drag callback. Comparing the current
	/// `Input.mousePosition.y` with it tells whether the pointer moved down. `injectionFillingDrag`
	/// updates it on every call; `Drag` updates it only for the knife, so the two share it.
	/// </summary>
	Vector2 lastTouchPosition;

	/// <summary>
	/// Cached in `Start`. Every method that calls `audioClipSound` depends on `Start` having found
	/// the "SoundEffects" object.
	/// </summary>
	SoundEffectPlay soundEffects;

	/// <summary>
	/// Assigned in the inspector. `ToolBoxClicked` and `NextButtonTween` animate these fields
	/// directly, while most other code finds the same buttons again by name.
	/// </summary>
	public GameObject OxygenButton, TweezerButton, CottonButton, SaniplastButton;
	public GameObject SprayButton, InjectionButton, XrayButton, BandageButton;
	public GameObject HeartBeatButton, BpButton, ShockedtButton, HeadShockedtButton;
	public GameObject ThroatButton, LungsButton, StomachButton,SyrupButton;

	/// <summary>
	/// Counts bug taps. The third tap starts `BugFinish`, and `bugTouch` makes sure that happens
	/// only once even if more taps arrive.
	/// </summary>
	int bugPressed = 0;
	bool bugTouch = false;

	/// <summary>
	/// True when no bounce `TweenScale` from a finished drag is pending. `EndDrag` sets it false
	/// when it adds one, and `ButtonTweenDestroy` sets it back to true after 0.3 s, so a second
	/// drag ending within that window gets no bounce.
	/// </summary>
	bool tweenDestroy=true;
	/// <summary>
	/// False while the blanket tween is running, so taps on the blanket are ignored until
	/// `BlanketAnimComplete` sets it again.
	/// </summary>
	bool BlanketTouchEnable = true;
	/// <summary>
	/// True while the settings menu is collapsed. Each `settingBtnClick` call flips it and animates
	/// the matching direction.
	/// </summary>
	bool settingClick = true;

	/// <summary>
	/// Number of drops applied by the dropper, capped at 3. `dropperAnimFinished` ends the bone
	/// treatment step when it reaches 3.
	/// </summary>
	int dropperCount = 0;
	/// <summary>
	/// Hidden when the third drop finishes.
	/// </summary>
	public GameObject ThirdScreen;
	/// <summary>
	/// `HomeButtonClick` calls its `StopIEnum` before leaving the scene.
	/// </summary>
	public Exit exit;

	// Use this for initialization
	void Start () {
	
		soundEffects = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
		
		// `GetInt` returns 0 for a missing key, so on first run the button shows sound_on. Value 0
		// means music on and 1 means off, the same mapping `musicButton` writes. Any other value
		// leaves the sprite unchanged.
		if (PlayerPrefs.GetInt ("Music") == 0) {
			GameObject.Find ("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load < Sprite >("UI/sound_on");
		}
		else if (PlayerPrefs.GetInt ("Music") == 1){
			GameObject.Find ("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load < Sprite >("UI/sound_off");
		}
		
		// Runs `RandomDiseases` 0.1 s later instead of inside `Start`. `Invoke` finds the method
		// by its string name, so renaming the method breaks this call silently.
		Invoke ("RandomDiseases", 0.1f);
		
		print ("Random123 : " + PlayerPrefs.GetInt ("RandomDisease"));
	}
	
	/// <summary>
	/// Not random: each call advances the stored `RandomDisease` value through 0, 1, 2 and back to
	/// 0. Successive scene loads therefore show glass, then nail, then stick. For example, a stored
	/// 1 is rewritten as 2, the four `tweezernail` images are shown, and all four `brokenPiece`
	/// images get the nail sprite. A stored value other than 0, 1 or 2 matches no branch, so
	/// neither the images nor the stored value change.
	/// </summary>
	void RandomDiseases()
	{
			// Turns on the skeleton and bandage colliders for the selected character. Only
			// characters 1 to 3 have a pair; any other value enables none.
			if (StaticVariables.CharacterSelect == 1)
			{
				GameObject.Find ("SkeletonColl1").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("bandageColl1").GetComponent<BoxCollider2D> ().enabled = true;
			}
			else if (StaticVariables.CharacterSelect == 2)
			{
				GameObject.Find ("SkeletonColl2").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("bandageColl2").GetComponent<BoxCollider2D> ().enabled = true;
			}
			else if (StaticVariables.CharacterSelect == 3)
			{
				GameObject.Find ("SkeletonColl3").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("bandageColl3").GetComponent<BoxCollider2D> ().enabled = true;
			}
		print ("Random : " + PlayerPrefs.GetInt ("RandomDisease"));
		
		if (PlayerPrefs.GetInt ("RandomDisease") == 0) {
							
			// The next value is written before the images are set up. This branch therefore
			// decides what this load shows, and the stored value decides what the next load shows.
			PlayerPrefs.SetInt ("RandomDisease", 1);
		
			GameObject.Find ("tweezerGlass1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerGlass2").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerGlass3").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerGlass4").GetComponent<Image> ().enabled = true;

			// All four pieces use the same sprite; only the matching set of `tweezer` images
			// differs between the three cases.
			GameObject.Find ("brokenPiece1").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/broken-glass"); 
			GameObject.Find ("brokenPiece2").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/broken-glass"); 
			GameObject.Find ("brokenPiece3").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/broken-glass"); 
			GameObject.Find ("brokenPiece4").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/broken-glass"); 


		} else if (PlayerPrefs.GetInt ("RandomDisease") == 1) {

			PlayerPrefs.SetInt ("RandomDisease", 2);

			GameObject.Find ("tweezernail1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezernail2").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezernail3").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezernail4").GetComponent<Image> ().enabled = true;

			GameObject.Find ("brokenPiece1").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/nail"); 
			GameObject.Find ("brokenPiece2").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/nail"); 
			GameObject.Find ("brokenPiece3").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/nail"); 
			GameObject.Find ("brokenPiece4").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/nail"); 


		} else if (PlayerPrefs.GetInt ("RandomDisease") == 2) {

			PlayerPrefs.SetInt ("RandomDisease", 0);

			GameObject.Find ("tweezerStick1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerStick2").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerStick3").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerStick4").GetComponent<Image> ().enabled = true;


			GameObject.Find ("brokenPiece1").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/stick"); 
			GameObject.Find ("brokenPiece2").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/stick"); 
			GameObject.Find ("brokenPiece3").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/stick"); 
			GameObject.Find ("brokenPiece4").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/stick"); 

		}
	}
	
	// Update is called once per frame
	void Update () {
		
		}
	
	/// <summary>
	/// Shows the image of the `NextGamePlay2` object.
	/// </summary>
	void NextButtonActive()
	{
		GameObject.Find ("NextGamePlay2").GetComponent<Image> ().enabled = true;
	}
	
	/// <summary>
	/// Called at the start of a drag with the dragged image. If the blanket is forward, it is first
	/// tweened back and blanket taps are locked. The rest dispatches on the image name, and every
	/// branch also needs a tag other than "NotMove", which is how finished or locked tools stay
	/// inert. Tool-button branches point `imageToMove` at a separate tool object, show it and swap
	/// the button to an empty sprite. Tray branches drag either the tray item itself or a hidden
	/// copy that replaces it. A name that matches nothing leaves `imageToMove` unchanged, normally
	/// null after the last `EndDrag`.
	/// </summary>
	public void BeginDrag(RectTransform image){		
		
		print(image.name);
		if (StaticVariables.BlanketForwardMove) {
			
			GameObject.Find ("blanket").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("blanket").GetComponent<TweenPosition> ().AddOnFinished (BlanketAnimComplete);
			BlanketTouchEnable = false;
			StaticVariables.BlanketForwardMove = false;
				
		}
		
		if (image.name == "OxygenButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("oxygen");
				imageToMove.GetComponent<Image>().enabled = true;
				// `SetAsLastSibling` moves the tool to the end of its parent's children, so the UI
				// draws it above its siblings while it is dragged.
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");
				// Only the oxygen branch shows `HandHint` and starts its position tween here.
				GameObject.Find ("HandHint").GetComponent<Image>().enabled=true;
				GameObject.Find ("HandHint").GetComponent<TweenPosition>().enabled=true;

		} else if (image.name == "TweezerButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("tweezer");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				// `ToolHint` is a single shared image. Each of the first five tools loads its own
				// sprite, `Hints/1` to `Hints/5`, and `EndDrag` hides it again.
				GameObject.Find ("ToolHint").GetComponent<Image>().sprite=(Resources.Load <Sprite>("Hints/1"));
				GameObject.Find ("ToolHint").GetComponent<Image>().enabled=true;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");


		} else if (image.name == "CottonButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("Cotton");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				GameObject.Find ("ToolHint").GetComponent<Image>().sprite=(Resources.Load <Sprite>("Hints/2"));
				GameObject.Find ("ToolHint").GetComponent<Image>().enabled=true;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");


		} else if (image.name == "SaniplastButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("SaniPlast");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				GameObject.Find ("ToolHint").GetComponent<Image>().sprite=(Resources.Load <Sprite>("Hints/3"));
				GameObject.Find ("ToolHint").GetComponent<Image>().enabled=true;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");


		} else if (image.name == "SprayButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("spray");

				// Starts the spray sound only if it is not already playing, so repeated drags do
				// not restart the clip. `EndDrag` stops it.
				if (!GameObject.Find ("SprayEffect").GetComponent<AudioSource> ().isPlaying) {
					
					GameObject.Find ("SprayEffect").GetComponent<AudioSource> ().Play ();
					
				}

				GameObject.Find ("ToolHint").GetComponent<Image>().sprite=(Resources.Load <Sprite>("Hints/4"));
				GameObject.Find ("ToolHint").GetComponent<Image>().enabled=true;
				// Child 0 of the spray object holds the particle system, which runs only for the
				// length of the drag.
				imageToMove.transform.GetChild (0).GetComponent<ParticleSystem> ().Play ();
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");


		} else if (image.name == "InjectionButton" && image.gameObject.tag!="NotMove") {

				GameObject.Find ("ToolHint").GetComponent<Image>().sprite=(Resources.Load <Sprite>("Hints/5"));
				GameObject.Find ("ToolHint").GetComponent<Image>().enabled=true;
				// For the injection, the `Injection` object itself is not enabled or raised; only
				// its first three child images are shown. `Drag` still moves the whole `Injection`
				// object.
				imageToMove = GameObject.Find ("Injection");
				imageToMove.transform.GetChild(0).GetComponent<Image>().enabled=true;
				imageToMove.transform.GetChild(1).GetComponent<Image>().enabled=true;
				imageToMove.transform.GetChild(2).GetComponent<Image>().enabled=true;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");

		} else if (image.name == "XrayButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("XrayScreen");
				imageToMove.GetComponent<Image>().enabled=true;
				imageToMove.transform.GetChild(0).GetComponent<Image>().enabled=true;
				// Child 1 is activated as a `GameObject` rather than through an `Image`, so
				// everything under it appears. `EndDrag` deactivates it again.
				imageToMove.transform.GetChild(1).gameObject.SetActive(true);
				// The skeleton sprite path ends with the character number. For example, character
				// 2 loads "GamePlay1/skeleton_image2".
				GameObject.Find("Skeleton").GetComponent<Image>().sprite=(Resources.Load<Sprite>("GamePlay1/skeleton_image"+StaticVariables.CharacterSelect));
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");

		} else if (image.name == "BandageButton" && image.gameObject.tag!="NotMove") { 
			
				print("Robin "+StaticVariables.CharacterSelect);
				// The bandage object name does not follow the character number: character 1 uses
				// `bandage2`, character 3 uses `bandage1`, and character 2 uses `bandage3`. Only
				// characters 1 to 3 pick a bandage here.
				if (StaticVariables.CharacterSelect == 1)
					imageToMove = GameObject.Find ("bandage2");
				else if (StaticVariables.CharacterSelect == 3)
					imageToMove = GameObject.Find ("bandage1");
				else if (StaticVariables.CharacterSelect == 2)
					imageToMove = GameObject.Find ("bandage3");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");


		} else if (image.name == "HeartBeatButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("Sthethoscope");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");

		} else if (image.name == "BpButton" && image.gameObject.tag!="NotMove") {
	
				imageToMove = GameObject.Find ("BpTool");
				imageToMove.GetComponent<Image>().enabled = true;
				// The BP tool shows its text child 1 along with its image. `EndDrag` hides both.
				imageToMove.transform.GetChild (1).GetComponent<Text>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");

		} else if (image.name == "ShockedtButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("ElectricShock");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");

		} else if (image.name == "HeadShockedtButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("BrainShock");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");

		} else if (image.name == "ThroatButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("ThroatTool");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");

		} else if (image.name == "LungsButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("LungsTool");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");

		} else if (image.name == "StomachButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("StomachTool");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");

		} else if (image.name == "SyrupButton" && image.gameObject.tag!="NotMove") {

				imageToMove = GameObject.Find ("Spoon");
				imageToMove.GetComponent<Image>().enabled = true;
				// The spoon's child 0 image is shown together with the spoon and hidden with it in
				// `EndDrag`.
				imageToMove.transform.GetChild(0).GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling ();
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-empty");

		}else if (image.name == "trayCotton" && image.gameObject.tag != "NotMove") {
				// The cotton tray item is dragged itself. `EndDrag` snaps it back to a fixed
				// anchored position instead of hiding it.
				imageToMove = image.transform.gameObject;
				imageToMove.transform.SetAsLastSibling ();
				GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=false;
				GameObject.Find ("pointHand").GetComponent<Image> ().enabled = true;

		} else if (image.name == "trayKnife" && image.gameObject.tag != "NotMove") {
				imageToMove = image.transform.gameObject;
				imageToMove.transform.SetAsLastSibling ();
				GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=false;
				GameObject.Find ("hintKnife").GetComponent<Image> ().enabled = true;

		} else if (image.name == "trayScissor1" && image.gameObject.tag != "NotMove") {
				// For each scissor, the tray image is hidden and a separate scissor object is
				// shown and dragged. `EndDrag` swaps the two back.
				image.GetComponent<Image> ().enabled = false;
				imageToMove = GameObject.Find ("scissor1");
				imageToMove.transform.SetAsLastSibling ();
				imageToMove.transform.gameObject.GetComponent<Image> ().enabled = true;
				GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=false;
				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = true;

		} else if (image.name == "trayScissor2" && image.gameObject.tag != "NotMove") {
				image.GetComponent<Image> ().enabled = false;
				imageToMove = GameObject.Find ("scissor2");
				imageToMove.transform.SetAsLastSibling ();
				imageToMove.transform.gameObject.GetComponent<Image> ().enabled = true;
				GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=false;
				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = true;

		} else if (image.name == "trayCamera" && image.gameObject.tag != "NotMove") {
		
				imageToMove = image.transform.gameObject;
				imageToMove.transform.SetAsLastSibling ();
				GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=false;
				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = true;
		
		}else if (image.name == "needle" && image.gameObject.tag != "NotMove") {

			// The needle hides the surgery hint while dragged and shows `circleHint`; `EndDrag`
			// reverses both and returns the needle to its home position.
			GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=false;
			imageToMove = image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling ();
			GameObject.Find ("circleHint").GetComponent<Image>().enabled=true;

		} else if (image.name == "Tool1clamp" && image.gameObject.tag != "NotMove") {

				// The clamp is dragged itself. `EndDrag` has no clamp branch, so it stays where it
				// is dropped and only gets the bounce.
				imageToMove = image.gameObject;
				imageToMove.transform.SetAsLastSibling ();
				GameObject.Find ("ToolHint2").GetComponent<Image>().enabled=false;

		} else if (image.name == "dropperTray" && image.gameObject.tag != "NotMove") {

				// Dragging the dropper tray shows the open bottle and a separate dropper object.
				// `EndDrag` skips the bounce for this name and restores the tray.
				imageToMove = GameObject.Find ("dropper");
				GameObject.Find ("dropperbottleOpen").GetComponent<Image>().enabled=true;
				image.GetComponent<Image>().enabled=false;
				imageToMove.GetComponent<Image>().enabled=true;
				imageToMove.transform.SetAsLastSibling ();
				GameObject.Find ("ToolHint2").GetComponent<Image>().enabled=false;

		} else if (image.name == "sideLight" && image.gameObject.tag != "NotMove") {

				// The side light is dragged as is, without being raised. `EndDrag` tweens it back
				// to (320, 252).
				imageToMove = image.gameObject;

		}else if (image.name == "laserTrayThroat" && image.gameObject.tag != "NotMove") {
				// The throat laser and dropper hide their tray image and drag a moving copy.
				// `MoveBack` swaps them back after the return tween.
				image.GetComponent<Image> ().enabled = false;
				imageToMove = GameObject.Find ("movingLaserThroat");
				imageToMove.transform.SetAsLastSibling ();
				imageToMove.transform.gameObject.GetComponent<Image> ().enabled = true;

		} else if (image.name == "tweezerTrayThroat" && image.gameObject.tag != "NotMove") {

				imageToMove = image.gameObject;
				imageToMove.transform.SetAsLastSibling ();

		}else if (image.name == "dropperTrayThroat" && image.gameObject.tag != "NotMove") {

				image.GetComponent<Image> ().enabled = false;
				imageToMove = GameObject.Find ("movingDropperThroat");
				imageToMove.transform.SetAsLastSibling ();
				imageToMove.transform.gameObject.GetComponent<Image> ().enabled = true;

		}
	}
	
	/// <summary>
	/// Called on every drag frame. If `BeginDrag` set `imageToMove`, that object follows the
	/// pointer, except for the knife. The `tweezer2` branch is reached only when `imageToMove` is
	/// null and moves both the image and its parent. The knife has its own branch: while untagged
	/// it follows the pointer, and once tagged "NotMove" with `knifeBool` set it becomes a downward
	/// cutting stroke.
	/// </summary>
	public void Drag(RectTransform image){	
		
		if (imageToMove && image.name != "trayKnife" && image.gameObject.tag!="NotMove") {
			// `ScreenToWorldPoint` with z = 10 turns the pointer's screen position into the world
			// point 10 units in front of the main camera.
			imageToMove.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10f));
		} else if(image.name == "tweezer2"&& image.gameObject.tag!="NotMove"){
		 	image.transform.parent.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10f));
			image.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10f));
		}else if(image.name == "trayKnife"){
			if(image.gameObject.tag!="NotMove") {
				imageToMove.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10f));
			}
			else if(StaticVariables.knifeBool){
					// Only downward motion since the last frame counts, and only while the cut is
					// not yet full. Each step lowers the knife 3.15 local units and grows the
					// cut's y scale by 0.0062. Starting from scale 0, reaching 1.0 takes 162
					// steps, or about 510 units of knife travel.
					if (Input.mousePosition.y < lastTouchPosition.y && GameObject.Find("cut").transform.localScale.y < 1.0f)
					{
						image.transform.localPosition = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y - 3.15f, 0);
						GameObject.Find("cut").transform.localScale = new Vector3(0.33f,GameObject.Find("cut").transform.localScale.y + 0.0062f,1.0f);
						GameObject.Find ("hintKnife").GetComponent<Image> ().enabled = false;
					}
					else if(GameObject.Find("cut").transform.localScale.y >= 1.0f)
					{
						// A full cut locks the knife with the "NotMove" tag. `iTween` slides it to
						// (-92, -439) over 1 s after a 0.1 s delay. `MoveBack` untags
						// `trayScissor2` 0.5 s later, which makes the next tool usable. The
						// surgery hint is then moved and its bob range reset to y -319 to -294 at
						// x 75.
						image.gameObject.tag = "NotMove";
						StartCoroutine("MoveBack",image.gameObject);
						iTween.MoveTo (image.gameObject, iTween.Hash ("position", new Vector3 (-92f, -439.0f, 0), "time", 1, "islocal", true,"delay",0.1f));
						GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=false;
						GameObject.Find ("ToolHintSurgery").transform.localPosition = new Vector3 (75.0f, -294f, 0);
						GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().from = new Vector3 (75.0f, -319f, 0f);
						GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().to = new Vector3 (75.0f, -294f, 0f);
						GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=true;
					}
			}
				
			// Saved on every knife frame, including locked ones, so the next frame compares
			// against this position.
			lastTouchPosition = Input.mousePosition;
			
		} 
	}
	
	/// <summary>
	/// Runs in two stages, each 0.25 s. `EndDrag` starts the `iTween` return with a time of 0.25 s,
	/// so the first stage runs as that move ends and swaps the moving throat copies back for their
	/// tray images. The second stage, 0.5 s in, unlocks `trayScissor2` after the knife and swaps
	/// scissor copies back. A name that matches no branch, such as `sideLight`, only waits.
	/// </summary>
	IEnumerator MoveBack(GameObject gObject)
	{
		yield return new WaitForSeconds (0.25f);

		if (gObject.name == "movingLaserThroat") 
		{
			gObject.gameObject.GetComponent<Image>().enabled=false;
			GameObject.Find ("laserTrayThroat").GetComponent<Image> ().enabled = true;
		}
		else if (gObject.name == "tweezerTrayThroat") 
		{
				
		}else if(gObject.name == "movingDropperThroat")
		{
			gObject.gameObject.GetComponent<Image>().enabled=false;
			GameObject.Find ("dropperTrayThroat").GetComponent<Image> ().enabled = true;
		}

		yield return new WaitForSeconds (0.25f);

		if (gObject.name == "trayKnife") {
				
				GameObject.Find ("trayScissor2").tag = "Untagged";

		} else if (gObject.name == "scissor2") {
				gObject.gameObject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("trayScissor2").GetComponent<Image> ().enabled = true;
		} else if (gObject.name == "scissor1") {
				gObject.gameObject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("trayScissor1").GetComponent<Image> ().enabled = true;
		}
		
	}
	
	/// <summary>
	/// Drag handler for the syringe plunger. It does nothing until `InjectionFillingReady` is set.
	/// Each call where the pointer is lower than before moves the image down 1 local unit, until
	/// its y reaches -140. For example, starting at y = -100 takes 40 downward calls. At -140 the
	/// stars play at `pimple1`, `pimple1` is hidden, and the parent tweens to (-268, -395) over 0.3
	/// s before `InjectionMoveBack` runs.
	/// </summary>
	public void injectionFillingDrag(RectTransform image)
	{
		
			
		if (StaticVariables.InjectionFillingReady) {

			if (image.transform.localPosition.y > -140){
				if (Input.mousePosition.y < lastTouchPosition.y){
					
					image.transform.localPosition = new Vector2(image.transform.localPosition.x, image.transform.localPosition.y - 1); 
					
					// The insert sound starts only if it is not already playing, so continuous
					// dragging does not restart it each frame.
					if(!GameObject.Find("InjectionInsert").GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find("InjectionInsert").GetComponent<AudioSource>().Play();
					}
					
					// This check sits inside the y > -140 guard, so the finishing block runs once:
					// later calls fail that guard and add no second `TweenPosition`.
					if(image.transform.localPosition.y <= -140)
					{
						// Places the star particles at `pimple1`'s local position before hiding
						// the pimple, so the burst appears where it was.
						GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("pimple1").transform.localPosition;
						GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
						GameObject.Find("pimple1").GetComponent<Image>().enabled=false;
						image.transform.parent.gameObject.AddComponent<TweenPosition>();
						image.transform.parent.gameObject.GetComponent<TweenPosition>().from = image.transform.parent.localPosition;
						image.transform.parent.gameObject.GetComponent<TweenPosition>().to = new Vector2(-268f,-395f);
						image.transform.parent.gameObject.GetComponent<TweenPosition>().duration = 0.3f;
						image.transform.parent.gameObject.GetComponent<TweenPosition>().enabled = true;
						image.transform.parent.gameObject.GetComponent<TweenPosition>().AddOnFinished(InjectionMoveBack);
					}
				}
			}
		}
		
		// Updated on every call, even when not ready, so the first downward step after the flag
		// turns on compares against a recent position.
		lastTouchPosition = Input.mousePosition;
		
	}
	
	/// <summary>
	/// Completes the injection step and unlocks the stethoscope. It clears the ready flag and
	/// deactivates `Injection`; after that, `GameObject.Find` no longer returns it. It then shows
	/// `star6` and the tick, adds 20 coins, restores and bounces the injection button, re-aims
	/// `HandHint` at the stethoscope collider, and untags `HeartBeatButton`.
	/// </summary>
	void InjectionMoveBack()
	{
		StaticVariables.InjectionFillingReady = false;
		GameObject.Find ("Injection").SetActive (false);
		
		GameObject.Find ("star6").GetComponent<Image>().enabled = true;
		GameObject.Find ("star6").GetComponent<TweenScale>().enabled = true;
		
		GameObject.Find ("injectionTick").GetComponent<Image>().enabled = true;
		
		// A missing `TotalCoins` key reads as 0, so the first award stores 20.
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 20);
		
		// "{0:00}" pads to at least two digits: 5 shows as "05", while 120 stays "120".
		GameObject.Find ("coinsQuantity").GetComponent<Text> ().text = string.Format ("{0:00}", PlayerPrefs.GetInt ("TotalCoins"));
		
		GameObject.Find("InjectionButton").GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-injection");
		// The same bounce `EndDrag` uses: scale 0.73 to 0.93 over 0.3 s. `ButtonTweenDestroy`
		// removes the component afterwards, which also sets `tweenDestroy` to true.
		GameObject.Find ("InjectionButton").gameObject.AddComponent<TweenScale> ();
		GameObject.Find ("InjectionButton").GetComponent<TweenScale> ().from = new Vector2 (0.73f, 0.73f);
		GameObject.Find ("InjectionButton").GetComponent<TweenScale> ().to = new Vector2 (0.93f, 0.93f);
		GameObject.Find ("InjectionButton").GetComponent<TweenScale> ().duration = 0.3f;
		GameObject.Find ("InjectionButton").GetComponent<TweenScale> ().enabled = true;
		StartCoroutine ("ButtonTweenDestroy", GameObject.Find ("InjectionButton"));
		
		GameObject.Find ("EmptyBtn").GetComponent<Image>().enabled = false;
		
		print ("Robin");
		
		GameObject.Find ("HandHint").GetComponent<Image>().enabled = false;
		GameObject.Find ("HandHint").GetComponent<TweenPosition>().enabled = false;

		// The hand tween is disabled while its endpoints change and then enabled again.
		GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector3 (-112,150,0);
		// The target is an offset from the stethoscope collider. For example, a collider at (100,
		// 50) gives (136, -74).
		GameObject.Find ("HandHint").GetComponent<TweenPosition> ().to = new Vector3 (36,-124,0) + GameObject.Find ("SthethColl").transform.localPosition;
		GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("HandHint").GetComponent<Image>().enabled = true;

		HeartBeatButton.tag = "Untagged";
		
	}
	
	/// <summary>
	/// Called when a drag ends. The first block adds a bounce `TweenScale` to the released image if
	/// no bounce is pending. The branches then undo what `BeginDrag` did for the same name: they
	/// hide the tool and restore the button's own sprite, snap tray items to fixed anchored
	/// positions, or tween throat tools home and start `MoveBack`. Button branches use
	/// `imageToMove`, so they depend on `BeginDrag` having set it for the same image and tag.
	/// </summary>
	public void EndDrag(RectTransform image)
	{
		print ("End Name"+image.name);

		// Locked images and the dropper tray get no bounce. `tweenDestroy` allows only one pending
		// bounce from this path until `ButtonTweenDestroy` clears it.
		if (image.gameObject.tag != "NotMove" && tweenDestroy && image.name!="dropperTray") {
				
				tweenDestroy=false;
				image.gameObject.AddComponent<TweenScale> ();
				image.GetComponent<TweenScale> ().from = new Vector2 (0.73f, 0.73f);
				image.GetComponent<TweenScale> ().to = new Vector2 (0.93f, 0.93f);
				image.GetComponent<TweenScale> ().duration = 0.3f;
				image.GetComponent<TweenScale> ().enabled = true;
				StartCoroutine ("ButtonTweenDestroy", image.gameObject);
		}
		
		if (image.name == "OxygenButton" && image.gameObject.tag!="NotMove") {
				
				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-oxygen");
			
		} else if (image.name == "TweezerButton" && image.gameObject.tag!="NotMove") {

				GameObject.Find ("ToolHint").GetComponent<Image>().enabled=false;
				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button--tweezer");
				// A TweenScale was added to this button just above, but only when tweenDestroy was
				// true. If it was false, the button has none and does not bounce.
				if (image.GetComponent<TweenScale>() != null)
					image.GetComponent<TweenScale>().PlayForward();


		} else if (image.name == "CottonButton" && image.gameObject.tag!="NotMove") {

				GameObject.Find ("ToolHint").GetComponent<Image>().enabled=false;
				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-cotton");

		} else if (image.name == "SaniplastButton" && image.gameObject.tag!="NotMove") {

				GameObject.Find ("ToolHint").GetComponent<Image>().enabled=false;
				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-suniplast");

		} else if (image.name == "SprayButton" && image.gameObject.tag!="NotMove") {

				// Stops the spray sound and, below, the child particle system that `BeginDrag`
				// started.
				GameObject.Find("SprayEffect").GetComponent<AudioSource>().Stop();

				GameObject.Find ("ToolHint").GetComponent<Image>().enabled=false;
				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-spray");
				imageToMove.transform.GetChild (0).GetComponent<ParticleSystem> ().Stop ();
		} else if (image.name == "InjectionButton" && image.gameObject.tag!="NotMove") {

				GameObject.Find ("ToolHint").GetComponent<Image>().enabled=false;
				// Hides the same three injection child images that `BeginDrag` showed.
				imageToMove.transform.GetChild(0).GetComponent<Image>().enabled=false;
				imageToMove.transform.GetChild(1).GetComponent<Image>().enabled=false;
				imageToMove.transform.GetChild(2).GetComponent<Image>().enabled=false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-injection");

		} else if (image.name == "XrayButton" && image.gameObject.tag!="NotMove") {

				// Deactivates X-ray child 1 and hides child 0 and the screen, the reverse of
				// `BeginDrag`.
				imageToMove.transform.GetChild(1).gameObject.SetActive(false);
				imageToMove.transform.GetChild(0).GetComponent<Image>().enabled=false;
				imageToMove.GetComponent<Image>().enabled=false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-x-ray");

		} else if (image.name == "BandageButton" && image.gameObject.tag!="NotMove") { 

				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-bandage");

		} else if (image.name == "HeartBeatButton" && image.gameObject.tag!="NotMove") {

				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-stathescope");

		} else if (image.name == "BpButton" && image.gameObject.tag!="NotMove") {
	
	
				imageToMove.GetComponent<Image>().enabled = false;
				imageToMove.transform.GetChild (1).GetComponent<Text>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/stathoscope_button");

		} else if (image.name == "ShockedtButton" && image.gameObject.tag!="NotMove") {

				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/Button-shocked");
				
		} else if (image.name == "HeadShockedtButton" && image.gameObject.tag!="NotMove") {

				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/schoked_2_button");

		} else if (image.name == "ThroatButton" && image.gameObject.tag!="NotMove") {
				
				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-thraot");
				
		} else if (image.name == "LungsButton" && image.gameObject.tag!="NotMove") {

				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-lungs");

		} else if (image.name == "StomachButton" && image.gameObject.tag!="NotMove") {

				imageToMove.GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-stomach");

		} else if (image.name == "SyrupButton" && image.gameObject.tag!="NotMove") {

				imageToMove.GetComponent<Image>().enabled = false;
				imageToMove.transform.GetChild(0).GetComponent<Image>().enabled = false;
				image.GetComponent<Image>().sprite=Resources.Load<Sprite>("GamePlay1/button-syrup");
		}else if (image.name == "trayCotton" && image.gameObject.tag != "NotMove") {

				// Fixed home positions: cotton at (-252, -445), knife at (-92, -440), camera at
				// (247, -440), needle at (0, -428).
				image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-252f, -445f);
				GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=true;
				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;

		} else if (image.name == "trayKnife" && image.gameObject.tag != "NotMove") {

				image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-92f, -440f);
				GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=true;
				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;

		} else if (image.name == "trayScissor1" && image.gameObject.tag != "NotMove") {

				// The dragged scissor copy is hidden and the tray image shown again, so the tray
				// looks untouched.
				imageToMove.GetComponent<Image> ().enabled = false;
				image.GetComponent<Image> ().enabled = true;
				GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=true;
				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
				
		} else if (image.name == "trayScissor2" && image.gameObject.tag != "NotMove") {

				imageToMove.GetComponent<Image> ().enabled = false;
				image.GetComponent<Image> ().enabled = true;
				GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=true;
				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;

		} else if (image.name == "trayCamera" && image.gameObject.tag != "NotMove") {
				
				image.GetComponent<RectTransform>().anchoredPosition = new Vector2(247f, -440f);
				GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=true;
				GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
				
		}  else if (image.name == "needle" && image.gameObject.tag != "NotMove") {

				GameObject.Find ("ToolHintSurgery").GetComponent<Image>().enabled=true;
				image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -428f);
				GameObject.Find ("circleHint").GetComponent<Image>().enabled=false;
	 
		} else if (image.name == "dropperTray" && image.gameObject.tag != "NotMove") {

				// Hides the dropper, shows the tray and closes the bottle, the reverse of
				// `BeginDrag`.
				imageToMove.GetComponent<Image>().enabled=false;
				image.GetComponent<Image>().enabled=true;
				GameObject.Find ("dropperbottleOpen").GetComponent<Image>().enabled=false;
				GameObject.Find ("ToolHint2").GetComponent<Image>().enabled=true;
		}else if (image.name == "sideLight" && image.gameObject.tag != "NotMove") {

				// Local-space return moves of 0.25 s. Side light goes to (320, 252), laser to
				// (-184, -510), tweezer to (-6, -530), dropper to (182, -536). `MoveBack` then
				// swaps in the tray images where a branch exists.
				iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (320f, 252f, 0), "time", 0.25f,"islocal",true));
				StartCoroutine ("MoveBack", imageToMove.gameObject);

		}else if (image.name == "laserTrayThroat" && image.gameObject.tag != "NotMove") {
				iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-184f,-510f, 0), "time", 0.25f,"islocal",true));
				StartCoroutine ("MoveBack", imageToMove.gameObject);

		} else if (image.name == "tweezerTrayThroat" && image.gameObject.tag != "NotMove") {
				iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-6f,-530, 0), "time", 0.25f,"islocal",true));
				StartCoroutine ("MoveBack", imageToMove.gameObject);

		}else if (image.name == "dropperTrayThroat" && image.gameObject.tag != "NotMove") {
				iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (182f,-536, 0), "time", 0.25f,"islocal",true));
				StartCoroutine ("MoveBack", imageToMove.gameObject);

		}
		
		// Cleared so a later `Drag` without a new `BeginDrag` does not move a stale object.
		imageToMove = null;
		
	}
	
	/// <summary>
	/// Waits 0.3 s, the bounce duration, then removes the `TweenScale`, so the next bounce starts
	/// from a freshly added component. It also allows `EndDrag` to bounce again.
	/// </summary>
	IEnumerator ButtonTweenDestroy(GameObject gobject)
	{
		yield return new WaitForSeconds (0.3f);
		Destroy (gobject.GetComponent<TweenScale> ());
		tweenDestroy=true;
	}
	
	//////////****  Blanket Animation *******////////////
	
	public void BlanketPointerDown(RectTransform image)
	{
		
		// Toggles the blanket with a tween. `StaticVariables.BlanketForwardMove` records whether
		// it is forward. A forward move plays the tapped image's tween, while a backward move
		// reverses the object named `blanket`. `BlanketTouchEnable` ignores taps until the tween's
		// finish callback runs.
		if (BlanketTouchEnable) {
			
			if (!StaticVariables.BlanketForwardMove) {
				
				image.GetComponent<TweenPosition> ().PlayForward ();
				image.GetComponent<TweenPosition> ().AddOnFinished (BlanketAnimComplete);
				BlanketTouchEnable = false;
				StaticVariables.BlanketForwardMove = true;
				
			} else if (StaticVariables.BlanketForwardMove) {
				
				GameObject.Find ("blanket").GetComponent<TweenPosition> ().PlayReverse ();
				GameObject.Find ("blanket").GetComponent<TweenPosition> ().AddOnFinished (BlanketAnimComplete);
				BlanketTouchEnable = false;
				StaticVariables.BlanketForwardMove = false;
			}
			
		}
		
	}
	
	/// <summary>
	/// Finish callback for the blanket tween here and in `BeginDrag`; it re-enables blanket taps.
	/// </summary>
	void BlanketAnimComplete()
	{
		BlanketTouchEnable = true;
	}
	
	//////////****  Blanket Animation *******////////////
	
	///////////****  Bug game ******//////////
	
	public void BugPointerDown(RectTransform image)
	{
		
		// Tapping a bug hides it, shows its child 0 image, plays clip 8 and counts the tap.
		image.GetComponent<Image>().enabled = false;
		image.transform.GetChild(0).GetComponent<Image>().enabled = true;
		
		soundEffects.audioClipSound (8,0f);
		
		bugPressed++;
		
		// The third tap starts `BugFinish` once. `bugTouch` blocks any later tap from starting it
		// again.
		if (bugPressed == 3 && bugTouch == false){
			
			bugTouch = true;
			
			GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
			GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
			
			StartCoroutine ("BugFinish");
		}
		
	}
	
	/// <summary>
	/// Runs 2 s after the last bug. `InnerDiseaseCheck` picks the organ: 1 is throat, 2 is lungs,
	/// and 0 (including a missing key) is stomach. The chosen screen's tween is reversed, its star
	/// is shown, and its button gets its sprite back with a bounce. Both organ colliders then lose
	/// their `collisionDetect`, the syrup button is unlocked, the hand hint is shown, and one blend
	/// shape on the character model is zeroed.
	/// </summary>
	IEnumerator BugFinish()
	{
		print ("BugFinish");
		yield return new WaitForSeconds(2);

		if (PlayerPrefs.GetInt ("InnerDiseaseCheck") == 1) {
				
				// Only the throat case also hides its tool image.
				GameObject.Find ("ThroatTool").GetComponent<Image>().enabled = false;
				GameObject.Find ("ThroatScreen").GetComponent<TweenPosition> ().PlayReverse ();
				
				GameObject.Find ("star11").GetComponent<Image> ().enabled = true;
				GameObject.Find ("star11").GetComponent<TweenScale> ().enabled = true;
				
				GameObject.Find ("ThroatButton").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/button-thraot");
				GameObject.Find ("ThroatButton").gameObject.AddComponent<TweenScale> ();
				GameObject.Find ("ThroatButton").GetComponent<TweenScale> ().from = new Vector2 (0.73f, 0.73f);
				GameObject.Find ("ThroatButton").GetComponent<TweenScale> ().to = new Vector2 (0.93f, 0.93f);
				GameObject.Find ("ThroatButton").GetComponent<TweenScale> ().duration = 0.3f;
				GameObject.Find ("ThroatButton").GetComponent<TweenScale> ().enabled = true;
		StartCoroutine ("ButtonTweenDestroy", GameObject.Find ("ThroatButton"));
		} else if (PlayerPrefs.GetInt ("InnerDiseaseCheck") == 2) {
				
				GameObject.Find ("LungsScreen").GetComponent<TweenPosition> ().PlayReverse ();
				
				GameObject.Find ("star11b").GetComponent<Image> ().enabled = true;
				GameObject.Find ("star11b").GetComponent<TweenScale> ().enabled = true;
				
				GameObject.Find ("LungsButton").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/button-lungs");
				GameObject.Find ("LungsButton").gameObject.AddComponent<TweenScale> ();
				GameObject.Find ("LungsButton").GetComponent<TweenScale> ().from = new Vector2 (0.73f, 0.73f);
				GameObject.Find ("LungsButton").GetComponent<TweenScale> ().to = new Vector2 (0.93f, 0.93f);
				GameObject.Find ("LungsButton").GetComponent<TweenScale> ().duration = 0.3f;
				GameObject.Find ("LungsButton").GetComponent<TweenScale> ().enabled = true;

		StartCoroutine ("ButtonTweenDestroy", GameObject.Find ("LungsButton"));
		} else if (PlayerPrefs.GetInt ("InnerDiseaseCheck") == 0) {
				
				GameObject.Find ("StomachScreen").GetComponent<TweenPosition> ().PlayReverse ();
				
				GameObject.Find ("star11c").GetComponent<Image> ().enabled = true;
				GameObject.Find ("star11c").GetComponent<TweenScale> ().enabled = true;
				
				GameObject.Find ("StomachButton").GetComponent<Image> ().sprite = Resources.Load < Sprite > ("GamePlay1/button-stomach");
				GameObject.Find ("StomachButton").gameObject.AddComponent<TweenScale> ();
				GameObject.Find ("StomachButton").GetComponent<TweenScale> ().from = new Vector2 (0.73f, 0.73f);
				GameObject.Find ("StomachButton").GetComponent<TweenScale> ().to = new Vector2 (0.93f, 0.93f);
				GameObject.Find ("StomachButton").GetComponent<TweenScale> ().duration = 0.3f;
				GameObject.Find ("StomachButton").GetComponent<TweenScale> ().enabled = true;

		StartCoroutine ("ButtonTweenDestroy", GameObject.Find ("StomachButton"));
		}
		
		// Removing the `collisionDetect` components stops the throat and lungs-and-stomach
		// colliders from reacting to contact after the bug game.
		Destroy(GameObject.Find ("ThroatColl").GetComponent<collisionDetect> ());
		Destroy(GameObject.Find ("LungsAndStomachColl").GetComponent<collisionDetect> ());
		
		
		
		// Untagging lets `BeginDrag` and `EndDrag` handle the syrup button.
		GameObject.Find ("SyrupButton").tag = "Untagged";

		GameObject.Find ("HandHint").GetComponent<Image>().enabled=true;

		// The model is found as "Character" plus the number, then child 0. Characters 1 and 5 use
		// its child 6 and blend shape 53. Characters 2, 3, 4 and 6 use child 0 and shape 35.
		// Weight 0 removes that shape's effect; other values change nothing.
		if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5) {
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight (53, 0);
		} else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6) {
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight (35, 0);
		}
		
	}
	
	
	///////////****  Bug game ******//////////
	
	public void NextButtonClick(RectTransform image)
	{
		
		// Plays clip 0 and disables the next button so it can fire once. The first five tool
		// buttons slide out in reverse, with delays from 0.1 s to 0.74 s. `NextButtonTween` then
		// brings in the second set.
		soundEffects.audioClipSound (0,0f);
	
		
		image.GetComponent<Button>().interactable=false;
		image.GetComponent<Image>().enabled=false;
		
		GameObject.Find ("OxygenButton").GetComponent<TweenPosition> ().delay=0.1f;
		GameObject.Find ("OxygenButton").GetComponent<TweenPosition> ().PlayReverse ();
		
		GameObject.Find ("TweezerButton").GetComponent<TweenPosition> ().delay=0.24f;
		GameObject.Find ("TweezerButton").GetComponent<TweenPosition> ().PlayReverse ();
		
		GameObject.Find ("CottonButton").GetComponent<TweenPosition> ().delay=0.4f;
		GameObject.Find ("CottonButton").GetComponent<TweenPosition> ().PlayReverse ();
		
		GameObject.Find ("SaniplastButton").GetComponent<TweenPosition>().delay=0.56f;
		GameObject.Find ("SaniplastButton").GetComponent<TweenPosition>().PlayReverse ();
		
		GameObject.Find ("SprayButton").GetComponent<TweenPosition>().delay=0.74f;
		GameObject.Find ("SprayButton").GetComponent<TweenPosition>().PlayReverse ();
		
		StartCoroutine ("NextButtonTween");
	
	}
	
	/// <summary>
	/// Waits 1.5 s, after the last slide-out has started at 0.74 s. It then moves five buttons to x
	/// = 60 at y -206, -348, -488, -629 and -770, the same slots `ToolBoxClicked` uses, so the new
	/// set replaces the old. The gaps of 0.18, 0.16, 0.14, 0.12 and 0.1 s show the hand hint 2.2 s
	/// after the coroutine starts.
	/// </summary>
	IEnumerator NextButtonTween()
	{
		
		yield return new WaitForSeconds (1.5f);

			InjectionButton.AddComponent<TweenPosition> ();
		InjectionButton.GetComponent<TweenPosition> ().from = InjectionButton.transform.localPosition;
		InjectionButton.GetComponent<TweenPosition> ().to = new Vector2 (60f, -206);
		InjectionButton.GetComponent<TweenPosition> ().enabled = true;
		InjectionButton.GetComponent<TweenPosition> ().duration = 0.1f;
		
		yield return new WaitForSeconds (0.18f);
		
		HeartBeatButton.AddComponent<TweenPosition> ();
		HeartBeatButton.GetComponent<TweenPosition> ().from = HeartBeatButton.transform.localPosition;
		HeartBeatButton.GetComponent<TweenPosition> ().to = new Vector2 (60f, -348f);
		HeartBeatButton.GetComponent<TweenPosition> ().enabled = true;
		HeartBeatButton.GetComponent<TweenPosition> ().duration = 0.12f;
		
		yield return new WaitForSeconds (0.16f);
		
		XrayButton.AddComponent<TweenPosition> ();
		XrayButton.GetComponent<TweenPosition> ().from = XrayButton.transform.localPosition;
		XrayButton.GetComponent<TweenPosition> ().to = new Vector2 (60f, -488f);
		XrayButton.GetComponent<TweenPosition> ().enabled = true;
		XrayButton.GetComponent<TweenPosition> ().duration = 0.14f;
		
		yield return new WaitForSeconds (0.14f);
		
		BandageButton.AddComponent<TweenPosition> ();
		BandageButton.GetComponent<TweenPosition> ().from = BandageButton.transform.localPosition;
		BandageButton.GetComponent<TweenPosition> ().to = new Vector2 (60f, -629f);
		BandageButton.GetComponent<TweenPosition> ().enabled = true;
		BandageButton.GetComponent<TweenPosition> ().duration = 0.16f;
		
		yield return new WaitForSeconds (0.12f);
		
		SyrupButton.AddComponent<TweenPosition> ();
		SyrupButton.GetComponent<TweenPosition> ().from = SyrupButton.transform.localPosition;
		SyrupButton.GetComponent<TweenPosition> ().to = new Vector2 (60f, -770);
		SyrupButton.GetComponent<TweenPosition> ().enabled = true;
		SyrupButton.GetComponent<TweenPosition> ().duration = 0.18f;
		
		yield return new WaitForSeconds (0.1f);
		
		GameObject.Find ("HandHint").GetComponent<Image>().enabled=true;

	}
	
	//////// Broken glass / Nail /stick bone treatment  ///////// 
	
	public void dropperPointerDown(RectTransform image)
	{
		// Adds a drop only while `StaticVariables.dropperCollide` is set and fewer than 3 drops
		// are done. Clearing the flag blocks a new drop until `dropperAnimFinished` sets it again.
		// The drop is shown and tweened from (8, 146) to (8, -20) by a freshly added
		// `TweenPosition`.
		print ("Drop Down");
		if(StaticVariables.dropperCollide && dropperCount<3)
		{
			
			soundEffects.audioClipSound (14,0f);
			
			dropperCount++;
			StaticVariables.dropperCollide=false;
			GameObject.Find ("drop").GetComponent<Image>().enabled=true;
			GameObject.Find ("drop").AddComponent<TweenPosition>();
			GameObject.Find ("drop").GetComponent<TweenPosition>().from = new Vector2 (8f,146f);
			GameObject.Find ("drop").GetComponent<TweenPosition>().to = new Vector2 (8f,-20f);
			GameObject.Find ("drop").GetComponent<TweenPosition>().AddOnFinished(dropperAnimFinished);
			GameObject.Find ("drop").GetComponent<TweenPosition>().PlayForward();
		}
		
	}
	
	/// <summary>
	/// Runs when a drop lands. It removes the drop's tween so the next drop adds a new one, and
	/// hides the drop. After the third drop, the tools return to the tray and the bottle closes.
	/// The background, `ThirdScreen` and tray items are hidden, and the needle tween starts.
	/// `dropperCount` stays at 3, so later taps add no drop.
	/// </summary>
	void dropperAnimFinished()
	{
		StaticVariables.dropperCollide=true;
		Destroy (GameObject.Find ("drop").GetComponent<TweenPosition> ());
		GameObject.Find ("drop").GetComponent<Image>().enabled=false;

		if(dropperCount==3)
		{
			GameObject.Find ("dropper").GetComponent<Image>().enabled=false;
			GameObject.Find ("dropperTray").GetComponent<Image>().enabled=true;
			GameObject.Find ("dropperbottleOpen").GetComponent<Image>().enabled=false;
			GameObject.Find ("BoneTreatmentBg").GetComponent<Image>().enabled=false;
			ThirdScreen.SetActive(false);
			GameObject.Find ("trayItems").SetActive(false);
			GameObject.Find ("needle").GetComponent<TweenPosition>().enabled=true;
		
		}
		
	}
	//////// Broken glass / Nail /stick bone treatment  ///////// 
	
	
	//// Settings /// SoundSettings  
	public void settingBtnClick()
	{
	
		// The settings button is disabled until `settigAnimFinish` runs. Expanding moves Home to
		// (0, -125) over 0.2 s, then Sound to (0, -249) after a 0.2 s delay. Collapsing returns
		// both to (0, 0) in reverse order, with Home delayed 0.2 s and Sound 0.4 s. Each time, the
		// callback sits on the Sound tween, which always ends last.
		soundEffects.audioClipSound (0,0f);
		
		GameObject.Find ("SettingButton").GetComponent<Button>().interactable = false;
		if (settingClick) {
			
			settingClick = false;
			
			GameObject.Find ("HomeButton").AddComponent <TweenPosition>();
			GameObject.Find ("HomeButton").GetComponent <TweenPosition>().from = GameObject.Find ("HomeButton").transform.localPosition;
			GameObject.Find ("HomeButton").GetComponent <TweenPosition>().to = new Vector2(0,-125);
			GameObject.Find ("HomeButton").GetComponent <TweenPosition>().duration = 0.2f;
			GameObject.Find ("HomeButton").GetComponent <TweenPosition>().enabled = true;
			
			GameObject.Find ("SoundButton").AddComponent <TweenPosition>();
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().from = GameObject.Find ("SoundButton").transform.localPosition;
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().to = new Vector2(0,-249);
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().duration = 0.2f;
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().delay = 0.2f;
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().enabled = true;
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().AddOnFinished(settigAnimFinish);
			
		} else {
			
			settingClick = true;
			
			GameObject.Find ("HomeButton").AddComponent <TweenPosition>();
			GameObject.Find ("HomeButton").GetComponent <TweenPosition>().from = GameObject.Find ("HomeButton").transform.localPosition;
			GameObject.Find ("HomeButton").GetComponent <TweenPosition>().to = new Vector2(0,0);
			GameObject.Find ("HomeButton").GetComponent <TweenPosition>().duration = 0.2f;
			GameObject.Find ("HomeButton").GetComponent <TweenPosition>().delay = 0.2f;
			GameObject.Find ("HomeButton").GetComponent <TweenPosition>().enabled = true;
			
			GameObject.Find ("SoundButton").AddComponent <TweenPosition>();
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().from = GameObject.Find ("SoundButton").transform.localPosition;
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().to = new Vector2(0,0);
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().duration = 0.2f;
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().delay = 0.4f;
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().enabled = true;
			GameObject.Find ("SoundButton").GetComponent <TweenPosition>().AddOnFinished(settigAnimFinish);
		}

		
	}

	/// <summary>
	/// Hides the blood pressure popup; after `SetActive(false)`, `GameObject.Find` no longer
	/// returns it. `HeartBeatCheck` 1 unlocks the body shock button. Any other value, including a
	/// missing key, unlocks the head shock button.
	/// </summary>
	public void BloodPressureOkBtn()
	{
		soundEffects.audioClipSound(0,0f);
		GameObject.Find ("BloodPressurePopup").SetActive(false);
		if (PlayerPrefs.GetInt ("HeartBeatCheck") == 1) {
			GameObject.Find ("ShockedtButton").tag="Untagged";
		} else {
			GameObject.Find ("HeadShockedtButton").tag="Untagged";
		}
		
		GameObject.Find ("HandHint").GetComponent<Image>().enabled=true;
		
	}
	
	/// <summary>
	/// Re-enables the settings button and removes both `TweenPosition` components, so the next
	/// click in `settingBtnClick` adds fresh ones that start from the current positions.
	/// </summary>
	public void settigAnimFinish()
	{
		GameObject.Find("SettingButton").GetComponent<Button>().interactable = true;
		Destroy(GameObject.Find ("HomeButton").GetComponent<TweenPosition> ());
		Destroy(GameObject.Find ("SoundButton").GetComponent<TweenPosition> ());
	}
	
	/// <summary>
	/// Toggles background music. A stored 0 pauses it, shows sound_off and stores 1. Any other
	/// value resumes it, shows sound_on and stores 0. This matches the sprite mapping `Start`
	/// reads.
	/// </summary>
	public void musicButton(RectTransform image)
	{
		soundEffects.audioClipSound (0,0f);
		
		if (PlayerPrefs.GetInt ("Music") == 0) {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Pause ();
			image.gameObject.GetComponent<Image>().sprite = Resources.Load < Sprite >("UI/sound_off");
			PlayerPrefs.SetInt ("Music",1);
		} else {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Play ();
			image.gameObject.GetComponent<Image>().sprite = Resources.Load < Sprite >("UI/sound_on");
			PlayerPrefs.SetInt ("Music",0);
		}
	}
	
	public void HomeButtonClick()
	{
		// The coroutine in `exit` is stopped before the scene change. Static state is reset after
		// `LoadLevel` is called in the same method.
		exit.StopIEnum ();
		soundEffects.audioClipSound(0,0f);
		Application.LoadLevel("SelectionScene");
		StaticVariables.resetAllVariables ();
		
	}
	
	//////// For Intial Tools initiate
	
	public void ToolBoxInitiate()
	{
		// Disabling the ToolKit button means the tool buttons slide in only once.
		StartCoroutine ("ToolBoxClicked");
		GameObject.Find ("ToolKit").GetComponent<Button> ().interactable = false;
	}
	
	/// <summary>
	/// After 1 s, the first five tool buttons slide in one by one to x = 60 at y -206, -348, -488,
	/// -629 and -770, with durations from 0.1 s to 0.18 s.
	/// </summary>
	IEnumerator ToolBoxClicked()
	{
		
		yield return new WaitForSeconds (1);
		
		OxygenButton.AddComponent<TweenPosition>();
		OxygenButton.GetComponent<TweenPosition>().from = OxygenButton.transform.localPosition;
		OxygenButton.GetComponent<TweenPosition>().to = new Vector2(60f,-206);
		OxygenButton.GetComponent<TweenPosition>().enabled = true;
		OxygenButton.GetComponent<TweenPosition>().duration = 0.1f;
		
		yield return new WaitForSeconds(0.18f);
		
		TweezerButton.AddComponent<TweenPosition>();
		TweezerButton.GetComponent<TweenPosition>().from = TweezerButton.transform.localPosition;
		TweezerButton.GetComponent<TweenPosition>().to = new Vector2(60f,-348f);
		TweezerButton.GetComponent<TweenPosition>().enabled = true;
		TweezerButton.GetComponent<TweenPosition>().duration = 0.12f;
		
		yield return new WaitForSeconds(0.16f);
		
		CottonButton.AddComponent<TweenPosition>();
		CottonButton.GetComponent<TweenPosition>().from = CottonButton.transform.localPosition;
		CottonButton.GetComponent<TweenPosition>().to = new Vector2(60f,-488);
		CottonButton.GetComponent<TweenPosition>().enabled = true;
		CottonButton.GetComponent<TweenPosition>().duration = 0.14f;
		
		yield return new WaitForSeconds(0.14f);
		
		SaniplastButton.AddComponent<TweenPosition>();
		SaniplastButton.GetComponent<TweenPosition>().from = SaniplastButton.transform.localPosition;
		SaniplastButton.GetComponent<TweenPosition>().to = new Vector2(60f,-629f);
		SaniplastButton.GetComponent<TweenPosition>().enabled = true;
		SaniplastButton.GetComponent<TweenPosition>().duration = 0.16f;
		
		yield return new WaitForSeconds(0.12f);
		
		SprayButton.AddComponent<TweenPosition>();
		SprayButton.GetComponent<TweenPosition>().from = SprayButton.transform.localPosition;
		SprayButton.GetComponent<TweenPosition>().to = new Vector2(60f,-770);
		SprayButton.GetComponent<TweenPosition>().enabled = true;
		SprayButton.GetComponent<TweenPosition>().duration = 0.18f;

		
	}
	
	public void backButtonClick()
	{
		// Same scene change and static reset as `HomeButtonClick`, without stopping `exit` or
		// playing the click sound.
		Application.LoadLevel("SelectionScene");
		StaticVariables.resetAllVariables ();
	}
	
}
