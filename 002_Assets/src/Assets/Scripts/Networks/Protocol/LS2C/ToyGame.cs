/*
 * Decodes server replies for the toy mini-games and passes them to an IReceiveRequest. Parse reads
 * a short command number from an OutStream over the bytes, and the switch calls one __parse_
 * helper. That helper reads the fields in wire order and calls the matching On_ method with them
 * and sessionID; unknown numbers return false. Each reply kind has a Fail and an OK command with
 * consecutive numbers, and every Fail message starts with a PtKeyValueInfo. The jump rope, throw
 * cookie, head ball and guess cookie OK messages share one eleven-field layout, and the push ball
 * OK adds a trailing maxrank int.
 */
using System;
using VirtualWorld;
using protocol;
using
METHODS=protocol.METHODS;
namespace  protocol.ToyGameProto.ClientRequest
{
/// <summary>
/// Has only static members, so no state survives between Parse calls.
/// </summary>
public sealed class ReceiveRequest
{
public static void __parse_LS2C_GetGameScoreFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// After the error info come gameid as an int, type as a short and level as a byte. These widths
// differ, so they must be read with exactly these calls for later fields to stay aligned.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 gameid;
gameid=((Int32)os.ReadInt());
Int16 type;
type=((Int16)os.ReadShort());
Byte level;
level=((Byte)os.ReadByte());
receiver.On_LS2C_GetGameScoreFail(info, gameid, type, level, sessionID);
}

//LS2C_GetGameScoreOK(int gameid,short type,byte level,int maxscore,string maxscoreusername,int mytopscore)
public static void __parse_LS2C_GetGameScoreOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The same three leading fields as the Fail message come first, then maxscore, the string
// maxscoreusername and mytopscore.
Int32 gameid;
gameid=((Int32)os.ReadInt());
Int16 type;
type=((Int16)os.ReadShort());
Byte level;
level=((Byte)os.ReadByte());
Int32 maxscore;
maxscore=((Int32)os.ReadInt());
String maxscoreusername;
maxscoreusername=((String)os.ReadString());
Int32 mytopscore;
mytopscore=((Int32)os.ReadInt());
receiver.On_LS2C_GetGameScoreOK(gameid, type, level, maxscore, maxscoreusername, mytopscore, sessionID);
}

//LS2C_PlayJumpRopeGameFail(PtKeyValueInfo info,int hitnum,int jumpranknum,int jumpansnum)
public static void __parse_LS2C_PlayJumpRopeGameFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// Three ints follow the error info, as in every game Fail message here; their names differ between
// games even where the layout is the same.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 hitnum;
hitnum=((Int32)os.ReadInt());
Int32 jumpranknum;
jumpranknum=((Int32)os.ReadInt());
Int32 jumpansnum;
jumpansnum=((Int32)os.ReadInt());
receiver.On_LS2C_PlayJumpRopeGameFail(info, hitnum, jumpranknum, jumpansnum, sessionID);
}

//LS2C_PlayJumpRopeGameOK(int barnum,int bargoldnum,int basegoldnum,byte clevel,int finalreward,string maxuser,int reward,int cgold,int cexpr,byte getsoul,int itemtempid)
public static void __parse_LS2C_PlayJumpRopeGameOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// In the shared OK layout come three ints, the byte clevel, finalreward, the string maxuser, three
// more ints, the byte getsoul and itemtempid. Because the string sits in the middle, every field
// after it depends on ReadString consuming exactly its own bytes.
Int32 barnum;
barnum=((Int32)os.ReadInt());
Int32 bargoldnum;
bargoldnum=((Int32)os.ReadInt());
Int32 basegoldnum;
basegoldnum=((Int32)os.ReadInt());
Byte clevel;
clevel=((Byte)os.ReadByte());
Int32 finalreward;
finalreward=((Int32)os.ReadInt());
String maxuser;
maxuser=((String)os.ReadString());
Int32 reward;
reward=((Int32)os.ReadInt());
Int32 cgold;
cgold=((Int32)os.ReadInt());
Int32 cexpr;
cexpr=((Int32)os.ReadInt());
Byte getsoul;
getsoul=((Byte)os.ReadByte());
Int32 itemtempid;
itemtempid=((Int32)os.ReadInt());
receiver.On_LS2C_PlayJumpRopeGameOK(barnum, bargoldnum, basegoldnum, clevel, finalreward, maxuser, reward, cgold, cexpr, getsoul, itemtempid, sessionID);
}

//LS2C_PlayThrowCookieGameFail(PtKeyValueInfo info,int hitnum,int thowrankgold,int jumpansnum)
public static void __parse_LS2C_PlayThrowCookieGameFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The layout matches the jump rope Fail message: error info, then three ints.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 hitnum;
hitnum=((Int32)os.ReadInt());
Int32 thowrankgold;
thowrankgold=((Int32)os.ReadInt());
Int32 jumpansnum;
jumpansnum=((Int32)os.ReadInt());
receiver.On_LS2C_PlayThrowCookieGameFail(info, hitnum, thowrankgold, jumpansnum, sessionID);
}

