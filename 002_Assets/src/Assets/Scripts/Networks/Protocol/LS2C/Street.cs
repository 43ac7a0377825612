/*
 * Decodes server messages for the street, location-exploration, street-fight and lucky-draw
 * features and hands them to an IReceiveRequest. Parse wraps the bytes in an OutStream, reads a
 * short command number and lets the switch pick one __parse_ helper. That helper reads the
 * remaining fields strictly in wire order, using METHODS.*_Read for nested structures, and calls
 * the matching On_ method on the receiver with the values plus sessionID. Every Fail message
 * starts with a PtKeyValueInfo followed by echoes of the request's arguments, and many OK messages
 * repeat those arguments before the result data. Parse returns true for the listed command numbers
 * and false for any other.
 */
using System;
using VirtualWorld;
using protocol;
using
METHODS=protocol.METHODS;
namespace  protocol.StreetProto.ClientRequest
{
/// <summary>
/// Has only static members, so nothing is kept between messages and each Parse call depends only on
/// the stream it is given.
/// </summary>
public sealed class ReceiveRequest
{
public static void __parse_MS2C_GetStreetLodgerListFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The error info comes first, then start and runway as sent by C2MS_GetStreetLodgerList. Each read
// advances the same stream, so moving any of these lines would shift every later field.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 start;
start=((Int32)os.ReadInt());
Byte runway;
runway=((Byte)os.ReadByte());
receiver.On_MS2C_GetStreetLodgerListFail(info, start, runway, sessionID);
}

//MS2C_GetStreetLodgerListOK(int startHouseNo,byte runway,PtCntStreetLodgerList lodgerlist)
public static void __parse_MS2C_GetStreetLodgerListOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// Unlike the Fail message, this one has no error info: start and runway come first and the lodger
// list comes last.
Int32 start;
start=((Int32)os.ReadInt());
Byte runway;
runway=((Byte)os.ReadByte());
PtCntStreetLodgerList lodgerlist;
METHODS.PtCntStreetLodgerList_Read(os, out lodgerlist);
receiver.On_MS2C_GetStreetLodgerListOK(start, runway, lodgerlist, sessionID);
}

//MS2C_GetSomeStreetDogResult(byte Result,PtCntStreetDogList DogList)
public static void __parse_MS2C_GetSomeStreetDogResult(IReceiveRequest receiver, OutStream os, int sessionID)
{
// One command carries both outcomes here. A Result byte precedes the dog list, there is no
// PtKeyValueInfo, and the request's neednum is not echoed.
Byte Result;
Result=((Byte)os.ReadByte());
PtCntStreetDogList DogList;
METHODS.PtCntStreetDogList_Read(os, out DogList);
receiver.On_MS2C_GetSomeStreetDogResult(Result, DogList, sessionID);
}

//LS2C_RefreshStreetEventFail(PtKeyValueInfo info,int start,int end)
public static void __parse_LS2C_RefreshStreetEventFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// start and end are the two house numbers sent by C2LS_RefreshStreetEvent, read back in the same
// order.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 start;
start=((Int32)os.ReadInt());
Int32 end;
end=((Int32)os.ReadInt());
receiver.On_LS2C_RefreshStreetEventFail(info, start, end, sessionID);
}

//LS2C_RefreshStreetEventOK(int start,int end,PtCntStreetEventList EventList)
public static void __parse_LS2C_RefreshStreetEventOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The event list is read only after both ints, so the receiver gets the house range alongside the
// events it covers.
Int32 start;
start=((Int32)os.ReadInt());
Int32 end;
end=((Int32)os.ReadInt());
PtCntStreetEventList EventList;
METHODS.PtCntStreetEventList_Read(os, out EventList);
receiver.On_LS2C_RefreshStreetEventOK(start, end, EventList, sessionID);
}

//LS2C_TriggerStreetEventFail(PtKeyValueInfo info,int userdogid,int houseno,int eventid,byte canUsecash)
public static void __parse_LS2C_TriggerStreetEventFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The four echoed values follow the argument order of C2LS_TriggerStreetEvent: three ints, then
// canUsecash as a byte.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 userdogid;
userdogid=((Int32)os.ReadInt());
Int32 houseno;
houseno=((Int32)os.ReadInt());
Int32 eventid;
eventid=((Int32)os.ReadInt());
Byte canUsecash;
canUsecash=((Byte)os.ReadByte());
receiver.On_LS2C_TriggerStreetEventFail(info, userdogid, houseno, eventid, canUsecash, sessionID);
}

