/*
 * Sets up a level picker for the episode stored under "sceneno". It moves the Gud object onto the
 * stored level's button, unlocks buttons and plays the Gud particles. LevelSelect stores a group
 * index in "a" and loads a scene derived from sceneno; back loads scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectLevels : MonoBehaviour {
    void Start () {
		WatchVideo.canvasName = "none";
		WatchVideo.pause.SetActive (true);
		GameObject.Find("Gud").transform.localPosition = GameObject.Find("level" + PlayerPrefs.GetInt("sceneLevel" + PlayerPrefs.GetInt("sceneno"))).transform.localPosition;
		// With RemoveAds 0, levels 1 through the stored progress unlock; otherwise all nine do.
		// Unlocking destroys a lone child (childCount exactly 1) and enables the button.
		if(PlayerPrefs.GetInt("RemoveAds") == 0) {
			for (int a = 1; a <=PlayerPrefs.GetInt("sceneLevel" + PlayerPrefs.GetInt("sceneno")); a++) {
				if (GameObject.Find("level" + a).transform.childCount == 1) {
					Destroy(GameObject.Find("level" + a).transform.GetChild(0).gameObject);
				}
				GameObject.Find("level" + a).GetComponent<tk2dButton>().enabled = true;
			}

			GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
			GameObject.Find("particleS").GetComponent<AudioSource>().Play();

		}
		else {
			for (int a = 1; a <= 9; a++) {
				if (GameObject.Find("level" + a).transform.childCount == 1) {
					Destroy (GameObject.Find ("level" + a).transform.GetChild(0).gameObject);
				}
				GameObject.Find("level" + a).GetComponent<tk2dButton>().enabled = true;
			}
			
			GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play();
		}
		
	}
	public void LevelSelect(int x){
		MainScr.ClickSounds();
		// Levels 1–3 store 1, 4–6 store 2 and 7–9 store 3; any other x leaves "a" unchanged.
		if(x==1 || x==2 || x==3)
			PlayerPrefs.SetInt("a",1);
		else if(x==4 || x==5 || x==6)
			PlayerPrefs.SetInt("a",2);
		else if(x==7 || x==8 || x==9)
			PlayerPrefs.SetInt("a",3);
		// Example: sceneno 2 loads build index 4.
		SceneManager.LoadScene(PlayerPrefs.GetInt("sceneno")+2);
	}
	public void back(){
		MainScr.ClickSounds();
		SceneManager.LoadScene(2);
	}
	
	
	
	void Update () {
    }
}
