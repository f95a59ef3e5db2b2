/*
 * Makes an object named butterfly kinematic when it enters this trigger, which halts its physics,
 * and logs the event.
 */
using UnityEngine;

 public class ButterflyWatcher : MonoBehaviour	
 {

 	public void OnTriggerEnter (Collider myTrigger) {
 		if(myTrigger.gameObject.name == "butterfly")
 		{
 		myTrigger.gameObject.rigidbody.isKinematic = true;
 		Debug.Log("Butterfly Died");
 		}
 	}  
 } 
