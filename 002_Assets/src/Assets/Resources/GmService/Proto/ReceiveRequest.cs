/*
 * Turns raw byte buffers from the server into typed calls on an IReceiveRequest implementation.
 * Parse wraps the buffer in an OutStream, reads a 16-bit message id, and its switch hands that
 * same stream to the one static __parse_ method registered for the id. That method reads the
 * remaining fields in a fixed order, using OutStream primitives for scalars and METHODS readers
 * for structs, lists and enums, and then invokes the matching On_ callback with the caller's
 * sessionID. The class keeps no state of its own, so every call works only on the stream it
 * created. Each handler whose name ends in Fail reads a PtKeyValueInfo status block before any
 * other field.
 */
using System;
using VirtualWorld;

namespace protocol.GmProto.ClientRequest
{
  /// <summary>
  /// Declares no fields, so separate Parse calls on different buffers share nothing inside this
  /// class; how the receiver copes with overlapping callbacks is up to the receiver. Being sealed,
  /// it cannot gain handlers by subclassing; a new message kind needs its own __parse_ method plus
  /// a case in Parse.
  /// </summary>
  public sealed class ReceiveRequest
  {
    /// <summary>
    /// Does no work; every other member is static, so callers use ReceiveRequest.Parse without ever
    /// creating an instance.
    /// </summary>
    public ReceiveRequest()
    {
    }

    /// <summary>
    /// Reads two strings, the encrypted value first and the comment second, and forwards both with
    /// the session id. Both are strings, so swapping the reads would still compile but would hand
    /// each text to the other parameter; the order has to match the order the sender writes them.
    /// </summary>
    public static void __parse_GS2C_GmStrEncryptOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String streamValue;
      streamValue = os.ReadString();
      System.String comment;
      comment = os.ReadString();
      receiver.On_GS2C_GmStrEncryptOK(streamValue, comment, sessionID);
    }

