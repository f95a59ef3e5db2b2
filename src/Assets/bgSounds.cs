/*
 * Sets this audio source's volume to 1 or 0 from the bgsound setting.
 */
using UnityEngine;

public
class bgSounds : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		
		if(PlayerPrefs.GetString("bgsound")=="true")
		audio.volume=1;
		if(PlayerPrefs.GetString("bgsound")=="false")
		audio.volume=0;
	}
}
