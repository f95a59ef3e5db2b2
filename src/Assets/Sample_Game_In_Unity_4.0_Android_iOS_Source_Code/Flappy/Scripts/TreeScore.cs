/*
 * Handles the player's trigger hits. A wall makes the body kinematic and plays the slow animation.
 * pollen and pollen2 each add ten points through Myscore, raise the pollen count, update its text
 * and destroy the pickup. Only pollen also plays a sound.
 */
using UnityEngine;

public
class treetriger : MonoBehaviour {

	public int pollenscore; 
public tk2dTextMesh pollenScoretext;	
public GameObject Objectholder;
public string flag = "trunk";
public tk2dSpriteAnimator slow;
	
	public Myscore ScriptHolder;
		public AudioClip pointsclip;
	public void Start () {
		 // Objectholder must carry a Myscore component, because every pickup calls it.
		 ScriptHolder = Objectholder.GetComponent<Myscore>();
	}
	
	public void OnTriggerEnter (Collider obj) {
		if (obj.gameObject.name == "wall") {
			this.gameObject.rigidbody.isKinematic=true;
			PlayerPrefs.GetString("flag", "false");
			slow.Play("slow");
			
		}
	    if(obj.gameObject.name== "pollen")
	     {
	     ScriptHolder.ToIncreaseScore();
	     audio.PlayOneShot(pointsclip);
	     pollenscore=pollenscore+1;
	      pollenScoretext.text=pollenscore.ToString();
		  Destroy(obj.gameObject); 
	     }
	     if(obj.gameObject.name== "pollen2")
	     {
	     ScriptHolder.ToIncreaseScore();
	     pollenscore=pollenscore+1;
	      pollenScoretext.text=pollenscore.ToString();
		  Destroy(obj.gameObject); 
	     }
	     
	}
	
}
