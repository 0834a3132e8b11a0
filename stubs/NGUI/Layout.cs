// Stand-in for NGUI's layout (not NGUI itself): scroll views, grids, tables and wrap contents keep
// their settings and place their children as NGUI does, so that bounds and the rows' callbacks
// (onInitializeItem) are what the program expects; nothing is drawn and no drag ever happens, so
// the drag notifications never fire.
using System;
using System.Collections.Generic;
using UnityEngine;

[StandIn]
[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    public float momentumAmount = 35f;
    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onMomentumMove;
    public OnDragNotification onStoppedMoving;

    UIPanel mPanel;
    bool mHasStart;
    Vector3 mStartPos;
    Vector2 mStartClip;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null) mPanel = GetComponent<UIPanel>();
            if (!mHasStart) { mHasStart = true; mStartPos = transform.localPosition; mStartClip = mPanel.clipOffset; }
            return mPanel;
        }
    }

    void Awake() { UIPanel p = panel; }

    // The bounds of the content, in the scroll view's space.
    public Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }

    // Bounds are worked out anew on each read.
    public void InvalidateBounds() { }

    // No scroll bars are drawn.
    public void UpdateScrollbars(bool recalculateBounds) { }

    // Moves the content back to where it started.
    public void ResetPosition()
    {
        UIPanel p = panel;
        transform.localPosition = mStartPos;
        p.clipOffset = mStartClip;
    }

    // Moves the content by the offset, the clip region the other way.
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        Vector2 co = panel.clipOffset;
        panel.clipOffset = new Vector2(co.x - relative.x, co.y - relative.y);
    }

    // A turn of the mouse wheel (positive: up), applied at once instead of over the next frames.
    public void Scroll(float delta)
    {
        if (!enabled || !gameObject.activeInHierarchy) return;
        float d = delta * 0.25f * momentumAmount;
        if (movement == Movement.Horizontal) MoveRelative(new Vector3(d, 0f, 0f));
        else if (movement != Movement.Custom) MoveRelative(new Vector3(0f, -d, 0f));
    }
}

// Passes drags on its object to the scroll view: no drag happens here.
[StandIn]
public class UIDragScrollView : MonoBehaviour { }

// Added while a panel springs back after a drag: no drag happens here, so none is ever added.
public class SpringPanel : MonoBehaviour { }

// Added while a widget springs to a place after a drag: none is ever added here.
public class SpringPosition : MonoBehaviour { }

// Places the children on a grid of cells in a row, in the order of the hierarchy.
[StandIn]
public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    bool mReposition;

    // Set: the grid is placed again in the next frame.
    public bool repositionNow { set { if (value) mReposition = true; } }

    public static int SortHorizontal(Transform a, Transform b) { return a.localPosition.x.CompareTo(b.localPosition.x); }

    public static int SortVertical(Transform a, Transform b) { return b.localPosition.y.CompareTo(a.localPosition.y); }

    void Start() { Reposition(); }

    void Update() { if (mReposition) Reposition(); }

    public void Reposition()
    {
        mReposition = false;
        int i = 0;
        foreach (Transform t in transform)
        {
            if (!t.gameObject.activeSelf) continue;
            t.localPosition = new Vector3(i++ * cellWidth, 0f, t.localPosition.z);
        }
    }
}

// Places the children one under another (direction Down) or one above another (Up), each by the
// size of its widgets, in the order that sorting says.
[StandIn]
public class UITable : MonoBehaviour
{
    public enum Direction { Down, Up }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot cellAlignment = UIWidget.Pivot.TopLeft;
    public bool hideInactive = true;
    public Vector2 padding = Vector2.zero;
    public Comparison<Transform> onCustomSort;

    bool mReposition;

    // Set: the table is placed again in the next frame.
    public bool repositionNow { set { if (value) mReposition = true; } }

    // The program's second request flag for the same: served the same way.
    public bool repositionNow2 { set { if (value) mReposition = true; } }