//LS2C_PlayThrowCookieGameOK(int barnum,int bargoldnum,int basegoldnum,byte clevel,int finalreward,string maxuser,int reward,int cgold,int cexpr,byte getsoul,int itemtempid)
public static void __parse_LS2C_PlayThrowCookieGameOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The wire layout is identical to the jump rope OK; only the On_ method called differs.
Int32 barnum;
barnum=((Int32)os.ReadInt());
Int32 bargoldnum;
bargoldnum=((Int32)os.ReadInt());
Int32 basegoldnum;
basegoldnum=((Int32)os.ReadInt());
Byte clevel;
clevel=((Byte)os.ReadByte());
Int32 finalreward;
finalreward=((Int32)os.ReadInt());
String maxuser;
maxuser=((String)os.ReadString());
Int32 reward;
reward=((Int32)os.ReadInt());
Int32 cgold;
cgold=((Int32)os.ReadInt());
Int32 cexpr;
cexpr=((Int32)os.ReadInt());
Byte getsoul;
getsoul=((Byte)os.ReadByte());
Int32 itemtempid;
itemtempid=((Int32)os.ReadInt());
receiver.On_LS2C_PlayThrowCookieGameOK(barnum, bargoldnum, basegoldnum, clevel, finalreward, maxuser, reward, cgold, cexpr, getsoul, itemtempid, sessionID);
}

//LS2C_PlayHeadBallGameFail(PtKeyValueInfo info,int hitnum,int thowrankgold,int jumpansnum)
public static void __parse_LS2C_PlayHeadBallGameFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The fields and names are the same as in the throw cookie Fail message.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 hitnum;
hitnum=((Int32)os.ReadInt());
Int32 thowrankgold;
thowrankgold=((Int32)os.ReadInt());
Int32 jumpansnum;
jumpansnum=((Int32)os.ReadInt());
receiver.On_LS2C_PlayHeadBallGameFail(info, hitnum, thowrankgold, jumpansnum, sessionID);
}

//LS2C_PlayHeadBallGameOK(int barnum,int bargoldnum,int basegoldnum,byte clevel,int finalreward,string maxuser,int reward,int cgold,int cexpr,byte getsoul,int itemtempid)
public static void __parse_LS2C_PlayHeadBallGameOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The wire layout is identical to the jump rope OK, so a change to that layout must be made in
// each of these parsers.
Int32 barnum;
barnum=((Int32)os.ReadInt());
Int32 bargoldnum;
bargoldnum=((Int32)os.ReadInt());
Int32 basegoldnum;
basegoldnum=((Int32)os.ReadInt());
Byte clevel;
clevel=((Byte)os.ReadByte());
Int32 finalreward;
finalreward=((Int32)os.ReadInt());
String maxuser;
maxuser=((String)os.ReadString());
Int32 reward;
reward=((Int32)os.ReadInt());
Int32 cgold;
cgold=((Int32)os.ReadInt());
Int32 cexpr;
cexpr=((Int32)os.ReadInt());
Byte getsoul;
getsoul=((Byte)os.ReadByte());
Int32 itemtempid;
itemtempid=((Int32)os.ReadInt());
receiver.On_LS2C_PlayHeadBallGameOK(barnum, bargoldnum, basegoldnum, clevel, finalreward, maxuser, reward, cgold, cexpr, getsoul, itemtempid, sessionID);
}

//LS2C_PlayGuessCookieGameFail(PtKeyValueInfo info,int hitnum,int jumprankitemid,int jumpansnum)
public static void __parse_LS2C_PlayGuessCookieGameFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// Error info then three ints, as in the other game Fail messages, with the middle one named
// jumprankitemid.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 hitnum;
hitnum=((Int32)os.ReadInt());
Int32 jumprankitemid;
jumprankitemid=((Int32)os.ReadInt());
Int32 jumpansnum;
jumpansnum=((Int32)os.ReadInt());
receiver.On_LS2C_PlayGuessCookieGameFail(info, hitnum, jumprankitemid, jumpansnum, sessionID);
}

