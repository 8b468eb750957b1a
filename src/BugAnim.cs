/*
 * Swaps the Image sprite between two frames loaded from Resources every 0.3 seconds, starting 0.1
 * seconds after Start, with ChangeBug picking the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BugAnim : MonoBehaviour {

	bool ChangeBug;
	void Start () {
	InvokeRepeating ("BugAnimRun", 0.1f, 0.3f);
	}
	void BugAnimRun(){
		if(!ChangeBug){
			gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4-GamePlay_2/Throat/keera-1");
			ChangeBug = true;
		}else{
			gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("4-GamePlay_2/Throat/keera");
			ChangeBug = false;
		}


	}
	void Update () {
	
	}
}
