/*
 * Wraps a UIScrollList with two features. First, a row of page-indicator toggle buttons follows
 * item snapping. Second, pull-to-refresh: dragging past either end of the list and releasing the
 * mouse calls a registered delegate. Update polls the overscroll only while IsRefreshMood is on,
 * using a text-showing check or a plain one chosen by IsNeedText. A triggered refresh sets
 * refreshdeletaFlag, which blocks further triggers until ReleaseUpdateOk, the IsRefreshMood
 * setter, ClearRefreshText or a 0.5 s coroutine clears it. BackUpData and RevertToBack move the
 * list's items and settings into and out of a BackUpDataMySrollListInfo snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 无限刷新列表,增加了Point功能.
/// </summary>
public class MyScrollList : MonoBehaviour,IDataBackUp<BackUpDataMySrollListInfo> {
    public delegate void MyReleaseUpdateDele();

    /// <summary>
    /// Number of page-indicator buttons. CreatPoints needs at least 1, since slot 0 always holds
    /// SnapToggleBtn.
    /// </summary>
    public int MaxSnapCount = 1;
    public UIStateToggleBtn SnapToggleBtn;
    private UIStateToggleBtn[] PointerBtnS;

    public bool IsNeedText = false;
    //TRUE=scrollitem从最底下刷新，FALSE=scrollitem从最上面刷新
    public int OnlyUpdateUporDown;

    public UIScrollList Mover_List;
    /// <summary>
    /// Overscroll thresholds, each divided by the item count. Past 0.1/Count the hint text appears;
    /// past 0.5/Count a mouse release triggers the update.
    /// </summary>
    private float delta_show_text_posi = 0.1f;
    private float delta_refresh_posi = 0.5f;
    private bool IsStart = false;
    private bool refreshdeletaFlag = false;
    public static string RefreshObj_Path = "New Prefab/Goods/RefreshingText";
    private UnityEngine.Object Refresh_Obj;
    private bool RefreshTextShowFlag = false;
    private bool isupdatatop = false;
    private bool isreleaseupdata_mood = false;
    private bool IsListenScrollerPos = false;
    /// <summary>
    /// Tracks which refresh text state is on display: 1 or -1 for the top or bottom release zone, 2
    /// or -2 for the top or bottom hint. MoverListInfoClear resets it to -1, ClearRefreshText to 0.
    /// </summary>
    private int isrefeshobjsign = -1;

    private MyReleaseUpdateDele ScrollerReleaseUpdateDel;
    private MyReleaseUpdateDele ScrollerUpdateOkDel;

    private BackUpDataMySrollListInfo last_backup = new BackUpDataMySrollListInfo();
    void LoadPointSlider()
    {
        if (SnapToggleBtn != null)
        {
            PointerBtnS = CreatPoints(SnapToggleBtn, MaxSnapCount);
        }
        // Registered even without indicator buttons; in that case SetPagePoint returns at once
        // because PointerBtnS is null.
        Mover_List.AddItemSnappedDelegate(ChangePagePointer);
    }
    /// <summary>
    /// Slot 0 is the template itself. Each clone shares the template's parent and sits 11 units
    /// right of the previous button, so 3 buttons from x 0 land at 0, 11 and 22.
    /// </summary>
    UIStateToggleBtn[] CreatPoints(UIStateToggleBtn obj, int num)
    {
        UIStateToggleBtn[] t_btns = new UIStateToggleBtn[num];
       
        t_btns [0]=obj;
        for(int i=1;i<num;i++)
        {
            t_btns[i] = ((GameObject)UnityEngine.Object.Instantiate(obj.gameObject)).GetComponent<UIStateToggleBtn>();
            t_btns[i].transform.parent = obj.transform.parent;
            t_btns[i].transform.localPosition = new Vector3(t_btns[i-1].transform.localPosition.x+11,t_btns[i-1].transform.localPosition.y,t_btns[i-1].transform.localPosition.z);
        }
        return t_btns;
    }

    private void ChangePagePointer(IUIObject obj)
    {
        if(obj!=null)
        {
           SetPagePoint(GetSnapPage(obj));
        }
    }

    /// <summary>
    /// Sets button n to state 1 and all others to 0. An n at or past the button count leaves every
    /// button as it was.
    /// </summary>
    private void SetPagePoint(int n)
    {
        if (PointerBtnS == null) return;
        if(n<PointerBtnS.Length)
        {
            for (int i = 0; i < PointerBtnS.Length; i++)
            {
                if (PointerBtnS[i] != null)
                {
                    if (i == n)
                    {
                        PointerBtnS[i].SetState(1);
                    }
                    else
                    {
                        PointerBtnS[i].SetState(0);
                    }
                }
            }
        }

    }
    /// <summary>
    /// Returns the index of the list item for which HelperTool.IsChild(item, obj) holds, or 0 if no
    /// item matches.
    /// </summary>
    private int GetSnapPage(IUIObject obj)
    {
        for (int i = 0; i < Mover_List.Count; i++)
        {
            var li = Mover_List.GetItem(i);
            if(HelperTool.IsChild(li.transform, obj.transform))
            {
                return i;
            }
        }
        return 0;
    }
    /// <summary>
    /// 重设页码条
    /// </summary>
    public void ReSetPointSlider()
    {
        SetPagePoint(0);
    }
    /// <summary>
    /// True when the last triggered refresh came from the top (negative scroll position), false
    /// when it came from the bottom.
    /// </summary>
    public bool IsUpdatetopSign
    {
        get { return isupdatatop; }
    }
    public bool IsRefreshMood
    {
        get { return isreleaseupdata_mood; }
        // Start runs first because it resets isreleaseupdata_mood through MoverListInfoClear. Once
        // IsStart is set, Unity's own later Start call returns early and cannot undo this value.
        // The setter also drops any pending refresh lock.
        set
        {
            if (!IsStart)
            {
                Start();
            }
            isreleaseupdata_mood = value;
            refreshdeletaFlag = false;
        }

    }
    public bool Isistenscrollerpos
    {
        get { return IsListenScrollerPos; }
        set
        {
            IsListenScrollerPos = value;
        }
    }

    /// <summary>
    /// Runs Start first, so setup is done before the delegate is stored.
    /// </summary>
    public void SetReleaseUpdateDelegate(MyReleaseUpdateDele del)
    {
        if (!IsStart)
        {
            Start();
        }
        ScrollerReleaseUpdateDel = null;
        ScrollerReleaseUpdateDel = del;
    }
    public void SetUpdateOKDelegate(MyReleaseUpdateDele del)
    {
        ScrollerUpdateOkDel = null;
        ScrollerUpdateOkDel = del;
    }
    /// <summary>
    /// Lets the next pull trigger a refresh before the 0.5 s auto-unlock.
    /// </summary>
    public void ReleaseUpdateOk()
    {
        refreshdeletaFlag = false;
    }
    /// <summary>
    /// IsStart makes the body run once, whether Start is called by Unity or early by the setters
    /// above.
    /// </summary>
    protected virtual void Start()
    {
        if (IsStart)
            return;

        IsStart = true;
       
        LoadPointSlider (); 
         
        MoverListInfoClear ();
        Refresh_Obj = Resources.Load(RefreshObj_Path);
        if (Refresh_Obj == null)
            return ;
    }
    /// <summary>
    /// Polls only while refresh mode is on; IsNeedText picks the variant that shows hint text.
    /// </summary>
    void Update()
    {
        if (isreleaseupdata_mood)
        {
            if (IsNeedText)
                CheckReleasRefresh();
            else
                ChecReleaseRefreshWithoutTextShow();
        }
       
    }

    void MoverListInfoClear()
    {
        isrefeshobjsign = -1;
        refreshdeletaFlag = false;
        RefreshTextShowFlag = false;
        isupdatatop = false;
        isreleaseupdata_mood = false;
    }

    /// <summary>
    /// Plain check: the list must have items and no refresh may be locked. The threshold is
    /// 0.2/Count past either end. With 10 items, a mouse release at 1.02 or beyond triggers the
    /// bottom update, and one below -0.02 triggers the top update.
    /// </summary>
    void ChecReleaseRefreshWithoutTextShow()
    {

        if (Mover_List.Count <= 0 || refreshdeletaFlag)
            return;


        if (OnlyUpdateUporDown != 1 &&
            Mover_List.ScrollPosition >= 1f + 0.2f / (float)Mover_List.Count)
        {
            if (GameInput.GetMouseButtonUp(0))
            {
                isupdatatop = false;
                ReleaseToUpdateMode();
            }
        }
        else if (OnlyUpdateUporDown != -1 &&
            Mover_List.ScrollPosition < -(0.2f / (float)Mover_List.Count))
        {
            if (GameInput.GetMouseButtonUp(0))
            {
                isupdatatop = true;
                ReleaseToUpdateMode();
            }
        }
    }
    /// <summary>
    /// Needs at least 4 items. With 5 items, a position above 1.02 shows the bottom hint (-2), and
    /// 1.1 or more shows the bottom release text (-1). Below -0.02 shows the top hint (2), and -0.1
    /// or less shows the top release text (1). Back inside the range, any shown text is cleared.
    /// </summary>
    void CheckReleasRefresh()
    {

        if (Mover_List.Count < 4 || refreshdeletaFlag)
            return;

        if (Mover_List.ScrollPosition > 1f + delta_show_text_posi / Mover_List.Count)
        {
            //这个是从下往上的
            if (OnlyUpdateUporDown == 1)
                return;
            if (Mover_List.ScrollPosition >= 1f + delta_refresh_posi / Mover_List.Count)
            {
                ShowHideIsRefresh(-1);
            }
            else
            {
                ShowHideIsRefresh(-2);
            }
        }
        else if (Mover_List.ScrollPosition < -(delta_show_text_posi / Mover_List.Count))
        {
            //从上往下

            if (OnlyUpdateUporDown == -1)
                return;
            if (Mover_List.ScrollPosition <= -(delta_refresh_posi / Mover_List.Count))
            {
                ShowHideIsRefresh(1);
            }
            else
            {
                ShowHideIsRefresh(2);
            }
        }
        else if (RefreshTextShowFlag)
        {
            if (Mover_List.ScrollPosition >= -(delta_show_text_posi / Mover_List.Count) &&
                Mover_List.ScrollPosition <= 1f + delta_show_text_posi / Mover_List.Count)
            {
                ClearRefreshText();
            }
        }
    }

    void ShowHideIsRefresh(int sign)
    {
        if (sign == 1)
        {
            if (isrefeshobjsign == sign)
                return;
            isrefeshobjsign = sign;
            SpriteText t_text = GetRefreshText(true);
            t_text.Text = DogsGameDefines.ReleseUpdate_Upper_Text;
            // isrefeshobjsign becomes 2 right after being set to 1, so the early return above
            // never fires for 1 on later frames. While the list stays in the release zone, this
            // block reruns each frame, rewriting the text and checking for the mouse release.
            isrefeshobjsign = 2;
            if (GameInput.GetMouseButtonUp(0))
            {
                ClearRefreshText();
                isupdatatop = true;
                ReleaseToUpdateMode();
            }
        }
        if (sign == 2)
        {
            if (isrefeshobjsign == sign)
                return;
            RefreshTextShowFlag = true;
            isrefeshobjsign = sign;
            SpriteText t_text = GetRefreshText(true);
            t_text.Text = DogsGameDefines.ReleseUpdate_Upper_Text2;
        }
        if (sign == -1)
        {
            if (isrefeshobjsign == sign)
                return;
            isrefeshobjsign = sign;
            SpriteText t_text = GetRefreshText(false);
            t_text.Text = DogsGameDefines.ReleseUpdate_Bottom_Text;
            // As in the top case, switching to -2 makes this block rerun every frame while the
            // list is in the bottom release zone.
            isrefeshobjsign = -2;
            if (GameInput.GetMouseButtonUp(0))
            {
                ClearRefreshText();
                isupdatatop = false;
                ReleaseToUpdateMode();
            }
        }
        if (sign == -2)
        {
            if (isrefeshobjsign == sign)
                return;
            RefreshTextShowFlag = true;
            isrefeshobjsign = sign;
            SpriteText t_text = GetRefreshText(false);
            t_text.Text = DogsGameDefines.ReleseUpdate_Bottom_Text2;

        }
    }

    /// <summary>
    /// Reuses the object named ReleaseUpdateShowText, found anywhere in the scene. Only when none
    /// exists does it clone Refresh_Obj under the last list item, 50 units above or below it at z
    /// -20, so isUp affects only a newly created text.
    /// </summary>
    SpriteText GetRefreshText(bool isUp)
    {
        SpriteText t_text;
        GameObject t_obj = GameObject.Find("ReleaseUpdateShowText");
        if (t_obj == null)
        {
            IUIListObject t_item = Mover_List.GetItem(Mover_List.Count - 1);
            t_text = ((
                GameObject)UnityEngine.Object.Instantiate(Refresh_Obj)).GetComponent<SpriteText>();
            t_text.transform.parent = t_item.transform;
            t_text.name = "ReleaseUpdateShowText";
            if (isUp)
            {
                t_text.transform.localPosition = new Vector3(0, 50f, -20);
            }
            else
            {
                t_text.transform.localPosition = new Vector3(0, -50f, -20);
            }
        }
        else
        {
            t_text = t_obj.GetComponent<SpriteText>();
        }
        return t_text;
    }

    void ClearRefreshText()
    {
        // Destroy takes effect at the end of the frame, so the Find calls below still see the
        // object during this frame.
        UnityEngine.Object.Destroy(GameObject.Find("ReleaseUpdateShowText"));

        GameObject t_obj = GameObject.Find("ReleaseUpdateShowText");
        if (t_obj != null)
        {
            UnityEngine.Object.Destroy(t_obj);
        }

        RefreshTextShowFlag = GameObject.Find("ReleaseUpdateShowText") != null;
        refreshdeletaFlag = false;
        // Resetting to 0 lets the next entry into a zone rewrite the text.
        isrefeshobjsign = 0;
    }


    /// <summary>
    /// refreshdeletaFlag locks out repeat triggers, so the delegate runs once per pull; the
    /// coroutine lifts the lock after 0.5 s.
    /// </summary>
    void ReleaseToUpdateMode()
    {
        if (refreshdeletaFlag)
            return;
        refreshdeletaFlag = true;

        if (ScrollerReleaseUpdateDel != null)
        {
            ScrollerReleaseUpdateDel();
        }

        StartCoroutine(AutoCancelRefreshLock());
    }

    IEnumerator AutoCancelRefreshLock()
    {
        yield return new WaitForSeconds(0.5f);
        refreshdeletaFlag = false;
    }

    /// <summary>
    /// Destroys the game objects of items still held in last_backup; entries that are not
    /// UIListItemContainer are skipped. After RevertToLast this list is already empty.
    /// </summary>
    public void ClearBackUpObject()
    {

        for (int i = 0; i < last_backup.MoverList.Count; i++)
        {
            var item = last_backup.MoverList[i] as UIListItemContainer;
            if (item != null)
            {
                Destroy(item.gameObject);
            }
        }
        last_backup.MoverList.Clear();
    }
    /// <summary>
    /// Copies the settings and scroll position, puts references to every list item into the
    /// snapshot, then clears the list.
    /// </summary>
    public BackUpDataMySrollListInfo BackUpData()
    {
        BackUpDataMySrollListInfo t_info = new BackUpDataMySrollListInfo();

        t_info.IsNeedText = IsNeedText;
        t_info.IsRefreshMood = IsRefreshMood;
        t_info.OnlyUpdateUporDown = OnlyUpdateUporDown;
        t_info.Scroller_Pos = Mover_List.ScrollPosition;

        for (int i = 0; i < Mover_List.Count; i++)
        {
            IUIListObject t_obj = Mover_List.GetItem(i);
            t_info.MoverList.Add(t_obj);
        }
        Mover_List.ClearList(false);
        return t_info;
    }

    public void RevertToBack(BackUpDataMySrollListInfo info)
    {

        // Entries that are not UIListItemContainer reach AddItem as null.
        Mover_List.ClearList(true);
        for (int i = 0; i < info.MoverList.Count; i++)
        {
            UIListItemContainer t_obj = info.MoverList[i] as UIListItemContainer;

            Mover_List.AddItem(t_obj);
        }

        OnlyUpdateUporDown = info.OnlyUpdateUporDown;
        IsNeedText = info.IsNeedText;
        // Goes through the setter, which runs Start if needed and drops the refresh lock.
        IsRefreshMood = info.IsRefreshMood;
        // Emptying the snapshot's item list keeps ClearBackUpObject from destroying the items that
        // are now back in the list.
        info.MoverList.Clear();
        // Scrolls after a 0.02 s wait rather than in the same frame as the AddItem calls.
        StartCoroutine(ScrollerToOldPos(info.Scroller_Pos));
    }

    IEnumerator ScrollerToOldPos(float pos)
    {
        yield return new WaitForSeconds(0.02f);
        Mover_List.ScrollListTo(pos);
    }


    public void BackOnce()
    {
        // Replaces last_backup with a new snapshot, which RevertToLast later restores.
        last_backup=BackUpData();

    }
    public void RevertToLast()
    {
        RevertToBack(last_backup);
    }
}
