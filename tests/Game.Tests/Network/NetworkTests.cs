/*
 * Drives the game's network client in two ways. In the first, TCP listeners on the loopback
 * address take its connections, a background task blocks on socket reads, and Pump runs
 * player-loop frames on the test thread. In the second, proxy frames built by Communit go straight
 * into NetBase.OnReceive to step MyRequestChecker iterators. Static state (the player loop, the
 * request checker and DogsGameDefines.GamePort) is reset in the constructor and restored in
 * Dispose. Every listener and accepted client is put in m_open so that Dispose closes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace Game.Tests.Network
{
    // The network root: NetControl/NetBase over the BriviNex socket layer against listeners on this machine,
    // and MyRequestChecker pairing a request with the answer a NetBase handler gives.
    public class NetworkTests : IDisposable
    {
        /// <summary>
        /// The first frame the client is expected to send on the allocation link; after the
        /// reconnect the test expects the same frame with only its fifth byte changed.
        /// </summary>
        static readonly byte[] AllocFrame = { 0x0C, 0x00, 0x43, 0x06, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Captured at construction because the first test overwrites the static GamePort; Dispose
        /// writes this value back.
        /// </summary>
        readonly short m_gamePort = DogsGameDefines.GamePort;
        /// <summary>
        /// Holds listeners (through Closer) and accepted clients (through Wait), all disposed at
        /// teardown.
        /// </summary>
        readonly List<IDisposable> m_open = new List<IDisposable>();
        /// <summary>
        /// Set by each test that builds a NetBase so Dispose can destroy it; it stays null
        /// otherwise.
        /// </summary>
        NetBase m_netbase;

        public NetworkTests()
        {
            // Clearing the static loop and checker first keeps components or a pending request
            // left by an earlier test from running in this one.
            PlayerLoop.Reset();
            MyRequestChecker.ClearReq();
        }

        public void Dispose()
        {
            if (m_netbase != null)
            {
                m_netbase.Destroy();
            }
            foreach (IDisposable d in m_open)
            {
                d.Dispose();
            }
            // Restores the port the first test changed, so later tests see the value that was
            // there before.
            DogsGameDefines.GamePort = m_gamePort;
            MyRequestChecker.ClearReq();
            PlayerLoop.Reset();
        }

        TcpListener Listen(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            // Stop is wrapped in a Closer so Dispose stops the listener even when an assert fails
            // partway through a test.
            m_open.Add(new Closer(listener.Stop));
            return listener;
        }

        // the game keeps ports as Int16: a free one below 32768
        TcpListener ListenShortPort()
        {
            // Starts at a random port in 20000-29999 and walks upward past taken ports; for
            // example, a start at 29998 that is busy moves on to 29999.
            for (int port = 20000 + new System.Random().Next(10000); ; port++)
            {
                try
                {
                    return Listen(port);
                }
                catch (SocketException)
                {
                    // A busy port throws from Start; the assert fails the test once a busy port is
                    // 32767 or more, so no port returned exceeds the short range.
                    Assert.True(port < 32767, "no free port");
                }
            }
        }

        static void Pump(Func<bool> done, string what)
        {
            // The deadline is 15 seconds of wall-clock time. Each pass checks done, runs one
            // 0.02-second frame so the game's per-frame work (including NetBase's handling on this
            // thread) runs, and then sleeps 5 ms so socket threads can progress.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                PlayerLoop.RunFrame(0.02f);
                Thread.Sleep(5);
            }
        }

        T Wait<T>(Task<T> task, string what)
        {
            // These tasks block on socket calls off this thread, so waiting means pumping frames
            // until they finish; a faulted task rethrows from Result wrapped in an
            // AggregateException.
            Pump(() => task.IsCompleted, what);
            T result = task.Result;
            // Accepted TcpClients land in m_open so Dispose closes them.
            if (result is IDisposable d)
            {
                m_open.Add(d);
            }
            return result;
        }

        // one client frame (u16 length with itself, then the body); the 4-byte zero pings are skipped
        static byte[] ReadFrame(NetworkStream stream)
        {
            while (true)
            {
                // The u16 length counts its own two bytes: a length of 12 reads 10 more bytes into
                // a 12-byte frame that keeps the length at its start.
                byte[] len = ReadExactly(stream, 2);
                byte[] frame = new byte[BitConverter.ToUInt16(len, 0)];
                Array.Copy(len, frame, 2);
                Array.Copy(ReadExactly(stream, frame.Length - 2), 0, frame, 2, frame.Length - 2);
                // Frames of total length 4 are dropped and reading goes on, so callers only ever
                // get longer frames.
                if (frame.Length != 4)
                {
                    return frame;
                }
            }
        }

        static byte[] ReadExactly(NetworkStream stream, int count)
        {
            byte[] buf = new byte[count];
            int got = 0;
            while (got < count)
            {
                // Read may return fewer bytes than asked for, so the loop keeps filling at offset
                // got; a return of 0 means the peer closed, and the IOException faults the reading
                // task.
                int n = stream.Read(buf, got, count - got);
                if (n <= 0) throw new IOException("link closed");
                got += n;
            }
            return buf;
        }

        // PS2C_CommunitToClient (1005) around one server message, as the proxy server sends it
        static byte[] Communit(short msgid, Action<BinaryWriter> fields)
        {
            // The inner message is the message id followed by whatever the fields callback writes.
            MemoryStream inner = new MemoryStream();
            BinaryWriter w = new BinaryWriter(inner);
            w.Write(msgid);
            fields(w);
            byte[] msg = inner.ToArray();
            MemoryStream outer = new MemoryStream();
            BinaryWriter o = new BinaryWriter(outer);
            // The outer frame is 1005, a short 1, a long 1, the inner length plus 2, the inner
            // length, then the inner bytes. For example, id 2985 with two ints gives a 10-byte
            // inner message, so the lengths written are 12 and 10 and the frame is 26 bytes.
            o.Write((short)1005);
            o.Write((short)1);
            o.Write(1L);
            o.Write((ushort)(msg.Length + 2));
            o.Write((ushort)msg.Length);
            o.Write(msg);
            return outer.ToArray();
        }

        static void WriteString(BinaryWriter w, string s)
        {
            // The ushort prefix is the UTF-8 byte count, not the character count; "err" writes 3
            // followed by three bytes.
            byte[] b = System.Text.Encoding.UTF8.GetBytes(s);
            w.Write((ushort)b.Length);
            w.Write(b);
        }

        [Fact]
        public void NetControlOpensTheAllocationLinkAndServesItsFrames()
        {
            // the policy port is 843 as the code has it; when another server of this machine holds it, that one answers
            TcpListener policy = null;
            try
            {
                // Listen throws when 843 is taken; policy then stays null and no policy connect is
                // awaited.
                policy = Listen(843);
            }
            catch (SocketException)
            {
            }
            TcpListener pas = ListenShortPort();
            // NetControl reads its allocation port from this static, so it connects to the
            // listener just opened; ListenShortPort keeps the port within short range.
            DogsGameDefines.GamePort = (short)((IPEndPoint)pas.LocalEndpoint).Port;

            GameObject go = new GameObject("Net_Control");
            go.AddComponent<GameTimeManager>();
            NetControl nc = go.AddComponent<NetControl>();
            // One frame lets the new components run their start-up, after which NetControl holds a
            // NetBase that has not connected yet.
            PlayerLoop.RunFrame(0.02f);
            m_netbase = nc.netbase;
            Assert.Equal(NetState.DisConnect, m_netbase.netstate);

            // the login button: the policy link first, then the allocation server
            Task<TcpClient> policyLink = policy != null ? policy.AcceptTcpClientAsync() : null;
            // Both accepts are started before ConnectAgent so the tasks are already waiting when
            // the client connects.
            Task<TcpClient> pasLink = pas.AcceptTcpClientAsync();
            nc.ConnectAgent();
            if (policyLink != null)
            {
                Wait(policyLink, "the policy connect on 843");
            }
            NetworkStream stream = Wait(pasLink, "the allocation link").GetStream();
            // ReadFrame blocks, so it runs on Task.Run while Wait pumps frames here for the client
            // to make progress.
            Assert.Equal(AllocFrame, Wait(Task.Run(() => ReadFrame(stream)), "C2PAS_AllocEntryPS"));
            Assert.Equal(NetState.Connect, m_netbase.netstate);

            // a frame written back reaches NetBase's handler on the main thread: 1007 is answered with the ping 1006
            stream.Write(new byte[] { 0x04, 0x00, 0xEF, 0x03 }, 0, 4);
            // Because ReadFrame skips 4-byte frames, the frame read here is the 12-byte answer and
            // not a ping.
            byte[] ping = Wait(Task.Run(() => ReadFrame(stream)), "C2PS_ActivePingCnt");
            Assert.Equal(new byte[] { 0x0C, 0x00, 0xEE, 0x03, 0x02, 0, 0, 0, 0, 0, 0, 0 }, ping);

            // the server drops the link: OnClose turns the state to DisConnect and the client allocates again
            Task<TcpClient> again = pas.AcceptTcpClientAsync();
            // Closing the server side makes the client see the link lost; the accept started just
            // before catches its reconnect.
            stream.Socket.Close();
            NetworkStream stream2 = Wait(again, "the reconnect after the link was lost").GetStream();
            byte[] realloc = Wait(Task.Run(() => ReadFrame(stream2)), "C2PAS_AllocEntryPS again");
            Assert.Equal(new byte[] { 0x0C, 0x00, 0x43, 0x06, 0x03, 0, 0, 0, 0, 0, 0, 0 }, realloc);
            Assert.Equal(0, m_netbase.m_NetConnectFor);
        }

        [Fact]
        public void RefusedAllocationLinkIsReportedAsInterrupted()
        {
            // Opening and then stopping a listener yields a port with nothing listening on it, so
            // the connect is refused.
            TcpListener closed = ListenShortPort();
            short port = (short)((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();

            m_netbase = new NetBase();
            m_netbase.ConnectAgent("127.0.0.1", port, 0);
            // The refusal arrives asynchronously; pumping frames lets it reach isNetWorkInterrupt.
            Pump(() => m_netbase.isNetWorkInterrupt, "OnConnectFail");
            Assert.Equal(NetState.DisConnect, m_netbase.netstate);
            Assert.Equal("OnConnectFail", m_netbase.m_stopReason);
            Assert.False(m_netbase.StartNIState);
        }

        [Fact]
        public void RequestCheckerPairsTheAnswerWithItsRequest()
        {
            // No link is opened here: answers are handed to OnReceive directly.
            m_netbase = new NetBase();
            List<string> seen = new List<string>();
            // AddOneRequest steps the iterator at once up to its first yield false, which is why
            // "first sent" is already recorded.
            MyRequestChecker.AddOneRequest(data => CardCount(data, seen, "first"));
            // a second request while the first waits is not taken
            MyRequestChecker.AddOneRequest(data => CardCount(data, seen, "second"));
            // The second iterator never starts, and it does not run after the first finishes
            // either, as the final count shows.
            Assert.Equal(new[] { "first sent" }, seen);
            Assert.NotNull(MyRequestChecker.CurRChecker);

            // LS2C_GetUndrawedCardCountOK as it comes from the proxy server
            m_netbase.OnReceive(0, Communit(2985, w => { w.Write(11); w.Write(7); }));
            Assert.Equal(new[] { "first sent", "first True 7" }, seen);
            Assert.Null(MyRequestChecker.CurRChecker);

            // an answer that nobody waits for changes nothing
            m_netbase.OnReceive(0, Communit(2985, w => { w.Write(11); w.Write(9); }));
            // Still two entries: the refused second request never resumes, and nothing is waiting
            // for this answer.
            Assert.Equal(2, seen.Count);
        }

        [Fact]
        public void FailedAnswerIsReportedAndTheNextRequestWaitsForItsOwn()
        {
            m_netbase = new NetBase();
            List<string> seen = new List<string>();
            MyRequestChecker.AddOneRequest(data => TwoCardCounts(data, seen));

            // LS2C_GetUndrawedCardCountFail: the error key reaches the request as ReData
            m_netbase.OnReceive(0, Communit(2986, w => { WriteString(w, "err"); WriteString(w, "ERR_NO_GROUP"); w.Write(11); }));
            // One answer carries the iterator through its read and on into the second request,
            // which leaves it waiting again.
            Assert.Equal(new[] { "one False ERR_NO_GROUP", "two sent" }, seen);
            Assert.NotNull(MyRequestChecker.CurRChecker);

            // The second answer, carrying 12 and 3, resumes the iterator to its end.
            m_netbase.OnReceive(0, Communit(2985, w => { w.Write(12); w.Write(3); }));
            Assert.Equal(new[] { "one False ERR_NO_GROUP", "two sent", "two True 3" }, seen);
            Assert.Null(MyRequestChecker.CurRChecker);
        }

        [Fact]
        public void TimedOutRequestIsDroppedAndALateAnswerIgnored()
        {
            m_netbase = new NetBase();
            List<string> seen = new List<string>();
            MyRequestChecker.AddOneRequest(data => CardCount(data, seen, "first"));
            // MyExceptionManager.ColseRequeInTime after the waiting time
            MyRequestChecker.ClearReq();
            // ClearReq dropped the waiting checker without resuming it, so this answer finds no
            // checker and no read is logged.
            m_netbase.OnReceive(0, Communit(2985, w => { w.Write(11); w.Write(7); }));
            Assert.Equal(new[] { "first sent" }, seen);

            // After the clear a new request is taken at once, unlike while one was waiting.
            MyRequestChecker.AddOneRequest(data => CardCount(data, seen, "next"));
            Assert.Equal(new[] { "first sent", "next sent" }, seen);
        }

        // the shape of the game's checkers (UISwingDogContent.GetSwingFailTimes): send, wait, read the answer
        IEnumerable<bool> CardCount(MyRequestChecker data, List<string> seen, string name)
        {
            // Each checker sends, yields false to wait, reads IsSucess and ReData from the checker
            // passed in, then yields true to finish.
            m_netbase.GetUndrawedCardCount(11);
            seen.Add(name + " sent");
            yield return false;
            seen.Add(name + " " + data.IsSucess + " " + data.ReData);
            yield return true;
        }

        IEnumerable<bool> TwoCardCounts(MyRequestChecker data, List<string> seen)
        {
            // The test using this expects the second yield false, which comes right after a read,
            // not to wait for another answer.
            m_netbase.GetUndrawedCardCount(11);
            yield return false;
            seen.Add("one " + data.IsSucess + " " + data.ReData);
            yield return false;
            m_netbase.GetUndrawedCardCount(12);
            seen.Add("two sent");
            yield return false;
            seen.Add("two " + data.IsSucess + " " + data.ReData);
            yield return true;
        }

        sealed class Closer : IDisposable
        {
            readonly Action m_close;
            /// <summary>
            /// Adapts an Action such as TcpListener.Stop to IDisposable so it can sit in m_open.
            /// </summary>
            public Closer(Action close) { m_close = close; }
            public void Dispose() { m_close(); }
        }
    }
}
