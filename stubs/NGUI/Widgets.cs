// Stands in for NGUI's panels and widgets (Tasharen Entertainment's UI kit): the state the game sets on
// them (sprite names, label text, alpha, the clip offset) and the grid's layout of its children.
using UnityEngine;

/// <summary>What UIPanel and the widgets share: an alpha kept within 0..1 (TweenAlpha drives it).</summary>
public class UIRect : MonoBehaviour
{
    float mAlpha = 1f;
    public float alpha { get => mAlpha; set => mAlpha = Mathf.Clamp01(value); }
}

public class UIPanel : UIRect
{
    /// <summary>How far the clipped content has scrolled (a scroll view moves it).</summary>
    public Vector2 clipOffset;
    /// <summary>The size of the clipped region.</summary>
    public Vector2 GetViewSize() => new Vector2(1280f, 720f);
}

public class UISprite : UIRect
{
    public string spriteName;
}

public class UILabel : UIRect
{
    public string text;
}

/// <summary>Keeps a widget pinned to a screen side; the game only removes these.</summary>
public class UIAnchor : MonoBehaviour { }

/// <summary>Marks a camera that renders and takes input for NGUI.</summary>
public class UICamera : MonoBehaviour { }

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }
    public Arrangement arrangement;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    /// <summary>Places the active children in child order, one cell apart: along +x, or down -y when
    /// vertical. Each keeps its z.</summary>
    public void Reposition()
    {
        int k = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform c = transform.GetChild(i);
            if (!c.gameObject.activeSelf) continue;
            c.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(k * cellWidth, 0f, c.localPosition.z)
                : new Vector3(0f, -k * cellHeight, c.localPosition.z);
            k++;
        }
    }
}
