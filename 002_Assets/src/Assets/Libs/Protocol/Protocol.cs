/*
 * Converts protocol data to and from a binary wire format and routes incoming messages to
 * handlers. Writers put values into a VirtualWorld.InStream, and readers take them back out of a
 * VirtualWorld.OutStream. Each reader must take fields in the same order and width its writer
 * used, so the two halves of every pair change together. Lists go on the wire as a ushort count
 * followed by their elements. Messages begin with a short function ID: Parse reads it to choose a
 * handler, and the send side writes it before its arguments.
 */
namespace protocol
{
    public partial class METHODS
    {
        /// <summary>
        /// Reads an int and maps it to the matching EnumLogoutReason member. Any value outside the
        /// nine listed cases throws, so an unknown code never becomes an undefined enum value.
        /// </summary>
        public static void EnumLogoutReason_Read(VirtualWorld.OutStream os, out EnumLogoutReason v)
        {
            int dirtyHackVar = os.ReadInt();
            switch (dirtyHackVar)
            {
                case ((int)EnumLogoutReason.ELR_Unknown):
                    v = EnumLogoutReason.ELR_Unknown;
                    break;
                case ((int)EnumLogoutReason.ELR_ServerClose):
                    v = EnumLogoutReason.ELR_ServerClose;
                    break;
                case ((int)EnumLogoutReason.ELR_UserSelfLogout):
                    v = EnumLogoutReason.ELR_UserSelfLogout;
                    break;
                case ((int)EnumLogoutReason.ELR_UserDisconnect):
                    v = EnumLogoutReason.ELR_UserDisconnect;
                    break;
                case ((int)EnumLogoutReason.ELR_DuplicateLogin):
                    v = EnumLogoutReason.ELR_DuplicateLogin;
                    break;
                case ((int)EnumLogoutReason.ELR_AgentNotify):
                    v = EnumLogoutReason.ELR_AgentNotify;
                    break;
                case ((int)EnumLogoutReason.ELR_AgentConnectClosed):
                    v = EnumLogoutReason.ELR_AgentConnectClosed;
                    break;
                case ((int)EnumLogoutReason.ELR_SessionOutTime):
                    v = EnumLogoutReason.ELR_SessionOutTime;
                    break;
                case ((int)EnumLogoutReason.ELR_GmOper):
                    v = EnumLogoutReason.ELR_GmOper;
                    break;
                default:
                    throw (new System.Exception("unknown enumeration member!"));
            }
        }
        /// <summary>
        /// Writes the twelve fields in a fixed order: strings, then shorts for the type and both
        /// ports, then ints for capacity, session and pressure. PtServerInfo_Read consumes them in
        /// exactly this order, so adding or reordering a field must change both methods.
        /// </summary>
        public static void PtServerInfo_Write(VirtualWorld.InStream ins, PtServerInfo v)
        {
            ins.WriteString(v.ServerName);
            ins.WriteShort(v.ServerType);
            ins.WriteString(v.Address);
            ins.WriteShort(v.Port);
            ins.WriteString(v.OutAddress);
            ins.WriteShort(v.OutPort);
            ins.WriteString(v.LogFile);
            ins.WriteString(v.LogName);
            ins.WriteInt(v.MaxUserConnect);
            ins.WriteInt(v.SessionID);
            ins.WriteInt(v.Pressure);
            ins.WriteString(v.Envirment);
        }
        public static void PtServerInfo_Read(VirtualWorld.OutStream os, out PtServerInfo v)
        {
            // Allocates a fresh instance and fills it one field at a time. If one field is read
            // with the wrong width or out of order, every field after it is misread.
            v = new PtServerInfo();
            v.ServerName = os.ReadString();
            v.ServerType = os.ReadShort();
            v.Address = os.ReadString();
            v.Port = os.ReadShort();
            v.OutAddress = os.ReadString();
            v.OutPort = os.ReadShort();
            v.LogFile = os.ReadString();
            v.LogName = os.ReadString();
            v.MaxUserConnect = os.ReadInt();
            v.SessionID = os.ReadInt();
            v.Pressure = os.ReadInt();
            v.Envirment = os.ReadString();
        }
        /// <summary>
        /// IsGM goes out as a single byte. The nested AllocSvrList is written last through
        /// PtKeyValueList_Write, so PtUserSvrInfo_Read reads it last as well.
        /// </summary>
        public static void PtUserSvrInfo_Write(VirtualWorld.InStream ins, PtUserSvrInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteString(v.LoginName);
            ins.WriteString(v.MacCode);
            ins.WriteByte(v.IsGM);
            ins.WriteString(v.LoginTime);
            ins.WriteString(v.LoginIP);
            ins.WriteString(v.Remark);
            PtKeyValueList_Write(ins, v.AllocSvrList);
        }
        public static void PtUserSvrInfo_Read(VirtualWorld.OutStream os, out PtUserSvrInfo v)
        {
            v = new PtUserSvrInfo();
            v.UserID = os.ReadInt();
            v.LoginName = os.ReadString();
            v.MacCode = os.ReadString();
            v.IsGM = os.ReadByte();
            v.LoginTime = os.ReadString();
            v.LoginIP = os.ReadString();
            v.Remark = os.ReadString();
            PtKeyValueList_Read(os, out v.AllocSvrList);
        }
        public static void PtServerInfoList_Write(VirtualWorld.InStream ins, PtServerInfoList v)
        {
            // Prefixes the elements with their count as a ushort and writes them back to back with
            // no separators. The reader depends on this prefix, so Count must fit in 16 bits to
            // match what follows.
            ins.WriteUShort(((ushort)(v.Count)));
            {
                foreach (PtServerInfo v1 in (System.Collections.ArrayList)v)
                {
                    PtServerInfo_Write(ins, v1);
                }
            }
        }
        public static void PtServerInfoList_Read(VirtualWorld.OutStream os, out PtServerInfoList v)
        {
            v = new PtServerInfoList();
            // A count of zero produces an empty list, and nothing past the prefix is consumed.
            ushort count = os.ReadUShort();
            for (ushort n = 0; (n < count); n++)
            {
                PtServerInfo val;
                PtServerInfo_Read(os, out val);
                v.Add(val);
            }
        }
    }
    /// <summary>
    /// Adds no members of its own to ArrayList. It only gives ad lists a distinct type that the
    /// read helpers can fill.
    /// </summary>
    public class PtAdList : System.Collections.ArrayList
    {
        public PtAdList() : 
                base()
        {
        }
    }
}
namespace protocol.AdProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        public ReceiveRequest()
        {
        }
        /// <summary>
        /// Reads the payload that follows the function ID in order: the provider string, two single
        /// bytes, then the ad list. It then passes them, along with the caller's session ID, to the
        /// receiver's callback.
        /// </summary>
        public static void __parse_ADS2C_GetAdListResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            string adProvider = os.ReadString();
            byte idx = os.ReadByte();
            byte success = os.ReadByte();
            protocol.PtAdList result;
            protocol.METHODS.PtAdList_Read(os, out result);
            receiver.On_ADS2C_GetAdListResult(adProvider, idx, success, result, sessionID);
        }
        /// <summary>
        /// Reads the leading short function ID and dispatches on it. It returns true only for 2827,
        /// after that handler runs, and returns false for any other ID without reading further.
        /// Errors raised while reading propagate to the caller.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
            short FuncID = 0;
            FuncID = os.ReadShort();
            short dirtyHackVar = FuncID;
            switch (dirtyHackVar)
            {
                case ((short)2827):
                    __parse_ADS2C_GetAdListResult(receiver, os, sessionID);
                    return true;
            }
            return false;
        }
    }
}
namespace protocol.AdProto.ClientCallback
{
    public class SendCallback
    {
        public SendCallback()
        {
        }
        /// <summary>
        /// Builds a request by writing the short function ID 2826 first, then the seven strings in
        /// parameter order, which the peer must read in the same order. It returns the serialized
        /// bytes and does not send anything itself.
        /// </summary>
        public static byte[] C2ADS_GetAdList(string adProvider, string model, string net, string mac, string udid, string openudid, string idfa)
        {
            VirtualWorld.InStream ins = new VirtualWorld.InStream();
            ins.WriteShort(((short)(2826)));
            ins.WriteString(adProvider);
            ins.WriteString(model);
            ins.WriteString(net);
            ins.WriteString(mac);
            ins.WriteString(udid);
            ins.WriteString(openudid);
            ins.WriteString(idfa);
            return ins.GetByteStream();
        }
    }
}
