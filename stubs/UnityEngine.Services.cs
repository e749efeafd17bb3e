// Stand-in for the Unity engine's static services that the game's scripts call: Time, Input,
// Screen, Camera, PlayerPrefs, Random, Mathf, Debug, Application, GUI, Resources, AudioListener and
// SceneManager. Output that a device would show goes to Engine.Out as text.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static double clock;
        public static float time => (float)clock;
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.press != null;
        public static int touchCount => Engine.press == null ? 0 : 1;
        public static Touch GetTouch(int index) => new Touch { phase = TouchPhase.Began, position = Engine.press.Value };
        /// <summary>A key is held for one frame only, so it goes down in the frame it is held.</summary>
        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && Engine.keyDown == key;
        public static bool GetKeyUp(KeyCode key) => key != KeyCode.None && Engine.keyUp == key;
    }

    public static class Screen
    {
        public static int width => 800;
        public static int height => 480;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    /// <summary>An orthographic camera of half-height 5 world units.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = (float)Screen.width / Screen.height;
        public static Camera main => Engine.objects.Where(g => g.inScene && g.activeInHierarchy)
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / (orthographicSize * aspect) * Screen.width / 2 + Screen.width / 2f,
                (p.y - c.y) / orthographicSize * Screen.height / 2 + Screen.height / 2f, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - Screen.width / 2f) / (Screen.width / 2f) * orthographicSize * aspect + c.x,
                (p.y - Screen.height / 2f) / (Screen.height / 2f) * orthographicSize + c.y, p.z + c.z);
        }
    }

    /// <summary>Kept in memory; Save and the end of the run write them to File, which the host names.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static string File;

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static IEnumerable<string> Lines() => values.OrderBy(p => p.Key).Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value);

        public static void Save()
        {
            if (File != null) System.IO.File.WriteAllLines(File, Lines());
        }

        /// <summary>Reads the prefs back from a file, if there is one.</summary>
        public static void Load(string file)
        {
            File = file;
            values.Clear();
            if (!System.IO.File.Exists(file)) return;
            foreach (string[] f in System.IO.File.ReadAllLines(file).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                values[f[0]] = f[1] == "int" ? int.Parse(f[2]) : f[2];
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) => generator = new System.Random(seed);
        /// <summary>max excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
        /// <summary>max included.</summary>
        public static float Range(float min, float max) => min + (float)(generator.Next(0, 1 << 24) / (double)((1 << 24) - 1)) * (max - min);
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)System.Math.Floor(f);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("[log] " + message);
        public static void LogError(object message) => Engine.Print("[error] " + message);
    }

    public static class Application
    {
        public static int loadedLevel => Engine.loadedLevel;
        public static string loadedLevelName => Engine.BuildList[Engine.loadedLevel].name;
        public static void LoadLevel(int index) => Engine.Load(index);
        public static void OpenURL(string url) => Engine.Print("[url] " + url);
        public static void Quit()
        {
            Engine.Print("[quit]");
            Engine.QuitRequested = true;
        }
    }

    /// <summary>Keeps the labels drawn in the current frame for the host to show.</summary>
    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) => Engine.Labels.Add(text);
    }

    public static class Resources
    {
        /// <summary>A blank placeholder clip named by its path.</summary>
        public static Object Load(string path, System.Type type) => type == typeof(AudioClip) ? new AudioClip(path) : null;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.Load(sceneBuildIndex);
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);
    }
}
