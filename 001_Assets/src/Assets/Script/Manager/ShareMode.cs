// 分享渠道, 名字即分享插件名; 界面里用的别名与之同值
public enum ShareMode
{
    ShareWeibo,
    ShareWeiXin,
    ShareTwitter,
    ShareFacebook,

    /// <summary>
    /// The aliases share the values above, so ToString on any of them may return a different member
    /// name.
    /// </summary>
    Sina = ShareWeibo,
    SinaWeibo = ShareWeibo,
    Weixin = ShareWeiXin,
    WeChat = ShareWeiXin,
    WECHAT = ShareWeiXin,
    Facebook = ShareFacebook
}
