/*
 * Start hooks ReleaseToChangePage into the scroll list's release callback. Each rebuild clears
 * every shelf, lets a subclass add a leading shelf, then adds one shelf holding one TItem for each
 * ListData entry. A pull either stops at the page bounds, or moves ShelfPage and passes the
 * direction to the stored delegate. The delegate's owner then loads that page and calls
 * PullRefresh to redraw and end the gesture.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 分页书架列表: 每条数据放进一个书架 (BaseMyUIShelfObj), 由 TItem 显示; 上拉/下拉翻页.
/// SetListData 的 totalpage 为 0 时是本地数据, 全部显示; 否则数据就是服务器给的当前页 (ShelfPage).
/// </summary>
public class BaseMyShelfList<TItem, TData> : MonoBehaviour where TItem : BaseMyListDateItem<TData>
{
    public MyScrollList MyShelfList;
    /// <summary>  书架模版 </summary>
    public MyPrefabObj ShelfPrefab = new MyPrefabObj();
    /// <summary>  数据项模版 (带 TItem) </summary>
    public MyPrefabObj ItemPrefab = new MyPrefabObj();
    /// <summary>  当前页, 从 1 开始 </summary>
    public int ShelfPage = 1;

    protected List<TData> ListData = new List<TData>();
    /// <summary>
    /// Kept in the same order as MyShelfList.Mover_List, so RomoveOneShelf can remove the same
    /// index from both.
    /// </summary>
    protected List<BaseMyUIShelfObj> ShelfList = new List<BaseMyUIShelfObj>();
    protected int TotalPage = 0;
    private BoolControlDelegate ChangePageDele;
    /// <summary>
    /// Lets Start run only once, whether Unity or PullRefreshForOpen calls it first.
    /// </summary>
    private bool IsStart = false;

    protected virtual void Start()
    {
        if (IsStart)
            return;
        IsStart = true;
        MyShelfList.SetReleaseUpdateDelegate(ReleaseToChangePage);
    }

    public void SetListData(List<TData> list, int totalpage = 0)
    {
        // Keeps the caller's list by reference, so InsertNewData and RomoveOneShelf change that
        // list too; null becomes an empty list.
        ListData = (list != null) ? list : new List<TData>();
        TotalPage = totalpage;
    }

    /// <summary>  打开时显示第一次的数据, dele 为翻页时去取数据的方法 (true 下一页) </summary>
    public void PullRefreshForOpen(BoolControlDelegate dele = null)
    {
        if (!IsStart)
        {
            Start();
        }
        ChangePageDele = dele;
        MyShelfList.IsRefreshMood = true;
        RefreshCurShow();
    }

    /// <summary>  翻页的数据到了, 刷新显示 </summary>
    public void PullRefresh()
    {
        RefreshCurShow();
        MyShelfList.ReleaseUpdateOk();
    }

    public void RefreshCurShow()
    {
        ClearShow();
        AddFirstShelf();
        for (int i = 0; i < ListData.Count; i++)
        {
            // item.index is the position in ListData, not the shelf position: with a leading note
            // shelf, data 0 sits in shelf 1.
            AddOneShelf(ListData[i], i);
        }
        BaseMyUIShelfObj.UnFullShelf = null;
    }

    public void ClearShelf()
    {
        ClearShow();
        ShelfPage = 1;
        MyShelfList.IsRefreshMood = false;
    }

    public void InsertNewData(TData data, int index)
    {
        ListData.Insert(index, data);
        RefreshCurShow();
    }

    /// <summary>
    /// Removes in place without a rebuild, so later items keep their old index until the next
    /// RefreshCurShow.
    /// </summary>
    public void RomoveOneShelf(TItem item)
    {
        ListData.Remove(item.ShowData);
        int index = ShelfList.IndexOf(item.BelongShelf);
        if (index >= 0)
        {
            ShelfList.RemoveAt(index);
            MyShelfList.Mover_List.RemoveItem(index, true);
        }
    }

    /// <summary>  FisrtNoteShelf 在第一个书架放说明 </summary>
    protected virtual void AddFirstShelf()
    {
    }

    protected BaseMyUIShelfObj NewShelfInList()
    {
        BaseMyUIShelfObj shelf = BaseMyUIShelfObj.NewShelf(ShelfPrefab, ShelfList.Count);
        if (!ShelfList.Contains(shelf))
        {
            ShelfList.Add(shelf);
            shelf.IsON = true;
            MyShelfList.Mover_List.AddItem(shelf);
        }
        return shelf;
    }

    private void AddOneShelf(TData data, int index)
    {
        BaseMyUIShelfObj shelf = NewShelfInList();
        TItem item = shelf.PutItIn(ItemPrefab).GetComponent<TItem>();
        item.index = index;
        item.BelongShelf = shelf;
        item.SetRefresh(data);
    }

    private void ClearShow()
    {
        for (int i = 0; i < ShelfList.Count; i++)
        {
            ShelfList[i].ClearShelf();
        }
        ShelfList.Clear();
        MyShelfList.Mover_List.ClearList(true);
        BaseMyUIShelfObj.UnFullShelf = null;
    }

    private int PageCount
    {
        // TotalPage 0 marks local data, which counts as one page, so no pull changes the page.
        get { return TotalPage > 0 ? TotalPage : 1; }
    }

    /// <summary>  上拉下一页, 下拉上一页 </summary>
    private void ReleaseToChangePage()
    {
        bool isnext = !MyShelfList.IsUpdatetopSign;
        // A pull from the top (IsUpdatetopSign) goes back a page. With TotalPage 3, a bottom pull
        // on page 3 just ends the gesture. A top pull on page 2 moves to page 1 and calls the
        // delegate with false.
        if (isnext ? ShelfPage >= PageCount : ShelfPage <= 1)
        {
            MyShelfList.ReleaseUpdateOk();
            return;
        }
        ShelfPage += isnext ? 1 : -1;
        if (ChangePageDele != null)
        {
            ChangePageDele(isnext);
        }
        else
        {
            PullRefresh();
        }
    }
}
