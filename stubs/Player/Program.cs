// The start: a stand-in for the Unity player with the game's first scene, GameStart. It creates the boot objects
// that the game's code finds by name, with the game's real classes, and runs frames until the game quits or the
// frame limit given on the command line is reached. Scenes are not written: widgets a screen looks up are absent.
//   Player [FRAMES] [--login [ACCOUNT PASSWORD]]
// --login: the player logs in without the login screen (whose widgets are not in the scene), as the screen does
// with the account typed in (kept as GameData's saved account; a failed login clears it) or, without one, with
// the account the game saved (UILogin.Fun_Login on Start).
using System;
using System.Threading;
using UnityEngine;

public static class Player
{
	public static int Main(string[] args)
	{
		int frames = int.MaxValue;
		bool login = false;
		string account = null, password = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--login")
			{
				login = true;
				if (i + 2 < args.Length && !args[i + 1].StartsWith("--"))
				{
					account = args[++i];
					password = args[++i];
				}
			}
			else frames = int.Parse(args[i]);
		}
		float frameTime = 1f / 30f;
		Debug.Log("Player: scene GameStart, data in " + Application.persistentDataPath);

		BootGameStart(!login);
		PlayerLoop.RunFrame(frameTime);
		Debug.Log("Player: server " + DogsGameDefines.LAST_GAME_NETWORK_IP + ":" + DogsGameDefines.LAST_GAME_PORT
			+ ", saved account \"" + GameData.instance.LastSucuessAccount + "\"");
		if (login)
		{
			LogIn(account, password);
		}

		for (int i = 1; i < frames && !PlayerLoop.QuitRequested; i++)
		{
			PlayerLoop.RunFrame(frameTime);
			Thread.Sleep((int)(frameTime * 1000));
		}
		Debug.Log("Player: stopped after " + Time.frameCount + " frames at scene " + Application.loadedLevelName);
		return 0;
	}

	/// <summary>The objects of the first scene, as the code expects them.</summary>
	public static void BootGameStart(bool loginScreen)
	{
		Application.LoadLevel("GameStart");

		GameObject camera = new GameObject("EZGUI_Camera");
		camera.AddComponent<Camera>();

		GameObject game = new GameObject("GameMain");
		game.AddComponent<GameData>();
		game.AddComponent<LoadingLevelControl>();
		game.AddComponent<newGameMain>();

		GameObject net = new GameObject("Net_Control");
		net.AddComponent<GameTimeManager>();
		net.AddComponent<NetControl>();

		GameObject common = new GameObject("CommonObj");
		GameObject exception = new GameObject("MyExceptionManager");
		exception.transform.parent = common.transform;
		exception.AddComponent<MyExceptionManager>();

		new GameObject("Public L2 Panel").AddComponent<UIL2TypeWindow>();

		// the follow camera, kept from scene to scene, with the main camera under it
		GameObject target = new GameObject("Camera_Target");
		target.AddComponent<DogsCameraContorl>();
		new GameObject("Main Camera").AddComponent<Camera>().transform.parent = target.transform;

		if (loginScreen)
		{
			new GameObject("UI Container").AddComponent<UILogin>();
		}
	}

	/// <summary>What the login screen does with the account: UILogin.Fun_Login / LoginWithAccount.</summary>
	static void LogIn(string account, string password)
	{
		if (account != null)
		{
			GameData.instance.SetLastSucessAccount(account, password);
		}
		Debug.Log("Player: log in as \"" + GameData.instance.LastSucuessAccount + "\"");
		DogsGameDefines.loginMode = DogsGameDefines.LoginMode.OneGroupMode;
		NetBase netbase = NetControl.instance.netbase;
		netbase.m_NetConnectFor = (int)DogsGameDefines.ConnectStyle.Login;
		netbase.SetANMac_Code(DogsGameDefines.CurMac_Code);
		netbase.SetANIsGuest(false);
		netbase.SetANPW(GameData.instance.LastSucuessAccount, GameData.instance.LastSucessPw);
		NetControl.instance.ConnectAgent();
	}
}
