/*
 * Builds client packets for task requests: each method writes its command number as a short, then
 * its single argument, a byte task type or an int task id, and returns the bytes.
 */
using VirtualWorld;
using protocol;
using METHODS=protocol.METHODS;
namespace  protocol.TaskProto.ClientCallback
{
public class SendCallback
{
public SendCallback()
{
}

//C2LS_GetTaskList(byte tasktype)
public static byte[] C2LS_GetTaskList (byte tasktype)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(2160);
os.WriteByte(tasktype);
return os.GetByteStream();
}

//C2LS_DirectFinishTask(int taskid)
public static byte[] C2LS_DirectFinishTask (int taskid)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(2163);
os.WriteInt(taskid);
return os.GetByteStream();
}

//C2LS_TakeTaskAward(int taskid)
public static byte[] C2LS_TakeTaskAward (int taskid)
{
InStream os = new InStream();
//写入命令号
os.WriteShort(2248);
os.WriteInt(taskid);
return os.GetByteStream();
}
}
}
