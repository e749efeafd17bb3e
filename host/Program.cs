// The host program: it plays Unity's part for the game's scripts. It fills the engine stand-in's
// build list with the scenes laid out in code, loads scene 0 and runs frames on typed commands.
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
    static readonly (string name, Action layout)[] Scenes =
    {
        ("Splash", MenuScenes.Splash), ("MainMenu", MenuScenes.MainMenu), ("SelectScene", MenuScenes.SelectScene),
        ("Shop1", ShopScene.Layout), ("Shop2", ShopScene.Layout), ("Shop3", ShopScene.Layout),
        ("SelectLevel", MenuScenes.SelectLevel), ("TapGame", MiniGameScenes.TapGame), ("OddOneOut", MiniGameScenes.OddOneOut),
    };

    public static void Main(string[] args)
    {
        int seed = Environment.TickCount;
        string prefs = "prefs.txt";
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--seed") seed = int.Parse(args[++i]);
            else if (args[i] == "--prefs") prefs = args[++i];
        }
        Start(seed, prefs);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            if (!Run(line)) break;
        PlayerPrefs.Save();
    }

    /// <summary>Reads the saved prefs, seeds Random, fills the build list and loads scene 0.</summary>
    public static void Start(int seed, string prefsFile)
    {
        Engine.Reset();
        PlayerPrefs.Load(prefsFile);
        UnityEngine.Random.InitState(seed);
        Engine.BuildList.Clear();
        Engine.BuildList.AddRange(Scenes);
        Engine.LoadNow(0);
    }

    /// <summary>Runs one command; false when it ends the run.</summary>
    public static bool Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words.FirstOrDefault())
        {
            case null: break;
            case "tap": Tap(arg); break;
            case "key":
                if (Enum.TryParse(arg, out KeyCode key) && key != KeyCode.None) Engine.Key(key);
                else Engine.Print("unknown key: " + arg);
                break;
            case "wait":
                if (float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float seconds)) Engine.Wait(seconds);
                else Engine.Print("wait takes a number of seconds");
                break;
            case "show": Show(); break;
            case "prefs": foreach (string pref in PlayerPrefs.Lines()) Engine.Print(pref); break;
            case "load":
                int index = int.TryParse(arg, out int n) ? n : Engine.BuildList.FindIndex(s => s.name == arg);
                if (index >= 0 && index < Engine.BuildList.Count) Engine.LoadNow(index);
                else Engine.Print("unknown scene: " + arg);
                break;
            case "quit": return false;
            default: Engine.Print("unknown command: " + words[0]); break;
        }
        return !Engine.QuitRequested;
    }

    /// <summary>Presses on the active object of that name at its screen point, for one frame.</summary>
    public static void Tap(string name)
    {
        GameObject target = GameObject.Find(name);
        if (target == null) { Engine.Print("no active object named " + name); return; }
        Vector3 point = UnityEngine.Camera.main.WorldToScreenPoint(target.transform.position);
        if (point.x < 0 || point.x > Screen.width || point.y < 0 || point.y > Screen.height) { Engine.Print(name + " is off the screen"); return; }
        Engine.Tap(point);
    }

    static void Show()
    {
        foreach (GameObject go in Engine.Objects())
        {
            int depth = 0;
            for (Transform t = go.transform.parent; t != null; t = t.parent) depth++;
            var sprite = go.GetComponent<SpriteRenderer>();
            var text = go.GetComponent<UnityEngine.UI.Text>();
            string what = sprite != null && sprite.enabled && sprite.sprite != null ? " [" + sprite.sprite.name + "]"
                : text != null && text.enabled && text.text != "" ? " \"" + text.text + "\"" : "";
            Engine.Print(new string(' ', 2 * depth) + go.name + what);
        }
        foreach (string label in Engine.Labels) Engine.Print("label: " + label);
    }
}
