using System.Collections.Generic;
using System.Reflection;
using VirtualWorld;

namespace Game.Tests.Protocol
{
    // A receiver for any module's IReceiveRequest: it keeps each call the parser makes (method name and arguments).
    public class Recorder : DispatchProxy
    {
        /// <summary>
        /// Calls are kept in the order they were made; Single expects exactly one.
        /// </summary>
        public readonly List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            Calls.Add(new KeyValuePair<string, object[]>(targetMethod.Name, args));
            return null;
        }

        public static T For<T>(out Recorder recorder) where T : class
        {
            // T must be an interface, or DispatchProxy.Create throws.
            T proxy = DispatchProxy.Create<T, Recorder>();
            // The proxy's type derives from Recorder, so this cast gives the recorder behind it.
            recorder = (Recorder)(object)proxy;
            return proxy;
        }

        // the one call the parser made, with its arguments
        public object[] Single(string method)
        {
            // This fails if the parser made no call or more than one.
            Xunit.Assert.Single(Calls);
            Xunit.Assert.Equal(method, Calls[0].Key);
            return Calls[0].Value;
        }

        // a message as the server sends it: the message id, then what the caller writes
        public static byte[] Message(short id, System.Action<InStream> write)
        {
            InStream ins = new InStream();
            // The id is written as 2 bytes, low byte first (2160 becomes 0x70, 0x08).
            ins.WriteShort(id);
            write(ins);
            return ins.GetByteStream();
        }
    }
}
