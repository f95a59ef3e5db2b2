/*
 * Scrolls the main texture sideways while GameOver is "false". Example: at 0.1, the offset grows
 * by 0.1 each second.
 */
using UnityEngine;
 
public 
class scrollBg : MonoBehaviour {
	 public float scrollspeed = 0.1f; 
 	
 	public void Start () {
	 
			
	}
	public void Update ()
	 {
	 float offset = Time.deltaTime * scrollspeed;
	    
		 	if(PlayerPrefs.GetString("GameOver")=="false" )
		 		{
	   			Vector2 textureOffset = renderer.material.mainTextureOffset;
	   			textureOffset.x = renderer.material.mainTextureOffset.x + offset;
	   			renderer.material.mainTextureOffset = textureOffset;
		 		}
			
	}
}
