/*
 * Runs when the round's end screen appears. It stores a new best score under CHighScore, then
 * moves on to the next scene or replays the level when the score falls short. A tap on its layer
 * loads build scene 2.
 */
using UnityEngine;
using System.Runtime;                        


public class CRestart : MonoBehaviour
{
	public LayerMask layer;
	
	
	// Use this for initialization
	void Start ()
	{
		CCAppController.gameOver=true;
		if(CCAppController.Cscore>CCAppController.Chighscore)
		{
			CCAppController.Chighscore=CCAppController.Cscore;
			
		}
		PlayerPrefs.SetInt("CHighScore",CCAppController.Chighscore);
		PlayerPrefs.Save();

		ScoreCheck();
	}
	
	
	
	// Update is called once per frame
	void Update ()
	{
		if(!CCAppController.backScreen){
					
			if(!CCAppController.chartBoostShow){
				if (Utility.isClicked_2Dlayer(GetComponent<Collider2D>(),layer))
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
	
	public void ScoreCheck()
	{
		// The two named scenes skip the score check and load at once.
		if(DProjectManager.loadSceneName=="3rdLast" || DProjectManager.loadSceneName=="4thLast")
		{
			GameObject.Find("AdCallerCMain").GetComponent<ChartBoostGeneric>().enabled=true;
			SceneLoader.LoadScene(DProjectManager.loadSceneName);
			return;
		}
		if(DProjectManager.requiredScore<=CCAppController.Cscore)
		{
			GameObject.Find("AdCallerCMain").GetComponent<ChartBoostGeneric>().enabled=true;
			Invoke("Load",.01f);
			return;
		}
		// This is the complement of the check above, so any score under requiredScore ends here;
		// for example, 45 against 50 resets the shared state and reloads this level.
		if(DProjectManager.requiredScore>CCAppController.Cscore)
		{
			DProjectManager.isReplay=true;
			CCAppController.Cscore=0;
			CCAppController.Ctimeover=false;
			CCAppController.Cbombing=false;
			CCAppController.gameOver=false;
			Application.LoadLevel(Application.loadedLevel);
			return;
		}
	}
	
	public void Load( )
	{
		SceneLoader.LoadScene(DProjectManager.loadSceneName);
	}
}
