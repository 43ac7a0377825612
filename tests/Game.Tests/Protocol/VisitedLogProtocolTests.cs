/*
 * Checks that message 1678, holding a visited-log struct followed by an int, is parsed by
 * ReceiveRequest into exactly one On_BS2C_HasAddOneVisitedLog call on the recorded receiver, with
 * the struct's fields and the int as its two arguments.
 */
using protocol;
using protocol.VisitedLogProto.ClientRequest;
using Xunit;

namespace Game.Tests.Protocol
{
    // VisitedLogProto: the push that someone visited, read into its struct
    public class VisitedLogProtocolTests
    {
        [Fact]
        public void HasAddOneVisitedLog_ReachesTheReceiverWithTheVisitorAndTheDogThatFollows()
        {
            PtCntUserVisitedLogInfo log = new PtCntUserVisitedLogInfo();
            log.VisitUserID = 777; log.RoleName = "来访者";
            // The int is written after the struct, so the parser has to read the struct's fields
            // completely before it can return 31 as the second argument.
            byte[] msg = Recorder.Message(1678, ins => { METHODS.PtCntUserVisitedLogInfo_Write(ins, log); ins.WriteInt(31); });

            Recorder rec;
            Assert.True(ReceiveRequest.Parse(Recorder.For<IReceiveRequest>(out rec), msg, 1));
            object[] args = rec.Single("On_BS2C_HasAddOneVisitedLog");
            PtCntUserVisitedLogInfo got = (PtCntUserVisitedLogInfo)args[0];
            Assert.Equal(777, got.VisitUserID);
            Assert.Equal("来访者", got.RoleName);
            Assert.Equal(31, args[1]);
        }
    }
}
