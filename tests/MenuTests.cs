/*
 * Drives the splash, main menu, scene picker, level picker and pause popup through the Play
 * helper, one fresh start per test. Each test issues taps, keys, waits and scene loads, then
 * checks the loaded scene, PlayerPrefs, AudioListener.volume, collider and button states and the
 * tagged lines the run printed ("[url]", "[ad]", "[scene]"). Because the helper resets the game's
 * statics and tests are not run in parallel, reading statics such as GameManager.Instance and
 * CCAppController between commands gives the state of the current run only.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// The first test shows the splash handing over to MainMenu between 2.9 and 3.1 s, so the first
    /// wait lands on the menu and the second lets a further 6.5 s pass before any tap.
    /// </summary>
    static Play Menu(params (string, int)[] prefs) => new Play(1, prefs).Do("wait 3.1", "wait 6.5");

    /// <summary>
    /// A menu button counts as locked when its 2D collider is off; the play button is checked
    /// through its 3D BoxCollider instead.
    /// </summary>
    static bool Locked(string name) => !Play.Find(name).GetComponent<BoxCollider2D>().enabled;

    [Fact]
    public void SplashSeedsUnlocksAndSoundThenOpensTheMenu()
    {
        // With sceneLevel2 preset to 5 and sound to 0, the splash leaves sceneLevel2 at 5, sets
        // levels 1 and 3 to 1 and turns sound back to 1.
        var p = new Play(1, ("sceneLevel2", 5), ("sound", 0)).Do("wait 2.9");
        Assert.Equal("Splash", p.Scene);
        Assert.Equal(new[] { 1, 5, 1, 1 }, new[] { "sceneLevel1", "sceneLevel2", "sceneLevel3", "sound" }.Select(PlayerPrefs.GetInt));
        p.Do("wait 0.2");
        Assert.Equal("MainMenu", p.Scene);
    }

    [Fact]
    public void PlayGoesToTheScenePicker()
    {
        var p = Menu().Do("tap play", "wait 0.6");
        Assert.Equal("SelectScene", p.Scene);
    }

    [Fact]
    public void SoundToggleMutesAndUnmutesAndIsReadBack()
    {
        var p = Menu().Do("tap sound");
        Assert.Equal((0f, 0), (AudioListener.volume, PlayerPrefs.GetInt("sound")));
        // Reloading MainMenu reads the stored 0 back, so the icon shows soundOff and the volume
        // stays 0.
        p.Do("load MainMenu", "wait 5");
        Assert.Equal("soundOff", Play.Find("sound").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(0f, AudioListener.volume);
        p.Do("tap sound");
        Assert.Equal((1f, 1), (AudioListener.volume, PlayerPrefs.GetInt("sound")));
        Assert.Equal("soundOn", Play.Find("sound").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void EscapeOffersRatingThenExit()
    {
        // The first Escape on the menu brings up the rating panel and disables both the rateus and
        // play colliders.
        var p = Menu().Do("key Escape");
        Assert.NotNull(Play.Find("RateUs"));
        Assert.True(Locked("rateus") && !Play.Find("play").GetComponent<BoxCollider>().enabled);
        p.Do("tap rate");
        Assert.Contains("[url] " + AdsIds.appId, p.Output);
        // After two more Escapes the rating panel is gone and the exit panel is up.
        p.Do("key Escape", "key Escape");
        Assert.Null(Play.Find("RateUs"));
        Assert.NotNull(Play.Find("ExitPanel"));
        p.Do("tap no");
        Assert.Null(Play.Find("ExitPanel"));
        Assert.False(Locked("rateus"));
        p.Do("tap adsFree");
        Assert.NotNull(Play.Find("InAppBuy"));
        // Closing the purchase panel comes first; privacy and moregames then each print their own
        // url line.
        p.Do("tap close", "tap privacy", "tap moregames");
        Assert.Null(Play.Find("InAppBuy"));
        Assert.Contains("[url] " + AdsIds.PrivacyPolicy, p.Output);
        Assert.Contains("[url] " + AdsIds.moreGames, p.Output);
        p.Do("key Escape", "tap yes");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void AdDialogLocksTheMenuAndTakesTheBannerDown()
    {
        // Opening the ad dialog hides the banner, and closing it after 0.6 s brings the banner
        // back.
        var p = Menu().Do("tap ads", "wait 1");
        Assert.NotNull(Play.Find("adDialog"));
        Assert.True(Locked("rateus") && Locked("sound"));
        Assert.Contains("[ad] banner hidden", p.Output);
        p.Do("tap adClose", "wait 0.6");
        Assert.Null(Play.Find("adDialog"));
        Assert.False(Locked("rateus"));
        Assert.Contains("[ad] banner shown", p.Output);

        // With RemoveAds set to 1, closing the dialog never brings the banner back.
        p = Menu(("RemoveAds", 1)).Do("tap ads", "wait 1", "tap adClose", "wait 0.6");
        Assert.Null(Play.Find("adDialog"));
        Assert.DoesNotContain("[ad] banner shown", p.Output);
    }

    [Fact]
    public void ScenePickerPagesAndSendsEachShopOn()
    {
        var p = new Play().Do("load SelectScene", "tap next", "wait 1.1");
        Assert.Equal(2, GameManager.Instance.page);
        // Picking scene 2 stores sceneno 2 and runs TapGame first, with SelectLevel queued as the
        // scene to load after it.
        p.Do("tap scene2", "wait 1.1");
        Assert.Equal(("TapGame", "SelectLevel", 2), (p.Scene, DProjectManager.loadSceneName, PlayerPrefs.GetInt("sceneno")));

        // Scene 1 goes straight to SelectLevel with no mini game in between.
        p.Do("load SelectScene", "tap scene1", "wait 1.1");
        Assert.Equal(("SelectLevel", 1), (p.Scene, PlayerPrefs.GetInt("sceneno")));
        p.Do("load SelectScene", "tap homebtn", "wait 0.1");
        Assert.Equal("MainMenu", p.Scene);
    }

    [Fact]
    public void ScenePickerStaysWithinPagesOneToThree()
    {
        var p = new Play().Do("load SelectScene");
        Assert.False(Play.Find("back").GetComponent<tk2dButton>().enabled);
        // Two nexts take the picker from page 1 to page 3, where next is disabled; a third tap
        // leaves the page at 3.
        p.Do("tap next", "wait 1.1", "tap next", "wait 1.1");
        Assert.Equal(3, GameManager.Instance.page);
        Assert.False(Play.Find("next").GetComponent<tk2dButton>().enabled);
        p.Do("tap next", "wait 1.1");
        Assert.Equal(3, GameManager.Instance.page);
        // Three backs from page 3 stop at page 1, with back disabled again.
        p.Do("tap back", "wait 1.1", "tap back", "wait 1.1", "tap back", "wait 1.1");
        Assert.Equal(1, GameManager.Instance.page);
        Assert.False(Play.Find("back").GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void LevelPickerOpensSavedLevelsAndLoadsTheShop()
    {
        // With sceneno 2 and sceneLevel2 at 5, levels 1 to 5 are enabled and 6 to 9 are not.
        var p = new Play(1, ("sceneno", 2), ("sceneLevel2", 5)).Do("load SelectLevel", "wait 0.1");
        Assert.Equal(new[] { true, true, true, true, true, false, false, false, false },
            Enumerable.Range(1, 9).Select(i => Play.Find("level" + i).GetComponent<tk2dButton>().enabled));
        Assert.Equal(0, Play.Find("level5").transform.childCount);
        Assert.Equal(1, Play.Find("level6").transform.childCount);
        // Level 6 carries one child that level 5 lacks, and the Gud marker sits at level 5, the
        // highest open level.
        Assert.Equal(Play.Find("level5").transform.localPosition, Play.Find("Gud").transform.localPosition);
        p.Do("tap level6", "wait 0.1");
        Assert.Equal("SelectLevel", p.Scene);
        // Level 5 of scene 2 loads Shop2 and stores 2 under "a".
        p.Do("tap level5", "wait 0.1");
        Assert.Equal(("Shop2", 2), (p.Scene, PlayerPrefs.GetInt("a")));
        p.Do("load SelectLevel", "tap back", "wait 0.1");
        Assert.Equal("SelectScene", p.Scene);
    }

    [Fact]
    public void PausePopupResumesGoesHomeBackRestartsAndSetsSound()
    {
        var p = new Play().Do("load SelectLevel", "wait 0.1", "tap pause");
        Assert.NotNull(Play.Find("PausePopup"));
        Assert.False(Play.Find("pause").GetComponent<ClickedDetactorAds>().enabled);
        // The button named popupSoundOn mutes, and popupSoundOff at the next step unmutes.
        p.Do("tap popupSoundOn");
        Assert.Equal((0f, 0), (AudioListener.volume, PlayerPrefs.GetInt("sound")));
        p.Do("tap popupSoundOff", "tap popupResume", "wait 0.3");
        Assert.Equal((1f, 1), (AudioListener.volume, PlayerPrefs.GetInt("sound")));
        Assert.Null(Play.Find("PausePopup"));
        p.Do("tap pause", "tap popupBack", "wait 1.3");
        Assert.Equal("SelectScene", p.Scene);
        p.Do("load Shop1", "wait 0.1", "tap pause", "tap popupRestart", "wait 1.3");
        // Restart reloads Shop1, so the line "[scene] 3 Shop1" appears twice: once for the load
        // and once for the restart.
        Assert.Equal(("Shop1", 2), (p.Scene, p.Output.Split("[scene] 3 Shop1").Length - 1));
        p.Do("tap pause", "tap popupHome", "wait 1.3");
        Assert.Equal("MainMenu", p.Scene);
        Assert.Null(Play.Find("PausePopup"));
        // Going home restores time scale 1 and re-enables the rewarded-video caller's first child.
        Assert.True(Play.Find("RewardedVideoCaller").transform.GetChild(0).GetComponent<ClickedDetactorAds>().enabled);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void EscapePausesAGameSceneAndLeavesAMenuLikeOne()
    {
        // Escape in a shop scene stops time and sets backScreen; leaving SelectLevel the same way
        // returns to MainMenu.
        var p = new Play().Do("load Shop1", "wait 0.1", "key Escape");
        Assert.Equal((0f, true), (Time.timeScale, CCAppController.backScreen));
        Assert.NotNull(Play.Find("off"));
        p.Do("tap pause", "tap popupResume", "wait 0.3");
        Assert.Equal((null, 1f), (Play.Find("PausePopup"), Time.timeScale));
        Assert.True(Play.Find("pause").GetComponent<ClickedDetactorAds>().enabled);
        p.Do("load SelectLevel", "wait 0.1", "key Escape");
        Assert.Equal("MainMenu", p.Scene);
    }

    [Fact]
    public void CompletedSceneCountsOnce()
    {
        new Play().Do("load Shop2");
        // Completing the same scene twice raises NumberOfUnlockScenes only once, from 0 to 1.
        SceneLoader.SceneCompletedUpdateSelectionScene();
        SceneLoader.SceneCompletedUpdateSelectionScene();
        Assert.Equal(1, PlayerPrefs.GetInt("NumberOfUnlockScenes"));
    }
}
