/*
 * Keeps a static registry of UI panels keyed by ManagerUIKey and switches between them by name.
 * Each panel registers itself in Awake and unregisters in OnDestroy. SelectOne hides the previous
 * panel, then ShowCurSelectContent looks up the chosen name. A node panel is enabled with its
 * children; any other panel has its parent chain selected and its siblings hidden. The chosen
 * panel becomes LastUIContent and is shown with any pending mood data, which is then cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseUIContent : MyBaseUIShowHideObj
{
    #region 新添加成员 20130311,为了多层UI结构
    /// <summary>
    /// Registry key: Extra_Name when it is set, otherwise the game object's name.
    /// </summary>
    public string ManagerUIKey
    {
        get
        {
            if (Extra_Name != string.Empty)
            {
                return Extra_Name;
            }
            return name;
        }
    }
    public bool IsON
    {
        get
        {
            return this.gameObject.active;
        }   
    }
    public string Extra_Name = string.Empty;
    public BaseUIContent UIParent;
    public bool IsStartValue;
    public bool IsNode = false;
    public BaseUIContent ManagerUIParent
    {
        get
        {
            return UIParent;
        }
        set
        {
            UIParent = value;
        }
    }
    protected static Dictionary<string, BaseUIContent> mUIDictionary = new Dictionary<string, BaseUIContent>();
    protected static object mooddata = null;

    /// <summary>
    /// 同一父亲下的子UI
    /// </summary>
    /// <param name="child"></param>
    public void AttachAnChild(BaseUIContent child)
    {
        child.ManagerUIParent = this;
    }
    public void Reset()
    {
        // Only panels flagged IsStartValue are deactivated; the others keep their current state.
        if (IsStartValue)
        {
            HelperTool.EnableGameObj(gameObject, false);
        }
    }
    protected bool IsStart = false;
    protected virtual void Awake()
    {
        AddAnUI();
    }
    protected virtual void Start()
    {
        // Show may call Start early, and this guard stops Unity's own Start call from running
        // Reset a second time.
        if (IsStart)
        {
            return;
        }
        IsStart = true;
        Reset();
    }
    protected virtual void OnDestroy()
    {
        RomoveAnUI(ManagerUIKey);
    }
    /// <summary>
    /// 垫底UI
    /// </summary>
    public static BaseUIContent LastUIContent = null;
    public static string selectname;
    public static bool IsOpenWaiting = false;
    public override void Show(object mood)
    {
        if (!IsStart)
        {
            Start();
        }      
        base.Show(mood);
    }

    protected virtual void AddAnUI()
    {
        AddAnUIToDict(this);
    }

    #region 静态方法
    public static void AddAnUIToDict(BaseUIContent mUI)
    {
        // Dictionary.Add throws on a duplicate key, so every registered panel needs a distinct
        // ManagerUIKey.
        mUIDictionary.Add(mUI.ManagerUIKey, mUI);
    }
    public static void RomoveAnUI(string name)
    {
        if (mUIDictionary.ContainsKey(name))
        {
            mUIDictionary.Remove(name);
        }
    }
    /// <summary>
    /// 关闭之前的UI
    /// </summary>
    public static void CloseLastUI()
    {
        if (LastUIContent != null)
        {
            try
            {
                LastUIContent.Hide(null);
            }
            catch (System.Exception e)
            {
                // The exception is logged and swallowed so the new selection still goes ahead, and
                // LastUIContent is cleared either way.
                Debuger.Log(e.Message + " " + e.StackTrace);
            }
            
        }
        LastUIContent = null;
    }
    public static void SelectOne(string name)
    {
        IsOpenWaiting = false;
        selectname = name;
        CloseLastUI();

        // If IsOpenWaiting became true while the last UI was closing, the show is skipped here and
        // selectname stays pending for a later ShowCurSelectContent call.
        if (!IsOpenWaiting)
        {
            ShowCurSelectContent();
        }
     
    }
    public static void SelectOne(string name, object data)
    {
        // Kept statically until ShowCurSelectContent passes it to Show and clears it.
        mooddata = data;
        SelectOne(name);
    }
    public static void ResetUI()
    {
        foreach (BaseUIContent item in mUIDictionary.Values)
        {
            item.Reset();
        }
    }
    public static IEnumerable<BaseUIContent> GetChildBaseContent(string parentkey)
    {
        foreach (BaseUIContent m_ui in mUIDictionary.Values)
        {
            // Children are matched by their parent's key, not by reference.
            if (m_ui.ManagerUIParent != null && m_ui.ManagerUIParent.ManagerUIKey == parentkey)
            {
                yield return m_ui;
            }
        }
    }

    public static void ShowCurSelectContent()
    {
        BaseUIContent curselect = null;
        if (mUIDictionary.ContainsKey(selectname))
        {
            curselect = mUIDictionary[selectname];
            // Clears the selection so it is shown only once.
            selectname = string.Empty;
            if (curselect.IsNode)
            {
                // Node panels skip the sibling handling and only enable themselves and their
                // children.
                HelperTool.EnableGameObjWithChild(curselect.gameObject, true);

            }
            else
            {
                SelectOneContent(curselect);
            }

        }

        // If the name was not registered, LastUIContent stays null, and the mood data is still
        // discarded.
        if (curselect != (BaseUIContent)null)
        {
            LastUIContent = curselect;
            curselect.Show(mooddata);
        }
        mooddata = null;
    }


    /// <summary>
    /// 选中一个主线UI,这个UI的所有的兄弟都将被关闭,并且父亲也将选择
    /// </summary>
    /// <param name="mUI"></param>
    private static void SelectOneContent(BaseUIContent mUI)
    {

        // Recurses up to the topmost ancestor first. For a chain C under B under a self-parented
        // A, A is handled first, then B, then C. Each level hides every other child of its parent,
        // so B is first hidden at A's level and then re-enabled at its own level.
        if (mUI.ManagerUIParent != null && mUI.ManagerUIParent.ManagerUIKey != mUI.ManagerUIKey)
            SelectOneContent(mUI.ManagerUIParent);

        SelectOneinlev(mUI);
    }

    private static void SelectOneinlev(BaseUIContent mUI)
    {

        if (mUI.ManagerUIParent == null)
            return;

        //设置自己为显示
        if (mUI.ManagerUIParent.ManagerUIKey == mUI.ManagerUIKey)
        {
            // A panel whose parent key equals its own key counts as top level. It is shown here
            // and skipped by the sibling loop below.
            ShowHideContent(mUI, true);
        }

        //将除了自己外的所有兄弟设为隐藏
        foreach (BaseUIContent item in mUIDictionary.Values)
        {
            if (item.ManagerUIParent == null)
                continue;

            if (item.ManagerUIParent.ManagerUIKey == item.ManagerUIKey)
                continue;

            if (mUI.ManagerUIParent.ManagerUIKey != item.ManagerUIParent.ManagerUIKey)
                continue;

            // Enables the target and disables each other panel that shares its parent key.
            ShowHideContent(item, item.ManagerUIKey == mUI.ManagerUIKey);
        }
    }

    private static void ShowHideContent(BaseUIContent m_ui,bool isshow)
    {
        if (isshow)
        {
            // Skips enabling an object that is already active, while hiding always disables the
            // object.
            if (!m_ui.IsON)
            {
                HelperTool.EnableGameObj(m_ui.gameObject, true);
            }
        }
        else
        {
            HelperTool.EnableGameObj(m_ui.gameObject, false);
        }
    }
    #endregion
    #endregion
}
