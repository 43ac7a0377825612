/*
 * Receives chat and report results from the server as IReceiveRequest callbacks on one lazily
 * created NetChat object. Private chat results are passed to ChatManager and, for some handlers,
 * to the UIChatBroad chat board, with null checks before each of those calls. A failed private
 * chat shows its error through UIHouse. Chat report (expose) results show an on-screen message and
 * close the waiting state of UIL2TypeWindow's report manager.
 */
using UnityEngine;
using protocol.ChatProto.ClientRequest;

public class NetChat : IReceiveRequest
{
	#region singleton
	private static NetChat sInstance;
	/// <summary>
	/// The object is created on first access, and every later access returns that same instance.
	/// </summary>
	public static NetChat instance
	{
		get {
			if (sInstance == null) {
				sInstance = new NetChat ();
			}
			return sInstance;
		}
	}
	#endregion
	#region IReceiveRequest 成员
	
	public void On_RS2C_WorldChatOK(string chatmsg,int sessionID)
	{
		Debuger.Log("On_RS2C_WorldChatOK");
	}
	
	public void On_RS2C_WorldChatFail(protocol.PtKeyValueInfo errinfo, string chatmsg, int sessionID)
	{
		Debuger.Log("On_RS2C_WorldChatFail");
	}
	
	public void On_RS2C_HaveOneWorldChat(int senduserid, string sendrolename, string chatmsg, int sessionID)
	{
		Debuger.Log("On_RS2C_HaveOneWorldChat");
	}
	
	public void On_RS2C_PrivateChatOK(int targetuserid, string targetrolename, string chatmsg, int sessionID)
	{
		Debuger.Log("On_RS2C_PrivateChatOK");
		// ReceiveChat gets 0 for confirmations of chats this client sent and 1 for chats received
		// from others.
		if(ChatManager.instance!=null)
			ChatManager.instance.ReceiveChat(0,targetuserid,chatmsg);
		
		// The second argument is true here for an outgoing message; the received-chat handler
		// passes false.
		if(UIChatBroad.instance!=null)
			UIChatBroad.instance.AddOneChat(targetuserid,true,chatmsg,targetrolename);//发送给我也补充输入框	
		
		if(UIChatBroad.instance!=null)
			UIChatBroad.instance.WorldMesg_OpCloseConectingWaiting(false);
	}
	
	public void On_RS2C_PrivateChatFail(protocol.PtKeyValueInfo errinfo, int targetuserid, string chatmsg, int sessionID)
	{
		Debuger.Log("On_RS2C_PrivateChatFail");
      if(UIHouse.instance!=null)
		UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value),true);
	}
	
	public void On_RS2C_HaveOnePrivateChat(int senduserid, string sendrolename, string chatmsg, int sessionID)
	{
		Debuger.Log("On_RS2C_HaveOnePrivateChat");
		
		if(ChatManager.instance!=null)
			ChatManager.instance.ReceiveChat(1,senduserid,chatmsg);//不发送给我
		
		if(UIChatBroad.instance!=null)
			UIChatBroad.instance.AddOneChat(senduserid,false,chatmsg,sendrolename);
		
		// The unread flag is set even when no chat board exists; the note is shown only if one
		// does.
		GameData.instance.HasUnReadChat=true;
		if(UIChatBroad.instance!=null)
		UIChatBroad.instance.HasOneChatNoteShow();
		Debuger.Log("NetChat  "+"GameData.instance.HasUnReadChat"+GameData.instance.HasUnReadChat);
	}
	
	public void On_RS2C_PrivateChatByRoleNameOK(int targetuserid, string targetrolename, string chatmsg, int sessionID)
	{
		Debuger.Log("On_RS2C_PrivateChatByRoleNameOK");
        // Unlike the plain private-chat handlers, the role-name variants update only ChatManager,
        // not the chat board.
        if(ChatManager.instance!=null)
		ChatManager.instance.ReceiveChat(0,targetuserid,chatmsg);
	}
	
	public void On_RS2C_PrivateChatByRoleNameFail(protocol.PtKeyValueInfo errinfo, string targetrolename, string chatmsg, int sessionID)
	{
		Debuger.Log("On_RS2C_PrivateChatByRoleNameFail");
	}
	
	public void On_RS2C_HaveOnePrivateChatByRoleName(int senduserid, string sendrolename, string chatmsg, int sessionID)
	{
		Debuger.Log("On_RS2C_HaveOnePrivateChatByRoleName");
		if(ChatManager.instance!=null)
		ChatManager.instance.ReceiveChat(1,senduserid,chatmsg);
	}

	public void On_RS2C_ExposeChatBroadOK(int exposedUserID, int sessionID)
	{
		Debuger.Log("On_RS2C_ExposeChatBroadOK");
		MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ReportSucess);
		// The waiting state is closed before the report manager is told the report succeeded.
		UIL2TypeWindow.instance.ReportManagerInstance.WorldMesg_OpCloseConectingWaiting(false);
		UIL2TypeWindow.instance.ReportManagerInstance.ReportSucess();
	}
	
	public void On_RS2C_ExposeChatBroadFail(protocol.PtKeyValueInfo errinfo, int exposedUserID, int sessionID)
	{
		Debuger.Log("On_RS2C_ExposeChatBroadFail:"+errinfo.Value);
		MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ReportFailed);
		// On failure the waiting state is closed, but ReportSucess is not called.
		UIL2TypeWindow.instance.ReportManagerInstance.WorldMesg_OpCloseConectingWaiting(false);
	}
	#endregion
}
