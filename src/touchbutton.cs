/*
 * Drives the jump game's pause and navigation buttons. Pause shows the resume, replay and home
 * buttons, and Replay hides them. ReplayGame and HomeButton hide the score display, then reload
 * Jumpgame or return to the scene index in MiniGameCallFrom.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class touchbutton : MonoBehaviour {

	public static touchbutton SP;
	public GameObject resume,replay,homeBtn1;

	void Awake(){
		SP = this;
	}

	public void ChangeScene (string SceneName)
	{
		Application.LoadLevel (SceneName);

	}

	public void Pause(){
		resume.SetActive (true);
		replay.SetActive (true);
		homeBtn1.SetActive (true);
	}

	
	public void Replay(){
		resume.SetActive (false);
		replay.SetActive (false);
		homeBtn1.SetActive (false);
	}

	public void ReplayGame(){
		GameObject.Find ("HighScore").GetComponent<Image> ().enabled = false;
		GameObject.Find ("HighScoreText").GetComponent<Text> ().enabled = false;
		GameObject.Find ("GamePlayScore").GetComponent<Text> ().enabled = false;
		Application.LoadLevel ("Jumpgame");
	}

	public void HomeButton(){


		GameObject.Find ("HighScore").GetComponent<Image> ().enabled = false;
		GameObject.Find ("HighScoreText").GetComponent<Text> ().enabled = false;
		GameObject.Find ("GamePlayScore").GetComponent<Text> ().enabled = false;

		// Only values 1 and 2 navigate; any other value leaves the current scene loaded with the
		// score UI hidden.
		if (StaticVariables.MiniGameCallFrom == 1) {
			StaticVariables.MiniGameCallFrom = 0;
			Application.LoadLevel (1);	
		} else if (StaticVariables.MiniGameCallFrom == 2) {
			StaticVariables.MiniGameCallFrom = 0;
			Application.LoadLevel (2);
		}


	}


}
