using UnityEngine;
public class Maskkk : MonoBehaviour
 {
	public GameObject topmaskk;
	public GameObject botommask; 
	public GameObject toproll;
	public GameObject botomroll;
 	// Use this for initialization
 	public void Start ()
 	 {
		// Each object needs an Animation holding a clip with exactly this name.
		topmaskk.animation.Play("topmask");
		 botommask.animation.Play("maskbottom");
		  toproll.animation.Play("uproll");
		  botomroll.animation.Play("bottmroll");
		  
		
	 }
	 // Update is called once per frame
	 public void Update ()
	  {
		  
	 }
 }
