/*
 * Runs on load. It compares the last run's score with the stored high score and saves the new best
 * when the score beats it. It always shows the larger of the two. Example: score 40 against Hscore
 * 30 saves and shows 40.
 */
using UnityEngine; 

[System.Serializable]
public
class HighScoreDisplay : MonoBehaviour
{
	public int Cscore;
	public int Hscore;
public tk2dTextMesh Hscoretext;
	public void Awake()
	{
	Cscore=PlayerPrefs.GetInt("score");
	Hscore=PlayerPrefs.GetInt("Hscore");	
		

		if(Cscore>Hscore)
		{
		Hscoretext.text = Cscore.ToString();
		PlayerPrefs.SetInt("Hscore",Cscore);
		}
			if(Cscore<Hscore)
		Hscoretext.text = Hscore.ToString();
		if(Cscore==Hscore)
		Hscoretext.text = Hscore.ToString();
	}
	public void Start () {

	}
	
	public void Update () {
		
	}
}
