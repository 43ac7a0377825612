/*
 * Raises the current dog's quality by consuming star cards from the bag. Show loads the goods icon
 * texture and builds five card slots on shelves. Each slot opens the selection bar, which lists
 * matching bag items, and a pick stores its GoodsID in the slot. GetSlectCardList gathers the
 * filled slots. The mix is allowed once their count reaches GetNeedCardNum and GetTarGetCardID
 * finds a target upgrade item. OnClick queues MixCard, which sends the request and rebuilds the
 * slots. Hide unloads the texture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIDogsCardContent: BaseUIContent
    ,ICreatSlectlist
{
    public GameObject DogsShelfPosi;

    public SpriteText StarCardMixUpText;
    public SpriteText NeedCostCardText;
    public SpriteText ResubltText;
    public SpriteText BtnShowText;
    public UIStateToggleBtn SignBtn;

    public MyPrefabObj DataPrefab;
    public MyPrefabObj ShelfPrefab;

    static private UIDogsCardContent sInstance = null;
    public static UIDogsCardContent instance{
        get{
            if(sInstance == null)
            {
                GameObject obj = GameObject.Find("StarCard");
                if(obj != null)
                {
                    sInstance = obj.GetComponent<UIDogsCardContent>();
                }
            }
            return sInstance;
        }
    }

    public DogsLShowInfo CurDogShowInfo{
        get{
            return InfoExChange.instance.CurDogShowInfo;
        }
    }

    private BaseMyUIShelfObj MixCardShelf;
    /// <summary>
    /// Holds the slots of the current build; ShowMixUpUI clears and refills it.
    /// </summary>
    private List<UIMixedUpCardsItem> SelectItemList = new List<UIMixedUpCardsItem>();
    // Use this for initialization
    protected override void Start(){

        BtnShowText.Text=DogsGameDefines.MixUpWord;
        StarCardMixUpText.Text=DogsGameDefines.MixUpNote;
        ResubltText.Text=DogsGameDefines.ResultValue;
        NeedCostCardText.Text=DogsGameDefines.NeedCostStarCardValue ;
        base.Start();
    }

    string GoodsPath="New Prefab/Goods/";
    public override void Show(object mood)
    {
        base.Show(mood);
		// Paired with UnLoadTexture in Hide.
		TextureManager.instance.LoadTexture ("Icon_Goods Material");
        ShowMixUpUI();    
    }
    
    public override void Hide(object mood)
    {
		TextureManager.instance.UnLoadTexture ();
        ClearMixUpUI();
        base.Hide(mood);
    }
    
    private void ShowMixUpUI(){
        ChangeMixUpUI();
        BaseMyUIShelfObj.UnFullShelf=null;
        if(GetTarGetCardID()!=null){
            ResubltText.Text=DogsGameDefines.ResultValue+GetTarGetCardID().Describe;
            NeedCostCardText.Text=DogsGameDefines.NeedCostStarCardValue+GetNeedCardNum();
        }else{
            ResubltText.Text=DogsGameDefines.ResultValue;
            NeedCostCardText.Text=DogsGameDefines.NeedCostStarCardValue;
        }
        SelectItemList.Clear();
        // Each of the five slots is made on its own shelf, with index i. MixCardShelf is
        // overwritten on each pass, so afterwards it refers to the shelf from index 4. The lines
        // after the loop, and ClearMixUpUI, act on that shelf alone.
        for(int i=0;i<5;i++){ 
            BaseMyUIShelfObj shelfobj = BaseMyUIShelfObj.NewShelf(this.ShelfPrefab, i);
            UIMixedUpCardsItem tmp = (UIMixedUpCardsItem)shelfobj.PutItIn(this.DataPrefab).GetComponent<UIMixedUpCardsItem>();
            // The label shows the next star level, e.g. DogQuality 2 puts "3" in place of X.
            tmp.CardName.Text=DogsGameDefines.DogsXStarCard.Replace("X",GetNeedCardStar().ToString());
            SelectItemList.Add(tmp);
            this.MixCardShelf=shelfobj;
        }
        this.MixCardShelf.transform.parent = DogsShelfPosi.transform; 
        this.MixCardShelf.transform.localPosition = new Vector3(0, 0, 0);
        this.MixCardShelf.IsON = true;
        
    }
    
    private void ClearMixUpUI(){
        if(SelectectionBar.instance.BarShowFlag){
            SelectectionBar.instance.CloseSelectionBar();
        }
        //清除升星卡片
        if(MixCardShelf != null && MixCardShelf.gameObject != null){
            Object.Destroy(MixCardShelf.gameObject);
        }
        BaseMyUIShelfObj.UnFullShelf=null;
    }

    private void ChangeMixUpUI(){
        // State 0 needs both enough selected cards and an existing target item.
        if(GetSlectCardList().Count>=GetNeedCardNum() && GetTarGetCardID()!=null){
            SignBtn.SetState(0);      
        } else{
            SignBtn.SetState(1);
        }
    }
    
    private UIMixedUpCardsItem CurSelectItem;
    public void ClickToSelectCard(UIMixedUpCardsItem item){
        this.CurSelectItem=item;
        // Once enough cards are chosen, clicking an empty slot (Cards_ID 0) shows a message
        // instead of opening the bar. A filled slot can still be reopened to swap its card.
        if(GetSlectCardList().Count>=GetNeedCardNum() && CurSelectItem.Cards_ID==0){
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.AlreadyEnoughCard);
            return;
        }
        if(!SelectectionBar.instance.BarShowFlag)
        {
            SelectectionBar.instance.OpSelectMixUpFuction(item.transform.position,this);
        }else{
            SelectectionBar.instance.CloseSelectionBar();
        }
    }
    
    public void Click_RecevierSelect(UIButton btn){        
        if(SelectectionBar.instance.BarShowFlag){
            SelectectionBar.instance.CloseSelectionBar();
        }
        // btn.Data carries the GoodsID set in CrealSelectBarList.
        GoodsManager.GoodItem tmpitem = GoodsManager.instance.Good_GetDictInfo((int)btn.Data);
        if(this.CurSelectItem!=null){
              this.CurSelectItem.AcceptData(tmpitem);
        }
        ChangeMixUpUI();
    }
    
    public void OnClick(UIButton btn){
        // With enough cards but no target item, neither branch runs and no message is shown.
        if(GetSlectCardList().Count>=GetNeedCardNum() && GetTarGetCardID()!=null){
            MyRequestChecker.AddOneRequest( new CheckDelegate(MixCard));
        } else if(GetSlectCardList().Count<GetNeedCardNum()){
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CardsLackOfNumNote);
            return;
        }
    }
    
    private IEnumerable<bool> MixCard(MyRequestChecker check){
        // Sends the current dog, the target item's GoodsID and the list of selected cards.
        NetControl.instance.netbase.DogQualityUpCardMix(CurDogShowInfo.info.UserDogID,GetTarGetCardID().GoodsID,GetSlectCardList());     
        yield return false;   
        ClearMixUpUI();
        ShowMixUpUI();    
        yield return true;  
    }
    
    
    /// <summary>
    /// //需要的符数量
    /// </summary>
    public int GetNeedCardNum(){
        // The required card count is derived from the current dog's C_BaseCharm.
        int tmp= DogsShowInfo.GetMixUpNeedCard(CurDogShowInfo.info.C_BaseCharm);
        return tmp;
    }
    
    /// <summary>
    /// 获取升星卡等级
    /// </summary>
    public int GetNeedCardStar(){
        return CurDogShowInfo.info.DogQuality+1;
    }
    
    /// <summary>
    /// 产生的目标卡牌
    /// </summary>
    public GoodsManager.GoodItem GetTarGetCardID(){
        // Returns the first dog-quality-upgrade item whose Data02 equals the current quality and
        // Data01 the current DogItemID, both compared as strings. Returns null if none matches.
        foreach(GoodsManager.GoodItem tmpitem in GoodsManager.instance.Good_dictList.Values){
            if(tmpitem.GoodsClass==protocol.EnumGoodsClass.EGC_DogQualityUpgrade && tmpitem.Data02==CurDogShowInfo.info.DogQuality.ToString()){
                if(tmpitem.Data01==CurDogShowInfo.info.DogItemID.ToString()){
                    return tmpitem;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 获取所选择的卡片信息
    /// </summary>
    public protocol.PtIntKeyValueList GetSlectCardList(){
        // Builds a new list on each call. Every filled slot adds its own entry with Value 1, so
        // two slots holding good 1001 give two entries {1001, 1}.
        protocol.PtIntKeyValueList list=new protocol.PtIntKeyValueList();
        for(int i=0;i<SelectItemList.Count;i++){
            if(SelectItemList[i].Cards_ID>0){
                protocol.PtIntKeyValueInfo info;
                info=new protocol.PtIntKeyValueInfo();
                info.Key=SelectItemList[i].Cards_ID;
                info.Value=1;
                list.Add(info);
            }
        }
        return list;
    }
    
    /// <summary>
    /// 设置他选择条的内容
    /// </summary>
    public void CrealSelectBarList(Object selectattachsendmover,UIScrollList Detail_SlectList){
        foreach(protocol.PtCntUserGoodsInfo tmp in GameData.instance.RoleInfo.GoodsBag){
            GoodsManager.GoodItem item=GoodsManager.instance.Good_GetDictInfo(tmp.GoodsID);
            if(item==null){
                continue;
            }

            // An item is listed only if its bag count exceeds the slots already holding it. For
            // example, with Num 2 and one slot using it, it is listed; with two slots using it, it
            // is hidden.
            if(item.ItemType.Contains("dogup") && item.Data02==CurDogShowInfo.info.DogQuality.ToString() && tmp.Num>GetSelectCardNum(tmp.GoodsID)){
                GameObject go=(GameObject)Object.Instantiate(selectattachsendmover);//获取资源模版的预设体
                UIListItemContainer itemContainer = go.GetComponent<UIListItemContainer>();
                UIButton infoBtn = (UIButton)HelperTool.FindChildGameObject(itemContainer.gameObject, "SelectionBtn").GetComponent("UIButton");
                GameObject BtnIcon=HelperTool.AddPrefabToParent(infoBtn.gameObject,GoodsPath+item.Icon.ToLower());
                BtnIcon.transform.localPosition=new Vector3(0,0,-1);
                
                SpriteText Text = (SpriteText)HelperTool.FindChildGameObject(itemContainer.gameObject, "SelectionNameText").GetComponent("SpriteText");
                Text.Text = item.Describe;
                infoBtn.Data=item.GoodsID;
                // Targets the static instance rather than this, unlike the other content panels.
                infoBtn.scriptWithMethodToInvoke=instance;
                infoBtn.methodToInvoke="Click_RecevierSelect";
                Detail_SlectList.AddItem(itemContainer);
            }
        }
    }
    
    /// <summary>
    /// 获取已选择的道具数量
    /// </summary>
    /// <returns></returns>
    private int GetSelectCardNum( int goodid){
        // Counts the selected-slot entries whose key equals goodid.
        protocol.PtIntKeyValueList list=GetSlectCardList();
        int num=0;
        for(int i=0;i<list.Count;i++){
            if(((protocol.PtIntKeyValueInfo)list[i]).Key==goodid){
                num++;
            }
        }
        return num;
    }
}
