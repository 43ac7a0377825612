/*
 * Runs the bathing screen. Init wires the go-home and camera-rotation buttons and moves the
 * rotation buttons in from the screen edges. It also loads the wash and shampoo bars and shows the
 * total count of "clean" goods. As the wash bar rises, every 0.1 of progress drops experience and
 * maturity for the selected pet. When shampoo runs out, the screen either shows a notice or asks
 * the server to continue, then uses a new shampoo and resets the game. Init must run before
 * WashValue or ShampooVolume is used, because it assigns both bars.
 */
#region 命名空间
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
#endregion

public class UIBathroom : UIBase
{
    private static UIBathroom sInstance = null;
    /// <summary>
    /// The first access without Init finds "UI Container" and caches its UIBathroom. It returns
    /// null while that object or component is missing.
    /// </summary>
    public static UIBathroom instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("UI Container");
                if (go != null)
                {
                    sInstance = go.GetComponent<UIBathroom>();
                }
            }
            return sInstance;
        }
    }

    #region 成员变量

    private UIProgressBar washbar;
    private UIProgressBar shampoo;

    public float Drop_Count_Time = 0;

    private Vector3 DeltaPos = new Vector3(0f, 0f, 0f);
    private UIButton TutorialArrow;
   

    private Camera EZGUI_Camera;
    private bool Shampoo_Isalreadyranout = false;
    private bool Arrow_IsAlredyShow= false;

    private SpriteText LeftShampooNumText;

    #endregion

    #region 框架方法
    /// <summary>
    /// Holds wash progress not yet turned into a drop. UseNewShampoo sets it back to 0.
    /// </summary>
    private float delta_washvalue = 0.000001f;
    private int color_a=0;
    private int delta_posi=0;
    private int cal_pos_num=0;
    private Color curcolor;
    private bool isarrowshow=false;
    public override void Init()
    {
        if (sInstance == null)
        {
            sInstance = gameObject.GetComponent<UIBathroom>();
        }
        base.Init();
        LoadingChangeSenceWindow();
        LoadingCameraRotaWindow();
        LoadingProcessBarWindow();
        UIAdaption();
        UITutorial.instance.TutorialTrigger((int)Enum_tutorial_type.VISIT_CHANGE_CLEAN_AREA, -1);
        // The arrow starts hidden and isarrowshow starts false, so the first
        // OPCloseArrowEffect(true) call shows it.
        TutorialArrow = GameObject.Find("BathTutorialArrow").GetComponent<UIButton>();
        TutorialArrow.Hide(true);

        LeftShampooNumText = GameObject.Find("LeftShampooNumText").GetComponent<SpriteText>();
        LeftShampooNumText.Text = GetWashStaffNum().ToString();
    }

    /// <summary>
    /// The arrow is animated only while OPCloseArrowEffect has it shown.
    /// </summary>
    void Update()
    {
        if (isarrowshow)
        {
           
            UpdataArrow();
        }
    }
    #endregion

    #region 进度条类
    public float WashValue
    {
        get { return washbar.Value; }
        set
        {
            // The change is measured against the old bar value, so the bar is updated last. For
            // example, with delta at 0.02 and the bar going from 0.30 to 0.45, delta becomes 0.17,
            // one drop fires and 0.07 carries over. A rise of 0.2 or more still gives only one
            // drop per set. A decrease lowers delta.
            delta_washvalue += (value - washbar.Value);
            if (delta_washvalue >= 0.1f)
            {
                delta_washvalue = delta_washvalue - 0.1f;
                DropAwardAndCountTime();
            }
            washbar.Value = value;
        }
    }

    public float ShampooVolume
    {
        get { return shampoo.Value; }
        set
        {
            // The bar shows 70% of the value given, so 1.0 displays 0.7 and the getter then
            // returns 0.7.
            shampoo.Value = (float)(value * 0.7);
        }
    }

    void DropAwardAndCountTime()
    {

        Drop_Count_Time ++;
        GetDropManager.instance.CreateExpForDog(newGameMain.instance.selectPetControl, DogsGameDefines.DOG_CLEAN_FOR_EXP_DROP, "drop_exp_normal");
        GetDropManager.instance.Drop2DMaturity(newGameMain.instance.selectPetControl, DogsGameDefines.DOG_CLEAN_FOR_MATURITY_DROP, "drop_maturity_dogclean");

    }
    private void LoadingProcessBarWindow()
    {
        Panel baths = FindPanel("WashingChgWindow");

        GameObject watherbar = GameObject.Find("WashingCleanBar");
        GameObject shampookbar = GameObject.Find("ShampooBar");

        washbar = (UIProgressBar)watherbar.GetComponent("UIProgressBar");
        shampoo = (UIProgressBar)shampookbar.GetComponent("UIProgressBar");
        PtCntUserDogInfo info = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        // Clean is read on a 0–100 scale, so 75 becomes 0.75. The shampoo bar is set straight to 1
        // and bypasses the 0.7 scaling of ShampooVolume.
        washbar.Value = (float)info.Clean / 100.0f;
        shampoo.Value = 1;
    }
    #endregion

    #region UiAdaption
    private void UIAdaption()
    {
        EZGUI_Camera = GameObject.Find("EZGUI_Camera").camera;

        // Gives the world distance from the camera's centre to the x of the screen's bottom-left
        // corner. With a value of 480, the left button goes to -428 and the right one to 428, 52
        // units inside each edge.
        int x_posi = (int)(EZGUI_Camera.transform.position.x - EZGUI_Camera.ScreenToWorldPoint(Vector3.zero).x);

        Transform T = GameObject.Find("CameraRota Window").transform;
        Transform TLeftChild = T.Find("CameraRotaLeftBtn");
        Vector3 pos = TLeftChild.localPosition;
        pos.x = 52 - x_posi;
        TLeftChild.transform.localPosition = pos;
        Transform TRightChild = T.Find("CameraRotaRightBtn");
        pos = TRightChild.localPosition;
        pos.x = x_posi - 52;
        TRightChild.transform.localPosition = pos;

    }
    #endregion

    #region ChangeScenebutton
    private void LoadingChangeSenceWindow()
    {
        SetButtonMedthod("ChgSceneWindow", "GoHome", "GoHome");
    }
    public void GoHome(UIButton btn)
    {
        // The game state is sent to the server before the scene load starts.
        WashDogGame.instance.SendGameMessageToServer();

        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
    }
    #endregion

    #region  CameraRota 

    private void LoadingCameraRotaWindow()
    {
        SetButtonMedthod("CameraRota Window", "CameraRotaLeftBtn", "CameraRotaLeftBtnClick");
        SetButtonMedthod("CameraRota Window", "CameraRotaRightBtn", "CameraRotaRightBtnClick");
    }
    public void CameraRotaLeftBtnClick(UIButton btn)
    {
        DogsCameraContorl.instance.BtnControlCameraRota(true);
    }

    public void CameraRotaRightBtnClick(UIButton btn)
    {
        DogsCameraContorl.instance.BtnControlCameraRota(false);
    }
    #endregion

    #region use shampoo staff
    public void DogsShampooRanOut()
    {
        Debuger.Log(" Shampoo_Isalreadyranout " + Shampoo_Isalreadyranout);
        // After a notice, further calls are ignored for two seconds.
        if (Shampoo_Isalreadyranout)
        {
            return;
        }
        // The arrow is shown at most once for the life of this component, since this flag is never
        // cleared here.
        if (!Arrow_IsAlredyShow)
        {
            OPCloseArrowEffect(true);
            Arrow_IsAlredyShow = true;
        }
      
        // With one or no clean goods left, only the notice is shown. Otherwise washing continues
        // through a server request.
        if (GetWashStaffNum() <= 1)
        {
            Shampoo_Isalreadyranout = true;
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ShampooRanOutNote);
            StartCoroutine(AutoResetShowTextSign());
           
        }
        else
        {
            ContinueWashDog();
        }
    }
    IEnumerator AutoResetShowTextSign()
    {
        yield return new WaitForSeconds(2);
        Shampoo_Isalreadyranout = false;
    }
    void OPCloseArrowEffect(bool isshow)
    {
        if (isshow)
        {
            if (isarrowshow)
            {
                return;
            }
            isarrowshow = true;
            TutorialArrow.Hide(false);
            
        }
        else
        {
            if (!isarrowshow)
            {
                return;
            }
            isarrowshow = false;
            TutorialArrow.Hide(true);
        }
    }

    void UpdataArrow()
    {
        DeltaPos = cal_pos_num * 0.01f * (TutorialArrow.transform.rotation * Vector3.left);
        if (cal_pos_num>= 100)
        {
            // Each frame moves the arrow by cal_pos_num * 0.01 along its rotated left axis. The
            // values run 0, 5 … 100, then wrap to -100, -95 … 100. Each later cycle sums to zero,
            // so after one first drift the arrow swings back and forth.
            cal_pos_num = -105;
        }
        cal_pos_num += 5;
        TutorialArrow.transform.localPosition = TutorialArrow.transform.localPosition + DeltaPos;
    }
   
    void UseNewShampoo()
    {
        
        // The count shown is taken before UseGoodsForShampoo is called.
        LeftShampooNumText.Text = GetWashStaffNum().ToString();
        // The item matching UseShampooID is preferred if it has stock. Otherwise the first clean
        // item with stock is used. With no stock at all, nothing is consumed or reset.
        foreach (PtCntUserGoodsInfo c in GameData.instance.ViewBagGoodsByTypes("clean"))
        {
            if (GameData.instance.UseShampooID == c.GoodsID && c.Num >0)
            {
                delta_washvalue = 0;
                Drop_Count_Time = 0;
                GameData.instance.UseGoodsForShampoo(c.GoodsID);

                WashDogGame.instance.ResetWashDogsGame();
                return;
            }
        }
  
        foreach (PtCntUserGoodsInfo info in GameData.instance.ViewBagGoodsByTypes("clean"))
        {
            if (info.Num > 0)
            {
                GameData.instance.UseGoodsForShampoo(info.GoodsID);
                delta_washvalue = 0;
                Drop_Count_Time = 0;
                WashDogGame.instance.ResetWashDogsGame();
                return;
            }
        }
    }
   
    int GetWashStaffNum()
    {
        // Returns 0 when there are no clean goods.
        int totalnum=0;
        foreach(PtCntUserGoodsInfo info in GameData.instance.ViewBagGoodsByTypes("clean"))
        {
            totalnum += info.Num;
        }
        return totalnum;

    }

    IEnumerable<bool> CheckWash(MyRequestChecker data)
    {
        // Sends the game state and yields false. Once resumed, it uses a new shampoo only if the
        // request succeeded, then yields true.
        WashDogGame.instance.SendGameMessageToServer();
        yield return false;
        if (data.IsSucess)
        {
            UseNewShampoo();
        }
        yield return true;

    }
    void ContinueWashDog()
    {
        // A fully washed dog only gets a notice, and no request is queued.
        if (WashValue >= 1.0f)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CLEAN_FULL_INFO); 
            return;
        }
        MyRequestChecker.AddOneRequest(CheckWash);

    }
    #endregion
}
