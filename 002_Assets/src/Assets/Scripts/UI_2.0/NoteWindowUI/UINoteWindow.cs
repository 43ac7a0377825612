/*
 * Describes one note popup: title, button captions, an extra panel name, two note strings, style,
 * icon flags, a payload and callbacks. Setting a caption through its property also sets the
 * matching Is flag, recording that the default was replaced. Item lists are filled in pairs. The
 * object is handed to MyNoteWindow through AddOneShowToNoteList, and closing and clearing are
 * forwarded to it the same way. A new instance starts with defaults, while instance returns one
 * shared object.
 */
using UnityEngine ;

public class UINoteWindow  
{


    /// <summary>
    /// These fields are public, so writing them directly skips the Is flags that the properties
    /// set.
    /// </summary>
    public string cur_note_title ; 
    public string cancel_btn_name ;
    public string comfirm_btn_name ;
    public string add_panel_name ;

    public bool IsDiamondIconShow ;
    public bool IsGoldenShow ;
    public bool IsChangeTitle ;
    public bool IsAddPanel ;
    public bool IsChangeComfirmBtnName ;
    public bool IsChangeCancelBtnName ;
    public object Data ;

    public delegate void UINoteDelegate() ;
    public delegate void UINoteActionDelegate(UINoteWindow note) ;
    private static UINoteWindow sInstance ;
    public UINoteDelegate UINoteWindowComFirmDele ;
    public UINoteDelegate UINoteWindowCancelDele ;
    public UINoteDelegate UINoteWindowShowingDele ;
    public UINoteActionDelegate UINoteActionComFirmDele ;
    public UINoteActionDelegate UINoteActionCancelDele ;

    public enum UINoteStyle{One_ComFirm = 0 , Two_Button = 1} ;

    public UINoteStyle uinote_style ;
    private static GameObject ExtraPanel = null ;
    public string note1 ;
    public string note2 ;

    /// <summary>
    /// These are fixed 10-slot arrays filled by the AddAnItemToNoteList pairs.
    /// </summary>
    public int[] Noteshowlist = new int[10];
    public string[] NoteOthershowlist = new string[10];
    //0确定按钮 1无按钮 不可关闭 2按钮不可关闭 3无按钮可关闭
    public int action_sign ;
    /// <summary>
    /// -1 means empty. After n pair calls the flag holds 2n-1, the last written index.
    /// </summary>
    public int NoteShowListFlag ;
    public int NoteOthersShowListFlag ;
    private bool isstart ;

    /// <summary>
    /// The constructor loads the defaults, so every new note starts from the same state.
    /// </summary>
    public UINoteWindow()
    {
        ClearUINoteWindowFunction() ;
    }

    public string Cur_Show_Name
    {
        get{return cur_note_title ;}
        set
        {
            cur_note_title = value ;
            IsChangeTitle = true ;
        }
    }

    public string Cancle_Btn_Name
    {
        get{return cancel_btn_name ;}
        set
        {
            cancel_btn_name = value ;
            IsChangeCancelBtnName = true ;
        }
    }
    public string Comfirm_Btn_Name
    {
        get{return comfirm_btn_name ;}
        set
        {
            comfirm_btn_name = value ;
            IsChangeComfirmBtnName = true ;
        }
    }

    public string Add_Panel_Name
    {
        get{return add_panel_name ;}
        set
        {
            add_panel_name = value ;
            IsAddPanel = true ;
        }
    }

    /// <summary>
    /// Created lazily with new. Nothing shown here resets the shared object afterwards, so values
    /// set through it persist between uses.
    /// </summary>
    public static UINoteWindow instance
    {
        get
        {
            if (sInstance == null )
            {
                sInstance = new UINoteWindow() ;
            }
            return sInstance ;
        }
    }

    /// <summary>
    /// Captions come from DogsGameDefines and the flags go to false. Array contents, action_sign
    /// and isstart are left unchanged. With both counters at -1, the next adds overwrite from index
    /// 0.
    /// </summary>
    private void ClearUINoteWindowFunction()
    {
        NoteOthersShowListFlag = -1 ;
        NoteShowListFlag =  -1 ;
        UINoteWindowComFirmDele = null ;
        UINoteWindowCancelDele = null ;
        UINoteWindowShowingDele = null ;
        UINoteActionComFirmDele = null ;
        UINoteActionCancelDele = null ;
        cur_note_title  =  DogsGameDefines.UINoteDefaultTitile ; 
        cancel_btn_name =  DogsGameDefines.UINoteDefaultConcelTitile ;
        comfirm_btn_name =  DogsGameDefines.UINoteDefaultComfirmTitile ;
        add_panel_name = string.Empty ;
        note1 = string.Empty ;
        note2 =  string.Empty ;
        IsDiamondIconShow = false ;
        IsGoldenShow = false ;
        IsChangeTitle = false ;
        IsAddPanel = false ;
        IsChangeCancelBtnName = false ;
        IsChangeComfirmBtnName = false ;
        uinote_style = UINoteStyle.One_ComFirm ;
        Data = null ;
    }

    public void AddOneShowToNoteList(UINoteWindow note)
    {
        // The note is forwarded only while MyNoteWindow.instance is not null. Otherwise the call
        // does nothing.
        if (MyNoteWindow.instance != null )
        {
            MyNoteWindow.instance.AddOneShowToNoteList(note) ;
        }
    }

    public void  AddAnItemToNoteList(int goodid , int num)
    {
        // For example, a call with goodid 3 and num 2 on an empty list moves the flag from -1 to
        // 0, stores 3, then moves it to 1 and stores 2. Ids land on even slots and counts on odd
        // ones. Five calls fill all 10 slots, and a sixth throws IndexOutOfRangeException.
        NoteShowListFlag++ ;
        Noteshowlist[NoteShowListFlag] = goodid ;
        NoteShowListFlag++ ;
        Noteshowlist[NoteShowListFlag] = num ;
    }

    public void  AddAnItemToNoteList(string path , string text)
    {
        // The string list uses the same pairing, with the path on even slots and the text on odd
        // ones. It holds five pairs.
        NoteOthersShowListFlag++ ;
        NoteOthershowlist[NoteOthersShowListFlag] = path ;
        NoteOthersShowListFlag++ ;
        NoteOthershowlist[NoteOthersShowListFlag] = text ;
    }

    public void CloseMyNoteWindow()
    {
        // Both this and ClearMyNoteWindow forward only when MyNoteWindow.instance exists.
        if (MyNoteWindow.instance != null)
        {
            MyNoteWindow.instance.UINoteClose() ;
        }
    }

    public void ClearMyNoteWindow()
    {
        if (MyNoteWindow.instance != null)
        {
            MyNoteWindow.instance.UINoteClear() ;
        }
    }


    public void StarEffectInCostDiamontWindowShow()
    {
        MyNoteWindow.instance.StarEffectInCostDiamontWindowShow() ;
    }
}
