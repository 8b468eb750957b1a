/*
 * Activates the selected character and runs two timed loops. Every 3 seconds a facial overlay
 * Image is shown briefly. Every 6 seconds the checklist button's TweenScale runs for 0.6 seconds.
 * The overlay is chosen from StaticVariables flags, which are cleared here after one use.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CharacterAnimInGameplay : MonoBehaviour {

	public GameObject  [] character; //character prefab object for 3D animation

	public GameObject [] SkinnedMeshRendererObject;
	public int [] BlenedShapeIndex;
	public GameObject GpLock;


	void Start () {
		// CharacterSelect is 1-based; index 0 holds the first character.
		character [StaticVariables.CharacterSelect - 1].SetActive (true);

		InvokeRepeating ("eyeCloseAnimation", 1.0f, 3.0f);
		InvokeRepeating ("checkListButtonAnim", 1.0f, 6.0f);
		
	}

	void Update () {
	}


	public void eyeCloseAnimation() {

		StartCoroutine ("eyeCloseAnimationStart");

	}
	
	IEnumerator eyeCloseAnimationStart(){
		
		yield return new WaitForSeconds (0.01f);
	 
		// Sad takes priority over smile. Each flag is cleared after its 0.7 second display, so it
		// plays once. With neither flag set, a 0.5 second eye close plays.
		if (StaticVariables.sadAnimationBool == true) {
			GameObject.Find ("char_"+StaticVariables.CharacterSelect+"_sad").GetComponent<Image> ().enabled = true;
			yield return new WaitForSeconds (0.7f);
			GameObject.Find ("char_"+StaticVariables.CharacterSelect+"_sad").GetComponent<Image> ().enabled = false;

			StaticVariables.sadAnimationBool = false;
		} else if (StaticVariables.smileAnimationBool == true) {
			GameObject.Find ("char_"+StaticVariables.CharacterSelect+"_smile").GetComponent<Image> ().enabled = true;
			yield return new WaitForSeconds (0.7f);
			GameObject.Find ("char_"+StaticVariables.CharacterSelect+"_smile").GetComponent<Image> ().enabled = false;
			
			StaticVariables.smileAnimationBool = false;
		}else {
			GameObject.Find ("char_"+StaticVariables.CharacterSelect+"_eyeclose").GetComponent<Image> ().enabled = true;
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("char_"+StaticVariables.CharacterSelect+"_eyeclose").GetComponent<Image> ().enabled = false;
		}
	}

	public void checkListButtonAnim() {

		// The button is looked up by name on every call, so it must exist in the scene each time.
		StartCoroutine ("checkListButtonAnimStart",GameObject.Find("toolChecklistButton").gameObject);
		
	}
	
	IEnumerator checkListButtonAnimStart(GameObject obj){
		
		yield return new WaitForSeconds (0.1f);

		obj.GetComponent<TweenScale>().enabled = true;

		yield return new WaitForSeconds (0.6f);

		obj.GetComponent<TweenScale>().enabled = false;

		
	}
}
