/*
 * Runs the main menu's three panels and its sound toggle. Awake reads the "sound" preference to
 * set the listener volume, the sound button's sprite and the message its ClickedDetactorAds sends,
 * so each press flips between Disable_Sound and Enable_Sound. Opening any panel sets DialogOpen
 * and disables every listed button; HideAllPanel undoes both and clears "escbtn". In level 1,
 * Escape opens the rate-us panel until "RateUs" is 1 and the exit panel after that, and with a
 * panel open, Escape closes it.
 */
using UnityEngine;
using UnityEngine.UI;
public class MainMenuButton : MonoBehaviour
{

    [SerializeField]
    GameObject ExistPanel;
    [SerializeField]
    GameObject InAppBuy;
    [SerializeField]
    GameObject RateUs;
    [SerializeField]
    GameObject soundBtn;
    [SerializeField]
    GameObject[] Buttons;
    [SerializeField]
    Sprite soundOn, soundOff;
    /// <summary>
    /// True while any panel is up. Update uses it to decide whether Escape opens a panel or closes
    /// one.
    /// </summary>
    bool DialogOpen = false;
    void Awake()
    {
        // A "sound" value other than 0 or 1 matches neither branch, so the sprite, the message and
        // the volume keep whatever they were before Awake ran.
        if(PlayerPrefs.GetInt("sound")==0)
        {
            soundBtn.GetComponent<SpriteRenderer>().sprite = soundOff;
            AudioListener.volume = 0f;
            soundBtn.GetComponent<ClickedDetactorAds>().SendMessageToTraget = "Enable_Sound";
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            soundBtn.GetComponent<ClickedDetactorAds>().SendMessageToTraget = "Disable_Sound";
            soundBtn.GetComponent<SpriteRenderer>().sprite = soundOn;
            AudioListener.volume = 1f;
        }

    }
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // With no panel open, Escape only acts in level 1; in other levels it does nothing
            // here.
            if (!DialogOpen)
            {
                if (Application.loadedLevel == 1)
                {
                    // "escbtn" is 1 from the press that opens a dialog until HideAllPanel closes it.
                    // It is saved in PlayerPrefs: after a quit with a dialog up, the first Escape of
                    // the next session only resets it.
                    if (PlayerPrefs.GetInt("escbtn") == 0)
                    {
                        PlayerPrefs.SetInt("escbtn", 1);
                        if (PlayerPrefs.GetInt("RateUs") == 0)
                        {
                            RateUsShow();
                        }
                        else
                        {
                            ExitPanelShow();
                        }

                    }
                    else
                    {
                        PlayerPrefs.SetInt("escbtn", 0);
                        HideAllPanel();
                    }

                }
            }
            else
            {
                // HideAllPanel closes whichever panel is up and also resets "escbtn".
                HideAllPanel();
            }
        }
    }
    public void ExitPanelShow()
    {
        DialogOpen = true;
        DisableAllButtons();

        // Each Show method deactivates the other two panels, so only one panel is active at a
        // time.
        ExistPanel.SetActive(true);
        InAppBuy.SetActive(false);
        RateUs.SetActive(false);
    }
    public void InAppBuyShow()
    {
        // Needs an active object named "adsFree" whose first child has a ParticleSystem.
        GameObject.Find("adsFree").transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
        DialogOpen = true;
        DisableAllButtons();
        ExistPanel.SetActive(false);
        InAppBuy.SetActive(true);
        RateUs.SetActive(false);
    }
    public void RateUsShow()
    {
        
        DialogOpen = true;
        DisableAllButtons();
        ExistPanel.SetActive(false);
        InAppBuy.SetActive(false);
        RateUs.SetActive(true);

    }
    public void ExitApplication()
    {
        Application.Quit();
    }
    /// <summary>
    /// Call this to close any panel opened by the Show methods. It re-enables the buttons those
    /// methods disabled.
    /// </summary>
    public void HideAllPanel()
    {
        DialogOpen = false;
        PlayerPrefs.SetInt("escbtn", 0);
       EnableAllButons();
        ExistPanel.SetActive(false);
        InAppBuy.SetActive(false);
        RateUs.SetActive(false);
    }

    /// <summary>
    /// Covers five kinds of input component, so buttons built with any of them stop responding.
    /// Components an object lacks are skipped, and every element of Buttons must be assigned.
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


    void PrivacyPolicy()
    {
        Application.OpenURL(AdsIds.PrivacyPolicy);
    }
    void GoingToStore()
    {
        // Setting "RateUs" to 1 means later Escape presses in level 1 open the exit panel instead
        // of the rate-us panel.
        GameObject.Find("rateus").transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
        PlayerPrefs.SetInt("RateUs", 1);
        Application.OpenURL(AdsIds.appId);
        

    }
    void MoreGames()
    {
        Application.OpenURL(AdsIds.moreGames);
    }
    
    /// <summary>
    /// Rewrites the button's message to "Enable_Sound", so the next press undoes this. The saved 0
    /// is what Awake reads on the next load.
    /// </summary>
    void Disable_Sound()
    {
        GameObject.Find("sound").transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
        soundBtn.GetComponent<SpriteRenderer>().sprite = soundOff;
        AudioListener.volume = 0f;
        soundBtn.GetComponent<ClickedDetactorAds>().SendMessageToTraget = "Enable_Sound";
        PlayerPrefs.SetInt("sound", 0);
    }
    void Enable_Sound()
    {
        GameObject.Find("sound").transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
        soundBtn.GetComponent<SpriteRenderer>().sprite = soundOn;
        AudioListener.volume = 1f;
        soundBtn.GetComponent<ClickedDetactorAds>().SendMessageToTraget = "Disable_Sound";
        PlayerPrefs.SetInt("sound", 1);
    }
}
