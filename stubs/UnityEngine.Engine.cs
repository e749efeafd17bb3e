// Stand-in for the Unity engine's player loop: the build list of scenes, scene loading, the frame
// (Start, FixedUpdate, Update, coroutines, Invoke, OnGUI, end-of-frame destroys and loads) and the
// pointer and key input that the host program feeds in. Not part of Unity's API: the host calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame advances scaled time by this fixed step, unlike Unity, whose frame length
        /// follows the real frame rate. It equals Unity's default fixed timestep, so at timeScale 1
        /// each frame runs exactly one FixedUpdate.
        /// </summary>
        public const float FrameTime = 0.02f;
        /// <summary>The build list: index, scene name and the method that lays the scene out.</summary>
        public static readonly List<(string name, Action layout)> BuildList = new List<(string, Action)>();
        public static TextWriter Out = Console.Out;
        public static bool QuitRequested;
        public static readonly List<string> Labels = new List<string>();

        internal static int loadedLevel = -1;
        internal static long frame;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static int pendingLoad = -1;
        internal static bool loading;
        internal static double fixedTime;
        internal static Vector3? press;
        internal static KeyCode keyDown, keyUp;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Print(string text) => Out.WriteLine(text);

        /// <summary>Forgets every object, routine and input, as at a new start of the player.</summary>
        public static void Reset()
        {
            objects.Clear(); destroyQueue.Clear(); routines.Clear(); invokes.Clear(); Labels.Clear();
            loadedLevel = pendingLoad = -1; frame = 0; fixedTime = 0; QuitRequested = false;
            Time.clock = 0; Time.timeScale = 1; press = null; keyDown = keyUp = KeyCode.None;
            AudioListener.volume = 1;
        }

        /// <summary>Takes the object and its children out of the scene, as a prefab asset.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.inScene = false;
            foreach (Transform child in go.transform.children) Prefab(child.gameObject);
            return go;
        }

        /// <summary>Loads the scene now, as the player does at its start.</summary>
        public static void LoadNow(int index)
        {
            // Objects of the unloaded scene get OnDisable but never OnDestroy here, unlike Unity,
            // which calls OnDestroy on the awoken behaviours of a scene it unloads.
            foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.kept).ToList())
            {
                if (go.activeInHierarchy) Activate(go, false);
                Kill(go);
            }
            objects.RemoveAll(g => g.destroyed);
            loadedLevel = index;
            Print("[scene] " + index + " " + BuildList[index].name);
            loading = true;
            var before = new HashSet<GameObject>(objects);
            BuildList[index].layout();
            loading = false;
            foreach (GameObject go in objects.Where(g => !before.Contains(g) && g.transform.parent == null).ToList())
                if (go.activeInHierarchy) Activate(go, true);
        }

        internal static void Load(int index)
        {
            if (index < 0 || index >= BuildList.Count) Debug.LogError("Scene " + index + " couldn't be loaded: it is not in the build list");
            else pendingLoad = index;
        }

        internal static void Load(string name)
        {
            int index = BuildList.FindIndex(s => s.name == name);
            if (index < 0) Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not in the build list");
            else pendingLoad = index;
        }

        /// <summary>Presses the pointer at a screen point for one frame.</summary>
        public static void Tap(Vector3 screenPoint)
        {
            press = Input.mousePosition = screenPoint;
            Frame();
        }

        /// <summary>Holds the key down for one frame and releases it in the next.</summary>
        public static void Key(KeyCode key)
        {
            keyDown = key;
            Frame();
            Frame();
        }

        /// <summary>One frame of 0.02 s of scaled time.</summary>
        public static void Frame()
        {
            frame++;
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour b in live)
                if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
            fixedTime += FrameTime * Time.timeScale;
            while (fixedTime >= FrameTime - 1e-6)
            {
                fixedTime -= FrameTime;
                Time.deltaTime = FrameTime;
                foreach (MonoBehaviour b in live) if (b.started && Runs(b)) Call(b, "FixedUpdate");
            }
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.clock += Time.deltaTime;
            // LateUpdate is never called here, unlike Unity, which calls it on each running
            // behaviour after all Update calls of the frame.
            foreach (MonoBehaviour b in live) if (b.started && Runs(b)) Call(b, "Update");
            foreach (Coroutine r in routines.ToList())
            {
                if (r.done) continue;
                if (r.owner.IsDead || !r.owner.gameObject.activeInHierarchy) { r.done = true; continue; }
                if (r.frame < frame && (r.until < 0 || Time.clock + 1e-6 >= r.until)) Step(r);
            }
            routines.RemoveAll(r => r.done);
            foreach (var call in invokes.Where(i => Time.clock + 1e-6 >= i.at).ToList())
            {
                invokes.Remove(call);
                if (!call.owner.IsDead) Call(call.owner, call.method);
            }
            Labels.Clear();
            // OnGUI runs once per frame here, unlike Unity, which calls it more than once a frame,
            // at least for the layout and repaint events.
            foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "OnGUI");
            press = null;
            keyUp = keyDown;
            keyDown = KeyCode.None;
            foreach (Object o in destroyQueue.ToList())
            {
                // A destroyed object or component gets OnDisable but never OnDestroy here, unlike
                // Unity, which calls OnDestroy on each awoken MonoBehaviour it destroys.
                if (o is GameObject go) { if (go.activeInHierarchy) Activate(go, false); Kill(go); go.transform.parent = null; }
                else if (o is Component c) { if (c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy) Enable(b, false); c.destroyed = true; }
            }
            destroyQueue.Clear();
            objects.RemoveAll(g => g.destroyed);
            invokes.RemoveAll(i => i.owner.IsDead);
            if (pendingLoad >= 0) { int index = pendingLoad; pendingLoad = -1; LoadNow(index); }
        }

        /// <summary>Runs frames for that much scaled time at timeScale 1.</summary>
        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime) && !QuitRequested; i++) Frame();
        }

        /// <summary>The active objects of the scene, each followed by its active children.</summary>
        public static IEnumerable<GameObject> Objects() =>
            objects.Where(g => g.inScene && g.transform.parent == null && g.activeInHierarchy).SelectMany(Tree);

        static IEnumerable<GameObject> Tree(GameObject g) => g.activeInHierarchy
            ? new[] { g }.Concat(g.transform.children.SelectMany(c => Tree(c.gameObject))) : Enumerable.Empty<GameObject>();

        static List<MonoBehaviour> Live() => objects.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(Runs).ToList();

        static bool Runs(MonoBehaviour b) => !b.IsDead && b.enabled && b.awoken && b.gameObject.activeInHierarchy;

        static void Kill(GameObject go)
        {
            go.destroyed = true;
            foreach (Transform child in go.transform.children) Kill(child.gameObject);
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            MethodInfo m = null;
            for (Type t = type; m == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = m;
        }

        /// <summary>Calls the method, passing the value where it takes one.</summary>
        internal static object Invoke(MethodInfo m, object target, object value) =>
            m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null);

        static void Call(MonoBehaviour b, string message)
        {
            MethodInfo m = Method(b.GetType(), message);
            if (m == null) return;
            try
            {
                if (m.Invoke(b, null) is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + b.GetType().Name + "." + message);
            }
        }

        /// <summary>Awake and OnEnable, or OnDisable, for each behaviour of an object whose active state
        /// in the hierarchy changed, and of its active children. Nothing runs while a scene is laid out.</summary>
        internal static void Activate(GameObject go, bool active)
        {
            if (loading || !go.activeSelf || !go.inScene) return;
            if (!active) foreach (Coroutine r in routines.Where(r => r.owner.gameObject == go)) r.done = true;
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
            {
                if (active && b is MonoBehaviour mb && !mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
                if (b.enabled && !b.IsDead) Enable(b, active);
            }
            foreach (Transform child in go.transform.children.ToList()) Activate(child.gameObject, active);
        }

        internal static void Enable(Behaviour b, bool on)
        {
            if (loading || !b.gameObject.inScene) return;
            if (b is MonoBehaviour mb && (on || mb.awoken))
            {
                if (on && !mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
                Call(mb, on ? "OnEnable" : "OnDisable");
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Coroutine { owner = owner };
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return r;
            }
            r.stack.Push(routine);
            Step(r);
            if (!r.done) routines.Add(r);
            return r;
        }

        static void Step(Coroutine r)
        {
            r.frame = frame;
            while (r.stack.Count > 0)
            {
                IEnumerator top = r.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogError(e.GetType().Name + ": " + e.Message + " in a coroutine of " + r.owner.GetType().Name);
                    more = false;
                    r.stack.Clear();
                    break;
                }
                if (!more) { r.stack.Pop(); continue; }
                if (top.Current is IEnumerator inner) { r.stack.Push(inner); continue; }
                r.until = top.Current is WaitForSeconds w ? Time.clock + w.seconds : -1;
                return;
            }
            r.done = true;
        }
    }
}
