/*
 * Snaps this object to world position (0.5, -0.85, 0) every frame, after all Update calls.
 */
using UnityEngine;

public class SkeletonPositionFix : MonoBehaviour {

	void Start () {
		print("Pos" + this.transform.position);
	}

	void Update () {

	}

	void LateUpdate () {
		this.transform.position = new Vector3 (0.5f, -0.85f, 0f);
	}
}
