/*
 * Each call flips r; only a false-to-true flip resumes time and the paddle.
 */
using UnityEngine;

public class resume : MonoBehaviour {

	public bool r;
	public void wait(){
	
		if (r == false) {
			r = true;
			Time.timeScale = 1.0f;
			gui2.SP.Replay();
			Paddle.PP.resume();
		} else {
			r = false;
		}
		
	}
}
