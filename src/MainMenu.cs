/*
 * Both Unity callbacks are empty, so the component does nothing at runtime.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	void Start () 
	{
  
	}
	
	void Update () {
	
	}
	
	
}