    /// <summary>
    /// The status block is read through METHODS before the single string. That string is the value
    /// the OK variant reads first, but here it sits after the status, so the two layouts are not
    /// interchangeable.
    /// </summary>
    public static void __parse_GS2C_GmStrEncryptFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String streamValue;
      streamValue = os.ReadString();
      receiver.On_GS2C_GmStrEncryptFail(kvinfo, streamValue, sessionID);
    }

    /// <summary>
    /// Reads the login name string and then an int user id. No status block precedes them, so the
    /// first value after the message id is the string itself.
    /// </summary>
    public static void __parse_GS2C_GmGetUseridByLoginNameOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String loginName;
      loginName = os.ReadString();
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUseridByLoginNameOK(loginName, userId, sessionID);
    }

    /// <summary>
    /// Status block first, then the login name; no user id is read, so the callback only receives
    /// the name together with the status info.
    /// </summary>
    public static void __parse_GS2C_GmGetUseridByLoginNameFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String loginName;
      loginName = os.ReadString();
      receiver.On_GS2C_GmGetUseridByLoginNameFail(kvinfo, loginName, sessionID);
    }

    /// <summary>
    /// Reads one string into loginName and then a whole PtKeyValueList through METHODS. Results
    /// arrive as a list rather than as the single int of the login-name lookup, so the receiver
    /// gets every entry the list reader produced.
    /// </summary>
    public static void __parse_GS2C_GmGetUseridByRoleNameOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String loginName;
      loginName = os.ReadString();
      PtKeyValueList roleNameIdList;
      METHODS.PtKeyValueList_Read(os, out roleNameIdList);
      receiver.On_GS2C_GmGetUseridByRoleNameOK(loginName, roleNameIdList, sessionID);
    }

    /// <summary>
    /// Wire layout is identical to the login-name lookup failure: status block, then one string.
    /// Only the callback that Parse selects tells the two messages apart.
    /// </summary>
    public static void __parse_GS2C_GmGetUseridByRoleNameFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String loginName;
      loginName = os.ReadString();
      receiver.On_GS2C_GmGetUseridByRoleNameFail(kvinfo, loginName, sessionID);
    }

    /// <summary>
    /// The whole payload is one PtUserInfo struct filled by METHODS.PtUserInfo_Read; nothing
    /// follows it, so the struct reader alone determines how much of the stream this message uses.
    /// </summary>
    public static void __parse_GS2C_GmGetUserInfoOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtUserInfo userInfo;
      METHODS.PtUserInfo_Read(os, out userInfo);
      receiver.On_GS2C_GmGetUserInfoOK(userInfo, sessionID);
    }

    /// <summary>
    /// Status block, then the int user id. The OK variant reads no separate id outside its struct,
    /// so this int is the only plain id field in the pair.
    /// </summary>
    public static void __parse_GS2C_GmGetUserInfoFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUserInfoFail(kvinfo, userId, sessionID);
    }

    /// <summary>
    /// Reads a single PtGmUserRoleInfo through its METHODS reader and forwards it unchanged with
    /// the session id.
    /// </summary>
    public static void __parse_GS2C_GmGetUserRoleInfoOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtGmUserRoleInfo userRoleInfo;
      METHODS.PtGmUserRoleInfo_Read(os, out userRoleInfo);
      receiver.On_GS2C_GmGetUserRoleInfoOK(userRoleInfo, sessionID);
    }

    /// <summary>
    /// Same two reads as the user-info failure, status block then int user id; only the message id
    /// chosen in Parse separates them.
    /// </summary>
    public static void __parse_GS2C_GmGetUserRoleInfoFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUserRoleInfoFail(kvinfo, userId, sessionID);
    }

    /// <summary>
    /// Paged list reply: user id, then the goods list read by METHODS, then two bytes for the total
    /// page count and the current page index. The page bytes come after the list, so the list
    /// reader must consume exactly its own data or both page values are misread. As bytes they
    /// range from 0 to 255; for example totalPage 12 and curPageIndex 3 reach the receiver
    /// unchanged.
    /// </summary>
    public static void __parse_GS2C_GmGetUserGoodsListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      PtGmUserGoodsList goodsList;
      METHODS.PtGmUserGoodsList_Read(os, out goodsList);
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPageIndex;
      curPageIndex = os.ReadByte();
      receiver.On_GS2C_GmGetUserGoodsListOK(userId, goodsList, totalPage, curPageIndex, sessionID);
    }

    /// <summary>
    /// Status block, then user id; the list and both page bytes exist only in the OK variant, so
    /// the callback receives no paging values on failure.
    /// </summary>
    public static void __parse_GS2C_GmGetUserGoodsListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUserGoodsListFail(info, userId, sessionID);
    }

    /// <summary>
    /// Same paged layout as the goods list with a PtGmUserDogList in the middle; totalPage and
    /// curPageIndex are read only after the list reader has finished.
    /// </summary>
    public static void __parse_GS2C_GmGetUserDogListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      PtGmUserDogList dogList;
      METHODS.PtGmUserDogList_Read(os, out dogList);
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPageIndex;
      curPageIndex = os.ReadByte();
      receiver.On_GS2C_GmGetUserDogListOK(userId, dogList, totalPage, curPageIndex, sessionID);
    }

    /// <summary>
    /// Reads the status block and user id, the same two fields as the goods list failure; nothing
    /// specific to the list type is read.
    /// </summary>
    public static void __parse_GS2C_GmGetUserDogListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUserDogListFail(info, userId, sessionID);
    }

    /// <summary>
    /// Paged room list: user id, PtGmUserRoomList, then totalPage and curPageIndex as single bytes,
    /// passed to the callback in the order they were read.
    /// </summary>
    public static void __parse_GS2C_GmGetUserRoomListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      PtGmUserRoomList roomList;
      METHODS.PtGmUserRoomList_Read(os, out roomList);
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPageIndex;
      curPageIndex = os.ReadByte();
      receiver.On_GS2C_GmGetUserRoomListOK(userId, roomList, totalPage, curPageIndex, sessionID);
    }

    /// <summary>
    /// Status block and user id only, matching the goods and dog list failures field for field.
    /// </summary>
    public static void __parse_GS2C_GmGetUserRoomListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUserRoomListFail(info, userId, sessionID);
    }

    /// <summary>
    /// Paged buff list read as user id, PtGmUserAddBuffList, total pages, current page; the
    /// callback's argument order mirrors the read order.
    /// </summary>
    public static void __parse_GS2C_GmGetUserAddBuffListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      PtGmUserAddBuffList addBuffList;
      METHODS.PtGmUserAddBuffList_Read(os, out addBuffList);
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPageIndex;
      curPageIndex = os.ReadByte();
      receiver.On_GS2C_GmGetUserAddBuffListOK(userId, addBuffList, totalPage, curPageIndex, sessionID);
    }

    /// <summary>
    /// Reads status and user id; the buff list and page bytes are present only on success.
    /// </summary>
    public static void __parse_GS2C_GmGetUserAddBuffListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUserAddBuffListFail(info, userId, sessionID);
    }

    /// <summary>
    /// Paged list that uses PtUserOperActList, a type without the Gm prefix carried by the goods,
    /// dog and room list types; the read order is still user id, list, totalPage, curPageIndex.
    /// </summary>
    public static void __parse_GS2C_GmGetUserOperActListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      PtUserOperActList actList;
      METHODS.PtUserOperActList_Read(os, out actList);
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPageIndex;
      curPageIndex = os.ReadByte();
      receiver.On_GS2C_GmGetUserOperActListOK(userId, actList, totalPage, curPageIndex, sessionID);
    }

    /// <summary>
    /// Status block then user id; the same two reads as the other per-user list failures above.
    /// </summary>
    public static void __parse_GS2C_GmGetUserOperActListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUserOperActListFail(info, userId, sessionID);
    }

    /// <summary>
    /// Paged task list: user id, PtGmUserTaskList, then the two page bytes, which can only be read
    /// once the list reader has consumed the list.
    /// </summary>
    public static void __parse_GS2C_GmGetUserTaskListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      PtGmUserTaskList taskList;
      METHODS.PtGmUserTaskList_Read(os, out taskList);
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPageIndex;
      curPageIndex = os.ReadByte();
      receiver.On_GS2C_GmGetUserTaskListOK(userId, taskList, totalPage, curPageIndex, sessionID);
    }

    /// <summary>
    /// Status and user id only; no task data is read on failure.
    /// </summary>
    public static void __parse_GS2C_GmGetUserTaskListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUserTaskListFail(info, userId, sessionID);
    }

    /// <summary>
    /// Paged list using PtUserGatherList, followed by totalPage and curPageIndex bytes in the same
    /// trailing position as the other paged replies.
    /// </summary>
    public static void __parse_GS2C_GmGetUserGatherListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      PtUserGatherList gatherList;
      METHODS.PtUserGatherList_Read(os, out gatherList);
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPageIndex;
      curPageIndex = os.ReadByte();
      receiver.On_GS2C_GmGetUserGatherListOK(userId, gatherList, totalPage, curPageIndex, sessionID);
    }

    /// <summary>
    /// Status block then user id, identical in shape to the task list failure.
    /// </summary>
    public static void __parse_GS2C_GmGetUserGatherListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUserGatherListFail(info, userId, sessionID);
    }

    /// <summary>
    /// Paged score list: user id, PtUserGameScoreList, then total page count and current page
    /// index, each limited to 0 to 255 by the byte type.
    /// </summary>
    public static void __parse_GS2C_GmGetUserGameScoreListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      PtUserGameScoreList gameScoreList;
      METHODS.PtUserGameScoreList_Read(os, out gameScoreList);
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPageIndex;
      curPageIndex = os.ReadByte();
      receiver.On_GS2C_GmGetUserGameScoreListOK(userId, gameScoreList, totalPage, curPageIndex, sessionID);
    }

    /// <summary>
    /// Reads status and user id; the score list is carried only by the OK message.
    /// </summary>
    public static void __parse_GS2C_GmGetUserGameScoreListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUserGameScoreListFail(info, userId, sessionID);
    }

    /// <summary>
    /// Paged list using PtUserStreetFightList, followed by the same two trailing page bytes as the
    /// other per-user list replies.
    /// </summary>
    public static void __parse_GS2C_GmGetUserStreetFightListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      PtUserStreetFightList streetFightList;
      METHODS.PtUserStreetFightList_Read(os, out streetFightList);
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPageIndex;
      curPageIndex = os.ReadByte();
      receiver.On_GS2C_GmGetUserStreetFightListOK(userId, streetFightList, totalPage, curPageIndex, sessionID);
    }

    /// <summary>
    /// Status block then user id, the last of the run of per-user list failures that share this
    /// two-field layout.
    /// </summary>
    public static void __parse_GS2C_GmGetUserStreetFightListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmGetUserStreetFightListFail(info, userId, sessionID);
    }

    /// <summary>
    /// Only an int user id follows the message id; the success reply carries nothing else.
    /// </summary>
    public static void __parse_GS2C_GmKickOffPlayerOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmKickOffPlayerOK(userId, sessionID);
    }

    /// <summary>
    /// Status block then user id; that is the complete failure payload.
    /// </summary>
    public static void __parse_GS2C_GmKickOffPlayerFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmKickOffPlayerFail(info, userId, sessionID);
    }

    /// <summary>
    /// One int user id and nothing more, the same layout as the kick-off success reply.
    /// </summary>
    public static void __parse_GS2C_GmCleanPlayerCacheOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmCleanPlayerCacheOK(userId, sessionID);
    }

    /// <summary>
    /// Status block followed by the user id, matching the kick-off failure layout.
    /// </summary>
    public static void __parse_GS2C_GmCleanPlayerCacheFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmCleanPlayerCacheFail(info, userId, sessionID);
    }

    /// <summary>
    /// Reads one int user id even though the failure variant reads none, so the pair are not mirror
    /// images; the receiver gets a user id only on success.
    /// </summary>
    public static void __parse_GS2C_GmCleanAllOffCacheOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmCleanAllOffCacheOK(userId, sessionID);
    }

    /// <summary>
    /// Only the status block is read, and the callback has no user id parameter.
    /// </summary>
    public static void __parse_GS2C_GmCleanAllOffCacheFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      receiver.On_GS2C_GmCleanAllOffCacheFail(info, sessionID);
    }

    /// <summary>
    /// Reads the int user id and then intervalDay as an Int16 via ReadShort. The gag messages read
    /// their intervalDay with ReadInt, so the two widths differ; an Int16 tops out at 32767, so 30
    /// arrives as 30 while 40000 cannot be represented in this field.
    /// </summary>
    public static void __parse_GS2C_GmBlockUserOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      System.Int16 intervalDay;
      // ReadShort, not ReadInt, because the field is declared Int16 on both the OK and Fail block
      // messages; the width has to match what the sender writes.
      intervalDay = os.ReadShort();
      receiver.On_GS2C_GmBlockUserOK(userId, intervalDay, sessionID);
    }

    /// <summary>
    /// Status block, user id, then intervalDay as Int16, the same width the OK variant uses, so
    /// both block handlers stay aligned with ReadShort.
    /// </summary>
    public static void __parse_GS2C_GmBlockUserFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      System.Int16 intervalDay;
      intervalDay = os.ReadShort();
      receiver.On_GS2C_GmBlockUserFail(info, userId, intervalDay, sessionID);
    }

    /// <summary>
    /// intervalDay is read with ReadInt here, a wider type than the Int16 in the block messages, so
    /// values above 32767 fit in this field.
    /// </summary>
    public static void __parse_GS2C_GmGagUserOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      int intervalDay;
      // Full int width for the gag duration, unlike the ReadShort used for the block duration a
      // few handlers above.
      intervalDay = os.ReadInt();
      receiver.On_GS2C_GmGagUserOK(userId, intervalDay, sessionID);
    }

    /// <summary>
    /// Status block followed by exactly the OK fields: user id, then intervalDay as an int.
    /// </summary>
    public static void __parse_GS2C_GmGagUserFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      int intervalDay;
      intervalDay = os.ReadInt();
      receiver.On_GS2C_GmGagUserFail(info, userId, intervalDay, sessionID);
    }

    /// <summary>
    /// User id, then phone and name as two strings in that order; because both are strings, only
    /// the sender's order can confirm which is which.
    /// </summary>
    public static void __parse_GS2C_GmBindAccountOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      System.String phone;
      phone = os.ReadString();
      System.String name;
      name = os.ReadString();
      receiver.On_GS2C_GmBindAccountOK(userId, phone, name, sessionID);
    }

    /// <summary>
    /// Status block followed by the OK variant's three fields in the same order, so the callback
    /// receives user id, phone and name on either outcome.
    /// </summary>
    public static void __parse_GS2C_GmBindAccountFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      System.String phone;
      phone = os.ReadString();
      System.String name;
      name = os.ReadString();
      receiver.On_GS2C_GmBindAccountFail(info, userId, phone, name, sessionID);
    }

    /// <summary>
    /// Three ints in a row: user id, the added amount, and a field named comment that is an int
    /// here, unlike the string comment in the encryption reply. All three share a type, so their
    /// position is the only thing that tells them apart.
    /// </summary>
    public static void __parse_GS2C_GmAddUserCashOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      int addCash;
      addCash = os.ReadInt();
      int comment;
      // The comment value is read with ReadInt and forwarded as an int.
      comment = os.ReadInt();
      receiver.On_GS2C_GmAddUserCashOK(userId, addCash, comment, sessionID);
    }

    /// <summary>
    /// Status block, user id and added amount; the int comment field read on success is not read
    /// here, so the callback takes one argument fewer.
    /// </summary>
    public static void __parse_GS2C_GmAddUserCashFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      int addCash;
      addCash = os.ReadInt();
      receiver.On_GS2C_GmAddUserCashFail(info, userId, addCash, sessionID);
    }

    /// <summary>
    /// User id, a one-byte vipLevel limited to 0 to 255, then an int vipExp. The byte sits between
    /// the two ints, so the order cannot change on this side alone.
    /// </summary>
    public static void __parse_GS2C_GmModifyUserVipOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      System.Byte vipLevel;
      vipLevel = os.ReadByte();
      int vipExp;
      vipExp = os.ReadInt();
      receiver.On_GS2C_GmModifyUserVipOK(userId, vipLevel, vipExp, sessionID);
    }

    /// <summary>
    /// Status block, user id and the one-byte vipLevel; vipExp is present only on success.
    /// </summary>
    public static void __parse_GS2C_GmModifyUserVipFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      System.Byte vipLevel;
      vipLevel = os.ReadByte();
      receiver.On_GS2C_GmModifyUserVipFail(info, userId, vipLevel, sessionID);
    }

    /// <summary>
    /// User id and activeDay as ints, then an order string, forwarded in that order with the
    /// session id.
    /// </summary>
    public static void __parse_GS2C_GmActiveDayPresent4ChargeAwardOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      int activeDay;
      activeDay = os.ReadInt();
      System.String order;
      order = os.ReadString();
      receiver.On_GS2C_GmActiveDayPresent4ChargeAwardOK(userId, activeDay, order, sessionID);
    }

    /// <summary>
    /// Status block followed by the same user id, activeDay and order fields that the OK variant
    /// reads.
    /// </summary>
    public static void __parse_GS2C_GmActiveDayPresent4ChargeAwardFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      int activeDay;
      activeDay = os.ReadInt();
      System.String order;
      order = os.ReadString();
      receiver.On_GS2C_GmActiveDayPresent4ChargeAwardFail(info, userId, activeDay, order, sessionID);
    }

    /// <summary>
    /// Same three-int layout as the cash grant: user id, amount, then an int comment. The bytes
    /// have the same shape, so only the message id decides which callback fires.
    /// </summary>
    public static void __parse_GS2C_GmAddUserGoldOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      int addGold;
      addGold = os.ReadInt();
      int comment;
      comment = os.ReadInt();
      receiver.On_GS2C_GmAddUserGoldOK(userId, addGold, comment, sessionID);
    }

    /// <summary>
    /// Status block, user id and amount; like the cash grant failure, the int comment is not read.
    /// </summary>
    public static void __parse_GS2C_GmAddUserGoldFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      int addGold;
      addGold = os.ReadInt();
      receiver.On_GS2C_GmAddUserGoldFail(info, userId, addGold, sessionID);
    }

    /// <summary>
    /// Three ints (presentId, iteamId, count) followed by a PtGmUserGoodsList; the ints sit at
    /// fixed positions ahead of the list, which is read last.
    /// </summary>
    public static void __parse_GS2C_GmPresentGoodsOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int presentId;
      presentId = os.ReadInt();
      int iteamId;
      iteamId = os.ReadInt();
      int count;
      count = os.ReadInt();
      PtGmUserGoodsList goodsList;
      METHODS.PtGmUserGoodsList_Read(os, out goodsList);
      receiver.On_GS2C_GmPresentGoodsOK(presentId, iteamId, count, goodsList, sessionID);
    }

    /// <summary>
    /// Status block, then the same three ints as the OK variant; no goods list is read on failure.
    /// </summary>
    public static void __parse_GS2C_GmPresentGoodsFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int presentId;
      presentId = os.ReadInt();
      int iteamId;
      iteamId = os.ReadInt();
      int count;
      count = os.ReadInt();
      receiver.On_GS2C_GmPresentGoodsFail(info, presentId, iteamId, count, sessionID);
    }

    /// <summary>
    /// Byte layout identical to the present-goods reply, including the trailing PtGmUserGoodsList;
    /// only the message id distinguishes the two.
    /// </summary>
    public static void __parse_GS2C_GmBackGoodsOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int presentId;
      presentId = os.ReadInt();
      int iteamId;
      iteamId = os.ReadInt();
      int count;
      count = os.ReadInt();
      PtGmUserGoodsList goodsList;
      METHODS.PtGmUserGoodsList_Read(os, out goodsList);
      receiver.On_GS2C_GmBackGoodsOK(presentId, iteamId, count, goodsList, sessionID);
    }

    /// <summary>
    /// Status block plus presentId, iteamId and count in the same order as the OK variant, without
    /// a goods list; Parse reaches it through ServiceType.GS2C_GmBcakGoodsFail.
    /// </summary>
    public static void __parse_GS2C_GmBcakGoodsFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int presentId;
      presentId = os.ReadInt();
      int iteamId;
      iteamId = os.ReadInt();
      int count;
      count = os.ReadInt();
      receiver.On_GS2C_GmBcakGoodsFail(info, presentId, iteamId, count, sessionID);
    }

    /// <summary>
    /// Two ints, userId then anotherUserId, followed by two single bytes, marryState and sendEmail.
    /// The bytes are passed on raw, each in the range 0 to 255, and any meaning is assigned by the
    /// receiver.
    /// </summary>
    public static void __parse_GS2C_GmModifyMarryStateOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      int anotherUserId;
      anotherUserId = os.ReadInt();
      System.Byte marryState;
      marryState = os.ReadByte();
      System.Byte sendEmail;
      sendEmail = os.ReadByte();
      receiver.On_GS2C_GmModifyMarryStateOK(userId, anotherUserId, marryState, sendEmail, sessionID);
    }

    /// <summary>
    /// Status block followed by the four OK fields in the same order: two ints, then the two bytes.
    /// </summary>
    public static void __parse_GS2C_GmModifyMarryStateFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      int anotherUserId;
      anotherUserId = os.ReadInt();
      System.Byte marryState;
      marryState = os.ReadByte();
      System.Byte sendEmail;
      sendEmail = os.ReadByte();
      receiver.On_GS2C_GmModifyMarryStateFail(info, userId, anotherUserId, marryState, sendEmail, sessionID);
    }

    /// <summary>
    /// User id followed by five strings in a fixed order: loginName, roleName, phone, email,
    /// remind. All five share a type, so a mismatch with the sender's order would not fail here but
    /// would put each text into the wrong parameter.
    /// </summary>
    public static void __parse_GS2C_GmModifyUserDataOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      System.String loginName;
      loginName = os.ReadString();
      System.String roleName;
      roleName = os.ReadString();
      System.String phone;
      phone = os.ReadString();
      System.String email;
      email = os.ReadString();
      System.String remind;
      remind = os.ReadString();
      receiver.On_GS2C_GmModifyUserDataOK(userId, loginName, roleName, phone, email, remind, sessionID);
    }

    /// <summary>
    /// Status block, then the OK variant's six fields in the same order; the two layouts are
    /// written out separately, so a change to one has to be made to the other by hand.
    /// </summary>
    public static void __parse_GS2C_GmModifyUserDataFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      System.String loginName;
      loginName = os.ReadString();
      System.String roleName;
      roleName = os.ReadString();
      System.String phone;
      phone = os.ReadString();
      System.String email;
      email = os.ReadString();
      System.String remind;
      remind = os.ReadString();
      receiver.On_GS2C_GmModifyUserDataFail(info, userId, loginName, roleName, phone, email, remind, sessionID);
    }

    /// <summary>
    /// User id then a macAddress string, which the failure variant does not carry.
    /// </summary>
    public static void __parse_GS2C_GmCleanMacCodeOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      System.String macAddress;
      macAddress = os.ReadString();
      receiver.On_GS2C_GmCleanMacCodeOK(userId, macAddress, sessionID);
    }

    /// <summary>
    /// Status block and user id only; no address is read on failure.
    /// </summary>
    public static void __parse_GS2C_GmCleanMacCodeFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      receiver.On_GS2C_GmCleanMacCodeFail(info, userId, sessionID);
    }

    /// <summary>
    /// From here on each Fail handler is declared before its OK partner; position in the class has
    /// no effect on dispatch. Reads the status block then the login name string.
    /// </summary>
    public static void __parse_GS2C_GmGetUserBroadListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String loginName;
      loginName = os.ReadString();
      receiver.On_GS2C_GmGetUserBroadListFail(kvinfo, loginName, sessionID);
    }

    /// <summary>
    /// Login name first, then a PtUserBroadList read by METHODS, so the list reader starts right
    /// after the name.
    /// </summary>
    public static void __parse_GS2C_GmGetUserBroadListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String loginName;
      loginName = os.ReadString();
      PtUserBroadList broadList;
      METHODS.PtUserBroadList_Read(os, out broadList);
      receiver.On_GS2C_GmGetUserBroadListOK(loginName, broadList, sessionID);
    }

    /// <summary>
    /// Status block, then broadId as a 64-bit long via ReadLong; broadcast ids in this group are
    /// all read as longs, while comment ids further down are ints.
    /// </summary>
    public static void __parse_GS2C_GmGetUserBroadCommentFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      long broadId;
      broadId = os.ReadLong();
      receiver.On_GS2C_GmGetUserBroadCommentFail(kvinfo, broadId, sessionID);
    }

    /// <summary>
    /// Long broadId, then a PtUserBroadCommentList; the id is forwarded with the list so the
    /// receiver knows which broadId the comments belong to.
    /// </summary>
    public static void __parse_GS2C_GmGetUserBroadCommentOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      long broadId;
      broadId = os.ReadLong();
      PtUserBroadCommentList commentList;
      METHODS.PtUserBroadCommentList_Read(os, out commentList);
      receiver.On_GS2C_GmGetUserBroadCommentOK(broadId, commentList, sessionID);
    }

    /// <summary>
    /// Status block, loginName and content strings, then a one-byte place. The success reply
    /// carries a single PtUserBroadInfo struct instead, so the two variants share no field layout.
    /// </summary>
    public static void __parse_GS2C_GmSendUserBroadFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String loginName;
      loginName = os.ReadString();
      System.String content;
      content = os.ReadString();
      System.Byte place;
      place = os.ReadByte();
      receiver.On_GS2C_GmSendUserBroadFail(kvinfo, loginName, content, place, sessionID);
    }

    /// <summary>
    /// The entire payload is one PtUserBroadInfo filled by its METHODS reader.
    /// </summary>
    public static void __parse_GS2C_GmSendUserBroadOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtUserBroadInfo broadInfo;
      METHODS.PtUserBroadInfo_Read(os, out broadInfo);
      receiver.On_GS2C_GmSendUserBroadOK(broadInfo, sessionID);
    }

    /// <summary>
    /// Status block, long broadId, then the loginName string.
    /// </summary>
    public static void __parse_GS2C_GmDelUserBroadFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      long broadId;
      broadId = os.ReadLong();
      System.String loginName;
      loginName = os.ReadString();
      receiver.On_GS2C_GmDelUserBroadFail(kvinfo, broadId, loginName, sessionID);
    }

    /// <summary>
    /// Long broadId followed by loginName and roleName; roleName appears only in the success reply.
    /// </summary>
    public static void __parse_GS2C_GmDelUserBroadOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      long broadId;
      broadId = os.ReadLong();
      System.String loginName;
      loginName = os.ReadString();
      System.String roleName;
      roleName = os.ReadString();
      receiver.On_GS2C_GmDelUserBroadOK(broadId, loginName, roleName, sessionID);
    }

    /// <summary>
    /// Same layout as the delete failure: status block, long broadId, loginName.
    /// </summary>
    public static void __parse_GS2C_GmShieldUserBroadFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      long broadId;
      broadId = os.ReadLong();
      System.String loginName;
      loginName = os.ReadString();
      receiver.On_GS2C_GmShieldUserBroadFail(kvinfo, broadId, loginName, sessionID);
    }

    /// <summary>
    /// Same three fields as the delete success reply: long broadId, loginName, roleName.
    /// </summary>
    public static void __parse_GS2C_GmShieldUserBroadOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      long broadId;
      broadId = os.ReadLong();
      System.String loginName;
      loginName = os.ReadString();
      System.String roleName;
      roleName = os.ReadString();
      receiver.On_GS2C_GmShieldUserBroadOK(broadId, loginName, roleName, sessionID);
    }

    /// <summary>
    /// Status block and long broadId only; unlike the shield failure, no loginName is read.
    /// </summary>
    public static void __parse_GS2C_GmUnShieldUserBroadFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      long broadId;
      broadId = os.ReadLong();
      receiver.On_GS2C_GmUnShieldUserBroadFail(kvinfo, broadId, sessionID);
    }

    /// <summary>
    /// Long broadId and loginName; there is no roleName, unlike the shield success reply.
    /// </summary>
    public static void __parse_GS2C_GmUnShieldUserBroadOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      long broadId;
      broadId = os.ReadLong();
      System.String loginName;
      loginName = os.ReadString();
      receiver.On_GS2C_GmUnShieldUserBroadOK(broadId, loginName, sessionID);
    }

    /// <summary>
    /// Status block, long broadId, int commentId, then loginName; the id widths differ, long for
    /// the broadcast and int for the comment.
    /// </summary>
    public static void __parse_GS2C_GmDelUserBroadCommentFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      long broadId;
      broadId = os.ReadLong();
      int commentId;
      commentId = os.ReadInt();
      System.String loginName;
      loginName = os.ReadString();
      receiver.On_GS2C_GmDelUserBroadCommentFail(kvinfo, broadId, commentId, loginName, sessionID);
    }

    /// <summary>
    /// Long broadId, int commentId, then loginName and roleName strings.
    /// </summary>
    public static void __parse_GS2C_GmDelUserBroadCommentOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      long broadId;
      broadId = os.ReadLong();
      int commentId;
      commentId = os.ReadInt();
      System.String loginName;
      loginName = os.ReadString();
      System.String roleName;
      roleName = os.ReadString();
      receiver.On_GS2C_GmDelUserBroadCommentOK(broadId, commentId, loginName, roleName, sessionID);
    }

    /// <summary>
    /// Same four-field layout as the comment delete failure: status, long broadId, int commentId,
    /// loginName.
    /// </summary>
    public static void __parse_GS2C_GmShieldUserBroadCommentFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      long broadId;
      broadId = os.ReadLong();
      int commentId;
      commentId = os.ReadInt();
      System.String loginName;
      loginName = os.ReadString();
      receiver.On_GS2C_GmShieldUserBroadCommentFail(kvinfo, broadId, commentId, loginName, sessionID);
    }

    /// <summary>
    /// Same layout as the comment delete success: long broadId, int commentId, loginName, roleName.
    /// </summary>
    public static void __parse_GS2C_GmShieldUserBroadCommentOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      long broadId;
      broadId = os.ReadLong();
      int commentId;
      commentId = os.ReadInt();
      System.String loginName;
      loginName = os.ReadString();
      System.String roleName;
      roleName = os.ReadString();
      receiver.On_GS2C_GmShieldUserBroadCommentOK(broadId, commentId, loginName, roleName, sessionID);
    }

    /// <summary>
    /// Status block, long broadId and int commentId; no loginName, unlike the shield comment
    /// failure.
    /// </summary>
    public static void __parse_GS2C_GmUnShieldUserBroadCommentFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      long broadId;
      broadId = os.ReadLong();
      int commentId;
      commentId = os.ReadInt();
      receiver.On_GS2C_GmUnShieldUserBroadCommentFail(kvinfo, broadId, commentId, sessionID);
    }

    /// <summary>
    /// Long broadId, int commentId and loginName; no roleName is read.
    /// </summary>
    public static void __parse_GS2C_GmUnShieldUserBroadCommentOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      long broadId;
      broadId = os.ReadLong();
      int commentId;
      commentId = os.ReadInt();
      System.String loginName;
      loginName = os.ReadString();
      receiver.On_GS2C_GmUnShieldUserBroadCommentOK(broadId, commentId, loginName, sessionID);
    }

    /// <summary>
    /// Status block and long broadId only.
    /// </summary>
    public static void __parse_GS2C_GmSetTopUserBroadFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      long broadId;
      broadId = os.ReadLong();
      receiver.On_GS2C_GmSetTopUserBroadFail(kvinfo, broadId, sessionID);
    }

    /// <summary>
    /// Long broadId then loginName.
    /// </summary>
    public static void __parse_GS2C_GmSetTopUserBroadOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      long broadId;
      broadId = os.ReadLong();
      System.String loginName;
      loginName = os.ReadString();
      receiver.On_GS2C_GmSetTopUserBroadOK(broadId, loginName, sessionID);
    }

    /// <summary>
    /// Same two reads as the set-top failure: status block then long broadId.
    /// </summary>
    public static void __parse_GS2C_GmUnsetTopUserBroadFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      long broadId;
      broadId = os.ReadLong();
      receiver.On_GS2C_GmUnsetTopUserBroadFail(kvinfo, broadId, sessionID);
    }

    /// <summary>
    /// Same layout as the set-top success reply: long broadId then loginName.
    /// </summary>
    public static void __parse_GS2C_GmUnsetTopUserBroadOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      long broadId;
      broadId = os.ReadLong();
      System.String loginName;
      loginName = os.ReadString();
      receiver.On_GS2C_GmUnsetTopUserBroadOK(broadId, loginName, sessionID);
    }

    /// <summary>
    /// Status block, then five strings: hasNext, startId, endId, count and platform. All five use
    /// ReadString, count included, so the receiver gets text such as "10" and performs any numeric
    /// conversion itself.
    /// </summary>
    public static void __parse_GS2C_GmLoadPushNotifyFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String hasNext;
      hasNext = os.ReadString();
      System.String startId;
      startId = os.ReadString();
      System.String endId;
      endId = os.ReadString();
      System.String count;
      count = os.ReadString();
      System.String platform;
      platform = os.ReadString();
      receiver.On_GS2C_GmLoadPushNotifyFail(kvinfo, hasNext, startId, endId, count, platform, sessionID);
    }

    /// <summary>
    /// Same five strings as the failure variant but without a leading status block, followed by a
    /// PtPushNotifyList read last.
    /// </summary>
    public static void __parse_GS2C_GmLoadPushNotifyOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String hasNext;
      hasNext = os.ReadString();
      System.String startId;
      startId = os.ReadString();
      System.String endId;
      endId = os.ReadString();
      System.String count;
      count = os.ReadString();
      System.String platform;
      platform = os.ReadString();
      PtPushNotifyList pushNotifyList;
      METHODS.PtPushNotifyList_Read(os, out pushNotifyList);
      receiver.On_GS2C_GmLoadPushNotifyOK(hasNext, startId, endId, count, platform, pushNotifyList, sessionID);
    }

    /// <summary>
    /// Status block, a one-byte actType, then five strings: title, text, platform, notifyIdList and
    /// extraInfo. notifyIdList is read as one string rather than through a list reader.
    /// </summary>
    public static void __parse_GS2C_GmSendPushNotifyFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.Byte actType;
      actType = os.ReadByte();
      System.String title;
      title = os.ReadString();
      System.String text;
      text = os.ReadString();
      System.String platform;
      platform = os.ReadString();
      System.String notifyIdList;
      notifyIdList = os.ReadString();
      System.String extraInfo;
      extraInfo = os.ReadString();
      receiver.On_GS2C_GmSendPushNotifyFail(kvinfo, actType, title, text, platform, notifyIdList, extraInfo, sessionID);
    }

    /// <summary>
    /// The whole payload is one PtPushNotifyInfo read by METHODS.
    /// </summary>
    public static void __parse_GS2C_GmSendPushNotifyOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtPushNotifyInfo notifyInfo;
      METHODS.PtPushNotifyInfo_Read(os, out notifyInfo);
      receiver.On_GS2C_GmSendPushNotifyOK(notifyInfo, sessionID);
    }

    /// <summary>
    /// Status block, int userId, byte actType, startTime and endTime strings, startId and endId
    /// ints, and count as a string. The widths alternate, so every read must match the sender's
    /// type as well as its position.
    /// </summary>
    public static void __parse_GS2C_GmLoadCashLogFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      int userId;
      userId = os.ReadInt();
      System.Byte actType;
      actType = os.ReadByte();
      System.String startTime;
      startTime = os.ReadString();
      System.String endTime;
      endTime = os.ReadString();
      int startId;
      startId = os.ReadInt();
      int endId;
      endId = os.ReadInt();
      System.String count;
      count = os.ReadString();
      receiver.On_GS2C_GmLoadCashLogFail(kvInfo, userId, actType, startTime, endTime, startId, endId, count, sessionID);
    }

    /// <summary>
    /// The failure variant's fields without the status block, then two page bytes, then the
    /// PtCashLogList. Unlike the per-user list replies earlier, the page bytes precede the list
    /// here, so the list reader starts after curPage.
    /// </summary>
    public static void __parse_GS2C_GmLoadCashLogOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      System.Byte actType;
      actType = os.ReadByte();
      System.String startTime;
      startTime = os.ReadString();
      System.String endTime;
      endTime = os.ReadString();
      int startId;
      startId = os.ReadInt();
      int endId;
      endId = os.ReadInt();
      System.String count;
      count = os.ReadString();
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPage;
      curPage = os.ReadByte();
      PtCashLogList cashLogList;
      METHODS.PtCashLogList_Read(os, out cashLogList);
      receiver.On_GS2C_GmLoadCashLogOK(userId, actType, startTime, endTime, startId, endId, count, totalPage, curPage, cashLogList, sessionID);
    }

    /// <summary>
    /// Status block, userId and goldType as ints, startDate and endDate strings, and a one-byte
    /// totalPage; curPage and the type byte appear only on success.
    /// </summary>
    public static void __parse_GS2C_GmFreshCowryQuyFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      int userId;
      userId = os.ReadInt();
      int goldType;
      goldType = os.ReadInt();
      System.String startDate;
      startDate = os.ReadString();
      System.String endDate;
      endDate = os.ReadString();
      System.Byte totalPage;
      totalPage = os.ReadByte();
      receiver.On_GS2C_GmFreshCowryQuyFail(kvInfo, userId, goldType, startDate, endDate, totalPage, sessionID);
    }

    /// <summary>
    /// userId, goldType, startDate, endDate, then three bytes in order (totalPage, curPage,
    /// freshCowryType), then the log list. The three bytes are told apart only by position: bytes
    /// 5, 2, 1 become totalPage 5, curPage 2 and freshCowryType 1.
    /// </summary>
    public static void __parse_GS2C_GmFreshCowryQuyOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      int goldType;
      goldType = os.ReadInt();
      System.String startDate;
      startDate = os.ReadString();
      System.String endDate;
      endDate = os.ReadString();
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPage;
      curPage = os.ReadByte();
      System.Byte freshCowryType;
      // Third consecutive byte; it has to be read before the log list because the list follows it
      // directly.
      freshCowryType = os.ReadByte();
      PtFreshCowryLogList logList;
      METHODS.PtFreshCowryLogList_Read(os, out logList);
      receiver.On_GS2C_GmFreshCowryQuyOK(userId, goldType, startDate, endDate, totalPage, curPage, freshCowryType, logList, sessionID);
    }

    /// <summary>
    /// Only the status block; no cursor values come back with a failed guild list.
    /// </summary>
    public static void __parse_GS2C_GmLoadGuildListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      receiver.On_GS2C_GmLoadGuildListFail(kvInfo, sessionID);
    }

    /// <summary>
    /// An int idStart and a one-byte nextPage, then the guild list. This paging uses a start id
    /// plus a byte instead of the totalPage/curPage pair used by the per-user lists.
    /// </summary>
    public static void __parse_GS2C_GmLoadGuildListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int idStart;
      idStart = os.ReadInt();
      System.Byte nextPage;
      nextPage = os.ReadByte();
      PtGuildList guildList;
      METHODS.PtGuildList_Read(os, out guildList);
      receiver.On_GS2C_GmLoadGuildListOK(idStart, nextPage, guildList, sessionID);
    }

    /// <summary>
    /// Status block followed by the int guildId.
    /// </summary>
    public static void __parse_GS2C_GmLoadGuildMemberListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      int guildId;
      guildId = os.ReadInt();
      receiver.On_GS2C_GmLoadGuildMemberListFail(kvInfo, guildId, sessionID);
    }

    /// <summary>
    /// guildId, idStart, the nextPage byte, then the member list: the guild-list cursor fields with
    /// the guild id placed in front.
    /// </summary>
    public static void __parse_GS2C_GmLoadGuildMemberListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int guildId;
      guildId = os.ReadInt();
      int idStart;
      idStart = os.ReadInt();
      System.Byte nextPage;
      nextPage = os.ReadByte();
      PtGuildMemberList memList;
      METHODS.PtGuildMemberList_Read(os, out memList);
      receiver.On_GS2C_GmLoadGuildMemberListOK(guildId, idStart, nextPage, memList, sessionID);
    }

    /// <summary>
    /// Status block, then curPage and pageSize as full ints; page values in the active-card
    /// messages are ints, so unlike the byte page fields elsewhere they are not capped at 255.
    /// </summary>
    public static void __parse_GS2C_GmGetActiveCardPageFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      int curPage;
      curPage = os.ReadInt();
      int pageSize;
      pageSize = os.ReadInt();
      receiver.On_GS2C_GmGetActiveCardPageFail(kvInfo, curPage, pageSize, sessionID);
    }

    /// <summary>
    /// totalPage, curPage and pageSize as ints, then the card list. totalPage comes first here, so
    /// reading curPage first would swap the two values the receiver sees.
    /// </summary>
    public static void __parse_GS2C_GmGetActiveCardPageOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int totalPage;
      // Total page count is the first int after the message id in this reply.
      totalPage = os.ReadInt();
      int curPage;
      curPage = os.ReadInt();
      int pageSize;
      pageSize = os.ReadInt();
      PtActiveCardList cardList;
      METHODS.PtActiveCardList_Read(os, out cardList);
      receiver.On_GS2C_GmGetActiveCardPageOK(totalPage, curPage, pageSize, cardList, sessionID);
    }

    /// <summary>
    /// Status block followed by a whole PtActiveCardInfo, so the callback receives the card struct
    /// along with the status.
    /// </summary>
    public static void __parse_GS2C_GmAddActiveCardFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      PtActiveCardInfo cardInfo;
      METHODS.PtActiveCardInfo_Read(os, out cardInfo);
      receiver.On_GS2C_GmAddActiveCardFail(kvInfo, cardInfo, sessionID);
    }

    /// <summary>
    /// One PtActiveCardInfo read by METHODS and forwarded.
    /// </summary>
    public static void __parse_GS2C_GmAddActiveCardOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtActiveCardInfo cardInfo;
      METHODS.PtActiveCardInfo_Read(os, out cardInfo);
      receiver.On_GS2C_GmAddActiveCardOK(cardInfo, sessionID);
    }

    /// <summary>
    /// Same layout as the add failure: status block then a PtActiveCardInfo.
    /// </summary>
    public static void __parse_GS2C_GmModActiveCardFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      PtActiveCardInfo cardInfo;
      METHODS.PtActiveCardInfo_Read(os, out cardInfo);
      receiver.On_GS2C_GmModActiveCardFail(kvInfo, cardInfo, sessionID);
    }

    /// <summary>
    /// Same layout as the add success: a single PtActiveCardInfo.
    /// </summary>
    public static void __parse_GS2C_GmModActiveCardOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtActiveCardInfo cardInfo;
      METHODS.PtActiveCardInfo_Read(os, out cardInfo);
      receiver.On_GS2C_GmModActiveCardOK(cardInfo, sessionID);
    }

    /// <summary>
    /// Status block then the int id.
    /// </summary>
    public static void __parse_GS2C_GmDelActiveCardFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      int id;
      id = os.ReadInt();
      receiver.On_GS2C_GmDelActiveCardFail(kvInfo, id, sessionID);
    }

    /// <summary>
    /// Only the int id follows the message id.
    /// </summary>
    public static void __parse_GS2C_GmDelActiveCardOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int id;
      id = os.ReadInt();
      receiver.On_GS2C_GmDelActiveCardOK(id, sessionID);
    }

    /// <summary>
    /// Status block, then cardId, curPage and pageSize as three ints.
    /// </summary>
    public static void __parse_GS2C_GmGetActiveCardCodePageFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      int cardId;
      cardId = os.ReadInt();
      int curPage;
      curPage = os.ReadInt();
      int pageSize;
      pageSize = os.ReadInt();
      receiver.On_GS2C_GmGetActiveCardCodePageFail(kvInfo, cardId, curPage, pageSize, sessionID);
    }

    /// <summary>
    /// Four ints in order (cardId, totalPage, curPage, pageSize), then the codes as a generic
    /// PtKeyValueList rather than a dedicated card-code type.
    /// </summary>
    public static void __parse_GS2C_GmGetActiveCardCodePageOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int cardId;
      cardId = os.ReadInt();
      int totalPage;
      totalPage = os.ReadInt();
      int curPage;
      curPage = os.ReadInt();
      int pageSize;
      pageSize = os.ReadInt();
      PtKeyValueList cardCodeList;
      METHODS.PtKeyValueList_Read(os, out cardCodeList);
      receiver.On_GS2C_GmGetActiveCardCodePageOK(cardId, totalPage, curPage, pageSize, cardCodeList, sessionID);
    }

    /// <summary>
    /// Status block, then cardId and count as ints.
    /// </summary>
    public static void __parse_GS2C_GmGenActiveCardCodeFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      int cardId;
      cardId = os.ReadInt();
      int count;
      count = os.ReadInt();
      receiver.On_GS2C_GmGenActiveCardCodeFail(kvInfo, cardId, count, sessionID);
    }

    /// <summary>
    /// cardId, curCount and totalCount as three ints; the failure variant carries a single count in
    /// place of this pair.
    /// </summary>
    public static void __parse_GS2C_GmGenActiveCardCodeOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int cardId;
      cardId = os.ReadInt();
      int curCount;
      curCount = os.ReadInt();
      int totalCount;
      totalCount = os.ReadInt();
      receiver.On_GS2C_GmGenActiveCardCodeOK(cardId, curCount, totalCount, sessionID);
    }

    /// <summary>
    /// Status block followed by one string stored as info.
    /// </summary>
    public static void __parse_GS2C_GmReloadAppItemFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      System.String info;
      info = os.ReadString();
      receiver.On_GS2C_GmReloadAppItemFail(kvInfo, info, sessionID);
    }

    /// <summary>
    /// Three table-content strings are read first and the PtKeyValueInfo last, the reverse of every
    /// Fail handler, which reads its status block before anything else. This is also the only
    /// handler whose name ends in Result rather than OK or Fail.
    /// </summary>
    public static void __parse_GS2C_GmReloadAppItemResult(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String secKeyTableContent;
      // The three strings are read in a fixed order; all are strings, so the order alone maps them
      // to the callback's parameters.
      secKeyTableContent = os.ReadString();
      System.String buySuccTipsTableContent;
      buySuccTipsTableContent = os.ReadString();
      System.String deadServerTableContent;
      deadServerTableContent = os.ReadString();
      PtKeyValueInfo kvInfo;
      // The key/value block is read only after all three strings have been consumed.
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      receiver.On_GS2C_GmReloadAppItemResult(secKeyTableContent, buySuccTipsTableContent, deadServerTableContent, kvInfo, sessionID);
    }

    /// <summary>
    /// Two bytes (statType and dayType), dayStart and dayEnd strings, an int recordDay, then a
    /// PtStringList. The list goes through the string-list reader, so each entry reaches the
    /// receiver as text.
    /// </summary>
    public static void __parse_GS2C_GmRetentionRateStatOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.Byte statType;
      statType = os.ReadByte();
      System.Byte dayType;
      dayType = os.ReadByte();
      System.String dayStart;
      dayStart = os.ReadString();
      System.String dayEnd;
      dayEnd = os.ReadString();
      int recordDay;
      recordDay = os.ReadInt();
      PtStringList retentionRateList;
      METHODS.PtStringList_Read(os, out retentionRateList);
      receiver.On_GS2C_GmRetentionRateStatOK(statType, dayType, dayStart, dayEnd, recordDay, retentionRateList, sessionID);
    }

    /// <summary>
    /// Status block followed by the OK variant's five leading fields in the same order, without the
    /// string list.
    /// </summary>
    public static void __parse_GS2C_GmRetentionRateStatFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      System.Byte statType;
      statType = os.ReadByte();
      System.Byte dayType;
      dayType = os.ReadByte();
      System.String dayStart;
      dayStart = os.ReadString();
      System.String dayEnd;
      dayEnd = os.ReadString();
      int recordDay;
      recordDay = os.ReadInt();
      receiver.On_GS2C_GmRetentionRateStatFail(kvInfo, statType, dayType, dayStart, dayEnd, recordDay, sessionID);
    }

    /// <summary>
    /// Status block, int userId, startTime and endTime strings, and count as a string.
    /// </summary>
    public static void __parse_GS2C_GmLoadExposeLogFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      int userId;
      userId = os.ReadInt();
      System.String startTime;
      startTime = os.ReadString();
      System.String endTime;
      endTime = os.ReadString();
      System.String count;
      count = os.ReadString();
      receiver.On_GS2C_GmLoadExposeLogFail(kvInfo, userId, startTime, endTime, count, sessionID);
    }

    /// <summary>
    /// userId, two time strings and the count string, then totalPage and curPage bytes, then the
    /// log list; the page bytes sit before the list, as in the cash-log reply.
    /// </summary>
    public static void __parse_GS2C_GmLoadExposeLogOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      System.String startTime;
      startTime = os.ReadString();
      System.String endTime;
      endTime = os.ReadString();
      System.String count;
      count = os.ReadString();
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPage;
      curPage = os.ReadByte();
      PtExposeLogList logList;
      METHODS.PtExposeLogList_Read(os, out logList);
      receiver.On_GS2C_GmLoadExposeLogOK(userId, startTime, endTime, count, totalPage, curPage, logList, sessionID);
    }

    /// <summary>
    /// Status block, long logId, then the remark string.
    /// </summary>
    public static void __parse_GS2C_GmDealExposeLogFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvInfo;
      METHODS.PtKeyValueInfo_Read(os, out kvInfo);
      long logId;
      logId = os.ReadLong();
      System.String remark;
      remark = os.ReadString();
      receiver.On_GS2C_GmDealExposeLogFail(kvInfo, logId, remark, sessionID);
    }

    /// <summary>
    /// Long logId, one-byte dealValue, int dealUserId, then three strings (dealTime, dealAdminUser,
    /// remark). Four different read types in a row, so each step must use the sender's type as well
    /// as its order.
    /// </summary>
    public static void __parse_GS2C_GmDealExposeLogOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      long logId;
      logId = os.ReadLong();
      System.Byte dealValue;
      dealValue = os.ReadByte();
      int dealUserId;
      dealUserId = os.ReadInt();
      System.String dealTime;
      dealTime = os.ReadString();
      System.String dealAdminUser;
      dealAdminUser = os.ReadString();
      System.String remark;
      remark = os.ReadString();
      receiver.On_GS2C_GmDealExposeLogOK(logId, dealValue, dealUserId, dealTime, dealAdminUser, remark, sessionID);
    }

    /// <summary>
    /// startDay and endDay strings, a one-byte dateType, then the counts as a generic
    /// PtKeyValueList. The total registration, active, total active, IP login and active user
    /// replies below share this exact layout and differ only in message id.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_RegNumOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      PtKeyValueList regNumList;
      METHODS.PtKeyValueList_Read(os, out regNumList);
      receiver.On_GS2C_GmDataStat_RegNumOK(startDay, endDay, dateType, regNumList, sessionID);
    }

    /// <summary>
    /// Status block, then the same day range and dateType byte as the OK variant, without the list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_RegNumFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      receiver.On_GS2C_GmDataStat_RegNumFail(kvinfo, startDay, endDay, dateType, sessionID);
    }

    /// <summary>
    /// Wire layout identical to the registration count reply: two day strings, the dateType byte,
    /// then a key/value list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_TotalRegNumOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      PtKeyValueList regNumList;
      METHODS.PtKeyValueList_Read(os, out regNumList);
      receiver.On_GS2C_GmDataStat_TotalRegNumOK(startDay, endDay, dateType, regNumList, sessionID);
    }

    /// <summary>
    /// Status block plus the day range and dateType, the same failure layout as the registration
    /// count.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_TotalRegNumFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      receiver.On_GS2C_GmDataStat_TotalRegNumFail(kvinfo, startDay, endDay, dateType, sessionID);
    }

    /// <summary>
    /// Day range, dateType byte, then the list, the same shape as the registration replies.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_ActiveNumOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      PtKeyValueList activeNumList;
      METHODS.PtKeyValueList_Read(os, out activeNumList);
      receiver.On_GS2C_GmDataStat_ActiveNumOK(startDay, endDay, dateType, activeNumList, sessionID);
    }

    /// <summary>
    /// Status block followed by startDay, endDay and the dateType byte.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_ActiveNumFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      receiver.On_GS2C_GmDataStat_ActiveNumFail(kvinfo, startDay, endDay, dateType, sessionID);
    }

    /// <summary>
    /// Same layout as the other range-plus-dateType statistics: two strings, one byte, one
    /// key/value list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_TotalActiveNumOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      PtKeyValueList activeNumList;
      METHODS.PtKeyValueList_Read(os, out activeNumList);
      receiver.On_GS2C_GmDataStat_TotalActiveNumOK(startDay, endDay, dateType, activeNumList, sessionID);
    }

    /// <summary>
    /// Status block, two day strings and the dateType byte.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_TotalActiveNumFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      receiver.On_GS2C_GmDataStat_TotalActiveNumFail(kvinfo, startDay, endDay, dateType, sessionID);
    }

    /// <summary>
    /// The payload is only a PtKeyValueList; no date range or type accompanies it.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnDogUserNumOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueList ownDogUserNumList;
      METHODS.PtKeyValueList_Read(os, out ownDogUserNumList);
      receiver.On_GS2C_GmDataStat_OwnDogUserNumOK(ownDogUserNumList, sessionID);
    }

    /// <summary>
    /// Only the status block is read.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnDogUserNumFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      receiver.On_GS2C_GmDataStat_OwnDogUserNumFail(kvinfo, sessionID);
    }

    /// <summary>
    /// A createDate string, then the key/value list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnDogUserNumByDogTypeOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String createDate;
      createDate = os.ReadString();
      PtKeyValueList userGetDogTypeNumList;
      METHODS.PtKeyValueList_Read(os, out userGetDogTypeNumList);
      receiver.On_GS2C_GmDataStat_OwnDogUserNumByDogTypeOK(createDate, userGetDogTypeNumList, sessionID);
    }

    /// <summary>
    /// Status block then the createDate string.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnDogUserNumByDogTypeFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String createDate;
      createDate = os.ReadString();
      receiver.On_GS2C_GmDataStat_OwnDogUserNumByDogTypeFail(kvinfo, createDate, sessionID);
    }

    /// <summary>
    /// Only a PtKeyValueList, with no range fields.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnDogTypeUserNumOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueList ownDogTypeUserNumList;
      METHODS.PtKeyValueList_Read(os, out ownDogTypeUserNumList);
      receiver.On_GS2C_GmDataStat_OwnDogTypeUserNumOK(ownDogTypeUserNumList, sessionID);
    }

    /// <summary>
    /// Status block only.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnDogTypeUserNumFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      receiver.On_GS2C_GmDataStat_OwnDogTypeUserNumFail(kvinfo, sessionID);
    }

    /// <summary>
    /// A bare PtKeyValueList, the same payload shape as the dog owner counts.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnFriendUserNumOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueList ownFriendUserNumList;
      METHODS.PtKeyValueList_Read(os, out ownFriendUserNumList);
      receiver.On_GS2C_GmDataStat_OwnFriendUserNumOK(ownFriendUserNumList, sessionID);
    }

    /// <summary>
    /// Status block only.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnFriendUserNumFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      receiver.On_GS2C_GmDataStat_OwnFriendUserNumFail(kvinfo, sessionID);
    }

    /// <summary>
    /// createDate string followed by the per-hour key/value list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OnlinePerHourOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String createDate;
      createDate = os.ReadString();
      PtKeyValueList onlinePerHourList;
      METHODS.PtKeyValueList_Read(os, out onlinePerHourList);
      receiver.On_GS2C_GmDataStat_OnlinePerHourOK(createDate, onlinePerHourList, sessionID);
    }

    /// <summary>
    /// Status block then the createDate string.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OnlinePerHourFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String createDate;
      createDate = os.ReadString();
      receiver.On_GS2C_GmDataStat_OnlinePerHourFail(kvinfo, createDate, sessionID);
    }

    /// <summary>
    /// startDate and endDate strings, then the list; no dateType byte sits between them, unlike the
    /// registration and active count replies.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OnlineTimesPerDayOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDate;
      startDate = os.ReadString();
      System.String endDate;
      endDate = os.ReadString();
      PtKeyValueList onlineTimesPerDayList;
      METHODS.PtKeyValueList_Read(os, out onlineTimesPerDayList);
      receiver.On_GS2C_GmDataStat_OnlineTimesPerDayOK(startDate, endDate, onlineTimesPerDayList, sessionID);
    }

    /// <summary>
    /// Status block followed by the two date strings.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OnlineTimesPerDayFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDate;
      startDate = os.ReadString();
      System.String endDate;
      endDate = os.ReadString();
      receiver.On_GS2C_GmDataStat_OnlineTimesPerDayFail(kvinfo, startDate, endDate, sessionID);
    }

    /// <summary>
    /// Same three reads as the online-times reply: two date strings, then a key/value list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_TOnlineTimesNumPerDayOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDate;
      startDate = os.ReadString();
      System.String endDate;
      endDate = os.ReadString();
      PtKeyValueList onlineTimesPerDayList;
      METHODS.PtKeyValueList_Read(os, out onlineTimesPerDayList);
      receiver.On_GS2C_GmDataStat_TOnlineTimesNumPerDayOK(startDate, endDate, onlineTimesPerDayList, sessionID);
    }

    /// <summary>
    /// Status block and the two date strings.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_TOnlineTimesNumPerDayFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDate;
      startDate = os.ReadString();
      System.String endDate;
      endDate = os.ReadString();
      receiver.On_GS2C_GmDataStat_TOnlineTimesNumPerDayFail(kvinfo, startDate, endDate, sessionID);
    }

    /// <summary>
    /// startDate, endDate and then the list, the same shape as the two online-times replies.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_LoginTimesNumPerDayOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDate;
      startDate = os.ReadString();
      System.String endDate;
      endDate = os.ReadString();
      PtKeyValueList loginTimesPerDayList;
      METHODS.PtKeyValueList_Read(os, out loginTimesPerDayList);
      receiver.On_GS2C_GmDataStat_LoginTimesNumPerDayOK(startDate, endDate, loginTimesPerDayList, sessionID);
    }

    /// <summary>
    /// Status block followed by startDate and endDate.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_LoginTimesNumPerDayFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDate;
      startDate = os.ReadString();
      System.String endDate;
      endDate = os.ReadString();
      receiver.On_GS2C_GmDataStat_LoginTimesNumPerDayFail(kvinfo, startDate, endDate, sessionID);
    }

    /// <summary>
    /// Day range, dateType byte and the list, the same layout as the registration count reply.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_IpLoginNumOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      PtKeyValueList ipLoginNumList;
      METHODS.PtKeyValueList_Read(os, out ipLoginNumList);
      receiver.On_GS2C_GmDataStat_IpLoginNumOK(startDay, endDay, dateType, ipLoginNumList, sessionID);
    }

    /// <summary>
    /// Status block, two day strings and the dateType byte.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_IpLoginNumFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      receiver.On_GS2C_GmDataStat_IpLoginNumFail(kvinfo, startDay, endDay, dateType, sessionID);
    }

    /// <summary>
    /// startTime and endTime strings, then the key/value list; no type byte is read.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_LoginTimePointUserNumOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startTime;
      startTime = os.ReadString();
      System.String endTime;
      endTime = os.ReadString();
      PtKeyValueList loginTimePointUserNumList;
      METHODS.PtKeyValueList_Read(os, out loginTimePointUserNumList);
      receiver.On_GS2C_GmDataStat_LoginTimePointUserNumOK(startTime, endTime, loginTimePointUserNumList, sessionID);
    }

    /// <summary>
    /// Status block followed by the two time strings.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_LoginTimePointUserNumFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startTime;
      startTime = os.ReadString();
      System.String endTime;
      endTime = os.ReadString();
      receiver.On_GS2C_GmDataStat_LoginTimePointUserNumFail(kvinfo, startTime, endTime, sessionID);
    }

    /// <summary>
    /// startDate, endDate, dateType byte, then the list, matching the other range-plus-dateType
    /// statistics.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_ActiveUserNumOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDate;
      startDate = os.ReadString();
      System.String endDate;
      endDate = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      PtKeyValueList activeUserNumList;
      METHODS.PtKeyValueList_Read(os, out activeUserNumList);
      receiver.On_GS2C_GmDataStat_ActiveUserNumOK(startDate, endDate, dateType, activeUserNumList, sessionID);
    }

    /// <summary>
    /// Status block, two date strings and the dateType byte.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_ActiveUserNumFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDate;
      startDate = os.ReadString();
      System.String endDate;
      endDate = os.ReadString();
      System.Byte dateType;
      dateType = os.ReadByte();
      receiver.On_GS2C_GmDataStat_ActiveUserNumFail(kvinfo, startDate, endDate, dateType, sessionID);
    }

    /// <summary>
    /// createDate string then the key/value list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OfflineWeekNumOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String createDate;
      createDate = os.ReadString();
      PtKeyValueList offlineWeekNumList;
      METHODS.PtKeyValueList_Read(os, out offlineWeekNumList);
      receiver.On_GS2C_GmDataStat_OfflineWeekNumOK(createDate, offlineWeekNumList, sessionID);
    }

    /// <summary>
    /// Status block then createDate.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OfflineWeekNumFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String createDate;
      createDate = os.ReadString();
      receiver.On_GS2C_GmDataStat_OfflineWeekNumFail(kvinfo, createDate, sessionID);
    }

    /// <summary>
    /// Two day strings, a one-byte cashGold, an int rankNum, then the rank list; the byte has to be
    /// read before the int because that is the order the fields follow one another.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_GoodsBuyRankOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte cashGold;
      cashGold = os.ReadByte();
      int rankNum;
      rankNum = os.ReadInt();
      PtKeyValueList goodsBuyRankList;
      METHODS.PtKeyValueList_Read(os, out goodsBuyRankList);
      receiver.On_GS2C_GmDataStat_GoodsBuyRankOK(startDay, endDay, cashGold, rankNum, goodsBuyRankList, sessionID);
    }

    /// <summary>
    /// Status block followed by the OK variant's four leading fields: two day strings, the cashGold
    /// byte and the int rankNum.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_GoodsBuyRankFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      System.Byte cashGold;
      cashGold = os.ReadByte();
      int rankNum;
      rankNum = os.ReadInt();
      receiver.On_GS2C_GmDataStat_GoodsBuyRankFail(kvinfo, startDay, endDay, cashGold, rankNum, sessionID);
    }

    /// <summary>
    /// Two day strings, an int goodsId, then the trend list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_GoodsBuyTrendOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      int goodsId;
      goodsId = os.ReadInt();
      PtKeyValueList goodsBuyTrendList;
      METHODS.PtKeyValueList_Read(os, out goodsBuyTrendList);
      receiver.On_GS2C_GmDataStat_GoodsBuyTrendOK(startDay, endDay, goodsId, goodsBuyTrendList, sessionID);
    }

    /// <summary>
    /// Status block, the two day strings and the int goodsId.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_GoodsBuyTrendFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      int goodsId;
      goodsId = os.ReadInt();
      receiver.On_GS2C_GmDataStat_GoodsBuyTrendFail(kvinfo, startDay, endDay, goodsId, sessionID);
    }

    /// <summary>
    /// Two day strings, an int rankNum, then the list; unlike the buy-rank reply there is no
    /// cashGold byte between the range and rankNum.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_GoodsUseRankOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      int rankNum;
      rankNum = os.ReadInt();
      PtKeyValueList goodsUseRankList;
      METHODS.PtKeyValueList_Read(os, out goodsUseRankList);
      receiver.On_GS2C_GmDataStat_GoodsUseRankOK(startDay, endDay, rankNum, goodsUseRankList, sessionID);
    }

    /// <summary>
    /// Status block, two day strings and the int rankNum.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_GoodsUseRankFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      int rankNum;
      rankNum = os.ReadInt();
      receiver.On_GS2C_GmDataStat_GoodsUseRankFail(kvinfo, startDay, endDay, rankNum, sessionID);
    }

    /// <summary>
    /// Same layout as the buy-trend reply: two day strings, int goodsId, key/value list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_GoodsUseTrendOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      int goodsId;
      goodsId = os.ReadInt();
      PtKeyValueList goodsUseTrendList;
      METHODS.PtKeyValueList_Read(os, out goodsUseTrendList);
      receiver.On_GS2C_GmDataStat_GoodsUseTrendOK(startDay, endDay, goodsId, goodsUseTrendList, sessionID);
    }

    /// <summary>
    /// Status block, two day strings and the int goodsId.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_GoodsUseTrendFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      int goodsId;
      goodsId = os.ReadInt();
      receiver.On_GS2C_GmDataStat_GoodsUseTrendFail(kvinfo, startDay, endDay, goodsId, sessionID);
    }

    /// <summary>
    /// Only a PtKeyValueList is read.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnAppealUserNumByEquipPartOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueList equipPartUserNumList;
      METHODS.PtKeyValueList_Read(os, out equipPartUserNumList);
      receiver.On_GS2C_GmDataStat_OwnAppealUserNumByEquipPartOK(equipPartUserNumList, sessionID);
    }

    /// <summary>
    /// Status block only.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnAppealUserNumByEquipPartFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      receiver.On_GS2C_GmDataStat_OwnAppealUserNumByEquipPartFail(kvinfo, sessionID);
    }

    /// <summary>
    /// Only a PtKeyValueList is read, stored under the local name furniatureUserNumList.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnFurnitureUserNumByClassOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueList furniatureUserNumList;
      METHODS.PtKeyValueList_Read(os, out furniatureUserNumList);
      receiver.On_GS2C_GmDataStat_OwnFurnitureUserNumByClassOK(furniatureUserNumList, sessionID);
    }

    /// <summary>
    /// Status block only.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_OwnFurnitureUserNumByClassFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      receiver.On_GS2C_GmDataStat_OwnFurnitureUserNumByClassFail(kvinfo, sessionID);
    }

    /// <summary>
    /// startLevel and endLevel as single bytes, so each lies between 0 and 255, followed by the
    /// distribution list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_UserLevelDistributeOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.Byte startLevel;
      startLevel = os.ReadByte();
      System.Byte endLevel;
      endLevel = os.ReadByte();
      PtKeyValueList userLevelDistributeList;
      METHODS.PtKeyValueList_Read(os, out userLevelDistributeList);
      receiver.On_GS2C_GmDataStat_UserLevelDistributeOK(startLevel, endLevel, userLevelDistributeList, sessionID);
    }

    /// <summary>
    /// Status block and the two level bytes.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_UserLevelDistributeFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.Byte startLevel;
      startLevel = os.ReadByte();
      System.Byte endLevel;
      endLevel = os.ReadByte();
      receiver.On_GS2C_GmDataStat_UserLevelDistributeFail(kvinfo, startLevel, endLevel, sessionID);
    }

    /// <summary>
    /// Two day strings then the key/value list; no type byte is read.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_GoldDayChangeOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      PtKeyValueList goldDayChangeList;
      METHODS.PtKeyValueList_Read(os, out goldDayChangeList);
      receiver.On_GS2C_GmDataStat_GoldDayChangeOK(startDay, endDay, goldDayChangeList, sessionID);
    }

    /// <summary>
    /// Status block followed by the two day strings.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_GoldDayChangeFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      receiver.On_GS2C_GmDataStat_GoldDayChangeFail(kvinfo, startDay, endDay, sessionID);
    }

    /// <summary>
    /// Same layout as the gold change reply: two day strings then a key/value list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_CashChargeDayChangeOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      PtKeyValueList cashChargeDayChangeList;
      METHODS.PtKeyValueList_Read(os, out cashChargeDayChangeList);
      receiver.On_GS2C_GmDataStat_CashChargeDayChangeOK(startDay, endDay, cashChargeDayChangeList, sessionID);
    }

    /// <summary>
    /// Status block and the two day strings.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_CashChargeDayChangeFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      receiver.On_GS2C_GmDataStat_CashChargeDayChangeFail(kvinfo, startDay, endDay, sessionID);
    }

    /// <summary>
    /// Two day strings followed by the rank list.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_CashChargeUserRankOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      PtKeyValueList cashChargeUserRankList;
      METHODS.PtKeyValueList_Read(os, out cashChargeUserRankList);
      receiver.On_GS2C_GmDataStat_CashChargeUserRankOK(startDay, endDay, cashChargeUserRankList, sessionID);
    }

    /// <summary>
    /// Status block and the two day strings.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_CashChargeUserRankFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      System.String startDay;
      startDay = os.ReadString();
      System.String endDay;
      endDay = os.ReadString();
      receiver.On_GS2C_GmDataStat_CashChargeUserRankFail(kvinfo, startDay, endDay, sessionID);
    }

    /// <summary>
    /// Only a PtKeyValueList, stored under the local name taskFinishIngoList.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_TaskFinishInfoOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueList taskFinishIngoList;
      METHODS.PtKeyValueList_Read(os, out taskFinishIngoList);
      receiver.On_GS2C_GmDataStat_TaskFinishInfoOK(taskFinishIngoList, sessionID);
    }

    /// <summary>
    /// Status block only.
    /// </summary>
    public static void __parse_GS2C_GmDataStat_TaskFinishInfoFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      receiver.On_GS2C_GmDataStat_TaskFinishInfoFail(kvinfo, sessionID);
    }

    /// <summary>
    /// userId, then an EnumGameLogType read through METHODS.EnumGameLogType_Read rather than an
    /// OutStream primitive, so that reader sets the enum's width; then a PtCntUserGameLogList and
    /// the two page bytes after it.
    /// </summary>
    public static void __parse_GS2C_GmGetUserLogListOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      int userId;
      userId = os.ReadInt();
      EnumGameLogType logType;
      // The enum is filled through an out parameter like the struct readers, keeping every read
      // that is not a primitive inside METHODS.
      METHODS.EnumGameLogType_Read(os, out logType);
      PtCntUserGameLogList logList;
      METHODS.PtCntUserGameLogList_Read(os, out logList);
      System.Byte totalPage;
      totalPage = os.ReadByte();
      System.Byte curPageIndex;
      curPageIndex = os.ReadByte();
      receiver.On_GS2C_GmGetUserLogListOK(userId, logType, logList, totalPage, curPageIndex, sessionID);
    }

    /// <summary>
    /// Status block, userId and the log type enum; this list failure also reads the type, unlike
    /// the goods or dog list failures.
    /// </summary>
    public static void __parse_GS2C_GmGetUserLogListFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo info;
      METHODS.PtKeyValueInfo_Read(os, out info);
      int userId;
      userId = os.ReadInt();
      EnumGameLogType logType;
      METHODS.EnumGameLogType_Read(os, out logType);
      receiver.On_GS2C_GmGetUserLogListFail(info, userId, logType, sessionID);
    }

    /// <summary>
    /// A PtIntList of user ids, title and content strings, an int sendCash, two longs (busnessId
    /// and parentBusnessId), then a second PtIntList. Two list reads bracket the scalar fields, so
    /// the first list reader must consume exactly its own data for title to start at the right
    /// place.
    /// </summary>
    public static void __parse_GS2C_GmSendGroupMailOK(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtIntList userIdList;
      METHODS.PtIntList_Read(os, out userIdList);
      System.String title;
      title = os.ReadString();
      System.String content;
      content = os.ReadString();
      int sendCash;
      sendCash = os.ReadInt();
      long busnessId;
      busnessId = os.ReadLong();
      long parentBusnessId;
      parentBusnessId = os.ReadLong();
      PtIntList paramLst;
      // The second int list is read last, after both longs.
      METHODS.PtIntList_Read(os, out paramLst);
      receiver.On_GS2C_GmSendGroupMailOK(userIdList, title, content, sendCash, busnessId, parentBusnessId, paramLst, sessionID);
    }

    /// <summary>
    /// Status block, then a PtIntList stored as failLoginNameList, title, content, sendCash and an
    /// int retCnt. The two longs and the trailing parameter list of the OK variant are not read
    /// here.
    /// </summary>
    public static void __parse_GS2C_GmSendGroupMailFail(IReceiveRequest receiver, OutStream os, int sessionID)
    {
      PtKeyValueInfo kvinfo;
      METHODS.PtKeyValueInfo_Read(os, out kvinfo);
      PtIntList failLoginNameList;
      METHODS.PtIntList_Read(os, out failLoginNameList);
      System.String title;
      title = os.ReadString();
      System.String content;
      content = os.ReadString();
      int sendCash;
      sendCash = os.ReadInt();
      int retCnt;
      retCnt = os.ReadInt();
      receiver.On_GS2C_GmSendGroupMailFail(kvinfo, failLoginNameList, title, content, sendCash, retCnt, sessionID);
    }

    /// <summary>
    /// Handles one complete message. Returns true once a matching handler has read its fields and
    /// the receiver's callback has returned, and false when the leading id matches no case, in
    /// which case the receiver is never called. Exceptions thrown by OutStream, the METHODS readers
    /// or the receiver are not caught here and propagate to the caller.
    /// </summary>
    public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
    {
      // Each call wraps the buffer in its own OutStream, so this class carries no reader state
      // from one message to the next.
      OutStream _os_ = new OutStream(stream);
      System.Int16 msgid = 0;
      // The message id is always the first value read. Every __parse_ method assumes the stream is
      // already past it, so calling one directly on a raw buffer would read the id as its first
      // field.
      msgid = _os_.ReadShort();
      // Case order does not affect which handler runs; the switch selects the single label equal
      // to msgid. Each label casts a ServiceType member to short so it matches msgid's Int16 type.
      switch (msgid)
      {
        // Each case calls exactly one handler and returns true right after it, so no other case
        // and no fallback runs. For example, a buffer whose leading short equals
        // (short)ServiceType.GS2C_GmKickOffPlayerOK goes to __parse_GS2C_GmKickOffPlayerOK, which
        // reads one int and calls On_GS2C_GmKickOffPlayerOK with it and the session id.
        case (short)ServiceType.GS2C_GmStrEncryptOK:
        {
          __parse_GS2C_GmStrEncryptOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmStrEncryptFail:
        {
          __parse_GS2C_GmStrEncryptFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUseridByLoginNameOK:
        {
          __parse_GS2C_GmGetUseridByLoginNameOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUseridByLoginNameFail:
        {
          __parse_GS2C_GmGetUseridByLoginNameFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUseridByRoleNameOK:
        {
          __parse_GS2C_GmGetUseridByRoleNameOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUseridByRoleNameFail:
        {
          __parse_GS2C_GmGetUseridByRoleNameFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserInfoOK:
        {
          __parse_GS2C_GmGetUserInfoOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserInfoFail:
        {
          __parse_GS2C_GmGetUserInfoFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserRoleInfoOK:
        {
          __parse_GS2C_GmGetUserRoleInfoOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserRoleInfoFail:
        {
          __parse_GS2C_GmGetUserRoleInfoFail(receiver, _os_, sessionID);
        }
        return true;
        // Per-user paged list replies, each as an OK case followed by its Fail case.
        case (short)ServiceType.GS2C_GmGetUserGoodsListOK:
        {
          __parse_GS2C_GmGetUserGoodsListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserGoodsListFail:
        {
          __parse_GS2C_GmGetUserGoodsListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserDogListOK:
        {
          __parse_GS2C_GmGetUserDogListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserDogListFail:
        {
          __parse_GS2C_GmGetUserDogListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserRoomListOK:
        {
          __parse_GS2C_GmGetUserRoomListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserRoomListFail:
        {
          __parse_GS2C_GmGetUserRoomListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserAddBuffListOK:
        {
          __parse_GS2C_GmGetUserAddBuffListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserAddBuffListFail:
        {
          __parse_GS2C_GmGetUserAddBuffListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserOperActListOK:
        {
          __parse_GS2C_GmGetUserOperActListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserOperActListFail:
        {
          __parse_GS2C_GmGetUserOperActListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserTaskListOK:
        {
          __parse_GS2C_GmGetUserTaskListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserTaskListFail:
        {
          __parse_GS2C_GmGetUserTaskListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserGatherListOK:
        {
          __parse_GS2C_GmGetUserGatherListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserGatherListFail:
        {
          __parse_GS2C_GmGetUserGatherListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserGameScoreListOK:
        {
          __parse_GS2C_GmGetUserGameScoreListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserGameScoreListFail:
        {
          __parse_GS2C_GmGetUserGameScoreListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserStreetFightListOK:
        {
          __parse_GS2C_GmGetUserStreetFightListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserStreetFightListFail:
        {
          __parse_GS2C_GmGetUserStreetFightListFail(receiver, _os_, sessionID);
        }
        return true;
        // Account administration replies: kick-off, cache clearing, blocking, gagging and account
        // binding.
        case (short)ServiceType.GS2C_GmKickOffPlayerOK:
        {
          __parse_GS2C_GmKickOffPlayerOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmKickOffPlayerFail:
        {
          __parse_GS2C_GmKickOffPlayerFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmCleanPlayerCacheOK:
        {
          __parse_GS2C_GmCleanPlayerCacheOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmCleanPlayerCacheFail:
        {
          __parse_GS2C_GmCleanPlayerCacheFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmCleanAllOffCacheOK:
        {
          __parse_GS2C_GmCleanAllOffCacheOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmCleanAllOffCacheFail:
        {
          __parse_GS2C_GmCleanAllOffCacheFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmBlockUserOK:
        {
          __parse_GS2C_GmBlockUserOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmBlockUserFail:
        {
          __parse_GS2C_GmBlockUserFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGagUserOK:
        {
          __parse_GS2C_GmGagUserOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGagUserFail:
        {
          __parse_GS2C_GmGagUserFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmBindAccountOK:
        {
          __parse_GS2C_GmBindAccountOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmBindAccountFail:
        {
          __parse_GS2C_GmBindAccountFail(receiver, _os_, sessionID);
        }
        return true;
        // Currency, VIP, goods and profile change replies.
        case (short)ServiceType.GS2C_GmAddUserCashOK:
        {
          __parse_GS2C_GmAddUserCashOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmAddUserCashFail:
        {
          __parse_GS2C_GmAddUserCashFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmModifyUserVipOK:
        {
          __parse_GS2C_GmModifyUserVipOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmModifyUserVipFail:
        {
          __parse_GS2C_GmModifyUserVipFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmActiveDayPresent4ChargeAwardOK:
        {
          __parse_GS2C_GmActiveDayPresent4ChargeAwardOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmActiveDayPresent4ChargeAwardFail:
        {
          __parse_GS2C_GmActiveDayPresent4ChargeAwardFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmAddUserGoldOK:
        {
          __parse_GS2C_GmAddUserGoldOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmAddUserGoldFail:
        {
          __parse_GS2C_GmAddUserGoldFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmPresentGoodsOK:
        {
          __parse_GS2C_GmPresentGoodsOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmPresentGoodsFail:
        {
          __parse_GS2C_GmPresentGoodsFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmBackGoodsOK:
        {
          __parse_GS2C_GmBackGoodsOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmBcakGoodsFail:
        {
          __parse_GS2C_GmBcakGoodsFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmModifyMarryStateOK:
        {
          __parse_GS2C_GmModifyMarryStateOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmModifyMarryStateFail:
        {
          __parse_GS2C_GmModifyMarryStateFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmModifyUserDataOK:
        {
          __parse_GS2C_GmModifyUserDataOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmModifyUserDataFail:
        {
          __parse_GS2C_GmModifyUserDataFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmCleanMacCodeOK:
        {
          __parse_GS2C_GmCleanMacCodeOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmCleanMacCodeFail:
        {
          __parse_GS2C_GmCleanMacCodeFail(receiver, _os_, sessionID);
        }
        return true;
        // Broadcast and comment group; here each Fail case is listed before its OK case, which
        // changes nothing about dispatch.
        case (short)ServiceType.GS2C_GmGetUserBroadListFail:
        {
          __parse_GS2C_GmGetUserBroadListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserBroadListOK:
        {
          __parse_GS2C_GmGetUserBroadListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserBroadCommentFail:
        {
          __parse_GS2C_GmGetUserBroadCommentFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserBroadCommentOK:
        {
          __parse_GS2C_GmGetUserBroadCommentOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmSendUserBroadFail:
        {
          __parse_GS2C_GmSendUserBroadFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmSendUserBroadOK:
        {
          __parse_GS2C_GmSendUserBroadOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDelUserBroadFail:
        {
          __parse_GS2C_GmDelUserBroadFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDelUserBroadOK:
        {
          __parse_GS2C_GmDelUserBroadOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmShieldUserBroadFail:
        {
          __parse_GS2C_GmShieldUserBroadFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmShieldUserBroadOK:
        {
          __parse_GS2C_GmShieldUserBroadOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmUnShieldUserBroadFail:
        {
          __parse_GS2C_GmUnShieldUserBroadFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmUnShieldUserBroadOK:
        {
          __parse_GS2C_GmUnShieldUserBroadOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDelUserBroadCommentFail:
        {
          __parse_GS2C_GmDelUserBroadCommentFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDelUserBroadCommentOK:
        {
          __parse_GS2C_GmDelUserBroadCommentOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmShieldUserBroadCommentFail:
        {
          __parse_GS2C_GmShieldUserBroadCommentFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmShieldUserBroadCommentOK:
        {
          __parse_GS2C_GmShieldUserBroadCommentOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmUnShieldUserBroadCommentFail:
        {
          __parse_GS2C_GmUnShieldUserBroadCommentFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmUnShieldUserBroadCommentOK:
        {
          __parse_GS2C_GmUnShieldUserBroadCommentOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmSetTopUserBroadFail:
        {
          __parse_GS2C_GmSetTopUserBroadFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmSetTopUserBroadOK:
        {
          __parse_GS2C_GmSetTopUserBroadOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmUnsetTopUserBroadFail:
        {
          __parse_GS2C_GmUnsetTopUserBroadFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmUnsetTopUserBroadOK:
        {
          __parse_GS2C_GmUnsetTopUserBroadOK(receiver, _os_, sessionID);
        }
        return true;
        // Push notification, cash log and FreshCowryQuy replies, with each Fail case listed before
        // its OK case.
        case (short)ServiceType.GS2C_GmLoadPushNotifyFail:
        {
          __parse_GS2C_GmLoadPushNotifyFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmLoadPushNotifyOK:
        {
          __parse_GS2C_GmLoadPushNotifyOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmSendPushNotifyFail:
        {
          __parse_GS2C_GmSendPushNotifyFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmSendPushNotifyOK:
        {
          __parse_GS2C_GmSendPushNotifyOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmLoadCashLogFail:
        {
          __parse_GS2C_GmLoadCashLogFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmLoadCashLogOK:
        {
          __parse_GS2C_GmLoadCashLogOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmFreshCowryQuyFail:
        {
          __parse_GS2C_GmFreshCowryQuyFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmFreshCowryQuyOK:
        {
          __parse_GS2C_GmFreshCowryQuyOK(receiver, _os_, sessionID);
        }
        return true;
        // Guild list and active card replies, again with Fail before OK in each pair.
        case (short)ServiceType.GS2C_GmLoadGuildListFail:
        {
          __parse_GS2C_GmLoadGuildListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmLoadGuildListOK:
        {
          __parse_GS2C_GmLoadGuildListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmLoadGuildMemberListFail:
        {
          __parse_GS2C_GmLoadGuildMemberListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmLoadGuildMemberListOK:
        {
          __parse_GS2C_GmLoadGuildMemberListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetActiveCardPageFail:
        {
          __parse_GS2C_GmGetActiveCardPageFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetActiveCardPageOK:
        {
          __parse_GS2C_GmGetActiveCardPageOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmAddActiveCardFail:
        {
          __parse_GS2C_GmAddActiveCardFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmAddActiveCardOK:
        {
          __parse_GS2C_GmAddActiveCardOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmModActiveCardFail:
        {
          __parse_GS2C_GmModActiveCardFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmModActiveCardOK:
        {
          __parse_GS2C_GmModActiveCardOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDelActiveCardFail:
        {
          __parse_GS2C_GmDelActiveCardFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDelActiveCardOK:
        {
          __parse_GS2C_GmDelActiveCardOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetActiveCardCodePageFail:
        {
          __parse_GS2C_GmGetActiveCardCodePageFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetActiveCardCodePageOK:
        {
          __parse_GS2C_GmGetActiveCardCodePageOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGenActiveCardCodeFail:
        {
          __parse_GS2C_GmGenActiveCardCodeFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGenActiveCardCodeOK:
        {
          __parse_GS2C_GmGenActiveCardCodeOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmReloadAppItemFail:
        {
          __parse_GS2C_GmReloadAppItemFail(receiver, _os_, sessionID);
        }
        return true;
        // Dispatches the one handler whose status block comes after its other fields.
        case (short)ServiceType.GS2C_GmReloadAppItemResult:
        {
          __parse_GS2C_GmReloadAppItemResult(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmRetentionRateStatOK:
        {
          __parse_GS2C_GmRetentionRateStatOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmRetentionRateStatFail:
        {
          __parse_GS2C_GmRetentionRateStatFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmLoadExposeLogFail:
        {
          __parse_GS2C_GmLoadExposeLogFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmLoadExposeLogOK:
        {
          __parse_GS2C_GmLoadExposeLogOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDealExposeLogFail:
        {
          __parse_GS2C_GmDealExposeLogFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDealExposeLogOK:
        {
          __parse_GS2C_GmDealExposeLogOK(receiver, _os_, sessionID);
        }
        return true;
        // Data statistics replies; many share a field layout, so the message id alone picks the
        // callback.
        case (short)ServiceType.GS2C_GmDataStat_RegNumOK:
        {
          __parse_GS2C_GmDataStat_RegNumOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_RegNumFail:
        {
          __parse_GS2C_GmDataStat_RegNumFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_TotalRegNumOK:
        {
          __parse_GS2C_GmDataStat_TotalRegNumOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_TotalRegNumFail:
        {
          __parse_GS2C_GmDataStat_TotalRegNumFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_ActiveNumOK:
        {
          __parse_GS2C_GmDataStat_ActiveNumOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_ActiveNumFail:
        {
          __parse_GS2C_GmDataStat_ActiveNumFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_TotalActiveNumOK:
        {
          __parse_GS2C_GmDataStat_TotalActiveNumOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_TotalActiveNumFail:
        {
          __parse_GS2C_GmDataStat_TotalActiveNumFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnDogUserNumOK:
        {
          __parse_GS2C_GmDataStat_OwnDogUserNumOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnDogUserNumFail:
        {
          __parse_GS2C_GmDataStat_OwnDogUserNumFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnDogUserNumByDogTypeOK:
        {
          __parse_GS2C_GmDataStat_OwnDogUserNumByDogTypeOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnDogUserNumByDogTypeFail:
        {
          __parse_GS2C_GmDataStat_OwnDogUserNumByDogTypeFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnDogTypeUserNumOK:
        {
          __parse_GS2C_GmDataStat_OwnDogTypeUserNumOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnDogTypeUserNumFail:
        {
          __parse_GS2C_GmDataStat_OwnDogTypeUserNumFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnFriendUserNumOK:
        {
          __parse_GS2C_GmDataStat_OwnFriendUserNumOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnFriendUserNumFail:
        {
          __parse_GS2C_GmDataStat_OwnFriendUserNumFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OnlinePerHourOK:
        {
          __parse_GS2C_GmDataStat_OnlinePerHourOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OnlinePerHourFail:
        {
          __parse_GS2C_GmDataStat_OnlinePerHourFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OnlineTimesPerDayOK:
        {
          __parse_GS2C_GmDataStat_OnlineTimesPerDayOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OnlineTimesPerDayFail:
        {
          __parse_GS2C_GmDataStat_OnlineTimesPerDayFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_TOnlineTimesNumPerDayOK:
        {
          __parse_GS2C_GmDataStat_TOnlineTimesNumPerDayOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_TOnlineTimesNumPerDayFail:
        {
          __parse_GS2C_GmDataStat_TOnlineTimesNumPerDayFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_LoginTimesNumPerDayOK:
        {
          __parse_GS2C_GmDataStat_LoginTimesNumPerDayOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_LoginTimesNumPerDayFail:
        {
          __parse_GS2C_GmDataStat_LoginTimesNumPerDayFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_IpLoginNumOK:
        {
          __parse_GS2C_GmDataStat_IpLoginNumOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_IpLoginNumFail:
        {
          __parse_GS2C_GmDataStat_IpLoginNumFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_LoginTimePointUserNumOK:
        {
          __parse_GS2C_GmDataStat_LoginTimePointUserNumOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_LoginTimePointUserNumFail:
        {
          __parse_GS2C_GmDataStat_LoginTimePointUserNumFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_ActiveUserNumOK:
        {
          __parse_GS2C_GmDataStat_ActiveUserNumOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_ActiveUserNumFail:
        {
          __parse_GS2C_GmDataStat_ActiveUserNumFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OfflineWeekNumOK:
        {
          __parse_GS2C_GmDataStat_OfflineWeekNumOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OfflineWeekNumFail:
        {
          __parse_GS2C_GmDataStat_OfflineWeekNumFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_GoodsBuyRankOK:
        {
          __parse_GS2C_GmDataStat_GoodsBuyRankOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_GoodsBuyRankFail:
        {
          __parse_GS2C_GmDataStat_GoodsBuyRankFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_GoodsBuyTrendOK:
        {
          __parse_GS2C_GmDataStat_GoodsBuyTrendOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_GoodsBuyTrendFail:
        {
          __parse_GS2C_GmDataStat_GoodsBuyTrendFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_GoodsUseRankOK:
        {
          __parse_GS2C_GmDataStat_GoodsUseRankOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_GoodsUseRankFail:
        {
          __parse_GS2C_GmDataStat_GoodsUseRankFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_GoodsUseTrendOK:
        {
          __parse_GS2C_GmDataStat_GoodsUseTrendOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_GoodsUseTrendFail:
        {
          __parse_GS2C_GmDataStat_GoodsUseTrendFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnAppealUserNumByEquipPartOK:
        {
          __parse_GS2C_GmDataStat_OwnAppealUserNumByEquipPartOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnAppealUserNumByEquipPartFail:
        {
          __parse_GS2C_GmDataStat_OwnAppealUserNumByEquipPartFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnFurnitureUserNumByClassOK:
        {
          __parse_GS2C_GmDataStat_OwnFurnitureUserNumByClassOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_OwnFurnitureUserNumByClassFail:
        {
          __parse_GS2C_GmDataStat_OwnFurnitureUserNumByClassFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_UserLevelDistributeOK:
        {
          __parse_GS2C_GmDataStat_UserLevelDistributeOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_UserLevelDistributeFail:
        {
          __parse_GS2C_GmDataStat_UserLevelDistributeFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_GoldDayChangeOK:
        {
          __parse_GS2C_GmDataStat_GoldDayChangeOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_GoldDayChangeFail:
        {
          __parse_GS2C_GmDataStat_GoldDayChangeFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_CashChargeDayChangeOK:
        {
          __parse_GS2C_GmDataStat_CashChargeDayChangeOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_CashChargeDayChangeFail:
        {
          __parse_GS2C_GmDataStat_CashChargeDayChangeFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_CashChargeUserRankOK:
        {
          __parse_GS2C_GmDataStat_CashChargeUserRankOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_CashChargeUserRankFail:
        {
          __parse_GS2C_GmDataStat_CashChargeUserRankFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_TaskFinishInfoOK:
        {
          __parse_GS2C_GmDataStat_TaskFinishInfoOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmDataStat_TaskFinishInfoFail:
        {
          __parse_GS2C_GmDataStat_TaskFinishInfoFail(receiver, _os_, sessionID);
        }
        return true;
        // User log list and group mail replies, the last cases in the switch.
        case (short)ServiceType.GS2C_GmGetUserLogListOK:
        {
          __parse_GS2C_GmGetUserLogListOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmGetUserLogListFail:
        {
          __parse_GS2C_GmGetUserLogListFail(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmSendGroupMailOK:
        {
          __parse_GS2C_GmSendGroupMailOK(receiver, _os_, sessionID);
        }
        return true;
        case (short)ServiceType.GS2C_GmSendGroupMailFail:
        {
          __parse_GS2C_GmSendGroupMailFail(receiver, _os_, sessionID);
        }
        return true;
      }
      // Reached only when msgid matches no case; nothing past the id has been read and the
      // receiver has not been called, so the caller decides what to do with an unrecognized id.
      return false;
    } // end of Parse()
  } // end of class ReceiveRequest
}
