/*
 * Runs the login screen as a singleton component. At Init it looks up its panels, text fields and
 * buttons by scene name and ties each button's click to a handler here by method name. Account
 * login, guest login by machine code and registration each load NetControl's netbase with
 * credentials or the machine code and a connect style, show the connecting overlay and call
 * ConnectAgent; outside code then reports back through public methods such as LoginSucessUpdate
 * and ReturnInformation. The login panel area is shared by the plain login functions, the
 * find-password panel and the saved-account list, and the IsFindMyPW and IsChangeAccount flags let
 * Fun_BackToLoginBtn restore the plain panel. Update polls a login timeout and the netbase
 * interrupt flag every frame.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;


public class UILogin : UIBase 
{
	/// <summary>
	/// Base length used by CalculateDeltaLength; at 20 per character a 10-character text gives 800
	/// + 200 = 1000.
	/// </summary>
	const float GolbalLength = 800.0f;
	public bool Chosenet = false;
	/// <summary>
	/// Records whether the screen was last entered for login or registration; LoginInit sets
	/// login_flag and RegisterGame sets reg_flag.
	/// </summary>
	enum gamestart_flag
	{
		login_flag = 0,
		reg_flag = 1
	}
	
	private gamestart_flag gamestartflag;
	/// <summary>
	/// Credentials for the next account login, filled by LoginGame from the text fields, by
	/// Fun_Login from the last successful login, or by SetAccountAndPassword; LoginSucessUpdate
	/// saves them.
	/// </summary>
	private string Account = string.Empty;
	private string Password = string.Empty;
	private string User_Name = string.Empty;
	private byte User_sex = (byte)2;
	
#region Registration
	/// <summary>
	/// Registration input copied from the fields by RegiConfirm; RegisterSucessUpdate saves it and
	/// copies it into the login fields. Reg_InviteCode is passed unchanged to SetUserAccount.
	/// </summary>
	private string Reg_Account = string.Empty;
    private string Reg_Password = string.Empty;
    private string Reg_PasswordRepect = string.Empty;
	private string Reg_InviteCode = string.Empty;
	private string Reg_ErrorMsg = string.Empty;
#endregion
	
	private string mPath = "UI/New 1024 Sprite Atlases/";
	
	// DATA

	private bool isProtect = false;

	////////////////////////////////////////////////////////////////////////////////////////
	// Control Variables
	
	//Slide
	private float Org_X_Pos = 496.0f;
	private float Cur_X_Pos = 496.0f;
	[SerializeField]
	private float PerFrameMovePos = 1.0f;
	
	////////////////////////////////////////////////////////////////////////////////////////
	// UI Variables
	
	private UIBase.Panel LoginWindow;
	
	private UIBase.Panel RegistrationWindow;
	
	private UIBase.Panel ProtectWindow;
	
	private SpriteText Login_Title;
	
	private SpriteText ReturnInfoText;
	
	private SpriteText NoticeText;
	
	////////////////////////////////////////////////////////////////////////////////////////
	// Login Page
	
	private MyTextField LoginAccount;

	private MyTextField LoginPW;

    private MyTextField InputAccount;

    private MyTextField InputPassWord;

    private UITextField InputName;

    private UIRadioBtn selectBoy;

    private UIRadioBtn selectGirl;

    private UIButton MacCodeLoginBtn;
	
	private bool ischangecursor = false;
	
	#region Local Account Get All Account
	
	private GameObject mText;
	
	private bool b_NoteCanMove = false;
	
	/// <summary>
	/// Set by CalculateDeltaLength from the text length.
	/// </summary>
	private float DeltaContentLength = 0.0f;
	#endregion;
	
	private UIButton GameStartRightBtn;
	private UIButton GameStartLeftBtn;
	private UIButton GameStartBtn;
	private UIButton LoginWithFacebookButton;
	
	private UIPanel GameStartWindow;

	/// <summary>
	/// True while the find-password panel has replaced the login functions; Fun_BackToLoginBtn
	/// checks it to close that panel.
	/// </summary>
	private	bool	IsFindMyPW	= false;
	private MyTextField FindMyPwFld;
	private UIPanel FindPwPal;
	private UIButton ComFirmFindBtn;
	
	/// <summary>
	/// These two panels are swapped by position rather than by transition: the hidden one sits at y
	/// = 1000 and the visible one at the origin.
	/// </summary>
	private GameObject LoginFunctionPal;
	private GameObject	AccontChangeFunctionPal;
	private UIButton	ChangeAccountBtn;
	private UIButton	BackToLoginBtn;
	private UIScrollList LocalAccountList;
	private GameObject AccountInfo_Item;
	
	/// <summary>
	/// True while the saved-account list is shown in place of the login functions.
	/// </summary>
	private bool	IsChangeAccount = false;
	
	/// <summary>
	/// Describes the one account row whose confirm-delete button is showing; cur_del_Item_key is
	/// its list index and is -1 when no delete is pending.
	/// </summary>
	private UIStateToggleBtn	CurDelBtn = null;
	private UIButton CurDelClickBtn	= null;
	private string	cur_del_main_key = string.Empty;
	private int cur_del_Item_key = -1;
	/// <summary>
	/// True while a row's confirm-delete button is shown.
	/// </summary>
	private bool	IsDeleBtnRota = false;
	/// <summary>
	/// Name of the last delete toggle pressed; rows get distinct toggle names in
	/// Click_ChangeAccountBtn, so CheckIfSameButton can tell rows apart by it.
	/// </summary>
	private string LastDelBtnName = string.Empty;
	#region Time Control
	/// <summary>
	/// Login timeout state: the timer only counts while mCheckLogInTimer is true.
	/// </summary>
	private float	mLoginInTimer	= 0.0f;
	private bool	mCheckLogInTimer = false;
	/// <summary>
	/// Counted by IncreaseMessageCount and reset by LoginError; as a byte it wraps to 0 after 255
	/// increments.
	/// </summary>
	private	byte	mMessageCount	= 0;
	#endregion
	
	/// <summary>
	/// Set by OpenCloseReturnInfoWindow just before ReturnInfoFunciton reads it to decide whether
	/// to leave the registration panel.
	/// </summary>
	private	bool	ReturnInfoIsSucess;
	
	private	UIPanel		SelectServerBar = null;
	private UIButton	ChooseServerBtn	= null;
	private bool		IsChoice = false;

	/// <summary>
	/// Assigned in the scene; its parent object must hold the UITextField whose masking it toggles,
	/// or PasswordControlInit fails.
	/// </summary>
	public UIStateToggleBtn _passwordControl;
    private UITextField _passwordText;
    /// <summary>
    /// Kept at 0 or 1 through the state property.
    /// </summary>
    private int stateIndex = 0;

	#region Updata Verison
	/// <summary>
	/// Set by UpdateVersion and appended to the update prompt shown by RequestAddressSuccess.
	/// </summary>
	private string	CurrentVersionOnServer = string.Empty;
	#endregion

	private static UILogin sInstance = null;

	/// <summary>
	/// Finds the component on the object named "UI Container" and caches it; if that object or
	/// component is absent it returns null and tries again on the next access. Init also fills the
	/// cache from its own object.
	/// </summary>
	public static UILogin instance
	{
		get
		{
			if(sInstance == null)
			{
				GameObject container = GameObject.Find("UI Container");

				if(container != null)
				{
					sInstance = container.GetComponent<UILogin>();
				}
			}

			return sInstance;
		}
	}

	/// <summary>
	/// The login timeout runs before the network-interrupt poll; either one can show the relogin
	/// message.
	/// </summary>
	private void Update()
	{
		UpdateLogInTimer();

		NetworkinterruptCheck();
	}

	/// <summary>
	/// Caches itself as the instance if none is set yet, then runs the base setup, the login wiring
	/// and the password toggle setup in that order.
	/// </summary>
	public override void Init ()
	{
        if(sInstance==null) {
            sInstance = base.gameObject.GetComponent<UILogin>();
        }
        base.Init ();

		LoginInit();
        PasswordControlInit();
	}
	
	/// <summary>
	/// Every lookup here goes by scene name with GameObject.Find, which only finds active objects,
	/// so each named object must be active when Init runs; a missing one throws at its GetComponent
	/// call. LoadAccoutChange must run before the exception-manager coroutine because that
	/// coroutine uses BackToLoginBtn, and LoadGameStart must run before AfterUIAption.
	/// </summary>
	private void LoginInit()
	{
		AudioListener.volume = 1.0f;
		
		LoginWindow = FindPanel("Login Window");
		
		ProtectWindow = FindPanel("Protect Window");

		LoginAccount = GameObject.Find ("AccountBox").GetComponent<MyTextField> ();

		LoginPW = GameObject.Find ("PassWordBox").GetComponent<MyTextField> ();

		LoginAccount.Defount_txt = DogsGameDefines.UILoginAccountText;

		LoginPW.Defount_txt = DogsGameDefines.UILoginPasswordText;
		
		LocalizationManager.SetVersionFunctionControl (GameObject.Find ("RegisterBtn"));

		// The last argument names a handler method in this class, which the button calls on click.
		SetButtonMedthod("Login Window", "LoginBtn", "LoginGame");

		SetButtonMedthod("Login Window", "RegisterBtn", "RegisterGame");

		SetButtonMedthod("Login Window", "FindPasswordBtn", "Click_FindPasswordBtn");

		SetButtonMedthod("Login Window", "MacLoginBtn", "LoginWithMac");

		SetButtonText("MacLoginBtn", DogsGameDefines.Mac_Login_ShowText);
		
		RegistrationWindow = FindPanel("Registration Window");

		InputAccount = GameObject.Find("InputAccount").GetComponent<MyTextField>();

		InputPassWord = GameObject.Find("InputPassWord").GetComponent<MyTextField>();

        InputAccount.Defount_txt = DogsGameDefines.UILoginAccountText;

        InputPassWord.Defount_txt = DogsGameDefines.UILoginPasswordText;

		SetButtonMedthod("Registration Window", "RegiCancelBtn", "RegiCancel");

		SetButtonMedthod("Registration Window", "RegiConfirmBtn", "RegiConfirm");
		
		SetButtonMedthod("Registration Window", "InputAccountColseBtn", "CloseInputClick");

        SetButtonMedthod("Registration Window", "InputPassWordColseBtn", "CloseInputClick");
		
		ShowTextInit();
		
		User_sex = (byte)2;
		
		isProtect = false;

		gamestartflag = gamestart_flag.login_flag;
		
		ischangecursor = false;
		
		LoadingPlayerSetting();
		
		LoadAccoutChange();
		
		LoadFindMyPassword();
		
		LoadGameStart();
		
		LoadSelectServer();
		
		// Both coroutines wait until their manager reports IsStart before doing their work.
		StartCoroutine(SetUpMyExceptionManager());
		
		StartCoroutine(SetUpL2WindowRelateUIOp());
	}

	private void ShowTextInit()
	{
		GameObject.Find("LoginTextBG").GetComponent<SpriteText>().Text = DogsGameDefines.LoginBtnShowText;

		GameObject.Find("FastRegisterTextBG").GetComponent<SpriteText>().Text = DogsGameDefines.FastRegisterShowText;

		GameObject.Find("ConfirmLabel_BG").GetComponent<SpriteText>().Text = DogsGameDefines.RegisterRoleShowText;

		GameObject.Find("CancelLabel_BG").GetComponent<SpriteText>().Text = DogsGameDefines.UINoteDefaultConcelTitile;

		GameObject.Find("FindPasswordTextBG").GetComponent<SpriteText>().Text = DogsGameDefines.FindPasswordShowText;
	}

    /// <summary>
    /// Checks every 0.2 s, starting a fresh copy of itself each time, until UIL2TypeWindow reports
    /// IsStart.
    /// </summary>
    IEnumerator SetUpL2WindowRelateUIOp()
    {
        yield return new WaitForSeconds(0.2f);
        if (UIL2TypeWindow.instance.IsStart)
        {
        }
        else
        {
            StartCoroutine(SetUpL2WindowRelateUIOp());
        }
    }
	
	
	/// <summary>
	/// Retries in 0.02 s steps by starting a new copy of itself until MyExceptionManager has
	/// started, then has it adapt the back button to its own width and five named buttons to fixed
	/// widths of 172 or 122, and finally reparents the game-start side buttons.
	/// </summary>
	private IEnumerator SetUpMyExceptionManager()
	{
		if(MyExceptionManager.instance.IsStart)
		{
			MyExceptionManager.instance.UIAutoAdaption(BackToLoginBtn.transform, BackToLoginBtn.width);
			MyExceptionManager.instance.UIAutoAdaption("RegisterBtn", 172);
			MyExceptionManager.instance.UIAutoAdaption("RegiCancelBtn", 172);
			MyExceptionManager.instance.UIAutoAdaption("UserAgreementBtn", 122);
			MyExceptionManager.instance.UIAutoAdaption("PrivacyAgreementBtn", 122);
			MyExceptionManager.instance.UIAutoAdaption("ChooseSeverBtn", 122);
			
			AfterUIAption();
			
			yield return new WaitForSeconds(0.02f);
		}
		else
		{
			yield return new WaitForSeconds(0.02f);
			StartCoroutine(SetUpMyExceptionManager());
		}
		
		yield break;
	}
	
	private void AfterUIAption()
	{
		// Parenting both side buttons to the GameStart Window makes them move with that panel's
		// transform.
		GameStartLeftBtn.transform.parent = GameObject.Find("GameStart Window").transform;
		GameStartRightBtn.transform.parent = GameObject.Find("GameStart Window").transform;
	}
	
	private void LoadingPlayerSetting()
	{

	}
	
	/// <summary>
	/// Empty text is ignored and anything else goes to the broadcast UI; a null argument throws at
	/// the Equals call.
	/// </summary>
	public void SetBroadContent(string param_content)
	{
		if(param_content.Equals(string.Empty))
		{
			return;
		}
		
		BaseUIContent.SelectOne("UIL2Broad", param_content);
	}
	
	private void CalculateDeltaLength(string param_content)
	{
		int PerLength = 20;
		
		DeltaContentLength = GolbalLength + param_content.Length * PerLength;
	}
	
	/// <summary>
	/// Only stores the values; it neither starts a login nor updates the text fields.
	/// </summary>
	public void SetAccountAndPassword(string account, string password)
	{
		Account = account;
		
		Password = password;
	}
	
	/// <summary>
	/// Switches to one-group mode and the Login connect style first. A guest login needs a machine
	/// code; without one it shows NO_MACHINE_CODE and returns before connecting. An account login
	/// reuses the last successful credentials from GameData, shows the protect panel and sends them
	/// with the machine code. Both paths then show the connecting overlay and call ConnectAgent,
	/// after netbase is fully set.
	/// </summary>
	public void Fun_Login( bool IsGuestAccount)
	{
		DogsGameDefines.loginMode = DogsGameDefines.LoginMode.OneGroupMode;
		NetControl.instance.netbase.m_NetConnectFor = (int)DogsGameDefines.ConnectStyle.Login;
		if(IsGuestAccount)
		{
			if( string.IsNullOrEmpty(DogsGameDefines.CurMac_Code) )
			{
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NO_MACHINE_CODE);
				return;
			}
			
			NetControl.instance.netbase.SetANIsGuest(true);
			NetControl.instance.netbase.SetANMac_Code( DogsGameDefines.CurMac_Code);
		}
		else
		{
			Account = GameData.instance.LastSucuessAccount;
			
			Password = GameData.instance.LastSucessPw;
			OpenCloseProtectWindow(true);
			NetControl.instance.netbase.SetANMac_Code( DogsGameDefines.CurMac_Code);
			NetControl.instance.netbase.SetANIsGuest(false);
			NetControl.instance.netbase.SetANPW(Account, Password);
		}
		
		MyExceptionManager.instance.OPCloseConectingWaiting(true);
		NetControl.instance.ConnectAgent();
	}
	
	#region GameStart
	
	/// <summary>
	/// Writes "V" plus the value into the version label, so "2.0" shows as "V2.0".
	/// </summary>
	private string GameVersion
	{
		set
		{
			GameObject.Find("GameStartVersionText").GetComponent<SpriteText>().Text = "V" + value;
		}
	}
	
	/// <summary>
	/// Label for the last successful account ID; LoginFailUpdate clears it.
	/// </summary>
	private string GamePlayerAcc
	{
		set
		{
			GameObject.Find("GameStartCurAccontText").GetComponent<SpriteText>().Text = value;
		}
	}
	
	/// <summary>
	/// Each button gets this script as target and a handler name string in methodToInvoke, which
	/// must match a public method below.
	/// </summary>
	private void LoadGameStart()
	{
		GameStartWindow = GameObject.Find("GameStart Window").GetComponent<UIPanel>();

		GameStartLeftBtn = GameObject.Find("GameStartLeftBtn").GetComponent<UIButton>();

		GameStartLeftBtn.scriptWithMethodToInvoke = this;

		GameStartLeftBtn.methodToInvoke = "GetMoreGameFunc";

		GameStartLeftBtn.Text = DogsGameDefines.ViemWebSiteShowText;

		GameStartRightBtn = GameObject.Find("GameStartRightBtn").GetComponent<UIButton>();

		GameStartRightBtn.scriptWithMethodToInvoke = this;

		GameStartRightBtn.methodToInvoke = "Click_AccountCenter";

		GameStartRightBtn.Text = DogsGameDefines.AccountInfoShowText;

		LocalizationManager.SetVersionFunctionControl (GameStartRightBtn);

		GameStartBtn = GameObject.Find("GameStartBtn").GetComponent<UIButton>();

		GameStartBtn.scriptWithMethodToInvoke = this;

		GameStartBtn.methodToInvoke = "Click_StartGame";

		GameStartBtn.Text = DogsGameDefines.StartGameShowText;

		LocalizationManager.SetVersionFunctionControl(GameStartBtn.gameObject);

		GameVersion = "1.5.2";
		
		LoginWithFacebookButton = GameObject.Find("LoginWithFacebook").GetComponent<UIButton>();
		
		LoginWithFacebookButton.scriptWithMethodToInvoke = this;
		
		LoginWithFacebookButton.methodToInvoke = "RequestLoginWithFacebook";

		LocalizationManager.SetVersionFunctionControl(LoginWithFacebookButton);
		
		// The ID is only shown when GameData holds a positive last successful ID; otherwise the
		// label keeps its scene text.
		if(GameData.instance.LastSucessID > 0)
		{
			GamePlayerAcc = GameData.instance.LastSucessID.ToString();
		}
	}
	
	private void OpGameStart()
	{
		OPCloseGameStart(true);
	}
	
	private void CloseGameStart()
	{
		OPCloseGameStart(false);
	}
	
	/// <summary>
	/// BringInForward shows the game-start panel and BringInBack takes it away.
	/// </summary>
	private void OPCloseGameStart(bool isshow)
	{
		if(isshow)
		{
			GameStartWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else
		{
			GameStartWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		}
	}
	
	public void Click_AccountCenter(UIButton btn)
	{
		OPAccoutCenter();
	}
	
	/// <summary>
	/// Logs in the same way as the last session: by machine code if it was a guest account,
	/// otherwise with the stored credentials.
	/// </summary>
	public void Click_StartGame(UIButton btn)
	{
		Fun_Login(GameData.instance.IsGuestAccount);
	}
	
	public void GetMoreGameFunc(UIButton btn)
	{
	}
	#endregion
	
	/// <summary>
	/// Replaces the game-start panel with the login panel, prefilling the fields with the last
	/// credentials unless the last login was a guest, and points the back button at
	/// Click_ReturnAtLogin so it returns to game start.
	/// </summary>
	private void OPAccoutCenter()
	{
		CloseGameStart();
		
		if(!GameData.instance.IsGuestAccount)
		{
			UpdateLoginText(GameData.instance.LastSucuessAccount, GameData.instance.LastSucessPw);
		}
		
		OpenCloseLoginWindow(true, true);
		
		BackToLoginBtn.methodToInvoke = "Click_ReturnAtLogin";
	}
	
	private void CloseAccounCenter()
	{
		OpenCloseLoginWindow(false, false);
	}
	
	public void Click_ReturnAtLogin(UIButton btn)
	{
		CloseAccounCenter();
		
		OpGameStart();
	}
	
	/// <summary>
	/// Restores the plain login functions from whichever sub-panel is open; the two flags are
	/// checked independently, and with neither set nothing changes. In each case the back button is
	/// pointed at Click_ReturnAtLogin again.
	/// </summary>
	private void Fun_BackToLoginBtn()
	{
		if(IsFindMyPW)
		{
			OpClothFindMyPw(false);
			
			BackToLoginBtn.methodToInvoke = "Click_ReturnAtLogin";
			
			IsFindMyPW = false;
		}
		if(IsChangeAccount)
		{
			IsDeleBtnRota = false;
			LoginFunctionPal.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			AccontChangeFunctionPal.transform.localPosition = new Vector3(0.0f, 1000.0f, 0.0f);
			// Clearing the list matters because Click_ChangeAccountBtn inserts a row for every
			// saved account each time it opens; without it rows would pile up.
			LocalAccountList.ClearList(true);
			BackToLoginBtn.methodToInvoke = "Click_ReturnAtLogin";
			IsChangeAccount = false;
		}
	}
	
	/// <summary>
	/// Clears the stored last-account info in GameData, then logs in as a guest with the machine
	/// code.
	/// </summary>
	public void LoginWithMac(IUIObject btn)
	{
		GameData.instance.ClearLaseAccounInfo();
		
		Fun_Login(true);
	}
	
	/// <summary>
	/// When validation fails LoginCheck has already shown a notice and no connection is made.
	/// </summary>
	public void LoginGame(UIButton btn)
	{
		Account = LoginAccount.Text;
		
		Password = LoginPW.Text;
		
		NetControl.instance.netbase.m_NetConnectFor = (int)DogsGameDefines.ConnectStyle.Login;

        if (!LoginCheck())
        {
            return;
        }
		
		LoginWithAccount();
	}
	
	/// <summary>
	/// Account logins record the credentials as the last successful ones and add them to the saved
	/// accounts; machine-code logins skip this. Both dismiss the login panel forward.
	/// </summary>
	public void LoginSucessUpdate(bool IsMacLogin)
	{
		if(!IsMacLogin)
		{
			GameData.instance.SetLastSucessAccount(Account, Password);
			
			CommitLoginSetting(Account, Password);
		}

		OpenCloseLoginWindow(false, false);
	}
	
	public void LoginFailUpdate()
	{
		GamePlayerAcc = string.Empty;
	}
	
	private void UpdateLoginText(string acc, string pw)
    {
        LoginAccount.Text = acc;

        LoginPW.Text = pw;
	}
	
	/// <summary>
	/// Sends the current Account and Password; unlike Fun_Login it does not show the protect panel.
	/// </summary>
	private void LoginWithAccount()
	{
		NetControl.instance.netbase.m_NetConnectFor = (int)DogsGameDefines.ConnectStyle.Login;
		NetControl.instance.netbase.SetANMac_Code( DogsGameDefines.CurMac_Code);
		NetControl.instance.netbase.SetANIsGuest(false);
		NetControl.instance.netbase.SetANPW(Account, Password);

		MyExceptionManager.instance.OPCloseConectingWaiting(true);

		NetControl.instance.ConnectAgent();
	}
	
	private void LoadFindMyPassword()
	{
		FindPwPal = GameObject.Find("FindPwPal").GetComponent<UIPanel>();
		
		FindMyPwFld = GameObject.Find("FindMyPwFld").GetComponent<MyTextField>();
		
		FindMyPwFld.show_text.Text = DogsGameDefines.FindPwDefountText;
		
		ComFirmFindBtn = GameObject.Find("ComFirmFindBtn").GetComponent<UIButton>();
		
		ComFirmFindBtn.Text = DogsGameDefines.LoginFindPWComFirmText;
		
		ComFirmFindBtn.scriptWithMethodToInvoke = this;
		
		ComFirmFindBtn.methodToInvoke = "ComFirmClick_FindMyPassWord";
	}
	
	/// <summary>
	/// Closes any other sub-panel first so only one is active, then shows the find-password panel
	/// with an empty field.
	/// </summary>
	public void Click_FindPasswordBtn(UIButton btn)
	{
		Fun_BackToLoginBtn();
		
		IsFindMyPW = true;
		
		BackToLoginBtn.methodToInvoke = "Click_BackToLoginBtn";
		
		OpClothFindMyPw(true);
		
		FindMyPwFld.Text = string.Empty;
	}
	
	/// <summary>
	/// Showing hides the change-account button, shows the back button and moves the login functions
	/// to y = 1000; hiding brings back the change-account button and returns the login functions to
	/// the origin.
	/// </summary>
	void OpClothFindMyPw(bool istrue)
	{
		if(istrue)
		{
			istrue = true;
			BackToLoginBtn.Hide(false);
			ChangeAccountBtn.Hide(true);
			FindPwPal.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
			LoginFunctionPal.transform.localPosition = new Vector3(0.0f, 1000.0f, 0.0f);
		}
		else
		{
			istrue = false;
			ChangeAccountBtn.Hide(false);
			FindPwPal.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
			LoginFunctionPal.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		}
	}
	
	/// <summary>
	/// Only a value that passes the e-mail format check is sent to the server; anything else shows
	/// the account-format notice.
	/// </summary>
	public void ComFirmClick_FindMyPassWord(UIButton btn)
	{
		if(DataAnalysis.CheackEmailFormat(FindMyPwFld.Text))
		{
			NetControl.instance.FindMyPassWord(FindMyPwFld.Text);
		}
		else
		{
			OpenCloseNoticeWindow(true, DogsGameDefines.Register_Account_Check_Note);
		}
	}
	
	/// <summary>
	/// Closes the find-password panel and moves the login functions back into view.
	/// </summary>
	public void ReponseServer_FindMyPassword()
	{
		OpClothFindMyPw(false);
	}
	
	private void LoadAccoutChange()
	{
		IsChangeAccount = false;
		
		LoginFunctionPal = GameObject.Find("LoginFunctionPal");
		
		AccontChangeFunctionPal = GameObject.Find("AccontChangeFunctionPal");
		
		ChangeAccountBtn = GameObject.Find("ChangeAccountBtn").GetComponent<UIButton>();
		
		ChangeAccountBtn.scriptWithMethodToInvoke = this;
		
		ChangeAccountBtn.methodToInvoke = "Click_ChangeAccountBtn";
		
		ChangeAccountBtn.Text = DogsGameDefines.LoginHistoryShowText;
		
		ChangeAccountBtn.Hide(false);

		BackToLoginBtn = GameObject.Find("BackToLoginBtn").GetComponent<UIButton>();

		BackToLoginBtn.scriptWithMethodToInvoke = this;

		BackToLoginBtn.methodToInvoke = "Click_BackToLoginBtn";

		BackToLoginBtn.Text = DogsGameDefines.UINoteDefaultConcelTitile;

		LocalAccountList = GameObject.Find("LocalAccountList").GetComponent<UIScrollList>();

		// Loaded from a Resources folder by path; if the prefab is not there this returns null and
		// the Instantiate in Click_ChangeAccountBtn fails.
		AccountInfo_Item = (GameObject)Resources.Load("New Prefab/public/AccountInfo Item");

		SetButtonMedthod("Login Window", "Login Setting Btn", "LoginSettingClick");
	}
	
	/// <summary>
	/// Builds one row per saved account. The row and its delete toggle carry the account's MainKey,
	/// the select button carries the account string, and the confirm-delete button starts hidden at
	/// z = -1000 until its toggle is pressed.
	/// </summary>
	public void Click_ChangeAccountBtn(UIButton btn)
	{
		Fun_BackToLoginBtn();
		
		IsChangeAccount = true;
		
		BackToLoginBtn.methodToInvoke = "Click_BackToLoginBtn";
		
		LoginFunctionPal.transform.localPosition = new Vector3(0.0f, 1000.0f, 0.0f);

		AccontChangeFunctionPal.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

		foreach (GameData.CtAccounINFO sec in GameData.instance.AccounDict.Values) 
		{
			UIListItemContainer Item_Container = ((GameObject)Instantiate(AccountInfo_Item)).GetComponent<UIListItemContainer>();

			Item_Container.Text = sec.Account;

			Item_Container.Data = sec.MainKey;

			UIStateToggleBtn Delete_btn = Item_Container.transform.FindChild("DelAccountInfoBtn").gameObject.GetComponent<UIStateToggleBtn>();

			Delete_btn.Data = sec.MainKey;

			Delete_btn.SetValueChangedDelegate(Click_DelAccontInfo);

			// The count is read before InsertItem, so rows get toggle names ending in 0, 1, 2 and
			// so on, distinct within one build.
			Delete_btn.name = Delete_btn.name + LocalAccountList.Count;

			UIButton Select_btn = Item_Container.transform.FindChild("SelectAccInfoBtn").gameObject.GetComponent<UIButton>();

			Select_btn.Data = sec.Account;

			Select_btn.scriptWithMethodToInvoke = this;

			Select_btn.methodToInvoke = "Click_SelectAccountInfo";

			UIButton Cfm_btn = Item_Container.transform.FindChild("DelAccountBtn").gameObject.GetComponent<UIButton>();

			Cfm_btn.transform.localPosition = new Vector3(0.0f, 0.0f, -1000.0f);

			Cfm_btn.Text = DogsGameDefines.Delete_Btn_Show_Text;

			Cfm_btn.scriptWithMethodToInvoke = this;

			Cfm_btn.methodToInvoke = "Click_ComFirmDelAccontInfo";
			
			// Inserting at index 0 puts each new row on top, so rows appear in the reverse of the
			// dictionary's enumeration order.
			LocalAccountList.InsertItem(Item_Container, 0);
		}
	}
	
	/// <summary>
	/// Asks GameData to make the chosen account current, closes the list, then fills the login
	/// fields from GameData's CurCount and CurPW.
	/// </summary>
	public void Click_SelectAccountInfo(UIButton btn)
	{
		string curacc = (string)btn.Data;
		
		GameData.instance.IsContainSetCurAccout(curacc);
		
		Fun_BackToLoginBtn();
		
		UpdateLoginText(GameData.instance.CurCount, GameData.instance.CurPW);
	}
	
	/// <summary>
	/// The first press on a row's toggle shows its confirm button at x = 420, z = -10 and remembers
	/// the row's key and index; a second press on the same row hides it again. Trace: press row A
	/// opens A; pressing row B then makes CheckIfSameButton cancel A, so the next branch opens B.
	/// </summary>
	public void Click_DelAccontInfo(IUIObject btn)
	{
		CheckIfSameButton(btn);
		
		if(!IsDeleBtnRota)
		{
			IsDeleBtnRota = true;
			
			CurDelBtn = btn as UIStateToggleBtn;
			
			CurDelBtn.SetState(1);
			
			cur_del_main_key = (string)btn.Data;
			
			// Finds the row's current index by matching the MainKey stored in each container's
			// Data; if several match, the last one wins.
			for(int i=0; i<LocalAccountList.Count;i++)
			{
				UIListItemContainer tmpcon = LocalAccountList.GetItem(i) as UIListItemContainer;
				
				if((string)tmpcon.Data == cur_del_main_key)
				{
					cur_del_Item_key = i;
				}
			}
			
			CurDelClickBtn = btn.transform.parent.FindChild("DelAccountBtn").gameObject.GetComponent<UIButton>();
			
			CurDelClickBtn.transform.localPosition = new Vector3(420.0f, 0.0f, -10.0f);
		}
		else
		{
			Fun_CancelDelAccount();
		}
	}
	
	/// <summary>
	/// Relies on CurDelBtn and CurDelClickBtn having been set by an earlier Click_DelAccontInfo.
	/// </summary>
	private void Fun_CancelDelAccount()
	{
		IsDeleBtnRota = false;
		
		CurDelClickBtn.transform.localPosition = new Vector3(420.0f, 0.0f, -1000.0f);
		
		CurDelBtn.SetState(0);
		
		cur_del_main_key = string.Empty;

		cur_del_Item_key = -1;
	}
	
	/// <summary>
	/// Removes the row at the stored index and the stored key from GameData; when the list becomes
	/// empty it returns to the login functions.
	/// </summary>
	public void Click_ComFirmDelAccontInfo(UIButton btn)
	{
		IsDeleBtnRota = false;
		
		LocalAccountList.RemoveItem(cur_del_Item_key, true);
		
		GameData.instance.DeleteOneConuntInfo(cur_del_main_key);
		
		if(LocalAccountList.Count == 0)
		{
			Fun_BackToLoginBtn();
		}
	}
	
	public void Click_BackToLoginBtn(UIButton btn)
	{
		Fun_BackToLoginBtn();
	}
	
	/// <summary>
	/// Saves the account in GameData's list and makes it the current account.
	/// </summary>
	public void	CommitLoginSetting(string acc, string pw)
	{
		GameData.instance.CreatAcountInfo(acc, pw);
		
		GameData.instance.CurCount = acc;
		
		GameData.instance.CurPW = pw;
	}
	
	private void CheckIfSameButton(IUIObject btn)
	{
		// An empty LastDelBtnName means no delete toggle has been pressed yet, so no confirmation
		// can be pending.
		if(LastDelBtnName == string.Empty)
		{
			IsDeleBtnRota = false;
		}
		
		if(btn.name != LastDelBtnName)
		{
			if(IsDeleBtnRota)
			{
				Fun_CancelDelAccount();
			}
		}
		
		LastDelBtnName = btn.name;
	}

    /// <summary>
    /// 登陆注册界面的取消按钮
    /// </summary>
    /// <param name="btn"></param>
	public void RegiCancel(UIButton btn)
	{
		ResetRegText();
		
		OpenCloseRegistrationWindow(false);
		
		OpenCloseLoginWindow(true, true);
	}

	/// <summary>
	/// On valid input, sends the account, password and invite code through SetUserAccount with the
	/// Register connect style, shows the connecting overlay and connects.
	/// </summary>
	public void RegiConfirm(UIButton btn)
	{
        Reg_Account = InputAccount.Text;

        Reg_Password = InputPassWord.Text;

		NetControl.instance.netbase.m_NetConnectFor = (int)DogsGameDefines.ConnectStyle.Register;

        if (!RegisterCheck())
        {
            return;
        }
		
		NetControl.instance.netbase.SetUserAccount(Reg_Account, Reg_Password, Reg_InviteCode);

		MyExceptionManager.instance.OPCloseConectingWaiting(true);

		NetControl.instance.ConnectAgent();
	}
	
	/// <summary>
	/// Turns off masking on the account field's text and clears both registration fields;
	/// GetComponentInChildren also searches the field's own object.
	/// </summary>
	public void ResetRegText()
	{
		SpriteText regsp = (SpriteText)InputAccount.GetComponentInChildren(typeof(SpriteText));
		regsp.password = false;
		
		InputAccount.Text = string.Empty;
		
		InputPassWord.Text = string.Empty;
	}
	
	//注册界面输入框的清除按钮: 清除各自的输入框
	public void CloseInputClick(UIButton btn)
	{
		// Chooses the field by the clicked button's object name; any other name changes nothing.
		switch(btn.name)
		{
			case "InputAccountColseBtn":
				InputAccount.Text = string.Empty;
				break;
			case "InputPassWordColseBtn":
				InputPassWord.Text = string.Empty;
				break;
		}
	}
	
	/// <summary>
	/// Closes any open sub-panel, slides the login panel back, brings in the registration panel and
	/// marks the registration flag.
	/// </summary>
	public void RegisterGame(UIButton btn)
	{
        Fun_BackToLoginBtn();

		OpenCloseLoginWindow(false, true);

		OpenCloseRegistrationWindow(true);

		gamestartflag = gamestart_flag.reg_flag;
	}
	/// <summary>
	/// Saves the new account and prefills the login fields with it.
	/// </summary>
	public void RegisterSucessUpdate()
	{
		CommitLoginSetting(Reg_Account, Reg_Password);
		
		LoginAccount.Text = Reg_Account;
		
		LoginPW.Text = Reg_Password;
	}
	////////////////////////////////////////////////////////////////////////////////////////
	// BootStrap Control 

	
	public void ResetLogInTime()
	{
		mLoginInTimer	= 0.0f;
	}
	
	/// <summary>
	/// Counts seconds only while armed by StartLogInTimer; once the total passes LOGIN_TIME,
	/// LoginError shows the message and disarms the timer, so it fires once until restarted.
	/// </summary>
	public void UpdateLogInTimer()
	{
		if(mCheckLogInTimer == false)
		{
			return;
		}
		
		mLoginInTimer += Time.deltaTime;
		
		if(mLoginInTimer > DogsGameDefines.LOGIN_TIME)
		{
			LoginError();
		}
	}
	
	public void StartLogInTimer()
	{
		mCheckLogInTimer = true;
		
		mLoginInTimer	= 0.0f;
	}
	
	public void CloseLogInTimer()
	{
		mCheckLogInTimer = false;
	}

	public void IncreaseMessageCount()
	{
		mMessageCount ++;
	}

	/// <summary>
	/// True once at least two messages have been counted since the last LoginError.
	/// </summary>
	public bool ReceiveMessage()
	{
		if(mMessageCount >= 2)
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Reports the timeout as a failure, then resets the timer, its armed flag and the message
	/// count.
	/// </summary>
	public void LoginError()
	{
		OpenCloseReturnInfoWindow(true, false, DogsGameDefines.NETWORK_INTERRUPT_RELOGIN);
		
		mLoginInTimer	= 0.0f;
		
		mCheckLogInTimer = false;
		
		mMessageCount = 0;
	}
	
	/// <summary>
	/// Always hides the protect panel and clears the registration fields; on success it also closes
	/// the registration panel and shows the login panel.
	/// </summary>
	public void ReturnInfoFunciton()
	{
		OpenCloseProtectWindow(false);
		
		ResetRegText();
		
		if(ReturnInfoIsSucess)
		{
			InputAccount.Text = string.Empty;

			InputPassWord.Text = string.Empty;
			
			OpenCloseRegistrationWindow(false);
			
			OpenCloseLoginWindow(true, true);
		}
	}
	
	/// <summary>
	/// When showing, IsToLeft is ignored. When hiding, IsToLeft picks BringInBack, used when
	/// another panel takes its place, or DismissForward, used after a successful login.
	/// </summary>
	private void OpenCloseLoginWindow(bool isshow, bool IsToLeft)
	{
		if(isshow)
		{
			LoginWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else
		{
			if(IsToLeft)
			{
				LoginWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
			}
			else
			{
				LoginWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
			}
		}
	}
	
	/// <summary>
	/// Does nothing when isshow is false. Otherwise it hides the connecting overlay, stores the
	/// outcome before ReturnInfoFunciton reads it, and queues the message on screen.
	/// </summary>
	public void OpenCloseReturnInfoWindow(bool isshow, bool issuccee, string returnInfo)
	{
		if(isshow)
		{
			MyExceptionManager.instance.OPCloseConectingWaiting(false);

			ReturnInfoIsSucess = issuccee;
			
			ReturnInfoFunciton();

			MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(returnInfo);
		}
	}
	
	private void OpenCloseNoticeWindow(bool isshow, string noticeMsg)
	{
		if(isshow)
		{
			MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(noticeMsg);
		}
	}
	
	/// <summary>
	/// Showing also posts the e-mail note before the panel comes in.
	/// </summary>
	private void OpenCloseRegistrationWindow(bool isshow)
	{
		if(isshow)
		{
			MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(DogsGameDefines.EMailImprotantNote);

			RegistrationWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else{
			RegistrationWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		}
	}
	
	public void OpenCloseProtectWindow(bool isshow)
	{
		if(isProtect == isshow)
		{
			return;
		}
		
		
		if(isshow)
		{
			ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		else
		{
			ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		}

		isProtect = isshow;
	}
	
	
	/// <summary>
	/// The netbase flag is cleared before reporting, so each interrupt produces one message.
	/// </summary>
	public void NetworkinterruptCheck()
	{
		if(NetControl.instance.netbase.isNetWorkInterrupt == false)
		{
			return;
		}
		
		NetControl.instance.netbase.isNetWorkInterrupt = false;

		OpenCloseReturnInfoWindow(true, false,DogsGameDefines.LOGIN_CHECK_NETWORK_LINK);
	}
	
	public void ReturnInformation(bool issuccee, string returnInfo)
	{
		OpenCloseReturnInfoWindow(true, issuccee, returnInfo);
	}

	public void CreateRoleFail(string ErrorMsg)
	{
		OpenCloseReturnInfoWindow(true, false, ErrorMsg);
	}
	
	////////////////////////////////////////////////////////////////////////////////////////
	// control check
	
	private bool LoginCheck()
	{
		if( ! DataAnalysis.CheackEmailFormat(Account) )
		{
            OpenCloseNoticeWindow(true, DogsGameDefines.Register_Account_Check_Note);

			return false;
		}
		
		if( ! PasswordCheck(Password))
		{
			OpenCloseNoticeWindow(true, DogsGameDefines.Register_PassWord_Check_Note);
            return false;
        }
        return true;
    }
	
	private bool RegisterCheck()
	{
		if( ! DataAnalysis.CheackEmailFormat(Reg_Account) )
		{
            OpenCloseNoticeWindow(true, DogsGameDefines.Register_Account_Check_Note);

			return false;
		}
		
		if( ! PasswordCheck(Reg_Password))
		{
            OpenCloseNoticeWindow(true, DogsGameDefines.Register_PassWord_Check_Note);

			return false;
		}

		return true;
	}
	
	/// <summary>
	/// Length is the only rule: "abc12" (5 characters) fails and "abc123" (6) passes.
	/// </summary>
	private bool PasswordCheck(string pw)
	{
		if(pw.Length >= 6)
		{
			return true;
		}
		
		return false;
	}
	
	private bool InviteCodeCheck(string intcode)
	{
		return true;
	}
	
	private void LoadSelectServer()
	{
		SetButtonMethodInCurScript("ChooseSeverBtn", "SelectServerClick");
		
		// The button starts with the name given by ChooseServerItem.GetServerItemName.
		SetButtonText("ChooseSeverBtn", ChooseServerItem.GetServerItemName());
		
		ChooseServerBtn = GameObject.Find("ChooseSeverBtn").GetComponent<UIButton>();
		
		SetButtonText("UserAgreementBtn", DogsGameDefines.UserAgreementText);
		
		SetButtonMethodInCurScript("UserAgreementBtn", "UserAgreeClick");
		
		UIButton privacy = GameObject.Find("PrivacyAgreementBtn").GetComponent<UIButton>();
		
		privacy.Text = DogsGameDefines.UsePrivacyAgreement;
		
		privacy.scriptWithMethodToInvoke = this;
		
		privacy.methodToInvoke = "PrivacyAgreeClick";
		
		LocalizationManager.SetVersionFunctionControl(privacy.gameObject);
		
		IsChoice = false;
	}
	
	/// <summary>
	/// Updates the button label and points NetControl at the chosen server and port.
	/// </summary>
	public void SetServerChoice(ChooseServerItem choice)
	{
		SetButtonText("ChooseSeverBtn", choice.Name);
		
		NetControl.instance.SetIPPath(choice.Server, choice.Port);
	}
	
	/// <summary>
	/// Queues GetChooseServer with MyRequestChecker instead of opening the chooser at once.
	/// </summary>
	public void SelectServerClick(UIButton btn)
	{
		Debuger.Log("UIChooseServer");
		
		MyRequestChecker.AddOneRequest(GetChooseServer);
	}

	/// <summary>
	/// A staged request: the first step asks NetControl for the server list and yields false; in
	/// the next step the chooser opens only if data.ReData is non-null by then, and the sequence
	/// ends by yielding true.
	/// </summary>
	private IEnumerable<bool> GetChooseServer(MyRequestChecker data)
	{
		NetControl.instance.GetServerList();
		
		yield return false;
		
		if(    data.ReData != null)
		{
			BaseUIContent.SelectOne("UIChooseServer", data.ReData);
		}
		
		yield return true;
	}
	
	
	
	public void UserAgreeClick(UIButton btn)
	{
		Debuger.Log("UserAgreeClick");
		
		OpUserAgreeMent();
	}
	
	private void OpUserAgreeMent()
	{
		BaseUIContent.SelectOne("UIUserAgreeMent", "User");
	}
	
	public void PrivacyAgreeClick(UIButton btn)
	{
		OpPrivacyAgreement();
	}
	
	private void OpPrivacyAgreement()
	{
		BaseUIContent.SelectOne("UIUserAgreeMent", "Privacy");
	}
	
	/// <summary>
	/// Posts a fixed UTF-8 body to the address page on the GAME_NETWORK_PATH host; a WWW built with
	/// a body sends a POST. If Result is "OK", the DownAddr value plus a fixed package file name
	/// becomes GAME_VERSIN_UPDATE_URL and success runs; any other result or a transport error goes
	/// to fail with a message.
	/// </summary>
	private IEnumerator GetVersionUpdateAddress(System.Action success, System.Action<string> fail)
	{
		string url = string.Format("http://{0}/GameUtilityWeb/GetDownAddr.aspx",DogsGameDefines.GAME_NETWORK_PATH);
		
		byte[] bs = Encoding.UTF8.GetBytes("DogCartoon");
		
		WWW www = new WWW(url, bs);
		
		yield return www;
		
		if(string.IsNullOrEmpty(www.error))
		{
			// The response text is URL-unescaped before it is parsed as JSON.
			string response = WWW.UnEscapeURL(www.text);
			
			LitJson.JsonData result = LitJson.JsonMapper.ToObject(response);
			
			string resultCode = (string)result["Result"];
			
			if(resultCode.Equals("OK"))
			{
				string downloadAddr = (string)result["DownAddr"];
				
				DogsGameDefines.GAME_VERSIN_UPDATE_URL = string.Concat(downloadAddr,"/dogcartoon.apk");
				
				if(success != null)
				{
					success();
				}
			}
			else
			{
				Debuger.Log("Request Update URL Fail : " +  resultCode);
				
				if(fail != null)
				{
					fail("Request Update URL Fail : " + resultCode);
				}
			}
		}
		else
		{
			Debuger.LogWarning("Request Update URL Error : " + www.error);
			
			if(fail != null)
			{
				fail ("Request Update URL Error : " + www.error);
			}
		}
	}

		
	/// <summary>
	/// Queues a one-button note; confirming it hides the connecting overlay.
	/// </summary>
	private void RequestAddressFail(string reason)
	{
		UINoteWindow noteinfo = new UINoteWindow();
		noteinfo.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
		
		noteinfo.note1 = DogsGameDefines.GET_GAME_VERSION_FAIL;
		
		noteinfo.UINoteWindowComFirmDele = GameVersionUpdateFail;
		
		UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
	}
	
	/// <summary>
	/// Queues a two-button note showing the server version: confirm opens the download page and
	/// cancel hides the connecting overlay.
	/// </summary>
	private void RequestAddressSuccess()
	{
		UINoteWindow noteinfo = new UINoteWindow();
		
		ReturnInfoIsSucess = false;
		
		noteinfo.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
				
		noteinfo.note1 = DogsGameDefines.VERSION_TO_UPDATE + CurrentVersionOnServer;
		
		noteinfo.UINoteWindowComFirmDele = OpenVersionUpdateWeb;
		
		noteinfo.UINoteWindowCancelDele = GameVersionUpdateFail;
		
		UINoteWindow.instance.AddOneShowToNoteList(noteinfo);
	}
	
	private void GameVersionUpdateFail()
	{
		MyExceptionManager.instance.OPCloseConectingWaiting(false);;
	}
	
	/// <summary>
	/// Calls OpenURL on the current Android activity with the stored address, so
	/// GetVersionUpdateAddress must already have succeeded.
	/// </summary>
	public void OpenVersionUpdateWeb()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		jo.Call("OpenURL", DogsGameDefines.GAME_VERSIN_UPDATE_URL);
	}
	
	/// <summary>
	/// Stores the server version, then fetches the download address and shows the success or
	/// failure note.
	/// </summary>
	public void UpdateVersion(string version)
	{
		CurrentVersionOnServer = version;
		
		StartCoroutine(GetVersionUpdateAddress(
				RequestAddressSuccess,
				RequestAddressFail));
	}



    /// <summary>
    /// The setter keeps the value modulo 2, so from 1 the increment in ShowOrHidePassword gives 2 %
    /// 2 = 0.
    /// </summary>
    private int state
    {
        get { return stateIndex; }
        set { stateIndex = value % 2; }
    }

    private void PasswordControlInit()
    {
        _passwordText = _passwordControl.transform.parent.GetComponent<UITextField>();
        _passwordControl.SetValueChangedDelegate(ShowOrHidePassword);
        stateIndex = 0;
    }



    /// <summary>
    /// Each click advances the toggle and masks the text whenever the new state is not 0: from 0
    /// the first click goes to 1 and masks, the next goes back to 0 and unmasks.
    /// </summary>
    public void ShowOrHidePassword(IUIObject btn)
    {
        _passwordControl.SetState(++state);

        _passwordText.Password = state != 0;
    }
}
