/*
 * Ends the run when this trigger meets a wall-tagged collider or uppercoll. It freezes the body
 * and animation, shows the game-over screen, disables jump on PlayerHolder and replaces the
 * background sound with the hit clip.
 */
using UnityEngine;
public
class GameOver : MonoBehaviour{
	public bool Flag;
	public GameObject soundholder;
	public GameObject PlayerHolder;
	public jump ScriptHolder;
	public AudioClip hitclip;
	public GameObject CameraHolder;
	public GameObject gameoverScreen;
	public void Awake () {
		Time.timeScale = 1;
		
	// The settings toggles write chsound as "true" or "false". Any other value leaves the volume
	// unchanged.
	if(PlayerPrefs.GetString("chsound")=="false")
		audio.volume=0; 
		if(PlayerPrefs.GetString("chsound")=="true")
		audio.volume=1;
	} 
	public void OnTriggerEnter (Collider collider) {
		if(collider.transform.tag == "wall"){
			// Only the wall branch stops time and sets the GameOver preference, which the scroll
			// and pipe scripts poll each frame.
			PlayerPrefs.SetString("GameOver", "true");
			Time.timeScale=0;
		Flag =true;
		this.rigidbody.isKinematic = true; 
		gameoverScreen.active=true;
		this.animation.Stop();
		(PlayerHolder.GetComponent("jump") as jump).enabled = false;
		audio.PlayOneShot(hitclip);
		soundholder.audio.Stop();
		
		} 
		if(collider.transform.name =="uppercoll"){
			Flag =true;
		this.rigidbody.isKinematic = true; 
		gameoverScreen.active=true;
		this.animation.Stop();
		
		(PlayerHolder.GetComponent("jump") as jump).enabled = false;
		audio.PlayOneShot(hitclip);
		soundholder.audio.Stop();
		}
		
	}
}
