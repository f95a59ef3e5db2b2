/*
 * Lets the player pause and resume by tapping. Each frame, Update starts the device coroutine,
 * which raycasts every touch. A touch that ends over pauseCollider sets Time.timeScale to 0,
 * disables jump on a, sets r and shows PauseScreen. A touch that ends over resumecoll undoes all
 * of this, but jump comes back only after a short wait. The pc coroutine does the same for a left
 * mouse press.
 */
using UnityEngine; 
using System.Collections;
 
 public class pause : MonoBehaviour	
 {

 	/// <summary>
 	/// r is true while paused and false after resume.
 	/// </summary>
 	public bool r;
 	public GameObject a;
 	 public RaycastHit hit;
	public jump ScriptHolder;
   public GameObject PauseScreen;
   	
 	public void Awake ()
	 {
   	 }	

   	public void Start ()
	 {
   	 }

 	public void Update ()
  	{
	 		StartCoroutine(device());
  	}

 	
 	 public IEnumerator device ()
	 {
		Touch[] touches = Input.touches;
		for(int x = 0;x <touches.Length ; x++ )
  		{
  
	  		Ray ray = Camera.main.ScreenPointToRay(touches[x].position);
	  		if(Physics.Raycast(ray,out hit))
	 	 	{
		  		if(touches[x].phase == TouchPhase.Ended)
		   		{
		   			if(hit.transform.name == "pauseCollider")
		   			{
		   				Time.timeScale =0;
			   			(a.GetComponent("jump") as jump).enabled = false;
			   			
			   			r = true;
			   			PauseScreen.active=true;
		   			}
		   		if(hit.transform.name == "resumecoll")
		   		{
		   		 	Time.timeScale =1;
		   		 	PauseScreen.active=false;
			  		// WaitForSeconds counts scaled time, so this wait can only finish because
			  		// timeScale was set back to 1 just above.
			  		yield return new WaitForSeconds(0.1f);		
			 
			 			(a.GetComponent("jump") as jump).enabled = true;
			    		r = false;
   		    		}
	    		}	
	   		}	
  		}
  	}
	
	public IEnumerator pc()
  		{
  			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
   	if(Physics.Raycast(ray,out hit) && ( Input.GetMouseButtonDown (0)))
   		{
   		if(hit.transform.name == "pauseCollider")
		   			{
		   				(a.GetComponent("jump") as jump).enabled = false;
		   				Time.timeScale =0;
		   			 	r = true;
		   			
		   			 		PauseScreen.active=true;
		   			}
		   		if(hit.transform.name == "resumecoll")
		   		{
		   		 	Time.timeScale =1;
		   		 	PauseScreen.active=false;
			  		yield return new WaitForSeconds(0.1f);		
			 
			 			(a.GetComponent("jump") as jump).enabled = true;
			    		r = false;
   		    		}
   		}
   		}			
 }