//LS2C_TriggerStreetEventOK(int userdogid,int houseno,int eventid,byte canUsecash,int gold,int expr,int stren,int stami,int agili,PtCntUserGoodsList changedGoods)
public static void __parse_LS2C_TriggerStreetEventOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// After the four echoed values come five ints named gold, expr, stren, stami and agili, and then
// the changed goods list. This is the wire order, so the list must be decoded last.
Int32 userdogid;
userdogid=((Int32)os.ReadInt());
Int32 houseno;
houseno=((Int32)os.ReadInt());
Int32 eventid;
eventid=((Int32)os.ReadInt());
Byte canUsecash;
canUsecash=((Byte)os.ReadByte());
Int32 gold;
gold=((Int32)os.ReadInt());
Int32 expr;
expr=((Int32)os.ReadInt());
Int32 stren;
stren=((Int32)os.ReadInt());
Int32 stami;
stami=((Int32)os.ReadInt());
Int32 agili;
agili=((Int32)os.ReadInt());
PtCntUserGoodsList changedGoods;
METHODS.PtCntUserGoodsList_Read(os, out changedGoods);
receiver.On_LS2C_TriggerStreetEventOK(userdogid, houseno, eventid, canUsecash, gold, expr, stren, stami, agili, changedGoods, sessionID);
}

//LS2C_AwardForDogInteractOnStreetFail(PtKeyValueInfo info,int userdogid,int awardgold,int awardexpr)
public static void __parse_LS2C_AwardForDogInteractOnStreetFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// awardgold and awardexpr echo the awardgold and awardexp ints of the request.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 userdogid;
userdogid=((Int32)os.ReadInt());
Int32 awardgold;
awardgold=((Int32)os.ReadInt());
Int32 awardexpr;
awardexpr=((Int32)os.ReadInt());
receiver.On_LS2C_AwardForDogInteractOnStreetFail(info, userdogid, awardgold, awardexpr, sessionID);
}

//LS2C_AwardForDogInteractOnStreetOK(int userdogid,int awardgold ,int awardexpr)
public static void __parse_LS2C_AwardForDogInteractOnStreetOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// These are the same three ints as in the Fail message, without the error info.
Int32 userdogid;
userdogid=((Int32)os.ReadInt());
Int32 awardgold;
awardgold=((Int32)os.ReadInt());
Int32 awardexpr;
awardexpr=((Int32)os.ReadInt());
receiver.On_LS2C_AwardForDogInteractOnStreetOK(userdogid, awardgold, awardexpr, sessionID);
}

//MS2C_GetLbsAddrExploredNumListFail(PtKeyValueInfo info)
public static void __parse_MS2C_GetLbsAddrExploredNumListFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// Nothing but the error info follows, since C2MS_GetLbsAddrExploredNumList sends no arguments.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
receiver.On_MS2C_GetLbsAddrExploredNumListFail(info, sessionID);
}

//MS2C_GetLbsAddrExploredNumListOK(PtIntKeyValueList addrNumList)
public static void __parse_MS2C_GetLbsAddrExploredNumListOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The whole reply is a single int key-value list.
PtIntKeyValueList addrNumList;
METHODS.PtIntKeyValueList_Read(os, out addrNumList);
receiver.On_MS2C_GetLbsAddrExploredNumListOK(addrNumList, sessionID);
}

//MS2C_GetLbsAddrExploreListFail(PtKeyValueInfo info,string continent,string country,string city,byte pageno)
public static void __parse_MS2C_GetLbsAddrExploreListFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The three strings and the page byte are read in the order C2MS_GetLbsAddrExploreList wrote them.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
String continent;
continent=((String)os.ReadString());
String country;
country=((String)os.ReadString());
String city;
city=((String)os.ReadString());
Byte pageno;
pageno=((Byte)os.ReadByte());
receiver.On_MS2C_GetLbsAddrExploreListFail(info, continent, country, city, pageno, sessionID);
}

