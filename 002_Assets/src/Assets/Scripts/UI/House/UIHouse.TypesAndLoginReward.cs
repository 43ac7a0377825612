/*
 * Holds the house screen's friend-list ordering, its state enums and small data holders, the
 * consecutive-login reward spin, and a list item that shows one dog motion. CreatRandonDailyAward
 * builds one list container per entry of randomid, adds each to DailyRewardRandomList, and starts
 * RandonGetDailyAward on a 0.2 s repeating timer. Each tick of that timer redraws
 * login_reward_scrollist with a rotating entry. CollectLoginReward either slows the spin and sets
 * IsCollect so that a later tick stops at finallyrandomid, or collects at once.
 * CollectLoginRewardFunction stops the timer, hides the window and starts ClearLoginReward, which
 * destroys the window and the containers five seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


/// <summary>  元素排序 </summary>
public class FRIENDS_COMPARE:IComparer
{
    /// <summary>  好友列表排序 </summary>
    public int Compare(object a, object b)
    {
        // Both arguments are cast directly, so sorting a list that holds any other type throws an
        // InvalidCastException.
        protocol.PtCntUserFriendInfo c = (protocol.PtCntUserFriendInfo)a;
        protocol.PtCntUserFriendInfo d = (protocol.PtCntUserFriendInfo)b;
        // Online status is compared first and level only breaks ties. Both subtractions are d
        // minus c, so higher values sort first: c online 1 and d online 0 gives -1, putting c
        // ahead.
        if (c.C_IsOnline != d.C_IsOnline)
        {
            return d.C_IsOnline - c.C_IsOnline;
        }
        else
        {
            return d.Level - c.Level;
        }
    }
}

/// <summary>
/// UI house.
/// </summary>
public partial class UIHouse : UIBase
{
    #region 变量声明区域

    /// <summary>  UI状态方法 </summary>
    private delegate void UIActionDelegate();

    /// <summary>  室内UI状态 </summary>
    public enum SHOW_STATE
    {
        /// <summary>  空状态 </summary>
        Empty_State,
        /// <summary>  日常界面 </summary>
        Daily_State,
        /// <summary> 衣服界面 </summary>
        Clothes_State,
        /// <summary> 家具界面 </summary>
        Furniture_State,
        /// <summary>  朋友界面 </summary>
        Friends_State,
        /// <summary>  右菜单栏目 </summary>
        RightBtn_State,
        /// <summary>  护理商店  </summary>
        CareShop_State,
        /// <summary>  家具商店 </summary>
        FurniShop_State,
        /// <summary>  衣服商店 </summary>
        ClothShop_State,
        /// <summary>  钻石商店 </summary>
        DiamondShop_State,
        /// <summary> 设置 </summary>
        Setting_State,
        /// <summary>  任务界面 </summary>
        Task_State,
        /// <summary>  探险界面 </summary>
        Discorver_State,
        /// <summary>  排行榜 </summary>
        Ranking_State,
        /// <summary>  添加朋友 </summary>
        AddFriend_State,
        /// <summary>  留言 </summary>
        Friend_Note,
        /// <summary>  收集界面 </summary>
        Collect_State,
        /// <summary>  狗狗界面 </summary>
        Dogs_State,
        /// <summary>  玩家属性界面 </summary>
        Player_State,
        /// <summary>  消费界面 </summary>
        Message_State,    
        /// <summary> 私信 </summary>
        WMESSAGE_STATE,
        /// <summary>  兑换界面  </summary>
        Exchange_State,
        /// <summary>  信箱界面 </summary>
        MailBoxState,
        /// <summary>  左边按钮 </summary>
        LeftBtn_State,

        /// <summary>  C 键呼狗狗 </summary>
        CallDog_State,

        /// <summary>  吃喝统一界面 </summary>
        EatDrink_State,

        /// <summary>
        /// This state has no summary; CollectLoginRewardFunction switches the screen to Empty_State
        /// when the reward is collected.
        /// </summary>
        LoginReward_State,

        /// <summary>  小游戏 </summary>
        DogGame_State,

        //照相
        TakePhoto_State,

        //DogCome 
        DogCome_State,

        //狗狗上身动画图标
        DogTattoo_State,

        //打开商店买只剩那些衣服的时候
        DogBuyCloth_State,

        /// <summary>  活动界面  </summary>
        Activity_State,

        /// <summary>搭配面板 </summary>
        MixUp_State,

        Clan_State,

    };

    /// <summary>
    /// Only UNKNOWN is pinned to 0; the rest follow as 1, 2 and 3.
    /// </summary>
    public enum OTHERSTATE
    {
        UNKNOWN=0,
        VISITSTATE,
        HASATTEND,
        INVITED
    };

    /// <summary>  室内繁殖功能互动类型  </summary>
    public enum MESSAGE_STATE
    {
        Empty,
        Consume,
        Event,
        Message,
        Record,
        Mate,
        Steal
    };


    /// <summary>  更改昵称和性别Handler </summary>
    public delegate void ChangeNameAndGenderHandler();

    /// <summary>  室内繁殖功能存储的通知消息 </summary>
    public struct NoticeInfo
    {
        /// <summary>
        /// One stored notice: the log type and context plus the visiting user, their role name, the
        /// current dog and an OTHERSTATE value.
        /// </summary>
        public protocol.EnumGameLogType logtype;
        public protocol.EnumGameLogContext logcontext;
        public int VisitUserID;
        public string RoleName;
        public int CurUserDogId;
        public OTHERSTATE otherstate;
    };

    /// <summary>  检查闹钟购买商城状态的回调函数原型 ，在购买成功后做操作 </summary>
    delegate void MainUIControlDel();

    /// <summary> 当前窗口类型漂流 </summary>
    enum CURRENT_WINDOW_TPYE
    {
        /// <summary> 大窗口1 为主窗口 </summary>
        Large_One,
        /// <summary> 大窗口2 为商店购买漂流瓶确定专用窗口 </summary>
        Large_Two,
        /// <summary> 小窗口为小卡片窗口，只有1种大小 </summary>
        empty,
    };

    /// <summary> 搭配状态类型 </summary>
    enum CLOTHES_STATE
    {
        Empty_State,
        Body_State,
        Eye_State,
        Head_State,
        Neck_State,
        Foot_State,
        All_State,
    }

    /// <summary>  好友状态 </summary>
    enum FRIENDS_STATE
    {
        /// <summary>  空的 </summary>
        Empty,
        /// <summary>  好友列表 </summary>
        Friends,
        /// <summary>  好友房间 </summary>
        Room,
        /// <summary>  附近的好友 </summary>
        Nearby = 4,
        /// <summary>  Kakao好友列表 </summary>
        Kakao,
        /// <summary>  公会里面的好友列表 </summary>
        ClanFriend,

    };

    /// <summary>  添加好友状态 </summary>
    enum AddFriend_State
    {
        /// <summary>  空状态 </summary>
        Empty_State, 
        /// <summary>  邀请状态下的好友详细界面 </summary>
        FriendDetail_Active, 
        /// <summary>  申请状态下的好友详细界面 </summary>
        FriendDetail_Apply, 
        /// <summary>  好友邀请界面 </summary>
        FriendApply_Invite, 
        /// <summary>  好友搜索界面 </summary>
        FriendApply_Search, 
    }

    /// <summary>  任务状态 </summary>
    public enum UI_TASK_STATE
    {
        /// <summary>  空状态 </summary>
        Empty_State, 
        /// <summary>  任务列表 </summary>
        TaskList_State, 
        /// <summary>  任务详细界面 </summary>
        TaskDetail_State, 
        /// <summary>  任务完成界面 </summary>
        TaskFinish_State,
        /// <summary>
        /// This member has no summary; it takes the value 4, after TaskFinish_State.
        /// </summary>
        OnTask_State,
    }

    /// <summary>
    /// Plain holder for one task's display texts, its finished flag and FinishableCash.
    /// </summary>
    class TaskInterInfo
    {
        public int taskid;
        public string taskname;
        public string taskdesc;
        public string taskconddesc;
        public string taskpreformance;
        public bool isFinished;
        public int FinishableCash;
    }



    /// <summary>  探险状态 </summary>
    enum DISCOVER_STATE
    {
        Empty_State, 
        DiscoverList_State,
        GetChest_State,
    }

    /// <summary>  室内日常状态 </summary>
    enum DAILY_STATE
    {
        Empty_State, 
        Food_State, 
        Clean_State, 
        Medical_State,
        Toy_State, 
        Other_State, 
        All_State,
        Chest_State,
    }

    /// <summary>
    /// Explicit thresholds 10, 40, 80 and 100; XXOO has no value of its own, so it becomes 101.
    /// </summary>
    enum RELATION_ACTION_STATE
    {
        ONE = 10,
        TWO = 40,
        THREE = 80,
        FOUR = 100,
        XXOO,
    }

    /// <summary>
    /// Each member here equals the previous member of RELATION_ACTION_STATE: TWO is 10 like ONE
    /// there, THREE is 40 like TWO there, FOUR is 80 like THREE there.
    /// </summary>
    enum RELATION_STATE
    {
        ONE=0,
        TWO=10,
        THREE=40,
        FOUR=80,
        
    }

    enum SHOP_CARE_STATE
    {
        Empty_State,
        ShopCareFood_State,
        ShopCareClean_State,
        ShopCareMedical_State,
        ShopCareToy_State,
        ShopCareOther_State,
        ShopCareChest_State,

    }

    enum SHOP_CLOTH_STATE
    {
        Empty_State,
        ShopClothHead_State,
        ShopClothEye_State,
        ShopClothNeck_State,
        ShopClothBody_State,
        ShopClothFoot_State,
        
    }

    enum SHOP_DIAMOND_STATE
    {
        Empty_State,
        ShopDiamondDiamond_State,
        ShopDiamondGold_State,
        ShopDiamondRight_State,
        ShopDiamondGiftPack_State,
        ShopDiamodMine_State,
        ShopDiamondFreeStrength_State,

    }

    enum SHOP_FURNI_STATE
    {
        Empty_State,
        ShopFurniFurni_State,
        ShopFurniDevice_State,
        ShopFurniBuild_State,
        ShopFurniDecor_State,
        ShopFurniHouse_State,
    }

    enum SHOP_STATE
    {
        Empty_State,
        Furni_State,
        Cloth_State,
        Care_State,
        Diamond_State,
    }

    /// <summary>  室内家具状态 </summary>
    enum FURNITURE_STATE
    {
        /// <summary>  空状态 </summary>
        Empty_State,
        /// <summary>  房子 </summary>
        Build_State,
        /// <summary>  装饰 </summary>
        Decor_State,
        /// <summary>  设备 </summary>
        Device_State,
        /// <summary>  家具 </summary>
        Furniture_State,
        /// <summary>  屋子详细  </summary>
        House_State,
        /// <summary>  所有 </summary>
        Furni_All,
    }

    /// <summary>  家里商店衣服变装状态结构体 </summary>
    struct DogTryClothInfo
    {
        /// <summary>  衣服ID </summary>
        public int id;
        /// <summary>  衣服类型 </summary>
        public string unique;
        /// <summary>  衣服类型 </summary>
        public SHOP_CLOTH_STATE type;
        /// <summary>  衣服购买状态 </summary>
        public bool IsBuy;
        /// <summary>  衣服图标 </summary>
        public Transform clothTr;
    }

    /// <summary>  兑换状态 </summary>
    enum Exchange_State
    {
        /// <summary>  空 </summary>
        Empty_State, 
        /// <summary>  兑换物品 </summary>
        Exchange_Good, 
        /// <summary>  兑换狗狗 </summary>
        Exchange_Dog, 
        /// <summary>  兑换服装 </summary>
        Exchange_Cloth, 
        /// <summary>  兑换家具 </summary>
        Exchange_Furni,
    };

    #region 动画玩游戏
    /// <summary>
    /// Border values for a slider-based palette; only len is derived, and the constructor logs
    /// every value.
    /// </summary>
    class ColorPaletteBorder
    {
        public int left;
        public int right;
        public int min;
        public int max;
        public int len;
        public int top;
        public int down;
        public bool direct;
        public UISlider colorpalette;
        public ColorPaletteBorder(int x,int y,int mi,int ma,int t,int dow,bool d,UISlider cp)
        {
            left = x;
            right = y;
            min = mi;
            max = ma;
            top = t;
            down = dow;
            direct = d;
            colorpalette = cp;
            // len is computed after min and max are assigned, e.g. min 20 and max 70 give 50; it
            // is not updated if min or max change later.
            len = max - min;
            Debuger.Log("left:"+left+"  right:"+right+" min:"+min+"  max:"+max+"  top:"+top+"    down:"+down+"   direct:"+direct+"   len:"+len);
        }
    }

    #endregion

    #region buy item
    /// <summary>
    /// Groups the values of one purchase: item id, count, currency type, mall id and cost.
    /// </summary>
    struct BuyItemInfo
    {
        public int id;
        public int num;
        public protocol.EnumMoneyType moneytype;
        public int mallid;
        public int itemcost;
    }
    #endregion

    #endregion


    #region 室内搭配界面随机按钮生成
    void CreatRandonDailyAward() 
    {

        string awardnum = string.Empty;
        // Builds one rotating reward entry per randomid string; each new container is appended to
        // DailyRewardRandomList after any entries already in it.
        for (int i = 0; i < randomid.Count; i++)
        {
            ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo data = new ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo();


            // An entry containing "gold" is a gold amount, and any other entry is a goods ID.
            if (randomid[i].Contains("gold"))
            {
                // The last four characters are dropped before parsing, so "300gold" yields 300. If
                // the rest is not a number, TryParse leaves AwardGold at 0.
                int.TryParse(randomid[i].Substring(0, randomid[i].Length - 4), out data.AwardGold);
            }
            else 
            {
                data.AwardGoodsID = randomid[i];
            }

            UIListItemContainer go = (UIListItemContainer)GameObject.Instantiate(login_reward_listcontainer);

            // Data holds the entry's index within randomid.
            go.Data = i;

            // The suffix counts from 3, so the first random entry is named like "300gold__3".
            go.name = randomid[i]+"__"+(3+i);

            UIStateToggleBtn uiToggleBtn = (UIStateToggleBtn)go.GetComponentInChildren(typeof(UIStateToggleBtn));

            UIButton RollButton = (UIButton)go.GetComponentInChildren(typeof(UIButton));

            // The toggle is disabled and forced to state 0, so the player cannot change it.
            uiToggleBtn.controlIsEnabled = false;

            uiToggleBtn.SetState(0);

            //对已经领取的天数按钮的隐藏
            if (continuous_day <= 4) 
            {
                RollButton.transform.localPosition = new Vector3(0,0,1000);
            }

            if (continuous_day > 4) 
            {

                GameObject ssk = (GameObject)GameObject.Instantiate(dailyreward_roll);
                ssk.transform.parent = RollButton.transform.parent;
                ssk.transform.gameObject.layer = 8;
                     ssk.transform.localPosition = new Vector3(-3, 0, -3);
            }

            //奖励显示
            GameObject obj = CreateContinuousLoginAwardItem(data);

            // The days label is the same for every entry: the constant 4 followed by the days text
            // and the more-than text.
            awardnum = 4 + DogsGameDefines.Attribute_Days_SHOW_Text + DogsGameDefines.MoreThan_show_text;

            ((SpriteText)HelperTool.FindChildGameObject(go.gameObject, "Days Label").GetComponent(typeof(SpriteText))).Text = awardnum.ToString();
            ((SpriteText)HelperTool.FindChildGameObject(go.gameObject, "Num Label").GetComponent(typeof(SpriteText))).Text = "+" + award_num.ToString();

            UIButton but = (UIButton)obj.GetComponent("UIButton");

            // The award button is reparented into the container and put on layer 8, the same layer
            // as the roll graphic, so it moves with the list item.
            but.transform.parent = go.transform;
            
            but.transform.localPosition = new Vector3(5, 0, -10);

            but.transform.gameObject.layer = 8;

            DailyRewardRandomList.Add(go);


        }

        // The first tick runs at once, and the timer keeps running until CancelInvoke in
        // CollectLoginReward or CollectLoginRewardFunction.
        InvokeRepeating("RandonGetDailyAward", 0.0f, 0.2f); 

    }
    //天数的转动方法
    void RandonGetDailyAward() 
    {
        // Wraps the cursor so that the shown random entry cycles through indices 4 to Count-1.
        // With Count 8, randon_num runs 3 to 6, showing entries 4 to 7, and then resets from 7
        // back to 3.
        if (randon_num == DailyRewardRandomList.Count - 1)
        {
            randon_num = 3;
        }

        // The same containers are added again on every tick, so the list is cleared with false
        // here; the true variant is used only in ClearLoginReward.
        login_reward_scrollist.ClearList(false);

        int  rr=-1;

        foreach (var d in DailyRewardRandomList)
        {

            rr++;

            // The first four entries are always listed, and only one later entry, the one at
            // randon_num+1, is listed with them.
            if (rr > 3 && rr != randon_num+ 1)
            {
                continue;

            } 

            UIListItemContainer c = (UIListItemContainer)d;

            login_reward_scrollist.AddItem(c);
        }

        // The stop is checked after redrawing, so the entry left on screen is finallyrandomid+4.
        // For example, finallyrandomid 2 stops when randon_num is 5, showing entry 6, and
        // randon_num is not advanced.
        if (IsCollect && randon_num==finallyrandomid+3)
        {
            CollectLoginRewardFunction();

            return;
        }

        randon_num++;

    }

    #endregion

    /// <summary>  领取今日登录奖励 </summary>
    public void CollectLoginReward(UIButton btn)
    {
        //防止天数跳太快来个缓冲
        if (continuous_day > 4)
        {
            // For streaks over four days, collecting only arms the stop. The actual collection
            // happens in RandonGetDailyAward when the spin reaches the target entry.
            IsCollect = true;

            CancelInvoke("RandonGetDailyAward");

            // Restarting at 0.4 s slows the spin while it runs toward the target.
            InvokeRepeating("RandonGetDailyAward", 0.0f, 0.4f);

            return;
        }

        // With four days or less there is no spin to wait for, so the reward is collected at once.
        CollectLoginRewardFunction();

    }

    /// <summary>
    /// 领取奖励方法
    /// </summary>
    void CollectLoginRewardFunction()
    {
        // The timer must stop first, or a later tick could reach the stop check and call this
        // method again.
        CancelInvoke("RandonGetDailyAward");

        GameData.instance.continuedays = -1;

        login_reward_window.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);

        ISdailyrewardshow = false;

        ProtectWindowShow(false);

        StartCoroutine(ClearLoginReward());

        ChangeShowState(SHOW_STATE.Empty_State);

    
    }




    /// <summary>  领取登录奖励登录完毕关闭界面 </summary>
    IEnumerator ClearLoginReward()
    {
        // The five-second wait lets the transition started in CollectLoginRewardFunction run
        // before the window and its items are destroyed.
        yield return new WaitForSeconds(5);
        
            TextureManager.instance.UnLoadTexture("Icon_Goods Material");

            GameObject collectobj = GameObject.Find("Login Reward Collect");

            // If the "Login Reward Collect" object is not found, the coroutine ends here. The
            // list, the window and the containers are then left in place.
            if(collectobj ==null)
            {
                Debuger.Log("");
                yield break;
            }
            else
            {
                Texture tex = GameObject.Find("Login Reward Collect").renderer.sharedMaterial.mainTexture;

                TextureManager.instance.UnLoadTextureRef(tex);
            }
           

            // Clearing with true happens only at final teardown. The loop below then destroys
            // every container still referenced in DailyRewardRandomList.
            login_reward_scrollist.ClearList(true);

            Destroy(login_reward_window.gameObject);

            foreach (var som in DailyRewardRandomList)
            {
                // Entries already destroyed compare equal to null under Unity's object equality
                // and are skipped.
                if (som == null)
                {
                    continue;
                }
                UIListItemContainer go = (UIListItemContainer)som;

                Destroy(go.gameObject);
            }


            // Emptying the list lets a later CreatRandonDailyAward start from a clean list.
            DailyRewardRandomList.Clear();
    }

}


/// <summary>  练习 </summary>
public class UIPraticeItem : BaseMyListDateItem<protocol.PtCntUserDogMotionInfo>
{
   
    /// <summary>
    /// Scene references for one motion row: the click button, skill text, name, star display and
    /// the parent that holds the icon.
    /// </summary>
    public UIButton MotionButton;
    public SpriteText SkillNum;

    public SpriteText MotionName;
    public UIDogsStarIcon DogsStar;
    public UnityEngine.GameObject IconPosi;
    string icon;

    GameObject MotionIconObj;

    public string MotionICon
    {

        set {
            // The icon is rebuilt only when the path changes. Re-showing the same motion keeps the
            // existing object instead of destroying and re-instantiating it.
            if (icon != value)
            {
                if (MotionIconObj != null)
                {
                    Destroy(MotionIconObj);
                }
                MotionIconObj = HelperTool.AddPrefabToParent(IconPosi, value);
                icon = value;
            }
            
        }
       }

    public override void ShowInfo(protocol.PtCntUserDogMotionInfo info)
    {
        base.ShowInfo(info);
        // The click is routed by method name to PIListClick on UIHouse.instance, with the motion
        // ID carried in the button's Data.
        MotionButton.scriptWithMethodToInvoke = UIHouse.instance;

        MotionButton.methodToInvoke = "PIListClick";

        MotionButton.Data = info.MotionID;
        // The icon prefab path is the dogsaction folder plus the motion's configured Name; the
        // display text below comes from the same entry's Describe.
        MotionICon = "New Prefab/dogsaction/" + PtDogMotionInfoConfig.motionInfoDict[(int)info.MotionID].Name;
        

        MotionName.Text = PtDogMotionInfoConfig.motionInfoDict[(int)info.MotionID].Describe;
        // The percentage is worked out from the motion's skill experience, level and ID, and then
        // formatted for the level.
        SkillNum.Text = DogsActionInfo.GetSkillPercentText(DogsActionInfo.GetSkillPercent(info.SkillExp, info.Level, info.MotionID), info.Level);
        
  

        // Stars are level minus one up to the limit, and the limit itself above it. With a limit
        // of 5, level 3 shows 2 stars, level 5 shows 4, and level 6 or higher shows 5.
        if (info.Level <= DogsGameDefines.DogMotionLevelLimited)
        {
            DogsStar.StarNum = info.Level - 1;
        }
        else
        {
            DogsStar.StarNum = DogsGameDefines.DogMotionLevelLimited;
        }

    }
}
