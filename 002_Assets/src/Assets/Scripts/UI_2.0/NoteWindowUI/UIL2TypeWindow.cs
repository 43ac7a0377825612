/*
 * Runs a shared second-level popup window. It is a singleton that extends the radio-button tab
 * window and moves content panels into and out of the popup's display panel. Clicks on its close
 * button and its two top-left buttons are passed to callbacks that other UI code registers. Start
 * finds the panels and buttons by name and resets the window. L2WindowShow opens the window.
 * Closing first lets an open extra window take the close, then hides the panels, fires the close
 * callbacks and clears the per-opening state.
 */
using UnityEngine ;

public class UIL2TypeWindow : UIRadionTypeWindow
{
    /// <summary>
    /// True while the last radio button sits at Default_PlusOneRbPos; ClearL2Window checks it to
    /// know the button must be moved back.
    /// </summary>
    private bool isPlusOne = false ;
    /// <summary>
    /// SetPlusOne fills this with the last button's position before moving it, so clearing can
    /// restore it.
    /// </summary>
    private Vector3 Orignal_PlusOneRbPos = new Vector3(0 ,0 ,0);//加1RB的原始位置
    private Vector3 Default_PlusOneRbPos = new Vector3(280 ,165, 8);//加;RB需要在Ｌ２里显示的位置
    public bool IsStart ;
    /// <summary>
    /// In Normal mood, showing and closing notify RelateOpCloseInOthers; in Independ mood they show
    /// and hide ProtectWindow instead. ClearL2Window always resets the mood to Normal.
    /// </summary>
    public enum L2WindowMood{Normal , Independ} ;
    /// <summary>
    /// Records which top-left buttons were visible before an extra window took over, so
    /// ProcessExtraMood can bring them back.
    /// </summary>
    struct ShowInfoData
    {
        public bool ischangeshow ;
        public bool isbackshow ;
    } ;
    public delegate void OpCloseL2WindowConnectUI(bool isshow) ;

    /// <summary>
    /// Cached by the instance getter; its parent transform is also where closed content panels and
    /// extra windows are parked.
    /// </summary>
    static private UIL2TypeWindow sInstance = null ;
    public UIButton SqiltString ;
    public UIL2TypeWindow.L2WindowMood CurMood ;
    public UIPanel L2TypePannel ;//正常状态面板
    public UIPanel UIL2TypeShowPanel ;//L2大窗口面板

    public string Cur_Show_Name
    {
        get{return cur_show_title ;}
        set
        {
            cur_show_title = value ; 
        }
    }
    public ReportManager ReportManagerInstance ;
    /// <summary>
    /// True from L2WindowShow until CloseL2WindowFunction runs.
    /// </summary>
    public bool L2TypeWindowShowFlag ; //Note是否显示
    public string CurRB_StateName
    {
        get{return cur_rb_statename ;}
    }
    private string cur_show_title ;

    /// <summary>
    /// Holds only the delegate from the latest AddL2RelateUIOpCloseDele call. It gets true on show
    /// and false on close, and only in Normal mood.
    /// </summary>
    private OpCloseL2WindowConnectUI RelateOpCloseInOthers ; //操作关闭其他界面的回调函数
    static public UIL2TypeWindow instance
    {
        get
        {
            if (sInstance == null )
            {
                // Found lazily by scanning the scene on first access, then reused.
                sInstance =  GameObject.FindObjectOfType(typeof(UIL2TypeWindow)) as UIL2TypeWindow;
            }
            return sInstance ;
        }
    }

    /// <summary>
    /// L2WindowShow moves this panel under UIL2TypeShowPanel. Closing does not null it, so it is
    /// shown again on the next opening unless a caller replaces it.
    /// </summary>
    public UIPanel CurShowWindow ; //当前显示的Window
    public UIPanel ProtectWindow ;
    public UIButton L2WindowCloseBtn ;//关闭L2按钮

