/*
 * Stores the z of the last body that hit it in static x, which level reads.
 */
using UnityEngine;

public class wall : MonoBehaviour {

	public static float x;
	public Rigidbody rigid;

	void Start () {
	
	}
	
	void Update () {

	}
	
	void  OnCollisionEnter( Collision collisionInfo){

		rigid = collisionInfo.rigidbody;
		x = rigid.position.z;
	}
}
