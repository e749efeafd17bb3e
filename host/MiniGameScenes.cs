// Layouts of the two mini-games: the tap game (scene 7), where items pop up at spawn points to be
// tapped, and odd one out (scene 8), where FSpawner builds a grid of cells with one odd cell.
using UnityEngine;
using static Layout;

static class MiniGameScenes
{
    const int ButtonLayer = 8;

    public static void TapGame()
    {
        Camera();
        GameSceneBasics();
        Obj("shake").Add<Animator>().gameObject.Add<CmultiRez>();
        Obj("AdCallerCMain").Add<ChartBoostGeneric>("enabled", false);
        GameObject music = Sound("GamePlayM");
        music.Add<SoundInit>();
        music.Add<MusicOn>();

        GameObject timeOver = Obj("timeOver", null, 0, 0, false);
        GameObject restart = Sprite("restart", timeOver, 0, 0);
        restart.layer = ButtonLayer;
        restart.Add<BoxCollider2D>();
        restart.Add<CRestart>("layer", (LayerMask)(1 << ButtonLayer));
        GameObject timer = Obj("Timmer", null, 0, 0, false);
        timer.Add<CTimer>("timeOver", timeOver, "timer", 30f, "testFont", new GUIStyle(), "timerPosition", new Vector2(20, 20));

        GameObject bomb = Engine.Prefab(Sprite("bombEffect")), charscore = Engine.Prefab(Sprite("+5")),
            coinscore = Engine.Prefab(Sprite("+20")), time = Engine.Prefab(Sprite("+2s"));
        string[] kinds = { "character", "clock", "coin", "bomb" };
        var spots = new[] { new Vector2(-1.5f, 2), new Vector2(1.5f, 2), new Vector2(-1.5f, -1), new Vector2(1.5f, -1) };
        var round = new GameObject[spots.Length + 1];
        round[0] = timer;
        for (int s = 0; s < spots.Length; s++)
        {
            GameObject spot = Obj("spawn" + (s + 1), null, spots[s].x, spots[s].y, false);
            spot.Add<Animator>();
            spot.Add<CGeneratingObjects>();
            for (int k = 0; k < kinds.Length; k++)
            {
                GameObject item = Sprite(kinds[k] + (s + 1), spot, 0, 0, false);
                item.Add<BoxCollider2D>();
                item.Add<AudioSource>();
                item.Add<CHitting>("characterType", k + 1, "parent", spot, "bomb", bomb, "charscore", charscore, "coinscore", coinscore, "time", time);
            }
            round[s + 1] = spot;
        }
        GameObject play = Sprite("play", Obj("startPanel"), 0, 0.5f);
        play.layer = ButtonLayer;
        play.Add<BoxCollider2D>();
        play.Add<CPlay>("arr", round, "lay", (LayerMask)(1 << ButtonLayer));
    }

    public static void OddOneOut()
    {
        Camera();
        GameSceneBasics();
        Obj("AdCallerCMain").Add<ChartBoostGeneric>("enabled", false);
        Sprite("background", null, 0, 0).Add<FBackgroundChange>("backgrounds", new[] { new Sprite("background1"), new Sprite("background2") });

        var pairs = new object[20];
        for (int n = 1; n <= 10; n++)
        {
            var pair = new GameObject[2];
            for (int odd = 0; odd < 2; odd++)
            {
                GameObject cell = Engine.Prefab(Sprite("pair" + n + (odd == 1 ? "b" : "a")));
                cell.Add<BoxCollider2D>();
                cell.Add<AudioSource>();
                cell.Add<FSpriteClick>("isOdd", odd == 1);
                Sprite(odd == 1 ? "right" : "wrong", cell, 0, 0.6f, false);
                pair[odd] = cell;
            }
            pairs[2 * n - 2] = "character" + n;
            pairs[2 * n - 1] = pair;
        }
        GameObject spawner = Obj("spawner", null, 0, 0, false);
        spawner.Add<FSpawner>(pairs);
        Obj("characterList").Add<FCharacterList>(pairs);

        GameObject timeOver = Obj("fTimeOver", null, 0, 0, false);
        Sprite("fRestart", timeOver, 0, -1).Add<BoxCollider2D>().gameObject.Add<FRestart>();
        Obj("finalScore", timeOver).Add<FFinalScore>("bubbleStyle", new GUIStyle(), "fontSize", 30, "ScorePos", new Vector2(200, 150));
        Obj("finalHighScore", timeOver).Add<FFinalHighScore>("bubbleStyle", new GUIStyle(), "fontSize", 30, "ScorePos", new Vector2(200, 250));
        GameObject timer = Obj("fTimer", null, 0, 0, false);
        timer.Add<FTimer>("timeOver", timeOver, "timer", 30f, "testFont", new GUIStyle(), "timerPosition", new Vector2(20, 20));
        Obj("score").Add<FHighScore>("bubbleStyle", new GUIStyle(), "fontSize", 30, "ScorePos", new Vector2(300, 20));
        Obj("gamePlayCount").Add<FGamePlayCount>();
        Sprite("play", Obj("startPanel"), 0, 0).Add<BoxCollider2D>().gameObject.Add<FPlay>("plays", new[] { spawner, timer });
    }
}
