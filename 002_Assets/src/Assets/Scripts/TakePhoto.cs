/*
 * Lets the player replace the profile picture with one from the device album or camera. Start
 * wires the ChangeRoleImage button to ShowChooseUI, which shows the protect window and spawns
 * album and camera buttons. After a short delay, Update closes that chooser on any click. Choosing
 * a button closes the chooser and opens the native picker through Photo and the Android activity.
 * The result is loaded by LoadPicture(filename) or FinishedClipImage, which read a file from
 * persistentDataPath through WWW, put its texture on PlayerChange_Image and set
 * UIPlayerChange.isChangePhoto.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/**
 * 玩家头像拍照
 **/
public class TakePhoto : MonoBehaviour
{
    private string path;
    //保存图片
    public WWW roleImageInfo;

    //是否如可点击“相册”和“相机”
    private bool isOpenPicPic;
    /// <summary>
    /// Chooser buttons created by ShowChooseUI and destroyed by Update, ShowAlbum or ShowCamera.
    /// </summary>
    private GameObject mAlbum;
    private GameObject mCamera;
    /// <summary>
    /// Width and height passed to SetSize, so any loaded photo is shown as an 86 by 86 square
    /// whatever its pixel size.
    /// </summary>
    private int mProfilePictureSize = 86;


    void Start()
    {
        isOpenPicPic = false;

        // The button calls ShowChooseUI on this component by its method name, so renaming that
        // method breaks the link.
        UIButton button = GameObject.Find("ChangeRoleImage").GetComponent<UIButton>();
        button.delay = 2f;
        button.scriptWithMethodToInvoke = this;
        button.methodToInvoke = "ShowChooseUI";

    }

    void Update()
    {

        //设计的当点击“拍照”和“从相册选取”后可点击其他区域关闭“选择器”.
        if (isOpenPicPic)
        {
            // A chooser already destroyed by ShowAlbum or ShowCamera compares equal to null, so
            // this check stops a later click from hiding the protect window again.
            if (mCamera != null || mAlbum != null)
            {
                if (GameInput.GetMouseButtonDown(0))
                {
                    isOpenPicPic = false;
                    Destroy(mCamera);
                    Destroy(mAlbum);
                    UIHouse.instance.ConnectProtectWindowShow(false);
                }
            }
        }

    }


    /// <summary>
    /// 加载图片用于显示
    /// </summary>
    /// <param name="filename">图片文件名</param>
    void LoadPicture(string filename)
    {
        UIHouse.instance.ConnectProtectWindowShow(false);
        StartCoroutine(LoadAndroidPicture(filename));
    }
    IEnumerator LoadAndroidPicture(string filename)
    {
        string url = "file://" + Application.persistentDataPath + "/" + filename;
        WWW www = new WWW(url);
        yield return www;
        if (www != null)
        {
            // The WWW is kept so other code can reach the loaded data through roleImageInfo.
            roleImageInfo = www;
            SimpleSprite image = GameObject.Find("PlayerChange_Image").GetComponent<SimpleSprite>();
            image.SetTexture(www.texture);
            image.SetSize(mProfilePictureSize, mProfilePictureSize);
            // A 0..1 UV rect shows the whole texture rather than a region of it.
            image.SetUVs(new Rect(0, 0, 1, 1));
            UIPlayerChange.isChangePhoto = true;
        }
    }
    /// <summary>
    /// Works like LoadAndroidPicture, but always reads the fixed file test.jpg. Afterwards it asks
    /// Unity to free assets that are no longer referenced.
    /// </summary>
    IEnumerator LoadIphonePicture()
    {
        string url = "file://" + Application.persistentDataPath + "/test.jpg";
        WWW www = new WWW(url);
        yield return www;
        if (www != null)
        {
            Debuger.Log("LoadIphonePicture, www is not null");
            roleImageInfo = www;
            SimpleSprite image = GameObject.Find("PlayerChange_Image").GetComponent<SimpleSprite>();
            image.SetTexture(www.texture);
            image.SetSize(mProfilePictureSize, mProfilePictureSize);
            image.SetUVs(new Rect(0, 0, 1, 1));
            UIPlayerChange.isChangePhoto = true;
        }
        Resources.UnloadUnusedAssets();
    }


