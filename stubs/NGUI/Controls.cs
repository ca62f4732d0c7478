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

public class UIScrollView : MonoBehaviour
{
    public UIProgressBar horizontalScrollBar;
}
