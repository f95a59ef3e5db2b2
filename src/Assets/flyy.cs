/*
 * Plays the fly2 animation when this object starts.
 */
using UnityEngine;

 public class flyy2 : MonoBehaviour	
 {

 	public void Start ()
  	{
    	animation.Play("fly2");
  	}

 	public void Update ()
  	{
 	}
 }
