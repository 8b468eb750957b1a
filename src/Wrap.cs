/*
 * Wraps the object horizontally: past x -9.75 it moves to 9.25, and past 9.75 it moves to -9.25,
 * keeping y and z.
 */
using UnityEngine;

public class Wrap: MonoBehaviour {
	
	
	
	
	void FixedUpdate(){
		
		if(this.transform.position.x<= -9.75f){
			
			transform.position =new Vector3( 9.25f,this.transform.position.y,this.transform.position.z);	
		}
		else if(this.transform.position.x>= 9.75f){
			transform.position =new Vector3( -9.25f,this.transform.position.y,this.transform.position.z);
		}
		
	}
	
	
}