    //按钮类型
    public delegate void L2BtnMethodDelegate(IUIObject item) ;
    public delegate void L2UIActionDelegate() ;
    public L2BtnMethodDelegate LeftButtonActionDele ; //左边按钮回调
    public L2BtnMethodDelegate ColseButtonActionDele ;//关闭窗口回调函数
    /// <summary>
    /// ClearL2Window invokes this but never resets it, so subscribers such as
    /// LeftButtonFunctionClear run on every clear.
    /// </summary>
    public L2UIActionDelegate L2ClearFunctionDele ; //L2窗口状态集 清除L2窗口所有状态
    public L2UIActionDelegate L2CloseFunctionDele ; //L2窗口状态集 关闭L2窗口关联function
    public enum L2LableStyle{normorl , Plus_One , No_Lable} ;//标签风格

    /******************** 四个按钮状态*************/
    enum L2Show_Mood {Normarl ,Extra_Mood , Change_Mood , NeedBack_Mood} ;
    /// <summary>
    /// Only Normarl and Extra_Mood are ever assigned in this class.
    /// </summary>
    private L2Show_Mood curL2_showmood ;//L2目前状态的集合
    private GameObject Extra_Window ;//额外窗口

    public UIButton LeftChangeBtn ;//左上角的按钮切换按钮
    public UIButton LeftBackBtn ;//左上角的按钮恢复按钮
    private L2BtnMethodDelegate LeftChangeActionDele ;//左上角按钮切换外部按钮回调
    private L2BtnMethodDelegate LeftBackActionDele ;//左上角按钮切换外部按钮回调
    private L2UIActionDelegate LeftChangeFuctionDele ;//做完切换功能之后还需要做的UI操作
    private L2UIActionDelegate LeftBackFuctionDele ;//做完回退功能之后还需要做的UI操作
    private L2UIActionDelegate ExtraWindowBackDele ;//额外窗口的退出方式点击左上角关闭时的处理
    private L2UIActionDelegate ExtraWindowBackBtnDele ;
    private L2UIActionDelegate ExtraWindowChangeBtnDele ;//额外窗口右切换按钮的处理
    private ShowInfoData ExtraBackResumeData ;//额外窗口相关信息提取

    // Use this for initialization
    protected override void Start()
    {
        base.Start() ;
        ProtectWindow = GameObject.Find("Protect Window").GetComponent<UIPanel>() ;
        L2TypePannel = GameObject.Find("Public L2 Panel").GetComponent<UIPanel>() ;//L2默认pannel寻找
        UIL2TypeShowPanel = GameObject.Find("L2ShowWindow").GetComponent<UIPanel>() ;//L2显示面板
        // The button invokes CloseL2WindowClick by its string name, so renaming that method
        // silently breaks the button.
        L2WindowCloseBtn = GameObject.Find("ShopRight/PublicL2CloseBtn").GetComponent<UIButton>() ;//关闭按钮寻找
        this.L2WindowCloseBtn.scriptWithMethodToInvoke = this ;
        this.L2WindowCloseBtn.methodToInvoke = "CloseL2WindowClick" ;
        RelateOpCloseInOthers = null ;


        // Must come before ClearL2Window, because clearing hides these buttons and runs
        // LeftButtonFunctionClear, which this call subscribes.
        LoadLeftConnerButton() ;//获得左上角的按钮

        ClearL2Window() ;
        // Set last, after every lookup and the first clear have finished.
        IsStart = true ;
    }


    public string ExtraShowName
    {
        set
        {
        }
    }
    
    /// <summary>
    /// 关闭窗口的回调
    /// </summary>
    /// <param name="btn">Button.</param>
    public void CloseL2WindowClick(UIButton btn)
    {
        // While an extra window is open, the click only closes that window and restores the
        // buttons; the L2 window itself stays open.
        if (ProcessExtraMood())
        {
            return ;
        }

        // Order matters: panels are hidden and close functions run first, then the button
        // callbacks, then clearing drops both lists so each fires once per opening.
        CloseL2WindowFunction() ; 
       
        if (ColseButtonActionDele != null)
        {
            ColseButtonActionDele(btn) ;
        }

        ClearL2Window() ;
    }

