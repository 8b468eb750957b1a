/*
 * Every collision lowers the other body's z velocity by 2, whatever its position.
 */
using UnityEngine;

public class levelUp : MonoBehaviour {

	void OnCollisionEnter(Collision collisionInfo)
	{
		Rigidbody rigid = collisionInfo.rigidbody;
			rigid.velocity = new Vector3(rigid.velocity.x,rigid.velocity.y,rigid.velocity.z - 2);	
	}
}
