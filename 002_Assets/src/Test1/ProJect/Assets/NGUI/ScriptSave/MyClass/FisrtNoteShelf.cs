using UnityEngine;

/// <summary>
/// 第一个书架是说明 (FirstObj: NoteText, InviteBtn, InviteText) 的书架列表, 子类在 AddFirstExtraAction 里填写说明
/// </summary>
public class FisrtNoteShelf<TItem, TData> : BaseMyShelfList<TItem, TData> where TItem : BaseMyListDateItem<TData>
{
    /// <summary>  说明模版 </summary>
    public MyPrefabObj FirstPrefab = new MyPrefabObj();

    protected GameObject FirstObj;

    protected override void AddFirstShelf()
    {
        FirstObj = NewShelfInList().PutItIn(FirstPrefab);
        BaseMyUIShelfObj.UnFullShelf = null;
        AddFirstExtraAction();
    }

    protected virtual void AddFirstExtraAction()
    {
    }
}
