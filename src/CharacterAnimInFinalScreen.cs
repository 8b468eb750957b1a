/*
 * Plays a short blink on the final screen: after 0.5 seconds it shows the first child Image of the
 * selected character for 0.3 seconds. The character comes from the first or second surgery array.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CharacterAnimInFinalScreen : MonoBehaviour {

	public GameObject  [] Surgery1Character;
	public GameObject  [] Surgery2Character;
	void Start () {
	
	}
	
	public void eyeCloseAnimation1(){		
		StartCoroutine ("EyesAnim1");	
	}

	
	public void eyeCloseAnimation2(){		
		StartCoroutine ("EyesAnim2");	
	}

	 IEnumerator EyesAnim1(){
		
		yield return new WaitForSeconds (0.5f);

		// CharacterSelect is 1-based, so a selection of 1 reads array index 0.
		Surgery1Character[StaticVariables.CharacterSelect-1].transform.GetChild(0).GetComponent<Image>().enabled = true;
		yield return new WaitForSeconds (0.3f);
		Surgery1Character[StaticVariables.CharacterSelect-1].transform.GetChild(0).GetComponent<Image>().enabled = false;
		
	}
	
	 IEnumerator EyesAnim2(){
		
		yield return new WaitForSeconds (0.5f);
		
		Surgery2Character[StaticVariables.CharacterSelect-1].transform.GetChild(0).GetComponent<Image>().enabled = true;
		yield return new WaitForSeconds (0.3f);
		Surgery2Character[StaticVariables.CharacterSelect-1].transform.GetChild(0).GetComponent<Image>().enabled = false;
		
	}

	void Update () {
	
	}


}
