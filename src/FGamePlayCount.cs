using UnityEngine;
using System.Runtime;                                                   


/// <summary>
/// Loads the odd-one-out high score, writing 0 first when the key is missing.
/// </summary>
public class FGamePlayCount : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if(!PlayerPrefs.HasKey("FHighScore"))
		{
			PlayerPrefs.SetInt("FHighScore",0);
			CCAppController.Fhighscore=0;
		}
		else
		{
			CCAppController.Fhighscore=PlayerPrefs.GetInt("FHighScore");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
