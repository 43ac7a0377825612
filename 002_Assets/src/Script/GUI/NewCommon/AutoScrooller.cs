/*
 * Scrolls a UIScrollList through a set of item containers again and again, from near the top to
 * the end, then reloads them and starts over.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// use for UIScrolList
/// </summary>
public class AutoScrooller : MonoBehaviour {
    public UIScrollList Mover_List;
    private float Extra_Empty = -900f;
    private List<UIListItemContainer> ScroList = new List<UIListItemContainer>();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (IsScroll)
        {
            ScrollerShowMode();
        }
	}
    #region scroller service function
    bool IsScroll;
    /// <summary>
    /// prepare the scroller
    /// </summary>
    /// <param name="list">all messagebox</param>
    /// <param name="pos">the Scrolling speed</param>
    public void SetupScroller(List<UIListItemContainer> list  , float pos)
    {
        ScroList.Clear();
        ScroList = list;
        wmessagescroll_pos = 1f;
        delta_pos = pos;
        IsneedDetroy = true;
        // The first fill passes true to ClearList, so the old items are destroyed; later reloads
        // pass false and add the same containers again.
        AddSCrollList();
        IsScroll = true;
    }
    private void AddSCrollList()
    {
        Mover_List.ScrollListTo(0f);
        Mover_List.ClearList(IsneedDetroy);
        for (int i = 0; i < ScroList.Count; i++)
        {
            Mover_List.AddItem(ScroList[i]);
        }
        // Each pass starts at 0.01, after the scroll back to 0, and Update raises the position by
        // delta_pos per second; with delta_pos at 0.1, a pass lasts about 9.9 seconds.
        wmessagescroll_pos = 0.01f;
        IsneedDetroy = false;
    }
    private void ScrollerShowMode()
    {
        if (wmessagescroll_pos > 0.999f)
        {
            AddSCrollList();
            return;
        }
        // With an empty list the position never moves, so no reload happens.
        if (Mover_List.Count > 0)
        {
            wmessagescroll_pos += delta_pos * Time.deltaTime;
            Mover_List.ScrollListTo(wmessagescroll_pos);
        }
    }

    private bool IsneedDetroy;
    private float wmessagescroll_pos;
    private float delta_pos;
    private GameObject mGo;
    #endregion
}
