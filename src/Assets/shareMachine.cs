/*
 * Routes the menu, game-over and settings buttons. Each frame, Devices raycasts every touch. A
 * touch that ends over a named collider loads a scene, sets playy, resets Time.timeScale or flips
 * a sound toggle. forPc repeats the same checks for a left mouse press. Awake, only in the
 * settings scene, shows the on or off icon for each sound from its stored value. The toggles write
 * those values back as "true" or "false".
 */
using UnityEngine;
public
class linking : MonoBehaviour {
	public RaycastHit hit;
	public GameObject bgsoundOn;
	public GameObject bgsoundOff;
	public GameObject chsoundOn;
	public GameObject chsoundOff;
	public GameObject sharescreen;
	
	public GameObject gameoverscreen;
	public GameObject menuscreen;
	public GameObject gameplayscreen;
	
	
	public void Awake () 
	{
		// A key that was never set matches neither branch, so both icons stay as they were placed.
		if(Application.loadedLevelName=="settings")
		{ 
		if(PlayerPrefs.GetString("bgsound")=="true")
			{
			bgsoundOn.active=true;
			bgsoundOff.active=false;
			}
        if(PlayerPrefs.GetString("bgsound")=="false")
		  {
		  	bgsoundOn.active=false;
			bgsoundOff.active=true;
			}
			 
			if(PlayerPrefs.GetString("chsound")=="false")
			{
	   		chsoundOn.active=false;
	   		chsoundOff.active=true;
			}
			if(PlayerPrefs.GetString("chsound")=="true")
			{
	   		chsoundOn.active=true;
	   		chsoundOff.active=false;
			}
		}
	}
	
