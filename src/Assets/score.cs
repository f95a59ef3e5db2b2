/*
 * Keeps the running score. Leaving a trunk up trigger adds ten and plays a sound. Each frame, the
 * score is saved as "score" for the high-score screen and copied to both score texts.
 */
using UnityEngine;

[System.Serializable]
public
class  Myscore : MonoBehaviour {	
	public int score;
	public tk2dTextMesh scoretext;
	public tk2dTextMesh gameOverscoretext;
	public AudioClip pointsclip;
	public void Awake () {
		if(PlayerPrefs.GetString("chsound")=="false")
		audio.volume=0; 
		if(PlayerPrefs.GetString("chsound")=="true")
		audio.volume=1;
	}
	
	public void Update () 
	{    PlayerPrefs.SetInt("score",score);

		scoretext.text = score.ToString();
		gameOverscoretext.text = score.ToString();
	}
	
	public void OnTriggerExit (Collider collider) {
		
	    if(collider.transform.name == "trunk up"){
	    	ToIncreaseScore ();
	     	audio.PlayOneShot(pointsclip);
     	}
	}
	public void ToIncreaseScore()
	{
    	score = score + 10 ;
 	}
}
