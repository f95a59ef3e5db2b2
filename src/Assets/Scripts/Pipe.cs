/*
 * Moves this body left at speedForward while GameOver is "false". Once GameOver is "true", it
 * zeroes the horizontal speed. Vertical velocity is never touched.
 */
using UnityEngine;


public
class pipemove : MonoBehaviour {
	
	public float speedForward;
	
	// Use this for initialization
	public void Start () {
	
				PlayerPrefs.SetString("GameOver", "false");

	}

	
	// Update is called once per frame
	public void Update () {
		
				if(PlayerPrefs.GetString("GameOver")=="false" )
		{
	Vector3 velocity = rigidbody.velocity;
	velocity.x = -speedForward;
	rigidbody.velocity = velocity;
	
	}
	if(PlayerPrefs.GetString("GameOver")=="true" )
	{
	Vector3 stoppedVelocity = rigidbody.velocity;
	stoppedVelocity.x = 0;
	rigidbody.velocity = stoppedVelocity;
	}

		
		
	}
}