    /// <summary>
    /// 清除L2窗口相关
    /// </summary>
    private void ClearL2Window()
    {
        // Reset so callbacks registered for one opening do not fire on the next.
        ColseButtonActionDele = null ;
        L2CloseFunctionDele = null ;

        // Undoes SetPlusOne on the same slot, index actucial_rb_num-1.
        if (isPlusOne)
        {
            L2Type_rb[actucial_rb_num-1].transform.localPosition = Orignal_PlusOneRbPos ; 
        }
        isPlusOne = false ;

        cur_show_title = string.Empty ;

        ShowHideBackBtn(false) ;
        ShowHideChangeBtn(false) ;
        SqiltString.Hide(false) ;
        // Runs after both left buttons are hidden and SqiltString is shown again.
        if (L2ClearFunctionDele != null)
        {
            L2ClearFunctionDele() ;
        }

        CurMood = L2WindowMood.Normal ;
    }

    private void CloseL2WindowFunction()
    {
        OpenCloseL2TypeWindow(false) ; //L2类型窗口关闭
        if (CurShowWindow != null )
        {
            OpenClosePanel(CurShowWindow ,false) ;
        }
        L2TypeWindowShowFlag = false ;
        // Only Normal mood reports to other UI; Independ mood toggles ProtectWindow below instead.
        if (RelateOpCloseInOthers != null &&CurMood == L2WindowMood.Normal)
        {
            RelateOpCloseInOthers(false) ;
        }

        if (CurMood == L2WindowMood.Independ )
        {
            ProtectWindow.StartTransition(UIPanelManager.SHOW_MODE.HIDE) ;
        }
        
        if (L2CloseFunctionDele != null)//无论如何，关闭前先做关闭绑定函数的处理
        {
            L2CloseFunctionDele() ;
        }
    }

    /// <summary>
    /// 打开或关闭L2类型的窗口
    /// </summary>
    /// <param name="isshow">If set to <c>true</c> isshow.</param>
    private void OpenCloseL2TypeWindow(bool isshow)
    {
        if ( isshow )
        {
            L2TypePannel.StartTransition(UIPanelManager.SHOW_MODE.SHOW) ;
        }
        else
        {
            UIL2TypeShowPanel.StartTransition(UIPanelManager.SHOW_MODE.SHOW) ;
            L2TypePannel.StartTransition(UIPanelManager.SHOW_MODE.HIDE) ;
        }
    }

    /// <summary>
    /// 打开或关闭L2大窗口的大显示
    /// </summary>
    /// <param name="isshow">If set to <c>true</c> isshow.</param>
    private void OpenCloseL2TypeShowWindow(bool isshow)
    {
        // Shows and hides the large display only by moving it: y 0 is in view and y 1000 is off
        // screen.
        if (isshow)
        {
            UIL2TypeShowPanel.transform.localPosition = new Vector3(0 , 0 , 0) ;
        }
        else
        {
            UIL2TypeShowPanel.transform.localPosition = new Vector3(0 , 1000 , 0) ;
        }
    }

    /// <summary>
    /// Always moves CurShowWindow. Showing puts it under UIL2TypeShowPanel at the origin. Hiding
    /// puts it beside this window at y 1200, out of view.
    /// </summary>
    private void OpenClosePanel(UIPanel pal , bool isshow)
    {
        if( isshow)
        {
            CurShowWindow.transform.parent = UIL2TypeShowPanel.transform ;
            CurShowWindow.transform.localPosition = new Vector3(0 , 0 , 0) ;
        }
        else
        {
            CurShowWindow.transform.parent = sInstance.transform.parent ;
            CurShowWindow.transform.localPosition = new Vector3(0 , 1200,0) ;
        }
        
       
    }
    /// <summary>
    /// L2窗口打开
    /// </summary>
    public void L2WindowShow()
    {
        L2TypeWindowShowFlag = true ; 
        OpenCloseL2TypeWindow(true) ;
        if (CurShowWindow != null )
        {
            OpenClosePanel(CurShowWindow ,true) ;
        }

        // Uses the same Normal check as closing, so other UI gets a true call paired with a later
        // false call as long as CurMood is unchanged in between.
        if (RelateOpCloseInOthers != null && CurMood == L2WindowMood.Normal)
        {
            RelateOpCloseInOthers(true) ;
        }

        if (CurMood == L2WindowMood.Independ )
        {
            ProtectWindow.StartTransition(UIPanelManager.SHOW_MODE.SHOW) ;
        }
        
    }

