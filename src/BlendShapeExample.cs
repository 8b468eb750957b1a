/*
 * Every half second, starting one second after Start, alternately adds and subtracts blendSpeed to
 * set blend shapes 0, 1, 41 and 42 of the attached SkinnedMeshRenderer, moving them between weight
 * 0 and 100.
 */
using UnityEngine;

public class BlendShapeExample : MonoBehaviour {

	private SkinnedMeshRenderer skinnedMeshRenderer;
	private float blendOne = 0;
	private bool blendOneFinished = false;
 
	private float blendSpeed = 100f;

	void Awake(){
		skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
	}

	void Start () {

		InvokeRepeating ("anim", 1.0f, 0.5f);

	}
	
	void anim () {
	
		if (!blendOneFinished) {
			blendOne += blendSpeed;
			skinnedMeshRenderer.SetBlendShapeWeight (0, blendOne);
			skinnedMeshRenderer.SetBlendShapeWeight (1, blendOne);
			skinnedMeshRenderer.SetBlendShapeWeight (41, blendOne);
			skinnedMeshRenderer.SetBlendShapeWeight (42, blendOne);

			// The flag flips on each call, so blendOne goes 100, 0, 100 and so on, and never
			// drifts.
			blendOneFinished = true;
		} else {
			blendOne -= blendSpeed;
			skinnedMeshRenderer.SetBlendShapeWeight (0, blendOne);
			skinnedMeshRenderer.SetBlendShapeWeight (1, blendOne);
			skinnedMeshRenderer.SetBlendShapeWeight (41, blendOne);
			skinnedMeshRenderer.SetBlendShapeWeight (42, blendOne);

			blendOneFinished = false;
		}

	}

	void Update () {

	}

}
