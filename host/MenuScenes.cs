// Layouts of the splash (0), main menu (1), scene picker (2) and level picker (6). Positions are
// world units; each clickable object has its own place, away from the pause button (top right)
// and the pause popup's two rows of buttons (bottom middle).
using UnityEngine;
using static Layout;

static class MenuScenes
{
    public static void Splash()
    {
        Camera();
        Obj("splash").Add<SceneSwitch>("time", 3, "scene", 1);

        GameObject caller = Obj("RewardedVideoCaller");
        GameObject pause = Detector("pause", caller, 2.3f, 4.4f, null, "Paused_Fun");
        GameObject topGames = Sprite("TopGames", caller, -2.3f, 4.4f);
        topGames.Add<ActiveThisInScene>("TopGames", topGames);
        GameObject popup = Sprite("PausePopup", caller, 0, 0, false);
        string[] names = { "popupResume", "popupHome", "popupBack", "popupRestart", "popupSoundOn", "popupSoundOff", "popupRate", "popupMore" };
        string[] messages = { "PanelOff", "Home_Fun", "Back_Fun", "Restart_Fun", "enable_sounds", "Disable_sounds", "GoingToStore", "More_Page" };
        var buttons = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
            buttons[i] = Detector(names[i], popup, -1.5f + i % 4, i < 4 ? -3.4f : -4.4f, popup, messages[i]);
        buttons[5].SetActive(false);
        popup.Add<Paused_Menu>("Buttons", buttons, "soundOn", buttons[4], "soundOff", buttons[5], "pauseBtn", pause);
        pause.GetComponent<ClickedDetactorAds>().TragetObject = popup;
        caller.Add<WatchVideo>();
    }

    public static void MainMenu()
    {
        Camera();
        GameObject handlers = Obj("MainMenu");
        GameObject main = Obj("MainScr");
        main.Add<MainScr>("on", new Sprite("soundOn"), "off", new Sprite("soundOff"));

        Sprite("customer", null, -9.56f, -1.2f);
        Sprite("burger", null, -3.59f, -0.68f);
        Sprite("burgerbuble", null, -0.4f, 1.2f).GetComponent<SpriteRenderer>().enabled = false;
        Sound("scooterS");
        Sprite("logo", null, 0, 8f).Add<AudioSource>();
        GameObject play = Tk("play", null, 1.5f, -8f, main, "btnsfunc", 2);
        Particles("playPar", null, 1.5f, 0.96f);
        GameObject rateus = Detector("rateus", null, 3.39f, -7f, handlers, "GoingToStore");
        Particles("particle", rateus);
        GameObject adsFree = Detector("adsFree", null, 5.01f, -7f, handlers, "InAppBuyShow");
        Particles("particle", adsFree);
        GameObject sound = Detector("sound", null, 7.5f, 7f, handlers, "Disable_Sound");
        Particles("particle", sound);
        GameObject privacy = Detector("privacy", null, -7.5f, -4f, handlers, "PrivacyPolicy");
        GameObject moreGames = Detector("moregames", null, -6f, -4f, handlers, "MoreGames");

        GameObject exitPanel = Sprite("ExitPanel", null, -3.2f, 0, false);
        Detector("yes", exitPanel, -0.8f, 0, handlers, "ExitApplication");
        Detector("no", exitPanel, 0.8f, 0, handlers, "HideAllPanel");
        GameObject inApp = Sprite("InAppBuy", null, -3.2f, 0, false);
        Detector("close", inApp, -0.8f, 0, handlers, "HideAllPanel");
        GameObject rateUs = Sprite("RateUs", null, -3.2f, 0, false);
        Detector("rate", rateUs, -0.8f, 0, handlers, "GoingToStore");
        Detector("later", rateUs, 0.8f, 0, handlers, "HideAllPanel");

        GameObject adHandler = Obj("AdDialogHandler");
        GameObject ads = Detector("ads", null, -7.5f, 2.5f, adHandler, "ShowAdDialogHelper");
        GameObject banner = Sprite("banner", null, 0, -4.6f);
        GameObject adDialog = Obj("adDialog", null, -3.2f, 2.5f, false);
        Sprite("adPanel", adDialog);
        Detector("adClose", adDialog, 1.2f, 0, adHandler, "HideAdDialogHelper");
        var menuButtons = new[] { play, rateus, adsFree, sound, privacy, moreGames, ads };
        adHandler.Add<AdDialogHandler>("Buttons", menuButtons, "mainBanner", banner, "adDialog", adDialog);

        handlers.Add<MainMenuButton>("ExistPanel", exitPanel, "InAppBuy", inApp, "RateUs", rateUs, "soundBtn", sound,
            "Buttons", menuButtons, "soundOn", new Sprite("soundOn"), "soundOff", new Sprite("soundOff"));
        Obj("audio").Add<Audio>();
        Sound("music").Add<MusicOn>();
        SoundHelpers();
    }

    public static void SelectScene()
    {
        Camera();
        Obj("multiRes").Add<MultiRes>("current", 1);
        GameObject picker = Obj("select");
        picker.Add<select1>("sceneLoad", "SelectLevel", "pos", new[] { new Vector3(), new Vector3(), new Vector3(-18, 0), new Vector3(-36, 0) });
        GameObject pages = Obj("sn");
        for (int i = 1; i <= 3; i++) Tk("scene" + i, pages, 18 * (i - 1), 0, picker, "loadScene", i + 2);
        Tk("next", null, 6, 0, picker, "next");
        GameObject back = Tk("back", null, -6, 0, picker, "prev", 0, false);
        back.GetComponent<SpriteRenderer>().enabled = false;
        Particles("particle", Tk("homebtn", null, -7, 3.5f, picker, "home"));
        Particles("Gud");
        Sound("particle2");
        SoundHelpers();
    }

    public static void SelectLevel()
    {
        Camera();
        Obj("multiRes").Add<MultiRes>("current", 1);
        GameObject levels = Obj("levels");
        levels.Add<SelectLevels>();
        for (int i = 1; i <= 9; i++)
            Sprite("lock", Tk("level" + i, null, -4 + 2 * ((i - 1) % 3), 2.5f - 1.5f * ((i - 1) / 3), levels, "LevelSelect", i, false));
        Particles("Gud");
        Sound("particleS");
        Tk("back", null, -7, 3.5f, levels, "back");
        SoundHelpers();
    }
}
