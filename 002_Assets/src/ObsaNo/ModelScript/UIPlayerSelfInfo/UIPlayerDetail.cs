/*
 * Drives the tabbed player detail window. L2_SetupPre chooses the tabs by scene and player level,
 * the radio handler switches content panels and records the current state for the tutorial, and
 * L2_Change, L2_Back and L2_Close move between the info view, the edit view and closing. A CatNum
 * label shows owned dogs against the limit, only on the dog selection tab in the player's own
 * scenes.
 */
using UnityEngine;
using protocol;

public class UIPlayerDetail : MyL2BaseContent
{
    /// <summary>
    /// Registers L2_Change with UIHouse so the house can open the edit view, then finds the CatNum
    /// label, which must exist as a direct child or GetComponent fails on null.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        UIHouse.instance.ReturnPlayerChangeInfoEvent = L2_Change;
        CatNumShowInit();
    }

    public override void Show(object mood)
    {
        base.Show(mood);
        catNum.gameObject.SetActive(false);
    }
    UI_PLAYER_DETAIL_STATE playerdetail_state = UI_PLAYER_DETAIL_STATE.Empty_State;
    /// <summary>
    /// Each state change is reported to the tutorial together with the house's current show state;
    /// entering Empty_State also sets the QuickFoster preference to 1.
    /// </summary>
    void ChangePlayerDetailState (UI_PLAYER_DETAIL_STATE state )
    {
        UITutorial.instance.TutorialTrigger((int)UIHouse.cur_showstate, (int)state);
        playerdetail_state = state;
        if ((int)state == (int)(UI_PLAYER_DETAIL_STATE.Empty_State))
        { 
          PlayerPrefs.SetInt("QuickFoster",1);
        }
    
    }


    /// <summary>
    /// Values must match the integer Data on each tab radio button, because the handler casts that
    /// data straight to this enum.
    /// </summary>
    private enum UI_PLAYER_DETAIL_STATE
    {
        Empty_State = 0,
        PlayerInfo_State =1,
        SelectDog_State = 2,
        CollectDog_State = 3,
        DogsDonation_State = 4,
        PlayerChange_State = 5,
    }

    protected override void L2_SetupPre()
    {
        CurShowName = DogsGameDefines.PlayerDetailTitile;
        // Friend scenes show three tabs with friend labels; otherwise players under level 5 get
        // four tabs, and everyone else also gets the gift exchange tab.
        if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD || newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
        {
            UIL2TypeWindow.instance.SetUpRadioButton(PlayerDetialRadioFunction, "Label_PlayerOwner|Label_SelectDog|Label_DogsCollect", DogsGameDefines.PlayerDetailFriendLabelText);
        }
        else if (GameData.instance.RoleInfo.Level < 5)
        {
            UIL2TypeWindow.instance.SetUpRadioButton(PlayerDetialRadioFunction, "Label_PlayerOwner|Label_SelectDog|Label_DogsCollect|Label_DogsDonation", DogsGameDefines.PlayerDetailLabelText);
        }
        else
        {
            UIL2TypeWindow.instance.SetUpRadioButton(PlayerDetialRadioFunction, "Label_PlayerOwner|Label_SelectDog|Label_DogsCollect|Label_DogsDonation|Lable_GiftExchange", DogsGameDefines.PlayerDetailLabelText);
        }
        UIL2TypeWindow.instance.ShowExtraRadioButton(6, "Label_PlayerHelp", string.Empty);
        InfoExChange.instance.SetPlayerInfo();
                   
    }

    public void PlayerDetialRadioFunction(IUIObject obj)
    {
        // Hidden on every tab event, so it disappears when the player leaves the dog selection
        // tab.
        catNum.gameObject.SetActive(false);
        UIRadioBtn radio = (UIRadioBtn)obj;
        // Events where the button is not switched on are ignored.
        if (!radio.Value)
        {
            return;
        }

        ChangePlayerDetailState((UI_PLAYER_DETAIL_STATE)(int)radio.Data);
        
        Input.imeCompositionMode = IMECompositionMode.Off;
        // Drops the six-character prefix: "Label_SelectDog" gives "SelectDog", and
        // "Lable_GiftExchange" gives "GiftExchange".
        string Lable_Name = obj.name.Substring(6);
        BaseUIContent.SelectOne(Lable_Name ,DogsGameDefines.PlayerHelpInfo);
        // The change button appears only on the owner tab, and only in the player's own house or
        // backyard.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE 
            || newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
        {
            UIL2TypeWindow.instance.ShowHideChangeBtn(obj.name == "Label_PlayerOwner");
        }
        else
        {
            UIL2TypeWindow.instance.ShowHideChangeBtn(false );            
        }

        if (Lable_Name == "SelectDog")
        {
            if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
                newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD ||
                newGameMain.instance.curScene == newGameMain.GameScene._GAMEPARK ||
                newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
            {
                showCatNum();
            }
        }
    }


    public override void L2_Change()
    {
        base.L2_Change();
        ChangePlayerDetailState(UI_PLAYER_DETAIL_STATE.PlayerChange_State);
        BaseUIContent.SelectOne("PlayerChange");
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.ChangeInfoTitile;
        // IME is on while typing in the edit view; tab switches and closing turn it off again.
        Input.imeCompositionMode = IMECompositionMode.On;
    }

    public override void L2_Back()
    {
        base.L2_Back();
        ChangePlayerDetailState(UI_PLAYER_DETAIL_STATE.PlayerInfo_State);
        UIL2TypeWindow.instance.ShowHideChangeBtn(true);
        BaseUIContent.SelectOne("PlayerOwner");
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.PlayerDetailTitile;
    }

    public override void L2_Close()
    {
        ChangePlayerDetailState (UI_PLAYER_DETAIL_STATE.Empty_State );
        Input.imeCompositionMode = IMECompositionMode.Off;
        base.L2_Close();
        // The state is reset before hiding, so the tutorial sees Empty_State as the window closes.
        Hide(null);
        BaseUIContent.CloseLastUI();
    }

    #region 狗狗总数显示
    SpriteText catNum;
    private void CatNumShowInit()
    {
        catNum = transform.Find("CatNum").GetComponent<SpriteText>();
        catNum.gameObject.SetActive(false);
    }
    private void showCatNum()
    {
        catNum.gameObject.SetActive(true);
        // Example: 3 dogs with a limit of 5 shows "3/5".
        catNum.Text = string.Format("{0}/{1}", GameData.instance.RoleInfo.DogList.Count, GameData.instance.RoleInfo.C_OwnDogsLimit);
    }
    #endregion
}
