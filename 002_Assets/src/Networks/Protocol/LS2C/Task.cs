/*
 * Decodes server task messages and forwards them to an IReceiveRequest. Parse reads a short
 * command number from the byte stream, and the switch calls one __parse_ helper, which reads the
 * payload in order and calls the matching On_ method with sessionID; unknown numbers return false.
 * Commands 2159 and 2225 each carry a single PtCntUserTaskInfo and have no Fail form. The rest are
 * Fail and OK replies to the three task requests, and each Fail starts with a PtKeyValueInfo.
 */
using System;
using VirtualWorld;
using protocol;
using
METHODS=protocol.METHODS;
namespace  protocol.TaskProto.ClientRequest
{
public sealed class ReceiveRequest
{
/// <summary>
/// The payload is only the task info; the task-appeared message below uses the same reader.
/// </summary>
public static void __parse_LS2C_HasOneTaskFinished(IReceiveRequest receiver, OutStream os, int sessionID)
{
PtCntUserTaskInfo taskinfo;
METHODS.PtCntUserTaskInfo_Read(os, out taskinfo);
receiver.On_LS2C_HasOneTaskFinished(taskinfo, sessionID);
}

public static void __parse_LS2C_HasOneTaskAppear(IReceiveRequest receiver, OutStream os, int sessionID)
{
PtCntUserTaskInfo taskinfo;
METHODS.PtCntUserTaskInfo_Read(os, out taskinfo);
receiver.On_LS2C_HasOneTaskAppear(taskinfo, sessionID);
}

//LS2C_GetTaskListFail(PtKeyValueInfo info,byte tasktype)
public static void __parse_LS2C_GetTaskListFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
// tasktype echoes the byte sent by C2LS_GetTaskList.
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Byte tasktype;
tasktype=((Byte)os.ReadByte());
receiver.On_LS2C_GetTaskListFail(info, tasktype, sessionID);
}

//LS2C_GetTaskListOK(byte tasktype,PtCntUserTaskList tasklist)
public static void __parse_LS2C_GetTaskListOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// The task type comes before the list, in the same order as the Fail message once its error info
// is left out.
Byte tasktype;
tasktype=((Byte)os.ReadByte());
PtCntUserTaskList tasklist;
METHODS.PtCntUserTaskList_Read(os, out tasklist);
receiver.On_LS2C_GetTaskListOK(tasktype, tasklist, sessionID);
}

//LS2C_DirectFinishTaskFail(PtKeyValueInfo info,int taskid)
public static void __parse_LS2C_DirectFinishTaskFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 taskid;
taskid=((Int32)os.ReadInt());
receiver.On_LS2C_DirectFinishTaskFail(info, taskid, sessionID);
}

//LS2C_DirectFinishTaskOK(int taskid)
public static void __parse_LS2C_DirectFinishTaskOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// Only the task id echoed from C2LS_DirectFinishTask is sent, with no other data.
Int32 taskid;
taskid=((Int32)os.ReadInt());
receiver.On_LS2C_DirectFinishTaskOK(taskid, sessionID);
}

//LS2C_TakeTaskAwardFail(PtKeyValueInfo info,int taskid)
public static void __parse_LS2C_TakeTaskAwardFail(IReceiveRequest receiver, OutStream os, int sessionID)
{
PtKeyValueInfo info;
METHODS.PtKeyValueInfo_Read(os, out info);
Int32 taskid;
taskid=((Int32)os.ReadInt());
receiver.On_LS2C_TakeTaskAwardFail(info, taskid, sessionID);
}

//LS2C_TakeTaskAwardOK(int taskid)
public static void __parse_LS2C_TakeTaskAwardOK(IReceiveRequest receiver, OutStream os, int sessionID)
{
// Only the task id echoed from C2LS_TakeTaskAward is sent.
Int32 taskid;
taskid=((Int32)os.ReadInt());
receiver.On_LS2C_TakeTaskAwardOK(taskid, sessionID);
}

//short to delegate
public static bool Parse(IReceiveRequest receiver/*接受接口*/, byte[] stream/*数据流*/, int sessionID/*会话id*/)
{
//序列化数据流
OutStream os = new OutStream(stream);
short cmd = 0;
//取出命令号
cmd=os.ReadShort();
// For example, 2250 reads one int, calls On_LS2C_TakeTaskAwardOK and returns true. The request
// number 2163 is not listed here, so it returns false.
switch (cmd)
{
case 2159:
__parse_LS2C_HasOneTaskFinished(receiver,os,sessionID);
return true;

case 2225:
__parse_LS2C_HasOneTaskAppear(receiver,os,sessionID);
return true;

case 2161:
__parse_LS2C_GetTaskListFail(receiver,os,sessionID);
return true;

case 2162:
__parse_LS2C_GetTaskListOK(receiver,os,sessionID);
return true;

case 2164:
__parse_LS2C_DirectFinishTaskFail(receiver,os,sessionID);
return true;

case 2165:
__parse_LS2C_DirectFinishTaskOK(receiver,os,sessionID);
return true;

case 2249:
__parse_LS2C_TakeTaskAwardFail(receiver,os,sessionID);
return true;

case 2250:
__parse_LS2C_TakeTaskAwardOK(receiver,os,sessionID);
return true;

default:
return false;
}
}
}
}