//MS2C_GetLbsAddrExploreListOK(string continent,string country,string city,byte pageno,PtCntLbsAddrExploreList addrExploreList)
public static void __parse_MS2C_GetLbsAddrExploreListOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The explore list sits after the echoed strings and page byte, so all four must be consumed
// before it.
String continent;
continent=((String)os.ReadString());
String country;
country=((String)os.ReadString());
String city;
city=((String)os.ReadString());
Byte pageno;
pageno=((Byte)os.ReadByte());
PtCntLbsAddrExploreList addrExploreList;
METHODS.PtCntLbsAddrExploreList_Read(os, out addrExploreList);
receiver.On_MS2C_GetLbsAddrExploreListOK(continent, country, city, pageno, addrExploreList, sessionID);
}

//MS2C_GetMyLbsAddrExploreListFail(PtKeyValueInfo info)
public static void __parse_MS2C_GetMyLbsAddrExploreListFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
receiver.On_MS2C_GetMyLbsAddrExploreListFail(info, sessionID);
}

//MS2C_GetMyLbsAddrExploreListOK(PtCntLbsAddrExploreList addrExploreList)
public static void __parse_MS2C_GetMyLbsAddrExploreListOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// Nothing is echoed because the request had no arguments, so the list is the entire payload.
PtCntLbsAddrExploreList addrExploreList;
METHODS.PtCntLbsAddrExploreList_Read(os, out addrExploreList);
receiver.On_MS2C_GetMyLbsAddrExploreListOK(addrExploreList, sessionID);
}

//MS2C_GetLbsAddrLordInfoFail(PtKeyValueInfo info,int lbsAddrID)
public static void __parse_MS2C_GetLbsAddrLordInfoFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// lbsAddrID is the single int sent by C2MS_GetLbsAddrLordInfo.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 lbsAddrID;
lbsAddrID=((Int32)os.ReadInt());
receiver.On_MS2C_GetLbsAddrLordInfoFail(info, lbsAddrID, sessionID);
}

//MS2C_GetLbsAddrLordInfoOK(int lbsAddrID,PtCntUserRoleInfo roleInfo,PtCntUserDogInfo dogInfo)
public static void __parse_MS2C_GetLbsAddrLordInfoOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// Two nested structures follow the address id, with role info before dog info. The role reader
// must stop exactly at the end of its own data for the dog reader to start in the right place.
Int32 lbsAddrID;
lbsAddrID=((Int32)os.ReadInt());
PtCntUserRoleInfo roleInfo;
METHODS.PtCntUserRoleInfo_Read(os, out roleInfo);
PtCntUserDogInfo dogInfo;
METHODS.PtCntUserDogInfo_Read(os, out dogInfo);
receiver.On_MS2C_GetLbsAddrLordInfoOK(lbsAddrID, roleInfo, dogInfo, sessionID);
}

//LS2C_GetLeftLbsAddrExploreTimesFail(PtKeyValueInfo info)
public static void __parse_LS2C_GetLeftLbsAddrExploreTimesFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
receiver.On_LS2C_GetLeftLbsAddrExploreTimesFail(info, sessionID);
}

//LS2C_GetLeftLbsAddrExploreTimesOK(byte times)
public static void __parse_LS2C_GetLeftLbsAddrExploreTimesOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// times arrives as one byte, so the value reaching the receiver lies between 0 and 255.
Byte times;
times=((Byte)os.ReadByte());
receiver.On_LS2C_GetLeftLbsAddrExploreTimesOK(times, sessionID);
}

//MS2C_LbsAddrExploreFail(PtKeyValueInfo info,int lbsAddrID,int userdogid,byte canUseCash)
public static void __parse_MS2C_LbsAddrExploreFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// After the error info, this echoes lbsAddrID, userdogid and canUseCash from C2MS_LbsAddrExplore.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 lbsAddrID;
lbsAddrID=((Int32)os.ReadInt());
Int32 userdogid;
userdogid=((Int32)os.ReadInt());
Byte canUseCash;
canUseCash=((Byte)os.ReadByte());
receiver.On_MS2C_LbsAddrExploreFail(info, lbsAddrID, userdogid, canUseCash, sessionID);
}

