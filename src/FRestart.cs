/*
 * Saves a new best score under FHighScore when the round ends. A tap then loads build scene 2
 * unless the back screen or an ad is showing.
 */
using UnityEngine;

public class FRestart : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		CCAppController.gameOver=true;
		if(CCAppController.Fhighscore<CCAppController.Fscore)
		{
			CCAppController.Fhighscore=CCAppController.Fscore;
			
		}
		PlayerPrefs.SetInt("FHighScore", CCAppController.Fhighscore);
		PlayerPrefs.Save();
	}
	
	void Update ()
	{
		if(!CCAppController.backScreen)
		{
			if(!CCAppController.chartBoostShow){
				if (Utility.isClicked_2D(GetComponent<Collider2D>()))
				{
					if(CCAppController.volume)
					{
						CCAppController.gameOver=false;
					}
					Application.LoadLevel(2);
				}
			}
		}
		
	}
}
