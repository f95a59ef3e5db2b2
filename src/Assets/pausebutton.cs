/*
 * Starts with the pause button and score hidden and bg shown. A tap on the tapany collider swaps
 * them: pause and score appear and bg hides. pc does the same for a left click.
 */
using UnityEngine;

public class hidestart : MonoBehaviour
 {
 	public RaycastHit hit;
  	public GameObject pausse;
   	public GameObject scoree; 
    public GameObject bg; 

 	public void Start ()
  	{
	pausse.active = false;
	scoree.active = false;
	bg.active = true;
  	}

  	public void Update ()
  	{
		device();
	}



	public void device ()
	 {
		for(int x = 0;x <Input.touches.Length ; x++ )
  		{
  
	  		Ray ray = Camera.main.ScreenPointToRay(Input.touches[x].position);
	  		if(Physics.Raycast(ray,out hit))
	 	 	{
		  		// The touch must both end and land on tapany. A tap anywhere else leaves the start
		  		// view in place.
		  		if((Input.touches[x].phase == TouchPhase.Ended )&&(hit.transform.name == "tapany"))
		   		{
		   		pausse.active = true;
	   			scoree.active = true;
	   			bg.active = false;
	   	   		}
	   		}	
	  
  		}
  	}

 	public void pc()
  	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit)&&( Input.GetMouseButtonDown (0)&&(hit.transform.name == "tapany")))
   		{
   		pausse.active = true;
   		scoree.active = true;
   			bg.active = false;
   		}
   	}	
}
