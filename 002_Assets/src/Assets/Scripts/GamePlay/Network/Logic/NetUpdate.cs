/*
 * Lazily created singleton that applies server pushes to the player data cached in GameData and
 * refreshes the displayed player or dog info through InfoExChange. Account, cash, role and money
 * pushes overwrite fields directly. Dog equip, pattern and motion pushes, and also rooms, room
 * sets, gathers and bag goods, are merged into their lists by a linear search on a key that
 * replaces a match or appends. Bag changes go through SetBagGoods, which also removes entries
 * whose count is zero or less. Receiving goods raises the static buyGoodsResultEvent with the
 * goods ID after the bag has been updated.
 */
using protocol;
using UnityEngine;

/// <summary>
/// 用户数据变化的推送（UpdateProto）：服务器改了用户的数据就发过来，这里更新 GameData 和显示它的界面
/// </summary>
public class NetUpdate : protocol.UpdateProto.ClientRequest.IReceiveRequest
{
    private static NetUpdate sInstance;
    public static NetUpdate instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetUpdate();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// The event using this delegate is static, so it keeps its subscribers no matter which
    /// instance exists and they must unsubscribe themselves; only On_LS2C_ReceiveUserGoods2C raises
    /// it, always with true.
    /// </summary>
    public delegate void BuyGoodsResultDelegate(bool result, int getGoodID);
    /// <summary>
    /// 买到的物品进了背包（UIChatBroad、UIHouse 买喇叭时等这个结果）
    /// </summary>
    public static event BuyGoodsResultDelegate buyGoodsResultEvent;

    #region 账户与角色

    public void On_LS2C_UpdateUserInfo2C(PtCntUserInfo userinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserInfo2C");
        // The whole account object is replaced, and later cash pushes write into this new one.
        GameData.instance.AccountInfo = userinfo;
    }

    public void On_LS2C_UpdateUserCash2C(int cash, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserCash2C " + cash);
        GameData.instance.AccountInfo.Cash = cash;
        InfoExChange.instance.SetPlayerInfo();
    }

    public void On_LS2C_UpdateUserRole2C(PtCntUserRoleInfo userrole, PtCntUserSelfInfo userself, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserRole2C");
        GameData.instance.ModifyRoleInfo(userrole);
        GameData.instance.SetUserSelfInfo(userself);
        InfoExChange.instance.ModifyRoleInfo();
    }

    public void On_LS2C_UpdateUserMoney2C(int gold, int gem, int goldBag, string takeGoldBagTime, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserMoney2C " + gold + " " + gem + " " + goldBag);
        // gem is only logged, while gold, the gold bag and its take time are stored.
        GameData.instance.RoleInfo.Gold = gold;
        GameData.instance.RoleInfo.GoldBag = goldBag;
        GameData.instance.RoleInfo.TakeGoldBagTime = takeGoldBagTime;
        InfoExChange.instance.SetPlayerInfo();
    }

    public void On_LS2C_UpdateUserPremierCup2C(int premierCup, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserPremierCup2C " + premierCup);
        GameData.instance.RoleInfo.PremierCup = premierCup;
        InfoExChange.instance.SetPlayerInfo();
    }

    #endregion

    #region 狗

    public void On_LS2C_UpdateUserDog2C(PtCntUserDogInfo userdog, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserDog2C " + userdog.UserDogID);
        GameData.instance.UpdataDogsInfo(userdog);
        InfoExChange.instance.SetDogsInfo();
    }

    public void On_LS2C_UpdateUserDog4RoleLevelUp2C(int userdogid, short bones, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserDog4RoleLevelUp2C " + userdogid + " " + bones);
        // Unknown dog IDs are ignored; the change is made on the object GameData returns and then
        // passed back through UpdataDogsInfo.
        PtCntUserDogInfo userdog = GameData.instance.GetCntDogInfoByDogID(userdogid);
        if (userdog != null)
        {
            userdog.Bones = bones;
            GameData.instance.UpdataDogsInfo(userdog);
            InfoExChange.instance.SetDogsInfo();
        }
    }

    public void On_LS2C_UpdateUserDogEquip2C(int userdogid, PtCntUserDogEquipInfo userdogequip, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserDogEquip2C " + userdogid + " " + userdogequip.EquipID);
        PtCntUserDogInfo userdog = GameData.instance.GetCntDogInfoByDogID(userdogid);
        if (userdog != null)
        {
            // Equipment is matched by UniqueID, while patterns below match by PatternID and
            // motions by MotionID.
            int i = 0;
            while (i < userdog.EquipList.Count && ((PtCntUserDogEquipInfo)userdog.EquipList[i]).UniqueID != userdogequip.UniqueID) i++;
            // E.g. with UniqueIDs 5 and 9 in the list, a push for 9 stops at i = 1 and replaces
            // it, while a push for 7 runs i to 2 and appends.
            if (i < userdog.EquipList.Count) userdog.EquipList[i] = userdogequip; else userdog.EquipList.Add(userdogequip);
            GameData.instance.UpdataDogsInfo(userdog);
            InfoExChange.instance.SetDogsInfo();
        }
    }

    public void On_LS2C_UpdateUserDogPattern2C(int userdogid, PtCntUserDogPatternInfo userdogpattern, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserDogPattern2C " + userdogid + " " + userdogpattern.PatternID);
        PtCntUserDogInfo userdog = GameData.instance.GetCntDogInfoByDogID(userdogid);
        if (userdog != null)
        {
            int i = 0;
            while (i < userdog.PatternList.Count && ((PtCntUserDogPatternInfo)userdog.PatternList[i]).PatternID != userdogpattern.PatternID) i++;
            if (i < userdog.PatternList.Count) userdog.PatternList[i] = userdogpattern; else userdog.PatternList.Add(userdogpattern);
            GameData.instance.UpdataDogsInfo(userdog);
            InfoExChange.instance.SetDogsInfo();
        }
    }

