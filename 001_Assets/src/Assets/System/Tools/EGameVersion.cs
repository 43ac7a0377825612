/// <summary>
/// 游戏的发行版本
/// </summary>
public enum EGameVersion
{
    Original = 0,           //原版
    Kakao = 1,              //Kakao版
    TrueKakao = 2,          //Kakao正式版
    TraditionChinese = 3,   //繁体版
    dongmeng = 4,           //东盟版
}
