/*
 * Each frame copies BreakoutGame.blocksHit into the Text named ScoreText, formatted with at least
 * two digits, so 5 shows as 05.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoringCount : MonoBehaviour {

	public static scoringCount SP;
	private int blocksHit;
	private int bestScore;


	void Awake ()
	{
		SP = this;
		bestScore = PlayerPrefs.GetInt ("BestScorePlatforms",0);
	}
	

	void Update () {
	
		blocksHit =BreakoutGame.blocksHit;

		GameObject.Find("ScoreText").GetComponent<Text>().text = blocksHit.ToString("00");
	
	}
}
