// Replacement for the iTween tween plug-in (no registry serves it), written from the game's calls:
// each call adds one tween to the target that moves, turns (euler degrees) or scales it, linearly,
// over "time" seconds, or at "speed" units a second when that is given. Keys: x, y, z, position,
// time, speed, loopType; others are taken and ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum LoopType
    {
        none,
        loop,
        pingPong
    }

    public enum EaseType
    {
        linear
    }

    enum Kind
    {
        Move,
        Rotate,
        Scale
    }

    Kind kind;
    bool[] axes;
    Vector3 from, to;
    float duration, elapsed;
    LoopType loopType;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Move, false);
    }

    // Jumps to the given values and tweens back to where the target was.
    public static void MoveFrom(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Move, true);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Rotate, false);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Scale, false);
    }

    static void Launch(GameObject target, Hashtable args, Kind kind, bool backwards)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        Vector3 now = tween.Value;
        bool all = args.Contains("position");
        Vector3 given = all ? (Vector3)args["position"] : new Vector3(Number(args, "x", now.x), Number(args, "y", now.y), Number(args, "z", now.z));
        tween.axes = new[] { all || args.Contains("x"), all || args.Contains("y"), all || args.Contains("z") };
        tween.from = backwards ? given : now;
        tween.to = backwards ? now : given;
        Vector3 d = given - now;
        float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        tween.duration = args.Contains("speed") ? distance / Number(args, "speed", 1f) : Number(args, "time", 1f);
        tween.loopType = args.Contains("loopType") ? (LoopType)args["loopType"] : LoopType.none;
        if (backwards)
        {
            tween.Set(0f);
        }
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    Vector3 Value
    {
        get { return kind == Kind.Move ? transform.position : kind == Kind.Rotate ? transform.eulerAngles : transform.localScale; }
        set
        {
            if (kind == Kind.Move)
            {
                transform.position = value;
            }
            else if (kind == Kind.Rotate)
            {
                transform.eulerAngles = value;
            }
            else
            {
                transform.localScale = value;
            }
        }
    }

    // Only the axes the call named are written.
    void Set(float t)
    {
        Vector3 v = Value;
        if (axes[0]) v.x = from.x + (to.x - from.x) * t;
        if (axes[1]) v.y = from.y + (to.y - from.y) * t;
        if (axes[2]) v.z = from.z + (to.z - from.z) * t;
        Value = v;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float cycles = duration > 0f ? elapsed / duration : 1f;
        if (loopType == LoopType.none)
        {
            Set(Math.Min(cycles, 1f));
            if (cycles >= 1f)
            {
                Destroy(this);
            }
        }
        else if (loopType == LoopType.loop)
        {
            Set(duration > 0f ? cycles % 1f : 1f);
        }
        else
        {
            float leg = duration > 0f ? cycles % 2f : 1f;
            Set(leg <= 1f ? leg : 2f - leg);
        }
    }
}
