////////////////////////////////////////////////////////////////////////
////////////////////////////////////////////////////////////////////////
// 本文件由代码生成器自动生成，请勿修改 ！！！
// version: v1.1.11
// datetime: 2011/10/7 10:43:36
////////////////////////////////////////////////////////////////////////
////////////////////////////////////////////////////////////////////////


namespace protocol.ToyGameProto.ClientCallback
{
#region Send类

/// <summary>
/// SendCallback holds static builders for outgoing toy-game requests. Each method creates a fresh
/// VirtualWorld.InStream, writes a short message code, then writes its arguments in parameter
/// order, and returns the bytes from GetByteStream. No fields are shared, so calls are independent
/// and may come in any order. The reading side must expect exactly the same field order and widths
/// for each code.
/// </summary>
public class SendCallback
{
	/// <summary>
	/// The constructor is empty because every member is static, so an instance holds nothing.
	/// </summary>
	public SendCallback()
	{ }

        /// <summary> 查询游戏结算数据 </summary>
        /// <param name="userdogid">出战的小狗ID</param>
        /// <param name="gameid">游戏ID</param>
        /// <param name="gamemode">游戏模式</param>
        public static byte[] C2LS_GetGameScore(int userdogid, short gameid, byte gamemode)
        {
            // Each call gets its own stream, so the returned array holds only this one message.
            VirtualWorld.InStream _oStream = new VirtualWorld.InStream();
            // The code comes first so the reader can choose the layout before reading anything
            // else. After it come int userdogid, short gameid and byte gamemode; for example, the
            // arguments (7, 3, 1) are written as the code followed by 7, 3 and 1.
            _oStream.WriteShort(2218);
            _oStream.WriteInt(userdogid);
            _oStream.WriteShort(gameid);
            // gamemode is declared as a byte, so callers can only pass values from 0 to 255.
            _oStream.WriteByte(gamemode);
            return _oStream.GetByteStream();
        }

        /// <summary> 玩跳绳游戏 </summary>
        /// <param name="userdogid">参与游戏的小狗ID</param>
        /// <param name="toygoodsid">使用的玩具ID</param>
        /// <param name="newscore">本局得到的积分(单方面上报的积分,不作为服务器计算依据)</param>
        public static byte[] C2LS_PlayJumpRopeGame(int userdogid, int toygoodsid, int newscore)
        {
            VirtualWorld.InStream _oStream = new VirtualWorld.InStream();
            // The five play-game builders share one layout: the code followed by three ints. Only
            // the code differs, so calling the wrong method still produces a well-formed message,
            // just one for another game.
            _oStream.WriteShort(2448);
            _oStream.WriteInt(userdogid);
            _oStream.WriteInt(toygoodsid);
            // The score goes last. toygoodsid and newscore are both int, so swapping the two
            // writes still compiles, but the reader would take each value as the other field.
            _oStream.WriteInt(newscore);
            return _oStream.GetByteStream();
        }

        /// <summary> 玩抛饼干游戏 </summary>
        /// <param name="userdogid">参与游戏的小狗ID</param>
        /// <param name="toygoodsid">使用的玩具ID</param>
        /// <param name="newscore">本局得到的积分(单方面上报的积分,不作为服务器计算依据)</param>
        public static byte[] C2LS_PlayThrowCookieGame(int userdogid, int toygoodsid, int newscore)
        {
            VirtualWorld.InStream _oStream = new VirtualWorld.InStream();
            // Same body as the jump-rope builder; only the leading code tells the two requests
            // apart.
            _oStream.WriteShort(2451);
            _oStream.WriteInt(userdogid);
            _oStream.WriteInt(toygoodsid);
            _oStream.WriteInt(newscore);
            return _oStream.GetByteStream();
        }

        /// <summary> 玩顶球游戏 </summary>
        /// <param name="userdogid">参与游戏的小狗ID</param>
        /// <param name="toygoodsid">使用的玩具ID</param>
        /// <param name="newscore">本局得到的积分(单方面上报的积分,不作为服务器计算依据)</param>
        public static byte[] C2LS_PlayHeadBallGame(int userdogid, int toygoodsid, int newscore)
        {
            VirtualWorld.InStream _oStream = new VirtualWorld.InStream();
            // Same three-int body again, under its own code.
            _oStream.WriteShort(2454);
            _oStream.WriteInt(userdogid);
            _oStream.WriteInt(toygoodsid);
            _oStream.WriteInt(newscore);
            return _oStream.GetByteStream();
        }

        /// <summary> 玩猜饼干游戏 </summary>
        /// <param name="userdogid">参与游戏的小狗ID</param>
        /// <param name="toygoodsid">使用的玩具ID</param>
        /// <param name="newscore">本局得到的积分(单方面上报的积分,不作为服务器计算依据)</param>
        public static byte[] C2LS_PlayGuessCookieGame(int userdogid, int toygoodsid, int newscore)
        {
            VirtualWorld.InStream _oStream = new VirtualWorld.InStream();
            // Same three-int body again, under its own code.
            _oStream.WriteShort(2655);
            _oStream.WriteInt(userdogid);
            _oStream.WriteInt(toygoodsid);
            _oStream.WriteInt(newscore);
            return _oStream.GetByteStream();
        }

        /// <summary> 玩推球游戏 </summary>
        /// <param name="userdogid">参与游戏的小狗ID</param>
        /// <param name="toygoodsid">使用的玩具ID</param>
        /// <param name="newscore">本局得到的积分(单方面上报的积分,不作为服务器计算依据)</param>
        public static byte[] C2LS_PlayPushBallGame(int userdogid, int toygoodsid, int newscore)
        {
            VirtualWorld.InStream _oStream = new VirtualWorld.InStream();
            // Same three-int body again, under its own code.
            _oStream.WriteShort(2658);
            _oStream.WriteInt(userdogid);
            _oStream.WriteInt(toygoodsid);
            _oStream.WriteInt(newscore);
            return _oStream.GetByteStream();
        }

}
#endregion

}
