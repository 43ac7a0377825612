/*
 * Decodes incoming broadcast and comment messages and hands each one to an IReceiveRequest
 * callback. Parse wraps the byte array in an OutStream, reads a leading short identifier and
 * switches to the matching __parse_ method. That method reads the message's fields in a fixed
 * order, then calls the receiver method of the same name with those values plus the caller's
 * sessionID. An identifier with no case returns false without calling the receiver; a handled one
 * returns true after the callback returns.
 */
using VirtualWorld;

namespace protocol.BroadProto.ClientRequest
{
/// <summary>
/// Sealed and without fields, with every member static, so the receiver passed in is the only place
/// decoded data goes.
/// </summary>
public sealed class ReceiveRequest
{
    /// <summary>
    /// Reads a time string, three single bytes, then a list decoded by METHODS. The three bytes are
    /// forwarded raw, so what they mean is left to the receiver.
    /// </summary>
    public static void __parse_RS2C_GetUserBroadListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        string getsendtime = os.ReadString();
        byte sendcountgetfinished = os.ReadByte();
        byte delcountgetfinished = os.ReadByte();
        byte commentcountupdated = os.ReadByte();
        // Declared without a value because PtCntUserBroadList_Read takes it as an out parameter
        // and must assign it before the method returns.
        PtCntUserBroadList userbroadipnolist;
        METHODS.PtCntUserBroadList_Read(os, out userbroadipnolist);
        
        receiver.On_RS2C_GetUserBroadListOK(getsendtime, sendcountgetfinished, delcountgetfinished, commentcountupdated,
            userbroadipnolist, sessionID);
    }
    
    /// <summary>
    /// Fail replies begin with a PtKeyValueInfo reason. After it, this one reads the time string
    /// and two bytes, but not the third byte or the list that the OK reply carries.
    /// </summary>
    public static void __parse_RS2C_GetUserBroadListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        PtKeyValueInfo reasoninfo;
        METHODS.PtKeyValueInfo_Read(os, out reasoninfo);
        string getsendtime = os.ReadString();
        byte sendcountgetfinished = os.ReadByte();
        byte delcountgetfinished = os.ReadByte();
        
