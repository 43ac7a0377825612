/*
 * Drives the settings screen: it binds the account, help, producer-list, rating, logout and
 * parental-control buttons, and swaps the settings scroll list between its normal items and
 * several sub-pages. Opening a sub-page moves the scroller's current items into SettingNormorList,
 * clears the list, shows the back button and sets issettingneedback. L2_Back, or L2_Close when
 * that flag is set, puts the saved items back. Account binding and password change build a prefab
 * panel, queue a two-button note, and find the panel again by its fixed name when the note is
 * confirmed or cancelled. The parental-control page turns GameData flags into toggle states, and
 * toggle changes write those flags back.
 */
using UnityEngine;

public class UIGameSupport : MyL2BaseContent {
	public UIScrollList SettingScroller;
	public UIPanel PlayerDetailSettingWindow;
	public UIButton LogOutBtn;
	public UIButton HelpBtn;
	public UIButton ControlBtn;
	public UIButton ReportBtn;
	public UIButton MarkBtn;
	public UIButton ChangePWBtn;
	public UIButton ProductListBtn;
	public UIButton TieBtn;
	private bool issettingloadend ;
	private bool isloadstate ;
	private bool issettingneedback ;
	/// <summary>
	/// Normal settings items held while a sub-page fills the scroller; each sub-page opener refills
	/// it from the scroller, and L2_Back re-adds its items in the same order.
	/// </summary>
	private	System.Collections.ArrayList SettingNormorList = new System.Collections.ArrayList();
	/// <summary>
	/// Counts StateToggle_Setting calls since Click_ParentControl last reset it to zero, shared by
	/// all six toggles rather than kept per button.
	/// </summary>
	private int	control_toggler_count ;
	private	UIStateToggleBtn talk_tb ;
	private	UIStateToggleBtn money_tb ;
	private	UIStateToggleBtn twitter_btn ;
	private	UIStateToggleBtn inviscloth_btn ;
	private	UIStateToggleBtn music_btn ;
	private	UIStateToggleBtn sound_btn ;
	private UIStateToggleBtn kakao_btn;
	/// <summary>
	/// Looks up the scene object named "UIGameSupport" on first use and caches its component;
	/// returns null while no such object exists, and retries the lookup on the next access.
	/// </summary>
	public static UIGameSupport instance{
		get{
			if(sInstance == null){
				GameObject go = GameObject.Find("UIGameSupport");
				if(go!=null){ sInstance = go.GetComponent<UIGameSupport>(); }
			}
			
			return sInstance;
		}
	}
	
	private static UIGameSupport sInstance = null;
	protected override void  L2_SetupPre (){

		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.SettingDetailTitile;
		UIL2TypeWindow.instance.SetUpRadioButton();

	}

	/// <summary>
	/// If a sub-page is open, the normal items are restored first so the list is complete and
	/// scrolled to the top the next time the screen is shown.
	/// </summary>
	public override void L2_Close ()
	{
		if(issettingneedback)
		{
			L2_Back();
		}
		PlayerDetailSettingWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		SettingNormorList.Clear();
		SettingScroller.ScrollListTo(0); 		
	
		base.L2_Close ();


		this.Hide (null);
		BaseUIContent.CloseLastUI ();
	}
	
	/// <summary>
	/// The current sub-page items are cleared with ClearList(true), then the items saved by the
	/// sub-page opener are added back. SettingNormorList is not emptied here, so a later opener
	/// clears it before saving again.
	/// </summary>
	public override void  L2_Back ()
	{
		UIL2TypeWindow.instance.ShowHideBackBtn(false);
		issettingneedback = false;
		SettingScroller.ClearList (true);
		for (int i = 0; i<SettingNormorList.Count; i++) {
			SettingScroller.AddItem(SettingNormorList[i] as UIListItemContainer);
		}
	}

	protected override void  Start ()
	{
		// Buttons are bound before the base Start runs.
		SetSettingMethod();
		base.Start ();
	
	}

