/*
 * Logs a console message when a collider enters this object's trigger.
 */
using UnityEngine;

public class EdgeTrigger : MonoBehaviour {

	void OnTriggerEnter()
    {
        Debug.Log("OnTriggerEnter..");
	}
}