//MS2C_LbsAddrExploreOK(int lbsAddrID,int userdogid,byte canUseCash,byte scenenum,byte fihgtnum,int overgold,int overexpr,int overdiamond,PtCntUserGoodsList userGoods,int itemtempid,byte itemnum)
public static void __parse_MS2C_LbsAddrExploreOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// This is the longest reply in this parser: three echoed values, the bytes scenenum and fihgtnum,
// three ints, the goods list, then itemtempid and itemnum. Because the goods list sits in the
// middle, the last int and byte can only be read after the list has been fully decoded.
Int32 lbsAddrID;
lbsAddrID=((Int32)os.ReadInt());
Int32 userdogid;
userdogid=((Int32)os.ReadInt());
Byte canUseCash;
canUseCash=((Byte)os.ReadByte());
Byte scenenum;
scenenum=((Byte)os.ReadByte());
Byte fihgtnum;
fihgtnum=((Byte)os.ReadByte());
Int32 overgold;
overgold=((Int32)os.ReadInt());
Int32 overexpr;
overexpr=((Int32)os.ReadInt());
Int32 overdiamond;
overdiamond=((Int32)os.ReadInt());
PtCntUserGoodsList userGoods;
METHODS.PtCntUserGoodsList_Read(os, out userGoods);
Int32 itemtempid;
itemtempid=((Int32)os.ReadInt());
Byte itemnum;
itemnum=((Byte)os.ReadByte());
receiver.On_MS2C_LbsAddrExploreOK(lbsAddrID, userdogid, canUseCash, scenenum, fihgtnum, overgold, overexpr, overdiamond, userGoods, itemtempid, itemnum, sessionID);
}

//LS2C_AskStreetFightFail(PtKeyValueInfo info,int dstUserid)
public static void __parse_LS2C_AskStreetFightFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// dstUserid echoes the int sent by C2LS_AskStreetFight.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 dstUserid;
dstUserid=((Int32)os.ReadInt());
receiver.On_LS2C_AskStreetFightFail(info, dstUserid, sessionID);
}

//LS2C_AskStreetFightOK(PtIntList checkResult,PtCntUserRoleInfo dogInfo,PtCntUserDogList dogList,long serverSeed)
public static void __parse_LS2C_AskStreetFightOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// No request argument is echoed here. The value named dogInfo holds a PtCntUserRoleInfo decoded by
// PtCntUserRoleInfo_Read, and serverSeed is read as a 64-bit long after the dog list.
PtIntList checkResult;
METHODS.PtIntList_Read(os, out checkResult);
PtCntUserRoleInfo dogInfo;
METHODS.PtCntUserRoleInfo_Read(os, out dogInfo);
PtCntUserDogList dogList;
METHODS.PtCntUserDogList_Read(os, out dogList);
Int64 serverSeed;
serverSeed=((Int64)os.ReadLong());
receiver.On_LS2C_AskStreetFightOK(checkResult, dogInfo, dogList, serverSeed, sessionID);
}

//LS2C_StreetFightOverOK(long client_seed,byte selfwin,byte soulIfChanged,int overGold,int overExpr,PtIntKeyValueList changeDsts,int changeSelfsoul,int changeMagirl,PtCntUserGoodsList userGoods)
public static void __parse_LS2C_StreetFightOverOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The message starts with a 64-bit client_seed and two bytes. The int key-value list changeDsts is
// read between the overGold and overExpr ints and the changeSelfsoul and changeMagirl ints, and
// the goods list comes last.
Int64 client_seed;
client_seed=((Int64)os.ReadLong());
Byte selfwin;
selfwin=((Byte)os.ReadByte());
Byte soulIfChanged;
soulIfChanged=((Byte)os.ReadByte());
Int32 overGold;
overGold=((Int32)os.ReadInt());
Int32 overExpr;
overExpr=((Int32)os.ReadInt());
PtIntKeyValueList changeDsts;
METHODS.PtIntKeyValueList_Read(os, out changeDsts);
Int32 changeSelfsoul;
changeSelfsoul=((Int32)os.ReadInt());
Int32 changeMagirl;
changeMagirl=((Int32)os.ReadInt());
PtCntUserGoodsList userGoods;
METHODS.PtCntUserGoodsList_Read(os, out userGoods);
receiver.On_LS2C_StreetFightOverOK(client_seed, selfwin, soulIfChanged, overGold, overExpr, changeDsts, changeSelfsoul, changeMagirl, userGoods, sessionID);
}

//LS2C_LuckyDrawFail(PtKeyValueInfo info,int groupid)
public static void __parse_LS2C_LuckyDrawFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// groupid echoes the int sent by C2LS_LuckyDraw.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 groupid;
groupid=((Int32)os.ReadInt());
receiver.On_LS2C_LuckyDrawFail(info, groupid, sessionID);
}

