using UnityEngine;

public class BreakoutGame : MonoBehaviour {

	public static BreakoutGame SP;
	/// <summary>
	/// Hits of this game; starts at 0 with the scene.
	/// </summary>
	public static int blocksHit;
	/// <summary>
	/// Raised by a hit; Ball reads it once and clears it.
	/// </summary>
	public static bool block;

	void Awake(){
		SP = this;
		blocksHit = 0;
		block = false;
	}

	public void HitBlock(){
		blocksHit++;
		block = true;
	}
}
