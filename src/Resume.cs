/*
 * Each call flips resume; a false-to-true flip restores time, hides the pause buttons and
 * re-enables the player.
 */
using UnityEngine;
using UnityEngine.UI;

public class Resume : MonoBehaviour {
	public bool resume;
	
	public void wait(){
		
		if (resume == false) {
			resume = true;
			Time.timeScale = 1.0f;
			touchbutton.SP.Replay(); 
			Playermovement.PP.resume_player();
		} else {
			resume = false;
		}
		
	}
	
	
}
