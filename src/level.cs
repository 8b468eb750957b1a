/*
 * On collision, changes the other body's z velocity by 2 away from the z that wall last recorded;
 * an equal z changes nothing.
 */
using UnityEngine;

public class level : MonoBehaviour {

	
	void OnCollisionEnter(Collision collisionInfo)
	{
		Rigidbody rigid = collisionInfo.rigidbody;

		if (rigid.position.z > wall.x) {
			rigid.velocity = new Vector3 (rigid.velocity.x, rigid.velocity.y, rigid.velocity.z + 2);	
		}
		if(rigid.position.z < wall.x){
			rigid.velocity = new Vector3(rigid.velocity.x,rigid.velocity.y,rigid.velocity.z - 2);	
		}
	}
}
