/*
 * Shows a full-screen recommendation picture at startup, with a close button, a bar that hides it
 * for the rest of the day, and a tap on the picture that opens a download link. Start checks a
 * stored day stamp to decide whether the view may appear, and starts a timer that hides the view
 * if SetRecommendData has not delivered data by then. SetRecommendData, called from outside,
 * splits a '|'-separated payload into an optional download link and a picture address, lays out
 * the background and starts LoadPhoto; OpenCloseButton wires the buttons a few seconds later.
 * LoadPhoto can read a cached copy first, and otherwise downloads the picture and caches it under
 * a timestamped name recorded in PlayerPrefs. The static IsReceiveData flag is shared with other
 * modules and is set once the view is finished or skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class RecommendManager : MonoBehaviour
{
    /// <summary>
    /// Delay in seconds before OpenCloseButton runs, so the close controls appear only after the
    /// picture has been up this long.
    /// </summary>
    private const int OpenButtonWaitSeconds = 3;
    public static string GetCacheRecommendPhotoPath()
    {
        // LoadPhoto creates this folder on its first save if it does not exist.
        return Application.temporaryCachePath + "/RecommendCachePath";
    }
    /// <summary>
    /// PlayerPrefs key for the day stamp that OnWholeButtonClick writes and Start compares.
    /// </summary>
    public static readonly string GetLastOpenRecommendTimeFlag = "LastOpenRecommendTime";

    /// <summary>
    /// Seconds Start waits before calling ForceCloseRecommendView.
    /// </summary>
    private static readonly int ForceCloseRecommendViewFlag = 3;

    /// <summary>
    /// Assigned in Start, so Instance is null until Start has run.
    /// </summary>
    private static RecommendManager mInstance;

    public static RecommendManager Instance
    {
        get
        {
            return mInstance;
        }
    }

    /// <summary>
    /// The permission to access the datas
    /// If the data has been recieved,or this day is not the first day that start this app.
    /// It means the datas has been recieved.
    /// Other modules should be checked the field before they access the datas from this Module
    /// </summary>
    public static bool IsReceiveData;

    //Used for Sprite Components
    public UIButton SpriteTextureButton;

    public UIButton SpriteBG;

    public UIButton CloseButton;
    public Transform ButtonCenter;

    public GameObject ProtectWindow;

    public UIButton CloseWholeDayButton;

    public UIButton CloseWholeDayButtonBG;

    public SpriteText CloseWholeDayText;

    /// <summary>
    /// Height of the whole-day bar, used for its collider and background and to place it below the
    /// picture.
    /// </summary>
    public int WholeDayButtonHeight = 100;

    /// <summary>
    /// Last payload given to SetRecommendData; ForceCloseRecommendView reads it to tell whether
    /// data arrived in time.
    /// </summary>
    private string mRecommendData;

    /// <summary>
    /// Picture size used for every layout step; these public values come from outside.
    /// </summary>
    public int ScreenWidth;
    public int ScreenHeight;

    /// <summary>
    /// First field of a two-field payload; it stays unset when the payload holds only the picture.
    /// </summary>
    private string DownloadPath;

    void Start()
    {
        mInstance = GetComponent<RecommendManager>();

        string lastOpenTime = PlayerPrefs.GetString(GetLastOpenRecommendTimeFlag);
        DateTime now = DateTime.Now;
        // Year, month and day joined by '|' without zero padding; OnWholeButtonClick must build
        // the same format, or this comparison never matches.
        string curTimes = now.Year + "|" + now.Month + "|" + now.Day;
        if (lastOpenTime == curTimes)
        {
            IsReceiveData = true;
        }
        //isreceivedata为这个数据在前面已经被读过了。
        gameObject.SetActive(!IsReceiveData);
        // OpenCloseButton later makes a tap on this window close the view as well.
        ProtectWindow.SetActive(true);
        //Time Out Process
        Invoke("ForceCloseRecommendView", ForceCloseRecommendViewFlag);
        
    }

    /// <summary>
    /// Close the recommend view
    /// Called when this script is enable.
    /// </summary>
    void ForceCloseRecommendView()
    {
        // Once a non-empty payload has arrived, the timer leaves the view to SetRecommendData and
        // LoadPhoto.
        if (!string.IsNullOrEmpty(mRecommendData))
            return;
        IsReceiveData = true;
        gameObject.SetActive(false);
    }

    /// <summary>
    ///  Recommend Data
    ///   Save the Recommend Data
    /// </summary>
    /// <param name="recommendData"></param>
    public void SetRecommendData(string recommendData, bool isNeedDownLoadFromServer)
    {
        Debuger.Log("recommenddata:" + recommendData);
        // Stored before the checks, so a pending ForceCloseRecommendView sees that data came.
        mRecommendData = recommendData;
        //This situation open the app again,It means don't open the picture of recommend once more.
        if (string.IsNullOrEmpty(recommendData) || IsReceiveData)
        {
            IsReceiveData = true;
            gameObject.SetActive(false);
            return;
        }
        else
        {
            // For example, "apkUrl|picUrl" gives two entries and "picUrl" gives one.
            List<string> PictureDatas = HelperTool.StringSplitReturnList(recommendData, '|');
            if (PictureDatas.Count > 0)
            {
                ButtonCenter.gameObject.SetActive(false);
                SpriteTextureButton.gameObject.SetActive(false);
                SpriteBG.gameObject.SetActive(false);
                SpriteBG.gameObject.SetActive(true);
                SpriteBG.enabled = true;
                SpriteBG.width = ScreenWidth;
                SpriteBG.height = ScreenHeight;
                // Runs for every non-empty split, even when the branches below then hide the view.
                Invoke("OpenCloseButton", OpenButtonWaitSeconds);
                
                }
            //The first element is the download APK path
            if (PictureDatas.Count == 2)
            {
                // With two fields, the first is the download link and the second the picture; a
                // single field is only the picture.
                DownloadPath = PictureDatas[0];

                ReadPicture(PictureDatas[1], isNeedDownLoadFromServer);
            }
            else if (PictureDatas.Count == 1)
            {

                ReadPicture(PictureDatas[0], isNeedDownLoadFromServer);
            }
            else
            {
                // Zero fields or more than two end the view at once.
                IsReceiveData = true;
                gameObject.SetActive(false);
            }
        }
    }

    void OpenCloseButton()
    {
        //Open the CloseButton
        ButtonCenter.localPosition = new Vector3(ScreenWidth / 2, ScreenHeight / 2, ButtonCenter.localPosition.z);
        // ButtonCenter was just placed at half the screen size, e.g. 1024x768 gives (512, 384).
        ButtonCenter.gameObject.SetActive(true);
        CloseButton.scriptWithMethodToInvoke = this;
        CloseButton.methodToInvoke = "OnCloseButtonClick";
        // The protect window's own UIButton is wired to close, so a tap on it ends the view too.
        UIButton bcg_btn = ProtectWindow.transform.GetComponent<UIButton>();
        bcg_btn.scriptWithMethodToInvoke = this;
        bcg_btn.methodToInvoke = "OnCloseButtonClick";

        SpriteTextureButton.scriptWithMethodToInvoke = this;
        SpriteTextureButton.methodToInvoke = "OnDownButtonClick";
        //Open the buttonWhole Day
        CloseWholeDayButton.gameObject.SetActive(true);
        CloseWholeDayButton.GetComponent<BoxCollider>().size = new Vector3(ScreenWidth, WholeDayButtonHeight);
        // The bar's y is -(WholeDayButtonHeight + ScreenHeight) / 2 with integer division, e.g.
        // -(100 + 768) / 2 = -434.
        CloseWholeDayButton.transform.localPosition = new Vector3(0, -(WholeDayButtonHeight + ScreenHeight) / 2, CloseWholeDayButton.transform.localPosition.z);
        CloseWholeDayButton.methodToInvoke = "OnWholeButtonClick";
        CloseWholeDayButton.scriptWithMethodToInvoke = this;
        CloseWholeDayButtonBG.enabled = true;
        CloseWholeDayButtonBG.width = ScreenWidth;
        CloseWholeDayButtonBG.height = WholeDayButtonHeight;

        CloseWholeDayButtonBG.transform.localPosition = Vector3.zero;
        CloseWholeDayText.Text = DogsGameDefines.WholeDayButtonCloseWarn;
        
    }



    private void ReadPicture(string path, bool isNeedLoadFromServer)
    {
        // Run as a coroutine so that waiting on WWW does not block the frame.
        StartCoroutine(LoadPhoto(path, isNeedLoadFromServer));
    }
    IEnumerator LoadPhoto(string path, bool isNeedLoadFromServer)
    {
        SpriteTextureButton.gameObject.SetActive(true);
        SpriteTextureButton.enabled = true;
        SpriteTextureButton.width = ScreenWidth;
        SpriteTextureButton.height = ScreenHeight;

        if (!isNeedLoadFromServer)
        {
            // The file name comes from PlayerPrefs under the picture URL, written by
            // SetRecommendCacheName after the last successful download.
            string url = "file:///" + GetCacheRecommendPhotoPath() + "/" + GetRecommendCacheName(path);
            Debuger.Log(url);
            
            WWW www1 = new WWW(url);
            yield return www1;
            // Any load error or exception falls through to the network download below.
            if (www1.error == null)
            {
                try
                {
                    SpriteTextureButton.SetTexture(www1.texture);
                    SpriteTextureButton.SetSize(ScreenWidth, ScreenHeight);
                    SpriteTextureButton.SetUVs(new Rect(0, 0, 1, 1));
                    Debuger.Log("file:" + url + " load from local sucessed!");
                    // A local hit ends the coroutine here, skipping the flag, the waiting-dialog
                    // close and re-caching below.
                    yield break;
                }
                catch (System.Exception e)
                {
                    Debuger.LogWarning("Load pichture error:" + e.Message);
                }
            }
            else
            {
                Debuger.Log(www1.error);
            }
        }
        // The picture entry from the payload is used directly as the request URL.
        WWW www = new WWW(path);
        yield return www;
        //The first time to read pictures from the string
        //So this picture maybe is not the last.
        //Maybe need anthoer time to read.
        yield return new WaitForSeconds(0.3f);
        // The texture is applied only when there is no error and the texture is non-null.
        if (string.IsNullOrEmpty(www.error)&&www.texture!=null)
        {
            SpriteTextureButton.SetTexture(www.texture);
            SpriteTextureButton.SetSize(ScreenWidth, ScreenHeight);
            SpriteTextureButton.SetUVs(new Rect(0, 0, 1, 1));
        }
        //Enable pictures after recieve the data.
        IsReceiveData = true;
        // Reached whether or not the download succeeded, so the flag above and this dialog close
        // happen in both cases.
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.OPCloseConectingWaiting();
        }
        yield return null;
        // A failed download is not cached.
        if (!string.IsNullOrEmpty(www.error))
        {
            yield break;
        }
        string CachePath = GetCacheRecommendPhotoPath();
        if (!Directory.Exists(CachePath))
        {
            Directory.CreateDirectory(CachePath);
        }
        // Each save gets a new name such as "45_13_7_9.jpg" (day of year, hour, minute, second),
        // and the URL's PlayerPrefs entry now points to it.
        string cachePatFilehName = CachePath + "/" + SetRecommendCacheName(path);
        Debuger.Log("pathFileName:" + cachePatFilehName);
        try
        {
            // A write failure is only logged; the PlayerPrefs entry already names the new file, so
            // a later local read fails and falls back to the network.
            File.WriteAllBytes(cachePatFilehName, www.bytes);
            Debuger.Log(CachePath + "/" + GetRecommendCacheName(path) + "  Save Succeed");
        }
        catch (System.Exception e)
        {
            Debuger.Log("Expection e:" + e.Message);
        }

    }
    #region UIButton CallBack
    public void OnCloseButtonClick(UIButton obj)
    {
        // No day stamp is saved here, so the view can show again on the next launch.
        gameObject.SetActive(false);
        IsReceiveData = true;
    }

    public void OnDownButtonClick(UIButton obj)
    {
        Debuger.Log("Apk path:" + DownloadPath);
        // The link is opened only on Android; on other platforms the tap only logs it.
        if (UnityEngine.Application.platform == (RuntimePlatform.Android))
        {
            UnityEngine.Application.OpenURL(DownloadPath);
        }
    }

    public void OnWholeButtonClick(UIButton obj)
    {
        DateTime now = DateTime.Now;
        string curTimes = now.Year + "|" + now.Month + "|" + now.Day;
        // Writes the same year|month|day stamp that Start compares, so the view stays hidden for
        // the rest of this calendar day.
        PlayerPrefs.SetString(GetLastOpenRecommendTimeFlag, curTimes);
        OnCloseButtonClick(null);
    }
    #endregion
    /// <summary>
    /// Get the cache file name stored for the url
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    string GetRecommendCacheName(string url)
    {
        // Looks up the name SetRecommendCacheName saved under this URL and adds ".jpg".
        string file = PlayerPrefs.GetString(url)+".jpg";
        return file;
    }
    /// <summary>
    /// Set the cahcename for the url(if picture has changed)
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    string SetRecommendCacheName(string url)
    {

        DateTime now = DateTime.Now;
        // Builds the name from the current day of year, hour, minute and second.
        string backCrc = now.DayOfYear + "_" + now.Hour + "_" + now.Minute + "_" + DateTime.Now.Second;
        PlayerPrefs.SetString(url, backCrc);
        return backCrc + ".jpg";
    }
}
