/*
 * Plays the two mini games, TapGame and OddOneOut, through the Play helper, tapping spawned
 * objects by the prefix of their names. The tests check the scores kept in CCAppController
 * statics, the timer, the grid of FSpriteClick cells, the high scores written to the prefs file,
 * and which scene follows when a round ends.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MiniGameTests
{
    static Play TapGame() => new Play().Do("load TapGame", "tap play");

    static void TapItem(Play p, string kind)
    {
        // Items spawn over time, so the helper waits up to 10 s for one whose name starts with the
        // kind, then taps it by its full name.
        Assert.True(p.WaitFor(() => PlayExtensions.Named(kind) != null));
        p.Do("tap " + PlayExtensions.Named(kind).name);
    }

    /// <summary>
    /// A load line ends with the scene name, so only lines whose last word is that name are
    /// counted.
    /// </summary>
    static int Loads(Play p, string scene) => p.Output.Split('\n').Count(l => l.StartsWith("[scene]") && l.TrimEnd().EndsWith(" " + scene));

    [Fact]
    public void TapGameScoresSavesTheHighScoreAndPassesOnOrReplays()
    {
        var p = TapGame();
        DProjectManager.loadSceneName = "SelectLevel";
        TapItem(p, "character");
        // A character is worth 5 and a coin 20, so one of each makes 25.
        Assert.Equal(5, CCAppController.Cscore);
        TapItem(p, "coin");
        Assert.Equal(25, CCAppController.Cscore);
        // The 30 s round ends, shows an interstitial and loads the queued SelectLevel, with 25
        // saved as CHighScore.
        p.Do("wait 30");
        Assert.Equal("SelectLevel", p.Scene);
        Assert.Contains("[ad] interstitial shown", p.Output);
        Assert.Contains("CHighScore\tint\t25", File.ReadAllText(p.PrefsFile));

        // This round ends without a tap, and TapGame is loaded a third time instead of moving on;
        // isReplay is set, and the 0 score leaves the high score at 25.
        p.Do("load TapGame", "tap play", "wait 30.5");
        Assert.Equal(("TapGame", 3), (p.Scene, Loads(p, "TapGame")));
        Assert.True(DProjectManager.isReplay);
        Assert.Equal(25, PlayerPrefs.GetInt("CHighScore"));
    }

    [Fact]
    public void BombRestartsTheRoundWithScoreZero()
    {
        var p = TapGame();
        TapItem(p, "coin");
        TapItem(p, "bomb");
        p.Do("wait 0.1");
        // The bomb reloads TapGame, giving two loads, and the score of 20 is reset to 0.
        Assert.Equal((0, 2), (CCAppController.Cscore, Loads(p, "TapGame")));
        Assert.NotNull(Play.Find("startPanel"));
    }

    [Fact]
    public void ClockAddsTwoSecondsAndTheLabelPadsToTwoDigits()
    {
        var p = TapGame();
        Assert.True(p.WaitFor(() => PlayExtensions.Named("clock") != null));
        float before = Play.Find("Timmer").GetComponent<CTimer>().timer;
        p.Do("tap " + PlayExtensions.Named("clock").name);
        // The tap step runs one frame, so the timer reads 2 s more than before, less that frame,
        // to three decimal places.
        Assert.Equal(before + 2 - Engine.FrameTime, Play.Find("Timmer").GetComponent<CTimer>().timer, 3);
        Assert.True(p.WaitFor(() => Play.Find("Timmer").GetComponent<CTimer>().timer < 9.5f, 40));
        p.Do("wait 0.1");
        // At 9.x seconds the single label reads "09", padded to two digits.
        Assert.Equal("09", Engine.Labels.Single());
    }

    [Fact]
    public void PlayStartsEitherGameWithSoundOff()
    {
        var p = new Play();
        // Sound is turned off before loading; both games must still start with their timer or 2 by
        // 2 grid.
        CCAppController.volume = false;
        p.Do("load TapGame", "tap play");
        Assert.NotNull(Play.Find("Timmer"));
        p.Do("load OddOneOut", "tap play");
        Assert.Equal(4, Cells().Length);
    }

    static GameObject[] Cells() => Engine.Objects().Where(g => g.GetComponent<FSpriteClick>() != null).ToArray();

    [Fact]
    public void OddTapScoresTheGridGrowsAndTimeOverSavesTheHighScore()
    {
        var p = new Play().Do("load OddOneOut", "tap play");
        DProjectManager.loadSceneName = "SelectLevel";
        Assert.Equal(4, Cells().Length);
        // Each grid holds exactly one odd cell, and tapping any cell shows its first child.
        Assert.Single(Cells(), c => c.GetComponent<FSpriteClick>().isOdd);
        GameObject odd = Cells().Single(c => c.GetComponent<FSpriteClick>().isOdd);
        p.Do("tap " + odd.name);
        Assert.Equal(1, CCAppController.Fscore);
        Assert.True(odd.transform.GetChild(0).gameObject.activeSelf);
        p.Do("wait 0.6");
        Assert.Equal(4, Cells().Length);
        Assert.Contains("Score : 1", Engine.Labels);
        GameObject common = Cells().First(c => !c.GetComponent<FSpriteClick>().isOdd);
        p.Do("tap " + common.name);
        Assert.True(common.transform.GetChild(0).gameObject.activeSelf);
        p.Do("wait 0.6");
        // The next grid stays at 4 cells; after the second grid is answered, here wrongly, the
        // grid has 6 cells and the score stays at 1.
        Assert.Equal((1, 6), (CCAppController.Fscore, Cells().Length));

        p.Do("wait 29");
        Assert.Empty(Cells());
        Assert.Equal("SelectLevel", p.Scene);
        Assert.Contains("FHighScore\tint\t1", File.ReadAllText(p.PrefsFile));
        // The static is cleared so the reload has to read the 1 back from prefs.
        CCAppController.Fhighscore = 0;
        p.Do("load OddOneOut", "wait 0.1");
        Assert.Equal(1, CCAppController.Fhighscore);
    }

    [Fact]
    public void ACellTappedJustBeforeTimeOverLeavesTheNextGamePlayable()
    {
        var p = new Play().Do("load OddOneOut", "tap play", "wait 29.7");
        // At 29.7 s the tapped cell's 0.6 s reveal is still running when time runs out; the grid
        // must still be cleared and the next game must score from 0.
        p.Do("tap " + Cells().First(c => !c.GetComponent<FSpriteClick>().isOdd).name, "wait 1");
        Assert.Empty(Cells());
        p.Do("load OddOneOut", "tap play").Do("tap " + Cells().First(c => c.GetComponent<FSpriteClick>().isOdd).name);
        Assert.Equal(1, CCAppController.Fscore);
    }

    [Fact]
    public void GridStopsGrowingAtFourByFourAndUsesEveryPair()
    {
        var p = new Play().Do("load OddOneOut", "tap play");
        var spawner = Play.Find("spawner").GetComponent<FSpawner>();
        // The spawner lists ten pairs in order, pair1a to pair10a as each pair's first member.
        Assert.Equal(Enumerable.Range(1, 10).Select(n => "pair" + n + "a"),
            spawner.charList.Cast<GameObject[]>().Select(pair => pair[0].name));
        // Ten correct rounds grow the grid to 16 cells, a 4 by 4 grid.
        for (int i = 0; i < 10; i++) p.Do("tap " + Cells().First(c => c.GetComponent<FSpriteClick>().isOdd).name, "wait 0.6");
        Assert.Equal(16, Cells().Length);
        Assert.Equal(10, CCAppController.Fscore);
    }
}
