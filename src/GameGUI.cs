using UnityEngine;

public class GameGUI : MonoBehaviour {

	/// <summary>
	/// The run's score: the coins the player has collected.
	/// </summary>
	public static int score;
	public GameObject gameOverPanel;
	/// <summary>
	/// How far below its highest point the player falls before the run ends.
	/// </summary>
	public float fallDistance = 10f;
	float highest;
	bool gameOver;

	void Start () {
		Playermovement.coins = 0;
		highest = Playermovement.PP.transform.position.y;
	}

	void Update () {
		if (gameOver) {
			return;
		}
		score = Playermovement.coins;
		float y = Playermovement.PP.transform.position.y;
		if (y > highest) {
			highest = y;
		} else if (y < highest - fallDistance) {
			GameOver ();
		}
	}

	/// <summary>
	/// Stores the best only when beaten, stops the player and shows the game over panel.
	/// </summary>
	void GameOver(){
		gameOver = true;
		if (score > PlayerPrefs.GetInt ("BestScorePlatforms")) {
			PlayerPrefs.SetInt ("BestScorePlatforms", score);
		}
		Playermovement.PP.pause_player ();
		gameOverPanel.SetActive (true);
	}
}
