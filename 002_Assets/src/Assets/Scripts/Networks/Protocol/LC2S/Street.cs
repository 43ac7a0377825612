/*
 * Builds the byte packets the client sends for street lodger and dog lists, street events,
 * location exploration, street fights and lucky draws. Every method creates a new InStream, writes
 * its command number as a short, writes its arguments in parameter order and returns the resulting
 * bytes. Calls therefore share no state and can be made in any order. Whatever decodes these
 * packets must read the same fields in the same order and widths. The street ReceiveRequest parser
 * below handles the replies whose names match these requests, such as 1639 and 1640 for command
 * 1638.
 */
using VirtualWorld;
using protocol;
using METHODS=protocol.METHODS;
namespace  protocol.StreetProto.ClientCallback
{
public class SendCallback
{
public SendCallback()
{
}

public static byte[] C2MS_GetStreetLodgerList (int startHouseNo,byte runway)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(1638);
// startHouseNo goes out as an int and runway as a single byte; both the Fail and OK replies echo
// them back in that order.
os.WriteInt(startHouseNo);
os.WriteByte(runway);
return os.GetByteStream();
}

public static byte[] C2MS_GetSomeStreetDog (byte neednum)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(1665);
os.WriteByte(neednum);
return os.GetByteStream();
}

public static byte[] C2LS_RefreshStreetEvent (int startHouseNo,int endHouseNo)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(1885);
os.WriteInt(startHouseNo);
os.WriteInt(endHouseNo);
return os.GetByteStream();
}

public static byte[] C2LS_TriggerStreetEvent (int userdogid,int houseno,int eventid,byte canUseCash)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(1888);
os.WriteInt(userdogid);
os.WriteInt(houseno);
os.WriteInt(eventid);
os.WriteByte(canUseCash);
return os.GetByteStream();
}

public static byte[] C2LS_AwardForDogInteractOnStreet (int userdogid,int awardgold,int awardexp)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(1891);
os.WriteInt(userdogid);
os.WriteInt(awardgold);
os.WriteInt(awardexp);
return os.GetByteStream();
}

/// <summary>
/// No arguments follow, so the packet holds only the command number.
/// </summary>
public static byte[] C2MS_GetLbsAddrExploredNumList ()
{
InStream os = new InStream();
//写入命令号
os.WriteShort(2328);
return os.GetByteStream();
}

//C2MS_GetLbsAddrExploreList(string continent,string country,string city,byte pageno)
public static byte[] C2MS_GetLbsAddrExploreList (string continent,string country,string city,byte pageno)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(2126);
// The three place strings are written before the page byte, and the explore-list replies echo them
// in the same order.
os.WriteString(continent);
os.WriteString(country);
os.WriteString(city);
os.WriteByte(pageno);
return os.GetByteStream();
}

public static byte[] C2MS_GetMyLbsAddrExploreList ()
{
InStream os = new InStream();
//写入命令号
os.WriteShort(2129);
return os.GetByteStream();
}

//C2MS_GetLbsAddrLordInfo(int lbsAddrID)
public static byte[] C2MS_GetLbsAddrLordInfo (int lbsAddrID)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(2138);
os.WriteInt(lbsAddrID);
return os.GetByteStream();
}

public static byte[] C2LS_GetLeftLbsAddrExploreTimes ()
{
InStream os = new InStream();
//写入命令号
os.WriteShort(2167);
return os.GetByteStream();
}

//C2MS_LbsAddrExplore(int lbsAddrID,int userdogid,byte canUseCash)
public static byte[] C2MS_LbsAddrExplore (int lbsAddrID,int userdogid,byte canUseCash)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(2144);
os.WriteInt(lbsAddrID);
os.WriteInt(userdogid);
os.WriteByte(canUseCash);
return os.GetByteStream();
}

public static byte[] C2LS_AskStreetFight (int dstUserID)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(2458);
os.WriteInt(dstUserID);
return os.GetByteStream();
}

public static byte[] C2LS_LuckyDraw (int groupID)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(2477);
os.WriteInt(groupID);
return os.GetByteStream();
}
}
}
