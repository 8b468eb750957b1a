using UnityEngine;

public class Paddle : MonoBehaviour {

	public static Paddle PP;
	public float movementSpeed = 50;

	void Awake(){
		PP = this;
	}

	/// <summary>
	/// Tilt and the Horizontal axis move the paddle sideways.
	/// </summary>
	void Update () {
		transform.Translate (Input.acceleration.x, 0, 0);
		transform.Translate (Input.GetAxis ("Horizontal") * Time.deltaTime * movementSpeed, 0f, 0f);
	}

	/// <summary>
	/// Follows the loss line, which Ball moves by 6 on the same hit.
	/// </summary>
	public void paddle_position(){
		transform.Translate (0f, 0f, 6f);
	}

	public void pause_paddle(){
		enabled = false;
	}

	public void resume(){
		enabled = true;
	}
}
