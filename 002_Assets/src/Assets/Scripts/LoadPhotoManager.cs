/*
 * Shows player portraits on lists of sprites. A default boy or girl texture is set at once; then,
 * if a saved icon file exists under the persistent data path, a coroutine loads it and replaces
 * the default. Callers take an id from GetApplyEnumeratorID and pass it with each request. Once
 * OverTheEnumerator drops that id, any load still running for it is discarded instead of writing
 * to sprites. The manager object is found or created on first use and kept across scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 玩家头像加载: 先显示默认男/女头像, 再异步读取本地保存的头像(persistentDataPath/Icon)
/// 每个窗口申请一个 EnumeratorID, 窗口关闭时用 OverTheEnumerator 结束它的加载
/// </summary>
public class LoadPhotoManager : MonoBehaviour
{
    private static LoadPhotoManager sInstance;
    public static LoadPhotoManager instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("LoadPhotoManager");
                if (go == null)
                {
                    go = new GameObject("LoadPhotoManager");
                    DontDestroyOnLoad(go);
                }
                sInstance = go.GetComponent<LoadPhotoManager>();
                if (sInstance == null)
                {
                    sInstance = go.AddComponent<LoadPhotoManager>();
                }
            }
            return sInstance;
        }
    }

    /// <summary>
    /// Ids only grow, starting at 1, so an id that has been ended is never handed out again.
    /// </summary>
    private int last_enumerator_id = 0;
    private List<int> running_ids = new List<int>();                  //还在加载的申请

    public int GetApplyEnumeratorID()
    {
        last_enumerator_id++;
        running_ids.Add(last_enumerator_id);
        return last_enumerator_id;
    }

    public void OverTheEnumerator(int enumeratorId)
    {
        running_ids.Remove(enumeratorId);
    }

    public void ApplyPhoto(int enumeratorId, string icon, List<SimpleSprite> sprites, int width, int height, byte gender)
    {
        // A null sprite list does nothing, not even the default image. Null entries inside the
        // list are skipped by SetPhoto.
        if (sprites == null)
            return;
        // Only the Male value picks the boy image; any other gender byte gets the girl image.
        Texture2D default_image = (Texture2D)Resources.Load(gender == (byte)CSDotNetExp.Gender.Male ? "Image/Player/player_boy" : "Image/Player/player_girl");
        SetPhoto(sprites, default_image, width, height);
        if (string.IsNullOrEmpty(icon))
            return;
        string path = Application.persistentDataPath + "/" + icon;
        if (!System.IO.File.Exists(path))
            return;
        // An id that was never requested, or was already ended, is registered again here. To
        // cancel reliably, OverTheEnumerator has to come after the last ApplyPhoto call for that
        // id.
        if (!running_ids.Contains(enumeratorId))
            running_ids.Add(enumeratorId);
        StartCoroutine(LoadPhoto(enumeratorId, "file://" + path, sprites, width, height));
    }

    IEnumerator LoadPhoto(int enumeratorId, string url, List<SimpleSprite> sprites, int width, int height)
    {
        WWW www = new WWW(url);
        yield return www;
        // This check comes after the download because the window may have ended the id while the
        // file was loading.
        if (!running_ids.Contains(enumeratorId))
            yield break;
        if (!string.IsNullOrEmpty(www.error) || www.texture == null)
            yield break;
        SetPhoto(sprites, www.texture, width, height);
    }

    private void SetPhoto(List<SimpleSprite> sprites, Texture2D image, int width, int height)
    {
        if (image == null)
            return;
        foreach (SimpleSprite sprite in sprites)
        {
            if (sprite == null)
                continue;
            sprite.SetTexture(image);
            sprite.SetSize(width, height);
            // The full 0..1 UV rectangle makes the whole texture fill the sprite at the given
            // width and height.
            sprite.SetUVs(new Rect(0, 0, 1, 1));
        }
    }
}
