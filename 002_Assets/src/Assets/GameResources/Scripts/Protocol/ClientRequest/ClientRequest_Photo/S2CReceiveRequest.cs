
/*
 * Declares the callbacks for uploading photos of the player or a dog, downloading them in parts,
 * and uploading through a web verify code. Fail methods start with a PtKeyValueInfo error, and
 * every method takes sessionID last.
 */
namespace protocol.PhotoProto.ClientRequest
{
    public interface IReceiveRequest
    {
        void On_LS2C_ApplyUploadPhotoFail(
            PtKeyValueInfo errinfo, //错误信息
            byte phototype, //照片类型(1.头像照片,2.宠物狗照片)
            int userdogid, //宠物狗标识
            int photosize, //照片尺寸
            int sessionID);
        /// <summary>
        /// A granted upload returns verficode, and a later upload failure is identified only by
        /// that code.
        /// </summary>
        void On_LS2C_ApplyUploadPhotoOK(
            byte phototype, //照片类型(1.头像照片,2.宠物狗照片)
            int userdogid, //宠物狗标识
            int photosize, //照片尺寸
            string verficode, //上传照片验证码
            int sessionID);

        void On_US2C_UploadPhotoOK(
            byte phototype, //照片类型(1.头像照片,2.宠物狗照片)
            int userdogid, //宠物狗标识
            string photourl, //照片存放的url
            int sessionID);
        void On_US2C_UploadPhotoFail(
            PtKeyValueInfo errinfo, //错误信息
            string verficode, //上传照片验证码
            int sessionID);

        void On_US2C_DownloadPhotoFail(
            PtKeyValueInfo errinfo, //错误信息
            int targetuserid, //目标玩家标识
            byte phototype, //照片类型(1.头像照片,2.宠物狗照片)
            int targetuserdogid, //目标玩家宠物狗标识
            string photourl, //照片存放的url
            int sessionID);
        /// <summary>
        /// Photo data comes in parts: each call holds one PtByteList with its orderid, and the
        /// parts are joined until isdownloadover is 1, so earlier parts must be kept per target
        /// user, dog, type and url.
        /// </summary>
        void On_US2C_DownloadPhotoOK(
            int targetuserid, //目标玩家标识
            byte phototype, //照片类型(1.头像照片,2.宠物狗照片)
            int targetuserdogid, //目标玩家宠物狗标识
            string photourl, //照片存放的url
            byte orderid, //下载照片的字节数组下标
            byte isdownloadover, //(0.本次下载不足以构成1张完整照片,还需要继续下载,1.CString拼接结果构成一个完整的照片数据块,已经可以转成图片显示了)
            PtByteList photodata, //本次下载的照片数据
            int sessionID);

        /// <summary>
        /// Returns just the code, with no photo type or dog id.
        /// </summary>
        void On_US2C_GenWebUploadPhotoVerifyCodeResult(
            string verifycode,
            int sessionID);
        void On_LS2C_WebUploadPhotoFail(
            PtKeyValueInfo errinfo,
            byte phototype, //照片类型(1.头像照片,2.宠物狗照片)
            int userdogid, //宠物狗标识
            string photofile, //照片存放URL
            int sessionID);
        void On_LS2C_WebUploadPhotoOK(
            byte phototype, //照片类型(1.头像照片,2.宠物狗照片)
            int userdogid, //宠物狗标识
            string photofile, //照片存放URL
            int sessionID);
    }//interface IReceiveRequest
}//namespace protocol.PhotoProto.ClientRequest
