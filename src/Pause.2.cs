/*
 * When p is false, freezes time and pauses the paddle. When p is true, restores time and resumes
 * both.
 */
using UnityEngine;
using UnityEngine.UI;

public class pause : MonoBehaviour {
	
	public bool p;

	
	public void stop(){
	
	if (p == true) {
			p = true;
			Time.timeScale = 1.0f;
			gui2.SP.Replay();
			
			Paddle.PP.resume();
		} 
	
	else if (p== false) {
			p = false;
			Time.timeScale = 0.0f;
			gui2.SP.Pause();
			Paddle.PP.pause_paddle();
		}
		
	}
	
	
}
