using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;
using VirtualWorld;

namespace Game.Tests
{
    // a test on the game's boot objects (Net_Control with NetControl, GameMain with GameData and newGameMain) and a
    // player with a role, whose NetBase keeps what the game sends instead of opening a link
    public abstract class GameTest : SceneTest
    {
        protected const int UserID = 7;
        protected readonly SentMessages Net;

        // NetBase keeps every message it sends (before the socket layer); the link encodes the body past the
        // two-byte id with 0x35 0x6d 0xb6 in turn, undone here to compare with what the SendCallback made
        protected sealed class SentMessages : NetBase
        {
            public readonly List<string> Sent = new List<string>();

            public override void CacheSendedMsg(int sessionid, long cntmsgno, byte[] msgdata)
            {
                byte[] key = { 0x35, 0x6d, 0xb6 };
                // The clone leaves the array the caller passed unchanged; decoding it in place
                // would alter the bytes being sent.
                byte[] msg = (byte[])msgdata.Clone();
                // Starts at 2 so the two-byte id stays as it is. The key index restarts with the
                // body: bytes 2, 5 and 8 take key[0], and bytes 3, 6 and 9 take key[1].
                for (int i = 2; i < msg.Length; i++)
                {
                    msg[i] ^= key[(i - 2) % 3];
                }
                // Kept as "0A-1B-..." text, the same form Hex gives, so a list of sent messages
                // compares as strings.
                Sent.Add(BitConverter.ToString(msg));
            }
        }

        protected GameTest()
        {
            new GameObject("Net_Control").AddComponent<NetControl>();
            GameObject main = new GameObject("GameMain");
            main.AddComponent<GameData>();
            main.AddComponent<newGameMain>();
            PtCntUserRoleInfo role = new PtCntUserRoleInfo();
            role.UserID = UserID;
            GameData.instance.SetUserRoleList(role);
            // The frame lets the new components start. The netbase NetControl holds after it is
            // destroyed and replaced, so every later send lands in Sent.
            PlayerLoop.RunFrame(0.02f);
            NetControl.instance.netbase.Destroy();
            NetControl.instance.netbase = Net = new SentMessages();
        }

        public override void Dispose()
        {
            // The recording netbase is destroyed before the scene is torn down by the base class.
            Net.Destroy();
            base.Dispose();
        }

        // a message to be written: its id, then its fields
        protected static InStream Message(short id)
        {
            InStream msg = new InStream();
            msg.WriteShort(id);
            return msg;
        }

        // a server message (msgid and fields) reaching the game as the proxy server delivers it: inside
        // PS2C_CommunitToClient (1005), through NetBase.OnReceive and its dispatch to the modules' receivers
        protected void Receive(InStream message)
        {
            byte[] msg = message.GetByteStream();
            PtByteList bytes = new PtByteList();
            // The length goes before the message as two bytes, low byte first: a 300-byte message
            // (0x012C) gives 0x2C, then 0x01. Lengths above 65535 lose their high bits.
            bytes.Add((byte)msg.Length);
            bytes.Add((byte)(msg.Length >> 8));
            bytes.AddRange(msg);
            InStream outer = new InStream();
            outer.WriteShort(1005);
            outer.WriteShort(1);
            outer.WriteLong(1);
            METHODS.PtByteList_Write(outer, bytes);
            // Delivered with session id 0, the same way the other tests call OnReceive directly.
            Net.OnReceive(0, outer.GetByteStream());
        }

        // the game clock on Net_Control, past its Start (which clears the time), at the server time the login answer gives
        protected static void GameClock()
        {
            GameObject.Find("Net_Control").AddComponent<GameTimeManager>();
            // SetServerTime must come after this frame. Set before it, the time would be cleared
            // again by Start.
            PlayerLoop.RunFrame(0.02f);
            NetBase login = new NetBase(); // the login answer's server time
            GameTimeManager.instance.SetServerTime("2026-12-10 12:00:00", login);
            login.Destroy();
        }

        // the bytes of a message as a SendCallback makes it, in the form Sent keeps them
        protected static string Hex(byte[] msg)
        {
            return BitConverter.ToString(msg);
        }
    }
}