    /// <summary>
    /// 非按钮关闭窗口
    /// </summary>
    public void L2WindowClose()
    {
        // Same path as CloseL2WindowClick, but passes L2WindowCloseBtn to the button callbacks
        // because there is no clicked item.
        if (ProcessExtraMood())
        {
            return ;
        }
        CloseL2WindowFunction() ;
        
        if (ColseButtonActionDele != null)
        {
            ColseButtonActionDele(L2WindowCloseBtn) ;
        }
        
        ClearL2Window() ;
    }

    /// <summary>
    /// 外部绑定关闭时要做的动作
    /// </summary>
    /// <param name="del">Del.</param>
    public void AddL2CloseDele(L2UIActionDelegate del)
    {

        // Multicast: repeated calls stack handlers until the next ClearL2Window.
        L2CloseFunctionDele += del ;
    }
    
    /// <summary>
    /// 外部绑定按钮回调
    /// </summary>
    /// <param name="del">Del.</param>
    public void AddL2CloseDele(L2BtnMethodDelegate del)
    {
        ColseButtonActionDele += del ;
    }

    /// <summary>
    /// 外部面板有关窗口层次排列的回调
    /// </summary>
    /// <param name="del">Del.</param>
    public void AddL2RelateUIOpCloseDele(OpCloseL2WindowConnectUI del)
    {
        // Replaces rather than adds, and unlike the close callbacks it survives ClearL2Window.
        RelateOpCloseInOthers = null ;
        RelateOpCloseInOthers += del ;
    }

    //加加号
    private void SetPlusOne()
    {
        // Example: with actucial_rb_num at 3, the button at index 2 has its position saved and is
        // moved to (280,165,8).
        isPlusOne = true ;
        Orignal_PlusOneRbPos = L2Type_rb[actucial_rb_num-1].transform.localPosition ;
        L2Type_rb[actucial_rb_num-1].transform.localPosition = Default_PlusOneRbPos ;
    }

    public override void SetUpRadioButton()
    {
        base.SetUpRadioButton() ;
        // Setup hides SqiltString; ClearL2Window shows it again.
        SqiltString.Hide(true) ;
    }

    public void SetUpRadioButton(EZValueChangedDelegate del , string LableNames ,L2LableStyle style)
    {
        SetUpRadioButton(del , LableNames) ;
        // Runs after the buttons are set up, so SetPlusOne saves the position that setup gave the
        // last button.
        if (style == L2LableStyle.Plus_One )
        {
            SetPlusOne() ;
        }
    }

    public void SetUpRadioButton(EZValueChangedDelegate del , string LableNames , string Lable_Text ,L2LableStyle style )
    {
        SetUpRadioButton(del , LableNames , Lable_Text) ;
        if (style == L2LableStyle.Plus_One )
        {
            SetPlusOne() ;
        }
    }

    /// <summary>
    /// 覆盖显示radiobutton 
    /// </summary>
    /// <param name="index">Index.</param>
    /// <param name="lablename">Lable_name.</param>
    /// <param name="text">Text.</param>
    public void ShowExtraRadioButton(int index , string lablename , string text = "")
    {
        // Only the upper bound is checked; an index past the array is ignored. This reuses a slot,
        // so its name and text are overwritten.
        if (index < L2Type_rb.Length)
        {
            L2Type_rb[index].Hide(false) ;
            L2Type_rb[index].name = lablename ;
            L2Type_rb[index].Text = text ; 
        }
    }

