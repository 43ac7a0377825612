/*
 * Sets up the park screen's UI. Init binds GoHomeBtn in ChangeSceneWindow to GoHomeFunction.
 * Pressing that button reconfigures both cameras, starts loading, and switches the game to the
 * house scene.
 */
using UnityEngine;

public class UIPark:UIBase {

	public UIPark()
	{
		
	}

    private static UIPark sInstance = null;
    public static UIPark instance
    {
        get
        {
            // The scene search only runs while nothing is cached, and it yields null if no UIPark
            // exists.
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(UIPark)) as UIPark;
            }

            return sInstance;
        }
    }
    public override void Init() {
		base.Init();
       
        LoadingChangeSceneWindow();
    }

    private void LoadingChangeSceneWindow()
    {
        SetButtonMedthod("ChangeSceneWindow","GoHomeBtn","GoHomeFunction");
    }
	void ContextSwitch()
    {
		Camera tmpMainCamera = GameObject.Find("Main Camera").camera;
		GameObject.Find("Main Camera").camera.depth = 1;
		// 1 << 20 restricts each camera to rendering layer 20 alone.
		GameObject.Find("Main Camera").camera.cullingMask = 1 << 20;
		GameObject.Find("Main Camera").camera.orthographic = true;
		GameObject.Find("Main Camera").camera.backgroundColor = Color.white;
		
		GameObject.Find("EZGUI_Camera").camera.depth = 1;
		GameObject.Find("EZGUI_Camera").camera.cullingMask = 1 << 20;
		GameObject.Find("EZGUI_Camera").camera.orthographic = true;
		GameObject.Find("EZGUI_Camera").camera.backgroundColor = Color.white;
    }

	public void GoHomeFunction(UIButton btn)
    {
		// Camera changes are applied before loading starts and before the scene change is
		// requested.
		ContextSwitch();
		LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
    }
}
