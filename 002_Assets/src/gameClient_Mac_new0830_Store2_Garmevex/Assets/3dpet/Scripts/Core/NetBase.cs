/*
 * Runs the client's network session on top of the base link class and receives the callbacks of
 * the user-login, server-communication, mall and search protocols. Connecting is a chain keyed by
 * refId: a port-843 link with refId 843 leads to an agent link (refId 0) that asks for an entry
 * server, and that reply opens a second port-843 link (refId 1843) and then the entry-server link
 * (refId 1), where OnConnect sends a login, a registration or a reconnect request according to
 * m_NetConnectFor. m_asSid holds the session the request methods write to and is -1 while none is
 * open; m_ServerXCode and m_LastSvrMsgNo let OnClose choose a reconnect instead of a fresh login.
 * Incoming packets pass through OnReceive to On_PS2C_CommunitToClient, which offers each payload
 * to one module parser after another until one accepts it. The rest of the class is request
 * builders that mostly send one protocol message on m_asSid, and result handlers that update
 * GameData, the UI singletons or MyRequestChecker.
 */
using BriviNex;
using protocol;
using protocol.ServerCommunit_PS6C.ClientRequest;
using protocol.UserLoginProto.ClientRequest;
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class NetBase : HtNetLinkWork, protocol.MallProto.ClientRequest.IReceiveRequest, protocol.SearchProto.ClientRequest.IReceiveRequest,protocol.ServerCommunit_PS6C.ClientRequest.IReceiveRequest,protocol.UserLoginProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// Last cause recorded for a lost or ending link. This class writes "OnConnectFail" when a
    /// connect fails outside the reconnect path and "On_AS2C_WillDisconnect" when the server
    /// announces a disconnect, and never clears it.
    /// </summary>
    public string m_stopReason = String.Empty;

	/// <summary>
	/// Address and port of the agent server. ConnectAgent stores them when called with refId 0, and
	/// OnClose connects to them when no reconnect code is held. ConnectPolicy also writes m_pasAddr
	/// on every call, including the second policy hop where it receives the entry server address.
	/// </summary>
	public string m_pasAddr = String.Empty;
	/// <summary>
	/// Address and port of the entry server, filled from On_PAS2C_AllocEntryPSResult and by
	/// ConnectAgent with refId 1. Every refId 1 connect, the retry in SleepToConnectAgent and the
	/// reconnect in OnClose use them.
	/// </summary>
	public string m_psAddr = String.Empty;
	public short m_pasPort;
	public short m_psPort;
	/// <summary>
	/// Session id of the link the request methods send on: the agent link once refId 0 connects,
	/// then the entry-server link once refId 1 connects. -1 means no session is open; requests made
	/// while it is -1 are passed to SendMsg with that id unchanged.
	/// </summary>
	public int m_asSid = -1;
	/// <summary>
	/// Session id of the current port-843 link, or -1. It is set when a refId 843 or 1843 connect
	/// succeeds, closed and reset once the following agent or entry-server link is up, and cleared
	/// by OnClose when that link drops.
	/// </summary>
	public int m_843Sid = -1;
	/// <summary>
	/// Chooses the mac-code login over the account/password login in PrassOnLogin, and only in
	/// LoginMode.Predefined. SetANMac_Code sets it and SetANIsGuest can override it.
	/// </summary>
	public bool m_isguest_login = false;
	
	/// <summary>
	/// Credentials read by PrassOnLogin. m_platKey is sent only in the LoginMode.Weibo and
	/// LoginMode.Qzone cases, and m_mac_code only in LoginMode.Predefined. On_AS2C_UserChangePassOK
	/// rewrites m_password on the NetBase held by NetControl.
	/// </summary>
	public string m_account = String.Empty;
	public string m_password = String.Empty;
	public string m_platKey = String.Empty;
	public string m_mac_code = String.Empty;
	
	/// <summary>
	/// Set to Connect once the agent (refId 0) or entry-server (refId 1) link is up. Set to
	/// DisConnect on a failed connect, on an unexpected close of m_asSid, on a failed reconnect,
	/// and when the agent link is closed after AllocEntryPSResult.
	/// </summary>
	public NetState netstate;
	/// <summary>
	/// Chooses what OnConnect sends once the refId 1 link is up: 0 sends the login, 1 the account
	/// registration and 2 the reconnect request; any other value sends nothing. OnClose sets 2 or 0
	/// itself before reconnecting, and OnConnectFail takes the retry path only when it is 2.
	/// </summary>
	public byte m_NetConnectFor;
	
	public System.Random m_rdm = new System.Random(Environment.TickCount);
	
	/// <summary>
	/// Server message number from the most recent On_PS2C_CommunitToClient. SendReconnUseXcode
	/// sends it back, and it is reset to 0 when a reconnect fails.
	/// </summary>
	private long m_LastSvrMsgNo = 0;
	/// <summary>
	/// Reconnect code handed out by On_PS2C_SendReconnXcode. While it is non-empty and the account
	/// has a positive UserID, an unexpected close of m_asSid reconnects with this code instead of
	/// logging in again. A failed reconnect empties it.
	/// </summary>
	private string m_ServerXCode = string.Empty;
	
	/// <summary>
	/// True after any successful connect, including the port-843 hops, and after a reconnect
	/// succeeds. It is cleared before a reconnect attempt and when a reconnect fails.
	/// </summary>
	public bool m_NetConnect = false;
	/// <summary>
	/// Set only when a connect fails outside the reconnect path; this class never sets it back to
	/// false.
	/// </summary>
	public bool isNetWorkInterrupt = false;
	public string Dog_gameID;
	public string Dog_zoneID;
	
	/// <summary>
	/// Within this class it is only ever set to false, in the non-retry branch of OnConnectFail.
	/// </summary>
	public bool StartNIState = false; //开始断线判定的状态	//再登陆的读条状态	

	/// <summary>
	/// Running order number for the cash and ad messages. CntGiveCash, CntAddAdCount and
	/// CntGiveAdScore pre-increment it on the NetBase held by NetControl, then send the new value
	/// together with the result of GetProtocolIDEncryptDta.
	/// </summary>
	public int UsedOrderId = 0;
	/// <summary>
	/// Armed by OnClose when it starts a reconnect. Together with FalseInterrutpCheck it lets
	/// CheckConnect report the wait state once. OnConnect clears both flags on any successful
	/// connect.
	/// </summary>
	private bool StartCheckFalseInterrupt = false;	//检查假断线的开关
	/// <summary>
	/// Set by OnConnectFail only while StartCheckFalseInterrupt is armed and a refId 1 reconnect
	/// fails. CheckConnect acts only when both flags are true.
	/// </summary>
	private bool FalseInterrutpCheck = false;
	/// <summary>
	/// Raised by AddProtocolOrder in CntGiveCash and CntGiveAdScore, and reset to 0 when the
	/// enter-game or create-role data stream ends.
	/// </summary>
	private int ProtocolOrder = 0;
	
	/// <summary>
	/// Raised from On_LS2C_UserEnterGameOK_SendOver before the login UI check. Subscribers
	/// therefore run even when that handler then reports a login error and returns.
	/// </summary>
	public event Action EnterGameOKEvent;		//登陆进入游戏成功的事件注册
    
    /// <summary>
    /// Static, so it is shared by every NetBase. On_LS2C_QuickFosterOK invokes it once and then
    /// sets it to null, so a caller must subscribe again before each QuickFoster request it wants
    /// to hear about.
    /// </summary>
    public static event DelegateHandle EventQuikcFoster;
   
    public void AddProtocolOrder()
    {
        ProtocolOrder++;
    }

    public void ResetProtocolOrder()
    {
        ProtocolOrder = 0;
    }
	public NetBase()
	{
		Create(true);	
	}
	
	/// <summary>
	/// Opens a link to port 843 on asAddr with the caller's refId. OnConnect continues from refId
	/// 843 to the agent on DogsGameDefines.LAST_GAME_PORT, and from refId 1843 to the entry server.
	/// A success with any other refId only sets m_NetConnect and clears the interrupt flags.
	/// </summary>
	public void ConnectPolicy(string asAddr, int refId)
	{	
		Debuger.Log("-- ConnectPolicy -- Addr : " + asAddr + ", RefId : " + refId );
		// m_pasAddr is overwritten on every call. After the 1843 hop it holds the entry server
		// address, so a later OnClose without a reconnect code connects refId 0 to that address.
		m_pasAddr = asAddr;
		// Only forgets the previous policy session id; no CloseLink is issued for it here. The new
		// id arrives in OnConnect.
		if (m_843Sid >= 0)
		{
			m_843Sid = -1;
		}
		Connect(asAddr, 843, refId);
	}
	
	/// <summary>
	/// Connects to an agent (refId 0) or an entry server (refId 1). refId 0 records the target in
	/// m_pasAddr/m_pasPort and refId 1 in m_psAddr/m_psPort; any other refId is connected without
	/// being recorded.
	/// </summary>
	public void ConnectAgent(string asAddr, short asPort, int refId)
	{
		if (refId == 0)
		{
			m_pasAddr = asAddr;
			m_pasPort = asPort;
		}
		else if (refId == 1)
		{
			m_psAddr = asAddr;
			m_psPort = asPort;
		}
		
		// Closes the current session first, so only one m_asSid link is tracked. The id is cleared
		// right after, so an OnClose for that session that arrives later no longer matches m_asSid
		// and does not start a reconnect.
		if (m_asSid >= 0)
        {
			CloseLink(m_asSid);
			m_asSid = -1;
		}
	
		Connect(asAddr, asPort, refId);
		Debuger.Log("ConnectAgent : Addr = " + asAddr + ", Port = " + asPort + ", RefId = " + refId  );
	}
	
	/// <summary>
	/// Stores the account and password that PrassOnLogin sends in all three login modes.
	/// </summary>
	public void SetANPW(string account, string password)
	{
		m_account = account;
		m_password = password;
	}
	
	/// <summary>
	/// Sets the account and platform key. PrassOnLogin sends the key only in the LoginMode.Weibo
	/// and LoginMode.Qzone cases.
	/// </summary>
	public void SetAccountAndPlatKey(string account, string platKey)
	{
		m_account = account;
		m_platKey = platKey;
	}
	
	/// <summary>
	/// Stores the mac code and switches to guest login, so in Predefined mode PrassOnLogin sends
	/// the mac-code login. SetANIsGuest(false) afterwards goes back to the account login, which
	/// still sends this mac code.
	/// </summary>
	public void SetANMac_Code(string maccode)
	{
		m_mac_code = maccode;
		m_isguest_login = true;
	}
	
	public void SetANIsGuest(bool isguest)
	{
		m_isguest_login = isguest;
	}

	/// <summary>
	/// Public pass-through to the base class Update.
	/// </summary>
	public void update()
	{
		Update();
	}
	
	/// <summary>
	/// Public entry for CheckConnect. The false-interrupt wait state is reported only when this is
	/// called, so it must be polled for OnConnectFail's flag to have an effect.
	/// </summary>
	public void checkUpdate()
	{
		CheckConnect();
	}

	//发送密码登陆
	public void PrassOnLogin()
	{
		// Builds the login for the current DogsGameDefines.loginMode, wraps it as the payload of
		// C2PS_CommunitToServer and sends it on m_asSid. OnConnect runs it once the entry-server
		// link (refId 1) is up with m_NetConnectFor 0, so m_asSid already points at that link.
		byte[] msgarr = new byte[100];

		switch (DogsGameDefines.loginMode)
		{
		case DogsGameDefines.LoginMode.Predefined:
				// A guest login sends only the mac code and the device flag. The account login
				// also sends the mac code, an empty platform key and mode 0.
				if (m_isguest_login)
				{
					msgarr = protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserLoginWithMacCode(m_mac_code, DogsGameDefines.IsIOSDevice);
				}
				else
				{
					msgarr = protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserLogin(m_account, m_password, m_mac_code, string.Empty, 0, DogsGameDefines.IsIOSDevice);
				}
				break;
		// LoginMode.Weibo and LoginMode.Qzone build the same message: account, password, an empty
		// mac code, the platform key and the mode's byte value.
		case DogsGameDefines.LoginMode.Weibo:
			msgarr = protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserLogin(m_account, m_password, string.Empty, m_platKey, (byte)DogsGameDefines.loginMode, DogsGameDefines.IsIOSDevice);
			break;
		case DogsGameDefines.LoginMode.Qzone:
			msgarr = protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserLogin(m_account, m_password, string.Empty, m_platKey, (byte)DogsGameDefines.loginMode, DogsGameDefines.IsIOSDevice);
			break;
		// Any other mode leaves msgarr as the initial 100 zero bytes, and that buffer is still
		// wrapped and sent below.
		default:
				break;
		}
		// The login is not sent raw. It is converted into a PtByteList and carried inside
		// C2PS_CommunitToServer with first argument 1, the same wrapping that CreateUserAccount
		// and IChangeUserPw use; most other requests are sent as built.
		PtByteList msg = new PtByteList();			
		Debuger.Log("msgarr" + msgarr);
		ConvertByteArr2PtByteListForProtocol(msgarr, msg);
		SendMsg(m_asSid, protocol.ServerCommunit_PS6C.ClientCallback.SendCallback.C2PS_CommunitToServer(1, msg), false, false);
	}
	//发送断线重连
	public void SendReconnUseXcode()
    {
		// Asks the entry server to resume the session after a drop. It sends the logged-in UserID,
		// the code from On_PS2C_SendReconnXcode and the last server message number seen. MsgID
		// only feeds the log line; the same value 1951 is passed to ResendSendedMsg when the
		// reconnect succeeds.
		String LogInfo = "SendReconnUseXcode msgid=";
		short MsgID = 1951;

		Debuger.Log(LogInfo + MsgID);

		// Needs GameData.instance.AccountInfo from a prior successful login. OnClose takes the
		// reconnect path only when that UserID is above 0.
		int userid = GameData.instance.AccountInfo.UserID;
		byte[] ReConnectMsg = protocol.ServerCommunit_PS6C.ClientCallback.SendCallback.C2PS_ReconnUseXcode(userid, m_ServerXCode, m_LastSvrMsgNo);
		SendMsg(m_asSid, ReConnectMsg, false);
	}
	
	//检查断线检测
	private void CheckConnect()
	{
		// Reports the wait state once per failed reconnect. Both flags must be set: OnClose arms
		// the first and a failed refId 1 connect sets the second. They are cleared right after the
		// call, so later polls do nothing until the next failure.
		if (StartCheckFalseInterrupt && FalseInterrutpCheck)
		{
			newGameMain.instance.NetworkInterruptForWaite();
			StartCheckFalseInterrupt = false;
			FalseInterrutpCheck = false;
		}
	}
	//连接成功
	public override void OnConnect(int sid, int refId)
	{
		// Any successful connect marks the network as connected and disarms the false-interrupt
		// check before the refId decides the next hop.
		m_NetConnect = true;
		StartCheckFalseInterrupt = false;
		FalseInterrutpCheck = false;
		// First policy hop. The 843 session is remembered, and the chain continues to the agent at
		// the same address on DogsGameDefines.LAST_GAME_PORT with refId 0.
		if (refId == 843)
		{
			Debuger.Log("OnConnect : RefId = " + refId + ", Sid = " + sid);
			m_843Sid = sid;
			Debuger.Log("NextConnect : IP = " + m_pasAddr + ", Port = " + DogsGameDefines.LAST_GAME_PORT);
			ConnectAgent(m_pasAddr, DogsGameDefines.LAST_GAME_PORT, 0);
		}
		else if (refId == 0)
		{
			// The agent link is up. It becomes m_asSid, the entry-server request is sent on it,
			// and then the policy link is closed and forgotten.
			Debuger.Log("OnConnect : RefId = " + refId + ", Sid = " + sid);
			netstate = NetState.Connect;
			m_asSid = sid; 
			// The reply, On_PAS2C_AllocEntryPSResult, closes this agent link again and starts the
			// entry-server hop.
			SendMsg(m_asSid, protocol.ServerCommunit_PS6C.ClientCallback.SendCallback.C2PAS_AllocEntryPS(), false);
			if (m_843Sid >= 0)
			{
				CloseLink(m_843Sid);
				m_843Sid = -1;
			}
		}
		//连接游戏端并自动
		else if (refId == 1843)
		{
			// Second policy hop, opened by ConnectPolicy(addr, 1843) from AllocEntryPSResult. The
			// chain continues to the entry server stored in m_psAddr/m_psPort with refId 1.
			Debuger.Log("OnConnect : RefId = " + refId + ", Sid = " + sid);
			m_843Sid = sid;
			Debuger.Log("NextConnect : IP = " + m_psAddr + ", Port = " + m_psPort);
			ConnectAgent(m_psAddr, m_psPort, 1);
		}
		else if (refId == 1)
		{
			// The entry-server link is up and m_asSid now points to it, so the login, registration
			// or reconnect request chosen by m_NetConnectFor goes out on this link.
			Debuger.Log("OnConnect : RefId = " + refId + ", Sid = " + sid + ", NetConnectFor = " + m_NetConnectFor);
			netstate = NetState.Connect;
			m_asSid = sid;
			if (m_NetConnectFor == 0)
			{
				PrassOnLogin();
			}
			else if (m_NetConnectFor == 1)
			{
				CreateUserAccount();
			}
			else if (m_NetConnectFor == 2)
			{
				SendReconnUseXcode();
			}
			
			// Closing the 843 link here covers the 1843 hop. When OnClose connected refId 1
			// directly there may be no policy link, and the >= 0 check then skips the close.
			if (m_843Sid >= 0)
			{
  				CloseLink(m_843Sid);
  				m_843Sid = -1;
			}
		}
	}
	
	public override void OnConnectFail(int refId, string reason)
	{
		// A failed refId 1 connect during a reconnect (m_NetConnectFor 2) is kept for a retry
		// rather than treated as a drop. Every other failure, including those of the policy and
		// agent hops, marks the network as interrupted.
		Debuger.Log("OnConnectFail : RefId = " + refId + ", Reason = " + reason +" ,m_NetConnectFor = "+m_NetConnectFor );
		if(refId == 1 && m_NetConnectFor == 2)
        {
         	// This counts as a false interrupt only when OnClose armed the check; CheckConnect
         	// then reports the wait state on its next poll.
         	if (StartCheckFalseInterrupt) { FalseInterrutpCheck = true; }
            // Raised so a caller can retry later through SleepToConnectAgent; nothing in this
            // class lowers it again.
            SleepToConnectFlag = true;
        }
		else
        {
			// StartNIState is dropped and isNetWorkInterrupt raised; netstate and m_stopReason
			// record the failure for readers outside this method.
			StartNIState = false;
       	    isNetWorkInterrupt=true;
            netstate = NetState.DisConnect;
		    m_stopReason = "OnConnectFail";
        }
	}
	public bool SleepToConnectFlag=false;
	/// <summary>
	/// Retries the entry-server connect with refId 1 using the stored m_psAddr/m_psPort.
	/// m_NetConnectFor is left as it is, so after a failed reconnect OnConnect sends the reconnect
	/// request again.
	/// </summary>
	public void  SleepToConnectAgent()
    {
		ConnectAgent(m_psAddr, m_psPort, 1);
	}
	//收到信息
	public override void OnReceive(int sid, byte[] data)
	{
		// Every raw packet goes to the server-communication parser with this object as receiver,
		// and that parser calls the On_PS2C_ and On_PAS2C_ handlers here. Whether it recognised
		// the packet is not acted on.
		bool isDone = protocol.ServerCommunit_PS6C.ClientRequest.ReceiveRequest.Parse(this, data, sid);
		if (!isDone)
		{
			isDone = true;
		}
	}
	
	public override void OnClose(int sessionid, string reason)
	{
		// Decides what a closed session means. The policy link just forgets its id, and an
		// unexpected close of m_asSid starts either a reconnect or a fresh login. Closes of any
		// other session are only logged.
		Debuger.Log("OnClose : Sid = " + sessionid + ", Reason = " + reason);
		//关闭SID为843
		if (m_843Sid == sessionid)
		{
			m_843Sid = -1;
		}
		//AS被关闭的情况
		else if (sessionid == m_asSid && !reason.EndsWith("CloseLink"))
		{
			// Reasons ending in "CloseLink" are excluded by the condition above, so a close that
			// carries that suffix never triggers a reconnect.
			netstate = NetState.DisConnect;
			// A reconnect needs both a reconnect code and a logged-in user with UserID above 0.
			// For example, after login and On_PS2C_SendReconnXcode a dropped link comes here with
			// m_NetConnectFor 2, and OnConnect for refId 1 then sends SendReconnUseXcode.
			if (m_ServerXCode != string.Empty && GameData.instance.AccountInfo.UserID > 0)
			{
				// Arming StartCheckFalseInterrupt with FalseInterrutpCheck false means the wait
				// state appears only if this reconnect fails. m_asSid is cleared before
				// ConnectAgent so that ConnectAgent does not try to close the dead session again.
				StartCheckFalseInterrupt = true;
				FalseInterrutpCheck = false;
				m_NetConnect = false;
				m_NetConnectFor = 2;
				m_asSid = -1;
				ConnectAgent(m_psAddr, m_psPort, 1);
			}
			else
			{
				// Without a code the whole chain restarts at the agent with refId 0, and
				// m_NetConnectFor 0 makes the final refId 1 hop send the password login again.
				m_NetConnectFor = 0;
				m_asSid = -1;
				ConnectAgent(m_pasAddr, m_pasPort, 0);
			}
		}
	}
	
	//SEND PS5C_PINGCNT PING服务器
	public void PingToServer()
	{
		// Sends an active ping on m_asSid. On_PS2C_ActivePingCntTimeOut answers the server with
		// the same message.
		Debuger.Log("PingToServer.............");
		byte[] msg = protocol.ServerCommunit_PS6C.ClientCallback.SendCallback.C2PS_ActivePingCnt();
		SendMsg(m_asSid, msg, false);
	}	
	
	///////////////以下为协议相关
	
	public void On_PS2C_CommunitToClient(short svrtype,long svrmsgno, PtByteList msgdata, int sessionID)
	{
		// Entry point for every module message. The server message number is recorded first, even
		// for payloads that are then dropped, so SendReconnUseXcode always reports the latest one
		// received.
		m_LastSvrMsgNo = svrmsgno;
		// Payloads of two bytes or fewer are ignored; only longer ones are converted back to a
		// byte array and parsed.
		if (msgdata.Count>2)
		{
			//两个byte一组。第一个表示ModuleID，第二个表示MsgID
			byte[] msgarr = ConvertPtByteList2ArrForProtocol(msgdata);

			// Parsers are tried in this fixed order, and the first one to accept the bytes ends
			// the chain. Login, mall and search messages come back to this object; the others go
			// to their module singletons, which must exist by then. A payload that no parser
			// accepts is dropped without notice.
			bool bret = protocol.UserLoginProto.ClientRequest.ReceiveRequest.Parse(this, msgarr, sessionID);
			if (!bret) {bret = protocol.FriendProto.ClientRequest.ReceiveRequest.Parse(NetFriend.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.BehaviorProto.ClientRequest.ReceiveRequest.Parse(NetBehavior.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.UpdateProto.ClientRequest.ReceiveRequest.Parse(NetUpdate.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.InteractionProto.ClientRequest.ReceiveRequest.Parse(NetInteraction.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.MallProto.ClientRequest.ReceiveRequest.Parse(this,msgarr, sessionID);}
			if (!bret) {bret = protocol.StreetProto.ClientRequest.ReceiveRequest.Parse(NetStreet.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.VisitedLogProto.ClientRequest.ReceiveRequest.Parse(NetVisitedLog.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.GameLogProto.ClientRequest.ReceiveRequest.Parse(NetGameLog.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.BroadProto.ClientRequest.ReceiveRequest.Parse(NetBroad.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.RankProto.ClientRequest.ReceiveRequest.Parse(NetRank.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.PremierProto.ClientRequest.ReceiveRequest.Parse(NetPremier.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.TaskProto.ClientRequest.ReceiveRequest.Parse(NetTask.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.GatherProto.ClientRequest.ReceiveRequest.Parse(NetGather.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.MailProto.ClientRequest.ReceiveRequest.Parse(NetMail.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.PhotoProto.ClientRequest.ReceiveRequest.Parse(NetPhoto.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.SearchProto.ClientRequest.ReceiveRequest.Parse(this, msgarr, sessionID);}
			if (!bret) {bret = protocol.ToyGameProto.ClientRequest.ReceiveRequest.Parse(NetToyGame.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.ChatProto.ClientRequest.ReceiveRequest.Parse(NetChat.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.MarryProto.ClientRequest.ReceiveRequest.Parse(NetMarry.instance, msgarr, sessionID);}
			if (!bret) {bret = protocol.AdProto.ClientRequest.ReceiveRequest.Parse(NetAd.instance, msgarr, sessionID);}
            if (!bret) { bret = protocol.GuildProto.ClientRequest.ReceiveRequest.Parse(NetGuild.instance, msgarr, sessionID); }

            if (!bret) { bret = protocol.QzoneProto.ClientRequest.ReceiveRequest.Parse(NetQzone.instance, msgarr, sessionID); }

			if (!bret) {bret = true;}
		}
		else
		{
			bool bret = false;
		}			
	}
	
	public void On_PS2C_ActivePingCntTimeOut(int sessionID)
	{
		Debuger.Log("On_PS2C_ActivePingCntTimeOut");
		// Replies on the session the server used, not on m_asSid.
		SendMsg(sessionID, protocol.ServerCommunit_PS6C.ClientCallback.SendCallback.C2PS_ActivePingCnt(), false);
	}	

	public void On_PS2C_SendReconnXcode(string xcode, int sessionID)
	{
		Debuger.Log("On_PS2C_SendReconnXcode ");
		// Storing a non-empty code enables the reconnect path in OnClose. The login UI's timer is
		// reset if that screen is open.
		m_ServerXCode = xcode;
		//登陆界面显示信息
		if (UILogin.instance != null)
		{
			UILogin.instance.ResetLogInTime();
		}
	}
	
	public void On_PS2C_ReconnUseXcodeOK(int userid, string xcode, long lastsvrmsgno, long lastcntmsgno, int sessionID)
	{
		Debuger.Log("On_PS2C_ReconnUseXcodeOK : lastsvrmsgno=" + lastsvrmsgno + ", lastcntmsgno=" + lastcntmsgno);
		// The client message number reported by the server and the id 1951 (the value
		// SendReconnUseXcode logs) go to the base ResendSendedMsg on this session. The interrupt
		// UI is closed only after that.
		ResendSendedMsg(sessionID, lastcntmsgno, 1951);
		//断线恢复后读条退出来的状态
		if (newGameMain.instance != null)
		{
			newGameMain.instance.NetworkInterruptForConnect();
		}
		m_NetConnect = true;
	}
	
	public void On_PS2C_ReconnUseXcodeFail(PtKeyValueInfo errinfo, int userid, string xcode, long lastsvrmsgno, int sessionID)
	{
		Debuger.Log("On_PS2C_ReconnUseXcodeFail : ");
		// A failed reconnect wipes the session state. The code and message number are cleared, so
		// a later OnClose cannot take the reconnect path; the session is closed with reason
		// "ReconnUseXcodeFail" and m_asSid is cleared.
		if (newGameMain.instance != null)
		{
			newGameMain.instance.NetworkInterruptForWaite();
			newGameMain.instance.NetworkInterruptForReStart();
		}
		m_NetConnect = false;
		m_ServerXCode = string.Empty;
		m_LastSvrMsgNo = 0;
		CloseLink(sessionID, "ReconnUseXcodeFail");
		netstate = NetState.DisConnect;
		m_asSid = -1;
	}
	

	public void On_PAS2C_GetVersionResult(string currver, int sessionID)
	{
	}
		
	public void On_PAS2C_AllocEntryPSResult(string psName, string addr, short port, string currver, int sessionID)
	{
		// The agent answers with the entry server. The agent link is closed and m_asSid cleared
		// before anything else, so nothing more is sent on it.
		Debuger.Log("OnAllocEntryPSResult : Addr = " + addr + ", Port = " + port + ", current version : " + currver);
		CloseLink(sessionID, "ReconnUseXcodeFail");
		netstate = NetState.DisConnect;
		m_asSid = -1;
		m_psAddr = addr;
		m_psPort = port;

		// isUpdate becomes true when the server version has a different number of dot-separated
		// parts than "1.5.2", or when its first differing part is larger. "1.6.0" sets it (5 < 6);
		// "1.4.9" stops the loop without setting it; "1.5" sets it (two parts); "1.5.2" leaves it
		// false. A non-numeric part makes int.Parse throw a FormatException.
		bool isUpdate = false;
		char[] separater = { '.' };
		string[] currverArray =  currver.Split(separater);
		string[] lastverArray = "1.5.2".Split(separater);

		if (currverArray.Length != lastverArray.Length) {
			isUpdate = true;		
		} else {
			for (int i = 0; i < currverArray.Length; i++) {
				int lastver = int.Parse(lastverArray[i]);
				int curver = int.Parse(currverArray[i]);
				if (lastver != curver) {
					if (lastver < curver) {
						isUpdate = true;
					}

					break;
				}
			}
		}

		// An update only notifies the login UI, if it is open, and ends the chain there. Otherwise
		// the second policy hop (refId 1843) leads on to the entry server.
		if (isUpdate) {
			if (UILogin.instance != null) 
			{
				UILogin.instance.UpdateVersion(currver);
			}
		}
		else
		{
			// addr is used for the policy hop, while OnConnect's 1843 branch connects to m_psAddr,
			// which was set from the same addr above.
			ConnectPolicy(addr, 1843);
		}
	}
	
	public void On_PAS2C_NotifyGameZoneInfo(string gameID, string zoneID, int sessionID)
	{
		Dog_gameID = gameID;
		Dog_zoneID = zoneID;
	}

	public void On_PAS2C_GetMonitorInfoResult(string svrtime, PtServerInfoList svrlist, int sessionID)
	{
		Debuger.Log("On_PAS2C_GetMonitorInfoResult");
		
	}
	
	//-----------------------------USER---------------------//
	//////用于帐号注册

	private string Regi_Account = string.Empty;
	private string Regi_Password = string.Empty;
	private string Regi_InviteCode = string.Empty;

	/// <summary>
	/// Holds the registration data that CreateUserAccount sends when OnConnect runs with
	/// m_NetConnectFor 1, so it must be set before that connect starts.
	/// </summary>
	public void SetUserAccount(string account, string password, string invitecode)
	{
		Regi_Account = account;
		Regi_Password = password;
		Regi_InviteCode = invitecode;
	}

	public void CreateUserAccount()
	{
		// Sends the stored account and password with an empty third argument and the device flag.
		// Like the login, it is wrapped in C2PS_CommunitToServer(1, ...).
		byte[] msgarr = protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserRegAccount(Regi_Account, Regi_Password, string.Empty, DogsGameDefines.IsIOSDevice);
		PtByteList msg = new PtByteList();			
		ConvertByteArr2PtByteListForProtocol(msgarr, msg);
		SendMsg(m_asSid, protocol.ServerCommunit_PS6C.ClientCallback.SendCallback.C2PS_CommunitToServer(1, msg), false, false);
	}

	public void IChangeUserPw(string oldpw, string newpw)
	{
		// Uses the same wrapping as the login. The reply comes back through the login parser as
		// On_AS2C_UserChangePassOK or On_AS2C_UserChangePassFail.
		byte[] msgarr = protocol.UserLoginProto.ClientCallback.SendCallback.C2AS_UserChangePass(oldpw, newpw);
		PtByteList msg = new PtByteList();			
		ConvertByteArr2PtByteListForProtocol(msgarr, msg);
		SendMsg(m_asSid, protocol.ServerCommunit_PS6C.ClientCallback.SendCallback.C2PS_CommunitToServer(1, msg), false, false);
	}

	//登陆用帐户号
	public void On_AS2C_UserRegAccountFail(PtKeyValueInfo errinfo, string loginName, string password, string email, byte devicetype, int sessionID)
	{
		Debuger.Log("On_AS2C_UserRegAccountFail");
		// ServerLanguageInfoConfig.ParseInfo turns the server's error value into display text
		// before it reaches the UI; most failure handlers below do the same.
		NetControl.instance.CreateRoleFail(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
	}
	public void On_AS2C_UserRegAccountOK(int userid, string loginName, int sessionID)
	{
		Debuger.Log("On_AS2C_UserRegAccountOK");
		NetControl.instance.ReturnInformation(true, DogsGameDefines.Creat_Accont_Sucess_SHOW_Text);
		if (UILogin.instance != null) UILogin.instance.RegisterSucessUpdate();
	}
	
	public void On_AS2C_UserChangePassFail(PtKeyValueInfo errinfo, string oldpassword, string newpassword, int sessionID)
	{
		Debuger.Log("On_AS2C_UserChangePassFail" + ServerLanguageInfoConfig.ParseInfo(errinfo.Value));

	}
	
	public void On_AS2C_UserChangePassOK(string oldpassword, string newpassword, int sessionID)
	{
		Debuger.Log("On_AS2C_UserChangePassOK");
		// All stored copies of the password are updated only inside this check, so they stay
		// unchanged when UIHouse.instance is null.
		if (UIHouse.instance != null)
		{
            UIHouse.instance.ExceptionWindowShow(DogsGameDefines.ChangeRoleInfoText, false);
			GameData.instance.SetLastSucessAccount(GameData.instance.LastSucuessAccount, newpassword);
			GameData.instance.m_Password = newpassword;
			NetControl.instance.netbase.m_password = newpassword;
			GameData.instance.CurPW = newpassword;
		}
	}

	public void On_AS2C_UserLoginFail(PtKeyValueInfo errinfo, string loginName, string password, string currMacCode, string platKey, byte loginMode, byte devicetype, int sessionID)
	{
		Debuger.Log("On_AS2C_UserLoginFail");
		// On a failed login the error is shown, the login screen is reset if it is open, and the
		// saved last-account data is cleared.
		NetControl.instance.ReturnInformation(false, ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        if (UILogin.instance != null) 
		{
			UILogin.instance.LoginFailUpdate();
		}
		GameData.instance.ClearLaseAccounInfo();
		
	}
	
	public void On_AS2C_UserLoginOK(PtCntUserInfo userinfo, string svrtime, int sessionID)
	{
		Debuger.Log("On_AS2C_UserLoginOK");
		GameData.instance.SetBindAcc(userinfo.LoginName);

		if (UILogin.instance != null)
		{
                UILogin.instance.StartLogInTimer();
                UILogin.instance.LoginSucessUpdate(false);
		}
		// AccountInfo set here is what OnClose and SendReconnUseXcode later read for the UserID,
		// and BeginStartCheckNI starts NetControl's interrupt check for the loading that follows.
		GameData.instance.LastSucessID = userinfo.UserID;
		GameTimeManager.instance.SetServerTime(svrtime, this);
		GameData.instance.AccountInfo = userinfo;
		NetControl.instance.BeginStartCheckNI();
        // The dog mall request goes out at once on the same m_asSid; its result fills GameData
        // through On_LS2C_OpenDogMallResult.
        OpenDogMall();
	}

	public void On_AS2C_UserLoginWithMacCodeFail( PtKeyValueInfo errinfo, string macCode, byte devicetype, int sessionID )
	{		
		NetControl.instance.ReturnInformation(false, ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
	}
	
	public void On_AS2C_UserLoginWithMacCodeOK( PtCntUserInfo userinfo,string svrtime, int sessionID )
	{
		Debuger.Log("On_AS2C_UserLoginWithMacCodeOK");
		// Guest accounts whose login name contains ".Mac" are not recorded as bound accounts. The
		// rest matches the password login, except that the UI is told this was a guest login and
		// the login timer is not started.
		if (!userinfo.LoginName.Contains(".Mac"))
		{
			GameData.instance.SetBindAcc(userinfo.LoginName);
		}
        if (UILogin.instance != null) UILogin.instance.LoginSucessUpdate(true);

		GameData.instance.LastSucessID = userinfo.UserID;
		GameTimeManager.instance.SetServerTime(svrtime, this);
		GameData.instance.AccountInfo = userinfo;
		NetControl.instance.BeginStartCheckNI();
        OpenDogMall();
	}	

	//-----------------------------LS---------------------//
	public void On_LS2C_UserEnterGameFail(PtKeyValueInfo errinfo, int sessionID)
	{
		Debuger.Log("On_LS2C_UserEnterGameFail");
        // Entering the game failed, so the entry-server link is opened again with refId 1. Since
        // m_NetConnectFor is unchanged, OnConnect sends the same request again.
        ConnectAgent(m_psAddr, m_psPort, 1);
    }
	
	public void On_AS2C_UserNeedCreateRole(int sessionID)
	{
		// The account has no role yet. The kennel scene is opened with choosedog set, and the
		// interrupt check that started at login is ended.
		if (LoadingLevelControl.instance != null)
		{
			LoadingLevelControl.instance.StartToLoading();
		}
		Debuger.Log("On_AS2C_UserNeedCreateRole");
		GameData.instance.choosedog = true;
		if (newGameMain.instance != null)
		{
			newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEKENNEL);
		}	
		NetControl.instance.EndStartCheckNI();
	}

	public void On_LS2C_UserEnterGameOK_Send1(int loadguid, PtCntUserRoleInfo userrole, PtCntUserSelfInfo userself, int sessionID)
	{
        Debuger.Log("On_LS2C_UserEnterGameOK_Send1");
        // First packet of the enter-game stream: the role and self info replace what GameData
        // held. Each packet of the stream resets the login UI's timer while data keeps arriving.
        if (UILogin.instance != null)
        {
            UILogin.instance.ResetLogInTime();
			UILogin.instance.IncreaseMessageCount();
        }
        NetControl.instance.EndStartCheckNI();
		GameData.instance.SetUserRoleList(userrole);
		GameData.instance.SetUserSelfInfo(userself);
	}
	
	public void On_LS2C_UserEnterGameOK_Send2(int loadguid, byte orderid, PtCntUserGoodsList goodsbag, int sessionID)
	{
		Debuger.Log("On_LS2C_UserEnterGameOK_Send2");
        if (UILogin.instance != null)
        {
            UILogin.instance.ResetLogInTime();
        }
        
        // Batches carry an orderid. Only orderid 0 clears the bag before SetUserGoodsBag receives
        // the batch, so later batches of the same stream do not wipe earlier ones.
        if ( orderid == 0 )
		{
			GameData.instance.RoleInfo.GoodsBag.Clear();
		}
		GameData.instance.SetUserGoodsBag(goodsbag);		
	}
	
	public void On_LS2C_UserEnterGameOK_Send5(int loadguid, byte orderid, PtCntUserGatherList gatherlist, int sessionID)
	{
		Debuger.Log("On_LS2C_UserEnterGameOK_Send5");
        if (UILogin.instance != null)
        {
            UILogin.instance.ResetLogInTime();
        }
        // The gather list follows the same orderid rule.
        if ( orderid == 0 )
		{
			GameData.instance.RoleInfo.GatherList.Clear();
		}
		GameData.instance.SerUserGatherList(gatherlist);
	}
	
	public void On_LS2C_UserEnterGameOK_Send6(int loadguid, byte orderid, PtCntUserDogList doglist, int sessionID)
	{
		Debuger.Log("On_LS2C_UserEnterGameOK_Send6");
        if (UILogin.instance != null)
        {
            UILogin.instance.IncreaseMessageCount();
            UILogin.instance.ResetLogInTime();
        }
        // The dog list follows the same orderid rule. This packet also counts toward the login
        // UI's message count, as Send1 does.
        if ( orderid == 0 )
		{
			GameData.instance.RoleInfo.DogList.Clear();
		}
		GameData.instance.SetUserDogList(doglist);
	}
	
	public void On_LS2C_UserEnterGameOK_Send7(int loadguid, byte orderid, PtCntUserAddBuffList addbufflist, int sessionID)
	{
		Debuger.Log("On_LS2C_UserEnterGameOK_Send7");
        if (UILogin.instance != null)
        {
            UILogin.instance.ResetLogInTime();
        }
        // The buff list is replaced wholesale; there is no orderid clearing for it.
        GameData.instance.RoleInfo.AddBuffList = addbufflist;
	}

	public void On_LS2C_UserEnterGameOK_SendOver(int loadguid, int cashbuygoldtimes, int encryptKey, int sessionID)
	{
		Debuger.Log("On_LS2C_UserEnterGameOK_SendOver");
		// End of the enter-game stream. The protocol order restarts at 0, and the key used by
		// GetProtocolIDEncryptDta is stored before anything else runs.
		ResetProtocolOrder();
		GameData.instance.UserEncryptKey = encryptKey;
		if (EnterGameOKEvent != null)
		{
			EnterGameOKEvent();
		}
		// If the login UI is open and reports that the expected packets did not all arrive, the
		// login is reported as an error and nothing below runs: no loading, malls, scene change or
		// chat manager.
		if (UILogin.instance != null && !UILogin.instance.ReceiveMessage())
		{
			UILogin.instance.LoginError();
			return;
		}
		LoadingLevelControl.instance.StartToLoading();
		// Any recorded cash-for-gold purchase clears NeverExChangeGoldFlag; a count of 0 leaves
		// the flag as it was.
		if (cashbuygoldtimes>0)
		{
			GameData.instance.NeverExChangeGoldFlag = false;
		}

		//登入成功的商店初始化
		OpenGoodsMall(0, string.Empty);
		// Goods mall 0 with an empty view class and the pattern mall are requested right away;
		// their results fill GameData through the mall handlers.
		OpenPatternMall();
		// An empty dog list sends the player to the kennel to choose a dog. A non-empty list, or a
		// null one, leads to the house scene.
		if (GameData.instance.RoleInfo.DogList != null && GameData.instance.RoleInfo.DogList.Count == 0)
		{
			GameData.instance.choosedog = true;
			newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEKENNEL);
		}
		else
		{
			GameData.instance.choosedog = false;
			newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
			GameData.instance.Issound = GameData.instance.Issound;
			GameData.instance.Ismusic = GameData.instance.Ismusic;
		}
		//以下步骤让聊天的服务管理器初始化
		NetControl.instance.gameObject.AddComponent<ChatManager>();
		Debuger.Log("On_LS2C_UserEnterGameOK_SendOver______Over");
		if (GameData.instance.RoleInfo.DogList != null)
		{
			// For each dog with MarryState 3 and Gender 1, the mate's dog info is requested with
			// forwhat "GetFetationHealth". The cast requires every list entry to be a
			// PtCntUserDogInfo.
			foreach (var dog in GameData.instance.RoleInfo.DogList)
			{
				PtCntUserDogInfo Dog = (PtCntUserDogInfo)dog;
				if ( Dog.MarryState == 3 && Dog.Gender == 1 )
				{
					NetControl.instance.netbase.GetOthersDogInfo(Dog.MateUserID,Dog.MateUserDogID,"GetFetationHealth");		
				}
			}
		}
	}
	
	public void On_S2C_WillDisconnect(byte reason,string remark,int sessionID)
	{
		Debuger.Log("On_AS2C_WillDisconnect  " + remark);
		// Every call records the stop reason; only reason 4 also shows the logged-out note.
		m_stopReason = "On_AS2C_WillDisconnect";
	    if (MyExceptionManager.instance != null && reason == 4)
		{
		    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.BeingLogOutNote);
		}
	}
	//创建帐号反馈
	public void On_LS2C_UserCreateRoleFail(PtKeyValueInfo errinfo, PtUserRoleCreateInfo rolecreate, int sessionID)
	{
		Debuger.Log("On_LS2C_UserCreateRoleFail, Err : " + errinfo.Value);
		if (UIKennel.instance != null)
		{
			// The kennel waiting overlay is closed before the parsed error is handed to
			// BuyDogFail.
			UIKennel.instance.OPCloseConectingWaiting(false,false);
		}
		UIKennel.instance.BuyDogFail(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
	}
	
	public void On_LS2C_UserCreateRoleOK_Send1(int loadguid, PtCntUserRoleInfo userrole, PtCntUserSelfInfo userself, int sessionID)
	{
		Debuger.Log("On_LS2C_UserCreateRoleOK_Send1");
		// The create-role stream replaces role data outright. Unlike the enter-game stream, Send2
		// and Send6 below overwrite the lists instead of clearing them by orderid.
		GameData.instance.RoleInfo = userrole;
		GameData.instance.RoleSelfInfo = userself;		
		if (LoadingLevelControl.instance != null)
		{
			LoadingLevelControl.instance.StartToLoading();
		}
	}

	public void On_LS2C_UserCreateRoleOK_Send2(int loadguid, byte orderid, PtCntUserGoodsList goodsbag, int sessionID)
	{
		Debuger.Log("On_LS2C_UserCreateRoleOK_Send2");
		GameData.instance.RoleInfo.GoodsBag = goodsbag;
	}
	
	public void On_LS2C_UserCreateRoleOK_Send6(int loadguid, byte orderid, PtCntUserDogList doglist, int sessionID)
	{
		Debuger.Log("On_LS2C_UserCreateRoleOK_Send6");
		GameData.instance.RoleInfo.DogList = doglist;
	}
	
	public void On_LS2C_UserCreateRoleOK_SendOver(int loadguid, int currCash, int encryptKey, int sessionID)
	{
		Debuger.Log("On_LS2C_UserCreateRoleOK_SendOver");
		// Closes the create-role stream. The key is stored, the malls are requested and the cash
		// updated, and then the first dog of the new role is bound to the scene.
		ResetProtocolOrder();
		GameData.instance.UserEncryptKey = encryptKey;
		OpenGoodsMall(0, string.Empty);
		OpenPatternMall();
		GameData.instance.AccountInfo.Cash = currCash;
		// Reads DogList[0], so the list delivered by Send6 must not be empty.
		PtCntUserDogInfo dogitem = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[0];

		// Every scene dog slot whose dog_ID is still 0 gets this user id and dog id, a new name
		// and a reset; slots that already hold a dog are skipped. If two slots are empty, both
		// receive the same dog.
		foreach (newGameMain.SceneDogs sceneDogs in newGameMain.instance.dogList)
		{
			if (sceneDogs.dog_ID != 0)
			{
				continue;
			}
			sceneDogs.user_ID = GameData.instance.RoleInfo.UserID;
			sceneDogs.dog_ID = dogitem.UserDogID;
			sceneDogs.petControl.name = "PetControl_" + GameData.instance.RoleInfo.UserID + "_" + dogitem.UserDogID;

			AllPetManager dog = (AllPetManager)sceneDogs.petModel.GetComponent<AllPetManager>();

			dog.user_id = GameData.instance.RoleInfo.UserID;
			dog.dog_id = dogitem.UserDogID;
			dog.dog_itemid = sceneDogs.dogItemID;
			dog.alteravatar.DogInfoReSet(dogitem.UserDogID, sceneDogs.dogItemID);
			newGameMain.instance.SetSelectPet(dogitem.UserDogID, GameData.instance.RoleInfo.UserID);
		}
		GameData.instance.choosedog = true;
		if (newGameMain.instance != null)
		{
			newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
		}
		NetControl.instance.gameObject.AddComponent<ChatManager>();
	}
	
	public void On_LS2C_UserHasExpiredGoods(int sessionID)
	{
	}
	public void On_LS2C_UserGoodsExpired(PtCntUserGoodsInfo expiredusergoods, int sessionID)
	{
	}
	public void On_LS2C_DogEquipExpired(int userdogid, int equipid, string uniqueid, int sessionID)
	{
	}
	public void On_LS2C_DogPatternExpired(int userdogid, int patternid, string patternpos, int sessionID)
	{
	}
	public void On_LS2C_HouseExpired(int houseid, string houseuniqueid, int sessionID)
	{
	}
	public void On_LS2C_RoomSetExpired(short roomid, int furnitureid, string uniqueid, int sessionID)
	{
	}
	public void On_LS2C_AddBuffExpired(int buffgoodsid, int targetdogid, int sessionID)
	{
	}
	
	/// <summary>
	/// A role level-up refreshes the house UI: level note, dog unlocks for the new level and
	/// cleared shop data. Nothing happens when UIHouse is not open.
	/// </summary>
	public void On_LS2C_UserRoleLevelUp(byte addlevel, byte currlevel, int currexp, int upgradeexp, int sessionID)
	{
        if (UIHouse.instance != null)
        {
			Debuger.Log("您升级了！");
			UIHouse.instance.MyLevelUpNote();
			UIHouse.instance.HasNewDogUnLock(currlevel);
			UIHouse.instance.ClearAllShopData();
        }
    }

	public void On_LS2C_UserDogLevelUp(int userdogid, byte addlevel, byte currlevel, int currexp, int upgradeexp, int sessionID)
	{
		Debuger.Log("您升级了！");
	}
	
	public void On_LS2C_HasContinousLoginAward(int continuedays, int awardcash, int awardgold, int awardgem, int awardgoodsid, int sessionID)
	{
        Debuger.Log("On_LS2C_HasContinousLoginAward");
        // Picks one item to report. Cash sets id 1 with its amount; gold sets id 2 with its amount
        // and wins when both are positive because it is checked second. Cash 0 and gold 300 give
        // (2, 300), and so do cash 50 and gold 300. If neither is positive, the server's goods id
        // is reported with count 1.
        int temNum = 1;
        if (awardcash > 0)
        {
          awardgoodsid=1;
          temNum = awardcash;
        }
        if (awardgold > 0)
        {
                awardgoodsid=2;
         temNum = awardgold;
       }
        GameData.instance.SetContinousLoginAwardDays(continuedays, awardgoodsid, temNum); 
    } 
	
	public void On_LS2C_VipChanged(byte C_Vip, int sessionID)
	{
         Debuger.Log("On_LS2C_VipChanged");
		if (GameData.instance != null)
		{
			// Only the VIP byte changes; GameData.instance.RoleInfo must already be set.
			GameData.instance.RoleInfo.C_IsVip = C_Vip;
		}
    }
	//ReconnUseXcode重连的新协议反馈
	public void On_LS2C_Reload4ReconnUseXcodeFail(PtKeyValueInfo errinfo, int sessionID)
	{		
	}
	public void On_LS2C_Reload4ReconnUseXcodeOK_Send1(int loadguid, PtCntUserRoleInfo userrole,PtCntUserSelfInfo userself, int sessionID)
	{
	}
	public void On_LS2C_Reload4ReconnUseXcodeOK_Send2(int loadguid, byte orderid,PtCntUserGoodsList goodsbag, int sessionID)
	{
	}
	public void On_LS2C_Reload4ReconnUseXcodeOK_Send5(int loadguid, byte orderid,PtCntUserGatherList gatherlist, int sessionID)
	{
	}
	public void On_LS2C_Reload4ReconnUseXcodeOK_Send6(int loadguid, byte orderid,PtCntUserDogList doglist, int sessionID)
	{
	}
	public void On_LS2C_Reload4ReconnUseXcodeOK_Send7(int loadguid, byte orderid,PtCntUserAddBuffList addbufflist, int sessionID)
	{
	}
	public void On_LS2C_Reload4ReconnUseXcodeOK_SendOver(int loadguid, int encryptKey, int sessionID)
	{
		// Of the reload stream sent after a reconnect, only the new encryption key is kept.
		GameData.instance.UserEncryptKey = encryptKey;
	}	
	
	public void CreateUserRole(string RoleName,byte Sex, string Icon, string Birthday, string RoomName, short RoomTheme, short DogID, string DogName, byte DogSex)
	{
		//建筑商家的协议管理
		if (UIKennel.instance != null)
		{
			// Shows the kennel waiting overlay, then sends the role and its first dog in one
			// PtUserRoleCreateInfo. The replies come back through the UserCreateRole handlers
			// above.
			UIKennel.instance.OPCloseConectingWaiting(true,true);
		}
		PtUserRoleCreateInfo userrolecreateinfo;
		userrolecreateinfo = new PtUserRoleCreateInfo();
		userrolecreateinfo.RoleName = RoleName;
		userrolecreateinfo.Gender = Sex;
		userrolecreateinfo.Icon = Icon;
		userrolecreateinfo.Birthday = Birthday;
		userrolecreateinfo.RoomName = RoomName;
		userrolecreateinfo.RoomTheme = RoomTheme;
		userrolecreateinfo.DogItemID = DogID;
		userrolecreateinfo.DogNickName = DogName;
		userrolecreateinfo.DogGender = DogSex;
		byte[] msg = protocol.UserLoginProto.ClientCallback.SendCallback.C2LS_UserCreateRole(userrolecreateinfo);
		SendMsg(m_asSid, msg);
	}
	//公能函数
	public int GetProtocolIDEncryptDta(int encryptKey)
	{
		// Derived check value for the cash and ad messages, computed from the UsedOrderId of
		// NetControl's NetBase. With UsedOrderId 5 and key 10: (5 % 78) * ((10 * 5) % 51) = 5 * 50
		// = 250. C# % keeps the sign of the dividend, so a negative key gives a result of 0 or
		// below. Key times id wraps around int in an unchecked context before the % 51.
		return (NetControl.instance.netbase.UsedOrderId % 78) * ((encryptKey * NetControl.instance.netbase.UsedOrderId) % 51);
	}	
	//商城函数，用于狗狗的购买与打开！！！
	public void OpenDogMall()
	{
		// Requested after every successful login; the list arrives in On_LS2C_OpenDogMallResult.
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenDogMall();
		SendMsg(m_asSid, msg);
	}
	
	public void BuyDog(int dogitemid, string dognickname, byte doggender, protocol.EnumMoneyType usemoneytpye)
	{
		//建筑商家的协议管理
		if (UIKennel.instance != null)
		{
			// The kennel overlay shown here is closed by On_LS2C_BuyDogFail when the purchase
			// fails.
			UIKennel.instance.OPCloseConectingWaiting(true,true);
		}
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_BuyDog(dogitemid, dognickname, doggender, usemoneytpye);
		SendMsg(m_asSid, msg);
	}
	
	public void OpenDogChest(int dogchestid, string uniqueid)
	{
		//建筑商家的协议管理
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true,true);
		}
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenDogChest(dogchestid, uniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void OpenGoodsMall(int mallid, string viewclass)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenGoodsMall(mallid, viewclass);
		SendMsg(m_asSid, msg);
	}
	//商店的购买商品
	public void ShopBuyGoods(int mallid, int goodsid, int buynum, protocol.EnumMoneyType usemoneytpye)
	{
		// The request is sent before the house waiting overlay is shown.
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_BuyGoods(mallid, goodsid, buynum, usemoneytpye);
		SendMsg(m_asSid, msg);
		//建筑商家的协议管理
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true,true);
		}
	}
	
	public void BuyDogBones(int userdogid, int buynum, string buyfor)
	{
		// Bones purchase; On_LS2C_BuyDogBonesOK closes the waiting overlay shown below.
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_BuyDogBones(userdogid, buynum, buyfor);
		SendMsg(m_asSid, msg);
		//建筑商家的协议管理
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true,true);
		}
	}
	
	public void AccelerateGoldBag()
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_GoldBagAccelerate();
		SendMsg(m_asSid, msg);
	}
	
	public void UseRobProtectCard(int goodsid, string uniqueid)
	{
		Debuger.Log("!!!!");
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_UseRobProtectCard(goodsid, uniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void UseTempDiscountCard(int goodsid, string uniqueid)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_UseTempDiscountCard(goodsid, uniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void FreshCowry(int groupID, byte canUseCash)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_FreshCowry(groupID, canUseCash);
		SendMsg(m_asSid, msg);
	}
	
	public void LotteryUseGuildScore(int groupID)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_LotteryUseGuildScore(groupID);
		SendMsg(m_asSid, msg);
	}
	
	public void GetUndrawedCardCount(int groupID)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_GetUndrawedCardCount(groupID);
		SendMsg(m_asSid, msg);
	}

	public void ConvertCard(int groupID)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_ConvertCard(groupID);
		SendMsg(m_asSid, msg);
	}	
	
	public void GetActivityList(byte activityType)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_GetActivityList(activityType);
		SendMsg(m_asSid, msg);
	}
	
	public void TakeGodOfWealthAward(int activityID, int inputCash)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_TakeGodOfWealthAward(activityID, inputCash);
		SendMsg(m_asSid, msg);
	}

	public void TakeActivityAward(byte activityType, int activityID)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_TakeActivityAward(activityType, activityID);
		SendMsg(m_asSid, msg);
	}
	
	
	public void TakeBenefit(int activityID)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_TakeDayPresent4ChargeAward(activityID);
		SendMsg(m_asSid, msg);
	}
	
	public void SignIn()
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_SignIn();
		SendMsg(m_asSid, msg);
	}
	
	public void GetSignInInfo()
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_QuerySignInTimes();
		SendMsg(m_asSid, msg);
	}
	
	public void DogQualityUpCardMix(int userdogid, int targetCardGoodsID, PtIntKeyValueList selectCardList)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_DogQualityUpCardMix(userdogid, targetCardGoodsID, selectCardList);
		SendMsg(m_asSid, msg);
	}
	
	public void OpenChest(int chestid, string uniqueid)
	{
		// Both On_LS2C_OpenChestOK and On_LS2C_OpenChestFail close the waiting overlay shown
		// below.
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenChest(chestid, uniqueid);
		SendMsg(m_asSid, msg);
		//建筑商家的协议管理
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true,true);
		}
	}
	
	public void OpenGoodsSet(int goodssetid, string uniqueid)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenGoodsSet(goodssetid, uniqueid);
		SendMsg(m_asSid, msg);
		//建筑商家的协议管理
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true,true);
		}
	}
	
	public void RecoveryGoods(int goodsid, string uniqueid, int backnum)
	{
		Debuger.Log(uniqueid + "RecoveryGoods" + goodsid);
		// On_LS2C_RecoveryGoodsOK closes the overlay and consumes the sold goods in the house UI.
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_RecoveryGoods(goodsid, uniqueid, backnum);
		SendMsg(m_asSid, msg);
		//建筑商家的协议管理
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true,true);
		}
   	 }
    
    	public void RenewGoods(int goodsid, string uniqueid)
	{
		Debuger.Log(uniqueid + "RenewGoods" + goodsid);
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_RenewGoods(goodsid, uniqueid);
		SendMsg(m_asSid, msg);
		//建筑商家的协议管理
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true,true);
		}
   	 }

	public void GoodsExchange(int targetgoodsid, byte exchangeway, int usedcash)
	{
		Debuger.Log("GoodsExchange");
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_GoodsExchange(targetgoodsid, exchangeway, usedcash);
		SendMsg(m_asSid, msg);
		//建筑商家的协议管理
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true,true);
		}
	}
	
	public void UnlockBuyDogs(int dogid)
	{
		Debuger.Log("UnlockBuyDogs");
		// Both On_LS2C_UnlockDogsOK and On_LS2C_UnlockDogsFail close the kennel overlay shown
		// after this send.
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_UnlockDogs(dogid);
		SendMsg(m_asSid, msg);
		if (UIKennel.instance != null)
		{
			UIKennel.instance.OPCloseConectingWaiting(true,true);
		}
	}
	
	public void OpenPatternMall()
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenPatternMall();
		SendMsg(m_asSid, msg);
	}

	public void ExchangeActiveCard(string cardcode)
	{
		Debuger.Log("ExchangeActiveCard");
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_ExchangeActiveCard(cardcode);
		SendMsg(m_asSid, msg);
	}
	
	public void UnlockBuyGoods(int goodid)
	{
		Debuger.Log("UnlockBuyGoods");
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_UnlockGoods(goodid);
		SendMsg(m_asSid, msg);
		//建筑商家的协议管理
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true,true);		
		}
	}
	
	public void OpenDogShowNum(int goodid, string uniqueid)
	{
		Debuger.Log("OpenDogShowNum");
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_OpenDogShowNum(goodid, uniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void ActiveMember(int goodsid, string uniqueid)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_ActiveMember(goodsid, uniqueid);
		SendMsg(m_asSid, msg);
	}
    /// <summary>
    /// 钻石加金币
    /// </summary>
    /// <param name="goldnum"></param>
	public void CashBuyMyGold(int goldnum)
	{
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_CashBuyGold(goldnum);
		SendMsg(m_asSid, msg);
	}
	
	private bool applyluckdrawflag = false;
	public void GetLuckyDrawItemList(int groupID)
	{
		// Only one lucky-draw list request can be in flight. The flag is set here and cleared only
		// by On_LS2C_GetLuckyDrawItemListResult, so if no result arrives every later call returns
		// without sending.
		if (applyluckdrawflag)
		{
			return;
		}
		applyluckdrawflag = true;
        byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_GetLuckyDrawItemList(groupID);
		SendMsg(m_asSid, msg);
	}
	//用于摧毁宠物的时候发送
	public void DestroyMyDogs(int userdogids, byte forwhat)
	{
		Debuger.Log("DestroyMyDogs");
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_DestroyDog(userdogids, forwhat);
		SendMsg(m_asSid, msg);
	}
	
	public void QueryCntGiveCashClose() 
	{
		Debuger.Log("QueryCntGiveCashClose");
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_QueryCntGiveCashClose();
		SendMsg(m_asSid, msg);
	}

	public void QueryGoodsBuyTime(int goodsID)
	{
		Debuger.Log("QueryGoodsBuyTime");
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_QueryGoodsBuyTime(goodsID);
		SendMsg(m_asSid, msg);
	}
	public void GetPresentActivityInfo(byte activityType)
	{
		Debuger.Log("GetPresentActivityInfo activityType "+ activityType);
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_GetPresentActivityInfo(activityType);
		SendMsg(m_asSid, msg);
	}
	public void GetChargeGoalActivityList(byte activityType)
	{
		Debuger.Log("GetChargeGoalActivityList");
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_GetChargeGoalActivityList(activityType);
		SendMsg(m_asSid, msg);
		Debuger.Log("GetChargeGoalActivityList");
	}
	
	public void TakeChargeGoalActivityAward(byte activityType, int activityID)
	{
		Debuger.Log("TakeChargeGoalActivityAward");
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_TakeChargeGoalActivityAward(activityType, activityID);
		SendMsg(m_asSid, msg);
	}
    
    public void QuickFoster(byte forwhat)
    {
        Debuger.Log("QuickFoster");
        byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_QuickFoster(forwhat);
        SendMsg(m_asSid, msg);
    }
	//接收发过来的协议
	public void On_LS2C_QueryGoodsBuyTimeResult(int goodsID, string lastBuyTime, int sessionID)
	{
		Debuger.Log("On_LS2C_QueryGoodsBuyTimeResult"+lastBuyTime);

		// Query results complete the pending request in MyRequestChecker with a success flag and a
		// payload; here the payload is the last buy time string.
		MyRequestChecker.OnAnswer(true, lastBuyTime);
	}

	public void On_LS2C_QueryCntGiveCashCloseResult(byte cntGiveCashClose, int sessionID)
	{
		Debuger.Log("On_LS2C_QueryCntGiveCashCloseResult"+cntGiveCashClose);
		// Success is reported when the server's close flag is 0, with no payload.
		MyRequestChecker.OnAnswer(cntGiveCashClose == 0, null);
	}
		
	public void On_LS2C_OpenDogMallResult(PtCntDogMallList malldoglist, int sessionID)
	{
		Debuger.Log("On_LS2C_OpenDogMallResult");
		if (GameData.instance != null)
		{
			GameData.instance.SetDogMallList(malldoglist);
		}
	}

	public void On_LS2C_BuyDogFail(PtKeyValueInfo errinfo, int dogitemid, string dognickname, byte doggender, protocol.EnumMoneyType usemoneytpye, int sessionID)
	{
		// Closes the kennel overlay and hands the parsed error to NetControl's BuyDogFail.
		if (UIKennel.instance != null)
		{
			UIKennel.instance.OPCloseConectingWaiting(false, true);
		}
		
		//先运行之前的机制。
		if (NetControl.instance != null)
		{
			NetControl.instance.BuyDogFail(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		}
		Debuger.Log("On_LS2C_BuyDogFail    ");
	}
	
	public void On_LS2C_BuyDogOK(PtCntUserDogInfo userdog, string onceHasDogBreeds, byte C_HasDogTitle, byte C_TempDiscountAvailableNum, int sessionID)
	{
		if (GameData.instance != null)
		{
			// The new dog is appended to the local list, and HasBuyNewDog is raised for other code
			// to notice.
			GameData.instance.RoleInfo.DogList.Add(userdog);
			GameData.instance.HasBuyNewDog = true;
		}
		if ( UIKennel.instance != null ) { UIKennel.instance.BuyDogSuccee(userdog.UserDogID, userdog.GetTime,userdog.State); }
		//这个1表示成功玩家首次激活了这一条宠物的转生路线。
		GameData.instance.RoleInfo.OnceHasDogBreeds = onceHasDogBreeds;
		GameData.instance.RoleInfo.C_HasDogTitle = C_HasDogTitle;
		GameData.instance.RoleSelfInfo.C_TempDiscountAvailableNum = C_TempDiscountAvailableNum;
		Debuger.Log("On_LS2C_BuyDogOK");
	}
	
	public void On_LS2C_OpenDogChestFail(PtKeyValueInfo errinfo, int dogchestid, string uniqueid, int sessionID)
	{
		Debuger.Log("On_LS2C_OpenDogChestFail");
		MyRequestChecker.OnAnswer(false, null);
		if (UIHouse.instance != null) { UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value) + "!", false); }
	}
	//打开芝麻的反馈
	public void On_LS2C_OpenDogChestOK(byte getDog, PtCntUserDogInfo userdog, string onceHasDogBreeds, byte C_HasDogTitle, int sessionID)
	{
		Debuger.Log("On_LS2C_OpenDogChestOK "+getDog);
		// Breed and title info is stored whatever the chest yields.
		GameData.instance.RoleInfo.OnceHasDogBreeds = onceHasDogBreeds;
		GameData.instance.RoleInfo.C_HasDogTitle = C_HasDogTitle;
		if (getDog == 1 && InfoExChange.instance != null)
		{
			Debuger.Log("add dog  !!!!!!!!!!!!!!!!!!!!!");
			InfoExChange.instance.HasNewDog(userdog);
		}
		if (UIHouse.instance != null)
		{
			// When getDog is 1 the dog is added to DogList and passed to the house UI with 1;
			// otherwise the UI gets 2. The success text looks up userdog.DogItemID in both cases,
			// and the DogList add only happens while UIHouse is open.
			DogsInfoConfig.DogInfo dogInfo = DogsInfoConfig.instance.GetDogInfo(userdog.DogItemID);
			UIHouse.instance.ExceptionWindowShow(DogsGameDefines.ExchangeSucess_Info1 + dogInfo.Describe + "!", false);
			if (getDog==1)
			{
				Debuger.Log("ID : " + userdog.DogItemID);
				GameData.instance.RoleInfo.DogList.Add(userdog);
				UIHouse.instance.ServerCommitUseChest(1, userdog);
			}
			else
			{
				UIHouse.instance.ServerCommitUseChest(2, userdog);
			}
		}
		// Player info is refreshed and the pending request answered after the UI work.
		InfoExChange.instance.SetPlayerInfo();
		MyRequestChecker.OnAnswer(true, null);
		Debuger.Log("/////// InfoExChange.instance.SetPlayerInfo();//");
	}

	public void On_LS2C_DestroyDogFail(PtKeyValueInfo errinfo, int userdogid, byte forwhat, int sessionID)
	{
		Debuger.Log("On_LS2C_DestroyDogFail" + errinfo.Value);
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	
	public void On_LS2C_DestroyDogOK(int userdogid, byte forwhat, int destroyDogNum4DogProp, byte addPropVal, int sessionID)
	{
		Debuger.Log("On_LS2C_DestroyDogOK");
		// The dog is removed locally and the donation bonus from forwhat, addPropVal and the
		// destroyed count is applied before the request is answered.
		GameData.instance.DeleteDog(userdogid);
		GameData.instance.UpdateDogsDonationAdd((DatonionDogState)forwhat, addPropVal, destroyDogNum4DogProp);
		InfoExChange.instance.SetPlayerInfo();
		MyRequestChecker.OnAnswer(true, null);
	}
	
	public void On_LS2C_GoldBagAccelerateFail(PtKeyValueInfo errinfo, int sessionID)
	{
		Debuger.Log("On_LS2C_GoldBagAccelerateFail"+ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
	}
	//加速金币袋子
	public void On_LS2C_GoldBagAccelerateOK(int goodsid, string uniqueid, string takeGoldBagTime, int sessionID)
	{
		// The new gold-bag time replaces the stored one; player info is refreshed, a note is
		// queued and the request is answered.
		GameData.instance.RoleInfo.TakeGoldBagTime = takeGoldBagTime;
		InfoExChange.instance.SetPlayerInfo();
		if (UINoteWindow.instance != null)
        {
            UINoteWindow noteInfo = new UINoteWindow();
            noteInfo.note1 = DogsGameDefines.SpeedUpGoldBagSucess;
            noteInfo.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(noteInfo);
        }
		MyRequestChecker.OnAnswer(true, null);
		Debuger.Log("On_LS2C_GoldBagAccelerateOK");
	}
	
	public void On_LS2C_UseRobProtectCardFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
        if (MyExceptionManager.instance!=null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        }
		Debuger.Log("On_LS2C_UseRobProtectCardFail"+ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
	}
	
	public void On_LS2C_UseRobProtectCardOK(int goodsid, string uniqueid, string protectEndTime, int sessionID)
	{
		
		Debuger.Log("On_LS2C_UseRobProtectCardOK");
		// Stores the protection end time and queues a note; unlike On_LS2C_GoldBagAccelerateOK, no
		// MyRequestChecker answer is sent.
		GameData.instance.RoleInfo.ProtectEndTime = protectEndTime;
		InfoExChange.instance.SetPlayerInfo();
        if (UINoteWindow.instance != null)
        {
            UINoteWindow noteInfo = new UINoteWindow();
            noteInfo.note1 = DogsGameDefines.ProtectGoldBagSucess;
            noteInfo.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(noteInfo);
        }
	}
	
	public void On_LS2C_UseTempDiscountCardFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		Debuger.Log("On_LS2C_UseTempDiscountCardFail");
		MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
	}
	
	public void On_LS2C_UseTempDiscountCardOK(int goodsid, string uniqueid, byte c_TempDiscountAvailableNum, int sessionID)
	{
		Debuger.Log("On_LS2C_UseTempDiscountCardOK");
	}
	
	public void On_LS2C_OpenGoodsSetFail(PtKeyValueInfo errinfo, int goodssetid, string uniqueid, int sessionID)
	{
	}
	
	public void On_LS2C_OpenGoodsSetOK(PtCntUserGoodsList recvedusergoodslist, int sessionID) 
	{
	}

	public void On_LS2C_OpenGoodsMallResult(int mallid, string viewclass, PtCntGoodsMallList mallgoodslist, int sessionID)
	{
		Debuger.Log("On_LS2C_OpenGoodsMallResult");
		if (GameData.instance != null)
		{
			GameData.instance.SetMallInfoList(mallgoodslist);
		}
	}
    //商店购买失败。
	public void On_LS2C_BuyGoodsFail(PtKeyValueInfo errinfo, int mallid, int goodsid, int buynum, protocol.EnumMoneyType usemoneytpye, int sessionID)
	{
		Debuger.Log("On_LS2C_BuyGoodsFail" + errinfo.Value);
		if (UIHouse.instance != null) { UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true); }
	}
	
	public void On_LS2C_BuyGoodsOK(int mallid, PtCntUserGoodsList recvedusergoodslist, byte C_TempDiscountAvailableNum, int sessionID)
	{
		Debuger.Log("On_LS2C_BuyGoodsOK");
		if (UIHouse.instance != null) { UIHouse.instance.ExceptionWindowShow(DogsGameDefines.BUY_DIAMOND_SUCCESS, true); UIHouse.instance.BuyClothesSucess(recvedusergoodslist); }
	}

	public void On_LS2C_BuyDogBonesFail(PtKeyValueInfo errinfo, int userdogid, int buynum, string buyfor, int sessionID)
	{
		Debuger.Log("On_LS2C_BuyDogBonesFail");
		if (UIHouse.instance != null) { UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true); }
	}

	public void On_LS2C_BuyDogBonesOK(int userdogid, int buynum, string buyfor, int consumedCash, int afterBones, int sessionID)
	{
		Debuger.Log("On_LS2C_BuyDogBonesOK");
		// Finds the dog by id, stores the new bone count cast to short (values outside
		// -32768..32767 wrap), writes the entry back at its index and refreshes dog info. An
		// unknown id changes nothing, and the overlay is closed either way.
		for (int i=0; i<GameData.instance.RoleInfo.DogList.Count; i++)
		{
			PtCntUserDogInfo userdog = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i];
			if (userdog.UserDogID == userdogid)
			{
				userdog.Bones = (short)afterBones;
				GameData.instance.RoleInfo.DogList[i] = userdog;
				InfoExChange.instance.SetDogsInfo();
				break;
			}
		}
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false,true);
		}
	}
    
	//打开坩锅的
	public void On_LS2C_OpenChestFail(PtKeyValueInfo errinfo, int chestid, string uniqueid, int sessionID)
	{
		Debuger.Log("On_LS2C_OpenChestFail");
		MyRequestChecker.OnAnswer(false, errinfo.Value);
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false, true);
		}
	}
	
	public void On_LS2C_OpenChestOK(int addcash, int addgold, PtCntUserGoodsList recvedusergoodslist, int sessionID)
	{
		Debuger.Log("On_LS2C_OpenChestOK");
		// The request is answered and the overlay closed before the early return, so both happen
		// even for an empty result.
		MyRequestChecker.OnAnswer(true, null);
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false,true);
		}
		// No note is shown when no goods arrived and addgold is 0 or less; addcash alone does not
		// produce a note.
		if (recvedusergoodslist.Count<1 && addgold<=0) { return; }
		if (UINoteWindow.instance != null)
        {
            UINoteWindow noteInfo = new UINoteWindow();
		    // Every received item goes into one note, and note2 is overwritten on each pass, so it
		    // ends up with the text of the last item. Gold is added as item id 2, the id this
		    // class also uses for gold in the award handlers.
		    foreach(PtCntUserGoodsInfo goodsInfo in recvedusergoodslist)
		    {
                noteInfo.AddAnItemToNoteList(goodsInfo.GoodsID, goodsInfo.Num);
				noteInfo.note2 = DataAnalysis.GetAwrardNote(goodsInfo.GoodsID, goodsInfo.Num);
		    }
		    if (addgold > 0)
			{
				noteInfo.AddAnItemToNoteList(2,addgold);
			}
			noteInfo.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(noteInfo);
        }
	}
	//商品兑换	
	public void On_LS2C_GoodsExchangeFail(PtKeyValueInfo errinfo, int targetgoodsid, byte exchangeway, int usedcash, int sessionID)
	{
		Debuger.Log("On_LS2C_GoodsExchangeFail");
		if (UIHouse.instance != null)
		{
			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
		}
	}
	
	public void On_LS2C_GoodsExchangeOK(int targetgoodsid, byte exchangeway, int usedcash, int sessionID)
	{
		Debuger.Log("On_LS2C_GoodsExchangeOK");
		if (UIHouse.instance != null)
		{
			// If the exchanged target is a dog chest in the bag, the first matching chest is
			// opened right away with OpenDogChest, which sends a second request and shows the
			// house overlay. All of this runs only while UIHouse is open.
			foreach (PtCntUserGoodsInfo goodsInfo in GameData.instance.RoleInfo.GoodsBag) {
				if (goodsInfo.C_GoodsClass == protocol.EnumGoodsClass.EGC_DogChest && goodsInfo.GoodsID == targetgoodsid) {
					OpenDogChest(goodsInfo.GoodsID, goodsInfo.UniqueID);
					break;
				}
			}

			UIHouse.instance.OPCloseConectingWaiting(false, true);
			UIHouse.instance.RefleshExchangeAfterServer(targetgoodsid);
			UIHouse.instance.ExchangeSucessShowNote(targetgoodsid);
		}
	}

	public void On_LS2C_DogExchangeFail(PtKeyValueInfo errinfo, int targetdogid, byte exchangeway, int usedcash, int sessionID)
	{
		Debuger.Log("On_LS2C_DogExchangeFail");
	}
	
	public void On_LS2C_DogExchangeOK(int targetdogid, byte exchangeway, int usedcash, PtCntUserDogInfo newuserdog, int sessionID)
	{
		Debuger.Log("On_LS2C_DogExchangeOK");
	}

	
	public void On_LS2C_GetGoodsExpiredLogListOK(byte pageno, byte totalpage, PtCntUserGameLogList goodsexpiredloglist, int sessionID)
	{
	}
	
	public void On_LS2C_GetGoodsExpiredLogListFail(PtKeyValueInfo errinfo, byte pageno, int sessionID)
	{
	}

	public void On_LS2C_RecoveryGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int backnum, int sessionID)
	{
		Debuger.Log("On_LS2C_RecoveryGoodsFail   ");
		if (UIHouse.instance != null)
		{
		    // Error key "6" gets its own fixed text; any other key shows the parsed server
		    // message.
		    if (errinfo.Key == "6")
            {
		        UIHouse.instance.ExceptionWindowShow(DogsGameDefines.SellThingIsUse_INFO, true);
            }
            else
            {
                UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
		    }
		}
	}
	
	public void On_LS2C_RecoveryGoodsOK(int goodsid, string uniqueid, int backnum, int sessionID)
	{
		Debuger.Log("On_LS2C_RecoveryGoodsOK");
		if (UIHouse.instance != null) 
		{
			UIHouse.instance.OPCloseConectingWaiting(false, true);
			UIHouse.instance.ConsumeGoodsForSell(uniqueid, backnum);
		}
	}
	
	public void On_LS2C_RenewGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		Debuger.Log("On_LS2C_RenewGoodsFail");
		if (UIHouse.instance != null)
		{
			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
		}
	}
	
	public void On_LS2C_RenewGoodsOK(int goodsid, string uniqueid, int sessionID)
	{
		Debuger.Log("On_LS2C_RenewGoodsOK");
		if (UIHouse.instance != null) 
		{
			UIHouse.instance.RenewGoodsForRepair(uniqueid);
			UIHouse.instance.OPCloseConectingWaiting(false, true);
		}
	}

	public void On_LS2C_RenewEquipForDogFail(PtKeyValueInfo errinfo, int userdogid, int equipid, string uniqueid, int sessionID)
	{
	}
	
	public void On_LS2C_RenewEquipForDogOK(int userdogid, int equipid, string uniqueid, string newexpiretime, int sessionID)
	{
	}

	public void On_LS2C_RenewAllEquipForDogFail(PtKeyValueInfo errinfo, int userdogid, int sessionID)
	{
	}
	
	public void On_LS2C_RenewAllEquipForDogOK(int userdogid, int sessionID)
	{
	}

	public void On_LS2C_RenewFurnitureForRoomFail(PtKeyValueInfo errinfo, short roomid, int furnitureid, string uniqueid, int sessionID)
	{
	}
	public void On_LS2C_RenewFurnitureForRoomOK(short roomid, int furnitureid, string uniqueid, string newexpiretime, int sessionID)
	{
	}

	public void On_LS2C_RenewAllFurnitureForRoomFail(PtKeyValueInfo errinfo, short roomid, int sessionID)
	{
	}
	public void On_LS2C_RenewAllFurnitureForRoomOK(short roomid, int sessionID)
	{
	}
    //激活卡
	public void On_LS2C_ExchangeActiveCardFail(PtKeyValueInfo errinfo, string cardcode, int sessionID)
	{
		Debuger.Log("On_LS2C_ExchangeActiveCardFail" + errinfo.Value);
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	
	public void On_LS2C_ExchangeActiveCardOK(string cardcode, int presentgoodsid, int presentnum, PtCntUserGoodsList recvedusergoodslist, int sessionID)
	{
		Debuger.Log("On_LS2C_ExchangeActiveCardOK");
		if (UINoteWindow.instance != null)
        {
            UINoteWindow noteInfo = new UINoteWindow();
            noteInfo.AddAnItemToNoteList(presentgoodsid, presentnum);
            noteInfo.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(noteInfo);
        }
        
            MyRequestChecker.OnAnswer(true, null);
	}
	
	public void On_LS2C_BuyCashOnAppleFail(PtKeyValueInfo errinfo,string productID, string receiptdata, int sessionID )
	{
		Debuger.Log("On_LS2C_BuyCashOnAppleFail");
		
		if (UIHouse.instance != null)
		{
			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
		}
		if (UIKennel.instance != null)
		{
			
  			if (MyExceptionManager.instance!=null)
  			{
				MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
  			}
			UIKennel.instance.OPCloseConectingWaiting(false, false);
		}

		// On iPhone, failures with the keys 106, 107, 108, 109 or 203 also call ValidateOrderOK
		// for productID. Other keys do not call it.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			if (errinfo.Key.Equals("106") || errinfo.Key.Equals("107") || errinfo.Key.Equals("108") || errinfo.Key.Equals("109") || errinfo.Key.Equals("203")) {
				Debuger.Log("remove transaction");
				PurchaseManager.Instance.ValidateOrderOK(PayMode.ApplePayMode, productID);
			}
		}
	}
	
	public void On_LS2C_BuyCashOnAppleOK(string productID, int cashnum, int rechargedCash, string receiptdata, string transactionid, int sessionID)
	{
		Debuger.Log("On_LS2C_BuyCashOnAppleOK, orderid : "+transactionid);
		if (UIHouse.instance != null)
		{
			UIHouse.instance.ExceptionWindowShow(DogsGameDefines.BUY_DIAMOND_SUCCESS, true);
		}
		
		if (UIKennel.instance != null)
		{
  			if (MyExceptionManager.instance!=null)
  			{
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.BUY_DIAMOND_SUCCESS);
  			}
			UIKennel.instance.OPCloseConectingWaiting(false, false);
		}
		
		// On iPhone every success calls ValidateOrderOK for productID.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			PurchaseManager.Instance.ValidateOrderOK(PayMode.ApplePayMode, productID);
		}
	}
	
	public void On_LS2C_BuyCashOnWebOK(int buyInCash, int rechargedCash, int sessionID)
	{
		Debuger.Log("On_LS2C_BuyCashOnWebOK, cash:"+buyInCash+", rechargedCash : "+rechargedCash);
	}
	
	/// <summary>
	/// Set by GetOnlineNonfriendsList and cleared by its result, so only a list this client
	/// requested reaches UIHouse.
	/// </summary>
	private bool gonf_flag = false;
	public void On_LS2C_GetActivityListFail(PtKeyValueInfo errinfo, byte activityType, int sessionID)
	{
		Debuger.Log("On_LS2C_GetActivityListFail");
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	
	public void On_LS2C_GetActivityListOK(byte activityType, PtCntActivityList activityList, int sessionID)
	{
		Debuger.Log("On_LS2C_GetActivityListOK"+activityList.Count);
		MyRequestChecker.OnAnswer(true, activityList);
	}
	
	public void On_LS2C_TakeGodOfWealthAwardFail(PtKeyValueInfo errinfo, int activityID, int inputCash, int sessionID)
	{
		Debuger.Log("On_LS2C_TakeGodOfWealthAwardFail" + errinfo.Value);
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	
	public void On_LS2C_TakeGodOfWealthAwardOK(int activityID, int inputCash, int awardcash, int sessionID)
	{
		Debuger.Log("On_LS2C_TakeGodOfWealthAwardOK");
        if (MyExceptionManager.instance!=null)
        {
		  MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GodOfWealthAwardNote.Replace("X", awardcash.ToString()));
        }
		MyRequestChecker.OnAnswer(true, null);
	}
	
	public void On_LS2C_TakeActivityAwardFail(PtKeyValueInfo errinfo, byte activityType, int activityID, int sessionID)
	{
		Debuger.Log("On_LS2C_TakeActivityAwardFail" + errinfo.Value);
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	
	public void On_LS2C_TakeActivityAwardOK(byte activityType, int activityID, int awardcash, int awardgold, PtCntUserGoodsList awardgoodslist, int sessionID)
	{
		Debuger.Log("On_LS2C_TakeActivityAwardOK" + awardcash + " aaa " + awardgold + " aaa" + awardgoodslist.Count);
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GetActivityRewardSucess);
        }
		if (UINoteWindow.instance != null)
        {
			
			UINoteWindow noteInfo = new UINoteWindow();
			// Cash goes in as item 1 and gold as item 2. Of the goods list only the first entry is
			// shown, with count 1, and the request is answered with activityID.
			if (awardcash > 0)
			{
				noteInfo.AddAnItemToNoteList(1,awardcash);
			}
			if (awardgold > 0)
			{
				noteInfo.AddAnItemToNoteList(2,awardgold);
			}
			if (awardgoodslist.Count > 0)
			{
				noteInfo.AddAnItemToNoteList(((PtCntUserGoodsInfo)awardgoodslist[0]).GoodsID,1);
			}
            noteInfo.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(noteInfo);
        }		
		MyRequestChecker.OnAnswer(true, activityID);
	}

	public void On_LS2C_FreshCowryFail(PtKeyValueInfo errinfo, int groupID, byte canUseCash, int sessionID)
	{
        Debuger.Log("On_LS2C_FreshCowryFail" + ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	//第一个是钞票 第二个是宠物的蛋或者是动物的蛋，第三个是增益品。
	public void On_LS2C_FreshCowryOK(int groupID, byte canUseCash, int consumedCash, int drawedid, int awardItemID, int awardNum, 
		int undrawedCardCount, string hasFreshCowryTimeSet,int sessionID)
	{
		Debuger.Log("On_LS2C_FreshCowryOK" + awardItemID);
		// A note is queued only when GetAwrardNote returns more than one character.
		// undrawedCardCount is written to the current checker before OnAnswer, so it is in place
		// when the answer is handled.
		if (DataAnalysis.GetAwrardNote(awardItemID, awardNum).Length > 1)
		{
			if (UINoteWindow.instance != null)
			{
                UINoteWindow noteInfo = new UINoteWindow();
                noteInfo.note1 = DataAnalysis.GetAwrardNote(awardItemID, awardNum);
                noteInfo.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
                UINoteWindow.instance.AddOneShowToNoteList(noteInfo);
			}
		}
		GameData.instance.RoleSelfInfo.HasFreshCowryTimeSet = hasFreshCowryTimeSet;
		if (MyRequestChecker.CurRChecker != null) { MyRequestChecker.CurRChecker.Num_1 = undrawedCardCount; }
		MyRequestChecker.OnAnswer(true, awardItemID);
	}
	
	public void On_LS2C_LotteryUseGuildScoreFail(PtKeyValueInfo errinfo, int groupID, int sessionID)
	{
        Debuger.Log("On_LS2C_LotteryUseGuildScoreFail");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	//用于抽奖的消耗
	public void On_LS2C_LotteryUseGuildScoreOK(int groupID, int consumedGuildScore, int drawedid, int awardItemID, int awardNum, int sessionID)
	{
        Debuger.Log("On_LS2C_LotteryUseGuildScoreOK");
        MyRequestChecker.OnAnswer(true, null);
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowAwardNote(awardItemID, awardNum);
        }
	}
	
	public void On_LS2C_GetUndrawedCardCountOK(int groupID, int undrawedCardCount, int sessionID)
	{
		Debuger.Log("On_LS2C_GetUndrawedCardCountOK groupID: " + groupID + " undrawedCardCount  " + undrawedCardCount);
		MyRequestChecker.OnAnswer(true, undrawedCardCount);
	}

	public void On_LS2C_GetUndrawedCardCountFail(PtKeyValueInfo errinfo, int groupID, int sessionID)
	{
		Debuger.Log("On_LS2C_GetUndrawedCardCountFail" + errinfo.Value + "..." + groupID);
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	//兑换成功的反馈
	public void On_LS2C_ConvertCardFail(PtKeyValueInfo errinfo, int groupID, int sessionID)
	{
		Debuger.Log("On_LS2C_ConvertCardFail" + errinfo.Value);
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	
	public void On_LS2C_ConvertCardOK(int groupID, int convertCardID, int giveNum, int undrawedCardCount, int sessionID)
	{
		Debuger.Log("On_LS2C_ConvertCardOK");
		// Uses the same rule as FreshCowry: a note only for award text longer than one character.
		// The answer carries the remaining undrawn card count.
		if (DataAnalysis.GetAwrardNote(convertCardID, giveNum).Length > 1)
		{
			if (UINoteWindow.instance != null)
			{
                UINoteWindow noteInfo = new UINoteWindow();
                noteInfo.note1 = DataAnalysis.GetAwrardNote(convertCardID, giveNum);
                noteInfo.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
                UINoteWindow.instance.AddOneShowToNoteList(noteInfo);
			}
		}
		MyRequestChecker.OnAnswer(true, undrawedCardCount);
	}
	
	public void On_LS2C_UnlockGoodsFail(PtKeyValueInfo errinfo, int goodsid, int sessionID)
	{
		Debuger.Log("On_LS2C_UnlockGoodsFail");
		if (UIHouse.instance != null)
		{
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
		}
	}
	
	public void On_LS2C_UnlockGoodsOK(int goodsid, int consumedCash, string unlockGoods, int sessionID)
	{
		Debuger.Log("On_LS2C_UnlockGoodsOK");
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false, true);
			UIHouse.instance.AfterRuqeustUnlockShopSuccess(goodsid);
            UIHouse.instance.UnLockNewGoodOKNote();
		}
		if (GameData.instance != null)
		{
			GameData.instance.UpdataUnLockGoods(unlockGoods);
		}
	}
	
	public void On_LS2C_UnlockDogsFail(PtKeyValueInfo errinfo, int dogid, int sessionID)
	{
		Debuger.Log("On_LS2C_UnlockDogsFail" + errinfo.Key );
		if (UIKennel.instance != null)
		{
			UIKennel.instance.OPCloseConectingWaiting(false, true);
		}
		// Key "1" uses the fixed BuyDogNoDiamond_INFO text; other keys use the parsed server
		// message.
		if (errinfo.Key == "1")
        {
			NetControl.instance.BuyDogFail(DogsGameDefines.BuyDogNoDiamond_INFO);
        }
        else
        {
            NetControl.instance.BuyDogFail(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        }
	}
	
	public void On_LS2C_OpenPatternMallResult(PtCntPatternMallList mallpatternlist, int sessionID)
	{
		Debuger.Log("On_LS2C_OpenPatternMallResult");
		if (GameData.instance != null)
		{
			GameData.instance.SetPatternMallList(mallpatternlist);
		}
	}
	
	public void On_LS2C_UnlockPatternsFail(PtKeyValueInfo errinfo, int patternid, int sessionID)
	{
	}
	public void On_LS2C_UnlockPatternsOK(int patternid, int consumedCash, string unlockPatterns, int sessionID)
	{
	}
	
	public void On_LS2C_UnlockDogsOK(int dogid, int consumedCash, string unlockDogs, int sessionID)
	{	
		Debuger.Log("On_LS2C_UnlockDogsOK");
		if (UIKennel.instance != null)
		{
			UIKennel.instance.OPCloseConectingWaiting(false, true);
		}
		if (GameData.instance != null)
		{
			GameData.instance.UpdateUnLockDogs(unlockDogs);
		}
		if (UIKennel.instance != null)
		{
			UIKennel.instance.AfterRuqeustUnlockDogSuccess();
		}
	}
	
	public void On_LS2C_OpenDogShowNumFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		Debuger.Log("On_LS2C_OpenDogShowNumFail");
	}
	//开宠物空间位置。
	public void On_LS2C_OpenDogShowNumOK(int goodsid, string uniqueid, byte opennum, byte openedDogShowNum, byte totalAvailableDogShowNum, int sessionID)
	{
		Debuger.Log("On_LS2C_OpenDogShowNumOK");
		if (GameData.instance != null)
		{
			// Adds one to the local OpenedDogShowNum, a byte that wraps from 255 to 0. The message
			// then shows that new count plus one.
			GameData.instance.RoleSelfInfo.OpenedDogShowNum = (byte)(GameData.instance.RoleSelfInfo.OpenedDogShowNum + 1);
		}
		if (MyExceptionManager.instance!=null)
        {
		  MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OpenDogNumSucesss + (GameData.instance.RoleSelfInfo.OpenedDogShowNum + 1) + "！");
        }
	}
	public void On_LS2C_ActiveMemberFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		Debuger.Log("On_LS2C_ActiveMemberFail");
	} 
	
	public void On_LS2C_ActiveMemberOK(int goodsid, string uniqueid, string memberExpireTime, int sessionID)
	{
		Debuger.Log("On_LS2C_ActiveMemberOK");
		GameData.instance.RoleInfo.MemberExpireTime = memberExpireTime;
		if (UIHouse.instance != null)
		{
			UIHouse.instance.ClearAllShopData();
		}
		if (UINoteWindow.instance != null)
        {
			UINoteWindow noteInfo = new UINoteWindow();
			noteInfo.note1 = DogsGameDefines.UseGoodsOkNote;
            noteInfo.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
            UINoteWindow.instance.AddOneShowToNoteList(noteInfo);
		}
	}
	
	public void On_LS2C_UseVrcameraFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{
		Debuger.Log("On_LS2C_UseVrcameraFail");
	}
	
	public void On_LS2C_UseVrcameraOK(int goodsid, string uniqueid, int sessionID)
	{
		Debuger.Log("On_LS2C_UseVrcameraOK");
	}
	
	public void On_LS2C_UseARCardFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
	{

	}
	
	public void On_LS2C_UseARCardOK(int goodsid, string uniqueid, int sessionID)
	{
		
	}
	
	
	public void On_LS2C_CntGiveCashFail(PtKeyValueInfo errinfo, int cashnum, string givefor, int sessionID) 
	{

	}
	
	public void On_LS2C_CntGiveCashOK(int cashnum, string givefor, int addcash, int sessionID) 
	{
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.TAPJOY_DIAMOND_NOTE);
        }
    }
	
	//用于兑换金币
	public void On_LS2C_CashBuyGoldFail(PtKeyValueInfo errinfo, int buygoldnum, int sessionID)
	{
		Debuger.Log("On_LS2C_CashBuyGoldFail");
	}
	
	public void On_LS2C_CashBuyGoldOK(int buygoldnum, int addgold, int buytimes, byte addpowernum, int consumedcash, int sessionID)
	{
		Debuger.Log("On_LS2C_CashBuyGoldOK   buygoldnum :" + buygoldnum + ", addgold :" + addgold + " , buytimes:" + buytimes);
		// Any successful gold purchase clears NeverExChangeGoldFlag.
		GameData.instance.NeverExChangeGoldFlag = false;
        if (MyExceptionManager.instance != null)
        {
            string info;
            // The first purchase (buytimes 1) that comes with a bonus uses the first-buy text:
            // buying 100 gold and receiving 150 fills (0) with 100 and (1) with 50. Otherwise only
            // (0) is filled with the amount bought.
            if (buytimes == 1 && addgold - buygoldnum > 0)
            {
                info = DogsGameDefines.CashBuyGoldSuccessForFirstBuy.Replace("(0)", buygoldnum.ToString());
                info = info.Replace("(1)", (addgold - buygoldnum).ToString());
            }
            else
            {
                info = DogsGameDefines.CashBuyGoldSuccess.Replace("(0)", buygoldnum.ToString());                
            }
            MyExceptionManager.instance.ShowOneMessageToScreen(info);
        }
	}
	//获取抽奖日志
	public void On_LS2C_GetLuckyDrawItemListResult(int groupID, PtLuckyDrawItemList luckyDrawItemList, int sessionID)
	{
		Debuger.Log("On_LS2C_GetLuckyDrawItemListResult");
		// Clears the in-flight guard set by GetLuckyDrawItemList before the turnplate data is
		// replaced.
		applyluckdrawflag = false;
		TurnplateConfig.ReSetTurnplateFromServer(groupID, luckyDrawItemList);
	}
	//用于兑换宠物的升级蛋的卡
	public void On_LS2C_DogQualityUpCardMixFail(PtKeyValueInfo errinfo, int userdogid, int targetCardGoodsID, 
		PtIntKeyValueList selectCardList, int sessionID)
	{
		Debuger.Log("On_LS2C_DogQualityUpCardMixFail" + errinfo.Value);
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	
	public void On_LS2C_DogQualityUpCardMixOK(int userdogid, int targetCardGoodsID, string targetCardUniqueID, int sessionID)
	{
		Debuger.Log("On_LS2C_DogQualityUpCardMixOK");
		MyRequestChecker.OnAnswer(true, null);
		if (DataAnalysis.GetAwrardNote(targetCardGoodsID, 1).Length > 1)
		{
            if (UINoteWindow.instance != null)
            {
                UINoteWindow noteInfo = new UINoteWindow();
                noteInfo.note1 = DataAnalysis.GetAwrardNote(targetCardGoodsID, 1);
                noteInfo.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
                UINoteWindow.instance.AddOneShowToNoteList(noteInfo);
            }
		}
	}
	
	public void On_LS2C_QuerySignInTimesResult(byte hasSignInTimes, string lastSignInTime, byte awardSignInTimes, int sessionID)
	{
		Debuger.Log("On_LS2C_QuerySignInTimesResult" + lastSignInTime);
		// The answer is a list in the order hasSignInTimes, awardSignInTimes, lastSignInTime.
		// On_LS2C_SignInOK answers in the same order, so a consumer can read either by position.
		ArrayList result = new ArrayList();
		result.Add(hasSignInTimes);
		result.Add(awardSignInTimes);
		result.Add(lastSignInTime);
		MyRequestChecker.OnAnswer(true, result);
	}
    //签到的反馈
	public void On_LS2C_SignInFail(PtKeyValueInfo errinfo, int sessionID)
	{
		Debuger.Log("On_LS2C_SignInFail" + errinfo.Value);
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	
	public void On_LS2C_SignInOK(byte hasSignInTimes, string lastSignInTime, byte awardSignInTimes, int awardItemID, int awardNum, int sessionID)
	{
        Debuger.Log("On_LS2C_SignInOK");
        ArrayList result = new ArrayList();
        result.Add(hasSignInTimes);
        result.Add(awardSignInTimes);
        result.Add(lastSignInTime);
        MyRequestChecker.OnAnswer(true, result);
        MyExceptionManager.instance.ShowAwardNote(awardItemID, awardNum);
        // When hasSignInTimes is below awardSignInTimes, the CanSignNote text is shown as well.
        if (hasSignInTimes < awardSignInTimes && MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CanSignNote);
        }
    }
	
	public void On_LS2C_TakeDayPresent4ChargeAwardFail(PtKeyValueInfo errinfo, int activityID, int sessionID)
	{
		Debuger.Log("On_LS2C_TakeDayPresent4ChargeAwardFail" + errinfo.Value);
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	
	public void On_LS2C_TakeDayPresent4ChargeAwardOK(int activityID, PtCntActivityInfo activityinfo, int awardcash, int sessionID)
	{
		Debuger.Log("On_LS2C_TakeDayPresent4ChargeAwardOK");
		MyRequestChecker.OnAnswer(true, activityinfo);
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ActivityGetBenefit.Replace("X", awardcash.ToString()));
        }
	}
	
	public void CntGiveCash(int cashnum, string givefor)
	{
		// AddProtocolOrder runs first. Arguments are evaluated left to right, so ++nb.UsedOrderId
		// is incremented before GetProtocolIDEncryptDta reads it. With UsedOrderId 0 and key 100,
		// order 1 is sent with check value (1 % 78) * ((100 * 1) % 51) = 1 * 49 = 49.
		AddProtocolOrder();
		NetBase nb = NetControl.instance.netbase;

		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_CntGiveCash(++nb.UsedOrderId, GetProtocolIDEncryptDta(GameData.instance.UserEncryptKey), cashnum, givefor);
		SendMsg(m_asSid, msg);
	}
	
	//查询是否还有广告的次数
	public void GetCntAdCount(string givefor)
	{
		Debuger.Log("GetCntAdCount");
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_GetCntAdCount(givefor);
		SendMsg(m_asSid, msg);
	}
	
	public void CntAddAdCount(string givefor)
	{
		Debuger.Log("CntAddAdCount:" + givefor);
		NetBase nb = NetControl.instance.netbase;
		// Sends the same order-id and check-value pair as CntGiveCash, plus the selected dog's id
		// and a count of 1; this method does not call AddProtocolOrder.
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_CntAddAdCount(++nb.UsedOrderId, GetProtocolIDEncryptDta(GameData.instance.UserEncryptKey), newGameMain.instance.selectDogManager.dog_id, 1, givefor);
		SendMsg(m_asSid, msg);
	}
    //送广告得分
    public void CntGiveAdScore(int scorenum, string givefor)
    {
		Debug.Log("CntGiveAdScore");
		// Same sequence as CntGiveCash: AddProtocolOrder, then the pre-incremented order id with
		// its check value.
		AddProtocolOrder();
		NetBase nb = NetControl.instance.netbase;
        byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_CntGiveAdScore(++nb.UsedOrderId, GetProtocolIDEncryptDta(GameData.instance.UserEncryptKey), scorenum, givefor);
        SendMsg(m_asSid, msg);
    }

    public void On_LS2C_GetPresentActivityInfoFail(PtKeyValueInfo errinfo, byte activityType, int sessionID)
    {
        Debuger.Log("On_LS2C_GetPresentActivityInfoFail");
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

	public void On_LS2C_GetPresentActivityInfoOK(byte activityType, PtCntActivityInfo activityInfo, int sessionID)
	{
		Debuger.Log("On_LS2C_GetPresentActivityInfoOK" + activityInfo.AwardDescribe + "..." + activityInfo.AwardDescribe.Length + "..." + activityInfo.ActivityName);
		MyRequestChecker.OnAnswer(true, activityInfo);
	}
	
	public void On_LS2C_GetChargeGoalActivityListFail(PtKeyValueInfo errinfo, byte activityType, int sessionID)
	{
		Debuger.Log("On_LS2C_GetChargeGoalActivityListFail");
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	
	public void On_LS2C_GetChargeGoalActivityListOK(byte activityType, PtCntActivityList activityList, int sessionID)
	{
		Debuger.Log("On_LS2C_GetChargeGoalActivityListOK" + activityList.Count);
		MyRequestChecker.OnAnswer(true, activityList);
	}
	
	public void On_LS2C_TakeChargeGoalActivityAwardFail(PtKeyValueInfo errinfo, byte activityType, int activityID, int sessionID)
	{
		Debuger.Log("On_LS2C_TakeChargeGoalActivityAwardFail");
		MyRequestChecker.OnAnswer(false, errinfo.Value);
	}
	
	public void On_LS2C_TakeChargeGoalActivityAwardOK(byte activityType, int activityID, int awardcash, int awardgold, PtCntUserGoodsList awardgoodslist, int sessionID)
	{
		Debuger.Log("On_LS2C_TakeChargeGoalActivityAwardOK" + activityType);
		MyRequestChecker.OnAnswer(true, null);
		if (UINoteWindow.instance != null)
		{
			UINoteWindow noteInfo = new UINoteWindow();
			if (awardcash>0)
			{
				noteInfo.AddAnItemToNoteList(1,awardcash);
			}
			if (awardgold>0)
			{
				noteInfo.AddAnItemToNoteList(2,awardgold);
			}
			if (awardgoodslist.Count>0)
			{
				noteInfo.AddAnItemToNoteList(((PtCntUserGoodsInfo)awardgoodslist[0]).GoodsID,1);
			}
            noteInfo.UINoteWindowShowingDele = UINoteWindow.instance.StarEffectInCostDiamontWindowShow;
		    UINoteWindow.instance.AddOneShowToNoteList(noteInfo);
		}
	}
    
    public void On_LS2C_QuickFosterFail(PtKeyValueInfo errinfo, byte forwhat, int sessionID)
    {
        Debuger.Log("On_LS2C_QuickFosterFail");
    }
    //急速的培育
    public void On_LS2C_QuickFosterOK(int consumedCash, byte forwhat, int destroyDogNum4DogProp, byte addPropVal, int sessionID)
    {
        Debuger.Log("On_LS2C_QuickFosterOK");
        GameData.instance.UpdateDogsDonationAdd((DatonionDogState)forwhat, addPropVal, destroyDogNum4DogProp);
        InfoExChange.instance.SetPlayerInfo();
        // Invokes the subscribers once and clears the static event, so later results do nothing
        // until someone subscribes again.
        if (EventQuikcFoster != null)
        {
            EventQuikcFoster();
            EventQuikcFoster = null;
        }
    }
	
	public void On_LS2C_SetAgeControlFail(PtKeyValueInfo errinfo, byte ageControl, int sessionID)
	{
		Debuger.Log("On_LS2C_SetAgeControlFail");
	}
	
	public void On_LS2C_SetAgeControlOK(byte ageControl, int C_MonthBuyCash, string C_LastBuyCashTime, int C_MonthBuyCashLimit, int sessionID)
	{
		Debuger.Log("On_LS2C_SetAgeControlOK");
	}
	
	public void On_LS2C_NotifyAgeControl(byte ageControl, int C_MonthBuyCash, string C_LastBuyCashTime, int C_MonthBuyCashLimit, int sessionID)
	{
		Debuger.Log("On_LS2C_NotifyAgeControl");
	}

	public void On_LS2C_GetCntAdCountFail(PtKeyValueInfo errinfo, string givefor, int sessionID)
	{
		Debuger.Log("On_LS2C_GetCntAdCountFail, err : " + errinfo.Value + ", givefor : " + givefor);
	}

	public void On_LS2C_GetCntAdCountOK(string givefor, int totaladdcount, int totalawardcash, int daytimeslimit, int todayaddcount, string lastaddtime, int sessionID)
	{
		Debuger.Log("On_LS2C_GetCntAdCountOK:" + totaladdcount + "  todayAddCount:" + todayaddcount + " daytimeslimit:" + daytimeslimit);
		// Forwards the total and today's counts and the daily limit to AdsManager keyed by
		// givefor.
		AdsManager.Instance.GetWatchADCountOK(givefor, totaladdcount, todayaddcount, daytimeslimit);
	}

	public void On_LS2C_CntAddAdCountFail(PtKeyValueInfo errinfo, int userdogid, int addcount, string givefor, int sessionID)
	{
		Debuger.Log("On_LS2C_CntAddAdCountFail, err : " + errinfo.Value + ", addCount : " + addcount + ", givefor : " + givefor);
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false, false);
		}
	}

	public void On_LS2C_CntAddAdCountOK(int userdogid, int addcount, string givefor, int awardcash, int sessionID)
	{
		Debuger.Log("On_LS2C_CntAddAdCountOK, addcount " + addcount + ", givefor : " + givefor + ", awardcash : " + awardcash);
		AdsManager.Instance.CntAddAdCountOK(givefor, awardcash);
	}
    //搜寻信息
	public void SearchMyPlayerInfo(string match)
	{
		// Only the match text is set; the six leading numeric arguments are 0. The reply comes
		// back to On_RS2C_SearchPlayerOK or On_RS2C_SearchPlayerFail here.
		byte[] msg = protocol.SearchProto.ClientCallback.SendCallback.C2RS_SearchPlayer(0, 0, 0, 0, 0, 0, match);
		SendMsg(m_asSid, msg);
		Debuger.Log("SearchMyPlayerInfo" + match);
	}
	
	public void GetOnlinePlayerList(int referuserid, byte getupordown)
	{
		byte[] msg = protocol.SearchProto.ClientCallback.SendCallback.C2RS_GetOnlinePlayerList(referuserid, getupordown);
		SendMsg(m_asSid, msg);
		Debuger.Log(" GetOnlinePlayerList ");
	}
	
	public void GetOnlineNonfriendsList(int referuserid, byte getupordown)
	{
		Debuger.Log("GetOnlineNonfriendsList");
		if (UIHouse.instance!=null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true, true);
		}
		gonf_flag = true;
		byte[] msg = protocol.SearchProto.ClientCallback.SendCallback.C2RS_GetOnlineNonfriendsList(referuserid, getupordown);
		SendMsg(m_asSid, msg);
	}

	public void On_RS2C_SearchPlayerOK(PtSearchedUserList searcheduserlist, byte cansearchup, byte cansearchdown, int sessionID)
	{
		if (UIHouse.instance != null)
		{
			UIHouse.instance.ReceiverMySearchInfo(searcheduserlist);
		}
		Debuger.Log("On_RS2C_SearchPlayerOK");
	}
	
	public void On_RS2C_SearchPlayerFail(PtKeyValueInfo errinfo, int sessionID)
	{
		if (UIHouse.instance != null)
		{
			UIHouse.instance.ExceptionWindowShow(DogsGameDefines.SearchFailNoteText, false);
		}
		Debuger.Log("On_RS2C_SearchPlayerFail");
	}
	
	public void On_RS2C_GetOnlinePlayerListOK(PtOnlineUserList onlineuserlist, byte cangetup, byte cangetdown, int sessionID)
	{
			Debuger.Log("  On_RS2C_GetOnlinePlayerListOK   " + onlineuserlist.Count);
	}
	
	public void On_RS2C_GetOnlineNonfriendsListOK(PtOnlineUserList onlineuserlist, byte cangetup, byte cangetdown, int sessionID)
	{
		Debuger.Log("  On_RS2C_GetOnlineNonfriendsListOK  " + onlineuserlist.Count);
		// Results that arrive while the flag is down, such as a second reply to one request, are
		// logged and discarded.
		if (gonf_flag)
		{
			if (UIHouse.instance!=null)
			{
				UIHouse.instance.GetOnlineNonfriendsList(onlineuserlist, cangetup, cangetdown);
			}
			gonf_flag = false;
		}
	}

	public void On_RS2C_LbsSearchFail(PtKeyValueInfo errinfo, int mapScale, double lbsX, double lbsY, int radius, int sessionID)
	{

		Debuger.Log(" On_RS2C_LbsSearchFail ");
	}
	public void On_RS2C_LbsSearchOK(int mapScale, double lbsX, double lbsY, int radius, PtSearchedUserList searcheduserlist, int sessionID)
	{

		Debuger.Log(" On_RS2C_LbsSearchOK ");
	}
	//互动
	public void GoHome()
	{
		// Interaction requests carry only the ids given. Replies of this protocol that arrive
		// through On_PS2C_CommunitToClient are parsed into NetInteraction.instance.
		byte[] msg = protocol.InteractionProto.ClientCallback.SendCallback.C2LS_GoHome();
		SendMsg(m_asSid, msg);
	}
	
	public void GoPark(int followuserdogid)
	{
		byte[] msg = protocol.InteractionProto.ClientCallback.SendCallback.C2LS_GoPark(followuserdogid);
		SendMsg(m_asSid, msg);
	}
	
	public void WalkDog(int followuserdogid)
	{
		byte[] msg = protocol.InteractionProto.ClientCallback.SendCallback.C2LS_WalkDog(followuserdogid);
		SendMsg(m_asSid, msg);
	}
	
	public void EndVisitFriend()
	{
		byte[] msg = protocol.InteractionProto.ClientCallback.SendCallback.C2LS_EndVisitFriend();
		SendMsg(m_asSid, msg);
	}

	public void VisitFriendUser(int followuserdogid, int visiteduserid, byte isreturnvisit, short forcommentid)
	{
		byte[] msg = protocol.InteractionProto.ClientCallback.SendCallback.C2LS_VisitFriend(followuserdogid, visiteduserid, isreturnvisit, forcommentid);
		SendMsg(m_asSid, msg);
	}
	
	public void RequestSomeUserData(string requestfor, PtIntList targetuserlist)
	{
		byte[] msg = protocol.InteractionProto.ClientCallback.SendCallback.C2LS_RequestSomeUserData(requestfor, targetuserlist);
		SendMsg(m_asSid, msg);		
	}
	//宠物的满血
	public void MyDogFullBloodRandom( int userdogid, int randomgoodsid, string randomgoodsuniqueid )
	{
		// Behavior requests from here on go out as built; their replies are parsed into
		// NetBehavior.instance by the parser chain.
		Debuger.Log("MyDogFullBloodRandom");
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogFullBloodRandom(userdogid, randomgoodsid, randomgoodsuniqueid);
		SendMsg(m_asSid, msg);
	}
	
	
	public void MyDogTraitsRandom( int userdogid, int randomgoodsid, string randomgoodsuniqueid )
	{
		Debuger.Log("MyDogTraitsRandom");
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogTraitsRandom(userdogid, randomgoodsid, randomgoodsuniqueid);
		SendMsg(m_asSid, msg);
	}
	//高级宠物转生的反馈
	public void MyAdvanceDogShift(int userdogid, int shifteduserdogid)
	{
		Debuger.Log("MyAdvanceDogShift");
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_AdvanceDogShift(userdogid, shifteduserdogid);
		SendMsg(m_asSid, msg);
	}
    //查询四重转生优惠的信息
	public void QueryAdvanceDogShiftConsume(int userdogid, int shifteduserdogid)
	{
		Debuger.Log("MyAdvanceDogShift");
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_QueryAdvanceDogShiftConsume(userdogid, shifteduserdogid);
	    SendMsg(m_asSid, msg);
	}
    //传奇转生
	public void MyStarDogMix(int userdogid, int mixeduserdogid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogQualityMix(userdogid, mixeduserdogid);
		SendMsg(m_asSid, msg);
	}

	public void QueryDogQualityMixConsume(int userdogid, int mixeduserdogid)
	{
        byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_QueryDogQualityMixConsume(userdogid, mixeduserdogid);
        SendMsg(m_asSid,msg);
	}
	
	public void MyDogInherit(int userdogid, int posterityuserdogid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogInherit(userdogid, posterityuserdogid);
		SendMsg(m_asSid, msg);
	}
	//将帐号转成游客或者rul验证登录
	public void I_BindGameAccount(string bindaccount, string bindpass)//将帐号转成游客或者rul验证登录
	{
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true,true);
		}
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_BindGameAccount(bindaccount, bindpass);
		SendMsg(m_asSid, msg);
	}
	//更换角色名称
	public void IChangeMyRoleName(string newrolename)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_ChangeRoleName(newrolename);
		SendMsg(m_asSid, msg);
	}
	//  修改自己用户信息：可以改变头像
	public void IModifyMyRoleInfo(PtUserRoleModifyInfo rolemodify)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_ModifyRoleInfo(rolemodify);
		SendMsg(m_asSid, msg);
	}

	public void IChangeMyDogName(int userdogid, string newdogname)//  改变宠物名字
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_ChangeDogName(userdogid, newdogname);
		SendMsg(m_asSid, msg);
	}

	public void IChangeMyDogGender(int userdogid, byte newgender)//改变宠物的性别
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_ChangeDogGender(userdogid, newgender);
		SendMsg(m_asSid, msg);
	}

	public void PraiseMyFriendHouse(int visiteduserid) // 宠物赞好友的房屋
	{
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(true,true);
		}
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_PraiseHouse(visiteduserid);
		SendMsg(m_asSid, msg);
	}
	
	public void CaressUpgradeDogProp(int targetuserid, int targetuserdogid, int addedintimacy, 
		int addedmaturity, int addedgold, int addedexp)//抚摸宠物
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_CaressUpgradeDogProp(targetuserid, targetuserdogid, addedintimacy, 
		                                                                            	addedmaturity, addedgold, addedexp);
		SendMsg(m_asSid, msg);
	}
	
	public void UseDogRestoreGoods(int targetuserid, int targetuserdogid, int dogrestoregoodsid, 
		string dogrestoregoodsuniqueid, int acttimelen, int addedmaturity, int addedgold, int addedexp)//使用宠物恢复品 不满状态
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_UseDogRestoreGoods(targetuserid, targetuserdogid, dogrestoregoodsid, 
		                                                                      			dogrestoregoodsuniqueid, acttimelen, addedmaturity, addedgold, addedexp);
		SendMsg(m_asSid, msg);
	}
	
	public void TreatDogIllness(int targetuserid, int targetuserdogid, int dogmedicgoodsid, 
		string dogmedicgoodsuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_TreatDogIllness(targetuserid, targetuserdogid, dogmedicgoodsid, 
		                                                              			dogmedicgoodsuniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void UseDogUpgradeGoods(int targetuserid, int targetuserdogid, int dogupgradegoodsid, 
		string dogupgradegoodsuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_UseDogUpgradeGoods(targetuserid, targetuserdogid, dogupgradegoodsid, 
		                                                                      		dogupgradegoodsuniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void UseRoleUpgradeGoods(int roleupgradegoodsid, string roleupgradegoodsuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_UseRoleUpgradeGoods(roleupgradegoodsid, roleupgradegoodsuniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void UseDogBuffGoods(int userdogid, int dogbuffgoodsid, string dogbuffgoodsuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_UseDogBuffGoods(userdogid, dogbuffgoodsid, dogbuffgoodsuniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void UseRoleBuffGoods(int rolebuffgoodsid, string rolebuffgoodsuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_UseRoleBuffGoods(rolebuffgoodsid, rolebuffgoodsuniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void UseDogCareGoods(int targetuserid, int targetuserdogid, int dogcaregoodsid, 
		string dogcaregoodsuniqueid, int acttimelen, int addedmaturity, int addedgold, int addedexp)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_UseDogCareGoods(targetuserid, targetuserdogid, dogcaregoodsid, 
		                                                                      		dogcaregoodsuniqueid, acttimelen, addedmaturity, addedgold, addedexp);
		SendMsg(m_asSid, msg);
	}
	
	public void DogWearUp(int userdogid, int weargoodsid, string weargoodsuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogWearUp(userdogid, weargoodsid, weargoodsuniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void DogWearDown(int userdogid, int weargoodsid, string weargoodsuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogWearDown(userdogid, weargoodsid, weargoodsuniqueid);
		SendMsg(m_asSid, msg);
	}

	public void DogDrawPattern(int userdogid, int drawgoodsid, string drawgoodsunique, byte resetAll, int patternid, string patternpos)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogDrawPattern(userdogid, drawgoodsid, drawgoodsunique, resetAll, patternid, patternpos);
		SendMsg(m_asSid, msg);
	}
	
	public void RoomSetSaveAll(short roomid, PtRoomSetChangeList roomsetchangelist)
	{
		Debuger.Log("RoomSetSaveAll");
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_RoomSetSaveAll(roomid, roomsetchangelist);
		SendMsg(m_asSid, msg);
	}

	public void RoomSetUp(short roomid, int furnitureid, string furnitureuniqueid, int posx, int posy, int posz, byte posforward)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_RoomSetUp(roomid, furnitureid, furnitureuniqueid, posx, posy, posz, posforward);
		SendMsg(m_asSid, msg);
	}
	
	public void RoomSetMove(short roomid, int furnitureid, string furnitureuniqueid, int posx, int posy, int posz, byte posforward)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_RoomSetMove(roomid, furnitureid, furnitureuniqueid, posx, posy, posz, posforward);
		SendMsg(m_asSid, msg);
	}

	public void RoomSetDown(short roomid, int furnitureid, string furnitureuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_RoomSetDown(roomid, furnitureid, furnitureuniqueid);
		SendMsg(m_asSid, msg);
	}

	public void RoomChangeWallpaper(short roomid, int wallpaperid, string wallpaperuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_RoomChangeWallpaper(roomid, wallpaperid, wallpaperuniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void RoomChangeCarpet(short roomid, int carpetid, string carpetuniqueid)
	{
		Debuger.Log("RoomChangeCarpet");
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_RoomChangeCarpet(roomid, carpetid, carpetuniqueid);
		SendMsg(m_asSid, msg);
	}

	public void RoomChangeFloor(short roomid, int floorid, string flooruniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_RoomChangeFloor(roomid, floorid, flooruniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void ChangeHouse(int houseid, string houseuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_ChangeHouse(houseid, houseuniqueid);
		SendMsg(m_asSid, msg);
	}
	//摆摊摊
	public void TieAndUntieDog(PtIntList tieduserdogidlist, PtIntList untieduserdogidlist)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_TieAndUntieDog(tieduserdogidlist, untieduserdogidlist);
		SendMsg(m_asSid, msg);
	}
	
	public void CallDog(int userdogid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_CallDog(userdogid);
		SendMsg(m_asSid, msg);
	}

	public void AwardForFullStateDog(int awardgold)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_AwardForFullStateDog(awardgold);
		SendMsg(m_asSid, msg);
	}

	public void FurnitureDrop(int userdogid, short roomid, int furnitureID, string uniqueID, byte canUseCash, byte ignoreCoolTime)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_FurnitureDrop(userdogid, roomid, furnitureID, uniqueID, 
		                                                                  		canUseCash, ignoreCoolTime);
		SendMsg(m_asSid, msg);
	}
	
	public void StealFurnitureDrop(int frienduserid, int userdogid, short roomid, int furnitureID, string uniqueID)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_StealFurnitureDrop(frienduserid, userdogid, roomid, furnitureID, uniqueID);
		SendMsg(m_asSid, msg);
	}
	//摆摊的金币用于
	public void PickDropedGold(int homeuserid, int pickedgold, int fullstategold, int pickedroleexp)
	{
		Debuger.Log("*****C 2 S*****  金币：" + pickedgold + " , 满状态金币：" + fullstategold + " ,经验：" + pickedroleexp);
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_PickDropedGold(homeuserid, pickedgold, fullstategold, pickedroleexp);
		SendMsg(m_asSid, msg);
	}

	public void GoldBagLvlUp()
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_GoldBagLvlUp();
		SendMsg(m_asSid, msg);
	}

	public void SharePhoto()
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_SharePhoto();
		SendMsg(m_asSid, msg);
	}
	
	public void GiveAppScore()
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_GiveAppScore();
		SendMsg(m_asSid, msg);
	}

	public void MessageInvite()
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_MessageInvite();
		SendMsg(m_asSid, msg);
	}
	
	public void SetInviteCode(string invitecode)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_SetInviteCode(invitecode);
		SendMsg(m_asSid, msg);
	}
	//小狗动作
	public void ChangeMyDogMotion(int userdogid, int cardgoodsid, string cardgoodsuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogBornMotionChange(userdogid, cardgoodsid, cardgoodsuniqueid);
		SendMsg(m_asSid, msg);
	}
	
	public void DogMotionLevelUp(int userdogid, short motionid, byte targetlevel)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogMotionLevelUp(userdogid, motionid, targetlevel);
		SendMsg(m_asSid, msg);
	}
	
	public void DogMotionTrain(int userdogid, short motionid, int traingoodsid, byte trainsucc)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogMotionTrain(userdogid, motionid, traingoodsid, trainsucc);
		SendMsg(m_asSid, msg);
	}
	//用于进入狗狗的BBQ
	public void DogInteractive(int myuserdogid, int visiteduserid, int visiteduserdogid, byte canUseCash)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogInteractive(myuserdogid, visiteduserid, visiteduserdogid, canUseCash);
		SendMsg(m_asSid, msg);
	}
	
	public void SetIosNotifyPush(string token, string languageType)
	{
		// Sends 1 with the device token and language; CloseIosNotifyPush sends the same message
		// with 0 and empty strings.
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_SetIosNotifyPush(1, token, languageType);
		SendMsg(m_asSid, msg);
	}
	
	public void CloseIosNotifyPush()
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_SetIosNotifyPush(0, string.Empty, string.Empty);
		SendMsg(m_asSid, msg);
	}
	
	public void DogQualityUpgrade(int userdogid, int upgradegoodsid, string upgradegoodsuniqueid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogQualityUpgrade(userdogid, upgradegoodsid, upgradegoodsuniqueid);
		SendMsg(m_asSid, msg);
	}
	//用于宠物的扭蛋
	public void ShakeDogDrop(int userdogid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_ShakeDogDrop(userdogid);
		SendMsg(m_asSid, msg);
	}
	//一些获得任务等等的！
	public void SetDogFightOrd(PtIntKeyValueList fightordlist)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_SetDogFightOrd(fightordlist);
		SendMsg(m_asSid, msg);
	}
	
	public void GetInviteCodeUsedNum()
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_GetInviteCodeUsedNum();
		SendMsg(m_asSid, msg);
	}
	
	public void ClickReceiveInviteAward(int invitecodeusednum)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_ClickReceiveInviteAward(invitecodeusednum);
		SendMsg(m_asSid, msg);
	}
	
	public void GetContinuousLoginNum()
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_GetContinuousLoginNum();
		SendMsg(m_asSid, msg);
	}
	
	public void GetContinuousLoginAward(int continuousloginnum)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_GetContinuousLoginAward(continuousloginnum);
		SendMsg(m_asSid, msg);
	}
	
	public void GetDogCanBuyListInfo()
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_GetDogCanBuyListInfo();
		SendMsg(m_asSid, msg);
	}
	
	public void UseDogColorChangeCard(int userDogId)
	{
		Debuger.Log("UseDogColorChangeCard");
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_DogColorRandom(userDogId);
		SendMsg(m_asSid, msg);
	}
	//大风街道
	public void GetStreetLodgerList(int startHouseNo, byte runway)
	{
		// Street requests; replies of this protocol are parsed into NetStreet.instance.
		byte[] msg = protocol.StreetProto.ClientCallback.SendCallback.C2MS_GetStreetLodgerList(startHouseNo, runway);
		SendMsg(m_asSid, msg);
	}
	
	public void GetSomeStreetDog(byte neednum)
	{
		byte[] msg = protocol.StreetProto.ClientCallback.SendCallback.C2MS_GetSomeStreetDog(neednum);
		SendMsg(m_asSid, msg);
	}
	
	public void RefreshStreetEvent(int startHouseNo, int endHouseNo)
	{
		byte[] msg = protocol.StreetProto.ClientCallback.SendCallback.C2LS_RefreshStreetEvent(startHouseNo, endHouseNo);
		SendMsg(m_asSid, msg);
	}
	public void TriggerStreetEvent(int userdogid, int houseno, int eventid, byte canUseCash)
	{
		byte[] msg = protocol.StreetProto.ClientCallback.SendCallback.C2LS_TriggerStreetEvent(userdogid, houseno, eventid, canUseCash);
		SendMsg(m_asSid, msg);
	}
	public void AskStreetFight(int dstUserID)
	{
		byte[] msg = protocol.StreetProto.ClientCallback.SendCallback.C2LS_AskStreetFight(dstUserID);
		SendMsg(m_asSid, msg);
	}

	public void LuckyDraw(int groupID)
	{
		byte[] msg = protocol.StreetProto.ClientCallback.SendCallback.C2LS_LuckyDraw(groupID);
		SendMsg(m_asSid, msg);
	}
	
	public void GetLbsAddrExploreList()
	{
		byte[] msg = protocol.StreetProto.ClientCallback.SendCallback.C2MS_GetLbsAddrExploredNumList();
		SendMsg(m_asSid, msg);
	}
	
	public void LbsAddrExplore(int lbsAddrID, int userdogid, byte canUseCash)
	{
		byte[] msg = protocol.StreetProto.ClientCallback.SendCallback.C2MS_LbsAddrExplore(lbsAddrID, userdogid, canUseCash);
		SendMsg(m_asSid, msg);
	}
	
	public void GetLeftLbsAddrExploreTimes()
	{
		byte[] msg = protocol.StreetProto.ClientCallback.SendCallback.C2LS_GetLeftLbsAddrExploreTimes();
		SendMsg(m_asSid, msg);
	}
	//好友功能
	public void GetMyFriendList()
	{
		// Friend requests; replies of this protocol are parsed into NetFriend.instance, including
		// the visit-related requests below.
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_GetMyFriendList();
		SendMsg(m_asSid, msg);
	}
	
	public void ApplyFriend(int frienduserid)
	{
		Debuger.Log(".......addfriend..." + frienduserid);
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_ApplyFriend(frienduserid);
		SendMsg(m_asSid, msg);
	}
	
	public void AuditFriendApply(int applyuserid, byte auditresult)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_AuditFriendApply(applyuserid, auditresult);
		SendMsg(m_asSid, msg);
	}
	
	public void DelFriend(int frienduserid)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_DelFriend(frienduserid);
		SendMsg(m_asSid, msg);
	}
	
	public void GetMyAttentToList(int pageno)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_GetMyAttentToList(pageno);
		SendMsg(m_asSid, msg);
	}
	
	public void AddAttentTo(int attenttouserid, string explain)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_AddAttentTo(attenttouserid, explain);
		SendMsg(m_asSid, msg);
	}
	
	public void DelAttentTo(int attenttouserid)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_DelAttentTo(attenttouserid);
		SendMsg(m_asSid, msg);
	}
	
	public void GetMyFansList(int pageno)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2BS_GetMyFansList(pageno);
		SendMsg(m_asSid, msg);
	}
	
	//查看场景里面的宠物数量
	public void GetMyRoomieList(int id)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2LS_GetVisitListInHouse(id);
		SendMsg(m_asSid, msg);
	}
	
	//邀请好友
	public void IInviteVisit(int id)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2LS_InviteVisit(id);
		SendMsg(m_asSid, msg);
	}
	
	//首次到访送宠粮
	public void RoomBounsGoods(int targetuserid, int targetuserdogid, int roombonusgoodsid, string roombonusgoodsuniqueid)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2LS_RoomBonusGoods(targetuserid, targetuserdogid, roombonusgoodsid, roombonusgoodsuniqueid);
		SendMsg(m_asSid, msg);
	}
	
	//拒绝邀请
	public void RefuseOneInvite(int fromUserID)
	{
		byte[] msg = protocol.FriendProto.ClientCallback.SendCallback.C2LS_RefuseVisitInvite(fromUserID);
		SendMsg(m_asSid, msg);
	}
	
	//////日志请求
	public void GetMyGameLogList(protocol.EnumGameLogType logtype,byte pageno)
	{
		// Game log requests; replies are parsed into NetGameLog.instance.
		Debuger.Log(logtype.ToString() + "GetMyGameLogList" + pageno);
	   byte[] msg = protocol.GameLogProto.ClientCallback.SendCallback.C2BS_GetMyGameLogList(logtype, pageno);
		SendMsg(m_asSid, msg);
	}
	///请求排行榜
	public void GetMyGameRank(short gameID, byte gameMode, int pageno)
	{
		// Rank requests; replies are parsed into NetRank.instance.
		byte[] msg = protocol.RankProto.ClientCallback.SendCallback.C2RS_GetGameRank(gameID, gameMode, pageno);
		SendMsg(m_asSid, msg);		
	}

	public void GetMyUserRank(protocol.EnumUserRankType ranktype, int pageno)
	{
		byte[] msg = protocol.RankProto.ClientCallback.SendCallback.C2RS_GetUserRank(ranktype, pageno);
		SendMsg(m_asSid, msg);
	}
	
	public void GetMyRankInfo(protocol.EnumUserRankType ranktype)
	{
		byte[] msg = protocol.RankProto.ClientCallback.SendCallback.C2RS_GetMyUserRankNo(ranktype);
		SendMsg(m_asSid, msg);	
	}

	public void GetMyGameRankInfo(short gameID, byte gameMode)
	{
		byte[] msg = protocol.RankProto.ClientCallback.SendCallback.C2RS_GetMyGameRankNo(gameID, gameMode);
		SendMsg(m_asSid, msg);	
	}
	
	public void GetMyStreetFightRank(byte ranktype, int pageno)
	{
		byte[] msg = protocol.RankProto.ClientCallback.SendCallback.C2RS_GetStreetFightRank(ranktype, pageno);
		SendMsg(m_asSid, msg);
	}

	public void GetMyStreetFightRankInfo(byte ranktype)
	{
		byte[] msg = protocol.RankProto.ClientCallback.SendCallback.C2RS_GetMyStreetFightRankNo(ranktype);
		SendMsg(m_asSid, msg);
	}
	//联系与反馈
	//请求公告列表
	public void GetMyBroadList(byte pageno)
	{
		// Both the broad list and SendMyBroad pass the current
		// LocalizationManager.ChatChannelSign() as their first argument; replies are parsed into
		// NetBroad.instance.
		byte[] msg = protocol.BroadProto.ClientCallback.SendCallback.C2RS_GetUserBroadList(LocalizationManager.ChatChannelSign(), 0, pageno);
		SendMsg(m_asSid, msg);
	}
	//发表公告
	public void SendMyBroad(string broadContext)
	{
		byte[] msg = protocol.BroadProto.ClientCallback.SendCallback.C2RS_SendUserBroad(LocalizationManager.ChatChannelSign(), broadContext);
		SendMsg(m_asSid, msg);
	}
	//评论
	public void CommentMyBroad(long broadid, string commentContext)
	{
		Debuger.Log("CommentMyBroad");
		byte[] msg = protocol.BroadProto.ClientCallback.SendCallback.C2RS_CommentUserBroad(broadid, commentContext);
		SendMsg(m_asSid, msg);
	}
    //请求公告
	public void GetUserBroadComment(long broadid, byte pageno)
	{
		Debuger.Log("GetUserBroadComment" + pageno);
		byte[] msg = protocol.BroadProto.ClientCallback.SendCallback.C2RS_GetUserBroadComment(broadid, pageno);
		SendMsg(m_asSid, msg);
	}
	
	public void SendMyWorldChat(string chatmsg)
	{
		// Chat requests; replies are parsed into NetChat.instance.
		byte[] msg = protocol.ChatProto.ClientCallback.SendCallback.C2RS_WorldChat(chatmsg);
		SendMsg(m_asSid, msg);
	}
	
	public void SendMyPrivateChat(int tagit_id, string chatmsg)
	{
		byte[] msg = protocol.ChatProto.ClientCallback.SendCallback.C2RS_PrivateChat(tagit_id, chatmsg);
		SendMsg(m_asSid, msg);
	}
	
	public void SendMyPrivateChatWithName(string tagit_name, string chatmsg)
	{
		byte[] msg = protocol.ChatProto.ClientCallback.SendCallback.C2RS_PrivateChatByRoleName(tagit_name, chatmsg);
		SendMsg(m_asSid, msg);
	}
	
	public void ExposeChatBroad(int reporterid, string reporterContext, string reporterDesc)
	{
		// Shows the report window's waiting overlay before the report is sent.
		UIL2TypeWindow.instance.ReportManagerInstance.WorldMesg_OpCloseConectingWaiting(true);
		Debuger.Log("id:" + reporterid + " context:" + reporterContext + " desc:" + reporterDesc );
		byte[] msg = protocol.ChatProto.ClientCallback.SendCallback.C2RS_ExposeChatBroad(reporterid, reporterContext, reporterDesc);
		SendMsg(m_asSid, msg);
	}
	//抢夺的
	public void AskRob(int dstUserID)
	{
		// Rob request; replies are parsed into NetPremier.instance.
		Debuger.Log("AskRob");
		byte[] msg = protocol.PremierProto.ClientCallback.SendCallback.C2LS_AskRob(dstUserID);
		SendMsg(m_asSid, msg);
	}
    //任务相关
	public void GetTaskList(byte tasktype)
	{
		// Task requests; replies are parsed into NetTask.instance.
		byte[] msg = protocol.TaskProto.ClientCallback.SendCallback.C2LS_GetTaskList(tasktype);
		SendMsg(m_asSid, msg);
	}
	
	public void DirectFinishTask(int taskid)
	{
		byte[] msg = protocol.TaskProto.ClientCallback.SendCallback.C2LS_DirectFinishTask(taskid);
		SendMsg(m_asSid, msg);
	}
	
	public void TakeTaskAward(int taskid)
	{
		byte[] msg = protocol.TaskProto.ClientCallback.SendCallback.C2LS_TakeTaskAward(taskid);
		SendMsg(m_asSid, msg);
	}
	
	//公园的
	public void CollectSmallAnimalInPark(int userdogid, int regionID, int captureToolID, byte canUseCash)
	{
		// Gather requests; replies are parsed into NetGather.instance.
		byte[] msg = protocol.GatherProto.ClientCallback.SendCallback.C2LS_CollectSmallAnimalInPark(userdogid, regionID, captureToolID, canUseCash);
		SendMsg(m_asSid, msg);
	}
	
	public void SmallAnimalAppearInHome()
	{
		byte[] msg = protocol.GatherProto.ClientCallback.SendCallback.C2LS_GetSmallAnimalAppearInHome();
		SendMsg(m_asSid, msg);
	}
	
	public void CaptureSmallAnimalInHome(int userdogid, int gatherItemID)
	{
		byte[] msg = protocol.GatherProto.ClientCallback.SendCallback.C2LS_CaptureSmallAnimalInHome(userdogid, gatherItemID);
		SendMsg(m_asSid, msg);
	}
	//邮箱
	public void GetMyMailList(byte pageno)
	{
		// Mail requests; replies are parsed into NetMail.instance. SendMyMail shows the house
		// overlay first.
		byte[] msg = protocol.MailProto.ClientCallback.SendCallback.C2BS_GetMyMailList(pageno);
		SendMsg(m_asSid, msg);
	}

	public void DelMyMail(long mailid)
	{
		byte[] msg = protocol.MailProto.ClientCallback.SendCallback.C2BS_DelMail(mailid);
		SendMsg(m_asSid, msg);
	}
	
	public void ReadMyMail(long mailid)
	{
		byte[] msg = protocol.MailProto.ClientCallback.SendCallback.C2BS_ReadMail(mailid);
		SendMsg(m_asSid, msg);
	}

	public void SendMyMail(int targetuserid, string title, string context, PtCntMailAttachSendList attachsendlist)
	{
		if (UIHouse.instance != null) 
		{
			UIHouse.instance.OPCloseConectingWaiting(true, true);
		}
		byte[] msg = protocol.MailProto.ClientCallback.SendCallback.C2BS_SendMail(targetuserid, title, context, attachsendlist);
		SendMsg(m_asSid, msg);
	}
	
	public void IRecvMailAttach(long mailid, byte attachid)
	{
		byte[] msg = protocol.MailProto.ClientCallback.SendCallback.C2BS_RecvMailAttach(mailid, attachid);
		SendMsg(m_asSid, msg);
	}

	public void IRecvMailAllAttach(long mailid)
	{
		byte[] msg = protocol.MailProto.ClientCallback.SendCallback.C2BS_RecvMailAllAttach(mailid);
		SendMsg(m_asSid, msg);
	}
	
	public void BuyCashOnApple(string productID, string receiptdata)
	{
		Debuger.Log("BuyCashOnApple");
		// Sends the product id and receipt. The result returns to On_LS2C_BuyCashOnAppleOK or
		// On_LS2C_BuyCashOnAppleFail here, which call ValidateOrderOK on iPhone.
		byte[] msg = protocol.MallProto.ClientCallback.SendCallback.C2LS_BuyCashOnApple(productID, receiptdata);
		SendMsg(m_asSid, msg);
	}
	//上传图片
	public void ApplyUploadPhoto(WWW www)
	{
		// The WWW is kept in GameData.instance.set_image, and only its byte length is sent here;
		// the bytes themselves go out later through UploadPhoto.
		GameData.instance.set_image = www;
		byte[] msg = protocol.PhotoProto.ClientCallback.SendCallback.C2LS_ApplyUploadPhoto(1, 0, www.bytes.Length);
		SendMsg(m_asSid, msg);
	}

	public void UploadPhoto(string verficode, byte[] imagebytes)
	{
		// Splits the image into 20480-byte chunks with a running chunk number, and only the final
		// chunk is flagged 1. 50000 bytes go out as chunks 0 and 1 of 20480 bytes (flag 0) and
		// chunk 2 of 9040 bytes (flag 1). At exactly 40960 bytes the loop sends one chunk and the
		// tail sends the second full chunk with flag 1. An empty image sends nothing.
		PtByteList imgList = new PtByteList();
		ConvertByteArr2PtByteList(imagebytes, imgList);
		int imgcount = imgList.Count;
		int from = 0;
		byte fno = 0;
		// The strict < leaves at least one byte for the tail send, so for any non-empty image the
		// last chunk is the flagged one.
		while (from + 20480 < imgcount)
		{
			PtByteList photodata = new PtByteList();
			photodata.AddRange(imgList.GetRange(from, 20480));
			// fno is a byte, so after chunk 255 it wraps back to 0, which is after about 5.2 MB of
			// image.
			byte[] msg = protocol.PhotoProto.ClientCallback.SendCallback.C2US_UploadPhoto(verficode, fno++, 0, photodata);
			SendMsg(m_asSid, msg);
			from += 20480;
		}
		if (from < imgcount)
		{
			PtByteList photodata = new PtByteList();
			photodata.AddRange(imgList.GetRange(from, (imgcount - from)));
			byte[] msg = protocol.PhotoProto.ClientCallback.SendCallback.C2US_UploadPhoto(verficode, fno++, 1, photodata);
			SendMsg(m_asSid, msg);
		}
	}
	
	
	//域游戏
    public void GetGameScore(int userdogid, short gameid, byte gamemode)
    {
    	if (GameData.instance != null)
		{
			// Game_ID is reset to -1 before the score request is sent.
			GameData.instance.Game_ID = -1;
		}
	   byte[] msg = protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_GetGameScore(userdogid, gameid, gamemode);
		SendMsg(m_asSid, msg);
    }

    public void PlayJumpRopeGame(int userdogid, int toygoodsid, int newscore)
	{
		if (UIHouse.instance != null) 
		{
			// Each mini-game result send shows the house waiting overlay first; replies of this
			// protocol are parsed into NetToyGame.instance.
			UIHouse.instance.OPCloseConectingWaiting(true, true);
		}
        byte[] msg = protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_PlayJumpRopeGame(userdogid, toygoodsid, newscore);
        SendMsg(m_asSid, msg);
    }
	
	public void PlayThrowCookieGame(int userdogid, int toygoodsid, int newscore)
	{
		if (UIHouse.instance != null) 
		{
			UIHouse.instance.OPCloseConectingWaiting(true, true);
		}
        byte[] msg = protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_PlayThrowCookieGame(userdogid, toygoodsid, newscore);
        SendMsg(m_asSid, msg);
    }
	
	public void PlayHeadBallGame(int userdogid, int toygoodsid, int newscore)
	{
		if (UIHouse.instance != null) 
		{
			UIHouse.instance.OPCloseConectingWaiting(true, true);
		}
        byte[] msg = protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_PlayHeadBallGame(userdogid, toygoodsid, newscore);
        SendMsg(m_asSid, msg);
    }
	
	public void PlayGuessCookieGame(int userdogid, int toygoodsid, int newscore)
	{
		if (UIHouse.instance != null) 
		{
			UIHouse.instance.OPCloseConectingWaiting(true, true);
		}
        byte[] msg = protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_PlayGuessCookieGame(userdogid, toygoodsid, newscore);
        SendMsg(m_asSid, msg);
    }
	
	public void PlayPushBallGame(int userdogid, int toygoodsid, int newscore)
	{
		if (UIHouse.instance != null) 
		{
			UIHouse.instance.OPCloseConectingWaiting(true, true);
		}
        byte[] msg = protocol.ToyGameProto.ClientCallback.SendCallback.C2LS_PlayPushBallGame(userdogid, toygoodsid, newscore);
        SendMsg(m_asSid, msg);
    }
    
    public void DogMakeProposal(int myuserdogid, int targetuserid, int targetuserdogid)
    {
	    // Marry requests; replies are parsed into NetMarry.instance.
	    byte[] msg = protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogMakeProposal(myuserdogid,targetuserid, targetuserdogid);
		SendMsg(m_asSid, msg);
    }
	
	public void AuditMakeProposal(int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult)
	{
		byte[] msg = protocol.MarryProto.ClientCallback.SendCallback.C2LS_AuditMakeProposal(myuserdogid, applyuserid, applyuserdogid, auditresult);
		SendMsg(m_asSid, msg);
	}
	
	public void DogCopulation(int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, byte canusecash)
	{
        Debuger.Log("...........can use diamond "+canusecash);
	   byte[] msg = protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogCopulation(myuserdogid, targetuserid, targetuserdogid, philtregoodsid, canusecash);
	   SendMsg(m_asSid, msg);
	}
	
	public void DogBreakMarriage(int myuserdogid, int targetuserid, int targetuserdogid)
	{
		byte[] msg = protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogBreakMarriage(myuserdogid, targetuserid, targetuserdogid);
		SendMsg(m_asSid, msg);
	}
	
	public void DogMedicineAbortion(int myuserdogid, int targetuserid, int targetuserdogid, int medicinegoodsid)
	{
		byte[] msg = protocol.MarryProto.ClientCallback.SendCallback.C2LS_DogMedicineAbortion(myuserdogid, targetuserid, targetuserdogid, medicinegoodsid);
		SendMsg(m_asSid, msg);
	}
	
	public void GetMyMakeProposalGameLog()
	{
		byte[] msg = protocol.GameLogProto.ClientCallback.SendCallback.C2BS_GetMyMakeProposalGameLog();
		SendMsg(m_asSid, msg);
	}

	public void GetBabyDog()
	{
		byte[] msg = protocol.MarryProto.ClientCallback.SendCallback.C2MS_GetBabyDog();
		SendMsg(m_asSid, msg);
	}
	
	public void TakeInBabyDog(long babyDogID)
	{
		byte[] msg = protocol.MarryProto.ClientCallback.SendCallback.C2MS_TakeInBabyDog(babyDogID);
		SendMsg(m_asSid, msg);
	}
	
	public void ExchangeBabyDog(string exchangeCode)
	{
		byte[] msg = protocol.MarryProto.ClientCallback.SendCallback.C2MS_ExchangeBabyDog(exchangeCode);
		SendMsg(m_asSid, msg);
	}

	public void GetMateInfo(int myuserdogid)
	{
		byte[] msg = protocol.MarryProto.ClientCallback.SendCallback.C2LS_GetMateInfo(myuserdogid);
		SendMsg(m_asSid, msg);
	}
	
	public void GetOthersDogInfo(int targetuserid, int targetuserdogid, string forwhat)
	{
		byte[] msg = protocol.MarryProto.ClientCallback.SendCallback.C2LS_GetOthersDogInfo(targetuserid, targetuserdogid, forwhat);
		SendMsg(m_asSid, msg);
	}
	
	public void ICreateGuild(string guildName, int guildFlag, string guildPurpose, string guildBroad)
	{
		// Guild requests; replies are parsed into NetGuild.instance.
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_CreateGuild(guildName, guildFlag, guildPurpose, guildBroad);
		SendMsg(m_asSid, msg);
	}

	public void IModifyGuildInfo(int guildID, string guildName, int guildFlag, string guildPurpose, string guildBroad)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_ModifyGuildInfo(guildID, guildName, guildFlag, guildPurpose, guildBroad);
		SendMsg(m_asSid, msg);
	}
	
	public void IGetGuildList(int pageno, int numperpage)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_GetGuildList(pageno, numperpage);
		SendMsg(m_asSid, msg);
	}

	public void IViewGuild(int guildID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_ViewGuild(guildID);
		SendMsg(m_asSid, msg);
	}

	public void ISearchGuild(string guildName)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_SearchGuild(guildName);
		SendMsg(m_asSid, msg);
	}
	
	public void IApplyJoinGuild(int guildID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2LS_ApplyJoinGuild(guildID);
		SendMsg(m_asSid, msg);
	}
	
	public void IGetGuildJoinApplyList(int guildID, int pageno, int numperpage)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_GetGuildJoinApplyList(guildID, pageno, numperpage);
		SendMsg(m_asSid, msg);
	}

	public void IAuditGuildJoinApply(int guildID, int applyUserID, byte auditResult)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_AuditGuildJoinApply(guildID, applyUserID, auditResult);
		SendMsg(m_asSid, msg);
	}
	
	public void IViemGuildMember(int guildID, int viewedUserID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_ViewGuildMember(guildID, viewedUserID);
		SendMsg(m_asSid, msg);
	}
	
	public void IGetGuildMemberList(int guildID, int pageno, int numperpage)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_GetGuildMemberList(guildID, pageno, numperpage);
		SendMsg(m_asSid, msg);
	}

	public void IQuitGuild(int guildID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_QuitGuild(guildID);
		SendMsg(m_asSid, msg);
	}
	
	public void IKickOffGuild(int guildID, int kickedUserID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_KickOffGuild(guildID, kickedUserID);
		SendMsg(m_asSid, msg);
	}

	public void IChangeGuildChairman(int guildID, int newChairmanUserID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_ChangeGuildChairman(guildID, newChairmanUserID);
		SendMsg(m_asSid, msg);
	}

	public void IDisbandGuild(int guildID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_DisbandGuild(guildID);
		SendMsg(m_asSid, msg);
	}
	
	public void IGuildSignIn(int guildID, byte signInMode)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_GuildSignIn(guildID, signInMode);
		SendMsg(m_asSid, msg);
	}

	public void IGetSpointOccupyInfo()
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_GetSpointOccupyInfo();
		SendMsg(m_asSid, msg);
	}

	public void GetGuildSpointVieList(int guildID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_GetSpointVieList(guildID);
		SendMsg(m_asSid, msg);
	}

	public void GetGuildSpointVie(int guildID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_GetGuildSpointVie(guildID);
		SendMsg(m_asSid, msg);
	}
	
	public void GetSpointContributeList(int guildID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_GetSpointContributeList(guildID);
		SendMsg(m_asSid, msg);
	}

	public void IGetMySpointContribute(int guildID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_GetMySpointContribute(guildID);
		SendMsg(m_asSid, msg);
	}

	public void IGuildSpointContribute(int guildID, int contributeNum)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_GuildSpointContribute(guildID, contributeNum);
		SendMsg(m_asSid, msg);
	}

	public void ITakeSpointAward(int guildID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_TakeSpointAward(guildID);
		SendMsg(m_asSid, msg);
	}
	
	public void IQuyTakeSpointAward(int guildID)
	{
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_QuyTakeSpointAward(guildID);
		SendMsg(m_asSid, msg);
	}
	
	public void IGuildBroadMail(int guildid, string context)
	{
		// The guild mail is sent with the fixed string " 9 " as its second argument.
		byte[] msg = protocol.GuildProto.ClientCallback.SendCallback.C2RS_GuildBroadMail(guildid," 9 ", context);
		SendMsg(m_asSid, msg);
	}
	
	public void QzoneCheckLogin(string callfor, string openkey)
	{
		// Qzone requests; replies are parsed into NetQzone.instance.
		byte[] msg = protocol.QzoneProto.ClientCallback.SendCallback.C2BS_QzoneCheckLogin(callfor, openkey);
		SendMsg(m_asSid, msg);
	}
	
	public void QzoneGetInfo(string callfor, string openkey)
	{
		byte[] msg = protocol.QzoneProto.ClientCallback.SendCallback.C2BS_QzoneGetInfo(callfor, openkey);
		SendMsg(m_asSid, msg);
	}

	public void C2BS_QzoneGetMultiInfo(string callfor, string openkey, string fopenids)
	{
		byte[] msg = protocol.QzoneProto.ClientCallback.SendCallback.C2BS_QzoneGetMultiInfo(callfor, openkey, fopenids);
		SendMsg(m_asSid, msg);		
	}

	public void QzoneGetAppFriends(string callfor, string openkey)
	{
			byte[] msg = protocol.QzoneProto.ClientCallback.SendCallback.C2BS_QzoneGetAppFriends(callfor, openkey);
			SendMsg(m_asSid, msg);		
	}
	
	public void QzoneCheckIsFriend(string callfor, string openkey, string fopenid)
	{
		byte[] msg = protocol.QzoneProto.ClientCallback.SendCallback.C2BS_QzoneCheckIsFriend(callfor, openkey, fopenid);
		SendMsg(m_asSid, msg);	
	}	

	//////////////////////实现ADListener的功能接口
	public void GetAdList(string adProvider,	//具体的广告提供商
	                      string model,			//机型如： iPhone4s，iPhone5，。。。
	                      string net,			//网络类型： 2G、3G、wifi。。。
	                      string mac,			//Mac地址
	                      string udid,			//Unique Device Identifier
	                      string openudid,		//OpenUDID
	                      string idfa)			//广告标识符
	{
		Debuger.Log("GetAdList Start");
		// Ad list request; replies are parsed into NetAd.instance.
		byte[] msg = protocol.AdProto.ClientCallback.SendCallback.C2ADS_GetAdList(adProvider,model,net,mac,udid,openudid,idfa);
		SendMsg(m_asSid, msg);
		Debuger.Log("GetAdList End");
	}

	public void On_LS2C_CntGiveAdScoreFail(PtKeyValueInfo errinfo, int addAdScore, string givefor, int sessionID)
	{
        Debug.Log("On_LS2C_CntGiveAdScoreFail");
	}
	
	public void On_LS2C_CntGiveAdScoreOK(int addAdScore, int totalAdScore, int leftAdScore, string lastGetTime, int addcash, int totalAddCash, int currConvertRate, int nextConvertRate, string givefor, int sessionID)
	{
        Debug.LogError("On_LS2C_CntGiveAdScoreOK");
        // Replaces the stored ad-score entry. The first entry with the hard-coded AdID gives up
        // its InitConvertRate and is removed, then a new entry keyed by givefor is appended with
        // the server's values. If no entry matches, InitConvertRate is 0.
        PtAdScoreList scoreList = GameData.instance.RoleSelfInfo.C_AdScoreList;
        int InitConvertRate = 0;
        for (int i = 0; i < scoreList.Count; i++)
        {
            if (((PtAdScoreInfo)scoreList[i]).AdID == "AdsTapjoy")
            {
                Debug.LogError("11");
                InitConvertRate = ((PtAdScoreInfo)scoreList[i]).InitConvertRate;
                scoreList.Remove((PtAdScoreInfo)scoreList[i]);
                break;
            }
        }
        scoreList.Add(new PtAdScoreInfo()
		{
			AdID = givefor,
			LeftAdScore = leftAdScore,
            TodayAddCash=totalAddCash,
			LastGetTime = lastGetTime,
			InitConvertRate = InitConvertRate,
			ConvertRate = currConvertRate
		}); //对应内存中广告的数据
		if (UIHouse.instance != null) 
		{ 
			UIHouse.instance.ReFreshAdScoreShow(); 
		}
		if (UIKennel.instance != null) 
		{ 
			UIKennel.instance.ReFreshAdScoreShow(); 
		}
        string info = string.Empty;
        // A nonzero addcash shows the cash text with XX and TT replaced. Otherwise the score text
        // shows leftAdScore/currConvertRate, so 30 and 100 give "30/100".
        if (addcash != 0)
        {
            info = DogsGameDefines.AdScoreInfo_Cash.Replace("XX", addcash.ToString()).Replace("TT", totalAddCash.ToString());
        }
        else
        {
            info = DogsGameDefines.AdScoreInfo_Score + leftAdScore.ToString() + "/" + currConvertRate.ToString();
        }
        Debug.Log("info: "+info);
		if (UIHouse.instance != null)
		{
			UIHouse.instance.ExceptionWindowShow(info, true);
		}
	}
	
	public void UseFurnitureDropCard(int usedgoodsid, string goodsuniqueid, short roomid)
	{
		byte[] msg = protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_UseFurnitureDropCard(usedgoodsid, goodsuniqueid, roomid);
		SendMsg(m_asSid, msg);
	}

    /// <summary>
    /// Signature used by the static EventQuikcFoster.
    /// </summary>
    public delegate void DelegateHandle();
}
