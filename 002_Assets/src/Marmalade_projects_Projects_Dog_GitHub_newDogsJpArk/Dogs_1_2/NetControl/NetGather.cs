/*
 * Handles gather-protocol replies for catching wild small animals in the park and at home. A park
 * catch opens a result window in UIHouse and refreshes the tool count in ParkRayCast. At home,
 * SmallAnimCreate spawns the animal and later processes its capture. The dropped goods are then
 * added to GetDropManager's collected-goods totals and passed on for the selected pet. Failures
 * are logged, and only the park-catch failure is shown to the player. Garbage cleaning and garbage
 * flipping replies are accepted but take no action.
 */
using protocol;
using protocol.GatherProto;
using UnityEngine;

public class NetGather : protocol.GatherProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// Shared handler, created on the first read of instance and reused afterwards.
    /// </summary>
    private static NetGather sInstance = null;

    public NetGather() { }

    public static NetGather instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetGather();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// 抓取野生小动物失败的返回
    /// </summary>
    /// <param name="userdogid">发起抓取的仔仔</param>
    /// <param name="regionID">被抓取的小动物在野生区刷新的标识ID</param>
    /// <param name="captureToolID">操作工具物品</param>
    /// <param name="canUseCash">是否可以使用清道夫手套来抓取成功</param>
    public void On_LS2C_CollectSmallAnimalInParkFail(PtKeyValueInfo errinfo, int userdogid, int regionID, int captureToolID, byte canUseCash, int sessionID)
    {
        Debuger.Log("On_LS2C_CollectSmallAnimalInParkFail");
        if (UIHouse.instance != null)
        {
            // The server error code in errinfo.Value is turned into display text by
            // ServerLanguageInfoConfig and shown in the house exception window.
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }
    
    /// <summary>
    /// 野生小动物抓取成功的返回
    /// </summary>
    /// <param name="userdogid">抓取者</param>
    /// <param name="regionID">已抓取的小动物在野生区刷新的标识ID</param>
    /// <param name="captureToolID">使用工具</param>
    /// <param name="canUseCash">是否可以使用清道夫手套来抓取成功</param>
    /// <param name="consumedCash">消耗的 Cash，如果为 0，则表示是真的抓取成功，除非上一字段有提示文字</param>
    /// <param name="consumedbones">消耗的道具 ，如果 consumedCash 和 consumedbones 都为 0，则表示是真的抓取成功，而且是免费使用的，除非上两字段提示文字，才可忽略此功能</param>    
    /// <param name="gatherItemID">采集品ID</param>
    public void On_LS2C_CollectSmallAnimalInParkOK(int userdogid, int regionID, int captureToolID, byte canUseCash, int consumedCash, int consumedbones, int gatherItemID, int sessionID)
    {
        // Both the house UI and the park ray caster must exist; if either is missing, the reply is
        // dropped without even the debug log. The cash and bone cost fields are not read here.
        if (UIHouse.instance != null && ParkRayCast.instance != null)
        {
            Debuger.Log("On_LS2C_CollectSmallAnimalInParkOK");

            UIHouse.instance.ShowCatchAnimInfoWindow(regionID, gatherItemID);
            // The displayed tool count is refreshed from ParkRayCast after the result window
            // opens.
            ParkRayCast.instance.UpdateToolNum();
        }
    }

    /// <summary>
    /// 开始出现等待仔仔抓野生小动物的事件失败
    /// </summary>
    public void On_LS2C_GetSmallAnimalAppearInHomeFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_GetSmallAnimalAppearInHomeFail");
    }

    /// <summary>
    /// 开始出现等待仔仔抓野生小动物的事件
    /// </summary>
    /// <param name="gatherItemID">采集品ID</param>
    public void On_LS2C_GetSmallAnimalAppearInHomeOK(int gatherItemID, int sessionID)
    {
        // The animal is only created when SmallAnimCreate has an instance; otherwise the appear
        // event is ignored.
        if (SmallAnimCreate.instance != null)
        {
            SmallAnimCreate.instance.InstanceSmallAnim(gatherItemID);
        }
    }

    public void On_LS2C_CaptureSmallAnimalInHomeFail(PtKeyValueInfo errinfo, int userdogid, int gatherItemID, int sessionID)
    {
        Debuger.Log("On_LS2C_CaptureSmallAnimalInHomeFail");
    }

    /// <summary>
    /// 仔仔抓到了等待区中的野生小动物，成功
    /// </summary>
    /// <param name="userdogid">发起抓取的仔仔</param>
    /// <param name="gatherItemID">采集品ID</param>
    /// <param name="awardgold">家园抓取后，获得的金币数量</param>
    /// <param name="dropgoodslist">否则是普通的收集抓捕类型，物品ID直接为抓捕的动物ID</param>
    public void On_LS2C_CaptureSmallAnimalInHomeOK(int userdogid, int gatherItemID, int awardgold, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_CaptureSmallAnimalInHomeOK");

        if (SmallAnimCreate.instance != null)
        {
            // SmallAnimCreate receives the item, gold and drops before the collected totals below
            // are updated.
            SmallAnimCreate.instance.GetCapture(gatherItemID, awardgold, dropgoodslist);
        }

        // 加入所有捕获物品到当前characterID对应的宠物的面板
        if (GetDropManager.instance != null)
        {
            // Totals are kept per GoodsID. If 3 of goods 10 are already stored, a drop of 2 makes
            // 5, and an unseen id is added with its Num. Repeated ids within one list are summed
            // the same way.
            foreach (PtCntUserGoodsInfo dropgoods in dropgoodslist)
            {
                // 临时加入所有捕获物品到当前characterID对应的宠物的面板
                if (GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(dropgoods.GoodsID))
                {
                    GetDropManager.instance.Get_FurniCollect_AllGoods[dropgoods.GoodsID] += dropgoods.Num;
                }
                else
                {
                    GetDropManager.instance.Get_FurniCollect_AllGoods.Add(dropgoods.GoodsID, dropgoods.Num);
                }
            }
            
            // After the totals are updated, the same drop list is handed on for the pet selected
            // in newGameMain.
            GetDropManager.instance.NormalDropGoods(newGameMain.instance.selectPetControl, dropgoodslist);
        }
    }
    
    // 家园垃圾清理时间

    public void On_LS2C_GetGarbageCleanTimeFail(PtKeyValueInfo errinfo, int sessionID)
    {}

    /// <summary>
    /// The garbage-cleaning and garbage-flipping replies from here to the end have empty bodies and
    /// change nothing on the client.
    /// </summary>
    public void On_LS2C_GetGarbageCleanTimeOK(PtKeyValueList garbageCleanTimeList, int sessionID)
    {}

    public void On_LS2C_CleanGarbageFail(PtKeyValueInfo errinfo, byte garbagePos, int cleangoodsid, string cleangoodsuniqueid, int sessionID)
    {}

    public void On_LS2C_CleanGarbageOK(byte garbagePos, int cleangoodsid, string cleanTime, int awardgold, int awardexp, int sessionID)
    {}


    // 家园仔仔垃圾翻找

    public void On_LS2C_DogFlipGarbageFail(PtKeyValueInfo errinfo, int userdogid, byte garbagePos, int sessionID)
    {}

    public void On_LS2C_DogFlipGarbageOK(int userdogid, byte garbagePos, byte ducedHealth, byte currHealth, int sessionID)
    {}

    public void On_LS2C_CurbDogFlipGarbageFail(PtKeyValueInfo errinfo, int userdogid, byte garbagePos, int sessionID)
    {}

    public void On_LS2C_CurbDogFlipGarbageOK(int userdogid, byte garbagePos, byte addedObedience, byte currObedience, int sessionID)
    {}
}
