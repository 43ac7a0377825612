/*
 * Checks the task list request bytes. It then parses a task list answer written by hand, with one
 * task holding two conditions, into a recording proxy, and reads each written field back from the
 * recorded arguments.
 */
using protocol;
using protocol.TaskProto.ClientRequest;
using VirtualWorld;
using Xunit;

namespace Game.Tests.Protocol
{
    // TaskProto: task list request and the task list answer (a list of structs that hold a list)
    public class TaskProtocolTests
    {
        [Fact]
        public void GetTaskList_RequestHasItsIdThenTheTaskType()
        {
            byte[] msg = protocol.TaskProto.ClientCallback.SendCallback.C2LS_GetTaskList(3);
            Assert.Equal(new byte[] { 0x70, 0x08, 3 }, msg); // 2160, little-endian
        }

        [Fact]
        public void GetTaskListOK_ReachesTheReceiverWithEachTaskAndItsConditions()
        {
            PtCntUserTaskInfo task = new PtCntUserTaskInfo();
            task.TaskID = 4101;
            task.State = 2;
            PtCntUserTaskCondInfo cond = new PtCntUserTaskCondInfo();
            cond.CondID = 1; cond.DataWhenCreate = "3"; cond.C_DataCurrent = "5"; cond.C_IsReach = 1;
            task.CondList.Add(cond);
            cond = new PtCntUserTaskCondInfo();
            cond.CondID = 2; cond.DataWhenCreate = ""; cond.C_DataCurrent = "狗"; cond.C_IsReach = 0;
            task.CondList.Add(cond);

            // The body is a byte 1, a ushort 1 matching the single task written after it, then
            // that task through the generated writer.
            byte[] msg = Recorder.Message(2162, ins =>
            {
                ins.WriteByte(1);
                ins.WriteUShort(1);
                METHODS.PtCntUserTaskInfo_Write(ins, task);
            });

            Recorder rec;
            IReceiveRequest receiver = Recorder.For<IReceiveRequest>(out rec);
            // 9 is passed to Parse and comes back as the callback's third argument.
            Assert.True(ReceiveRequest.Parse(receiver, msg, 9));

            object[] args = rec.Single("On_LS2C_GetTaskListOK");
            Assert.Equal((byte)1, args[0]);
            PtCntUserTaskList list = (PtCntUserTaskList)args[1];
            // The list must hold exactly the one task that was written.
            Assert.Single(list);
            PtCntUserTaskInfo got = (PtCntUserTaskInfo)list[0];
            Assert.Equal(4101, got.TaskID);
            Assert.Equal((byte)2, got.State);
            Assert.Equal(2, got.CondList.Count);
            PtCntUserTaskCondInfo c1 = (PtCntUserTaskCondInfo)got.CondList[0];
            PtCntUserTaskCondInfo c2 = (PtCntUserTaskCondInfo)got.CondList[1];
            // Comparing as object arrays needs the byte casts, since a boxed int 1 and a boxed
            // byte 1 are not equal.
            Assert.Equal(new object[] { (byte)1, "3", "5", (byte)1 }, new object[] { c1.CondID, c1.DataWhenCreate, c1.C_DataCurrent, c1.C_IsReach });
            // The empty DataWhenCreate and the non-ASCII value must both survive the round trip
            // unchanged.
            Assert.Equal(new object[] { (byte)2, "", "狗", (byte)0 }, new object[] { c2.CondID, c2.DataWhenCreate, c2.C_DataCurrent, c2.C_IsReach });
            Assert.Equal(9, args[2]);
        }
    }
}
