/*
 * Lets the player pick one dog of the same breed with a higher generation for MyDogInherit on the
 * current dog. Show builds a shelf and one slot. Clicking the slot opens SelectectionBar, filled
 * through CrealSelectBarList, and a pick loads that dog into the slot. ChangeMixUpUI then updates
 * the button state, the gold text and the result name. OnClick rejects married or equipped dogs
 * and checks gold before queuing MixCard, which sends the request and rebuilds the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class UIDogsInheritContent: BaseUIContent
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

    static private UIDogsInheritContent sInstance = null;
    public static UIDogsInheritContent instance{
        get{
            if(sInstance == null)
            {
                GameObject obj = GameObject.Find("DogsInherit");
                if(obj != null)
                {
                    sInstance = obj.GetComponent<UIDogsInheritContent>();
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
    // Use this for initialization
    protected override void Start(){

        BtnShowText.Text=DogsGameDefines.DogsInheritWord;
        DogsInheritText.Text=DogsGameDefines.InheritNote;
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
        BaseMyUIShelfObj.UnFullShelf = null;
        BaseMyUIShelfObj shelfobj = BaseMyUIShelfObj.NewShelf(this.ShelfPrefab, 0);
        // The slot sits under ChooseCentrePosi and becomes CurSelectItem. ClearMixUpUI destroys it
        // together with the shelf.
        this.CurSelectItem = this.DataPrefab.AddToParent(this.ChooseCentrePosi).GetComponent<UIMixedUpInheritItem>();
        CurSelectItem.CardName.Text=" ";

        this.MixCardShelf=shelfobj;
        MixCardShelf.transform.parent = this.DogsShelfPosi.transform;
        MixCardShelf.transform.localPosition = new Vector3(0, 0, 0);
        MixCardShelf.IsON = true;

        ChangeMixUpUI();
    }
    
    private void ClearMixUpUI(){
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
    
    private void ChangeMixUpUI(){
        // The button is enabled only when the chosen dog's generation is strictly higher than the
        // current dog's.
        if(CurSelectItem.doginfo.Generations>CurDogShowInfo.info.Generations){
            SignBtn.SetState(0);      
        } else{
            SignBtn.SetState(1);
        }
        // The cost text is rewritten only for a positive cost; a zero cost leaves the previous
        // text.
        if(GetNeedGold()>0){
            NeedDogsGenerationText.Text=DogsGameDefines.NeedCostGoldWord+GetNeedGold();
        }
        ResubltText.Text=DogsGameDefines.ResultValue+GetDogsInheritName();
    }
    
    private UIMixedUpInheritItem CurSelectItem;
    public void ClickToSelectCard(UIMixedUpInheritItem item){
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
        PtCntUserDogInfo tmpinfo = GameData.instance.GetCntDogInfoByDogID((int)btn.Data);
        if(this.CurSelectItem!=null){
              this.CurSelectItem.AcceptData(tmpinfo);
        }
        ChangeMixUpUI();
    }
    
    public void OnClick(UIButton btn){
        // The generation rule is checked again at click time, independent of the button's visual
        // state.
        if(CurSelectItem.doginfo.Generations>CurDogShowInfo.info.Generations){
            if(CurSelectItem.doginfo.MarryState!=0){
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CannotInheritMarriedDog);
                return;
            }
            if(CurSelectItem.doginfo.EquipList.Count>0){
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CannotInheritClothDog);
                return;
            }
            // Queues the inherit only when CheckAccountNum accepts the GetInheritNeedGold amount
            // for the two generations.
            if(MyExceptionManager.instance.CheckAccountNum(GetNeedGold(),0)){
                MyRequestChecker.AddOneRequest( new CheckDelegate(MixCard));    
            }
        }else{
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GreyInheritNote);
            return;
        }
    }
    
    private IEnumerable<bool> MixCard(MyRequestChecker check){
        NetControl.instance.netbase.MyDogInherit(CurDogShowInfo.info.UserDogID,CurSelectItem.doginfo.UserDogID);     
        // The rebuild after this yield runs only when the request checker resumes the iterator.
        yield return false;   
        ClearMixUpUI();
        ShowMixUpUI();    
        yield return true;  
    }
    
    /// <summary>
    /// //需要的金币数量
    /// </summary>
    public int GetNeedGold(){
        if(this.CurSelectItem!=null ){
          // The cost comes from the current and the selected generations. Since the slot always
          // exists after ShowMixUpUI, it is computed even before a dog is picked.
          return  DogsShowInfo.GetInheritNeedGold(CurDogShowInfo.info.Generations,CurSelectItem.doginfo.Generations);
        }
        return 0;
    }
    
    /// <summary>
    /// 获取产生名字
    /// </summary>
    /// <returns></returns>
    public string GetDogsInheritName(){
       if(this.CurSelectItem!=null && this.CurSelectItem.doginfo.UserDogID>0){
            // Gen_Show_Text has X replaced by the chosen dog's generation, then the breed is
            // appended. For example, generation 3 gives "3" in place of X.
            return DogsGameDefines.Gen_Show_Text.Replace("X",CurSelectItem.doginfo.Generations.ToString())+DogsShowInfo.GetDogsBreed(CurSelectItem.doginfo.DogItemID);
        }
        return " ";
    }
    
    /// <summary>
    /// 设置他选择条的内容
    /// </summary>
    public void CrealSelectBarList(Object selectattachsendmover,UIScrollList Detail_SlectList){
        foreach(PtCntUserDogInfo tmp in GameData.instance.RoleInfo.DogList){
            // Candidates must share the current dog's DogItemID, not be the current dog, and have
            // a higher generation.
            if(tmp.DogItemID==CurDogShowInfo.info.DogItemID  && tmp.UserDogID!=CurDogShowInfo.info.UserDogID 
               && tmp.Generations>CurDogShowInfo.info.Generations){
                    GameObject go=(GameObject)Object.Instantiate(selectattachsendmover);//获取资源模版的预设体
                    UIListItemContainer itemContainer = go.GetComponent<UIListItemContainer>();
                    UIButton infoBtn = (UIButton)HelperTool.FindChildGameObject(itemContainer.gameObject, "SelectionBtn").GetComponent("UIButton");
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
                    // Clamps displayed stars to StarDogLevelLimited, e.g. 7 becomes 5 if the limit
                    // is 5.
                    if(starnum>DogsGameDefines.StarDogLevelLimited){
                            starnum=DogsGameDefines.StarDogLevelLimited;   //显示最多5颗星星
                    }
                    DogsStarBar.GetComponent<UIDogsStarIcon>().StarNum=starnum;
                    Detail_SlectList.AddItem(itemContainer);
            }
        }
    }
}
