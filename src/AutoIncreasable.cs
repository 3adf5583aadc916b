using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives a scrolling list whose rows are this object's children, stacked along z (the top row has
/// the smallest z). scrollableOb.bounds is the part of the list in view, which scrolling moves
/// along z; the list sets it to the box of its first rows. Each frame every row is shown when it
/// lies wholly in view and hidden when not, rows beyond an end row in view are asked for, and end
/// rows are destroyed while they and their neighbours lie past the view; so one hidden row waits
/// at each end.
/// </summary>
public class AutoIncreasable : MonoBehaviour
{
    public delegate void ScrollHandler();

    public delegate void ItemHandler(Transform t, bool isTop);

    /// <summary>
    /// The part of the list in view.
    /// </summary>
    public class ScrollableOb
    {
        public Bounds bounds;
    }

    public ScrollableOb scrollableOb = new ScrollableOb();

    /// <summary>
    /// Asks the list to make its first rows.
    /// </summary>
    public event ScrollHandler InitScrollHandler;
    public event ItemHandler InitItemHandler;
    public event ItemHandler DestoryItemHandler;
    public event ItemHandler ShowItemHandler;
    public event ItemHandler HideItemHandler;

    void Start()
    {
        if (InitScrollHandler != null)
        {
            InitScrollHandler();
        }
    }

    void Update()
    {
        ShowOrHide();
        Grow(true);
        Grow(false);
        Shrink(true);
        Shrink(false);
        ShowOrHide();
    }

    /// <summary>
    /// Asks for the row beyond the end row while that row lies in view.
    /// </summary>
    void Grow(bool isTop)
    {
        Transform asked = null;
        Transform end = End(isTop, 0);
        while (end != null && end != asked && Side(end) == 0)
        {
            asked = end;
            Raise(InitItemHandler, end, isTop);
            end = End(isTop, 0);
        }
    }

    /// <summary>
    /// Destroys the end row while it and its neighbour lie past that end of the view.
    /// </summary>
    void Shrink(bool isTop)
    {
        int past = isTop ? -1 : 1;
        Transform destroyed = null;
        Transform end = End(isTop, 0);
        while (end != null && end != destroyed && Side(end) == past && End(isTop, 1) != null && Side(End(isTop, 1)) == past)
        {
            destroyed = end;
            Raise(DestoryItemHandler, end, isTop);
            end = End(isTop, 0);
        }
    }

    /// <summary>
    /// The row that many places in from the top or bottom, or null.
    /// </summary>
    Transform End(bool isTop, int inward)
    {
        List<Transform> rows = Rows();
        if (inward >= rows.Count)
        {
            return null;
        }
        return rows[isTop ? inward : rows.Count - 1 - inward];
    }

    /// <summary>
    /// Shows the rows wholly in view and hides the others.
    /// </summary>
    void ShowOrHide()
    {
        foreach (Transform row in Rows())
        {
            bool isTop = row.position.z < scrollableOb.bounds.center.z;
            bool inView = Side(row) == 0;
            if (inView != U3DUtil.IsVisible(row.gameObject))
            {
                Raise(inView ? ShowItemHandler : HideItemHandler, row, isTop);
            }
        }
    }

    /// <summary>
    /// The rows from top to bottom.
    /// </summary>
    List<Transform> Rows()
    {
        List<Transform> rows = new List<Transform>();
        foreach (Transform row in transform)
        {
            rows.Add(row);
        }
        rows.Sort((a, b) => a.position.z.CompareTo(b.position.z));
        return rows;
    }

    /// <summary>
    /// -1 when the row reaches past the top of the view, 1 past its bottom, 0 when wholly in view.
    /// </summary>
    int Side(Transform row)
    {
        Bounds box = row.collider.bounds;
        Bounds view = scrollableOb.bounds;
        const float tolerance = 0.001f;
        if (box.center.z - box.extents.z < view.center.z - view.extents.z - tolerance)
        {
            return -1;
        }
        if (box.center.z + box.extents.z > view.center.z + view.extents.z + tolerance)
        {
            return 1;
        }
        return 0;
    }

    static void Raise(ItemHandler handler, Transform t, bool isTop)
    {
        if (handler != null)
        {
            handler(t, isTop);
        }
    }
}