    /// <summary>
    /// 显示相册
    /// </summary>
    public void ShowAlbum(UIButton button)
    {
        // Closes the chooser before the native picker opens.
        Destroy(mCamera);
        Destroy(mAlbum);
        UIHouse.instance.ConnectProtectWindowShow(false);

        Photo.ShowImagePicker("album");
        //必须卸载一次，否则内存将猛增
        Resources.UnloadUnusedAssets();

        // Calls TakePhoto("album") on the current Android activity. The using blocks release the
        // Java references afterwards. The mode string matches the one passed to
        // Photo.ShowImagePicker.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("TakePhoto", "album");
            }
        }
    }

    /// <summary>
    /// 显示相机
    /// </summary>
    public void ShowCamera(UIButton button)
    {
        // Same steps as ShowAlbum, with the mode "takePhoto".
        Destroy(mCamera);
        Destroy(mAlbum);
        UIHouse.instance.ConnectProtectWindowShow(false);

        Photo.ShowImagePicker("takePhoto");
        //必须卸载一次，否则内存将猛增
        Resources.UnloadUnusedAssets();


        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("TakePhoto", "takePhoto");
            }
        }
    }


    public void ShowChooseUI(UIButton button) {

        UIHouse.instance.ConnectProtectWindowShow(true);

            // The new buttons are parented to "UI Container". The album button sits at local x=120
            // and the camera button at x=-90, both at y=-30 and z=-200.
            mAlbum = HelperTool.NewGameObject("UI/Button/AlbumButton");
            mAlbum.name = "PIC_ALBUM";

            mCamera = HelperTool.NewGameObject("UI/Button/CameraButton");
            mCamera.name = "PIC_CAMERA";

            GameObject mRoot = GameObject.Find("UI Container");

            UIButton button1 = mAlbum.GetComponent<UIButton>();
            button1.delay = 2f;
            button1.scriptWithMethodToInvoke = this;
            button1.methodToInvoke = "ShowAlbum";

            UIButton button2 = mCamera.GetComponent<UIButton>();
            button2.delay = 2f;
            button2.scriptWithMethodToInvoke = this;
            button2.methodToInvoke = "ShowCamera";

            mAlbum.transform.parent = mRoot.transform;
            mCamera.transform.parent = mRoot.transform;
            mAlbum.transform.localPosition = new Vector3(120, -30, -200);
            mCamera.transform.localPosition = new Vector3(-90, -30, -200);
            mCamera.transform.parent = mRoot.transform;

		((SpriteText)mAlbum.transform.GetChild (0).gameObject.GetComponent<SpriteText> ()).Text = DogsGameDefines.GET_PICTURE_ALBUM;
		((SpriteText)mCamera.transform.GetChild (0).gameObject.GetComponent<SpriteText> ()).Text = DogsGameDefines.GET_PICTURE_CAMERA;


        //防止点击后多余的事件发生
        StartCoroutine(WaitTime());
    }


    /// <summary>
    /// Until this sets isOpenPicPic, Update ignores clicks, so the press that opened the chooser
    /// cannot close it at once.
    /// </summary>
    IEnumerator WaitTime()
    {
        yield return new WaitForSeconds(0.2f);
        isOpenPicPic = true;
    }


    /// <summary>
    /// 方法是专门提供给IOS回调使用的
    /// </summary>
    public void FinishedClipImage()
    {
        // Takes no file name and loads test.jpg, the fixed name that LoadIphonePicture reads.
        StartCoroutine(LoadIphonePicture());
    }
}