//LS2C_PlayGuessCookieGameOK(int barnum,int bargoldnum,int basegoldnum,byte clevel,int finalreward,string maxuser,int reward,int cgold,int cexpr,byte getsoul,int itemtempid)
public static void __parse_LS2C_PlayGuessCookieGameOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The wire layout is identical to the jump rope OK; only the receiver method differs.
Int32 barnum;
barnum=((Int32)os.ReadInt());
Int32 bargoldnum;
bargoldnum=((Int32)os.ReadInt());
Int32 basegoldnum;
basegoldnum=((Int32)os.ReadInt());
Byte clevel;
clevel=((Byte)os.ReadByte());
Int32 finalreward;
finalreward=((Int32)os.ReadInt());
String maxuser;
maxuser=((String)os.ReadString());
Int32 reward;
reward=((Int32)os.ReadInt());
Int32 cgold;
cgold=((Int32)os.ReadInt());
Int32 cexpr;
cexpr=((Int32)os.ReadInt());
Byte getsoul;
getsoul=((Byte)os.ReadByte());
Int32 itemtempid;
itemtempid=((Int32)os.ReadInt());
receiver.On_LS2C_PlayGuessCookieGameOK(barnum, bargoldnum, basegoldnum, clevel, finalreward, maxuser, reward, cgold, cexpr, getsoul, itemtempid, sessionID);
}

//LS2C_PlayPushBallGameFail(PtKeyValueInfo info,int throwrank,int jumprankitemid,int jumpansnum)
public static void __parse_LS2C_PlayPushBallGameFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// Error info then three ints; here the first one is named throwrank rather than hitnum.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 throwrank;
throwrank=((Int32)os.ReadInt());
Int32 jumprankitemid;
jumprankitemid=((Int32)os.ReadInt());
Int32 jumpansnum;
jumpansnum=((Int32)os.ReadInt());
receiver.On_LS2C_PlayPushBallGameFail(info, throwrank, jumprankitemid, jumpansnum, sessionID);
}

//LS2C_PlayPushBallGameOK(int barnum,int bargoldnum,int basegoldnum,byte clevel,int finalreward,string maxuser,int reward,int cgold,int cexpr,byte getsoul,int itemtempid,int maxrank)
public static void __parse_LS2C_PlayPushBallGameOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The first eleven fields match the shared OK layout used by the other four games.
Int32 barnum;
barnum=((Int32)os.ReadInt());
Int32 bargoldnum;
bargoldnum=((Int32)os.ReadInt());
Int32 basegoldnum;
basegoldnum=((Int32)os.ReadInt());
Byte clevel;
clevel=((Byte)os.ReadByte());
Int32 finalreward;
finalreward=((Int32)os.ReadInt());
String maxuser;
maxuser=((String)os.ReadString());
Int32 reward;
reward=((Int32)os.ReadInt());
Int32 cgold;
cgold=((Int32)os.ReadInt());
Int32 cexpr;
cexpr=((Int32)os.ReadInt());
Byte getsoul;
getsoul=((Byte)os.ReadByte());
Int32 itemtempid;
itemtempid=((Int32)os.ReadInt());
// maxrank is the extra twelfth field and is read last, so On_LS2C_PlayPushBallGameOK takes one
// more argument than the other game OK handlers.
Int32 maxrank;
maxrank=((Int32)os.ReadInt());
receiver.On_LS2C_PlayPushBallGameOK(barnum, bargoldnum, basegoldnum, clevel, finalreward, maxuser, reward, cgold, cexpr, getsoul, itemtempid, maxrank, sessionID);
}

//short to delegate
public static bool Parse(IReceiveRequest receiver/*接受接口*/, byte[] stream/*数据流*/, int sessionID/*会话id*/)
{
//序列化数据流
OutStream os = new OutStream(stream);
// Overwritten at once by the read below.
short cmd = 0;
//取出命令号
cmd=os.ReadShort();
// Each pair uses consecutive numbers with Fail first; for example, 2659 dispatches to the push
// ball Fail parser and 2660 to its OK parser. Case order has no effect.
switch (cmd)
{
case 2219:
__parse_LS2C_GetGameScoreFail(receiver,os,sessionID);
return true;

case 2220:
__parse_LS2C_GetGameScoreOK(receiver,os,sessionID);
return true;

case 2449:
__parse_LS2C_PlayJumpRopeGameFail(receiver,os,sessionID);
return true;

case 2450:
__parse_LS2C_PlayJumpRopeGameOK(receiver,os,sessionID);
return true;

case 2452:
__parse_LS2C_PlayThrowCookieGameFail(receiver,os,sessionID);
return true;

case 2453:
__parse_LS2C_PlayThrowCookieGameOK(receiver,os,sessionID);
return true;

case 2455:
__parse_LS2C_PlayHeadBallGameFail(receiver,os,sessionID);
return true;

case 2456:
__parse_LS2C_PlayHeadBallGameOK(receiver,os,sessionID);
return true;

case 2656:
__parse_LS2C_PlayGuessCookieGameFail(receiver,os,sessionID);
return true;

case 2657:
__parse_LS2C_PlayGuessCookieGameOK(receiver,os,sessionID);
return true;

case 2659:
__parse_LS2C_PlayPushBallGameFail(receiver,os,sessionID);
return true;

case 2660:
__parse_LS2C_PlayPushBallGameOK(receiver,os,sessionID);
return true;

// Any other number returns false without calling the receiver.
default:
return false;
}
}
}
}
