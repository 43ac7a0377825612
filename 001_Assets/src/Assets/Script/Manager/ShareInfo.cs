// 分享内容: 文字和图片路径
public struct ShareInfo
{
    public string msg;
    public string imagePath;
}
