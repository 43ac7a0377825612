/// <summary>
/// 和服务器共用的枚举
/// </summary>
public static class CSDotNetExp
{
    public enum Gender : byte
    {
        Male = 1,       //男
        Female = 2,     //女
    }

    public enum MobileSystem : byte
    {
        Andriod = 0,    //Android
        IOS = 1,        //iOS
    }
}