	public void Start () {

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
	  		if(Physics.Raycast(ray,out hit))
	 	 	{
		  		// These are separate ifs, but a hit has only one name, so at most one action runs
		  		// per touch.
		  		if(Input.touches[x].phase == TouchPhase.Ended )
				  	{
				   		// playy "true" makes menuToGame show gameplay once Flappy reloads.
				   		if(hit.transform.name == "playCollider")
				   			{
								PlayerPrefs.SetString("playy", "true");
					   			Application.LoadLevel("Flappy");


				   			}
					    if(hit.transform.name == "homeCollider" )
				  		  	{
				  		  	// Time.timeScale is global and survives LoadLevel, so it must be
				  		  	// restored to 1 when leaving a paused or game-over state.
				  		  	Time.timeScale =1;
								PlayerPrefs.SetString("playy", "false");
					    		Application.LoadLevel("Flappy");
					   		 }
			    		if(hit.transform.name == "set")
 				 				Application.LoadLevel("settings");
 				 				
 				 	 		if(hit.transform.name == "aboutCollider"  )
 				 				Application.LoadLevel("aboutUs");

							if(hit.transform.name == "howto")
 				 				Application.LoadLevel("HowToPlay");
 
 				 			if(hit.transform.name == "restartcoll")
						   		{
						   		Time.timeScale =1;
						   		PlayerPrefs.SetString("playy", "true");
					   		 	Application.LoadLevel("Flappy");
				    			}
				  		// Each sound button hides itself and shows its opposite. onBg is the
				  		// visible icon while sound is on, so tapping it turns bgsound off.
				  		if(hit.transform.name == "onBg")
				   		{
				   		bgsoundOn.active=false;
				   		bgsoundOff.active=true;
				   		PlayerPrefs.SetString("bgsound","false");
				   		}
				  		if(hit.transform.name == "offBg")
				   		{
				   		bgsoundOn.active=true;
				   		bgsoundOff.active=false;
				   		PlayerPrefs.SetString("bgsound","true");
				   		}
				   		if(hit.transform.name == "onCh")
				   		{
				   		chsoundOn.active=false;
				   		chsoundOff.active=true;
PlayerPrefs.SetString("chsound","false");
				   		}
				  		if(hit.transform.name == "offCh")
				   		{
				   		chsoundOn.active=true;
				   		chsoundOff.active=false;
				   		PlayerPrefs.SetString("chsound","true");
				   		}
				   		// Sharing only swaps panels in place; no scene loads.
				   		if(hit.transform.name == "shareCollider")
				   		{
				   		sharescreen.active=true;
				   		gameoverscreen.active=false;
				   		}
				   		// Mplay sets playy without loading a level. menuToGame.Update picks this
				   		// up on the next frame and switches to gameplay.
				   		if(hit.transform.name == "Mplay")
						  	PlayerPrefs.SetString("playy", "true");
				    	// Play and home both return to Flappy with playy "false", which menuToGame
				    	// shows as the menu.
				    	if(hit.transform.name == "Play")
						  	{
						  	Time.timeScale =1;
						  	PlayerPrefs.SetString("playy", "false");
					    	Application.LoadLevel("Flappy");
				   		
				    		}
				    	if(hit.transform.name == "home")
				    		{
				    		Time.timeScale =1;
								PlayerPrefs.SetString("playy", "false");
				    		Application.LoadLevel("Flappy");
				    		}
				   }
	   		}	
	  
  		}
	}



   /// <summary>
   /// Same actions as Devices, but they fire on the frame the left button goes down while the ray
   /// hits, not when a touch is released.
   /// </summary>
   public void forPc()
	  {

	   Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	   if(Physics.Raycast(ray,out hit) &&( Input.GetMouseButtonDown (0)))
	   {
		   if(hit.transform.name == "playCollider")
		   {
				PlayerPrefs.SetString("playy", "true");
		   Application.LoadLevel("Flappy");


		   }
		   if(hit.transform.name == "homeCollider" )
		   {
		   Time.timeScale =1;
				PlayerPrefs.SetString("playy", "false");
		    Application.LoadLevel("Flappy");
		   }
		    if(hit.transform.name == "set")
 				 Application.LoadLevel("settings");
 				 	 if(hit.transform.name == "aboutCollider"  )
 				 Application.LoadLevel("aboutUs");
 				 if(hit.transform.name == "howto")
 				 Application.LoadLevel("HowToPlay");
 				 
 				 if(hit.transform.name == "restartcoll")
			   {
			   		Time.timeScale =1;
			   		PlayerPrefs.SetString("playy", "true");
		    		Application.LoadLevel("Flappy");
		    	}
		    	if(hit.transform.name == "onBg")
		   		{
		   		bgsoundOn.active=false;
		   		bgsoundOff.active=true;
		   		PlayerPrefs.SetString("bgsound","false");
		   		}
		   		if(hit.transform.name == "offBg")
		   		{
		   		bgsoundOn.active=true;
		   		bgsoundOff.active=false;
		   		PlayerPrefs.SetString("bgsound","true");
		   		}
		   		if(hit.transform.name == "onCh")
		   		{
		   		chsoundOn.active=false;
		   		chsoundOff.active=true;
		   		PlayerPrefs.SetString("chsound","false");
		   		}
		   		if(hit.transform.name == "offCh")
		   		{
		   		chsoundOn.active=true;
		   		chsoundOff.active=false;
		   		PlayerPrefs.SetString("chsound","true");	   		
		   		}
		   		if(hit.transform.name == "shareCollider")
		   		{
		   		sharescreen.active=true;
		   		gameoverscreen.active=false;
		   		}
		   		if(hit.transform.name == "Mplay")
						  PlayerPrefs.SetString("playy", "true");
		    	if(hit.transform.name == "Play")
						  	{Time.timeScale =1;
						  	 PlayerPrefs.SetString("playy", "false");
				    		Application.LoadLevel("Flappy");
				   		
				    		}
				    		if(hit.transform.name == "home")
				    		{Time.timeScale =1;
				    			PlayerPrefs.SetString("playy", "false");
				    		Application.LoadLevel("Flappy");
				    		}
		   }
	  }
}
