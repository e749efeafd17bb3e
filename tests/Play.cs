// Test helper: a fresh start of the host (fresh PlayerPrefs, fixed seed, the game's statics as at
// a new start of the program), with the commands a player types and what the run printed.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
    readonly StringWriter output = new StringWriter();
    public readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    /// <summary>The game's statics as the program starts; objects among them are made anew.</summary>
    static readonly (FieldInfo, object)[] Initial = typeof(ShopCart).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    public Play(int seed = 1, params (string key, int value)[] prefs)
    {
        foreach (var (field, value) in Initial)
            field.SetValue(null, value is string || value?.GetType().GetConstructor(Type.EmptyTypes) == null ? value : Activator.CreateInstance(value.GetType()));
        File.WriteAllLines(PrefsFile, prefs.Select(p => p.key + "\tint\t" + p.value));
        Engine.Out = output;
        Host.Start(seed, PrefsFile);
    }

    /// <summary>Runs the commands, one a line, as typed at the host.</summary>
    public Play Do(params string[] commands)
    {
        foreach (string command in commands) Host.Run(command);
        return this;
    }

    public string Output => output.ToString();
    public string Scene => Application.loadedLevelName;
    public static GameObject Find(string name) => GameObject.Find(name);
}

public static class PlayExtensions
{
    /// <summary>Waits in steps of 0.1 s until the condition holds, for at most the given time.</summary>
    public static bool WaitFor(this Play play, Func<bool> condition, float seconds = 10)
    {
        for (float t = 0; t < seconds && !condition(); t += 0.1f) play.Do("wait 0.1");
        return condition();
    }

    public static GameObject Named(string prefix) => Engine.Objects().FirstOrDefault(g => g.name.StartsWith(prefix));
}
