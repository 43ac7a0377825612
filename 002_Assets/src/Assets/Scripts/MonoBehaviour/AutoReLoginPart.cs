/*
 * Logs in to the game server shortly after the component starts, then checks the network layer's
 * interrupt flag every frame. When the flag is set, it builds the interrupt window once and shows
 * it with two buttons: log in again or quit. Logging in copies the stored credentials from
 * GameData into the network layer and connects on port 843. Showing the window clears the flag and
 * stops polling until the next login turns polling back on.
 */
using UnityEngine;
using System.Collections;
using protocol;

public class AutoReLoginPart : MonoBehaviour
{
    /// <summary>
    /// Gates the per-frame check; LoginGame sets it and ShowNetWorkInterrupt clears it, so the
    /// window is shown at most once per login.
    /// </summary>
    bool StartUpdate;
    /// <summary>
    /// Ensures the window is built only once; HideNetWorkInterrupt relies on it to skip the
    /// references that are not created yet.
    /// </summary>
    bool NetworkInitFlag;
    GameObject NetworkInterruptWindow;
    UIPanel NoticeReStartPanel;

	// Use this for initialization
	void Start ()
    {
        StartCoroutine(WaiteStart());
	}

    IEnumerator WaiteStart()
    {
        yield return new WaitForSeconds(0.05f);
        // Runs 0.05 seconds after Start.
        Init();
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (StartUpdate)
            CheckLogin();   
	}

    void Init()
    {
        LoginGame();

        NetworkInitFlag = false;
    }

    void CheckLogin()
    {
        // The flag belongs to the network layer; this component only reads it here and resets it
        // when showing the window.
        if (!NetControl.instance.netbase.isNetWorkInterrupt)
            return;

        ShowNetWorkInterrupt();
    }

    void NetWorkInit()
    {
        if (NetworkInitFlag)
            return;

        NetworkInitFlag = true;

        Debuger.Log("!!!NetWorkInit!!!");

        NetworkInterruptWindow = HelperTool.NewGameObject("New Prefab/MainHouseUI/Network Interrupt");
        NoticeReStartPanel = NetworkInterruptWindow.transform.FindChild("NoticeReStartPanel").GetComponent<UIPanel>();
        UIButton OKBtn = NoticeReStartPanel.transform.FindChild("ReStartBtn").GetComponent<UIButton>();
        // The button calls the method by name string, so renaming GameLoginForNI or GameQuitForNI
        // breaks the button silently.
        OKBtn.methodToInvoke = "GameLoginForNI";
        OKBtn.scriptWithMethodToInvoke = this;
        OKBtn.Text = DogsGameDefines.LoginBtnShowText;

        UIButton NoBtn = NoticeReStartPanel.transform.FindChild("GameQuitBtn").GetComponent<UIButton>();
        NoBtn.methodToInvoke = "GameQuitForNI";
        NoBtn.scriptWithMethodToInvoke = this;
        NoBtn.Text = DogsGameDefines.ContestQuitShowText;  

        NoticeReStartPanel.transform.Find("Notice Word").GetComponent<SpriteText>().Text = DogsGameDefines.NETWORK_INTERRUPT_RELOGIN;
    }

    void ShowNetWorkInterrupt()
    {
        NetWorkInit();

        // Showing and hiding move the window between two distant positions, alongside the panel
        // transitions.
        NetworkInterruptWindow.transform.position = new Vector3(10000f, 10000f, 10050f);

        NoticeReStartPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);

        // Clearing the flag stops the same interrupt from being handled twice.
        NetControl.instance.netbase.isNetWorkInterrupt = false;

        StartUpdate = false;
    }

    void HideNetWorkInterrupt()
    {
        if (!NetworkInitFlag)
            return;

        NetworkInterruptWindow.transform.position = new Vector3(-10000f, -10000f, -10050f);

        NoticeReStartPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
    }

    void LoginGame()
    {
        NetControl.instance.netbase.m_account = GameData.instance.m_Account;
        NetControl.instance.netbase.m_password = GameData.instance.m_Password;
        NetControl.instance.netbase.m_mac_code = GameData.instance.m_Maccode;
        NetControl.instance.netbase.m_platKey = GameData.instance.m_PlatKey;
        NetControl.instance.netbase.m_isguest_login = GameData.instance.isguest_login;
        NetControl.instance.netbase.m_NetConnectFor = 0;
        NetControl.instance.netbase.ConnectPolicy(DogsGameDefines.LAST_GAME_NETWORK_IP, 843);

        StartUpdate = true;
    }

    public void GameLoginForNI(UIButton btn)
    {
        LoginGame();
        // LoginGame has already restarted polling before the window is hidden.
        HideNetWorkInterrupt();
    }

    public void GameQuitForNI(UIButton btn)
    {
        HideNetWorkInterrupt();

        // Other platforms only hide the window and stay running.
        if (Application.platform == RuntimePlatform.Android)
            Application.Quit();
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
            VersionInterface.Exit();
    }
}