//LS2C_LuckyDrawOK(int groupid,int winnerPos,int gold,int soul)
public static void __parse_LS2C_LuckyDrawOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// Four ints arrive in fixed order: groupid, winnerPos, gold, soul.
Int32 groupid;
groupid=((Int32)os.ReadInt());
Int32 winnerPos;
winnerPos=((Int32)os.ReadInt());
Int32 gold;
gold=((Int32)os.ReadInt());
Int32 soul;
soul=((Int32)os.ReadInt());
receiver.On_LS2C_LuckyDrawOK(groupid, winnerPos, gold, soul, sessionID);
}

//short to delegate
public static bool Parse(IReceiveRequest receiver/*接受接口*/, byte[] stream/*数据流*/, int sessionID/*会话id*/)
{
//序列化数据流
OutStream os = new OutStream(stream);
// The initial zero is always overwritten by the read below.
short cmd = 0;
//取出命令号
cmd=os.ReadShort();
// Case order has no effect, and paired numbers are not always adjacent: lord info uses 2139 and
// 2143, exploration uses 2145 and 2149. For example, a stream starting with 2169 reads one more
// byte as times, calls On_LS2C_GetLeftLbsAddrExploreTimesOK and returns true.
switch (cmd)
{
case 1639:
__parse_MS2C_GetStreetLodgerListFail(receiver,os,sessionID);
return true;

case 1640:
__parse_MS2C_GetStreetLodgerListOK(receiver,os,sessionID);
return true;

case 1666:
__parse_MS2C_GetSomeStreetDogResult(receiver,os,sessionID);
return true;

case 1886:
__parse_LS2C_RefreshStreetEventFail(receiver,os,sessionID);
return true;

case 1887:
__parse_LS2C_RefreshStreetEventOK(receiver,os,sessionID);
return true;

case 1889:
__parse_LS2C_TriggerStreetEventFail(receiver,os,sessionID);
return true;

case 1890:
__parse_LS2C_TriggerStreetEventOK(receiver,os,sessionID);
return true;

case 1892:
__parse_LS2C_AwardForDogInteractOnStreetFail(receiver,os,sessionID);
return true;

case 1893:
__parse_LS2C_AwardForDogInteractOnStreetOK(receiver,os,sessionID);
return true;

case 2329:
__parse_MS2C_GetLbsAddrExploredNumListFail(receiver,os,sessionID);
return true;

case 2330:
__parse_MS2C_GetLbsAddrExploredNumListOK(receiver,os,sessionID);
return true;

case 2127:
__parse_MS2C_GetLbsAddrExploreListFail(receiver,os,sessionID);
return true;

case 2128:
__parse_MS2C_GetLbsAddrExploreListOK(receiver,os,sessionID);
return true;

case 2130:
__parse_MS2C_GetMyLbsAddrExploreListFail(receiver,os,sessionID);
return true;

case 2131:
__parse_MS2C_GetMyLbsAddrExploreListOK(receiver,os,sessionID);
return true;

case 2139:
__parse_MS2C_GetLbsAddrLordInfoFail(receiver,os,sessionID);
return true;

case 2143:
__parse_MS2C_GetLbsAddrLordInfoOK(receiver,os,sessionID);
return true;

case 2168:
__parse_LS2C_GetLeftLbsAddrExploreTimesFail(receiver,os,sessionID);
return true;

case 2169:
__parse_LS2C_GetLeftLbsAddrExploreTimesOK(receiver,os,sessionID);
return true;

case 2145:
__parse_MS2C_LbsAddrExploreFail(receiver,os,sessionID);
return true;

case 2149:
__parse_MS2C_LbsAddrExploreOK(receiver,os,sessionID);
return true;

case 2459:
__parse_LS2C_AskStreetFightFail(receiver,os,sessionID);
return true;

case 2460:
__parse_LS2C_AskStreetFightOK(receiver,os,sessionID);
return true;

case 2462:
__parse_LS2C_StreetFightOverOK(receiver,os,sessionID);
return true;

case 2478:
__parse_LS2C_LuckyDrawFail(receiver,os,sessionID);
return true;

case 2479:
__parse_LS2C_LuckyDrawOK(receiver,os,sessionID);
return true;

// An unlisted number returns false after only the command number has been read, and the receiver
// is not called.
default:
return false;
}
}
}
}
