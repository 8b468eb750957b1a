/*
 * Each collision on a block scores a hit, then removes the block.
 */
using UnityEngine;

public class Block : MonoBehaviour {

	void OnCollisionEnter(){
		
		BreakoutGame.SP.HitBlock ();
		Destroy (gameObject);
	}
}
