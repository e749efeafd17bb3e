/*
 * Shows and hides an ad dialog while blocking the listed buttons and swapping the banner.
 * ShowAdDialog disables every entry in Buttons, waits one second, activates adDialog and then
 * hides a banner. HideAdDialog runs the same steps in reverse order: it re-enables the buttons
 * first, shrinks the dialog over half a second, deactivates it and restores a banner. The Helper
 * methods wrap each coroutine in StartCoroutine, so a plain void call runs it.
 */
using UnityEngine;
using System.Collections;

public class AdDialogHandler : MonoBehaviour
{
    public GameObject[] Buttons;
    public GameObject mainBanner, adDialog;

    /**
	 * Disables all the buttons on the screen
	 **/
    public void DisableAllButtons()
    {
		
        Debug.LogError("make Sound And play button disbale");
        // Every element of Buttons must be assigned. Only the components an object actually has
        // are touched, so an object with neither a BoxCollider2D nor a ClickedDetactorAds is left
        // unchanged.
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
        }
    }
    /**
 * Enables all the buttons on the screen
 **/
    public void EnableAllButons()
    {
        Debug.LogError("make Sound And play button enable");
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

        }
    }
    /// <summary>
    /// Only one kind of banner is hidden. "YES" means the scene's own promotion banner; any other
    /// value, including an unset key, means the AdMob banner.
    /// </summary>
    void DestroyBanner()
    {
        if (PlayerPrefs.GetString("CanShowPromotionBanner") == "YES")
        {
            Debug.Log("cross");
            mainBanner.SetActive(false);
        }
        else
        {
            AdMob.HideBanner();
        }
    }

    void ShowBanner()
    {
        // No banner comes back once RemoveAds is 1. The inner branch mirrors DestroyBanner, so the
        // banner that was hidden is the one that is restored.
        if (PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            if (PlayerPrefs.GetString("CanShowPromotionBanner") == "YES")
            {
                mainBanner.SetActive(true);
            }
            else
            {
                AdMob.RequestBanner();
            }
        }
    }

    /**
     * Turns the ad dialog on
     **/
    public IEnumerator ShowAdDialog()
    {
        DisableAllButtons();
        // The buttons are already blocked during this one-second wait, so taps made before the
        // dialog appears are ignored.
        yield return new WaitForSeconds(1f);
        adDialog.SetActive(true);
        DestroyBanner();
    }

    /**
     * Turns the ad dialog on  	 
     **/
    public void ShowAdDialogHelper()
    {
        StartCoroutine(ShowAdDialog());
    }

    /**
     * Turns the ad dialog off
     **/
    public IEnumerator HideAdDialog()
    {
        EnableAllButons();
        // Shrinks the dialog's first child to zero on x and y over 0.5 s. The wait below uses the
        // same time, so the dialog is deactivated only after the animation has ended.
        iTween.ScaleTo(adDialog.transform.GetChild(0).gameObject, iTween.Hash("x", 0, "y", 0, "z", 1,
            "time", 0.5, "easetype", iTween.EaseType.linear, "delay", 0, "looptype", iTween.LoopType.none));
        yield return new WaitForSeconds(0.5f);
        adDialog.SetActive(false);
        ShowBanner();
    }

    /**
     * Turns the ad dialog off 
     **/
    public void HideAdDialogHelper()
    {
        StartCoroutine(HideAdDialog());
    }
}
