/*
 * Handles the server's photo-upload replies through a singleton that is created on first use. When
 * an apply-upload request succeeds, the returned verification code is used to upload the image
 * bytes held in GameData's set_image. When that upload succeeds, the returned URL becomes the role
 * icon, the same bytes are saved locally under that URL, and the pending request is answered as
 * successful. Failure replies are only logged, and the download and web-upload replies do nothing.
 */
using System;
using UnityEngine;
using protocol;

public class NetPhoto : protocol.PhotoProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// Filled on the first read of instance and reused after that.
    /// </summary>
    private static NetPhoto sInstance = null;

    public static NetPhoto instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetPhoto();
            }
            return sInstance;
        }
    }
    public void On_LS2C_ApplyUploadPhotoFail(protocol.PtKeyValueInfo errinfo, byte phototype, int userdogid, int photosize, int sessionID)
    {
        Debuger.Log("On_LS2C_ApplyUploadPhotoFail");
    }

    public void On_LS2C_ApplyUploadPhotoOK(byte phototype, int userdogid, int photosize, string verficode, int sessionID)
    {
        Debuger.Log("On_LS2C_ApplyUploadPhotoOK  " + photosize);

        // Sends the picture still held in set_image. That image must stay unchanged until
        // On_US2C_UploadPhotoOK reads the same bytes again to cache the file.
        NetControl.instance.netbase.UploadPhoto(verficode, GameData.instance.set_image.bytes);
    }

    /**
    *	上传头像成功
    *	@param	phototype		上传图片类型，0：头像，1:小狗图片
    *	@param	userdogid		小狗ID，当上传图片的用途为"head"时，可填0
    *	@param	photourl		图片原始存储的URL地址
    *	@param	sessionID		会话ID
    */
    public void On_US2C_UploadPhotoOK(byte phototype, int userdogid, string photourl, int sessionID)
    {
        Debuger.Log("On_US2C_UploadPhotoOK");
        GameData.instance.RoleInfo.Icon = photourl;
        MakePic mh = new MakePic();
        try
        {
            // The photo URL is appended to the persistent data path as a relative path. A failed
            // write is only logged, so the icon update and the answer below still happen.
            mh.MakePicture(Application.persistentDataPath + "/" + photourl, GameData.instance.set_image.bytes);
        }
        catch (System.Exception mgs)
        {
            Debuger.Log(mgs.Message);
        }
        // Clears the pending apply ID with -1 before MyRequestChecker is told the request
        // succeeded.
        GameData.instance.PlayerPhotoApplyID = -1;

        MyRequestChecker.OnAnswer(true, null);
    }

    public void On_US2C_UploadPhotoFail(protocol.PtKeyValueInfo errinfo, string verficode, int sessionID)
    {
        Debuger.Log("On_US2C_UploadPhotoFail");
    }


    public void On_US2C_DownloadPhotoFail(protocol.PtKeyValueInfo errinfo, int targetuserid, byte phototype, int targetuserdogid, string photourl, int sessionID)
    {

    }
    /**
    *	用户小狗图片下载成功
    *	@param	targetuserid	下载指定人物ID
    *	@param	phototype		下载图片类型，0：头像，1:小狗图片
    *	@param	targetuserdogid	下载指定人物小狗ID
    *	@param	photourl		下载图片url
    *	@param	orderid			通知当前下载数据包顺序
    *	@param	isdownloadover	当前数据包是否下载结束，0：未结束；1：结束
    *	@param	photodata		图片数据 
    *	@param	sessionID		会话ID
    */
    public void On_US2C_DownloadPhotoOK(int targetuserid, byte phototype, int targetuserdogid, string photourl, byte orderid, byte isdownloadover, PtByteList photodata, int sessionID)
    {

    }

    public void On_US2C_GenWebUploadPhotoVerifyCodeResult(string verifycode, int sessionID)
    {

    }

    public void On_LS2C_WebUploadPhotoFail(protocol.PtKeyValueInfo errinfo, byte phototype, int userdogid, string photofile, int sessionID)
    {

    }

    public void On_LS2C_WebUploadPhotoOK(byte phototype, int userdogid, string photofile, int sessionID)
    {

    }
}
