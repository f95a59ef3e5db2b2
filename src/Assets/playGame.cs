/*
 * Each frame, shows either the menu or the gameplay screen from the playy preference that the
 * buttons write. Any other value keeps whichever screens are already shown.
 */
using UnityEngine;
public
class menuToGame : MonoBehaviour{

	public GameObject menuscreen;
	public GameObject gameplayscreen;
	public void Start () {
		gameplayscreen.active=false;
		 menuscreen.active=true;
	}
	
	public void Update () {
        if(PlayerPrefs.GetString("playy")=="true")
        {
        
			gameplayscreen.active=true;
		 menuscreen.active=false;
		 }
		 if(PlayerPrefs.GetString("playy")=="false")
		 {
		 
		 gameplayscreen.active=false;
		 menuscreen.active=true;
		 }
	}
}
