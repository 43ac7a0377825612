/*
 * Sends the image picker request to the native iOS function only when running on iPhone; on any
 * other platform ShowImagePicker returns without doing anything.
 */
using System.Runtime.InteropServices;
using UnityEngine;

/*
 * iOS原生接口: 打开相册("album")或相机("takePhoto"), 选好的图片存为 persistentDataPath/test.jpg
 * 其他平台上没有这个原生接口(Android 由 TakePhoto 直接调用Java).
 */
public static class Photo
{
    [DllImport("__Internal")]
    private static extern void _ShowImagePicker(string type);

    public static void ShowImagePicker(string type)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _ShowImagePicker(type);
        }
    }
}
