/*
 * Lazily created singleton that handles toy game replies. Top-score replies store a score, 0 on
 * failure, together with the game ID in GameData, so code that waits for Game_ID to change can
 * then read the score. Each of the five games has an OK and a Fail reply, and both go through one
 * of two shared helpers. Failures close the connecting wait and show the server's error text,
 * while successes update the stored top score when the server flags it and close the wait. Other
 * fields such as rewards are only logged or ignored.
 */
using protocol;
using UnityEngine;

/// <summary>
/// 玩具小游戏（跳绳、扔饼干、顶球、猜饼干、推球）的成绩回复（ToyGameProto）
/// </summary>
public class NetToyGame : protocol.ToyGameProto.ClientRequest.IReceiveRequest
{
    private static NetToyGame sInstance;
    public static NetToyGame instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetToyGame();
            }
            return sInstance;
        }
    }

    #region 最高成绩

    //NetBase.GetGameScore 先把 Game_ID 置为 -1，各小游戏等 Game_ID != -1 后读 Game_TopScore
    public void On_LS2C_GetGameScoreFail(PtKeyValueInfo errinfo, int userdogid, short gameid, byte gamemode, int sessionID)
    {
        Debuger.Log("On_LS2C_GetGameScoreFail " + errinfo.Value);
        // A failed lookup still sets Game_ID, so a screen waiting for the ID to change sees a top
        // score of 0 and does not keep waiting.
        GameData.instance.Game_TopScore = 0;
        GameData.instance.Game_ID = gameid;
    }

    public void On_LS2C_GetGameScoreOK(int userdogid, short gameid, byte gamemode, int score, string recTime, int updateTimes, int sessionID)
    {
        Debuger.Log("On_LS2C_GetGameScoreOK " + gameid + " " + score);
        GameData.instance.Game_TopScore = score;
        GameData.instance.Game_ID = gameid;
    }

    #endregion

    #region 玩游戏的结果

    public void On_LS2C_PlayJumpRopeGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID)
    {
        Debuger.Log("On_LS2C_PlayJumpRopeGameFail " + errinfo.Value);
        PlayGameFail(errinfo);
    }

    public void On_LS2C_PlayJumpRopeGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID)
    {
        Debuger.Log("On_LS2C_PlayJumpRopeGameOK " + newscore + " " + currScore);
        // Only updateScore and currScore are used; the new score is logged, and the rewards and
        // consumed bones are ignored.
        PlayGameOK(updateScore, currScore);
    }

    public void On_LS2C_PlayThrowCookieGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID)
    {
        Debuger.Log("On_LS2C_PlayThrowCookieGameFail " + errinfo.Value);
        PlayGameFail(errinfo);
    }

    public void On_LS2C_PlayThrowCookieGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID)
    {
        Debuger.Log("On_LS2C_PlayThrowCookieGameOK " + newscore + " " + currScore);
        PlayGameOK(updateScore, currScore);
    }

    public void On_LS2C_PlayHeadBallGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID)
    {
        Debuger.Log("On_LS2C_PlayHeadBallGameFail " + errinfo.Value);
        PlayGameFail(errinfo);
    }

    public void On_LS2C_PlayHeadBallGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID)
    {
        Debuger.Log("On_LS2C_PlayHeadBallGameOK " + newscore + " " + currScore);
        PlayGameOK(updateScore, currScore);
    }

    public void On_LS2C_PlayGuessCookieGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID)
    {
        Debuger.Log("On_LS2C_PlayGuessCookieGameFail " + errinfo.Value);
        PlayGameFail(errinfo);
    }

    public void On_LS2C_PlayGuessCookieGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID)
    {
        Debuger.Log("On_LS2C_PlayGuessCookieGameOK " + newscore + " " + currScore);
        PlayGameOK(updateScore, currScore);
    }

    public void On_LS2C_PlayPushBallGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID)
    {
        Debuger.Log("On_LS2C_PlayPushBallGameFail " + errinfo.Value);
        PlayGameFail(errinfo);
    }

    public void On_LS2C_PlayPushBallGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int awardgold, int sessionID)
    {
        Debuger.Log("On_LS2C_PlayPushBallGameOK " + newscore + " " + currScore + " " + awardgold);
        // awardgold, which only this game's reply carries, is logged but not stored.
        PlayGameOK(updateScore, currScore);
    }

    #endregion

    //NetBase.PlayXxxGame 打开了等待框，回复到了就关掉
    private void PlayGameFail(PtKeyValueInfo errinfo)
    {
        if (UIHouse.instance != null)
        {
            // When UIHouse.instance is null, nothing is closed or shown and the failure is only
            // logged.
            UIHouse.instance.OPCloseConectingWaiting(false, true);
            // The key-value reason is turned into display text by
            // ServerLanguageInfoConfig.ParseInfo before it is shown.
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }

    private void PlayGameOK(byte updateScore, int currScore)
    {
        // Only an updateScore of exactly 1 replaces the stored top score; e.g. 1 with currScore
        // 120 stores 120, while 0 keeps the old value.
        if (updateScore == 1)
        {
            GameData.instance.Game_TopScore = currScore;
        }
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, true);
        }
    }
}