        receiver.On_RS2C_GetUserBroadListFail(reasoninfo, getsendtime, sendcountgetfinished, delcountgetfinished, sessionID);
    }
    
    /// <summary>
    /// After the reason, the broadcast text and the temporary unique id are read as two strings and
    /// passed on unchanged.
    /// </summary>
    public static void __parse_RS2C_SendUserBroadFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        PtKeyValueInfo reasoninfo;
        METHODS.PtKeyValueInfo_Read(os, out reasoninfo);
        string broadcontent = os.ReadString();
        string tempuniqueid = os.ReadString();
        
        receiver.On_RS2C_SendUserBroadFail(reasoninfo, broadcontent, tempuniqueid, sessionID);
    }
    
    /// <summary>
    /// This OK reply and the HasOneSendUserBroad push share one layout, a single
    /// PtCntUserBroadInfo; only the identifier and the callback differ.
    /// </summary>
    public static void __parse_RS2C_SendUserBroadOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        PtCntUserBroadInfo sentbroadinfo;
        METHODS.PtCntUserBroadInfo_Read(os, out sentbroadinfo);
        
        receiver.On_RS2C_SendUserBroadOK(sentbroadinfo, sessionID);
    }
    
    public static void __parse_RS2C_HasOneSendUserBroad(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        PtCntUserBroadInfo sentbroad;
        METHODS.PtCntUserBroadInfo_Read(os, out sentbroad);
        
        receiver.On_RS2C_HasOneSendUserBroad(sentbroad, sessionID);
    }
    
    /// <summary>
    /// Layout is a long then a string. The shield, set-top and unset-top handlers read the same two
    /// types in the same order.
    /// </summary>
    public static void __parse_RS2C_HasOneDelUserBroad(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        long userbroadid = os.ReadLong();
        string delsystime = os.ReadString();
        
        receiver.On_RS2C_HasOneDelUserBroad(userbroadid, delsystime, sessionID);
    }
    
    public static void __parse_RS2C_HasOneShieldUserBroad(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        long userbroadid = os.ReadLong();
        string logtime = os.ReadString();
        
        receiver.On_RS2C_HasOneShieldUserBroad(userbroadid, logtime, sessionID);
    }
    
    /// <summary>
    /// The un-shield message carries two time strings, oplogtime before logtime. Because both are
    /// strings, reading them in the other order would swap the values without any error.
    /// </summary>
    public static void __parse_RS2C_HasOneUnShieldUserBroad(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        long userbroadid = os.ReadLong();
        string oplogtime = os.ReadString();
        string logtime = os.ReadString();
        
        receiver.On_RS2C_HasOneUnShieldUserBroad(userbroadid, oplogtime, logtime, sessionID);
    }
    
    public static void __parse_RS2C_HasOneSetTopUserBroad(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        long userbroadid = os.ReadLong();
        string logtime = os.ReadString();
        
        receiver.On_RS2C_HasOneSetTopUserBroad(userbroadid, logtime, sessionID);
    }
    
    public static void __parse_RS2C_HasOneUnsetTopUserBroad(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        long userbroadid = os.ReadLong();
        string oplogtime = os.ReadString();
        
        receiver.On_RS2C_HasOneUnsetTopUserBroad(userbroadid, oplogtime, sessionID);
    }
    
    public static void __parse_RS2C_CommentUserBroadFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        PtKeyValueInfo reasoninfo;
        METHODS.PtKeyValueInfo_Read(os, out reasoninfo);
        long userbroadid = os.ReadLong();
        string commentcontent = os.ReadString();
        
        receiver.On_RS2C_CommentUserBroadFail(reasoninfo, userbroadid, commentcontent, sessionID);
    }
    
    public static void __parse_RS2C_CommentUserBroadOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        PtCntUserBroadCommentInfo sentcomment;
        METHODS.PtCntUserBroadCommentInfo_Read(os, out sentcomment);
        
        receiver.On_RS2C_CommentUserBroadOK(sentcomment, sessionID);
    }
    
    public static void __parse_RS2C_HasOneCommentUserBroad(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        PtCntUserBroadCommentInfo sentcomment;
        METHODS.PtCntUserBroadCommentInfo_Read(os, out sentcomment);
        
        receiver.On_RS2C_HasOneCommentUserBroad(sentcomment, sessionID);
    }
    
    /// <summary>
    /// Comment-level events add an int comment id between the broadcast's long id and the time
    /// strings; otherwise they match the broadcast-level events.
    /// </summary>
    public static void __parse_RS2C_HasOneDelUserBroadComment(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        long userbroadid = os.ReadLong();
        int commentid = os.ReadInt();
        string delsystime = os.ReadString();
        
        receiver.On_RS2C_HasOneDelUserBroadComment(userbroadid, commentid, delsystime, sessionID);
    }
    
    public static void __parse_RS2C_HasOneShieldUserBroadComment(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        long userbroadid = os.ReadLong();
        int commentid = os.ReadInt();
        string logtime = os.ReadString();
        
        receiver.On_RS2C_HasOneShieldUserBroadComment(userbroadid, commentid, logtime, sessionID);
    }
    
    public static void __parse_RS2C_HasOneUnShieldUserBroadComment(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        long userbroadid = os.ReadLong();
        int commentid = os.ReadInt();
        string oplogtime = os.ReadString();
        string logtime = os.ReadString();
        
        receiver.On_RS2C_HasOneUnShieldUserBroadComment(userbroadid, commentid, oplogtime, logtime, sessionID);
    }
    
    /// <summary>
    /// The two flag bytes come before the comment list, which is read last, after the fixed-size
    /// fields.
    /// </summary>
    public static void __parse_RS2C_GetUserBroadCommentOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        long userbroadid = os.ReadLong();
        byte getcountfinished = os.ReadByte();
        byte commentupnumupdated = os.ReadByte();
        PtCntUserBroadCommentList commentinfolist;
        METHODS.PtCntUserBroadCommentList_Read(os, out commentinfolist);
        
        receiver.On_RS2C_GetUserBroadCommentOK(userbroadid, getcountfinished, commentupnumupdated, commentinfolist, sessionID);
    }
    
    /// <summary>
    /// The fail layout keeps the broadcast id and getcountfinished but has neither
    /// commentupnumupdated nor the list.
    /// </summary>
    public static void __parse_RS2C_GetUserBroadCommentFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
        PtKeyValueInfo reasoninfo;
        METHODS.PtKeyValueInfo_Read(os, out reasoninfo);
        long userbroadid = os.ReadLong();
        byte getcountfinished = os.ReadByte();
        
        receiver.On_RS2C_GetUserBroadCommentFail(reasoninfo, userbroadid, getcountfinished, sessionID);
    }
    
    /// <summary>
    /// The return value says only whether the identifier was recognised. It does not report what
    /// the callback did, and bytes left after the last field are not checked.
    /// </summary>
    public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
    {
        OutStream os = new OutStream(stream);
        // The zero is overwritten by the read on the next line before it is used.
        short identify = 0;
        identify = os.ReadShort();
        
        // The case labels are not in numeric order, which has no effect. C# rejects duplicate
        // labels, so each identifier maps to exactly one parser.
        switch(identify)
        {

        case 1916 :
            __parse_RS2C_GetUserBroadListOK(receiver, os, sessionID);
            break;
        case 1917 :
            __parse_RS2C_GetUserBroadListFail(receiver, os, sessionID);
            break;
        case 1921 :
            __parse_RS2C_SendUserBroadFail(receiver, os, sessionID);
            break;
        case 1923 :
            __parse_RS2C_SendUserBroadOK(receiver, os, sessionID);
            break;
        case 1924 :
            __parse_RS2C_HasOneSendUserBroad(receiver, os, sessionID);
            break;
        case 1929 :
            __parse_RS2C_HasOneDelUserBroad(receiver, os, sessionID);
            break;
        case 2365 :
            __parse_RS2C_HasOneShieldUserBroad(receiver, os, sessionID);
            break;
        case 2433 :
            __parse_RS2C_HasOneUnShieldUserBroad(receiver, os, sessionID);
            break;
        case 2399 :
            __parse_RS2C_HasOneSetTopUserBroad(receiver, os, sessionID);
            break;
        case 2401 :
            __parse_RS2C_HasOneUnsetTopUserBroad(receiver, os, sessionID);
            break;
        case 1940 :
            __parse_RS2C_CommentUserBroadFail(receiver, os, sessionID);
            break;
        case 1942 :
            __parse_RS2C_CommentUserBroadOK(receiver, os, sessionID);
            break;
        case 1931 :
            __parse_RS2C_HasOneCommentUserBroad(receiver, os, sessionID);
            break;
        case 1936 :
            __parse_RS2C_HasOneDelUserBroadComment(receiver, os, sessionID);
            break;
        case 2379 :
            __parse_RS2C_HasOneShieldUserBroadComment(receiver, os, sessionID);
            break;
        case 2435 :
            __parse_RS2C_HasOneUnShieldUserBroadComment(receiver, os, sessionID);
            break;
        case 1944 :
            __parse_RS2C_GetUserBroadCommentOK(receiver, os, sessionID);
            break;
        case 1945 :
            __parse_RS2C_GetUserBroadCommentFail(receiver, os, sessionID);
            break;
        default:    return false;
        }
        
        // Reached only after a case's parser and its callback have both returned.
        return true;
    }
}

}
