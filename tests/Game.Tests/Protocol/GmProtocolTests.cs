/*
 * Checks that the StrEncrypt request is its id followed by a length-prefixed string, and that an
 * answer numbered request + 2 parses to the OK callback with both strings.
 */
using protocol.GmProto.ClientRequest;
using Xunit;

namespace Game.Tests.Protocol
{
    // GmProto: the GM tool's answers are numbered after their request (Fail = request + 1, OK = request + 2)
    public class GmProtocolTests
    {
        [Fact]
        public void StrEncrypt_AnswersFollowTheRequestIdAndCarryTheirStrings()
        {
            byte[] request = protocol.GmProto.ClientCallback.SendCallback.C2GS_GmStrEncrypt("abc");
            // The id is read little-endian from the first two bytes.
            short requestId = (short)(request[0] | (request[1] << 8));
            Assert.Equal(new byte[] { 3, 0, (byte)'a', (byte)'b', (byte)'c' }, request[2..]);

            byte[] ok = Recorder.Message((short)(requestId + 2), ins => { ins.WriteString("x9Z"); ins.WriteString("加密"); });
            Recorder rec;
            Assert.True(ReceiveRequest.Parse(Recorder.For<IReceiveRequest>(out rec), ok, 1));
            // The third recorded argument is the 1 passed to Parse.
            Assert.Equal(new object[] { "x9Z", "加密", 1 }, rec.Single("On_GS2C_GmStrEncryptOK"));
            Assert.Equal((short)protocol.GmProto.ServiceType.GS2C_GmStrEncryptFail, (short)(requestId + 1));
        }
    }
}
