/*
 * Runs the swing-dog panel. Show re-adds the preset scene items, builds the SwingDogInfo list from
 * the role's fresh-cowry time set, and one frame later queues a request for the undrawn-card
 * counts of entries 1 and 2. Items pass their clicks to the shared instance. It either swings free
 * when the cooldown is over, asks for confirmation, or charges the price. It then queues a request
 * that opens a matching dog chest and redraws every item. A separate path converts cards once the
 * fail count reaches DogsGameDefines.SwingFailFixCount.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// 挖狗面板
/// </summary>
public class UISwingDogContent :BaseUIContent
{
	public UIScrollList FirstRechangeList;
	public UIButton ViewBtn;
	public SpriteText SwingNote;
	
	//exist list
	public UISwingDogItem[] SwingDogItems=new UISwingDogItem[0];
	public UIListItemContainer[] sceneItems=new UIListItemContainer[0];
	private List<SwingDogInfo > swinginfos=new List<SwingDogInfo>();
	private UISwingDogItem CurDogsItem;
	
	private int FixGroupId;
	
	/// <summary>
	/// Found by the GameObject name SwingDog on first use and then cached. Returns null while no
	/// such object exists.
	/// </summary>
	public static UISwingDogContent instance
    {
        get
        {
			if(sInstance==null)
			{
				GameObject swingdog=GameObject.Find("SwingDog");
				if(swingdog!=null)
					sInstance=swingdog.GetComponent<UISwingDogContent>();
			}
			return sInstance;
        }
    }
	
	private static UISwingDogContent sInstance=null;
	
	protected override void Start()
	{
		base.Start();
		ViewBtn.Text=DogsGameDefines.Btn_Lable_View_Friend_Text;
		// Routes the view button to ViewSwingItem by name, so this string must match that method.
		ViewBtn.scriptWithMethodToInvoke=this;
		ViewBtn.methodToInvoke="ViewSwingItem";
		SwingNote.Text=DogsGameDefines.SwingDogNote;
	}
	
	public void ViewSwingItem(UIButton btn)
	{
		Debuger.Log("ViewSwingItem...");
		UIL2TypeWindow.instance.ShowHideBackBtn(true);
		SelectOne("SwingInfo",DogsGameDefines.MayGetSwingItem);
	}
	
	public override void Show (object mood)
	{
		base.Show(mood);
		TextureManager.instance.LoadTexture("Icon_Goods Material");
		PutMoveSwingDogItem(true);
		// The coroutine yields one frame before queuing. swinginfos is assigned on the next line
		// within this same Show call, so it is already filled when GetSwingFailTimes indexes it.
		StartCoroutine(GetSwingFailCount());
		swinginfos=SwingDogInfo.GetSwingDogInfoList(GameData.instance.RoleSelfInfo.HasFreshCowryTimeSet);
	}
	
	IEnumerator GetSwingFailCount()
	{
		yield return 1;
		MyRequestChecker.AddOneRequest(GetSwingFailTimes);
	}
	
	public override void Hide (object mood)
	{
		PutMoveSwingDogItem(false);
		base.Hide (mood);
	}
	
	private void ShowSwingDogItem()
	{
		// Item i shows swinginfos[i+1], so entry 0 is skipped and the list needs
		// SwingDogItems.Length+1 entries. For example, two items show entries 1 and 2.
		for(int i=0;i<SwingDogItems.Length;i++)
		{
			SwingDogItems[i].SetRefresh(swinginfos[i+1]);
		}
		FirstRechangeList.UpdateCamera();
	}
	
	private void PutMoveSwingDogItem(bool isput)
	{
		if(isput)
		{
			for(int i=0;i<sceneItems.Length;i++)
			{
				if(sceneItems[i]!=null)
				{
					FirstRechangeList.AddItem(sceneItems[i]);
					HelperTool.EnableGameObjWithChild(sceneItems[i].gameObject,isput);
				}
			}
		}
		else{
			// Hide only clears the list; the next Show adds the same sceneItems again.
			FirstRechangeList.ClearList( false );
		}
	}
	
	public void SwingDog(UISwingDogItem swingdogitem)
	{
		if(swingdogitem!=null)
		{
			CurDogsItem=swingdogitem;
			// A free swing needs both an elapsed update time and a cooling group. It sends
			// FreshCowry with 0; the paid paths below send 1.
			if(CurDogsItem.IsTimeArrive && CurDogsItem.ShowData.HasCooling)
			{
				//swing free
				NetControl.instance.netbase.FreshCowry(CurDogsItem.ShowData.GroupID,0);
				MyRequestChecker.AddOneRequest(SwingDogOK);
			}
			else if(MyExceptionManager.instance.CheckAccountNum(0,CurDogsItem.ShowData.Price))
			{
				// A PlayerPrefs flag of 1 under the group ID asks for confirmation first.
				// Confirming resets the flag to 0 and sends the paid swing; cancelling queues
				// SwingDogFail. ShowInfo sets this flag.
				if(PlayerPrefs.GetInt(CurDogsItem.ShowData.GroupID.ToString())==1)
				{
					UINoteWindow note=new UINoteWindow();
					note.note1=DogsGameDefines.SwingDogItemAgain;
					note.UINoteWindowComFirmDele=delegate{
						PlayerPrefs.SetInt(CurDogsItem.ShowData.GroupID.ToString(),0);
						NetControl.instance.netbase.FreshCowry(CurDogsItem.ShowData.GroupID,1);
						MyRequestChecker.AddOneRequest(SwingDogOK);
					};
					note.UINoteWindowCancelDele=delegate{
						MyRequestChecker.AddOneRequest(SwingDogFail);
					};
					note.uinote_style=UINoteWindow.UINoteStyle.Two_Button;
					UINoteWindow.instance.AddOneShowToNoteList(note);
				}
				//no notice
				else{
					NetControl.instance.netbase.FreshCowry(CurDogsItem.ShowData.GroupID,1);
					MyRequestChecker.AddOneRequest(SwingDogOK);
				}
			}
			else{
				// CheckAccountNum refused the price, so SwingDogFail is queued without any
				// FreshCowry call.
				MyRequestChecker.AddOneRequest(SwingDogFail);
			}
		}
	}
	
	public void FixCard(UISwingDogItem swingdogitem)
	{
		if(swingdogitem!=null)
		{
			CurDogsItem=swingdogitem;
			FixGetCard(CurDogsItem.ShowData);
		}
	}
	
	/// <summary>
	/// Waits one step, then on success opens the first bag chest whose GoodsID equals the returned
	/// ID. It also refreshes the current item's fail count and update time and redraws all items.
	/// The yielded flag is true when no chest was opened.
	/// </summary>
	private IEnumerable<bool> SwingDogOK(MyRequestChecker redata)
	{
		yield return false;
		if(redata.IsSucess)
		{
			bool IsOpenChestNull=true;
			foreach(PtCntUserGoodsInfo goodInfo in GameData.instance.RoleInfo.GoodsBag)
			{
				// ReData must be a boxed int here, as the cast requires.
				if(goodInfo.C_GoodsClass==EnumGoodsClass.EGC_DogChest && goodInfo.GoodsID==(int)redata.ReData)
				{
					NetControl.instance.netbase.OpenDogChest(goodInfo.GoodsID,goodInfo.UniqueID);
					IsOpenChestNull=false;
					break;
				}
			}
			CurDogsItem.ShowData.UnSucessCount=redata.Num_1;
			CurDogsItem.ShowData.UpdateTime=SwingDogInfo.GetUpdateTime(GameData.instance.RoleSelfInfo.HasFreshCowryTimeSet,CurDogsItem.ShowData.GroupID);
			ShowSwingDogItem();
			yield return IsOpenChestNull;
		}
		else
			yield return true;
		
		yield return true;
		yield return true;
	}
	
	/// <summary>
	/// Same steps as SwingDogOK, preceded by one extra yield of true.
	/// </summary>
	private IEnumerable<bool> SwingDogFail(MyRequestChecker redata)
	{
		yield return true;
		
		yield return false;
		if(redata.IsSucess)
		{
			bool IsOpenChestNull=true;
			foreach(PtCntUserGoodsInfo goodInfo in GameData.instance.RoleInfo.GoodsBag)
			{
				if(goodInfo.C_GoodsClass==EnumGoodsClass.EGC_DogChest && goodInfo.GoodsID==(int)redata.ReData)
				{
					NetControl.instance.netbase.OpenDogChest(goodInfo.GoodsID,goodInfo.UniqueID);
					IsOpenChestNull=false;
					break;
				}
			}
			CurDogsItem.ShowData.UnSucessCount=redata.Num_1;
			CurDogsItem.ShowData.UpdateTime=SwingDogInfo.GetUpdateTime(GameData.instance.RoleSelfInfo.HasFreshCowryTimeSet,CurDogsItem.ShowData.GroupID);
			ShowSwingDogItem();
			yield return IsOpenChestNull;
		}
		else
			yield return true;
		
		yield return true;
		yield return true;
	}
	
	private void FixGetCard(SwingDogInfo info)
	{
		// Below the threshold, only a message is shown. Otherwise the group ID is kept in
		// FixGroupId for the queued FixGetCard request to read.
		if(info.UnSucessCount<DogsGameDefines.SwingFailFixCount)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.SwingCountNotEnoughNote);
		}
		else 
		{
			FixGroupId=info.GroupID;
			MyRequestChecker.AddOneRequest(FixGetCard);
		}
	}
	
	private IEnumerable<bool> GetSwingFailTimes(MyRequestChecker redata)
	{
		// Queries entries 1 and 2 one after the other, reading redata after each wait, so
		// swinginfos needs at least three entries. Counts are written only for int replies.
		NetControl.instance.netbase.GetUndrawedCardCount(swinginfos[1].GroupID);
		yield return false;
		if(redata.IsSucess && redata.ReData!=null && redata.ReData is int)
		{
			swinginfos[1].UnSucessCount=(int)redata.ReData;
		}
		yield return false;
		NetControl.instance.netbase.GetUndrawedCardCount(swinginfos[2].GroupID);
		yield return false;
		if(redata.IsSucess && redata.ReData!=null && redata.ReData is int)
		{
			swinginfos[2].UnSucessCount=(int)redata.ReData;
		}
		ShowSwingDogItem();
		yield return true;
	}
	
	private IEnumerable<bool> FixGetCard(MyRequestChecker redata)
	{
		NetControl.instance.netbase.ConvertCard(FixGroupId);
		yield return false;
		// The returned value replaces the fail count, and only this item is redrawn.
		if(redata.IsSucess && redata.ReData!=null)
		{
			CurDogsItem.ShowData.UnSucessCount=(int)redata.ReData;
			CurDogsItem.SetRefresh(CurDogsItem.ShowData);
		}
		yield return true;
	}
}

/// <summary>
/// List item for one SwingDogInfo. It shows the price, the fail count out of MissTotalCount, and a
/// once-a-second countdown to the next free swing, and passes clicks to UISwingDogContent.instance.
/// </summary>
public class UISwingDogItem:BaseMyListDateItem<SwingDogInfo>
{
	public SpriteText MayGetText;
	public SpriteText MissCountText;
	public SpriteText BuyBtnShowText;
	public SpriteText MissBtnShowText;
	public SpriteText PriceText;
	public SpriteText TimeLeftText;
	public System.DateTime SwingDogTime;
	public UIStateToggleBtn FixCardShowBtn;
	
	private bool isStart;
	private bool isgoldbagcountdown;
	
	/// <summary>
	/// Denominator of the fail display and the threshold for the fix-card button, which takes state
	/// 0 at 15 or more.
	/// </summary>
	private int MissTotalCount=15;
	
	public bool IsTimeArrive
	{
		get{
			return DataAnalysis.IsTimeArrive(ShowData.UpdateTime);
		}
	}
	
	void Start()
	{
		if(isStart)
			return;
		isStart=true;
			
		MissBtnShowText.Text=DogsGameDefines.CollectShowText;
		BuyBtnShowText.Text=DogsGameDefines.BuyShowText;
	}
	
	public override void ShowInfo (SwingDogInfo info)
	{
		base.ShowInfo (info);
			MayGetText.Text=info.MayGetText;
			PriceText.Text=info.Price.ToString();
			MissCountText.Text=DogsGameDefines.SwingFailText+info.UnSucessCount.ToString()+"/"+MissTotalCount;
			// A cooling group that is not yet due starts the countdown. Otherwise the free-now
			// label shows, and a cooling group's price reads 0.
			if(!IsTimeArrive && info.HasCooling)
			{
				SwingDogTime=info.UpdateTime;
				ShowOrHideSwingDogTime(true);
			}
			else{
				TimeLeftText.Text=DogsGameDefines.FreeNowWord;
				if(info.HasCooling)
					PriceText.Text="0";
			}
			if(info.UnSucessCount < MissTotalCount)
				FixCardShowBtn.SetState(1);
			else
				FixCardShowBtn.SetState(0);
			
			// A positive SwingDogNeedConfirm is used up by the first item shown: it is reset to 0
			// and that item's group flag is set to 1, so SwingDog asks for confirmation for that
			// group.
			if(PlayerPrefs.GetInt("SwingDogNeedConfirm")>0)
			{
				PlayerPrefs.SetInt("SwingDogNeedConfirm",0);
				PlayerPrefs.SetInt(ShowData.GroupID.ToString(),1);
			}
	}
	
	public void OnClick(UIButton btn)
	{
		UISwingDogContent.instance.SwingDog(this);
	}
	
	public void FixCardClick(UIButton btn)
	{
			UISwingDogContent.instance.FixCard(this);
	}
	
	private void ShowOrHideSwingDogTime(bool ishow)
	{
		if(ishow)
		{
			// Keeps InvokeRepeating from starting twice for one item.
			if(isgoldbagcountdown)
				return;
			isgoldbagcountdown=true;
			InvokeRepeating("ShowCurrentSwingDogTimeTime",0,1f);
		}
		else{
			isgoldbagcountdown=false;
			CancelInvoke("ShowCurrentSwingDogTimeTime");
			if(TimeLeftText!=null)
				TimeLeftText.Text=DogsGameDefines.FreeNowWord;
		}
	}
	
	private void ShowCurrentSwingDogTimeTime()
	{
		// Once the target time has passed, the countdown stops and the free-now label returns.
		if(SwingDogTime<=DataAnalysis.GetGameTime())
		{
			ShowOrHideSwingDogTime(false);
			return;
		}
		
		System.TimeSpan span_time=SwingDogTime-DataAnalysis.GetGameTime();
		
		TimeLeftText.Text=DataAnalysis.GetCountDownShowText(span_time)+DogsGameDefines.AfterFreeShowText;
	}
	
	/// <summary>
	/// Disabling stops the repeating countdown. OnEnable redraws from ShowData, which restarts the
	/// countdown if the group is still cooling.
	/// </summary>
	void OnDisable()
	{
		ShowOrHideSwingDogTime(false);
	}
	
	void OnEnable()
	{
		if(ShowData!=null)	
			ShowInfo(ShowData);
	}
}
