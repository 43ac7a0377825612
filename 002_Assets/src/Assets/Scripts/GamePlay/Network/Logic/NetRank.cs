/*
 * Receives the server's ranking replies through the rank protocol's receive interface and passes
 * them on to the UI singletons. There are three kinds of board: game, user and street-fight. Each
 * kind has a paged-list reply and a "my rank" reply, and each reply has an OK and a Fail handler.
 * The list handlers close the UIHouse waiting indicator, then pass the page number and total
 * before the rows to UIRankingChart. One shared instance is made on first access.
 */
using protocol;

using System;

public class NetRank: protocol.RankProto.ClientRequest.IReceiveRequest
{
    private static NetRank sInstance;
    /// <summary>
    /// Made on the first read and reused afterwards, so every caller gets the same handler object.
    /// </summary>
    public static NetRank instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetRank();
            }
            return sInstance;
        }
    }
    #region 游戏排行榜

    /// <summary>
    /// 取自S的游戏排行信息
    /// </summary>
    /// <param name="gameID">游戏ID</param>
    /// <param name="gameMode">游戏模式</param>
    /// <param name="pageno">页号</param>
    /// <param name="pagetotal">总页数</param>
    /// <param name="ranklist">排行信息</param>
    /// <param name="sessionID"></param>
    public void On_RS2C_GetGameRankOK(short gameID, byte gameMode, int pageno, int pagetotal, PtGameRankList ranklist, int sessionID)
    {
        Debuger.Log(" On_RS2C_GetGameRankOK" + pagetotal);
        // Each UI call is null-guarded because a reply can arrive when UIHouse does not exist.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, true);
        }
        // Rows are only drawn when the chart reports IsOn. Otherwise the page data is dropped,
        // although the waiting indicator has already been closed.
        if (UIRankingChart.IsOn)
        {
            // Page number and total are set before the rows are built, the same order every list
            // handler here uses.
            UIRankingChart.instance.SetRequestPageDate(pageno, pagetotal);
            UIRankingChart.instance.CreateRankList(ranklist);
        }
    }
    /// <summary>
    /// 取自S的游戏排行信息_操作失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="gameID">游戏ID</param>
    /// <param name="gameMode">游戏模式</param>
    /// <param name="pageno">页号</param>
    /// <param name="sessionID"></param>
    public void On_RS2C_GetGameRankFail(PtKeyValueInfo errinfo, short gameID, byte gameMode, int pageno, int sessionID)
    {
        Debuger.Log("On_RS2C_GetGameRankFail");
        // The waiting indicator is closed before the error window opens, and both happen only when
        // UIHouse exists.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, true);
            // The shown text is errinfo.Value run through ServerLanguageInfoConfig.ParseInfo. The
            // second argument is false here but true in the user-rank failure.
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), false);
        }
    }
    /// <summary>
    /// 取自S的我的游戏排行信息
    /// </summary>
    /// <param name="gameID">游戏ID</param>
    /// <param name="gameMode">游戏模式</param>
    /// <param name="myRankNo">我的排名</param>
    /// <param name="myRank">排行榜</param>
    /// <param name="sessionID"></param>
    public void On_RS2C_GetMyGameRankNoOK(short gameID, byte gameMode, int myRankNo, PtGameRankInfo myRank, int sessionID)
    {
        Debuger.Log("On_RS2C_GetMyGameRankNoOK");
        // This checks UIRankingChart.instance rather than IsOn, and it leaves the waiting
        // indicator alone.
        if (UIRankingChart.instance != null)
        {
            // The score and rank index both come from myRank and are shown as strings, for example
            // Score 1200 and RankIdx 3 become "1200" and "3".
            UIRankingChart.instance.SetMyRankingInfoText(myRank.Score.ToString(), myRank.RankIdx.ToString());
        }
    }
    /// <summary>
    /// 取自S的我的游戏排行信息_操作失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="gameID">游戏ID</param>
    /// <param name="gameMode">游戏模式</param>
    /// <param name="sessionID"></param>
    public void On_RS2C_GetMyGameRankNoFail(PtKeyValueInfo errinfo, short gameID, byte gameMode, int sessionID)
    {
        // Only logs, so the chart keeps whatever "my rank" text it showed before.
        Debuger.Log(" On_RS2C_GetMyGameRankNoFail");
    }
    #endregion

    #region 用户方面
    /// <summary>
    /// 取自S的用户方面排行信息
    /// </summary>
    /// <param name="ranktype">排行榜类型</param>
    /// <param name="pageno">页号</param>
    /// <param name="pagetotal">总页数</param>
    /// <param name="ranklist">排行榜</param>
    /// <param name="sessionID"></param>
    public void On_RS2C_GetUserRankOK(EnumUserRankType ranktype, int pageno, int pagetotal, PtUserRankList ranklist, int sessionID)
    {
        Debuger.Log(pageno + "On_RS2C_GetUserRankOK!!!"+  ranktype + "!!!!!!!!" + pagetotal +" count "+ranklist.Count);
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, true);
        }
        // If the chart is open, the reply fills it. If not, the reply goes to the current request
        // checker, and with no checker it is dropped.
        if (UIRankingChart.IsOn)
        {
            UIRankingChart.instance.SetRequestPageDate(pageno, pagetotal);
            UIRankingChart.instance.CreateRankList(ranklist);
        }
		else
		{
			if(MyRequestChecker.CurRChecker != null)
			{
            	// Num_1 is set to the page total before OnAnswer runs, so the total is already
            	// stored when the answer is delivered with the rows.
            	MyRequestChecker.CurRChecker.Num_1 = pagetotal;
				MyRequestChecker.OnAnswer(true, ranklist);
			}
		}
    }
    /// <summary>
    /// 取自S的用户方面排行信息_操作失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="ranktype">排行榜类型</param>
    /// <param name="pageno">页号</param>
    /// <param name="sessionID"></param>
    public void On_RS2C_GetUserRankFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int pageno, int sessionID)
    {
        Debuger.Log("On_RS2C_GetUserRankFail");
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, true);
            // The same as the game-rank failure except that ExceptionWindowShow gets true as its
            // second argument.
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }
    /// <summary>
    /// 取自S的我的用户方面排名信息
    /// </summary>
    /// <param name="ranktype">排行榜类型</param>
    /// <param name="myRankNo">我的排名</param>
    /// <param name="myRank">排行榜</param>
    /// <param name="sessionID"></param>
    public void On_RS2C_GetMyUserRankNoOK(EnumUserRankType ranktype, int myRankNo, PtUserRankInfo myRank, int sessionID)
    {
        Debuger.Log("On_RS2C_GetMyUserRankNoOK"+ myRankNo);
        if (UIRankingChart.instance != null)
        {
            // For user boards the value text is RankInt and the position text is RankNo, not Score
            // and RankIdx.
            UIRankingChart.instance.SetMyRankingInfoText(myRank.RankInt.ToString(), myRank.RankNo.ToString());
        }
    }
    /// <summary>
    /// 取自S的我的用户方面排名信息_操作失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="ranktype">排行榜类型</param>
    /// <param name="sessionID"></param>
	public void On_RS2C_GetMyUserRankNoFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int sessionID)
	{
		Debuger.Log("On_RS2C_GetMyUserRankNoFail");
        if (UIHouse.instance != null)
        {
            // Closes the waiting indicator but shows no error window.
            UIHouse.instance.OPCloseConectingWaiting(false, true);
        }
	}

    #endregion

    #region 随机挑战
    /// <summary>
    /// 取自S的随机挑战排行信息
    /// </summary>
    /// <param name="ranktype">城市</param>
    /// <param name="pageno">页号</param>
    /// <param name="pagetotal">总页数</param>
    /// <param name="ranklist">排行榜</param>
    /// <param name="sessionID"></param>
    public void On_RS2C_GetStreetFightRankOK(byte ranktype, int pageno, int pagetotal, PtStreetFightRankList ranklist, int sessionID)
    {
        Debuger.Log(" On_RS2C_GetStreetFightRankOK" + ranklist.Count);
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, true);
        }
        // This list handler is gated on the chart instance existing, not on IsOn as in the game
        // and user list handlers.
        if (UIRankingChart.instance != null)
        {
            UIRankingChart.instance.SetRequestPageDate(pageno, pagetotal);
            UIRankingChart.instance.CreateRankList(ranklist);
        }
    }
    /// <summary>
    /// 取自S的随机挑战排行信息_操作失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="ranktype">城市</param>
    /// <param name="pageno">页号</param>
    /// <param name="sessionID"></param>
    public void On_RS2C_GetStreetFightRankFail(PtKeyValueInfo errinfo, byte ranktype, int pageno, int sessionID)
    {
        Debuger.Log("On_RS2C_GetStreetFightRankFail");
        if (UIHouse.instance != null)
        {
            // Closes the waiting indicator but shows no error, unlike the game and user list
            // failures.
            UIHouse.instance.OPCloseConectingWaiting(false, true);
        }
    }
    /// <summary>
    /// 取自S的我的随机挑战排名信息
    /// </summary>
    /// <param name="ranktype">城市</param>
    /// <param name="myRankNo"></param>
    /// <param name="myRank">我的排名</param>
    /// <param name="sessionID"></param>
    public void On_RS2C_GetMyStreetFightRankNoOK(byte ranktype, int myRankNo, PtStreetFightRankInfo myRank, int sessionID)
    {
        Debuger.Log("On_RS2C_GetMyStreetFightRankNoOK" + myRank.Score.ToString());
        if (UIRankingChart.instance != null)
        {
            // Shows Score and RankIdx from myRank, the same fields the game "my rank" reply uses.
            UIRankingChart.instance.SetMyRankingInfoText(myRank.Score.ToString(), myRank.RankIdx.ToString());
        }
    }
    /// <summary>
    /// 取自S的我的随机挑战排名信息_操作失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="ranktype">城市</param>
    /// <param name="sessionID"></param>
    public void On_RS2C_GetMyStreetFightRankNoFail(PtKeyValueInfo errinfo, byte ranktype, int sessionID)
    {
        Debuger.Log("On_RS2C_GetMyStreetFightRankNoFail");
        if (UIHouse.instance != null)
        {
            // Closes the waiting indicator with the same flags as the other rank handlers.
            UIHouse.instance.OPCloseConectingWaiting(false, true);
        }
    }
    #endregion
}
