/*
 * Player page that shows the current player's profile and scene dogs. Tapping a dog opens a mini
 * info bar for another player. Tapping a filled slot on one's own page opens an order bar.
 * Choosing an order swaps fight orders with the dog holding it, sends both pairs, and redraws the
 * dogs if the request succeeds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class UIPlayerOwnerContent : MyDataContent<PlayerLShowInfo>
{
    public UIPlayerDetailInfo PlayerDetailInfo;
    public UIPlayerSceneDogInfo SceneDogUI;
    private static UIPlayerOwnerContent sInstance;
    //查看说明
    public static DogsMiniHangBar ViewMoreBar = null;
    public static DogsSelectOrderBar SelectOrderBar;
    //选中的狗
    private UISceneDogsItem CurSelectItem;
    private PtIntKeyValueList OrderList = new PtIntKeyValueList();

    public PlayerLShowInfo CurPlayerShowInfo
    {
        get { return InfoExChange.instance.CurPlayerShowInfo; }
    }

    public static UIPlayerOwnerContent instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("PlayerOwner");
                if (go != null) sInstance = go.GetComponent<UIPlayerOwnerContent>();
            }
            return sInstance;
        }
    }

    public override void Show(object mood)
    {
        base.Show(mood);
        PlayerDetailInfo.ShowInfo(CurPlayerShowInfo);
        SceneDogUI.IsSelf = CurPlayerShowInfo.IsSelf;
        SceneDogUI.ShowInfo(CurPlayerShowInfo.info.DogList);
    }

    public override void Hide(object mood)
    {
        if (ViewMoreBar != null && !ViewMoreBar.IsClear)
        {
            ViewMoreBar.Clear();
        }
        if (SelectOrderBar != null && !SelectOrderBar.IsClear)
        {
            SelectOrderBar.Clear();
        }
        base.Hide(mood);
    }

    //查看狗的信息
    public void ViemDogsMiniInfo(PtCntUserDogInfo ShowData, Transform obj)
    {
        // Mini info is only shown for other players' dogs.
        if (CurPlayerShowInfo.IsSelf)
        {
            return;
        }

        if (ViewMoreBar == null || ViewMoreBar.IsClear)
        {
            ViewMoreBar = DogsMiniHangBar.NewCube();
        }

        // Lines are charm, attack, stamina and motion count.
        ViewMoreBar.ShowCube(obj, ShowData.C_Charm + "\n" + DogsShowInfo.GetDogAttack(ShowData) + "\n"
                + ShowData.C_Stamina + "\n"
                + DogsActionInfo.GetDogsMotionNum(ShowData.MotionList) + "\n");
        ViewMoreBar.DogsCharacterValue.Text = DogsShowInfo.GetDogCharacterName(ShowData.Traits1);
    }

    //狗的战场排序
    public void SelectDogFightOrder(UISceneDogsItem SelectItem, Transform obj)
    {
        if (CurPlayerShowInfo.IsSelf && SelectItem.HasDog)
        {
            if (SelectOrderBar == null || SelectOrderBar.IsClear)
            {
                // The bar is built with the scene dog count and reused until cleared, so that
                // count is fixed until then.
                SelectOrderBar = DogsSelectOrderBar.NewCube (PlayerShowInfo.GetPlayerSceneDogNum (CurPlayerShowInfo.info.DogList));
            }
            CurSelectItem = SelectItem;
            SelectOrderBar.ShowCube(obj, " ");
        }
    }

    /// <summary>
    /// Swaps two orders. For example, if dog 12 has order 2 and order 3 is held by dog 20, the list
    /// is {20→2, 12→3}; choosing the dog's own order sends nothing.
    /// </summary>
    public void SelectOrder(int order)
    {
        int Position = 0;
        if (CurSelectItem != null && CurSelectItem.ShowData.FightOrd == order)
        {
            return;
        }
        foreach (PtCntUserDogInfo dog in CurPlayerShowInfo.info.DogList)
        {
            // If several dogs share the order the last wins; if none has it, the key stays 0.
            if (dog.FightOrd == order)
            {
                Position = dog.UserDogID;
            }
        }

        PtIntKeyValueList ordList = new PtIntKeyValueList();
        PtIntKeyValueInfo key1;
        key1 = new PtIntKeyValueInfo();
        key1.Key = Position;
        key1.Value = CurSelectItem.ShowData.FightOrd;
        ordList.Add(key1);

        PtIntKeyValueInfo key2;
        key2 = new PtIntKeyValueInfo();
        key2.Key = CurSelectItem.ShowData.UserDogID;
        key2.Value = order;
        ordList.Add(key2);

        UpdateFightInfo(ordList);
    }

    public void UpdateFightInfo(PtIntKeyValueList orderList)
    {
        // Kept in a field because SelectDogFight reads it when the queued request runs; a later
        // call replaces it.
        OrderList = orderList;
        MyRequestChecker.AddOneRequest(SelectDogFight);
    }

    IEnumerable<bool> SelectDogFight(MyRequestChecker data)
    {
        NetControl.instance.netbase.SetDogFightOrd(OrderList);
        yield return false;
        // The dog slots are redrawn only when the request succeeded.
        if (data.IsSucess)
        {
            SceneDogUI.ShowInfo(CurPlayerShowInfo.info.DogList);
        }

        yield return true;
    }
}
