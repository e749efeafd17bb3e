/*
 * Handles the pause popup and its buttons. Paused_Fun disables the pause button's touch detector
 * and activates the third child of "RewardedVideoCaller". PanelOff, and the scene loaders after
 * their load call, schedule _delay. _delay moves the camera back to
 * WatchVideo.initialCamerPosition, reactivates the canvases named in WatchVideo's static fields,
 * deactivates this object and re-enables the buttons. Home, Back and Restart set timeScale to 1,
 * block the buttons and load a scene one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class Paused_Menu : MonoBehaviour {

    [SerializeField]
    GameObject[] Buttons;
    [SerializeField]
    GameObject soundOn, soundOff,pauseBtn;

    void Awake()
    {
       
       
    }
    void Start()
    {
        
    }
    void Paused_Fun()
    {
        Debug.Log("Paused Fun Activate");
        Debug.Log("move PausePopUp");
        Debug.Log (Application.loadedLevel);
        // In level 7 the first child of "MyCanvas" is hidden while paused; _delay shows it again.
        if (Application.loadedLevel == 7) {
			Debug.Log ("In condition");
			GameObject.Find ("MyCanvas").transform.GetChild (0).gameObject.SetActive (false);
			
				
		}
        pauseBtn.GetComponent<ClickedDetactorAds>().enabled = false;
        
        // Index 2 is the third child of the object named "RewardedVideoCaller", so that object
        // must exist in the scene with at least three children.
        GameObject.Find("RewardedVideoCaller").transform.GetChild(2).gameObject.SetActive(true);
    }
    void PanelOff()
    {
        Debug.LogError("cross button + resume");
        // The popup closes 0.2 s after the close or resume button is pressed. Time must run first,
        // as in Home_Fun, or the scaled-time Invoke would never fire at a timeScale of 0.
        Time.timeScale = 1f;
        Invoke("_delay",0.2f);
    }
    void _delay()
    {
        Camera.main.transform.position = WatchVideo.initialCamerPosition;
		if (Application.loadedLevel == 7) {

			GameObject.Find ("MyCanvas").transform.GetChild (0).gameObject.SetActive (true);
		}
		// "none" means there is nothing to restore. For canvasName only the first child is
		// reactivated; for nameOfCanvas every child is, and only if the object is found.
		if (WatchVideo.canvasName != "none") {
			GameObject.Find (WatchVideo.canvasName).transform.GetChild (0).gameObject.SetActive (true);
		}
        if(WatchVideo.nameOfCanvas != "none" && GameObject.Find(WatchVideo.nameOfCanvas))
        {
            for (int i = 0; i < GameObject.Find(WatchVideo.nameOfCanvas).transform.childCount; i++)
            {
                GameObject.Find(WatchVideo.nameOfCanvas).transform.GetChild(i).gameObject.SetActive(true);
            }
            
        }
		gameObject.SetActive(false);
        EnableAllButons();
        pauseBtn.GetComponent<ClickedDetactorAds>().enabled = true;
        // Time runs on once the popup is gone.
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Mutes the game despite its name: it sets the volume to 0, shows the off icon and saves 0.
    /// </summary>
    void enable_sounds()
    {
        AudioListener.volume = 0f;
        soundOn.SetActive(false);
        soundOff.SetActive(true);
        PlayerPrefs.SetInt("sound", 0);
    }
    /// <summary>
    /// Unmutes the game: it sets the volume to 1, shows the on icon and saves 1, the same key that
    /// MainMenuButton reads.
    /// </summary>
    void Disable_sounds()
    {
        AudioListener.volume = 1f;
        soundOn.SetActive(true);
        soundOff.SetActive(false);
        PlayerPrefs.SetInt("sound", 1);
    
    }
    /// <summary>
    /// The buttons stay disabled until _delay re-enables them. Time is restored before Invoke so
    /// the one-second wait can run.
    /// </summary>
    void Home_Fun()
    {
        Time.timeScale = 1f;
        DisableAllButtons();
        Debug.Log("Go to the Home Page ");
        Invoke("loadHomeScene", 1f);

    }
    void loadHomeScene()
    {Invoke("_delay", 0.2f);
        
        Application.LoadLevel(1);
    }
    void Back_Fun()
    {
        Time.timeScale = 1f;
        DisableAllButtons();
        Debug.Log("Go to the Previous Page ");
        
        Invoke("loadPreviousScene",1f);

    }
    /// <summary>
    /// Maps each level to the level that Back opens: level 2 goes to 1, levels 6 and 7 go to 2, and
    /// any other level goes to 6. For example, level 4 goes to 6.
    /// </summary>
    void loadPreviousScene()
    {
        Invoke("_delay", 0.2f);
		if (Application.loadedLevel ==  2) {
			Application.LoadLevel (Application.loadedLevel - 1);
		} else if (Application.loadedLevel == 6 || Application.loadedLevel == 7) {
			Application.LoadLevel (2);
		} else {
			Application.LoadLevel (6);
		}
    }
    void Restart_Fun()
    {
        Time.timeScale = 1f;
        DisableAllButtons();
        Debug.Log("Reload the Current Scene ");
        
        Invoke("loadCurrentScene",1f);

    }
    void loadCurrentScene()
    {
        Invoke("_delay", 0.2f);

        Debug.Log(Application.loadedLevel);
        Application.LoadLevel(Application.loadedLevel);
    }
    /// <summary>
    /// Sets the same "RateUs" key that MainMenuButton checks when Escape is pressed.
    /// </summary>
    void GoingToStore()
    {
        PlayerPrefs.SetInt("RateUs", 1);
        Application.OpenURL(AdsIds.appId);
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so the link opens only while timeScale is above 0.
    /// </summary>
    IEnumerator More_Page()
    {
        yield return new WaitForSeconds(0.5f);
        Application.OpenURL(AdsIds.moreGames);
    }


    /// <summary>
    /// Covers five kinds of input component and skips any an object lacks. _delay calls
    /// EnableAllButons to undo this.
    /// </summary>
    public void DisableAllButtons() //If We call this method then all functionality on buttons will be off....
    {
        for (int i = 0; i < Buttons.Length; i++)
        {
            if (Buttons[i].GetComponent<BoxCollider2D>())
            {
                Buttons[i].GetComponent<BoxCollider2D>().enabled = false;
            }
            if (Buttons[i].GetComponent<ClickedDetactorAds>())
            {
                Buttons[i].GetComponent<ClickedDetactorAds>().enabled = false;
            }
            if (Buttons[i].GetComponent<Button>())
            {
                Buttons[i].GetComponent<Button>().enabled = false;
            }

            if (Buttons[i].GetComponent<BoxCollider>())
            {
                Buttons[i].GetComponent<BoxCollider>().enabled = false;
            }
            if (Buttons[i].GetComponent<tk2dButton>())
            {
                Buttons[i].GetComponent<tk2dButton>().enabled = false;
            }
        }
    }
    public void EnableAllButons()  //If We call this method then all functionality on buttons will be back....
    {
        for (int i = 0; i < Buttons.Length; i++)
        {
            if (Buttons[i].GetComponent<BoxCollider2D>())
            {
                Buttons[i].GetComponent<BoxCollider2D>().enabled = true;
            }
            if (Buttons[i].GetComponent<ClickedDetactorAds>())
            {
                Buttons[i].GetComponent<ClickedDetactorAds>().enabled = true;
            }
            if (Buttons[i].GetComponent<Button>())
            {
                Buttons[i].GetComponent<Button>().enabled = true;
            }
            if (Buttons[i].GetComponent<BoxCollider>())
            {
                Buttons[i].GetComponent<BoxCollider>().enabled = true;
            }
            if (Buttons[i].GetComponent<tk2dButton>())
            {
                Buttons[i].GetComponent<tk2dButton>().enabled = true;
            }

        }
    }
}
