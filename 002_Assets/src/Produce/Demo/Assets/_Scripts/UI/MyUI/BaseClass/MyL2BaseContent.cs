/*
 * Base for second-level windows that hand themselves to the shared UIL2TypeWindow on Show. It sets
 * up the radio buttons, passes its name and UIPanel, registers its close, back and change
 * callbacks and shows the L2 window. Afterwards it selects the radio button picked by an int mood.
 */
using UnityEngine;

public class MyL2BaseContent : BaseUIContent {

    public string CurShowName = string.Empty;
    public string LabelName = string.Empty;
    public string LabelText = string.Empty;
    public override void Show(object mood)
    {
        base.Show(mood); 
        L2_Setting();
        //设置hardcode radiobroup
        int tempindex = 0;
        // A null or non-int mood selects index 0; an index at or past the button count skips
        // selection.
        if (mood != null && mood.GetType() == typeof(int))
            tempindex = (int)(mood);
        if(tempindex < UIL2TypeWindow.instance.L2Type_rb.Length)
        {
            // Setting false before true makes the assignment a change from off to on, even when
            // the button was already selected.
            UIL2TypeWindow.instance.L2Type_rb[tempindex].Value = false;
            UIL2TypeWindow.instance.L2Type_rb[tempindex].Value = true;

        }
    }



    #region L2设置

    public virtual void L2_Close()
    {
        // Returns the house UI to its empty state, and only when UIHouse exists.
        if(UIHouse.instance != null)
            UIHouse.instance.ChangeShowState(UIHouse.SHOW_STATE.Empty_State);   
    }

    public virtual void L2_Change()
    {
        UIL2TypeWindow.instance.ShowHideBackBtn(true);

    }

    public virtual void L2_Back()
    {
    }

    protected virtual void L2_Setting()
    {
        // Runs first so the radio buttons are set up before the window is registered and shown.
        L2_SetupPre();
        UIL2TypeWindow.instance.Cur_Show_Name = CurShowName;
        UIL2TypeWindow.instance.CurShowWindow = GetComponent<UIPanel>();
        UIL2TypeWindow.instance.AddL2CloseDele(L2_Close);
        UIL2TypeWindow.instance.AddL2BackDele(L2_Back);
        UIL2TypeWindow.instance.AddL2ChangeDele(L2_Change);
        UIL2TypeWindow.instance.L2WindowShow();
    }

    protected virtual void L2_SetupPre()
    {
        UIL2TypeWindow.instance.SetUpRadioButton();
    }
    #endregion
}
