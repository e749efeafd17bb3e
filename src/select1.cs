/*
 * Drives a three-page picker whose state is GameManager.Instance.page, which Start resets to 1.
 * next and prev slide the object sn to pos[page] over one second, with every button disabled
 * during the move. Afterwards they show or hide back and next at the ends. loadScene stores the
 * chosen episode under "sceneno", sets isfromSelection and plays the Gud particles and a sound. It
 * then loads build scene 6 or 7 after one second. home loads scene 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


public class select1 : MonoBehaviour {
	public string sceneLoad;
	/// <summary>
	/// Static, so it outlives the scene load that loadScene triggers and stays true until other
	/// code clears it.
	/// </summary>
	public static bool isfromSelection = false;
    public Vector3[] pos;
	void Start () {
		WatchVideo.canvasName = "none";
		WatchVideo.pause.SetActive(true);
		// page indexes pos; the picker spans pages 1 to 3, so pos needs at least four entries.
		GameManager.Instance.page = 1;

	}
	/// <summary>
	/// Advances one page; all buttons are disabled during the one-second slide so taps cannot
	/// change page mid-move.
	/// </summary>
	IEnumerator next() {
		MainScr.ClickSounds();
		GameObject.Find("back").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		// The page changes before the tween so pos is indexed with the target page; from page 1
		// the slide goes to pos[2].
		GameManager.Instance.page++;

		GameObject.Find("scene1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("scene2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("scene3").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find("sn"), iTween.Hash("position",pos[GameManager.Instance.page],"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		// This wait equals the tween's one-second time, so the buttons come back only once the
		// slide has finished.
		yield return new WaitForSeconds(1f);

		GameObject.Find("scene1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("scene2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("scene3").GetComponent<tk2dButton>().enabled = true;

		
		// On the last page the next button is hidden and disabled so page cannot exceed 3.
		if(GameManager.Instance.page == 3)
		{
			GameObject.Find("back").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("back").GetComponent<SpriteRenderer>().enabled = true;

			GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = false;
		
		}
		else
		{
		    GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("back").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("back").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
		}
	}

	/// <summary>
	/// Steps back one page, mirroring next, with page bounded below at 1.
	/// </summary>
	IEnumerator prev() {
		GameObject.Find("back").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("scene1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("scene2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("scene3").GetComponent<tk2dButton>().enabled = false;
		MainScr.ClickSounds();
		// The decrement also comes before the tween: from page 2 the slide targets pos[1].
		GameManager.Instance.page--;
		iTween.MoveTo(GameObject.Find("sn"),iTween.Hash("position",pos[GameManager.Instance.page],"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("scene1").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("scene2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("scene3").GetComponent<tk2dButton>().enabled = true;
		
		// On the first page back is hidden and disabled so page cannot drop below 1.
		if(GameManager.Instance.page == 1)
		{
			GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("back").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("back").GetComponent<tk2dButton>().enabled = false;
		
		}
		else
		{
			GameObject.Find("back").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("back").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
		}
			
	}

	/// <summary>
	/// Like next and prev, this is a coroutine and waits only when started with StartCoroutine. An
	/// s of 3, 4 or 5 stores sceneno 1, 2 or 3; other values leave sceneno as it was.
	/// </summary>
	IEnumerator loadScene (int s) {
		isfromSelection = true;
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle2").GetComponent<AudioSource>().Play();
		// Disables scene1 to scene3, then next and back, so no second choice or page change can
		// start during the wait.
		for(int a=1;a<4;a++)
		{
			GameObject.Find("scene" + a).GetComponent<tk2dButton>().enabled = false;
		}
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("back").GetComponent<tk2dButton>().enabled = false;
			
		if(s == 3)
					PlayerPrefs.SetInt("sceneno",1);
		else if(s == 4)
					PlayerPrefs.SetInt("sceneno",2);
		else if(s == 5)
					PlayerPrefs.SetInt("sceneno",3);
		yield return new WaitForSeconds(1f);
		// With RemoveAds 0 and s not 3, sceneLoad is passed through DProjectManager.loadSceneName
		// and build scene 7 loads. Every other case loads scene 6 directly.
		if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			if (s != 3) {
				DProjectManager.loadSceneName = sceneLoad;
				SceneManager.LoadScene(7);
			}
			else{
				SceneManager.LoadScene(6);
			}
		}
		else{
			SceneManager.LoadScene(6);
		}
	}

	public void home(){
		MainScr.ClickSounds();
		// Plays the particles on homebtn's first child, then loads scene 1 in the same call.
		GameObject.Find("homebtn").transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
		SceneManager.LoadScene(1);
	}
	
	void Update () {
    }
}
