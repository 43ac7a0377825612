/*
 * Finds every generated ReceiveRequest class by reflection and checks that each one's static Parse
 * returns false for a message id none of them handles.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Game.Tests.Protocol
{
    // What every module's ReceiveRequest.Parse does with a message that is not its own
    public class ProtocolParsersTests
    {
        [Fact]
        public void UnknownMessageId_IsRefusedByEveryParser()
        {
            Type[] parsers = typeof(protocol.METHODS).Assembly.GetTypes()
                .Where(t => t.Name == "ReceiveRequest" && t.Namespace != null
                            && t.Namespace.StartsWith("protocol.") && t.Namespace.EndsWith(".ClientRequest"))
                .ToArray();
            // The count is fixed at 27; on a mismatch the message lists the namespaces found.
            Assert.True(parsers.Length == 27, string.Join(" ", parsers.Select(t => t.Namespace)));

            byte[] unknown = Recorder.Message(32000, ins => ins.WriteInt(7));
            foreach (Type parser in parsers)
            {
                MethodInfo parse = parser.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static);
                Assert.NotNull(parse);
                // The receiver is null, so a parser that called into it would throw instead of
                // returning false.
                object accepted = parse.Invoke(null, new object[] { null, unknown, 1 });
                Assert.False((bool)accepted, parser.Namespace);
            }
        }
    }
}
