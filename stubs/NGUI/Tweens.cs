// Stands in for NGUI's tweeners (Tasharen Entertainment's UI kit): TweenAlpha, TweenPosition and TweenScale
// play once from `from` to `to` over `duration` (real time), advanced by UnityEngine.Engine.Tick while enabled.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    static readonly List<UITweener> all = new List<UITweener>();

    static UITweener()
    {
        Engine.Tick += StepAll;
        Engine.Resetting += all.Clear;
    }

    public float duration = 1f;
    double factor; // 0 at `from`, 1 at `to`; a double so that n frames of duration/n reach 1

    protected UITweener() { all.Add(this); }

    /// <summary>Being enabled plays the tween, from the beginning again if it had finished.</summary>
    void OnEnable()
    {
        if (factor >= 1) factor = 0;
    }

    /// <summary>Goes back to `from` and shows it.</summary>
    public void ResetToBeginning()
    {
        factor = 0;
        Sample(0f);
    }

    public void PlayForward()
    {
        if (factor >= 1) factor = 0;
        enabled = true;
    }

    /// <summary>Shows the value at fraction f of the way from `from` to `to`.</summary>
    protected abstract void Sample(float f);

    // NGUI's tweeners run in real time by default, so a paused game (timeScale 0) still fades its panels.
    static void StepAll()
    {
        float dt = Time.unscaledDeltaTime;
        foreach (UITweener t in all.ToArray())
        {
            if (t == null) { all.RemoveAll(x => ReferenceEquals(x, t)); continue; }
            if (!t.enabled || !t.gameObject.activeInHierarchy) continue;
            t.factor = t.duration > 0f ? Math.Min(t.factor + (double)dt / t.duration, 1.0) : 1.0;
            t.Sample((float)t.factor);
            if (t.factor >= 1) t.enabled = false;
        }
    }
}

/// <summary>Fades the UIPanel or widget on its object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void Sample(float f)
    {
        UIRect r = GetComponent<UIRect>();
        if (r != null) r.alpha = Mathf.Lerp(from, to, f);
    }
}

/// <summary>Moves its object's local position.</summary>
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float f) => transform.localPosition = Vector3.Lerp(from, to, f);
}

/// <summary>Scales its object's local scale.</summary>
public class TweenScale : UITweener
{
    public Vector3 from = new Vector3(1f, 1f, 1f);
    public Vector3 to = new Vector3(1f, 1f, 1f);

    protected override void Sample(float f) => transform.localScale = Vector3.Lerp(from, to, f);
}
