
/*
 * Builds the byte payloads for game-master requests sent from the client. Each static method
 * creates a fresh VirtualWorld.InStream, writes a short constant that is different for every
 * method, appends its arguments in parameter order with the matching Write call, and returns the
 * result of GetByteStream. Each method owns its own stream, so the methods share no state and can
 * be called in any order. Many methods have identical argument layouts, so the leading constant is
 * the only thing that tells their outputs apart. Four methods pass a structured argument to a
 * METHODS helper, which writes it into the same stream.
 */
namespace protocol.GmProto.ClientCallback
{
    /// <summary>
    /// The class has no fields, so nothing carries over from one call to the next; every method
    /// builds and returns its own array.
    /// </summary>
    public class SendCallback
    {
		/// <summary>
		/// Writes the leading constant and then the one caller-supplied string. The returned array
		/// is the whole request, and nothing is appended after the string.
		/// </summary>
		public static byte[] C2GS_GmStrEncrypt( string srcstr )
		{
			// Each call builds its own stream, so no bytes from an earlier request can carry into
			// this one; every builder below follows the same pattern.
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			// In this and every other builder the constant is written first, ahead of every
			// argument, so moving it would change the byte layout of the request.
			_oPkgOut.WriteShort( 1839 );
			_oPkgOut.WriteString( (string) srcstr );
			// GetByteStream is called only after all writes, so the returned bytes hold every
			// field written above.
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Has the same layout as the role-name builder below, a constant followed by one string,
		/// so only the leading constant separates a login-name lookup from a role-name lookup.
		/// </summary>
		public static byte[] C2GS_GmGetUseridByLoginName( string loginname )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1758 );
			_oPkgOut.WriteString( (string) loginname );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmGetUseridByRoleName( string rolename )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2355 );
			_oPkgOut.WriteString( (string) rolename );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Starts a run of builders that each take only targetuserid. Their payloads all have the
		/// form constant-then-int, so copying one of them with the wrong constant would send a
		/// different request with no other visible difference.
		/// </summary>
		public static byte[] C2GS_GmGetUserInfo( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1761 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmGetUserRoleInfo( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1764 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmGetUserGoodsList( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1767 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmGetUserDogList( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1770 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmGetUserRoomList( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1773 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmGetUserAddBuffList( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1784 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Same constant-then-int layout as the builders above it.
		/// </summary>
		public static byte[] C2GS_GmGetUserOperActList( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2270 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmGetUserTaskList( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2152 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmGetUserGatherList( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2185 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmGetUserGameScoreList( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2495 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmGetUserStreetFightList( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2498 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Writes the same single-int layout as the lookups above, so a wrong constant here would
		/// turn a query into a kick or the reverse.
		/// </summary>
		public static byte[] C2GS_GmKickOffPlayer( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1787 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Takes one user id, unlike C2GS_GmCleanAllOffCache below, which carries no argument at
		/// all.
		/// </summary>
		public static byte[] C2GS_GmCleanPlayerCache( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2784 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// There are no arguments, so the payload is the leading constant alone.
		/// </summary>
		public static byte[] C2GS_GmCleanAllOffCache(  )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2790 );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Writes the user id and then the day count as a short. For C2GS_GmBlockUser(5, 7) the
		/// stream receives 1791, 5 and 7 in that order. Because the parameter is a short, callers
		/// can only pass values from -32768 to 32767.
		/// </summary>
		public static byte[] C2GS_GmBlockUser( int targetuserid, short blockholddays )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1791 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteShort( (short) blockholddays );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Unlike the block builder above, the duration here is a full int written after the user
		/// id.
		/// </summary>
		public static byte[] C2GS_GmGagUser( int targetuserid, int gagholdminutes )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1796 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteInt( (int) gagholdminutes );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// The user id comes first, then account, then password. Both strings have the same type,
		/// so swapping the arguments still compiles and produces a different request.
		/// </summary>
		public static byte[] C2GS_GmBindAccount( int targetuserid, string account, string password )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2773 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteString( (string) account );
			_oPkgOut.WriteString( (string) password );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// isactivity is written last as a single byte. Any byte value is written as given, and
		/// nothing here limits it to 0 or 1.
		/// </summary>
		public static byte[] C2GS_GmAddUserCash( int targetuserid, int cashadded, byte isactivity )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1809 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteInt( (int) cashadded );
			_oPkgOut.WriteByte( (byte) isactivity );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// asVip follows the user id as one byte and is written unchanged.
		/// </summary>
		public static byte[] C2GS_GmModifyUserVip( int targetuserid, byte asVip )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2803 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteByte( (byte) asVip );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// firstTakeTime is written as the caller's string with no parsing, so its format is
		/// entirely up to the caller.
		/// </summary>
		public static byte[] C2GS_GmActiveDayPresent4ChargeAward( int targetuserid, int chargedCash, string firstTakeTime )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2813 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteInt( (int) chargedCash );
			_oPkgOut.WriteString( (string) firstTakeTime );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Carries two ints and, unlike the cash builder above, no trailing flag byte.
		/// </summary>
		public static byte[] C2GS_GmAddUserGold( int targetuserid, int goldadded )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1812 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteInt( (int) goldadded );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Writes user id, goodsid and num as three ints, in the same order C2GS_GmBackGoods uses,
		/// so the two payloads differ only in the leading constant.
		/// </summary>
		public static byte[] C2GS_GmPresentGoods( int targetuserid, int goodsid, int num )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2349 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteInt( (int) goodsid );
			_oPkgOut.WriteInt( (int) num );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Same three-int layout as C2GS_GmPresentGoods above.
		/// </summary>
		public static byte[] C2GS_GmBackGoods( int targetuserid, int goodsid, int num )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 3049 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteInt( (int) goodsid );
			_oPkgOut.WriteInt( (int) num );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Writes two ints, then the old state byte before the new one. For (10, 3, 0, 1) the
		/// stream holds 2807, 10, 3, 0, 1, so swapping the last two arguments reverses the
		/// requested change.
		/// </summary>
		public static byte[] C2GS_GmModifyMarryState( int targetuserid, int targetuserdogid, byte oldMarryState, byte newMarryState )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2807 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteInt( (int) targetuserdogid );
			_oPkgOut.WriteByte( (byte) oldMarryState );
			_oPkgOut.WriteByte( (byte) newMarryState );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// After the user id come five strings in a fixed order: objectname, objectid, fieldname,
		/// lastdata, newdata. All of them are strings, so a misordered call still compiles and
		/// writes the values into the wrong slots.
		/// </summary>
		public static byte[] C2GS_GmModifyUserData( int targetuserid, string objectname, string objectid, string fieldname, string lastdata, string newdata )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 3135 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteString( (string) objectname );
			_oPkgOut.WriteString( (string) objectid );
			_oPkgOut.WriteString( (string) fieldname );
			_oPkgOut.WriteString( (string) lastdata );
			_oPkgOut.WriteString( (string) newdata );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Takes a single user id, the same layout as the lookups near the top.
		/// </summary>
		public static byte[] C2GS_GmCleanMacCode( int targetuserid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 3141 );
			_oPkgOut.WriteInt( (int) targetuserid );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// The tail of title, context, attachid and attachnum matches C2GS_GmSendGroupMail at the
		/// end of the class. Only the recipient part differs: a single int here, a list there.
		/// </summary>
		public static byte[] C2GS_GmSendMail( int targetuserid, string title, string context, int attachid, int attachnum )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2358 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteString( (string) title );
			_oPkgOut.WriteString( (string) context );
			_oPkgOut.WriteInt( (int) attachid );
			_oPkgOut.WriteInt( (int) attachnum );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// The payload is just the language string after the constant.
		/// </summary>
		public static byte[] C2GS_GmGetUserBroadList( string langType )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2414 );
			_oPkgOut.WriteString( (string) langType );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// broadid is written with WriteLong, unlike the user ids in this class, which are ints.
		/// Callers must keep the full long value.
		/// </summary>
		public static byte[] C2GS_GmGetUserBroadComment( long broadid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2420 );
			_oPkgOut.WriteLong( (long) broadid );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Two strings are followed by setTop as one byte, written unchanged.
		/// </summary>
		public static byte[] C2GS_GmSendUserBroad( string langType, string broadContext, byte setTop )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2426 );
			_oPkgOut.WriteString( (string) langType );
			_oPkgOut.WriteString( (string) broadContext );
			_oPkgOut.WriteByte( (byte) setTop );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Writes a long followed by a remark string. C2GS_GmShieldUserBroad uses the same layout,
		/// so the constant alone tells deletion from shielding.
		/// </summary>
		public static byte[] C2GS_GmDelUserBroad( long broadid, string delremark )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2366 );
			_oPkgOut.WriteLong( (long) broadid );
			_oPkgOut.WriteString( (string) delremark );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Same long-then-string layout as the delete builder above.
		/// </summary>
		public static byte[] C2GS_GmShieldUserBroad( long broadid, string shieldremark )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2372 );
			_oPkgOut.WriteLong( (long) broadid );
			_oPkgOut.WriteString( (string) shieldremark );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Carries only the long id, with no remark string, unlike the shield builder above.
		/// </summary>
		public static byte[] C2GS_GmUnShieldUserBroad( long broadid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2436 );
			_oPkgOut.WriteLong( (long) broadid );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Writes the long broadid, then the int commentid, then the remark string. The
		/// shield-comment builder below uses the identical layout.
		/// </summary>
		public static byte[] C2GS_GmDelUserBroadComment( long broadid, int commentid, string delremark )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2392 );
			_oPkgOut.WriteLong( (long) broadid );
			_oPkgOut.WriteInt( (int) commentid );
			_oPkgOut.WriteString( (string) delremark );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Same long, int, string layout as C2GS_GmDelUserBroadComment.
		/// </summary>
		public static byte[] C2GS_GmShieldUserBroadComment( long broadid, int commentid, string shieldremark )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2395 );
			_oPkgOut.WriteLong( (long) broadid );
			_oPkgOut.WriteInt( (int) commentid );
			_oPkgOut.WriteString( (string) shieldremark );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Writes the same long and int as the two builders above but leaves out the remark string.
		/// </summary>
		public static byte[] C2GS_GmUnShieldUserBroadComment( long broadid, int commentid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2442 );
			_oPkgOut.WriteLong( (long) broadid );
			_oPkgOut.WriteInt( (int) commentid );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Has the same single-long layout as C2GS_GmUnsetTopUserBroad, so the two differ only in
		/// the constant.
		/// </summary>
		public static byte[] C2GS_GmSetTopUserBroad( long broadid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2402 );
			_oPkgOut.WriteLong( (long) broadid );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmUnsetTopUserBroad( long broadid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2408 );
			_oPkgOut.WriteLong( (long) broadid );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Writes five strings in order: start time, end time, client type, language, message. Here
		/// clientType is a string, while C2GS_GmSendPushNotify below writes it as a byte.
		/// </summary>
		public static byte[] C2GS_GmLoadPushNotify( string startPushTime, string endPushTime, string clientType, string langType, string notifyMsgInc )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2486 );
			_oPkgOut.WriteString( (string) startPushTime );
			_oPkgOut.WriteString( (string) endPushTime );
			_oPkgOut.WriteString( (string) clientType );
			_oPkgOut.WriteString( (string) langType );
			_oPkgOut.WriteString( (string) notifyMsgInc );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// The byte clientType comes first, followed by five strings in parameter order. expireTime
		/// is passed through as text, with no format check.
		/// </summary>
		public static byte[] C2GS_GmSendPushNotify( byte clientType, string langType, string filterCond, string notifyMsg, string cmdOper, string expireTime )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2492 );
			_oPkgOut.WriteByte( (byte) clientType );
			_oPkgOut.WriteString( (string) langType );
			_oPkgOut.WriteString( (string) filterCond );
			_oPkgOut.WriteString( (string) notifyMsg );
			_oPkgOut.WriteString( (string) cmdOper );
			_oPkgOut.WriteString( (string) expireTime );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Mixes types in a fixed order: int, byte, two strings, two ints, string. fromCash and
		/// toCash are written as given, so a reversed range is sent as is.
		/// </summary>
		public static byte[] C2GS_GmLoadCashLog( int targetuserid, byte operType, string startTime, string endTime, int fromCash, int toCash, string remark )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2752 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteByte( (byte) operType );
			_oPkgOut.WriteString( (string) startTime );
			_oPkgOut.WriteString( (string) endTime );
			_oPkgOut.WriteInt( (int) fromCash );
			_oPkgOut.WriteInt( (int) toCash );
			_oPkgOut.WriteString( (string) remark );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Writes two ints, two time strings and a trailing usecashmode byte. The byte is written
		/// last even though it is a mode flag.
		/// </summary>
		public static byte[] C2GS_GmFreshCowryQuy( int targetuserid, int groupID, string startTime, string endTime, byte usecashmode )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2797 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteInt( (int) groupID );
			_oPkgOut.WriteString( (string) startTime );
			_oPkgOut.WriteString( (string) endTime );
			_oPkgOut.WriteByte( (byte) usecashmode );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Carries no argument, so the payload is the constant alone.
		/// </summary>
		public static byte[] C2GS_GmLoadGuildList(  )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2942 );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// The guildID is written as a single int.
		/// </summary>
		public static byte[] C2GS_GmLoadGuildMemberList( int guildID )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2948 );
			_oPkgOut.WriteInt( (int) guildID );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// pageno is written before rowperpage, and both are ints with no range check here. For (2,
		/// 20) the stream holds 2954, 2, 20.
		/// </summary>
		public static byte[] C2GS_GmGetActiveCardPage( int pageno, int rowperpage )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2954 );
			_oPkgOut.WriteInt( (int) pageno );
			_oPkgOut.WriteInt( (int) rowperpage );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// METHODS.PtActiveCardInfo_Write serializes the card into this same stream right after the
		/// constant. Whatever layout that helper produces follows the constant directly, with
		/// nothing written after it.
		/// </summary>
		public static byte[] C2GS_GmAddActiveCard( PtActiveCardInfo activecard )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2957 );
			METHODS.PtActiveCardInfo_Write( _oPkgOut, activecard );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Uses the same helper and layout as C2GS_GmAddActiveCard, so the add and modify payloads
		/// for the same card differ only in the leading constant.
		/// </summary>
		public static byte[] C2GS_GmModActiveCard( PtActiveCardInfo activecard )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2960 );
			METHODS.PtActiveCardInfo_Write( _oPkgOut, activecard );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Only the activeID is sent, not the whole card structure.
		/// </summary>
		public static byte[] C2GS_GmDelActiveCard( int activeID )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2963 );
			_oPkgOut.WriteInt( (int) activeID );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// activeID is written ahead of the same pageno and rowperpage pair used by
		/// C2GS_GmGetActiveCardPage.
		/// </summary>
		public static byte[] C2GS_GmGetActiveCardCodePage( int activeID, int pageno, int rowperpage )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2966 );
			_oPkgOut.WriteInt( (int) activeID );
			_oPkgOut.WriteInt( (int) pageno );
			_oPkgOut.WriteInt( (int) rowperpage );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// genNum follows activeID as an int and is written unchanged.
		/// </summary>
		public static byte[] C2GS_GmGenActiveCardCode( int activeID, int genNum )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2969 );
			_oPkgOut.WriteInt( (int) activeID );
			_oPkgOut.WriteInt( (int) genNum );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// itemtype is a single free-form string written after the constant.
		/// </summary>
		public static byte[] C2GS_GmReloadAppItem( string itemtype )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 1818 );
			_oPkgOut.WriteString( (string) itemtype );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// The order is two bytes, then the from and to date strings, then statdaynum as an int.
		/// The dates are strings, so their format is up to the caller.
		/// </summary>
		public static byte[] C2GS_GmRetentionRateStat( byte stattype, byte statsource, string fromdate, string todate, int statdaynum )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 3107 );
			_oPkgOut.WriteByte( (byte) stattype );
			_oPkgOut.WriteByte( (byte) statsource );
			_oPkgOut.WriteString( (string) fromdate );
			_oPkgOut.WriteString( (string) todate );
			_oPkgOut.WriteInt( (int) statdaynum );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// statestr is the last field and is written as plain text after the two time strings.
		/// </summary>
		public static byte[] C2GS_GmLoadExposeLog( int targetuserid, string startTime, string endTime, string statestr )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 3116 );
			_oPkgOut.WriteInt( (int) targetuserid );
			_oPkgOut.WriteString( (string) startTime );
			_oPkgOut.WriteString( (string) endTime );
			_oPkgOut.WriteString( (string) statestr );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// The id is written as a long, matching the long ids used by the broadcast builders above.
		/// </summary>
		public static byte[] C2GS_GmDealExposeLog( long id, string dealResult )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 3119 );
			_oPkgOut.WriteLong( (long) id );
			_oPkgOut.WriteString( (string) dealResult );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Starts four builders with the identical layout start date, end date, stattype byte. Only
		/// the leading constant tells them apart.
		/// </summary>
		public static byte[] C2GS_GmDataStat_RegNum( string startdate, string enddate, byte stattype )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2274 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			_oPkgOut.WriteByte( (byte) stattype );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_TotalRegNum( string startdate, string enddate, byte stattype )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2277 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			_oPkgOut.WriteByte( (byte) stattype );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_ActiveNum( string startdate, string enddate, byte stattype )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2280 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			_oPkgOut.WriteByte( (byte) stattype );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_TotalActiveNum( string startdate, string enddate, byte stattype )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2283 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			_oPkgOut.WriteByte( (byte) stattype );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Starts the argument-free statistics builders; this one and the two below write nothing
		/// but their constant.
		/// </summary>
		public static byte[] C2GS_GmDataStat_OwnDogUserNum(  )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2301 );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// dogidlist travels as one string, so any separator or format inside it is left to the
		/// caller.
		/// </summary>
		public static byte[] C2GS_GmDataStat_OwnDogUserNumByDogType( string dogidlist )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2307 );
			_oPkgOut.WriteString( (string) dogidlist );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_OwnDogTypeUserNum(  )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2310 );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_OwnFriendUserNum(  )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2313 );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// A single date string is the only argument.
		/// </summary>
		public static byte[] C2GS_GmDataStat_OnlinePerHour( string seldate )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2286 );
			_oPkgOut.WriteString( (string) seldate );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// The next three builders each write the same pair of date strings, differing only in the
		/// constant.
		/// </summary>
		public static byte[] C2GS_GmDataStat_OnlineTimesPerDay( string startdate, string enddate )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2289 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_TOnlineTimesNumPerDay( string startdate, string enddate )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2295 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_LoginTimesNumPerDay( string startdate, string enddate )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2298 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Adds the stattype byte after the date pair, the same layout as C2GS_GmDataStat_RegNum.
		/// </summary>
		public static byte[] C2GS_GmDataStat_IpLoginNum( string startdate, string enddate, byte stattype )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2304 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			_oPkgOut.WriteByte( (byte) stattype );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_LoginTimePointUserNum( string startdate, string enddate )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2319 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Same date pair plus stattype byte layout as the builder above.
		/// </summary>
		public static byte[] C2GS_GmDataStat_ActiveUserNum( string startdate, string enddate, byte stattype )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2532 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			_oPkgOut.WriteByte( (byte) stattype );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_OfflineWeekNum( string seldate )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2557 );
			_oPkgOut.WriteString( (string) seldate );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// contexttype is written as a byte before ranklimit, which is an int.
		/// </summary>
		public static byte[] C2GS_GmDataStat_GoodsBuyRank( string startdate, string enddate, byte contexttype, int ranklimit )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2322 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			_oPkgOut.WriteByte( (byte) contexttype );
			_oPkgOut.WriteInt( (int) ranklimit );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// The goods trend builders write the date pair and then goodsid. Use and buy trends differ
		/// only in the constant.
		/// </summary>
		public static byte[] C2GS_GmDataStat_GoodsBuyTrend( string startdate, string enddate, int goodsid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2331 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			_oPkgOut.WriteInt( (int) goodsid );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Unlike the buy-rank builder, there is no contexttype byte between the dates and
		/// ranklimit.
		/// </summary>
		public static byte[] C2GS_GmDataStat_GoodsUseRank( string startdate, string enddate, int ranklimit )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2325 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			_oPkgOut.WriteInt( (int) ranklimit );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_GoodsUseTrend( string startdate, string enddate, int goodsid )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2334 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			_oPkgOut.WriteInt( (int) goodsid );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// This builder and the next carry no arguments.
		/// </summary>
		public static byte[] C2GS_GmDataStat_OwnAppealUserNumByEquipPart(  )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2337 );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_OwnFurnitureUserNumByClass(  )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2340 );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// Both levels are bytes, so each is limited to 0 through 255. Nothing here checks that
		/// fromlevel is no greater than tolevel.
		/// </summary>
		public static byte[] C2GS_GmDataStat_UserLevelDistribute( byte fromlevel, byte tolevel )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2526 );
			_oPkgOut.WriteByte( (byte) fromlevel );
			_oPkgOut.WriteByte( (byte) tolevel );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// The daily-change and charge-rank builders below all take only the date pair.
		/// </summary>
		public static byte[] C2GS_GmDataStat_GoldDayChange( string startdate, string enddate )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2545 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_CashChargeDayChange( string startdate, string enddate )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2686 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			return _oPkgOut.GetByteStream( );
		}

		public static byte[] C2GS_GmDataStat_CashChargeUserRank( string startdate, string enddate )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2689 );
			_oPkgOut.WriteString( (string) startdate );
			_oPkgOut.WriteString( (string) enddate );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// No arguments, so the payload is the constant alone.
		/// </summary>
		public static byte[] C2GS_GmDataStat_TaskFinishInfo(  )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 2573 );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// The int user id is written first. METHODS.EnumGameLogType_Write then serializes logtype
		/// into the same stream.
		/// </summary>
		public static byte[] C2GS_GmGetUserLogList( int targetuserid, EnumGameLogType logtype )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 3024 );
			_oPkgOut.WriteInt( (int) targetuserid );
			METHODS.EnumGameLogType_Write( _oPkgOut, logtype );
			return _oPkgOut.GetByteStream( );
		}

		/// <summary>
		/// METHODS.PtIntList_Write writes the recipient list first. The rest of the payload then
		/// follows the same title, context, attachid, attachnum order as C2GS_GmSendMail.
		/// </summary>
		public static byte[] C2GS_GmSendGroupMail( PtIntList targetuseridlist, string title, string context, int attachid, int attachnum )
		{
			VirtualWorld.InStream _oPkgOut = new VirtualWorld.InStream( );
			_oPkgOut.WriteShort( 3074 );
			METHODS.PtIntList_Write( _oPkgOut, targetuseridlist );
			_oPkgOut.WriteString( (string) title );
			_oPkgOut.WriteString( (string) context );
			_oPkgOut.WriteInt( (int) attachid );
			_oPkgOut.WriteInt( (int) attachnum );
			return _oPkgOut.GetByteStream( );
		}
	}

}
