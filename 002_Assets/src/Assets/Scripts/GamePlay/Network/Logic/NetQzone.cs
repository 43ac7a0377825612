/*
 * Receives server responses for the Qzone protocol by implementing its IReceiveRequest callback
 * interface. There is one method per result or failure message, covering login checks, info and
 * friend queries, token results, goods purchase apply and buy outcomes, and delivery notices. A
 * single shared object is exposed through the instance property, so the network layer can route
 * every Qzone callback to one receiver. Each callback also carries the session ID of the exchange
 * it answers.
 */
using protocol;
using UnityEngine;


public class NetQzone : protocol.QzoneProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// Backing field for instance; it stays null until the property is first read.
    /// </summary>
    private static NetQzone sInstance;

    public static NetQzone instance
    {
        get
        {
            // Lazy creation: the first read builds the object, and every later read returns that
            // same one.
            if (sInstance == null)
            {
                sInstance = new NetQzone();
            }
            return sInstance;
        }
    }
	
	public void On_BS2C_QzoneCheckLoginResult(string callfor, PtKeyValueInfo result, int sessionID)
	{
	}
	
	public void On_BS2C_QzoneGetInfoResult(string callfor, PtKeyValueInfo result, int sessionID)
	{
	}
	
	public void On_BS2C_QzoneGetMultiInfoResult(string callfor, PtKeyValueInfo result, int sessionID)
	{
	}
	
	public void On_BS2C_QzoneGetAppFriendsResult(string callfor, PtKeyValueInfo result, int sessionID)
	{
	}
	
	public void On_BS2C_QzoneCheckIsFriendResult(string callfor, string fopenid, PtKeyValueInfo result, int sessionID)
	{
	}
	
	public void On_DS2C_QzoneIsFriendResult(PtKeyValueInfo result, string token, string uri, int sessionID)
	{
	}
	
	public void On_LS2C_QzoneBuyGoodsFail(PtKeyValueInfo errinfo, int mallid, int goodsid, int buynum, int sessionID)
	{
	}
	
	public void On_LS2C_QzoneBuyGoodsOK(int mallid, int goodsid, int buynum, PtKeyValueInfo result, string token, string url_params, int sessionID)
	{
	}
	
	public void On_BS2C_DorsatixGetTokenResult(string callfor, string facebookUid, PtKeyValueInfo result, int token, int sessionID)
	{
	}
	
	
	public void On_LS2C_QzoneBuyGoodsApplyFail(PtKeyValueInfo errinfo, int mallid, int goodsid, int buynum, int sessionID)
	{
	}
	
	public void On_LS2C_QzoneBuyGoodsApplyOK(int mallid, int goodsid, int buynum, PtKeyValueInfo result, string token, string url_params, int sessionID)
	{
	}
	
	public void On_LS2C_NotifyQzoneBuyGoodsDeliver(string token, string billno, string payitem, int amt, int goodsid, int buynum, int sessionID)
	{
	}
	
	
}
