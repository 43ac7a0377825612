/*
 * Sets up a three-tab gift window and forwards the chosen tab to SelectOne, using the radio
 * button's name without its prefix.
 */
using UnityEngine;

public class UIGift : MyL2BaseContent
{
    protected override void L2_SetupPre()
    {
        base.L2_SetupPre();
        // The three label names are joined with '|' into one string and handed to the window along
        // with the tab text.
        UIL2TypeWindow.instance.SetUpRadioButton(new EZValueChangedDelegate(GiftRadioFunction), "Label_ActivityLogin|Label_LevelUpGift|Label_InvitePeng", DogsGameDefines.UIGiftLevelText);
    }
    private UIRadioBtn CurBtn;
    public void GiftRadioFunction(IUIObject obj)
    {
        CurBtn = (UIRadioBtn)obj;

        // A radio change fires for deselection as well as selection. Only the newly selected
        // button continues.
        if (CurBtn.Value == false)
            return;

        UIL2TypeWindow.instance.ShowHideChangeBtn(false);
        // Drops the first six characters of the button name. A name such as Label_LevelUpGift
        // becomes LevelUpGift, and a name shorter than six characters would throw.
        SelectOne(obj.name.Substring(6));
    }
    object tempmood;
    public override void Show(object mood)
    {
        tempmood = mood;
        base.Show(mood);
    }

    public override void L2_Close()
    {
        base.L2_Close();
        this.Hide(null);
        CloseLastUI();
    }

    public override void L2_Back()
    {
        base.L2_Back();
        // Switching the current button off and then on re-fires GiftRadioFunction and reloads the
        // same tab. This needs a tab to have been selected first, because CurBtn is set only
        // there.
        CurBtn.Value = false;
        CurBtn.Value = true;
    }
}
