using UnityEngine;
using UnityEngine.UI;

public class scoreText : MonoBehaviour {

	public static scoreText SP;
	private int score;
	private int bestScore;
	
	

	void Awake ()
	{
		SP = this;
		bestScore = PlayerPrefs.GetInt ("BestScorePlatforms",0);
	}
	
	


	void Update () {
		score = GameGUI.score;
		// Shows coins, not score; "00" pads to two digits, so 7 shows as "07".
		GameObject.Find("ScoreText").GetComponent<Text>().text = Playermovement.coins.ToString("00");
	
	}

}