    void Start() { Reposition(); }

    void LateUpdate() { if (mReposition) Reposition(); }

    public virtual void Reposition()
    {
        mReposition = false;
        var list = new List<Transform>();
        foreach (Transform t in transform)
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal) list.Sort(UIGrid.SortHorizontal);
        else if (sorting == Sorting.Vertical) list.Sort(UIGrid.SortVertical);
        else if (sorting == Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
        float y = 0f;
        foreach (Transform t in list)
        {
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t, t);
            float h = b.size.y + padding.y * 2f;
            float top = direction == Direction.Down ? y : y + h;
            t.localPosition = new Vector3(padding.x - b.min.x, top - padding.y - b.max.y, t.localPosition.z);
            y += direction == Direction.Down ? -h : h;
        }
    }
}

// A list of reused rows under a scroll view: the rows are placed itemSize apart, and each row is
// handed to onInitializeItem with its slot and its index in the data.
[StandIn]
public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    public bool cullContent = true;
    public int minIndex;
    public int maxIndex;
    public OnInitializeItem onInitializeItem;

    protected Transform mTrans;
    protected UIPanel mPanel;
    protected UIScrollView mScroll;
    protected bool mHorizontal;
    protected bool mFirstTime = true;
    // The rows, in the order of their place along the scroll direction (the program reads them).
    public List<Transform> mChildren = new List<Transform>();
    // The panel's place and clip offset when the list started: RestScrollPos goes back to them.
    protected Vector3 mPanelFirstPos;
    protected Vector2 mPanelFirstClip;

    public virtual void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
        if (mScroll != null) mScroll.GetComponent<UIPanel>().onClipMove = OnMove;
        mFirstTime = false;
        if (mPanel != null) { mPanelFirstPos = mPanel.transform.localPosition; mPanelFirstClip = mPanel.clipOffset; }
    }

    protected virtual void OnMove(UIPanel panel) { WrapContent(); }

    // Takes the rows in the order of their place along the scroll direction and lays them out.
    public void SortBasedOnScrollMovement()
    {
        if (!CacheScrollView()) return;
        mChildren.Clear();
        foreach (Transform t in mTrans) mChildren.Add(t);
        mChildren.Sort(mHorizontal ? (Comparison<Transform>)UIGrid.SortHorizontal : UIGrid.SortVertical);
        for (int i = 0; i < mChildren.Count; i++)
            mChildren[i].localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
    }

    // Finds the panel and scroll view above; false unless the scroll view moves one way.
    protected bool CacheScrollView()
    {
        mTrans = transform;
        mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
        mScroll = mPanel != null ? FirstOf<UIScrollView>(mPanel.gameObject) : null;
        if (mScroll == null) return false;
        if (mScroll.movement == UIScrollView.Movement.Horizontal) mHorizontal = true;
        else if (mScroll.movement == UIScrollView.Movement.Vertical) mHorizontal = false;
        else return false;
        return true;
    }

    static T FirstOf<T>(GameObject go) { T[] c = go.GetComponents<T>(); return c.Length > 0 ? c[0] : default(T); }

    // Rows leave the clip region only by dragging, which does not happen here: the first time,
    // every row is initialized where it is.
    public void WrapContent()
    {
        if (!mFirstTime || mChildren.Count == 0) return;
        for (int i = 0; i < mChildren.Count; i++) UpdateItem(mChildren[i], i);
    }

    // Puts the panel back where the list started.
    protected void RestScrollPos()
    {
        if (mPanel == null) return;
        mPanel.transform.localPosition = mPanelFirstPos;
        mPanel.clipOffset = mPanelFirstClip;
    }

    protected virtual void UpdateItem(Transform item, int index, int mListCount = -1)
    {
        if (onInitializeItem == null) return;
        float p = mHorizontal ? item.localPosition.x : item.localPosition.y;
        onInitializeItem(item.gameObject, index, Mathf.RoundToInt(p / itemSize));
    }
}