    /****************左上角的按钮***********************************/
    /// <summary>
    /// 左上角按钮 载入
    /// </summary>
    private void LoadLeftConnerButton()
    {
        curL2_showmood = L2Show_Mood.Normarl ;//默认状态为Normarl

        // Both buttons are found by object name and call back here by method name.
        LeftChangeBtn = GameObject.Find("L2LeftChangeBtn").GetComponent<UIButton>() ;
        LeftChangeBtn.scriptWithMethodToInvoke = this ;
        LeftChangeBtn.methodToInvoke = "LeftChangeBtnClick" ;

        LeftBackBtn = GameObject.Find("L2LeftBackBtn").GetComponent<UIButton>() ;
        LeftBackBtn.scriptWithMethodToInvoke = this ;
        LeftBackBtn.methodToInvoke = "LeftBackBtnClick" ;

        // Ties the reset of left-button callbacks to every ClearL2Window.
        L2ClearFunctionDele += LeftButtonFunctionClear ;
    }

    private bool ProcessExtraBackBtnMood()
    {
        // Outside Extra mood it returns false so the normal back handling runs. In Extra mood it
        // runs the extra back handler once, discards it, and stays in Extra mood.
        if (curL2_showmood != L2Show_Mood.Extra_Mood )
        {
            return false ;
        }

        if (ExtraWindowBackBtnDele != null )
        {
            ExtraWindowBackBtnDele() ;
        }

        ExtraWindowBackBtnDele = null ;
        return true ;
    }

    private bool ProcessExtraChangeBtnMood()
    {
        // Mirrors ProcessExtraBackBtnMood for the change button and its extra handler.
        if (curL2_showmood != L2Show_Mood.Extra_Mood )
        {
            return false ;
        }
        
        if (ExtraWindowChangeBtnDele != null )
        {
            ExtraWindowChangeBtnDele() ;
        }
        
        ExtraWindowChangeBtnDele = null ;
        return true ;
    }

    private bool ProcessExtraMood()
    {
        if ( curL2_showmood == L2Show_Mood.Extra_Mood )//当前额外窗口显示状态
        {
            curL2_showmood = L2Show_Mood.Normarl ;
            // Restores the buttons from ExtraBackResumeData. ShowHideBackBtn(true) hides change
            // and ShowHideChangeBtn(true) hides back, so if both were saved visible only the
            // change button ends up shown.
            ShowHideExtraWindow(false ,Extra_Window) ;
            if (ExtraBackResumeData.isbackshow)
            {
                ShowHideBackBtn(true) ;
            }
            if (ExtraBackResumeData.ischangeshow)
            {
                ShowHideChangeBtn(true) ;
            }
            if (ExtraWindowBackDele != null)
            {
                ExtraWindowBackDele() ;    
            }
            // The extra back handler fires once; a later extra window must register a new one.
            ExtraWindowBackDele = null ;
            return true ;//可显示
        }
        return false ;
    }
    public void LeftChangeBtnClick(IUIObject obj)
    {
        // An open extra window takes the click first; otherwise the button callbacks run before
        // the follow-up UI function.
        if (ProcessExtraChangeBtnMood())
        {
            return ;
        }

        if (LeftChangeActionDele != null)
        {
            LeftChangeActionDele(obj) ;
        }

        if (LeftChangeFuctionDele != null )
        {
            LeftChangeFuctionDele() ;
        }
    }

    public void LeftBackBtnClick(IUIObject obj)
    {
        if (ProcessExtraBackBtnMood())
        {
            return ;
        }
 
        if (LeftBackActionDele != null)
        {
            LeftBackActionDele(obj) ;
        }

        if (LeftBackFuctionDele != null )
        {
            LeftBackFuctionDele() ;
        }
    }

