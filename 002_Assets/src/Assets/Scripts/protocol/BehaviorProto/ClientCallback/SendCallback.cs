/*
 * Builds the byte payloads of outgoing messages. Each public static method creates a fresh
 * InStream and writes a short message identifier first. It then writes its arguments in parameter
 * order, using the writer that matches each argument's type, and returns the result of
 * GetByteStream. Composite arguments are appended through the METHODS helpers rather than field by
 * field here. The class keeps no state between calls, so the methods can be called in any order
 * without affecting each other; sending the returned array is left to the caller.
 */
using UnityEngine;
using VirtualWorld;
using protocol.BehaviorProto.ClientRequest;

namespace protocol.BehaviorProto.ClientCallback
{
/// <summary>
/// Has no fields, so nothing carries over from one call to the next; every method is static and
/// returns a new array.
/// </summary>
public class SendCallback
{
    /// <summary>
    /// The payload is the identifier followed by one string; how the string is encoded in bytes is
    /// decided by InStream.WriteString, not here.
    /// </summary>
    public static byte[] C2LS_SetInviteCode(string invitecode)
    {
        InStream os = new InStream();
        // The identifier is written before any argument so that a reader can choose a decoder from
        // the first short, as ReceiveRequest.Parse does for incoming broadcast messages. Every
        // identifier in this class is distinct, and it must stay that way, because several methods
        // share a field layout and the identifier alone tells them apart.
        os.WriteShort(2266);
        os.WriteString(invitecode);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Same shape as C2LS_SetInviteCode, one string after the identifier; only the identifier value
    /// separates the two.
    /// </summary>
    public static byte[] C2LS_ChangeRoleName(string newrolename)
    {
        InStream os = new InStream();
        os.WriteShort(1307);
        os.WriteString(newrolename);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// The struct's fields are laid out by METHODS.PtUserRoleModifyInfo_Write, so a change in that
    /// helper changes this message without any edit to this method.
    /// </summary>
    public static byte[] C2LS_ModifyRoleInfo(PtUserRoleModifyInfo rolemodify)
    {
        InStream os = new InStream();
        os.WriteShort(1389);
        METHODS.PtUserRoleModifyInfo_Write(os, rolemodify);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Two strings go back to back, bindaccount first and then bindpass, both passed through as
    /// given; nothing in the payload labels them, so a reader must take them in this order.
    /// </summary>
    public static byte[] C2LS_BindGameAccount(string bindaccount, string bindpass)
    {
        InStream os = new InStream();
        os.WriteShort(2663);
        os.WriteString(bindaccount);
        os.WriteString(bindpass);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// The dog id goes before the new name; swapping the two writes would put the int and the
    /// string in each other's positions.
    /// </summary>
    public static byte[] C2LS_ChangeDogName(int userdogid, string newdogname)
    {
        InStream os = new InStream();
        os.WriteShort(1310);
        os.WriteInt(userdogid);
        os.WriteString(newdogname);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// newgender is written as a single byte exactly as passed; its allowed values are not checked
    /// here.
    /// </summary>
    public static byte[] C2LS_ChangeDogGender(int userdogid, byte newgender)
    {
        InStream os = new InStream();
        os.WriteShort(2725);
        os.WriteInt(userdogid);
        os.WriteByte(newgender);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Three fields of three widths: an int user id, a short comment id, then the text. The short
    /// width of commentid is part of the layout, so widening it to an int would shift the string
    /// that follows.
    /// </summary>
    public static byte[] C2LS_GiveComment(int visiteduserid, short commentid, string commentmsg)
    {
        InStream os = new InStream();
        os.WriteShort(1721);
        os.WriteInt(visiteduserid);
        os.WriteShort(commentid);
        os.WriteString(commentmsg);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Layout is int, int. C2LS_PraiseHouse writes the same user id on its own, so the two differ
    /// in both identifier and length.
    /// </summary>
    public static byte[] C2LS_GiveHouseScore(int visiteduserid, int givescore)
    {
        InStream os = new InStream();
        os.WriteShort(1652);
        os.WriteInt(visiteduserid);
        os.WriteInt(givescore);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_PraiseHouse(int visiteduserid)
    {
        InStream os = new InStream();
        os.WriteShort(1657);
        os.WriteInt(visiteduserid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Like C2LS_GiveHouseScore, but with the dog's id inserted between the visited user and the
    /// score.
    /// </summary>
    public static byte[] C2LS_GiveDogScore(int visiteduserid, int giveduserdogid, int givescore)
    {
        InStream os = new InStream();
        os.WriteShort(1232);
        os.WriteInt(visiteduserid);
        os.WriteInt(giveduserdogid);
        os.WriteInt(givescore);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_PraiseDog(int visiteduserid, int praiseduserdogid)
    {
        InStream os = new InStream();
        os.WriteShort(1237);
        os.WriteInt(visiteduserid);
        os.WriteInt(praiseduserdogid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// The three ids are written in this order: own dog, visited user, visited dog, then the
    /// canUseCash byte. Three ints in a row still form a well-formed payload when a caller swaps
    /// arguments, so the order can only be checked at the call site.
    /// </summary>
    public static byte[] C2LS_DogInteractive(int myuserdogid, int visiteduserid, int visiteduserdogid, byte canUseCash)
    {
        InStream os = new InStream();
        os.WriteShort(1242);
        os.WriteInt(myuserdogid);
        os.WriteInt(visiteduserid);
        os.WriteInt(visiteduserdogid);
        os.WriteByte(canUseCash);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Two lists are written one after the other, the tied list first. Each is encoded by
    /// METHODS.PtIntList_Write, so a reader separates them only by decoding the whole first list
    /// before the second.
    /// </summary>
    public static byte[] C2LS_TieAndUntieDog(PtIntList tieduserdogidlist, PtIntList untieduserdogidlist)
    {
        InStream os = new InStream();
        os.WriteShort(2292);
        METHODS.PtIntList_Write(os, tieduserdogidlist);
        METHODS.PtIntList_Write(os, untieduserdogidlist);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// A single-int payload; C2LS_ShakeDogDrop and C2LS_DogColorRandom share this exact layout and
    /// differ only in the identifier.
    /// </summary>
    public static byte[] C2LS_CallDog(int userdogid)
    {
        InStream os = new InStream();
        os.WriteShort(2158);
        os.WriteInt(userdogid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Six ints in a fixed sequence: target user, target dog, then the added intimacy, maturity,
    /// gold and experience. These amounts are sent as the caller computed them, and zero or
    /// negative values pass through unchanged.
    /// </summary>
    public static byte[] C2LS_CaressUpgradeDogProp(int targetuserid, int targetuserdogid, int addedintimacy, int addedmaturity, int addedgold, int addedexp)
    {
        InStream os = new InStream();
        os.WriteShort(1342);
        os.WriteInt(targetuserid);
        os.WriteInt(targetuserdogid);
        os.WriteInt(addedintimacy);
        os.WriteInt(addedmaturity);
        os.WriteInt(addedgold);
        os.WriteInt(addedexp);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// The goods are named twice, by numeric id and by unique-id string, and the string sits
    /// between the goods id and acttimelen. C2LS_UseDogCareGoods writes the identical sequence of
    /// fields, so only the identifier tells the two apart.
    /// </summary>
    public static byte[] C2LS_UseDogRestoreGoods(int targetuserid, int targetuserdogid, int dogrestoregoodsid, string dogrestoregoodsuniqueid, int acttimelen, int addedmaturity, int addedgold, int addedexp)
    {
        InStream os = new InStream();
        os.WriteShort(1275);
        os.WriteInt(targetuserid);
        os.WriteInt(targetuserdogid);
        os.WriteInt(dogrestoregoodsid);
        os.WriteString(dogrestoregoodsuniqueid);
        os.WriteInt(acttimelen);
        os.WriteInt(addedmaturity);
        os.WriteInt(addedgold);
        os.WriteInt(addedexp);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Same four fields as C2LS_UseDogUpgradeGoods (target user, target dog, goods id, goods unique
    /// id); the identifier is the only difference.
    /// </summary>
    public static byte[] C2LS_TreatDogIllness(int targetuserid, int targetuserdogid, int dogmedicgoodsid, string dogmedicgoodsuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(2232);
        os.WriteInt(targetuserid);
        os.WriteInt(targetuserdogid);
        os.WriteInt(dogmedicgoodsid);
        os.WriteString(dogmedicgoodsuniqueid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_UseDogUpgradeGoods(int targetuserid, int targetuserdogid, int dogupgradegoodsid, string dogupgradegoodsuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(1281);
        os.WriteInt(targetuserid);
        os.WriteInt(targetuserdogid);
        os.WriteInt(dogupgradegoodsid);
        os.WriteString(dogupgradegoodsuniqueid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Role variant of the goods messages: no user or dog id, just the goods id and unique id.
    /// C2LS_UseRoleBuffGoods has the same layout.
    /// </summary>
    public static byte[] C2LS_UseRoleUpgradeGoods(int roleupgradegoodsid, string roleupgradegoodsuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(2089);
        os.WriteInt(roleupgradegoodsid);
        os.WriteString(roleupgradegoodsuniqueid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Puts the dog id in front of the same goods pair that C2LS_UseRoleBuffGoods sends on its own.
    /// </summary>
    public static byte[] C2LS_UseDogBuffGoods(int userdogid, int dogbuffgoodsid, string dogbuffgoodsuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(2504);
        os.WriteInt(userdogid);
        os.WriteInt(dogbuffgoodsid);
        os.WriteString(dogbuffgoodsuniqueid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_UseRoleBuffGoods(int rolebuffgoodsid, string rolebuffgoodsuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(2507);
        os.WriteInt(rolebuffgoodsid);
        os.WriteString(rolebuffgoodsuniqueid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_UseDogCareGoods(int targetuserid, int targetuserdogid, int dogcaregoodsid, string dogcaregoodsuniqueid, int acttimelen, int addedmaturity, int addedgold, int addedexp)
    {
        InStream os = new InStream();
        os.WriteShort(1290);
        os.WriteInt(targetuserid);
        os.WriteInt(targetuserdogid);
        os.WriteInt(dogcaregoodsid);
        os.WriteString(dogcaregoodsuniqueid);
        os.WriteInt(acttimelen);
        os.WriteInt(addedmaturity);
        os.WriteInt(addedgold);
        os.WriteInt(addedexp);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Wearing and C2LS_DogWearDown send the same dog id, goods id and unique id; only the
    /// identifier differs.
    /// </summary>
    public static byte[] C2LS_DogWearUp(int userdogid, int weargoodsid, string weargoodsuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(1317);
        os.WriteInt(userdogid);
        os.WriteInt(weargoodsid);
        os.WriteString(weargoodsuniqueid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_DogWearDown(int userdogid, int weargoodsid, string weargoodsuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(1320);
        os.WriteInt(userdogid);
        os.WriteInt(weargoodsid);
        os.WriteString(weargoodsuniqueid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Six fields mixing every scalar width: dog id, the drawing goods id and unique id, the
    /// resetAll byte, the pattern id, then patternpos as a string. The position is sent as text, so
    /// its format is whatever the caller builds.
    /// </summary>
    public static byte[] C2LS_DogDrawPattern(int userdogid, int drawgoodsid, string drawgoodsunique, byte resetAll, int patternid, string patternpos)
    {
        InStream os = new InStream();
        os.WriteShort(2567);
        os.WriteInt(userdogid);
        os.WriteInt(drawgoodsid);
        os.WriteString(drawgoodsunique);
        os.WriteByte(resetAll);
        os.WriteInt(patternid);
        os.WriteString(patternpos);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// roomid is written as a short here and in every later method that takes one, while furniture,
    /// wallpaper, carpet and floor ids are ints. The change list follows and is encoded by
    /// METHODS.PtRoomSetChangeList_Write.
    /// </summary>
    public static byte[] C2LS_RoomSetSaveAll(short roomid, PtRoomSetChangeList roomsetchangelist)
    {
        InStream os = new InStream();
        os.WriteShort(1347);
        os.WriteShort(roomid);
        METHODS.PtRoomSetChangeList_Write(os, roomsetchangelist);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Placement and C2LS_RoomSetMove share one layout: room, then the furniture id and unique id,
    /// then three int coordinates in x, y, z order, then the facing as one byte.
    /// </summary>
    public static byte[] C2LS_RoomSetUp(short roomid, int furnitureid, string furnitureuniqueid, int posx, int posy, int posz, byte posforward)
    {
        InStream os = new InStream();
        os.WriteShort(1323);
        os.WriteShort(roomid);
        os.WriteInt(furnitureid);
        os.WriteString(furnitureuniqueid);
        os.WriteInt(posx);
        os.WriteInt(posy);
        os.WriteInt(posz);
        os.WriteByte(posforward);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_RoomSetMove(short roomid, int furnitureid, string furnitureuniqueid, int posx, int posy, int posz, byte posforward)
    {
        InStream os = new InStream();
        os.WriteShort(1326);
        os.WriteShort(roomid);
        os.WriteInt(furnitureid);
        os.WriteString(furnitureuniqueid);
        os.WriteInt(posx);
        os.WriteInt(posy);
        os.WriteInt(posz);
        os.WriteByte(posforward);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Removal sends only the room and the furniture's id pair, with no position.
    /// </summary>
    public static byte[] C2LS_RoomSetDown(short roomid, int furnitureid, string furnitureuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(1329);
        os.WriteShort(roomid);
        os.WriteInt(furnitureid);
        os.WriteString(furnitureuniqueid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Wallpaper, carpet and floor changes share one layout, a room short followed by an item id
    /// and unique id, so only the identifier distinguishes them.
    /// </summary>
    public static byte[] C2LS_RoomChangeWallpaper(short roomid, int wallpaperid, string wallpaperuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(1332);
        os.WriteShort(roomid);
        os.WriteInt(wallpaperid);
        os.WriteString(wallpaperuniqueid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_RoomChangeCarpet(short roomid, int carpetid, string carpetuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(1335);
        os.WriteShort(roomid);
        os.WriteInt(carpetid);
        os.WriteString(carpetuniqueid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_RoomChangeFloor(short roomid, int floorid, string flooruniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(1338);
        os.WriteShort(roomid);
        os.WriteInt(floorid);
        os.WriteString(flooruniqueid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// There is no room id here; the house is named only by its id pair.
    /// </summary>
    public static byte[] C2LS_ChangeHouse(int houseid, string houseuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(1701);
        os.WriteInt(houseid);
        os.WriteString(houseuniqueid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// targetlevel is a byte, so only values 0 to 255 fit. C2LS_DogMotionStrength uses the same
    /// dog, short motion, byte layout.
    /// </summary>
    public static byte[] C2LS_DogMotionLevelUp(int userdogid, short motionid, byte targetlevel)
    {
        InStream os = new InStream();
        os.WriteShort(1997);
        os.WriteInt(userdogid);
        os.WriteShort(motionid);
        os.WriteByte(targetlevel);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Training puts the goods id between the motion and the trainsucc byte, and unlike the goods
    /// messages above it carries no goods unique id.
    /// </summary>
    public static byte[] C2LS_DogMotionTrain(int userdogid, short motionid, int traingoodsid, byte trainsucc)
    {
        InStream os = new InStream();
        os.WriteShort(2178);
        os.WriteInt(userdogid);
        os.WriteShort(motionid);
        os.WriteInt(traingoodsid);
        os.WriteByte(trainsucc);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_DogMotionStrength(int userdogid, short motionid, byte targetStrengthLevel)
    {
        InStream os = new InStream();
        os.WriteShort(3144);
        os.WriteInt(userdogid);
        os.WriteShort(motionid);
        os.WriteByte(targetStrengthLevel);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Only the award amount is sent, as supplied by the caller.
    /// </summary>
    public static byte[] C2LS_AwardForFullStateDog(int awardgold)
    {
        InStream os = new InStream();
        os.WriteShort(1894);
        os.WriteInt(awardgold);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// uniqueID and furnitureInteractType are two strings written in a row, the id first. Nothing
    /// in the bytes separates their meaning, so a swap at the call site would go unnoticed here.
    /// </summary>
    public static byte[] C2LS_FurnitureInteract(int userdogid, short roomid, int furnitureID, string uniqueID, string furnitureInteractType, byte canUseCash)
    {
        InStream os = new InStream();
        os.WriteShort(1977);
        os.WriteInt(userdogid);
        os.WriteShort(roomid);
        os.WriteInt(furnitureID);
        os.WriteString(uniqueID);
        os.WriteString(furnitureInteractType);
        os.WriteByte(canUseCash);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Ends with two flag bytes, canUseCash then ignoreCoolTime, each written unchanged.
    /// </summary>
    public static byte[] C2LS_FurnitureDrop(int userdogid, short roomid, int furnitureID, string uniqueID, byte canUseCash, byte ignoreCoolTime)
    {
        InStream os = new InStream();
        os.WriteShort(1983);
        os.WriteInt(userdogid);
        os.WriteShort(roomid);
        os.WriteInt(furnitureID);
        os.WriteString(uniqueID);
        os.WriteByte(canUseCash);
        os.WriteByte(ignoreCoolTime);
        return os.GetByteStream();
    }

    /// <summary>
    /// Here the room id comes last, after the goods pair, unlike the furniture messages where it
    /// follows the dog id.
    /// </summary>
    public static byte[] C2LS_UseFurnitureDropCard(int usedgoodsid, string goodsuniqueid, short roomid)
    {
        InStream os = new InStream();
        os.WriteShort(3132);
        os.WriteInt(usedgoodsid);
        os.WriteString(goodsuniqueid);
        os.WriteShort(roomid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// The friend's user id comes first, followed by the same dog, room, furniture id and unique id
    /// sequence that C2LS_FurnitureInteract starts with.
    /// </summary>
    public static byte[] C2LS_StealFurnitureDrop(int frienduserid, int userdogid, short roomid, int furnitureID, string uniqueID)
    {
        InStream os = new InStream();
        os.WriteShort(1986);
        os.WriteInt(frienduserid);
        os.WriteInt(userdogid);
        os.WriteShort(roomid);
        os.WriteInt(furnitureID);
        os.WriteString(uniqueID);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_ShakeDogDrop(int userdogid)
    {
        InStream os = new InStream();
        os.WriteShort(2683);
        os.WriteInt(userdogid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Four ints: the home's user id, then the picked gold, the full-state gold and the picked role
    /// experience, all as computed by the caller.
    /// </summary>
    public static byte[] C2LS_PickDropedGold(int homeuserid, int pickedgold, int fullstategold, int pickedroleexp)
    {
        InStream os = new InStream();
        os.WriteShort(1994);
        os.WriteInt(homeuserid);
        os.WriteInt(pickedgold);
        os.WriteInt(fullstategold);
        os.WriteInt(pickedroleexp);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// No arguments, so the payload is the identifier alone. C2LS_SharePhoto, C2LS_GiveAppScore,
    /// C2LS_MessageInvite, C2LS_GetInviteCodeUsedNum, C2LS_GetContinuousLoginNum and
    /// C2LS_GetDogCanBuyListInfo have the same shape.
    /// </summary>
    public static byte[] C2LS_GoldBagLvlUp()
    {
        InStream os = new InStream();
        os.WriteShort(3030);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_SharePhoto()
    {
        InStream os = new InStream();
        os.WriteShort(2243);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_GiveAppScore()
    {
        InStream os = new InStream();
        os.WriteShort(2244);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_MessageInvite()
    {
        InStream os = new InStream();
        os.WriteShort(2513);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// The openit byte comes first, then the deviceToken and lang strings in that order.
    /// </summary>
    public static byte[] C2LS_SetIosNotifyPush(byte openit, string deviceToken, string lang)
    {
        InStream os = new InStream();
        os.WriteShort(2480);
        os.WriteByte(openit);
        os.WriteString(deviceToken);
        os.WriteString(lang);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Uses the same dog-plus-goods-pair layout as C2LS_DogBornMotionChange,
    /// C2LS_DogFullBloodRandom and C2LS_DogTraitsRandom.
    /// </summary>
    public static byte[] C2LS_DogQualityUpgrade(int userdogid, int upgradegoodsid, string upgradegoodsuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(2740);
        os.WriteInt(userdogid);
        os.WriteInt(upgradegoodsid);
        os.WriteString(upgradegoodsuniqueid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Mixing and C2LS_QueryDogQualityMixConsume send the same two dog ids in the same order,
    /// userdogid first.
    /// </summary>
    public static byte[] C2LS_DogQualityMix(int userdogid, int mixeduserdogid)
    {
        InStream os = new InStream();
        os.WriteShort(2776);
        os.WriteInt(userdogid);
        os.WriteInt(mixeduserdogid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_QueryDogQualityMixConsume(int userdogid, int mixeduserdogid)
    {
        InStream os = new InStream();
        os.WriteShort(2779);
        os.WriteInt(userdogid);
        os.WriteInt(mixeduserdogid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_DogBornMotionChange(int userdogid, int cardgoodsid, string cardgoodsuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(2764);
        os.WriteInt(userdogid);
        os.WriteInt(cardgoodsid);
        os.WriteString(cardgoodsuniqueid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Two dog ids, userdogid before posterityuserdogid. C2LS_AdvanceDogShift and
    /// C2LS_QueryAdvanceDogShiftConsume use the same two-int layout.
    /// </summary>
    public static byte[] C2LS_DogInherit(int userdogid, int posterityuserdogid)
    {
        InStream os = new InStream();
        os.WriteShort(2767);
        os.WriteInt(userdogid);
        os.WriteInt(posterityuserdogid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_AdvanceDogShift(int userdogid, int shifteduserdogid)
    {
        InStream os = new InStream();
        os.WriteShort(2794);
        os.WriteInt(userdogid);
        os.WriteInt(shifteduserdogid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_QueryAdvanceDogShiftConsume(int userdogid, int shifteduserdogid)
    {
        InStream os = new InStream();
        os.WriteShort(2800);
        os.WriteInt(userdogid);
        os.WriteInt(shifteduserdogid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_DogFullBloodRandom(int userdogid, int randomgoodsid, string randomgoodsuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(2830);
        os.WriteInt(userdogid);
        os.WriteInt(randomgoodsid);
        os.WriteString(randomgoodsuniqueid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_DogTraitsRandom(int userdogid, int randomgoodsid, string randomgoodsuniqueid)
    {
        InStream os = new InStream();
        os.WriteShort(2833);
        os.WriteInt(userdogid);
        os.WriteInt(randomgoodsid);
        os.WriteString(randomgoodsuniqueid);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_DogColorRandom(int userdogid)
    {
        InStream os = new InStream();
        os.WriteShort(3110);
        os.WriteInt(userdogid);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// The whole list is written by METHODS.PtIntKeyValueList_Write; the meaning of its keys and
    /// values is set by whoever fills the list.
    /// </summary>
    public static byte[] C2LS_SetDogFightOrd(PtIntKeyValueList fightordlist)
    {
        InStream os = new InStream();
        os.WriteShort(2936);
        METHODS.PtIntKeyValueList_Write(os, fightordlist);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_GetInviteCodeUsedNum()
    {
        InStream os = new InStream();
        os.WriteShort(3043);
        return os.GetByteStream();
    }
    
    /// <summary>
    /// Sends back the count the caller holds, as an int; C2LS_GetContinuousLoginAward follows the
    /// same one-int pattern.
    /// </summary>
    public static byte[] C2LS_ClickReceiveInviteAward(int invitecodeusednum)
    {
        InStream os = new InStream();
        os.WriteShort(3046);
        os.WriteInt(invitecodeusednum);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_GetContinuousLoginNum()
    {
        InStream os = new InStream();
        os.WriteShort(3055);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_GetContinuousLoginAward(int continuousloginnum)
    {
        InStream os = new InStream();
        os.WriteShort(3058);
        os.WriteInt(continuousloginnum);
        return os.GetByteStream();
    }
    
    public static byte[] C2LS_GetDogCanBuyListInfo()
    {
        InStream os = new InStream();
        os.WriteShort(3093);
        return os.GetByteStream();
    }
    
}

}
