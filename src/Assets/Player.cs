/*
 * Drives the player's flap. Gravity starts off. Each touch that begins over any collider turns
 * gravity on, sets vertical velocity to speed and plays up. A touch that ends crossfades to d.
 * forpc does the same with the left mouse button.
 */
using UnityEngine;

public class jump : MonoBehaviour
 {
	public RaycastHit hit;
	public float speed;
 	public void Start ()
  	{
  	rigidbody.useGravity = false;
 	animation.CrossFade("start");
 	}

 	public void Update ()
  	{
	Devices();
 	}
 
	public void Devices ()
	 {
		for(int x = 0;x <Input.touches.Length ; x++ )
  		{
  
	  		Ray ray = Camera.main.ScreenPointToRay(Input.touches[x].position);
	  		if(Physics.Raycast(ray,out hit))
	 	 	{
		  		if(Input.touches[x].phase == TouchPhase.Began)
		   		{
		   		rigidbody.useGravity = true;
		    	rigidbody.velocity = new Vector2 (0, speed);
		     	animation.Play("up");
		    	}	
		    
		   		 if(Input.touches[x].phase == TouchPhase.Ended)
					animation.CrossFade("d");
	   		}	
	  
  		}
  	}

 	public void forpc()
  	{
   		if(Input.GetMouseButtonDown (0))
    	{
	    rigidbody.velocity = new Vector2 (0, speed);
        animation.Play("up");
     	rigidbody.useGravity = true;
    	}

    	if (Input.GetMouseButtonUp (0))
    		animation.CrossFade("d");
	}
 }
