// Stand-in for the iTween tweening package: MoveTo, ScaleTo, RotateTo, RotateBy, Stop and Hash.
// Each tween is a component on its object that moves, scales or rotates it frame by frame in
// scaled time. A new tween of the same kind on an object replaces the one running there.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce, easeInOutBack }
    public enum LoopType { none, loop, pingPong }
    enum Kind { Move, Scale, Rotate }

    Kind kind;
    bool by, local, begun, done;
    Hashtable args;
    float time, delay, elapsed;
    EaseType ease;
    LoopType loop;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        // An odd number of arguments drops the last key without a word in this stub, whereas
        // iTween's Hash logs an error and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Move, false);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale, false);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate, false);
    /// <summary>Turns by the given amounts of whole turns, at speed degrees a second.</summary>
    public static void RotateBy(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate, true);

    public static void Stop(GameObject target)
    {
        foreach (iTween t in target.components.OfType<iTween>().Where(t => !t.done)) t.End();
    }

    static void Launch(GameObject target, Hashtable args, Kind kind, bool by)
    {
        foreach (iTween old in target.components.OfType<iTween>().Where(t => !t.done && t.kind == kind)) old.End();
        iTween t = target.AddComponent<iTween>();
        t.kind = kind;
        t.by = by;
        t.args = args;
        t.local = args["islocal"] is true;
        t.delay = Number(args, "delay", 0);
        // Only EaseType and LoopType values are read here, so a name given as a string falls back
        // to linear with no loop; iTween also accepts these names as strings and has many more
        // ease curves than the three in this stub.
        t.ease = args["easetype"] is EaseType e ? e : EaseType.linear;
        t.loop = args["looptype"] is LoopType l ? l : LoopType.none;
    }

    static float Number(Hashtable args, string key, float fallback) => args[key] == null ? fallback : Convert.ToSingle(args[key]);

    void End()
    {
        done = true;
        Destroy(this);
    }

    Vector3 Current() => kind == Kind.Move ? (local ? transform.localPosition : transform.position)
        : kind == Kind.Scale ? transform.localScale : transform.eulerAngles;

    void Apply(Vector3 v)
    {
        if (kind == Kind.Scale) transform.localScale = v;
        else if (kind == Kind.Rotate) transform.eulerAngles = v;
        else if (local) transform.localPosition = v;
        else transform.position = v;
    }

    void Begin()
    {
        begun = true;
        from = Current();
        Vector3 start = args["position"] is Vector3 p ? p : by ? new Vector3() : from;
        to = new Vector3(Number(args, "x", start.x), Number(args, "y", start.y), Number(args, "z", start.z));
        if (by) to = new Vector3(from.x + to.x * 360, from.y + to.y * 360, from.z + to.z * 360);
        Vector3 d = to - from;
        float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        time = args["time"] != null ? Number(args, "time", 1) : args["speed"] != null ? distance / Number(args, "speed", 1) : 1;
    }

    void Update()
    {
        if (done) return;
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!begun) Begin();
        float t = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
        float k = Ease(t);
        Apply(new Vector3(from.x + (to.x - from.x) * k, from.y + (to.y - from.y) * k, from.z + (to.z - from.z) * k));
        if (t < 1) return;
        if (loop == LoopType.none) End();
        else
        {
            elapsed = delay;
            if (loop == LoopType.pingPong) (from, to) = (to, from);
        }
    }

    float Ease(float t)
    {
        if (ease == EaseType.easeOutBounce)
        {
            if (t < 1 / 2.75f) return 7.5625f * t * t;
            if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
            if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
            t -= 2.625f / 2.75f;
            return 7.5625f * t * t + 0.984375f;
        }
        if (ease == EaseType.easeInOutBack)
        {
            const float s = 1.70158f * 1.525f;
            t *= 2;
            if (t < 1) return 0.5f * (t * t * ((s + 1) * t - s));
            t -= 2;
            return 0.5f * (t * t * ((s + 1) * t + s) + 2);
        }
        return t;
    }
}