	/// <summary>
	/// Connects each button to a handler on this component by method name, so renaming a handler
	/// breaks the binding without a compile error. MarkBtn and ProductListBtn share
	/// PlayerSettionMethod, which tells them apart by the clicked object's name. Also resets the
	/// sub-page flag.
	/// </summary>
	private void SetSettingMethod ()
	{
		
		HelperTool.SetButtonMethodInScript(ChangePWBtn,
		                                   "Click_ChangePassward",
		                                   this,
		                                   DogsGameDefines.ChangePWShowText);
		HelperTool.SetButtonMethodInScript(TieBtn,
		                                   "Click_TieAccount",
		                                   this,
		                                   DogsGameDefines.BindAccoutShowText);
		HelperTool.SetButtonMethodInScript(LogOutBtn,
		                                   "Click_LogOut",
		                                   this,
		                                   DogsGameDefines.LogOutBtnShowText);
		HelperTool.SetButtonMethodInScript(MarkBtn,
		                                   "PlayerSettionMethod",
	                                       this,
	                                       DogsGameDefines.MarkScoreBtnShowText);
		HelperTool.SetButtonMethodInScript(ProductListBtn,
		                                   "PlayerSettionMethod",
	                                       this,
	                                       DogsGameDefines.ProductorListShowText);
		HelperTool.SetButtonMethodInScript(ControlBtn,
		                                   "Click_GameControl",
		                                   this,
		                                   DogsGameDefines.Parent_Setting_Fun_Text);
		
		LocalizationManager.SetVersionFunctionControl(ChangePWBtn.gameObject);
		LocalizationManager.SetVersionFunctionControl(TieBtn.gameObject);

		issettingneedback = false;
		
		issettingloadend = false;
		isloadstate = false;
	}
	
#region texthelper 插入帮助和产品开发员列表正文
	/// <summary>
	/// With no bound account, builds the bind panel and queues a two-button note that embeds it by
	/// name. Otherwise shows a message in which "XX" is replaced by the bound account.
	/// </summary>
	public void Click_TieAccount (UIButton btn){
		if(!GameData.instance.HasTieAccount){
			MyTextField AccountTxt;
			MyTextField PwTxt;
			
			GameObject obj= HelperTool.NewGameObject("New Prefab/MainHouseUI/TieAccountPal");
			// The confirm and cancel handlers locate this panel with
			// GameObject.Find("TieAccountPal"), so the name must match exactly.
			obj.name = "TieAccountPal";
			
			
			AccountTxt=obj.transform.FindChild("TieAccountTxf").GetComponent<MyTextField>();
			PwTxt=obj.transform.FindChild("TiePWTxf").GetComponent<MyTextField>();
			
			AccountTxt.Defount_txt = DogsGameDefines.UILoginAccountText;
			PwTxt.Defount_txt = DogsGameDefines.UILoginPasswordText;
			
			UINoteWindow tenote = new UINoteWindow();
			tenote.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
			tenote.UINoteWindowComFirmDele = ComFirmTieAccount;
			tenote.UINoteWindowCancelDele = CancelTieAccount;
			tenote.Cur_Show_Name = DogsGameDefines.BindAccoutShowText;
			tenote.Add_Panel_Name = obj.name;
			UINoteWindow.instance.AddOneShowToNoteList (tenote);
		
			MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(DogsGameDefines.BindAccountImoportantNote);
		}else{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.AlreadyBlindAccountShowNote.Replace("XX",GameData.instance.ViewTieAccount()));
		}
	}

	#region 绑定


	/// <summary>
	/// Reads both fields by global object name. If LoginCheck rejects the input, the panel stays
	/// open and nothing is sent; on success the bind request is sent and the panel is destroyed.
	/// </summary>
	private void ComFirmTieAccount(){
		if( MyExceptionManager.instance.LoginCheck(GameObject.Find("TieAccountTxf").GetComponent<MyTextField>().Text,
		            GameObject.Find("TiePWTxf").GetComponent<MyTextField>().Text)){
			NetControl.instance.netbase.I_BindGameAccount(GameObject.Find("TieAccountTxf").GetComponent<MyTextField>().Text,
			                                              GameObject.Find("TiePWTxf").GetComponent<MyTextField>().Text);

			GameObject.Destroy(GameObject.Find("TieAccountPal"));
		}
	}

	private void CancelTieAccount(){
		GameObject.Destroy(GameObject.Find("TieAccountPal"));
	}
	#endregion

	/// <summary>
	/// Changing the password needs a bound account; without one, only a message is shown and no
	/// panel is built.
	/// </summary>
	public void Click_ChangePassward (UIButton btn){
		if(!GameData.instance.HasTieAccount){
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.TieLessMacCode_AccountText);
			return;
		}
		MyTextField PwTxt;
		
		GameObject obj= HelperTool.NewGameObject("New Prefab/MainHouseUI/ChangePWPal");
		obj.name = "ChangePWPal";
		
		
		PwTxt=obj.transform.FindChild("ChangePWTxf").GetComponent<MyTextField>();

		
		UINoteWindow tenote = new UINoteWindow();
		tenote.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		tenote.UINoteWindowComFirmDele = ComFirmChangePW;
		tenote.UINoteWindowCancelDele = CancelChangePW;
		tenote.Add_Panel_Name = obj.name;
		UINoteWindow.instance.AddOneShowToNoteList (tenote);
		
		// The placeholder text is set after the note is queued, on the field taken from the panel
		// built above.
		PwTxt.Defount_txt = DogsGameDefines.ChangeNewPwText;
	}

	/// <summary>
	/// Sends GameData's last successful password as the old one and the field's text as the new
	/// one, but only when LoginCheckPW accepts the new text; otherwise the panel stays open.
	/// </summary>
	private void ComFirmChangePW(){
		if(MyExceptionManager.instance.LoginCheckPW(GameObject.Find("ChangePWTxf").GetComponent<MyTextField>().Text)){
			NetControl.instance.netbase.IChangeUserPw(GameData.instance.LastSucessPw,
			                                          GameObject.Find("ChangePWTxf").GetComponent<MyTextField>().Text);
			GameObject.Destroy(GameObject.Find("ChangePWPal"));
		}
	}

	private void CancelChangePW(){
		GameObject.Destroy(GameObject.Find("ChangePWPal"));
	}

	#region 退出
	public void Click_LogOut(UIButton btn)
	{
		Debuger.Log ("LogOut");
		
		LogoutFuctionComfirm ();
	
	}

	/// <summary>
	/// Runs only when the logout note is confirmed: banner ads are hidden and the game restarts for
	/// logout. The note has no cancel delegate.
	/// </summary>
	private void  CostDiamondToEnergyAction_LogOutFunctionComfirm ()
	{
		PluginAgent.Instance.HideBannerAds();
		newGameMain.instance.GameReStartForLOG_OUT ();
	}

	private void LogoutFuctionComfirm()
	{
		UINoteWindow n = new UINoteWindow();
		n.note1 = DogsGameDefines.LOG_OUT_COMFIRM_NOTE;
		n.UINoteWindowComFirmDele = CostDiamondToEnergyAction_LogOutFunctionComfirm;
		n.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(n);
	}
	#endregion
	
	/// <summary>
	/// Appends one help text item to the scroller, left-aligned and anchored middle-left at local
	/// position (-300, 0, -30). It adds to whatever the list holds and does not clear it first.
	/// </summary>
	public void  HelpShow (string text)
	{
		GameObject obj =  HelperTool.NewGameObject("New Prefab/MainHouseUI/SettingDetailText");
		obj.transform.FindChild("SettingText1").GetComponent<SpriteText>().alignment = SpriteText.Alignment_Type.Left;
		obj.transform.FindChild("SettingText1").GetComponent<SpriteText>().Anchor = SpriteText.Anchor_Pos.Middle_Left;
		obj.transform.FindChild("SettingText1").transform.localPosition =new Vector3(-300, 0, -30);
		obj.transform.FindChild("SettingText1").GetComponent<SpriteText>().Text = text;
		SettingScroller.AddItem (obj.AddComponent<UIListItemContainer > ());
	}
	
	#endregion
	
	
	
	
	/// <summary>
	/// Dispatches on the clicked object's name; a name with no matching case does nothing. The
	/// rating case acts only on the iPhone player, where it asks the server to give the app-score
	/// reward and then opens the rating URL.
	/// </summary>
	public void PlayerSettionMethod (IUIObject obj)
	{
		switch (obj.name) {
			case "SettingDetailAboutBtn":
				Debuger.Log ("send email");
				VersionInterface.SendEmail (DogsGameDefines.GAME_EMAIL_ADDRESS);
				HelperTool.ShowFeedBack(GameData.instance.AccountInfo.LoginName);
				break;
			case "SettingDetailMarkBtn":
				Debuger.Log ("GameControl");
				if (Application.platform == RuntimePlatform.IPhonePlayer)
				{
					NetControl.instance.netbase.GiveAppScore();
					SettingMarkFunction();
				}
				break;
			case "SettingDetailProducerListBtn":
				Debuger.Log ("GameControl");
				Click_ProductList ();	
				break;
			case "HelpBtn":
				Debuger.Log ("GameControl");
				Click_Help();
				break;
		}
	}
	/// <summary>
	/// Shows the connecting indicator if the house UI exists, requests help from NetControl, then
	/// saves and clears the current items. The help text itself is added to the emptied list by
	/// other calls.
	/// </summary>
	private void Click_Help()
	{
		if(UIHouse.instance!=null){
			UIHouse.instance.OPCloseConectingWaiting(true, true);
		}
		
		NetControl.instance.GetGameHelp();

		issettingneedback = true;
		SettingNormorList.Clear ();
		for (int i = 0; i<SettingScroller.Count; i++) {
			SettingNormorList.Add(SettingScroller.GetItem(i));
		}
		SettingScroller.ClearList (false);
		UIL2TypeWindow.instance.ShowHideBackBtn(true);
	}
	/// <summary>
	/// Saves the normal items the same way as Click_Help, then fills the list with a single text
	/// item holding the producer list.
	/// </summary>
	private void Click_ProductList ()
	{
		issettingneedback = true;
		SettingNormorList.Clear ();
		
		for (int i = 0; i<SettingScroller.Count; i++) {
			SettingNormorList.Add(SettingScroller.GetItem(i));
		}
		SettingScroller.ClearList (false);
		UIL2TypeWindow.instance.ShowHideBackBtn(true);
		GameObject obj = HelperTool.NewGameObject("New Prefab/MainHouseUI/SettingDetailText");
		obj.transform.FindChild("SettingText1").GetComponent<SpriteText>().Text = DogsGameDefines.Game_ProList_Text;
		SettingScroller.AddItem (obj.AddComponent<UIListItemContainer > ());
	}

	private void SettingMarkFunction ()
	{
		VersionInterface.Mark (DogsGameDefines.GAME_MARK_URL);
	}
	
	
	#region Setting Control play
	public void Click_GameControl(UIButton btn)
	{
		Click_ParentControl ();
	}

	/// <summary>
	/// Toggle callbacks are filtered by the shared counter. Calls 1–6 return without doing
	/// anything; calls 7–12 apply the new state without a message; from call 13 on, a message is
	/// also shown. For example, after the page opens, the seventh callback still changes the flag
	/// silently, and the thirteenth also shows the on/off note.
	/// </summary>
	public void StateToggle_Setting (IUIObject obj)
	{
		control_toggler_count++;
		if (control_toggler_count <= 6) {
			return;
		}
		// Only UIStateToggleBtn senders are handled; the cast throws for any other IUIObject.
		UIStateToggleBtn tb = (UIStateToggleBtn)obj;
		if (control_toggler_count > 12) {
			GetNoteByBtn (obj.name, tb.StateNum == 1);
		}
		switch (tb.StateNum) {
			
		case 0:
			// The ON/OFF label is the SpriteText on the toggle's parent object, not on the toggle
			// itself.
			tb.transform.parent.GetComponent<SpriteText>().Text = "OFF";
			if(tb.name == "InvisableCloth_btn"){
				OpCloseClothShowLimited(false);
			}
			if(tb.name == "Talk_btn"){
				// The single talk toggle controls both the mail and the talk permissions.
				OpCloseMailFunByParent(false);
				OpCloseTalkFunByParent(false);
			}
			if(tb.name == "Money_btn"){
				OpCloseMoneyLimitedParent(false);
			}
			if(tb.name == "twitter_btn"){
				GameData.instance.Istwitter=false;
			}
			if(tb.name == "sound_btn"){
				GameData.instance.Issound=false;
			}
			if(tb.name == "music_btn"){
				GameData.instance.Ismusic=false;
			}
			if(tb.name == "KakaoIcon_btn"){
				OpCloseKakaoIcon(false);
			}
			break;
		case 1:
			tb.transform.parent.GetComponent<SpriteText>().Text = "ON";
				if(tb.name == "Money_btn"){
					OpCloseMoneyLimitedParent(true);
				}
			if(tb.name == "InvisableCloth_btn"){
				OpCloseClothShowLimited(true);
			}
			if(tb.name == "Talk_btn"){
				OpCloseMailFunByParent(true);
				OpCloseTalkFunByParent(true);
			}
			if(tb.name == "twitter_btn"){
				GameData.instance.Istwitter=true;
			}
			if(tb.name == "sound_btn"){
				GameData.instance.Issound=true;
			}
			if(tb.name == "music_btn"){
				GameData.instance.Ismusic=true;
			}
			if(tb.name == "KakaoIcon_btn"){
				OpCloseKakaoIcon(true);
			}
			break;
		}
	}
	
	/// <summary>
	/// Builds the parental-control page. Flags are read into state numbers first, the normal items
	/// are saved and cleared, and then the container prefab is instantiated. Delegates are attached
	/// before SetToggleState is called, so the initial state changes go through StateToggle_Setting
	/// and add to the counter reset here.
	/// </summary>
	private void Click_ParentControl ()
	{
		control_toggler_count = 0;
		issettingneedback = true;

		// The talk toggle shows ON only when both chat and mailbox are allowed. For example,
		// IsPGTalkSet true with IsPGMailBox false gives state 0.
		int talk_tb_num = FromVtypeToStateNum (GameData.instance.IsPGTalkSet && GameData.instance.IsPGMailBox);
		int money_tb_num = FromVtypeToStateNum (GameData.instance.IsPGMoneySet);
		int twitter_tb_num = FromVtypeToStateNum (GameData.instance.Istwitter);
		int music_tb_num = FromVtypeToStateNum (GameData.instance.Ismusic);
		int sound_tb_num = FromVtypeToStateNum (GameData.instance.Issound);
		int kakao_tb_num = FromVtypeToStateNum (GameData.instance.IsKakaoIcon);

		SettingNormorList.Clear ();
		for (int i = 0; i<SettingScroller.Count; i++) {
			SettingNormorList.Add(SettingScroller.GetItem(i));
		}
		SettingScroller.ClearList (false);
		UIL2TypeWindow.instance.ShowHideBackBtn(true);
		GameObject parent = HelperTool.NewGameObject ("New Prefab/public/ParentControlContainer");
		
		if(DogsGameDefines.GameVersion!= EGameVersion.TrueKakao)
		{
			// Outside the Kakao version, the Kakao row is kept but moved to z = -1000 instead of
			// being removed; its toggle is still found and bound below.
			parent.transform.FindChild("Kakao").transform.localPosition = new Vector3(0,0,-1000);
		}

		talk_tb = HelperTool.FindChildGameObject (parent, "Talk_btn").GetComponent<UIStateToggleBtn>();
		talk_tb.Text = DogsGameDefines.Parent_Talk_Fun_Text;

		money_tb = HelperTool.FindChildGameObject (parent, "Money_btn").GetComponent<UIStateToggleBtn>();
		money_tb.Text = DogsGameDefines.BigMoneyLimited_Btn_Show_Text;

		twitter_btn = HelperTool.FindChildGameObject (parent, "twitter_btn").GetComponent<UIStateToggleBtn>();
		twitter_btn.Text = DogsGameDefines.SettingImageFunctionName;

		// The sound and music toggles keep the text already set in the prefab.
		sound_btn = HelperTool.FindChildGameObject (parent, "sound_btn").GetComponent<UIStateToggleBtn>();

		music_btn = HelperTool.FindChildGameObject (parent, "music_btn").GetComponent<UIStateToggleBtn>();

		kakao_btn = HelperTool.FindChildGameObject(parent, "KakaoIcon_btn").GetComponent<UIStateToggleBtn>();
		kakao_btn.Text = DogsGameDefines.HideKakaoText;

		talk_tb.SetValueChangedDelegate (StateToggle_Setting);
		money_tb.SetValueChangedDelegate (StateToggle_Setting);
		twitter_btn.SetValueChangedDelegate (StateToggle_Setting);
		sound_btn.SetValueChangedDelegate (StateToggle_Setting);
		music_btn.SetValueChangedDelegate (StateToggle_Setting);
		kakao_btn.SetValueChangedDelegate(StateToggle_Setting);
		// The container is added to the list before the toggle states are set.
		SettingScroller.AddItem (parent.GetComponent<UIListItemContainer>());

		talk_tb.SetToggleState (talk_tb_num);
		money_tb.SetToggleState (money_tb_num);
		twitter_btn.SetToggleState (twitter_tb_num);
		sound_btn.SetToggleState (sound_tb_num);
		music_btn.SetToggleState (music_tb_num);
		kakao_btn.SetToggleState(kakao_tb_num);
	}
	/// <summary>
	/// Maps true to toggle state 1 (ON) and false to 0 (OFF), the same numbering
	/// StateToggle_Setting reads from StateNum.
	/// </summary>
	private int FromVtypeToStateNum (bool on)
	{
		if (on)
			return 1;
		return 0;
	}
	
	/// <summary>
	/// Does nothing if the flag already matches. When enabling, the flag is set first and the chat
	/// icon then shows the real unread state. When disabling, the message bar and icon are turned
	/// off before the flag is cleared. Each UI singleton is skipped if it is null.
	/// </summary>
	private void OpCloseTalkFunByParent (bool op)
	{
		if (op) {
			if (GameData.instance.IsPGTalkSet == op) {
				return;
			}
			GameData.instance.IsPGTalkSet = op;
			if (UIWMessageBar.instance != null) {
				UIWMessageBar.instance.IsUse = true;
			}
			if (UIChatBroad.instance != null) {
				UIChatBroad.instance.HasNewChatMsgIconOPClose (GameData.instance.HasUnReadChat);
			}
		} else {
			if (GameData.instance.IsPGTalkSet == op) {
				return;
			}
			if (UIWMessageBar.instance != null) {
				UIWMessageBar.instance.IsUse = false;
			}
			if (UIChatBroad.instance != null) {
				UIChatBroad.instance.HasNewChatMsgIconOPClose (false);
			}
			GameData.instance.IsPGTalkSet = op;
		}
	}
	
	/// <summary>
	/// Unlike the talk setter, this has no early return, so the icon is refreshed even when the
	/// flag is unchanged. The icon is set from HasUnReadMail when enabling and is always cleared
	/// when disabling.
	/// </summary>
	private void OpCloseMailFunByParent (bool op)
	{
		if (op) {
			GameData.instance.IsPGMailBox = op;
			if (UIChatBroad.instance != null) {
				UIChatBroad.instance.HasNewMailIconOPClose (GameData.instance.HasUnReadMail);
			}
		} else {
			if (UIChatBroad.instance != null) {
				UIChatBroad.instance.HasNewMailIconOPClose (false);
			}
			GameData.instance.IsPGMailBox = op;
		}
	}
	
	/// <summary>
	/// Both branches store op in IsPGMoneySet.
	/// </summary>
	private void OpCloseMoneyLimitedParent (bool op)
	{
		if (op) {
			GameData.instance.IsPGMoneySet = op;
		} else {
			GameData.instance.IsPGMoneySet = op;
		}
	}
	
	/// <summary>
	/// Shows the "on" or "off" template with its "|" replaced by the setting's display name. Names
	/// with no case here show nothing.
	/// </summary>
	private void GetNoteByBtn (string name, bool ison)
	{
		switch (name) {
		case "truefacebook_btn":
			
			if (ison) {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace ("|", DogsGameDefines.SettingFacebookFunctionName));
			} else {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace ("|", DogsGameDefines.SettingFacebookFunctionName));
			}
			break;
		case "facebook_btn":
			
			if (ison) {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace ("|", DogsGameDefines.SettingWeiboFunctionName));
			} else {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace ("|", DogsGameDefines.SettingWeiboFunctionName));
			}
			break;
		case "music_btn":
			
			if (ison) {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace ("|", DogsGameDefines.SettingMusicFunctionName));
			} else {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace ("|", DogsGameDefines.SettingMusicFunctionName));
			}
			break;

		case "sound_btn":
			
			if (ison) {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace ("|", DogsGameDefines.SettingSoundFunctionName));
			} else {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace ("|", DogsGameDefines.SettingSoundFunctionName));
			}
			break;
		case "twitter_btn":
			
			if (ison) {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace ("|", DogsGameDefines.SettingImageFunctionName));
			} else {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace ("|", DogsGameDefines.SettingImageFunctionName));
			}
			break;
		case "MailBox_btn":
			
			if (ison) {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace ("|", DogsGameDefines.Parent_MailBox_Fun_Text));
			} else {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace ("|", DogsGameDefines.Parent_MailBox_Fun_Text));
			}
			break;
		case "Talk_btn":
			
			if (ison) {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace ("|", DogsGameDefines.Parent_Talk_Fun_Text));
			} else {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace ("|", DogsGameDefines.Parent_Talk_Fun_Text));
			}
			break;
		case "Money_btn":
			
			if (ison) {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace ("|", DogsGameDefines.BigMoneyLimited_Btn_Show_Text));
			} else {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace ("|", DogsGameDefines.BigMoneyLimited_Btn_Show_Text));
			}
			break;
		case "InvisableCloth_btn":
			
			if (ison) {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace ("|", DogsGameDefines.HideClothNote));
			} else {
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace ("|", DogsGameDefines.HideClothNote));
			}
			break;
		case "KakaoIcon_btn":
			if(ison){
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace ("|", DogsGameDefines.HideKakaoText));
			}else{
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.STopSettingFunctionText.Replace ("|", DogsGameDefines.HideKakaoText));
			}
			break;
		}
	}
	
	/// <summary>
	/// Stores the Kakao icon preference in GameData.
	/// </summary>
	private void OpCloseKakaoIcon (bool op)
	{
		GameData.instance.IsKakaoIcon = op;
	}
	
	public static void OpCloseClothShowLimited (bool op)
	{
	}
	#endregion

}