    private void LeftButtonFunctionClear()
    {
        // Drops every top-left callback. ShowHideBackBtn(false) then hides both buttons, since it
        // also hides the change button.
        LeftChangeActionDele = null ;
        LeftBackActionDele = null ;
        LeftChangeFuctionDele = null ;
        LeftBackFuctionDele = null ;

        ShowHideBackBtn(false) ;
    }

    /// <summary>
    /// Call before ShowHideExtraWindow(true) so the stored visibility reflects the state before the
    /// extra window; then both buttons are hidden.
    /// </summary>
    public void SaveAndResetCurPanelInfo()//保存当前面板的信息
    {
        ExtraBackResumeData.ischangeshow = !LeftChangeBtn.IsHidden() ;
        ExtraBackResumeData.isbackshow = !LeftBackBtn.IsHidden() ;
        ShowHideBackBtn(false) ;
        ShowHideChangeBtn(false) ;
    }

    /// <summary>
    /// The two buttons are exclusive: this always hides the change button, so passing false hides
    /// both.
    /// </summary>
    public void ShowHideBackBtn(bool isshow)
    {
        this.LeftBackBtn.Hide(!isshow) ;
        this.LeftChangeBtn.Hide(true) ;
    }

    public void ShowHideChangeBtn(bool isshow)
    {
        this.LeftChangeBtn.Hide(!isshow) ;
        this.LeftBackBtn.Hide(true) ;
    }

    public void AddL2ChangeDele(L2UIActionDelegate del )
    {
        // The follow-up function is replaced on each call, while the click callback from the other
        // overload accumulates.
        LeftChangeFuctionDele = null ;
        LeftChangeFuctionDele += del ;
    }

    public void AddL2ChangeDele(L2BtnMethodDelegate del)
    {
        LeftChangeActionDele += del ;
    }

    public void AddL2BackDele(L2UIActionDelegate del )
    {
        LeftBackFuctionDele = null ;
        LeftBackFuctionDele += del ;
    }

    public void AddL2BackDele(L2BtnMethodDelegate del)
    {
        LeftBackActionDele += del ;
    }

    public void AddL2ExtraBackDele(L2UIActionDelegate del)
    {
        // Used once and nulled by ProcessExtraMood when the extra window closes.
        ExtraWindowBackDele += del ;
    }

    public void AddL2ExtraBackBtnDele(L2UIActionDelegate del)
    {
        ExtraWindowBackBtnDele += del ;
    }

    public void AddL2ExtraChangeBtnDele(L2UIActionDelegate del)
    {
        ExtraWindowChangeBtnDele += del ;
    }

    /// <summary>
    /// 额外窗口显示或隐藏.
    /// </summary>
    /// <param name="isshow">If set to <c>true</c> isshow.</param>
    /// <param name="extra_win">Extra_win.</param>
    public void ShowHideExtraWindow(bool isshow ,GameObject extra_win)
    {
        // Showing enters Extra mood, puts extra_win under L2TypePannel at the origin and moves the
        // large display off screen. Hiding parks Extra_Window at y 1200 and brings the display
        // back, but leaves the mood to the caller. Hiding uses the window stored by the last show.
        if (isshow)
        {
            curL2_showmood = L2Show_Mood.Extra_Mood ;
            Extra_Window = extra_win ;
            extra_win.transform.parent = L2TypePannel.transform ;
            extra_win.transform.localPosition = new Vector3(0 , 0 , 0) ;
        }
        else
        {
            Extra_Window.transform.parent = sInstance.transform.parent ;
            Extra_Window.transform.localPosition = new Vector3(0 , 1200 , 0) ;
        }

        OpenCloseL2TypeShowWindow(!isshow) ;
    }

    /// <summary>
    /// 正常窗口隐藏显示
    /// </summary>
    /// <param name="isshow">If set to <c>true</c> isshow.</param>
    public void ShowHideL2TypeWindowForAWhile(bool isshow)
    {
        // Only runs the default panel's transition. It changes no flags, callbacks or mood, and
        // does no clearing.
        OpenCloseL2TypeWindow(isshow) ;
    }
}
