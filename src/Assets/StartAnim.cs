/*
 * Plays the assigned clip as this object's default animation on start.
 */
using UnityEngine;
public
class annim : MonoBehaviour{
	
	public AnimationClip anim;
	public void Start () {
		this.animation.clip = anim;
		this.animation.Play();
	}
	
	public void Update () {
		
	}
}
