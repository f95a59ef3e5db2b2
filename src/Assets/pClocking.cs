/*
 * Keeps tree hidden until the first input arrives. A touch that ends while its ray hits any
 * collider activates tree. So does a left click through forpc.
 */
using UnityEngine;

public class hide : MonoBehaviour
 {
 	public RaycastHit hit;
  	public GameObject tree; 

 	public void Start ()
  	{
	tree.SetActive(false);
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
	  		// The hit must exist, but its name is never checked, so a tap on any collider counts.
	  		if(Physics.Raycast(ray,out hit))
	 	 	{
		  		if(Input.touches[x].phase == TouchPhase.Ended)
		   			tree.SetActive(true);
	   		}	
	  
  		}
  	}

 	public void forpc()
  	{

   		if(Input.GetMouseButtonDown(0))
    		tree.SetActive(true);
	}
}
