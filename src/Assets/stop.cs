/*
 * Plays an intro sprite clip and switches to slow2 when a Player-tagged object enters this
 * trigger. After seven seconds it loads Flappy. Each frame it sets playy to "false", so Flappy
 * opens on the menu.
 */
using UnityEngine;
using System.Collections;
public
class stopp : MonoBehaviour{
	public tk2dSpriteAnimator player;
public void Start()
{
		player.Play("New Clip");
		StartCoroutine(wait());
}
	public void Update () {
		PlayerPrefs.SetString("playy", "false");
	}
	public void OnTriggerEnter(Collider fly){
		if (fly.gameObject.tag == "Player") {
		 Debug.Log("trggg");
		 player.Play("slow2");
		 
		 }
		 
		}
		public IEnumerator wait (){
			 yield return new WaitForSeconds(7);
			 Application.LoadLevel("Flappy");
			 }
}
