/*
 * Callbacks a receiver implements for chat results: world chat, private chat by user ID or by role
 * name, and exposing a chat broadcast. Each action has an OK and a Fail callback, and the Fail one
 * starts with a key-value reason. The HaveOne callbacks deliver an incoming message with its
 * sender's ID and name, and every callback ends with a session ID.
 */
namespace protocol.ChatProto.ClientRequest
{
  public interface IReceiveRequest {
    void On_RS2C_WorldChatOK( string chatmsg , int sessionID );
    void On_RS2C_WorldChatFail( PtKeyValueInfo reasoncontent , string chatmsg , int sessionID );
    void On_RS2C_HaveOneWorldChat( int userid , string username , string chatmsg , int sessionID );
    void On_RS2C_PrivateChatOK( int targetuserid , string targetusername , string chatmsg , int sessionID );
    void On_RS2C_PrivateChatFail( PtKeyValueInfo reasoncontent , int targetuserid , string chatmsg , int sessionID );
    void On_RS2C_HaveOnePrivateChat( int fromuserid , string fromusername , string chatmsg , int sessionID );
    void On_RS2C_PrivateChatByRoleNameOK( int targetuserid , string targetusername , string chatmsg , int sessionID );
    void On_RS2C_PrivateChatByRoleNameFail( PtKeyValueInfo reasoncontent , string targetrolename , string chatmsg , int sessionID );
    void On_RS2C_HaveOnePrivateChatByRoleName( int fromuserid , string fromrolename , string chatmsg , int sessionID );
    void On_RS2C_ExposeChatBroadOK( int exposedUserID , int sessionID );
    void On_RS2C_ExposeChatBroadFail( PtKeyValueInfo reasoncontent , int exposedUserID , int sessionID );
  }
}
