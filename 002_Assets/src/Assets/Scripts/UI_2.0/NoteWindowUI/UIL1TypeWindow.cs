/*
 * Runs one shared large-window frame in the scene. Start looks up its panel, title text, close
 * button and two top-left buttons by object name. Other code then sets CurShowWindow and
 * Cur_Show_Name and calls L1WindowShow. Closing by the button or by L1WindowClose hides the frame,
 * moves the content panel away, tells the static listeners, runs the bound close actions, and then
 * wipes the title and the per-open callbacks so the next opener starts empty. Callbacks sit in
 * multicast delegate fields that callers fill through the Add methods while the window is open.
 */
using UnityEngine ;


public class UIL1TypeWindow : MonoBehaviour
{
    /// <summary>
    /// Listeners with this signature get true when the window opens and false when it closes.
    /// </summary>
    public delegate void OpCloseL1WindowConnectUI(bool isshow) ;
    public UIPanel L1TypePannel ;//正常状态面板
    private SpriteText CurShowTitle ;//显示在大窗口的标题
    private string cur_rb_statename ;
    private string cur_show_title ;
    public UIPanel CurShowWindow ;//显示的面板
    public UIButton L1WindowCloseBtn ;//关闭按钮
    public delegate void L1BtnMethodDelegate(IUIObject item) ;//L1按钮关闭回调
    public delegate void L1UIActionDelegate();//L1面板的回调函数
    /// <summary>
    /// It is static, so ClearL2Window never resets it and it outlives any single open. Listeners
    /// are only ever added with +=, never removed in this class.
    /// </summary>
    static private OpCloseL1WindowConnectUI RelateOpCloseInOthers ;
    public L1BtnMethodDelegate L1LeftButtonActionDele ;
    public L1UIActionDelegate L1ClearFunctionDele ;//NoteWindow关闭时清除所有的回调函数
    public L1UIActionDelegate L1CloseFunctionDele ;//NoteWindow关闭时需要做的操作
    public L1BtnMethodDelegate L1ColseButtonActionDele ;//外部调用的关闭回调
    private L1Show_Mood curL1_showmood ;//L1目前状态的集合

    private UIButton LeftChangeBtn ;//左上角的按钮切换按钮
    private UIButton LeftBackBtn ;//左上角的按钮恢复按钮
    private L1BtnMethodDelegate L1LeftChangeActionDele ;//左上角按钮切换外部按钮回调
    private L1BtnMethodDelegate L1LeftBackActionDele ;//左上角按钮切换外部按钮回调
    private L1UIActionDelegate L1LeftChangeFuctionDele ;//做完切换功能之后还需要做的UI操作
    private L1UIActionDelegate L1LeftBackFuctionDele ;//做完回退功能之后还需要做的UI操作
    private GameObject Extra_Window ;//额外窗口
    private L1UIActionDelegate L1ExtraWindowBackDele ;//额外窗口关闭后做的动作

    enum L1Show_Mood {Normarl ,Extra_Mood , Change_Mood , NeedBack_Mood} ;
    static private UIL1TypeWindow sInstance = null ;
    /// <summary>
    /// Finds the component with FindObjectOfType on first use and caches it. It returns null while
    /// no such component exists in the scene.
    /// </summary>
    static public UIL1TypeWindow instance
    {
        get
        {
            if (sInstance == null )
            {
                sInstance =  GameObject.FindObjectOfType(typeof(UIL1TypeWindow)) as UIL1TypeWindow;
            }
            return sInstance ;
        }
    }

    public string Cur_Show_Name
    {
        get{return cur_show_title ;}
        // The setter writes straight to CurShowTitle, which is only assigned in Start. Setting a
        // name before Start has run dereferences null.
        set
        {
            cur_show_title = value ;
            this.CurShowTitle.Text = cur_show_title ;
        }
    }


