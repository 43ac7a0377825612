/*
 * Shows one world-channel broadcast line at a time. Show takes a PtCntUserBroadInfo as its mood
 * and stores it. It drops the message when the bar is switched off or the message's language
 * differs from the current localization. ShowHideMood then formats the text from the stored info.
 * Start registers the singleton and points the open button at UIHouse. It also subscribes to
 * UIHouse's show/hide delegate, so a false signal hides a visible bar, and the bar starts hidden.
 */
using UnityEngine;

public class UIWMessageBar : AutoShowHideObj {
    public MyPackSpriteText WMesg_Note;
    public MyPackUIButton OpWMesgBtn;
    private static UIWMessageBar sInstance = null;
    /// <summary>
    /// Falls back to looking up the GameObject named "WorldMessage Window" when sInstance is not
    /// yet set, and returns null if no such object exists.
    /// </summary>
    public static UIWMessageBar instance{
        get{
            if (sInstance == null) 
            {
                GameObject obj=GameObject.Find("WorldMessage Window");
                if(obj!=null){
                    sInstance = obj.GetComponent<UIWMessageBar>();
                }
            }
            return sInstance;
        }
    }

    /// <summary>
    /// 是否启用世界频道消息
    /// </summary>
    public bool isUse=true;
    /// <summary>
    /// Setting this to false also hides a bar that is on screen; setting it to true does not
    /// re-show anything.
    /// </summary>
    public bool IsUse{
        get{
            return isUse;
        }
        set{
            OpCloseCurShowInHouse(value);
            isUse = value;
        }
    }

    protected  void  Start()
    {
        sInstance = this.GetComponent<UIWMessageBar>();
        // The open button calls "WorldMessageOpenFun" by name on UIHouse.instance, not on this
        // bar.
        OpWMesgBtn.scriptWithMethodToInvoke=UIHouse.instance;
        OpWMesgBtn.methodToInvoke = "WorldMessageOpenFun";

        // Hides a visible bar whenever UIHouse raises its show/hide delegate with false.
        UIHouse.UIPrimierShowHideDelegate+=new BoolControlDelegate(OpCloseCurShowInHouse);

        Hide(null);
    }

    private protocol.PtCntUserBroadInfo this_info;
    public override void Show(object mood)
    {
        if(IsUse == false) return;
        // The mood must be a PtCntUserBroadInfo, or the cast throws. It is stored before the
        // language check, so a filtered-out message still replaces this_info.
        this_info= (protocol.PtCntUserBroadInfo)mood;
        if(!IsCurLang(this_info.LangType)) return;
        base.Show(mood);
    }
    
    public void OpCloseCurShowInHouse(bool isshow){
        if(!isshow && IsShow){
            Hide(null);
        }
    }

    protected override void ShowHideMood(object mood)
    {
        // A SendUserID of 0 shows the fixed game name in place of a role name. In both branches
        // the content passes through CheckSpechars before display.
        if(this_info.SendUserID==0){
            WMesg_Note.mText = DogsGameDefines.WorldMesg_RoleName_COLOR
                +DogsGameDefines.Game_Pro_User_Name+": "
                +DogsGameDefines.WorldMesg_COLOR+ DataAnalysis.CheckSpechars(this_info.BroadContext);
        }else{
            WMesg_Note.mText = DogsGameDefines.WorldMesg_RoleName_COLOR
                +this_info.SendRoleName+": "
                +DogsGameDefines.WorldMesg_COLOR+DataAnalysis.CheckSpechars(this_info.BroadContext);   
        }        
    }
    
    public void WorldMessageOpenFun(UIButton btn){
        // Does nothing when the chat window instance cannot be found.
        if(UIChatBroad.instance == null) return;
        UIChatBroad.instance.Cur_LabelState=1;
        UIChatBroad.instance.PROCESS_Flag=2;
    }

    private bool IsCurLang(string LangType){
        // An exact string comparison against the current localization's language text.
        return (LocalizationManager.GetLanguageTypeText() ==LangType); 
    }
}
