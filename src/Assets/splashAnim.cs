/*
 * Plays the splash animation on this object when it starts.
 */
using UnityEngine;
public
class splashAnim : MonoBehaviour{
	
	public void Start () {
		this.animation.Play("splash");
	}	
	public void Update () {
	 
	}
}
