using UnityEngine;
using UnityEngine.UI;

public class Playermovement : MonoBehaviour {

	public static Playermovement PP;
	public float x;
	private float initialSpeed=20f;  //initial player velocity
	public float movementSpeed=50;
	public static int coins = 0; //Collectible value
	private float maxSpeed;  //player max velocity
	private float speedMultiplier; 
	private float z=0,y=0;

	public float n;
	public float height;
	public float heightf;

	bool isGrounded;
	
	void Awake()
	{
		PP = this;
	}
	
	void Update() {
		
		// Tilt drives sideways movement and is negated, so tilting right moves the player toward
		// -x.
		transform.Translate (-Input.acceleration.x ,0,0);
		// Only vertical velocity survives the next two assignments, so this value has no lasting
		// effect.
		speedMultiplier = 500; 
		//Constant velocity
		gameObject.GetComponent<Rigidbody>().velocity = new Vector2(speedMultiplier, gameObject.GetComponent<Rigidbody>().velocity.y);
		//Translating 2d vector to 3d Viewport
		gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0, gameObject.GetComponent<Rigidbody>().velocity.y, 0);
		//PC controls
		transform.Translate (  - Input.GetAxis ("Horizontal") * Time.deltaTime * movementSpeed,0f,0f);
	}


	void Jump()
	{
		if (!isGrounded) {
			return;
		}
		isGrounded = false;
		// Clearing velocity first makes every bounce start from rest, so jump height does not
		// depend on how fast the player fell.
		gameObject.GetComponent<Rigidbody>().velocity=new Vector3(0f,0f,0f); //Spring like effect for possible scaling
		gameObject.GetComponent<Rigidbody> ().AddForce (new Vector3 (0, 700, 0), ForceMode.Force);
  	}
	
	
	/// <summary>
	/// Jumps only when grounded and not rising, so bouncing needs no input.
	/// </summary>
	void FixedUpdate()
	{

		//Using raycasting to check if the player is grounded.
		isGrounded = Physics.Raycast(transform.position, -Vector3.up, 1.0f);
		float velocityY = gameObject.GetComponent<Rigidbody> ().velocity.y;
		// Adds a pull of 5 each physics step on top of normal gravity.
		gameObject.GetComponent<Rigidbody> ().AddForce (new Vector3 (0,-5,0),ForceMode.Force);
		if ((isGrounded) && (velocityY <= 0f))
		{
			Jump();
		}
	}
	
	
	
	
	void  CollectCoin (Collider coinCollider)
	{
		// coins is static; GameGUI sets it back to 0 when a run starts.
		coins++;
		print("CoinsPlayerMove" + coins);
		PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+1);
		print("TotalCoins" + PlayerPrefs.GetInt("TotalCoins"));
		Destroy(coinCollider.gameObject);
	}
	void  OnTriggerEnter ( Collider collider)
	{
		
		if (collider.gameObject.CompareTag("Coin"))
		{
			   CollectCoin(collider);
		}
		
		
	}
	
	public void pause_player(){
		
		// Needs an object named "Player"; disabling the script stops its Update and FixedUpdate.
		GameObject.Find ("Player").GetComponent<Playermovement> ().enabled = false;
		
	}
	
	public void resume_player(){
		
		GameObject.Find ("Player").GetComponent<Playermovement> ().enabled = true;
		
	}

	
}