    public void On_LS2C_UpdateUserDogMotion2C(int userdogid, PtCntUserDogMotionInfo userdogmotion, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserDogMotion2C " + userdogid + " " + userdogmotion.MotionID);
        PtCntUserDogInfo userdog = GameData.instance.GetCntDogInfoByDogID(userdogid);
        if (userdog != null)
        {
            int i = 0;
            while (i < userdog.MotionList.Count && ((PtCntUserDogMotionInfo)userdog.MotionList[i]).MotionID != userdogmotion.MotionID) i++;
            if (i < userdog.MotionList.Count) userdog.MotionList[i] = userdogmotion; else userdog.MotionList.Add(userdogmotion);
            GameData.instance.UpdataDogsInfo(userdog);
            InfoExChange.instance.SetDogsInfo();
        }
    }

    #endregion

    #region 物品、房间、采集

    public void On_LS2C_UpdateUserGoods2C(PtCntUserGoodsInfo usergoods, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserGoods2C " + usergoods.GoodsID + " " + usergoods.Num);
        SetBagGoods(usergoods);
    }

    public void On_LS2C_ReceiveUserGoods2C(PtCntUserGoodsInfo receivedusergoods, PtCntUserGoodsInfo mergedusergoods, int sessionID)
    {
        Debuger.Log("On_LS2C_ReceiveUserGoods2C " + receivedusergoods.GoodsID + " " + receivedusergoods.Num);
        // The bag takes the merged entry, not the received one, so the stored count is the total
        // after merging, and the event still reports the received goods ID.
        SetBagGoods(mergedusergoods);
        if (buyGoodsResultEvent != null)
        {
            buyGoodsResultEvent(true, receivedusergoods.GoodsID);
        }
    }

    public void On_LS2C_ConsumeUserGoods2C(PtCntUserGoodsInfo consumedusergoods, PtCntUserGoodsInfo leftedusergoods, int sessionID)
    {
        Debuger.Log("On_LS2C_ConsumeUserGoods2C " + consumedusergoods.GoodsID + " " + consumedusergoods.Num);
        // The remaining entry is stored, and if its count is 0 or less, SetBagGoods removes it.
        SetBagGoods(leftedusergoods);
    }

    public void On_LS2C_UpdateUserRoom2C(PtCntUserRoomInfo userroom, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserRoom2C " + userroom.RoomID);
        PtCntUserRoomList rooms = GameData.instance.RoleInfo.RoomList;
        int i = 0;
        while (i < rooms.Count && ((PtCntUserRoomInfo)rooms[i]).RoomID != userroom.RoomID) i++;
        // Unlike the dog and money pushes, room, room set and gather pushes do not refresh any
        // display here.
        if (i < rooms.Count) rooms[i] = userroom; else rooms.Add(userroom);
    }

    public void On_LS2C_UpdateUserRoomSet2C(short roomid, PtCntUserRoomSetInfo userroomset, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserRoomSet2C " + roomid + " " + userroomset.FurnitureID);
        // A room ID that matches no room leaves the push unapplied, and break stops after the
        // first match.
        foreach (PtCntUserRoomInfo room in GameData.instance.RoleInfo.RoomList)
        {
            if (room.RoomID == roomid)
            {
                int i = 0;
                while (i < room.RoomSet.Count && ((PtCntUserRoomSetInfo)room.RoomSet[i]).UniqueID != userroomset.UniqueID) i++;
                if (i < room.RoomSet.Count) room.RoomSet[i] = userroomset; else room.RoomSet.Add(userroomset);
                break;
            }
        }
    }

    public void On_LS2C_UpdateUserGather2C(PtCntUserGatherInfo usergather, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserGather2C " + usergather.GatherItemID + " " + usergather.GatherNum);
        PtCntUserGatherList gathers = GameData.instance.RoleInfo.GatherList;
        int i = 0;
        while (i < gathers.Count && ((PtCntUserGatherInfo)gathers[i]).GatherItemID != usergather.GatherItemID) i++;
        if (i < gathers.Count) gathers[i] = usergather; else gathers.Add(usergather);
    }

    #endregion

    //背包里同一件（同一UniqueID）物品换成服务器给的数量，数量为0就拿掉，没有就加上
    private static void SetBagGoods(PtCntUserGoodsInfo usergoods)
    {
        PtCntUserGoodsList bag = GameData.instance.RoleInfo.GoodsBag;
        // An entry matches only when both GoodsID and UniqueID agree; if none matches, i ends at
        // bag.Count.
        int i = 0;
        while (i < bag.Count && !(((PtCntUserGoodsInfo)bag[i]).GoodsID == usergoods.GoodsID && ((PtCntUserGoodsInfo)bag[i]).UniqueID == usergoods.UniqueID)) i++;
        // E.g. Num 0 removes an existing entry and does nothing for an absent one, while Num 3
        // replaces a match or appends a new entry.
        if (usergoods.Num <= 0)
        {
            if (i < bag.Count) bag.RemoveAt(i);
        }
        else if (i < bag.Count)
        {
            bag[i] = usergoods;
        }
        else
        {
            bag.Add(usergoods);
        }
    }
}
