/*
 * Clamps the ball's speed between minVelocity and maxVelocity, raises both bounds and the loss
 * line limit whenever BreakoutGame.block is set, and ends the game when z reaches limit.
 */
using UnityEngine;

public class Ball : MonoBehaviour {

	public float count;
	public float maxVelocity;
	public float minVelocity;
	public float limit;

	void Awake(){
	
		GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, -500);
	}


	void Update () {

		if (BreakoutGame.block) {
			maxVelocity = maxVelocity+4;
			minVelocity = minVelocity+4;


			Paddle.PP.paddle_position();
			limit = limit+6;
			BreakoutGame.block=false;	
		}

		float speed = Vector3.Magnitude (GetComponent<Rigidbody> ().velocity);

		if (speed > maxVelocity) {
			// Dividing by speed/max rescales the velocity to exactly maxVelocity: 600 against a
			// max of 500 divides by 1.2.
			float fraction = speed / maxVelocity;
			GetComponent<Rigidbody> ().velocity /= fraction;
		}

		else if (speed < minVelocity) {
			float fraction = speed / minVelocity;
			GetComponent<Rigidbody> ().velocity /= fraction;
		}

		if(transform.position.z<=limit){
			
			transform.position =new Vector3( 0f,0f,6.491676f);	
			Destroy (gameObject);
			gui2.SP.Replay("replay");
		}
	}
}
