/*
 * Once, at Start, writes GameGUI.score and the PlayerPrefs best under BestScorePlatforms into two
 * named Text objects, padded to two digits.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoring : MonoBehaviour {

	public static scoring SP;
	private int score;
	private int bestScore;


	void Awake ()
	{
		SP = this;
		bestScore = PlayerPrefs.GetInt ("BestScorePlatforms",0);
	}
	

	void Start () {

		score = GameGUI.score;
		
		Debug.Log ("score" + score);
		GameObject.Find("ScoreText").GetComponent<Text>().text = score.ToString("00");
		GameObject.Find("HighScoreText").GetComponent<Text>().text = bestScore.ToString("00");




	}

}
