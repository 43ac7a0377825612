/*
 * Lets the player pick one rare dog to pair with the current dog (read from InfoExChange) for
 * MyAdvanceDogShift. Show builds a shelf and a single selectable slot. Clicking the slot toggles
 * SelectectionBar and passes this object as its ICreatSlectlist, whose CrealSelectBarList fills
 * the list. Picking an entry loads that dog into the slot through Click_RecevierSelect.
 * ChangeMixUpUI then sets the button state and asks the server for the gold cost. OnClick
 * validates the choice and queues ChangeDog, which sends the request and rebuilds the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class UIDogChangeContent: BaseUIContent
    ,ICreatSlectlist
{
    public GameObject DogsShelfPosi;
    public GameObject ChooseCentrePosi;

    public SpriteText DogsInheritText;
    public SpriteText NeedDogsGenerationText;
    public SpriteText ResubltText;
    public SpriteText BtnShowText;
    public UIStateToggleBtn SignBtn;

    public MyPrefabObj DataPrefab;
    public MyPrefabObj ShelfPrefab;

    static private UIDogChangeContent sInstance = null;
    public static UIDogChangeContent instance{
        get{
            if(sInstance == null)
            {
                GameObject obj = GameObject.Find("DogChange");
                if(obj != null)
                {
                    sInstance = obj.GetComponent<UIDogChangeContent>();
                }
            }
            return sInstance;
        }
    }

    /// <summary>
    /// Read fresh from InfoExChange on every access, so it follows whatever dog that shared object
    /// currently holds.
    /// </summary>
    public DogsLShowInfo CurDogShowInfo{
        get{
            return InfoExChange.instance.CurDogShowInfo;
        }
    }

    private BaseMyUIShelfObj MixCardShelf;
    // Use this for initialization
    protected override void Start(){
        BtnShowText.Text=DogsGameDefines.ChangeBtnShowText;
        DogsInheritText.Text=DogsGameDefines.DogChangeNote;
        ResubltText.Text=DogsGameDefines.ResultValue;
        NeedDogsGenerationText.Text=DogsGameDefines.NeedCostGoldWord ;
        base.Start();
    }

    string Path="New Prefab/dogsUI/";
    public override void Show(object mood)
    {
        base.Show(mood);
        ShowMixUpUI();    
    }
    
    public override void Hide(object mood)
    {
        ClearMixUpUI();
        base.Hide(mood);
    }

    private void ShowMixUpUI(){
        // UnFullShelf is static and shared by every user of BaseMyUIShelfObj. It is cleared before
        // this build and again in ClearMixUpUI.
        BaseMyUIShelfObj.UnFullShelf = null;
        BaseMyUIShelfObj shelfobj = BaseMyUIShelfObj.NewShelf(this.ShelfPrefab, 0);
        // The slot is created under ChooseCentrePosi rather than on the shelf. It becomes
        // CurSelectItem, and ClearMixUpUI destroys it separately.
        this.CurSelectItem = this.DataPrefab.AddToParent(this.ChooseCentrePosi).GetComponent<UIMixeUpChangeItem>();
        CurSelectItem.CardName.Text=" ";

        this.MixCardShelf=shelfobj;
        MixCardShelf.transform.parent = this.DogsShelfPosi.transform;
        MixCardShelf.transform.localPosition = new Vector3(0, 0, 0);
        MixCardShelf.IsON = true;

        ChangeMixUpUI();
    }
    
    private void ClearMixUpUI(){
        // Closes an open selection bar before the items it was opened for are destroyed.
        if(SelectectionBar.instance.BarShowFlag){
            SelectectionBar.instance.CloseSelectionBar();
        }
        if(MixCardShelf.gameObject != null){
            Object.Destroy(MixCardShelf.gameObject);
        }
        if(CurSelectItem.gameObject != null)
        {
            Object.Destroy(CurSelectItem.gameObject);
        }
        
        BaseMyUIShelfObj.UnFullShelf=null;
    }

    int ChangeDogConsume;
    private void ChangeMixUpUI(){
        // A UserDogID above 0 means a dog has been chosen. The button goes to state 0 and a cost
        // query is queued. Otherwise state 1 is set and the cost text is reset to its bare label.
        if(this.CurSelectItem!=null && this.CurSelectItem.doginfo.UserDogID>0){
            SignBtn.SetState(0);      
            // The cost arrives later through QueryChangeDogCoumsume. Until then ChangeDogConsume,
            // and so GetNeedGold, keeps the previous value.
            MyRequestChecker.AddOneRequest( new CheckDelegate(QueryChangeDogCoumsume));
        } else{
            SignBtn.SetState(1);
            NeedDogsGenerationText.Text=DogsGameDefines.NeedCostGoldWord;
        }
        ResubltText.Text=DogsGameDefines.ResultValue+GetAddCharm();
    }
    
    private UIMixeUpChangeItem CurSelectItem;
    /// <summary>
    /// The clicked slot becomes CurSelectItem. A second click while the bar is open closes the bar
    /// instead.
    /// </summary>
    public void ClickToSelectCard(UIMixeUpChangeItem item){
        this.CurSelectItem=item;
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
        // btn.Data carries the UserDogID set for this entry in CrealSelectBarList.
        PtCntUserDogInfo tmpinfo = GameData.instance.GetCntDogInfoByDogID((int)btn.Data);
        if(this.CurSelectItem!=null){
              this.CurSelectItem.AcceptData(tmpinfo);
        }
        ChangeMixUpUI();
    }
    
    public void OnClick(UIButton btn){
        Debuger.Log("CurSelectItem.doginfo.UserDogID"+CurSelectItem.doginfo.UserDogID);
        // Checks run in order: a rare current dog, a married selected dog, a selected dog wearing
        // equipment, then the gold balance. The first failure shows its message and stops.
        if(CurSelectItem.doginfo.UserDogID>0){
            if(DataAnalysis.IsRareDog(CurDogShowInfo.info.DogItemID)){
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NoteDogCannotChangeRareDog);
                return;
            }
            if(CurSelectItem.doginfo.MarryState!=0){
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CannotMixMarriedDog);
                return;
            }
            if(CurSelectItem.doginfo.EquipList.Count>0){
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ChangeNeedPutOffEquip);
                return;
            }
            // The shift is queued only when CheckAccountNum accepts the current GetNeedGold
            // amount.
            if(MyExceptionManager.instance.CheckAccountNum(GetNeedGold(),0)){
                MyRequestChecker.AddOneRequest( new CheckDelegate(ChangeDog));    
            }
        }else{
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GreyChangeNote);
            return;
        }
    }
    
    private IEnumerable<bool> ChangeDog(MyRequestChecker check){
        // After sending, the iterator yields false. The rebuild below runs only when the request
        // checker resumes it.
        NetControl.instance.netbase.MyAdvanceDogShift(CurDogShowInfo.info.UserDogID,CurSelectItem.doginfo.UserDogID);     
        yield return false;   
        ClearMixUpUI();
        ShowMixUpUI();    
        yield return true;  
    }
    
    private IEnumerable<bool> QueryChangeDogCoumsume(MyRequestChecker check){
        NetControl.instance.netbase.QueryAdvanceDogShiftConsume(CurDogShowInfo.info.UserDogID,CurSelectItem.doginfo.UserDogID);     
        yield return false;   
        // The cost is applied only when the reply has data and succeeded; otherwise the cost text
        // is left unchanged.
        if(check.ReData !=null && check.IsSucess){
            ChangeDogConsume=(int)check.ReData;
            NeedDogsGenerationText.Text=DogsGameDefines.NeedCostGoldWord+GetNeedGold();
        }
        yield return true;  
    }

    /// <summary>
    /// //需要消耗的金币
    /// </summary>
    public int GetNeedGold(){
        // Returns 0 while no dog is chosen, whatever the last queried cost was.
        if(this.CurSelectItem!=null && this.CurSelectItem.doginfo.UserDogID>0){
            return ChangeDogConsume;
        }
        return 0;
    }
    
    /// <summary>
    /// 获取更换提升的魅力值
    /// </summary>
    /// <returns></returns>
    public string GetAddCharm(){
        if(this.CurSelectItem!=null && this.CurSelectItem.doginfo.UserDogID>0){
            // A fixed "+10" is shown whenever a dog is chosen, independent of which dog.
            return DogsGameDefines.CharmAtriShowText+"+10";
        }
        return " ";
    }
    
    /// <summary>
    /// 设置他选择条的内容
    /// </summary>
    public void CrealSelectBarList(Object selectattachsendmover,UIScrollList Detail_SlectList){
        foreach(PtCntUserDogInfo tmp in GameData.instance.RoleInfo.DogList){
            // Lists only rare dogs, and never the current dog itself.
            if(DataAnalysis.IsRareDog(tmp.DogItemID) && tmp.UserDogID!=CurDogShowInfo.info.UserDogID){
                    GameObject go=(GameObject)Object.Instantiate(selectattachsendmover);//获取资源模版的预设体
                    UIListItemContainer itemContainer = go.GetComponent<UIListItemContainer>();
                    UIButton infoBtn = (UIButton)HelperTool.FindChildGameObject(itemContainer.gameObject, "SelectionBtn").GetComponent("UIButton");
                    // Icon path is Path plus the lowercased icon name, e.g. icon "Husky" gives
                    // "New Prefab/dogsUI/husky".
                    GameObject BtnIcon=HelperTool.AddPrefabToParent(infoBtn.gameObject,Path+DogsInfoConfig.instance.GetDogInfo(tmp.DogItemID).Icon.ToLower());
                    BtnIcon.transform.localPosition=new Vector3(0,0,-1);
                    
                    SpriteText Text = (SpriteText)HelperTool.FindChildGameObject(itemContainer.gameObject, "SelectionNameText").GetComponent("SpriteText");
                    Text.Text = tmp.NickName;
                    infoBtn.Data=tmp.UserDogID;
                    infoBtn.scriptWithMethodToInvoke=this;
                    infoBtn.methodToInvoke="Click_RecevierSelect";
                    GameObject GenerationText=HelperTool.FindChildGameObject(itemContainer.gameObject, "GenerationText");
                    GameObject DogsStarBar=HelperTool.FindChildGameObject(itemContainer.gameObject, "DogsStarBar");
                    GenerationText.SetActive(true);
                    GenerationText.SetActive(true);
                    GenerationText.GetComponent<SpriteText>().Text=DogsShowInfo.GetDogGeneration(tmp.Generations);
                    int starnum=0;
                    starnum=tmp.DogQuality;
                    // Clamps the displayed stars, e.g. with a limit of 5 a quality of 7 shows 5
                    // stars.
                    if(starnum>DogsGameDefines.StarDogLevelLimited){
                            starnum=DogsGameDefines.StarDogLevelLimited;   //显示最多5颗星星
                    }
                    DogsStarBar.GetComponent<UIDogsStarIcon>().StarNum=starnum;
                    Detail_SlectList.AddItem(itemContainer);
            }
        }
    }

}
