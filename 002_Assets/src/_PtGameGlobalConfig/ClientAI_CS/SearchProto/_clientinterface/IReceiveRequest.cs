/*
 * Callbacks for player search and online-list results; each OK method hands over a list plus two
 * byte flags named for up and down, and only search has a Fail method.
 */
namespace protocol.SearchProto.ClientRequest 
{
  public interface IReceiveRequest {
    void On_RS2C_SearchPlayerOK( PtSearchedUserList searcheduserlist , byte cansearchup , byte cansearchdown , int sessionID );
    void On_RS2C_SearchPlayerFail( PtKeyValueInfo errinfo , int sessionID );
    void On_RS2C_GetOnlinePlayerListOK( PtOnlineUserList onlineuserlist , byte cangetup , byte cangetdown , int sessionID );
    void On_RS2C_GetOnlineNonfriendsListOK( PtOnlineUserList onlineuserlist , byte cangetup , byte cangetdown , int sessionID );
  }
}
