/*
 * Scores a hit on each collision and removes the brick on the second collision.
 */
using UnityEngine;

public class dBrick : MonoBehaviour {

	public int counter;
	void OnCollisionEnter(){
		
		BreakoutGame.SP.HitBlock ();

		counter++;
		if (counter == 2) {
			Destroy (gameObject);
		}
	}
}
