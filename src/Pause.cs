/*
 * Shows a pause popup that freezes time once its 0.2 s grow animation ends, resumes play, or loads
 * a scene by build index. Static flags tell Exit that the pause popup is open and bring back its
 * startup Escape delay when leaving the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Pause : MonoBehaviour {

	public GameObject pausePopupParent;
	public GameObject popup;
	public GameObject transBG;
	public static bool pauseClicked = true;

	public int selectionSceneIndex;


	public void PauseClicked()
	{
        
		AdsController._AdsController.ON_PAUSE();

		this.transform.SetAsLastSibling ();
		pauseClicked = true;
		Exit.stopExitPopUp = true;
		pausePopupParent.SetActive (true);
		// Started by name so that ResumeClick can stop it.
		StartCoroutine ("PausePopupEnableDelay");		
	}

	IEnumerator PausePopupEnableDelay()
	{   
		iTween.ScaleTo(popup.gameObject, iTween.Hash("scale", Vector3.one,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"ignoreTimeScale",true));
		// This scaled wait completes because time is still running; freezing afterwards lets the
		// popup finish growing.
		yield return new WaitForSeconds (0.2f);
		Time.timeScale=0;
	}

	public void ResumeClick()
	{
		Exit.stopExitPopUp = false;
		// A freeze still pending from PauseClicked would stop time again after this resume.
		StopCoroutine ("PausePopupEnableDelay");
		Time.timeScale = 1f;
        iTween.ScaleTo(popup.gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear, "ignoreTimeScale", true));
		StartCoroutine (PausePopUpCloseDelay());
	}

	IEnumerator PausePopUpCloseDelay()
	{
		// ResumeClick set timeScale to 1, so this scaled wait runs out.
		yield return new WaitForSeconds (0.5f);
		pausePopupParent.SetActive (false);
	}

	public void Home()
	{
		Exit.stopExitPopUp = false;
        // Blocks Escape again, so that Exit's startup delay applies in the next scene.
        Exit.stopAtLoading = true;       
        // Time.timeScale is not reset by a scene load, so it is restored here first.
        Time.timeScale = 1f;
        SceneManager.LoadScene(selectionSceneIndex);
	}
}
