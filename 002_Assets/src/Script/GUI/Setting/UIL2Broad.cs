using UnityEngine;
/// <summary>
/// use for UIScrolList
/// </summary>
public class UIL2Broad : BaseUIContent
{
    public UIScrollList NoteScroller;
    public string CurShowName = string.Empty;


    /// <summary>
    /// ----this class is for setting detail window ;
    /// </summary>
    /// <param name="mood"></param>
    public override void Show(object mood)
    {
        if (UIL2TypeWindow.instance == null)
        {
            return;
        }
        base.Show(mood);
        string _outmood = mood as string;
        NoteScroller.ClearList(false);

        GameObject obj = HelperTool.NewGameObject("New Prefab/MainHouseUI/SettingDetailText");
        if (_outmood != null)
        {
            obj.transform.FindChild("SettingText1").GetComponent<SpriteText>().alignment = SpriteText.Alignment_Type.Left;
            obj.transform.FindChild("SettingText1").GetComponent<SpriteText>().Text = _outmood;
        }
        NoteScroller.AddItem(obj.AddComponent<UIListItemContainer>());

        L2_Setting();
    }

    /// <summary>
    /// set l2 layer for shot window , use to set the window name , back button and L2 back event ,back window pop ;
    /// </summary>
    protected virtual void L2_Setting()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = CurShowName;
        UIL2TypeWindow.instance.CurShowWindow = gameObject.GetComponent<UIPanel>();
        UIL2TypeWindow.instance.SetUpRadioButton();
        UIL2TypeWindow.instance.ShowHideBackBtn(false);
        UIL2TypeWindow.instance.L2WindowShow();
    }
}
