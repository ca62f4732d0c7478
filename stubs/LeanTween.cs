// Stands in for LeanTween (Dented Pixel's tween library): tweens of a GameObject's transform and delayed
// calls, advanced once per frame step in scaled time by UnityEngine.Engine.Tick.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Easing curves: the two that the game names.</summary>
public enum LeanTweenType
{
    linear,
    easeInCirc,
}

internal enum LTProp { Call, Position, LocalPosition, Scale, Rotation }

/// <summary>One tween. Each is a fresh object, so setters on a finished one change nothing.</summary>
public class LTDescr
{
    internal readonly GameObject go;
    internal bool done;
    readonly LTProp prop;
    readonly int axis; // -1 for all axes, else 0, 1 or 2
    readonly Vector3 to;
    readonly float time;
    Vector3 from;
    bool hasFrom, started, onCompleteOnStart;
    float delay;
    double passed; // summed in double so that n frames of 1/n s end the tween on frame n
    int loops = 1; // runs left; -1 repeats forever
    LeanTweenType ease;
    Action onComplete;

    public int id { get; }

    internal LTDescr(int id, GameObject go, LTProp prop, int axis, Vector3 to, float time)
    {
        this.id = id; this.go = go; this.prop = prop; this.axis = axis; this.to = to; this.time = time;
    }

    public LTDescr setFrom(Vector3 from) { this.from = from; hasFrom = true; return this; }
    public LTDescr setFrom(float from) => setFrom(new Vector3(from, from, from));
    public LTDescr setDelay(float delay) { this.delay = delay; return this; }
    public LTDescr setEase(LeanTweenType ease) { this.ease = ease; return this; }
    public LTDescr setRepeat(int repeat) { loops = repeat; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
    public LTDescr setOnCompleteOnStart(bool onStart) { onCompleteOnStart = onStart; return this; }

    Vector3 Get()
    {
        Transform t = go.transform;
        switch (prop)
        {
            case LTProp.Position: return t.position;
            case LTProp.LocalPosition: return t.localPosition;
            case LTProp.Scale: return t.localScale;
            case LTProp.Rotation: return t.eulerAngles;
            default: return Vector3.zero;
        }
    }

    void Set(Vector3 v)
    {
        Transform t = go.transform;
        if (axis >= 0)
        {
            Vector3 c = Get();
            v = new Vector3(axis == 0 ? v.x : c.x, axis == 1 ? v.y : c.y, axis == 2 ? v.z : c.z);
        }
        switch (prop)
        {
            case LTProp.Position: t.position = v; break;
            case LTProp.LocalPosition: t.localPosition = v; break;
            case LTProp.Scale: t.localScale = v; break;
            case LTProp.Rotation: t.eulerAngles = v; break;
        }
    }

    internal void End() { done = true; LeanTween.Forget(this); }

    /// <summary>Advances by dt seconds: waits out the delay, then runs each loop from `from` to `to`.</summary>
    internal void Step(float dt)
    {
        if (go == null) { End(); return; } // its object was destroyed: stop without a callback
        passed += dt;
        if (passed < delay) return;
        if (!started)
        {
            started = true;
            if (!hasFrom) from = Get();
            if (onCompleteOnStart) onComplete?.Invoke();
            if (done) return;
        }
        float r = time > 0f ? (float)Math.Min((passed - delay) / time, 1.0) : 1f;
        if (prop != LTProp.Call) Set(from + (to - from) * LeanTween.Ease(ease, r));
        if (r < 1f) return;
        if (loops > 0) loops--;
        if (loops != 0)
        {
            passed -= time;
            if (onCompleteOnStart) onComplete?.Invoke();
            return;
        }
        End();
        if (!onCompleteOnStart) onComplete?.Invoke();
    }
}

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();
    static readonly Dictionary<int, LTDescr> live = new Dictionary<int, LTDescr>();
    static int lastId;

    static LeanTween()
    {
        Engine.Tick += Update;
        Engine.Resetting += () => { tweens.Clear(); live.Clear(); lastId = 0; };
    }

    static LTDescr Add(GameObject go, LTProp prop, int axis, Vector3 to, float time)
    {
        var d = new LTDescr(++lastId, go, prop, axis, to, time);
        tweens.Add(d);
        live[d.id] = d;
        return d;
    }

    internal static void Forget(LTDescr d) => live.Remove(d.id);

    static Vector3 V(float f) => new Vector3(f, f, f);

    public static LTDescr move(GameObject go, Vector3 to, float time) => Add(go, LTProp.Position, -1, to, time);
    public static LTDescr moveX(GameObject go, float to, float time) => Add(go, LTProp.Position, 0, V(to), time);
    public static LTDescr moveY(GameObject go, float to, float time) => Add(go, LTProp.Position, 1, V(to), time);
    public static LTDescr moveZ(GameObject go, float to, float time) => Add(go, LTProp.Position, 2, V(to), time);
    public static LTDescr moveLocal(GameObject go, Vector3 to, float time) => Add(go, LTProp.LocalPosition, -1, to, time);
    public static LTDescr moveLocalX(GameObject go, float to, float time) => Add(go, LTProp.LocalPosition, 0, V(to), time);
    public static LTDescr moveLocalY(GameObject go, float to, float time) => Add(go, LTProp.LocalPosition, 1, V(to), time);
    public static LTDescr moveLocalZ(GameObject go, float to, float time) => Add(go, LTProp.LocalPosition, 2, V(to), time);
    public static LTDescr scale(GameObject go, Vector3 to, float time) => Add(go, LTProp.Scale, -1, to, time);
    /// <summary>Tweens the world Euler angles, so 720 on x turns twice.</summary>
    public static LTDescr rotate(GameObject go, Vector3 to, float time) => Add(go, LTProp.Rotation, -1, to, time);
    public static LTDescr rotateX(GameObject go, float to, float time) => Add(go, LTProp.Rotation, 0, V(to), time);

    /// <summary>Calls back after `time` seconds (at once and each loop with setOnCompleteOnStart).</summary>
    public static LTDescr delayedCall(GameObject go, float time, Action callback) =>
        Add(go, LTProp.Call, -1, Vector3.zero, time).setOnComplete(callback);

    /// <summary>Stops every tween of the object, without callbacks.</summary>
    public static void cancel(GameObject go)
    {
        foreach (LTDescr d in tweens)
            if (!d.done && ReferenceEquals(d.go, go)) d.End();
    }

    /// <summary>The running tween with that id, or null once it has ended or been cancelled.</summary>
    public static LTDescr descr(int id) => live.TryGetValue(id, out LTDescr d) ? d : null;

    static void Update()
    {
        float dt = Time.deltaTime;
        foreach (LTDescr d in tweens.ToArray())
        {
            if (d.done) continue;
            try { d.Step(dt); }
            catch (Exception e) { Engine.error("LeanTween callback: " + e); } // logged, as Unity would
        }
        tweens.RemoveAll(d => d.done);
    }

    /// <summary>The eased fraction for t in 0..1.</summary>
    internal static float Ease(LeanTweenType type, float t) =>
        type == LeanTweenType.easeInCirc ? 1f - MathF.Sqrt(1f - t * t) : t;
}
