/*
 * Scrolls this material's texture sideways by scrollSpeed per second until GameOver becomes
 * "true", then sets scrollSpeed to zero. Start resets GameOver to "false".
 */
using UnityEngine;


public
class scroll : MonoBehaviour {

	public float scrollSpeed = 0.9f; 
	
		public void Start () {
				PlayerPrefs.SetString("GameOver", "false");
	}
	
	public void Update ()
	{
	   		
	    float offset = Time.deltaTime * scrollSpeed;
	    if(PlayerPrefs.GetString("GameOver")=="false")
	    {
	   Vector2 textureOffset = renderer.material.mainTextureOffset;
	   textureOffset.x = renderer.material.mainTextureOffset.x + offset;
	   renderer.material.mainTextureOffset = textureOffset;  
		 }
		 if(PlayerPrefs.GetString("GameOver")=="true" )
		scrollSpeed=0;
	   
	}
}
