/*
 * Shows and hides the Breakout pause buttons and the game-over popup. The popup displays blocks
 * hit and the best score stored in PlayerPrefs under BestScoreBreakGame. Other scripts reach it
 * through the static SP set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class gui2 : MonoBehaviour {
		public static gui2 SP;
		public GameObject resume,replay,home,GameOverPop;
		public int  BestScore;
	
	void Awake ()
	{
		SP = this;
		resume.SetActive (false);
		replay.SetActive (false);
	}
	
		public void SceneChange(string sceneToOpen){
		Application.LoadLevel (sceneToOpen);
		
		}
	public void Pause(){
		resume.SetActive (true);
		replay.SetActive (true);
		home.SetActive (true);
	}
	
	public void Replay(){
		resume.SetActive (false);
		replay.SetActive (false);
		home.SetActive (false);
	}

	public void Replay(string sceneToOpen){
		GameOverPop.SetActive (true);
		GameObject.Find ("ScoreText1").GetComponent<Text>().text =  BreakoutGame.blocksHit.ToString("00");
		BestScore = PlayerPrefs.GetInt ("BestScoreBreakGame");
		// The stored best only changes on a strict increase, so a tie leaves it as it was.
		if (BreakoutGame.blocksHit > BestScore) {
			BestScore = BreakoutGame.blocksHit;
			PlayerPrefs.SetInt ("BestScoreBreakGame",BestScore);
		}
			GameObject.Find ("BestScore").GetComponent<Text>().text = BestScore.ToString("00");
				
	}
	public void ReplayButton(){

		Application.LoadLevel ("Breakout");
		
	}
	
}
