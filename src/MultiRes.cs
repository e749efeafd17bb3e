/*
 * Keeps the screen from sleeping and fixes the main camera's aspect to a set value. When current
 * is 1, it first resets the scores and flags held in CCAppController's static fields. Each frame,
 * Escape acts only while chartBoostShow and gameOver are both false. With current other than 1,
 * Escape shows the off object and freezes time. With current 1, it sets chartBoostMainMenu and
 * loads build scene 1.
 */
using UnityEngine;

public class MultiRes : MonoBehaviour {
    public int current;
    public GameObject off;
    void Awake(){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// These fields are static, so they keep their values across scene loads. Only an instance
		// with current 1 resets them; other instances see whatever values were left.
		if(current == 1){
			CCAppController.gameOver = false;
			CCAppController.Bscore = 0;
			CCAppController.Cscore = 0;
			CCAppController.Fscore = 0;
			CCAppController.Escore = 0;
			CCAppController.Dscore = 0;

			CCAppController.Bend = -6.0f;
			CCAppController.Btilting = true;
			CCAppController.Bletstart = false;
			CCAppController.Bchalbhai = false;
			CCAppController.Ctimeover = false;
			CCAppController.Cbombing = false;
			CCAppController.Dmissed = 0;
			CCAppController.Dgameover = false;
			CCAppController.Dfruitdestroy = true;
			CCAppController.Ejellylength = 0;
			CCAppController.Etimeover = false;
			CCAppController.FnoOfGames = 0;
			CCAppController.Ftimeover = false;
			CCAppController.scene = 3;
			CCAppController.animAt = 0;
			CCAppController.backScreen = false;
		}
		Camera.main.aspect = 1.7777778f;
	}
	void Start () {
    }
	
	void Update () {
    	if(!CCAppController.chartBoostShow) {
			if(!CCAppController.gameOver) {
				// GetKeyDown is true only in the frame the key goes down, so a held Escape acts once.
				if(Input.GetKeyDown(KeyCode.Escape)) {
					if(current != 1) {
				 		off.SetActive(true);
						// Time stays frozen until something sets timeScale back.
						Time.timeScale = 0;
						CCAppController.backScreen = true;
					}
					else{
						CCAppController.chartBoostMainMenu = true;
						Application.LoadLevel(1);
			    	}
				}
			}
		}
    }
}
