// Stand-in for NGUI, the UI library that the panels are written for; it can't be had here. Only
// the members that the game calls: widgets hold their values, the grid lays out its children, the
// event listener holds a click handler. Nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot
    {
        Left,
        Center,
        Right,
    }

    public int width;
    public Color color;
    public Pivot rawPivot;
}

public class UILabel : UIWidget
{
    public string text;
    public int fontSize;
}

public class UISprite : UIWidget
{
    public string spriteName;
}

/// <summary>
/// Lays its children out at (i * cellWidth, -i * cellHeight).
/// </summary>
public class UIGrid : MonoBehaviour
{
    public float cellWidth;
    public float cellHeight;
    public bool repositionNow;

    public bool RemoveChild(Transform t)
    {
        if (t.parent != transform)
        {
            return false;
        }
        t.parent = null;
        Reposition();
        return true;
    }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    void Reposition()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).localPosition = new Vector3(i * cellWidth, -i * cellHeight, 0);
        }
    }
}

public class UIPanel : MonoBehaviour
{
    public float width;
    public Vector2 clipOffset;
}

public class UIScrollView : MonoBehaviour
{
    public UIPanel panel
    {
        get { return GetComponent<UIPanel>(); }
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go)
    {
        return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
    }
}