    // Use this for initialization
    void Start()
    {
        L1TypePannel = GameObject.Find("Public L1 Panel").GetComponent<UIPanel>() ;//L1默认pannel寻找

        CurShowTitle = GameObject.Find("L1ShowWindowTitle").GetComponent<SpriteText>() ;//标题寻找

        L1WindowCloseBtn = GameObject.Find("PublicL1CloseBtn").GetComponent<UIButton>() ;//关闭按钮寻找
        // The button calls back by the method name given as a string, so CloseL1WindowClick must
        // keep this exact name.
        this.L1WindowCloseBtn.scriptWithMethodToInvoke = this ;
        this.L1WindowCloseBtn.methodToInvoke = "CloseL1WindowClick" ;

        LoadLeftConnerButton() ;//获得左上角的按钮
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// 关闭窗口的回调
    /// </summary>
    /// <param name="btn">Button.</param>
    public void CloseL1WindowClick(UIButton btn)
    {
        // The order matters. The frame is hidden and the bound close actions run first, then the
        // button callback, and the clear comes last. This way every callback still sees the title
        // and is still bound when it is invoked.
        CloseL1WindowFunction() ; 
       
        if (L1ColseButtonActionDele != null)
        {
            L1ColseButtonActionDele(btn) ;
        }

        ClearL2Window() ;
    }

    /// <summary>
    /// 清除L1窗口相关
    /// </summary>
    private void ClearL2Window()
    {
        // Only the two close callbacks and the title are reset here. L1ClearFunctionDele is
        // invoked instead of cleared. After Start it points to LeftButtonFunctionClear, which
        // drops the top-left callbacks and hides both buttons.
        L1ColseButtonActionDele = null ;
        L1CloseFunctionDele = null ;
        cur_rb_statename = cur_show_title = string.Empty ;

        this.CurShowTitle.Text = string.Empty ; //文字置为空
        if (L1ClearFunctionDele != null)
        {
            L1ClearFunctionDele() ;
        }
    }

    private void CloseL1WindowFunction()
    {
        OpenCloseL1TypeWindow(false) ; //正常L1类型窗口关闭
        
        OpenClosePanel(CurShowWindow ,false) ;
        
        if (RelateOpCloseInOthers != null )
        {
            RelateOpCloseInOthers(false) ;
        }

        // This runs after the frame is hidden, after the content panel is moved out, and after the
        // static listeners have received false.
        if (L1CloseFunctionDele != null)//无论如何，关闭前先做关闭绑定函数的处理
        {
            L1CloseFunctionDele() ;
        }
    }

    /// <summary>
    /// 打开或关闭L1类型的窗口
    /// </summary>
    /// <param name="isshow">If set to <c>true</c> isshow.</param>
    private void OpenCloseL1TypeWindow(bool isshow)
    {
        if ( isshow )
        {
            L1TypePannel.StartTransition(UIPanelManager.SHOW_MODE.SHOW) ;
        }
        else
        {
            L1TypePannel.StartTransition(UIPanelManager.SHOW_MODE.HIDE) ;
        }
    }

    /// <summary>
    /// L1下属面板的打开或者关闭
    /// </summary>
    /// <param name="isshow">If set to <c>true</c> isshow.</param>
    private void OpenClosePanel(UIPanel pal , bool isshow)
    {
        if( isshow)
        {
            // Showing reparents the content panel under the frame panel at its local origin, so it
            // moves with the frame's transition.
            pal.transform.parent = L1TypePannel.transform ;
            pal.transform.localPosition = new Vector3(0 , 0 , 0) ;
        }
        else
        {
            // Hiding moves the panel under this object's parent and parks it 1200 units up. The
            // panel stays active and is just placed elsewhere.
            pal.transform.parent = sInstance.transform.parent ;
            pal.transform.localPosition = new Vector3(0 , 1200,0) ;
        }
    }

    /// <summary>
    /// L1窗口打开
    /// </summary>
    public void L1WindowShow()
    {
        // CurShowWindow must already be assigned by the caller. The panel is attached before the
        // frame transition starts.
        OpenClosePanel(CurShowWindow ,true) ;
        OpenCloseL1TypeWindow(true) ;

        if ( RelateOpCloseInOthers != null )
        {
            RelateOpCloseInOthers(true) ;
        }
    }

    /// <summary>
    /// 非按钮关闭窗口
    /// </summary>
    public void L1WindowClose()
    {
        // Same sequence as CloseL1WindowClick, for closing from code. The frame's own close button
        // is passed to the button callbacks because no clicked object exists.
        CloseL1WindowFunction() ;
        if (L1ColseButtonActionDele != null)
        {
            L1ColseButtonActionDele(L1WindowCloseBtn) ;
        }
        
        ClearL2Window() ;
    }

    /// <summary>
    /// 外部面板有关窗口层次排列的回调
    /// </summary>
    /// <param name="del">Del.</param>
    static public void AddL1RelateUIOpCloseDele(OpCloseL1WindowConnectUI del)
    {
        // Uses +=, so registering the same delegate twice makes it run twice on each open and
        // close.
        RelateOpCloseInOthers += del ;
    }

    /// <summary>
    /// 外部绑定关闭时要做的动作
    /// </summary>
    /// <param name="del">Del.</param>
    public void AddL1CloseDele(L1UIActionDelegate del)
    {
        // This overload is chosen for parameterless delegates. The IUIObject overload below goes
        // to the button callback field. Both fields are nulled on every close, so they must be
        // added again for each open.
        L1CloseFunctionDele += del ;
    }
    
    /// <summary>
    /// 外部绑定按钮回调
    /// </summary>
    /// <param name="del">Del.</param>
    public void AddL1CloseDele(L1BtnMethodDelegate del)
    {
        L1ColseButtonActionDele += del ;
    }

    /****************左上角的按钮***********************************/
    /// <summary>
    /// 左上角按钮 载入
    /// </summary>
    private void LoadLeftConnerButton()
    {
        // The mode field starts at Normarl here.
        curL1_showmood = L1Show_Mood.Normarl ;//默认状态为Normarl

        LeftChangeBtn = GameObject.Find("L1LeftChangeBtn").GetComponent<UIButton>() ;
        LeftChangeBtn.scriptWithMethodToInvoke = this ;
        LeftChangeBtn.methodToInvoke = "LeftBackBtnClick" ;

        LeftBackBtn = GameObject.Find("L1LeftBackBtn").GetComponent<UIButton>() ;
        LeftBackBtn.scriptWithMethodToInvoke = this ;
        LeftBackBtn.methodToInvoke = "LeftChangeBtnClick" ;

        // Plain assignment replaces any earlier clear handler. The direct call that follows starts
        // the window with no top-left callbacks and both buttons hidden.
        L1ClearFunctionDele = LeftButtonFunctionClear ;
        LeftButtonFunctionClear() ;
    }

    public void LeftChangeBtnClick(IUIObject obj)
    {
        // The IUIObject callback runs before the parameterless UI follow-up.
        if (L1LeftChangeActionDele != null)
        {
            L1LeftChangeActionDele(obj) ;
        }

        if (L1LeftChangeFuctionDele != null )
        {
            L1LeftChangeFuctionDele() ;
        }
    }

    public void LeftBackBtnClick(IUIObject obj)
    {
        if (L1LeftBackActionDele != null)
        {
            L1LeftBackActionDele(obj) ;
        }

        if (L1LeftBackFuctionDele != null )
        {
            L1LeftBackFuctionDele() ;
        }
    }

    private void LeftButtonFunctionClear()
    {
        L1LeftChangeActionDele = null ;
        L1LeftBackActionDele = null ;
        L1LeftChangeFuctionDele = null ;
        L1LeftBackFuctionDele = null ;
        
        // Together these two calls hide both buttons, because each one hides the other button with
        // Hide(true) and is passed false for its own.
        ShowHideBackBtn(false) ;
        ShowHideChangeBtn(false) ;
    }

    public void ShowHideBackBtn(bool isshow)
    {
        // The flag controls LeftChangeBtn, and LeftBackBtn is always hidden. A call with true
        // therefore leaves exactly one top-left button visible.
        this.LeftChangeBtn.Hide(!isshow) ;
        this.LeftBackBtn.Hide(true) ;
    }

    public void ShowHideChangeBtn(bool isshow)
    {
        this.LeftBackBtn.Hide(!isshow) ;
        this.LeftChangeBtn.Hide(true) ;
    }

    public void AddL1ChangeDele(L1UIActionDelegate del )
    {
        // These four Add methods append with +=. LeftButtonFunctionClear nulls all four fields on
        // every close.
        L1LeftChangeFuctionDele += del ;
    }

    public void AddL1ChangeDele(L1BtnMethodDelegate del)
    {
        L1LeftChangeActionDele += del ;
    }

    public void AddL1BackDele(L1UIActionDelegate del )
    {
        L1LeftBackFuctionDele += del ;
    }

    public void AddL1BackDele(L1BtnMethodDelegate del)
    {
        L1LeftBackActionDele += del ;
    }

    public void AddL1ExtraBackDele(L1UIActionDelegate del)
    {
        L1ExtraWindowBackDele += del ;
    }

}
