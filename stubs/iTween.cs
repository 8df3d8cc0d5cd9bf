// A small working replacement for iTween, written for this project from what the scripts ask of it:
// MoveTo, ScaleTo, RotateTo, FadeTo and Stop, with time or speed, delay, easing, loops and
// oncomplete. A tween is a component on the object that moves it a little each frame, on scaled time.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutSine, easeInOutSine, easeOutBack, easeOutElastic }
    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Scale, Rotate, Fade }

    Kind kind;
    Hashtable args;
    bool stopped, running, local;
    float time, delay, elapsed;
    EaseType ease;
    LoopType loop;
    Vector3 from, to;

    public static Hashtable Hash(params object[] pairs)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        // An unpaired last item is dropped without a message, where iTween logs an error and
        // returns null for an odd count.
        for (int i = 0; i + 1 < pairs.Length; i += 2) table[(string)pairs[i]] = pairs[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }
    public static void FadeTo(GameObject target, float alpha, float time) { Launch(target, Kind.Fade, Hash("alpha", alpha, "time", time)); }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>().ToArray()) tween.Halt();
    }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.local = args.ContainsKey("islocal") && (bool)args["islocal"];
        tween.time = Number(args, "time", 1);
        tween.delay = Number(args, "delay", 0);
        tween.ease = args.ContainsKey("easetype") ? (EaseType)Enum.Parse(typeof(EaseType), args["easetype"].ToString(), true) : EaseType.linear;
        tween.loop = args.ContainsKey("looptype") ? (LoopType)Enum.Parse(typeof(LoopType), args["looptype"].ToString(), true) : LoopType.none;
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    void Halt()
    {
        stopped = true;
        Destroy(this);
    }

    /// <summary>
    /// When it starts, a new tween replaces one of the same kind running on the object; the same
    /// tween asked for again leaves the running one alone.
    /// </summary>
    void Start()
    {
        if (stopped) return;
        foreach (iTween old in gameObject.components.OfType<iTween>().Where(t => t != this && t.kind == kind && !t.stopped).ToArray())
        {
            if (old.args.Count == args.Count && args.Keys.Cast<string>().All(k => Equals(old.args[k], args[k]))) Halt();
            else old.Halt();
        }
    }

    void Update()
    {
        if (stopped) return;
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!running)
        {
            running = true;
            Begin();
        }
        float t = time <= 0 ? 1 : Mathf.Clamp((elapsed - delay) / time, 0, 1);
        // Euler angles are blended straight from one value to the other, so a rotate from 350 to
        // 10 degrees turns back through 180, where iTween turns the shorter way round.
        Apply(Vector3.Lerp(from, to, Ease(t)));
        if (t < 1) return;
        if (loop == LoopType.none)
        {
            Halt();
            // Only a tween without a loop sends oncomplete here, where iTween also sends it at the
            // end of every pass of a looping tween.
            if (args.ContainsKey("oncomplete"))
            {
                GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
                target.SendMessage((string)args["oncomplete"], SendMessageOptions.DontRequireReceiver);
            }
            return;
        }
        elapsed -= time;
        if (loop == LoopType.pingPong)
        {
            Vector3 swap = from;
            from = to;
            to = swap;
        }
        else Apply(from);
    }

    void Begin()
    {
        from = Current();
        to = from;
        if (args.ContainsKey("position")) to = (Vector3)args["position"];
        if (args.ContainsKey("x")) to.x = Number(args, "x", 0);
        if (args.ContainsKey("y")) to.y = Number(args, "y", 0);
        if (args.ContainsKey("z")) to.z = Number(args, "z", 0);
        if (args.ContainsKey("alpha")) to.x = Number(args, "alpha", 0);
        if (args.ContainsKey("speed")) time = Vector3.Distance(from, to) / Number(args, "speed", 1);
    }

    Vector3 Current()
    {
        switch (kind)
        {
            case Kind.Move: return local ? transform.localPosition : transform.position;
            case Kind.Scale: return transform.localScale;
            case Kind.Rotate: return local ? transform.localEulerAngles : transform.eulerAngles;
        }
        Renderer renderer = GetComponentsInChildren<Renderer>().FirstOrDefault();
        return new Vector3(renderer == null ? 1 : renderer.materials[0].color.a, 0, 0);
    }

    void Apply(Vector3 value)
    {
        if (kind == Kind.Move && local) transform.localPosition = value;
        else if (kind == Kind.Move) transform.position = value;
        else if (kind == Kind.Scale) transform.localScale = value;
        else if (kind == Kind.Rotate && local) transform.localEulerAngles = value;
        else if (kind == Kind.Rotate) transform.eulerAngles = value;
        else
        {
            foreach (Renderer renderer in GetComponentsInChildren<Renderer>())
            {
                foreach (Material material in renderer.materials) material.color.a = value.x;
            }
        }
    }

    /// <summary>
    /// The easing curves: how far along the way the value is at a share t of the time.
    /// </summary>
    float Ease(float t)
    {
        switch (ease)
        {
            case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeInOutSine: return (float)(1 - Math.Cos(t * Math.PI)) / 2;
            case EaseType.easeOutBack:
                float u = t - 1;
                return u * u * (2.70158f * u + 1.70158f) + 1;
            case EaseType.easeOutElastic:
                if (t <= 0 || t >= 1) return t;
                return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
        }
        return t;
    }
}
