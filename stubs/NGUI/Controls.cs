// Stands in for NGUI's controls (Tasharen Entertainment's UI kit): buttons, progress and scroll bars and
// the scroll view, holding the state the game reads and sets.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    /// <summary>Whether the button takes clicks. Its collider carries the state; without one, the
    /// component's own enabled flag does.</summary>
    public bool isEnabled
    {
        get { Collider c = GetComponent<Collider>(); return enabled && (c == null || c.enabled); }
        set { Collider c = GetComponent<Collider>(); if (c != null) c.enabled = value; else enabled = value; }
    }
}

/// <summary>Sends a message on click; the game only turns these off and on.</summary>
public class UIButtonMessage : MonoBehaviour { }

public class UIProgressBar : MonoBehaviour
{
    float mValue = 1f;
    /// <summary>The fill, kept within 0..1.</summary>
    public float value { get => mValue; set => mValue = Mathf.Clamp01(value); }
}

public class UIScrollBar : UIProgressBar { }

/// <summary>While enabled, a held touch drags the content along the view's movement: the panel moves with the
/// finger, one screen pixel to a unit, and its clip offset moves the other way, as NGUI's drag does.</summary>
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted }
    public Movement movement = Movement.Horizontal;
    public UIProgressBar horizontalScrollBar;
    Vector2? last;

    void Update()
    {
        Vector2? now = Input.touchCount > 0 ? Input.GetTouch(0).position : null;
        if (now != null && last != null)
        {
            Vector2 d = now.Value - last.Value;
            if (movement == Movement.Horizontal) d.y = 0f;
            if (movement == Movement.Vertical) d.x = 0f;
            transform.localPosition += (Vector3)d;
            UIPanel panel = GetComponent<UIPanel>();
            if (panel != null) panel.clipOffset -= d;
        }
        last = now;
    }

    void OnDisable() { last = null; }
}
