/*
 * Runs several panels of the house screen: a collect window showing four required collect goods
 * and a target reward, the refresh of an exchange list row after a server reply, a discover list
 * that leads to a chest, and a practice list of dog motions. Data comes from config tables and
 * GameData and is written into widget texts, colors and button data. Requests go out through
 * NetControl, and replies come back through the public methods such as RefleshExchangeAfterServer,
 * ReflashCollectNum and UpdateMotionSkillInfo. Shared flags gate repeated clicks and closing.
 * CollectExchangeInit, LoadDiscoverInit and LoadingCallDogWindowInit must run first, because the
 * other methods index the arrays, windows and prefabs they fill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using protocol;

public partial class UIHouse:UIBase 
{
	/// <summary>
	/// Current mode of the screen; DogsPractice sets it to Practice_State.
	/// </summary>
	enum GAME_STATE
	{
		Buy_State,
		Practice_State
	};


	#region Exchange && Discover
	/// <summary>
	/// Updates the exchange list row named after target_id once the server confirms an exchange.
	/// For each of the four slots it lowers the "owned/needed" count by one exchange's worth and
	/// adds diamonds for any shortfall to the row's price. Example: needed 3 and text "5/3"; 5 &lt;
	/// 6 dims the icon, the count becomes 2, and 2 &lt; 3 adds CashPrice*1 to the price.
	/// </summary>
	public void RefleshExchangeAfterServer(int target_id)
	{
		GoodsExchangeConfig.GoodsExchangeInfo item = GoodsExchangeConfig.ExchangeGoodsList[target_id];
		for(int i = 0,imax = ExchangeScrollList.Count;i<imax;i++)
		{
			IUIListObject a = ExchangeScrollList.GetItem(i);
			if(a.name == target_id.ToString())
			{
				int price = 0;
				// Slots are read at indices 1..4 of UseGoodsNum and UseGoodsID.
				for(int j = 1 ; j <= 4 ; j ++)
				{
					SpriteText numText = a.transform.Find("CollectGoodsNum"+j).GetComponent<SpriteText>();
					string s = numText.Text;
					// The text must contain '/'; Remove keeps only the owned count before it, and
					// IndexOf returning -1 would make Remove throw.
					int index = s.IndexOf('/');
					s = s.Remove(index);
					int num = 0;
					// On parse failure TryParse leaves num at 0, so the slot is treated as empty.
					if(!int.TryParse(s ,out num))
					{
						Debuger.Log("ParseFail!Ask dana!!!!!"+s);
					}
					// Checked before subtracting, so the icon dims when fewer than one further
					// exchange will remain after this one.
					if(num < 2*item.UseGoodsNum[j])
					{
						a.transform.Find("CollectGoodPosi"+j).GetComponent<UIButton>().Color = new Color(1.0f , 1.0f , 1.0f , DogsGameDefines.ICON_COLOR_WHEN_NONE/255.0f);
					}
					num = Math.Max(0 , num - item.UseGoodsNum[j]);
					numText.Text = num.ToString() + '/' + item.UseGoodsNum[j];
					// Price covers only the missing units of the next exchange, at each collect
					// good's CashPrice.
					if(num < item.UseGoodsNum[j])
					{
						price += GoodsManager.instance.Collect_GetDictInfo(item.UseGoodsID[j]).CashPrice*(item.UseGoodsNum[j] - num);
					}
				}
				a.transform.Find("ExchangeNeedDiamondText").GetComponent<SpriteText>().Text = " " + price.ToString();
				// A positive price dims the target logo and stores the price in the row button's
				// Data.
				if(price > 0)
				{
					a.transform.Find("ExchangeGoodLogo").GetComponent<UIButton>().Color = new Color(1.0f,1.0f,1.0f,DogsGameDefines.ICON_COLOR_WHEN_NONE/255.0f);
					a.transform.Find(target_id.ToString()).GetComponent<UIButton>().Data = price;
				}
				// When this exchange can't be paid with cash and goods are missing, the button is
				// blanked, rerouted to CanDirectExchange, and its diamond icon is moved off view
				// to x = -1000.
				if(!GoodsExchangeConfig.ExchangeGoodsList[target_id].CanUseCash)
				{
					if(price > 0)
					{
						a.transform.Find(target_id.ToString()).GetComponent<UIButton>().Text = "  ";
						a.transform.Find(target_id.ToString()).GetComponent<UIButton>().methodToInvoke = "CanDirectExchange";
						a.transform.Find("ExchangeNeedDiamondText").gameObject.GetComponent<SpriteText>().Text = "  ";
						a.transform.Find(target_id.ToString()).GetComponent<UIButton>().transform.Find("IconDiamond").transform.localPosition = new Vector3(-1000,0,0);
					}
				}
				ExchangeScrollList.UpdateCamera();
				// Row names are matched by id, so only the first matching row is handled.
				break;
			}
		}
		return;
	}

	/// <summary>
	/// Resets the collect flags and caches the collect window's slots. The arrays have five
	/// elements but only indices 1..4 are filled. If the window is missing, it returns with the
	/// arrays empty.
	/// </summary>
	public void CollectExchangeInit()
	{
		collectNotFirstCreate = false;
		collectWaiteForClose = false;
		collectHasReceive = false;
		CollectWindow = FindPanel("Collect Window");
		collectIconPosiList = new GameObject[5];
		collectNumPosiList = new SpriteText[5];
		collectMoveTargetPosiList = new Vector3[5];
		collectIconObj = new UIButton[5];
		if(CollectWindow == null)
		{
			return;
		}
		Transform CollectWindowTransform = CollectWindow.transform;
		for(int i = 1 ; i <= 4 ; i ++)
		{
			Transform sub_trans = CollectWindowTransform.FindChild("CollectIconPosi"+i);
			if(sub_trans != null)
			{
				collectIconPosiList[i] = sub_trans.gameObject;
			}
			sub_trans = CollectWindowTransform.FindChild("CollectNum"+i);
			if(sub_trans != null)
			{
				collectNumPosiList[i] = sub_trans.gameObject.GetOrAddComponent<SpriteText>();
			}
		}
		// Moves the window to local x 303.5 just long enough to record each icon slot's world
		// position, then restores it. GetCollectMoveTarget therefore reports where the slots sit
		// at that x, not at the current one.
		Vector3 origin_pos = CollectWindow.transform.localPosition;
		CollectWindow.transform.localPosition = new Vector3(303.5f,origin_pos.y,origin_pos.z);
		for(int i = 1 ; i <= 4 ; i ++)
		{
			// Every slot must have been found above, or this dereferences a null entry.
			collectMoveTargetPosiList[i] = collectIconPosiList[i].transform.position;
		}
		CollectWindow.transform.localPosition = origin_pos;
		// The target icon anchor and name text are only set if found; CreateExchangeItem uses
		// both.
		Transform ExChangeIconPosiTrans = CollectWindowTransform.FindChild("ExChangeIconPosi");
		if(ExChangeIconPosiTrans != null)
		{
			ExChangeIconPosi = ExChangeIconPosiTrans.gameObject;
		}
		Transform ExChangeNameTTransform = CollectWindowTransform.FindChild("ExChangeNameText");
		if(ExChangeNameTTransform != null)
		{
			ExChangeNameText = ExChangeNameTTransform.gameObject.GetOrAddComponent<SpriteText>();
		}
	}

	/// <summary>
	/// Clears the previous icons on every call after the first, builds new ones for collect_id,
	/// shows the window and pops the award note. collectWaiteForClose stays set until
	/// ReflashCollectNum sets collectHasReceive, after which CheckForCloseUpdate hides the window.
	/// </summary>
	public void ShowCollectWindow(int collect_id)
	{
		if(collectNotFirstCreate)
		{
			ClearExchangeItem();
		}
		collectNotFirstCreate = true;
		collectWaiteForClose  = true;
		collectHasReceive = false;
		CreateExchangeItem(collect_id);
		ShowHideCollectWindow(true);
		MyExceptionManager.instance.ShowOneMessageToScreen(DataAnalysis.GetAwrardNote(collect_id,0));
	}

	/// <summary>
	/// Spawns the four required collect icons and the target reward icon. Slots the player owns
	/// none of are drawn at ICON_COLOR_WHEN_NONE alpha, and each count reads "owned/needed". The
	/// child names set here are the ones ClearExchangeItem looks up.
	/// </summary>
	void CreateExchangeItem(int collect_id)
	{
		TextureManager.instance.LoadTexture("Icon_CollectGoods Material");
		GoodsExchangeConfig.GoodsExchangeInfo good_exchange = GoodsExchangeConfig.Get_GoodsExchangeInfoByGetGood(collect_id);
		for(int i = 1 ; i <= 4 ; i ++)
		{
			GoodsManager.CollectItem cell = GoodsManager.instance.Collect_GetDictInfo(good_exchange.UseGoodsID[i]);
			GameObject collect_icon = HelperTool.NewGameObject("New Prefab/Collect/" + cell.Icon);
			collect_icon.name = "collect_icon";
			int own_num = GetBagGoodsNum(cell.GoodsID);
			collect_icon.transform.parent = collectIconPosiList[i].transform;
			collect_icon.transform.localPosition = new Vector3(0f,0f,0f);
			collect_icon.transform.localScale = new Vector3(1,1,1);
			collectIconObj[i] = collect_icon.GetComponent<UIButton>();
			if(own_num == 0)
			{
				collectIconObj[i].Color = new Color(1.0f , 1.0f , 1.0f , DogsGameDefines.ICON_COLOR_WHEN_NONE/255.0f);
			}
			collectNumPosiList[i].Text = own_num.ToString() + "/" + good_exchange.UseGoodsNum[i];
		}
		GoodsManager.DataItem target = GoodsManager.instance.AllType_GetDictInfo(good_exchange.TargetGoodsID);
		GameObject target_icon;
		// Picks the prefab folder and texture material by goods class; furniture-type classes load
		// no material here, and unlisted classes fall back to the goods folder.
		switch(target.GoodsClass)
		{
			case EnumGoodsClass.EGC_DogRestore:
			case EnumGoodsClass.EGC_DogUpgrade:
			case EnumGoodsClass.EGC_DogBuffer:
			case EnumGoodsClass.EGC_DogTraningFood:
			case EnumGoodsClass.EGC_DogMedic:
			case EnumGoodsClass.EGC_RoleUpgrade:
			case EnumGoodsClass.EGC_Toy:
			case EnumGoodsClass.EGC_Chest:
			case EnumGoodsClass.EGC_DogChest:
				TextureManager.instance.LoadTexture("Icon_Goods Material");
				target_icon = HelperTool.NewGameObject("New Prefab/Goods/" + target.Icon);
				break;
			case EnumGoodsClass.EGC_Apparel:
				TextureManager.instance.LoadTexture("Icon_Clothes Material");
				target_icon = HelperTool.NewGameObject("New Prefab/clothes/"  + target.Icon);
				break;
			case EnumGoodsClass.EGC_Furniture:
			case EnumGoodsClass.EGC_Wallpaper:
			case EnumGoodsClass.EGC_Carpet:
			case EnumGoodsClass.EGC_Floor:
			case EnumGoodsClass.EGC_House:
				target_icon = HelperTool.NewGameObject("New Prefab/furniture/"  + target.Icon);
				break;
			default:
				TextureManager.instance.LoadTexture("Icon_Goods Material");
				target_icon = HelperTool.NewGameObject("New Prefab/Goods/" + target.Icon);
				break;
		}
		target_icon.name = "collect_target_icon";
		target_icon.transform.parent = ExChangeIconPosi.transform;
		target_icon.transform.localPosition = new Vector3(0f,0f,0f);
		// The target icon is shown at 0.6 scale, unlike the collect icons at 1.
		target_icon.transform.localScale = new Vector3(0.6f,0.6f,0.6f);
		ExChangeNameText.Text = target.Describe;
	}

	/// <summary>
	/// Hides the window only once both flags are set, then clears them so it runs a single time.
	/// </summary>
	void CheckForCloseUpdate()
	{
		if(collectWaiteForClose == true && collectHasReceive == true)
		{
			collectWaiteForClose = false;
			collectHasReceive = false;
			ShowHideCollectWindow(false);
		}
	}

	/// <summary>
	/// Destroys the children named "collect_icon" and "collect_target_icon", so CreateExchangeItem
	/// must have run before; a missing child makes Find return null.
	/// </summary>
	void ClearExchangeItem()
	{
		for(int i = 1 ; i<5 ;i++)
		{
			Debuger.Log(collectIconPosiList[i].name);
			GameObject.Destroy(collectIconPosiList[i].transform.Find("collect_icon").gameObject);
		}
		GameObject.Destroy(ExChangeIconPosi.transform.Find("collect_target_icon").gameObject);
	}

	/// <summary>
	/// BringInForward shows and BringInBack hides; hiding also schedules the icon textures to be
	/// unloaded.
	/// </summary>
	void ShowHideCollectWindow(bool isshow)
	{
		CollectWindow.uiPanelBase.StartTransition(isshow?UIPanelManager.SHOW_MODE.BringInForward:UIPanelManager.SHOW_MODE.BringInBack);
		if(isshow == false)
		{
			StartCoroutine(UnloadCollectIconTex());
		}
	}
	
	/// <summary>
	/// Waits one second after the hide starts before unloading the three icon materials.
	/// </summary>
	private IEnumerator UnloadCollectIconTex()
	{
		yield return new WaitForSeconds(1);
		TextureManager.instance.UnLoadTexture("Icon_CollectGoods Material");
		TextureManager.instance.UnLoadTexture("Icon_Goods Material");
		TextureManager.instance.UnLoadTexture("Icon_Clothes Material");
	}
	
	/// <summary>
	/// Called when a collect good arrives: finds the slot whose UseGoodsID equals collect_id and
	/// adds one to its count, e.g. "2/3" becomes "3/3". It restores the icon to full opacity and
	/// sets collectHasReceive so the window can close. collect_id must be one of the four slots,
	/// since no match leaves index at 5, past the last array element.
	/// </summary>
	public void ReflashCollectNum(int collect_id)
	{
		Debuger.Log ("ReflashCollectNum"+collect_id);
		GoodsExchangeConfig.GoodsExchangeInfo good_exchange = GoodsExchangeConfig.Get_GoodsExchangeInfoByGetGood(collect_id);
		int index = 1;
		for(; index <=4 && collect_id != good_exchange.UseGoodsID[index] ; index ++);
		string s = collectNumPosiList[index].Text;
		int a = s.IndexOf('/');
		s = s.Remove(a);
		int num = 0;
		if(!int.TryParse(s ,out num))
		{
			Debuger.Log("ParseFail!Ask dana!!!!!"+s);
		}
		collectNumPosiList[index].Text = (num+1).ToString() + '/' + good_exchange.UseGoodsNum[index];
		collectIconObj[index].Color = new Color(1.0f , 1.0f , 1.0f , 1.0f);
		collectHasReceive = true;	
	}
	
	#endregion
	#region Collect
	/// <summary>
	/// Linear scan of the bag; returns the Num of the first entry with this GoodsID, or 0 if none.
	/// </summary>
	int GetBagGoodsNum(int goodid)
	{
		for(int i = 0 ,imax = GameData.instance.RoleInfo.GoodsBag.Count ;i <imax ;i++)
		{
			if(((protocol.PtCntUserGoodsInfo)GameData.instance.RoleInfo.GoodsBag[i]).GoodsID == goodid)
			{
				return ((protocol.PtCntUserGoodsInfo)GameData.instance.RoleInfo.GoodsBag[i]).Num;
			}
		}
		return 0;
	}
	
	/// <summary>
	/// Uses the same slot search as ReflashCollectNum. The screen point is divided by
	/// Screen.height, so on a 1080-high screen a point at (540, 270) comes back as (0.5, 0.25).
	/// </summary>
	public Vector3 GetCollectMoveTarget(int collect_id)
	{
		GoodsExchangeConfig.GoodsExchangeInfo good_exchange = GoodsExchangeConfig.Get_GoodsExchangeInfoByGetGood(collect_id);
		int index = 1;
		for(; index <=4 && collect_id != good_exchange.UseGoodsID[index] ; index ++);
		return EZGUI_Camera.WorldToScreenPoint(collectMoveTargetPosiList[index])/Screen.height;
	}
	#endregion
	#region Discover ---挖宝
	
	/// <summary>
	/// Stores the discover sub-state and reports both the show state and the new state, as ints, to
	/// the tutorial trigger.
	/// </summary>
	void ChangeDiscoverState(DISCOVER_STATE state)
	{
		discover_state = state;
		UITutorial.instance.TutorialTrigger((int)cur_showstate , (int)state);
	}
	
	/// <summary>
	/// Caches the discover list and windows and loads the two row prefabs that rows alternate
	/// between. It points the four open/close buttons at OpenCloseExChangeAndDiscover and draws one
	/// random address for the country, city and continent fields.
	/// </summary>
	void LoadDiscoverInit()
	{
		discover_state = DISCOVER_STATE.Empty_State;
		Discoverlist = (UIScrollList)GameObject.Find("DiscoverDetail_List").GetComponent("UIScrollList");
		discoveritem1 = Resources.Load("New Prefab/Goods/DiscoverDetail_Mover1");
		discoveritem2 = Resources.Load("New Prefab/Goods/DiscoverDetail_Mover2");
		ExchangeDetailWindow = FindPanel("ExchangeDetail Window");
		DiscoverDetailWindow = FindPanel("DiscoverDetail Window");
		ExchangeBarWindow = FindPanel("Exchagebar Window");

		SetButtonMedthod("ExchangeDetail Window","ExchangeDetailCloseBtn","OpenCloseExChangeAndDiscover");
		SetButtonMedthod("DiscoverDetail Window","DiscoverDetailCloseBtn","OpenCloseExChangeAndDiscover");
		SetButtonMedthod("Operation Window","ExChangeBtn","OpenCloseExChangeAndDiscover");
		SetButtonMedthod("Operation Window","Walk Btn","OpenCloseExChangeAndDiscover");

		
		AddrInfoData temp =  PtLbsAddrInfoConfig.RandomPostion();
		discoverContry =  temp.Country;
		discoverCity =  temp.City;
		discoverContinent = temp.Continent;

		ExploreTimesList = new Dictionary<int , Transform>();
	}

	/// <summary>
	/// Configures the shared level-2 window with the discover title and panel, hooks its close
	/// action to DiscoverDetailCloseClick, then shows it.
	/// </summary>
	void DiscoverSetUpL2()
	{
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.DiscoverTitile;
		UIL2TypeWindow.instance.CurShowWindow = DiscoverDetailWindow.gameObject.GetComponent<UIPanel>();
		UIL2TypeWindow.instance.ColseButtonActionDele += DiscoverDetailCloseClick;
		UIL2TypeWindow.instance.SetUpRadioButton();
		UIL2TypeWindow.instance.L2WindowShow();
	}


	/// <summary>
	/// Shows the remaining explore count and keeps it; ClickDiscover uses it to choose between the
	/// free path and the diamond path.
	/// </summary>
	public void SetExploreTimes(byte time)
	{
		SpriteText stext = (SpriteText)GameObject.Find("DiscoverTime").GetComponent("SpriteText");
		stext.Text = time.ToString();
		mExploreTimes = time;
	}

	/// <summary>
	/// Builds rows from the explore list already in GameData, then asks the server for a fresh
	/// list.
	/// </summary>
	void RequestDiscoverList()
	{
		CreateDiscoverList();
		NetControl.instance.netbase.GetLbsAddrExploreList();
	}

	/// <summary>
	/// Re-arms mIsIntheDiscover so one row click is accepted. It builds rows from the server
	/// explore list, skipping ids missing from the address config, or from every configured address
	/// id if that list is empty. Keys must be unique, since Dictionary.Add throws on duplicates.
	/// </summary>
	void CreateDiscoverList()
	{
		mIsIntheDiscover = true;
		discoverLock = false;
		ExploreTimesList.Clear();
		
		bool rdmflag =true;
		Transform tempcom;
		if(GameData.instance.LBSAddrExploreList .Count > 0){
			foreach (PtIntKeyValueInfo item in GameData.instance.LBSAddrExploreList)
			{
				if(!PtLbsAddrInfoConfig.AddrInfoDict.ContainsKey(item.Key))continue;
				Discoverlist.AddItem(CreateDiscoverItem(rdmflag,item.Key,out tempcom));
				ExploreTimesList.Add(item.Key,tempcom);
				// Alternates rows between the two prefabs, starting with DiscoverDetail_Mover1.
				rdmflag=!rdmflag;
			}
		}else{
			foreach (int key in PtLbsAddrInfoConfig.AddrIDList)
			{
				Discoverlist.AddItem(CreateDiscoverItem(rdmflag,key,out tempcom));
				ExploreTimesList.Add(key,tempcom);
				rdmflag=!rdmflag;
			}
		}

	}

	/// <summary>
	/// Instantiates one row: default portrait at 86x86, a button calling ClickDiscover with the
	/// address id in data, the city name, and a level text of "0". The "DiscoverDetail" child is
	/// returned through explore_times for ExploreTimesList.
	/// </summary>
	UIListItemContainer CreateDiscoverItem(bool colorflag , int id , out Transform explore_times)
	{
		UIListItemContainer item;
		GameObject temp = (GameObject)Instantiate(colorflag? discoveritem1:discoveritem2);
		item = temp.GetComponent<UIListItemContainer>();
		Transform[] ItemTFList = temp.GetComponentsInChildren<Transform>();
		SimpleSprite siImage = FindDiscoverPart(ItemTFList, "DiscoverDetai_PlayerImage" ).GetComponent<SimpleSprite>();
		siImage.SetTexture(Default_Girl_Iamge);
		siImage.Setup(86f,86f,new Vector2(Default_Girl_Iamge.width,Default_Girl_Iamge.height),new Vector2(Default_Girl_Iamge.width,Default_Girl_Iamge.height));
		UIButton button = FindDiscoverPart(ItemTFList, "DiscoverDetaiDiscoveBtn").GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "ClickDiscover";
		button.Text = DogsGameDefines.DiscoverTitile;
		String cityname = PtLbsAddrInfoConfig.GetLBSCityName(id);
		SpriteText spritetext = FindDiscoverPart(ItemTFList , "DiscoverPlaceName").GetComponent<SpriteText>();
		spritetext.Text = cityname;
		explore_times =FindDiscoverPart(ItemTFList , "DiscoverDetail");
		button.data = id;
		SpriteText levelstext = FindDiscoverPart(ItemTFList , "DiscoverLordLevel").GetComponent<SpriteText>();
		levelstext.text = "0";
		return item;
	}

	/// <summary>
	/// Returns the first transform with this exact name, or null.
	/// </summary>
	Transform FindDiscoverPart(Transform[] componentlist , string name)
	{
		foreach (Transform item in componentlist)
		{
			if(item.name == name)
			{
				return item;
			}
		}
		return null;
	}

	/// <summary>
	/// Accepts only the first click after CreateDiscoverList, and always starts on the free path.
	/// With no explore times left it calls the diamond cost request with an empty string; otherwise
	/// it goes straight to the chest.
	/// </summary>
	public void ClickDiscover(IUIObject obj)
	{
		useMoneyDiscover = false;
		if(mIsIntheDiscover )
		{
			mIsIntheDiscover = false;
			mCurrentDiscoverID = (int)((IEZDragDrop)obj).Data;
			if(mExploreTimes <= 0)
			{
				GetCostDiamondLbsAddrExplorePara(mCurrentDiscoverID,newGameMain.instance.selectDogManager.dog_id ,string.Empty);
			}
			else
			{
				instance.DiscoverWinBonus();
			}
		}
	}

	/// <summary>
	/// Closes the list window, shows the protect window, spawns the chest and wires its ChestButton
	/// to OpenGoldenBox, then enters GetChest_State.
	/// </summary>
	public void DiscoverWinBonus()
	{
		IsPlayAnimForBox = false;
		ExploreTimesList.Clear();
		UIL2TypeWindow.instance.L2WindowClose();
	  	ProtectWindowShow(true);
		UIManager.instance.blockInput = false;
		goldenbox = HelperTool.NewGameObject("01_GameObject/Object/Tool/scene_common_chest");
		UIButton button = HelperTool.FindChildGameObject(goldenbox,"ChestButton").GetComponent<UIButton>();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "OpenGoldenBox";
		ChangeShowState(SHOW_STATE.Discorver_State);
		ChangeDiscoverState(DISCOVER_STATE.GetChest_State);
	}

	/// <summary>
	/// IsPlayAnimForBox makes repeated taps send only one explore request. The last argument is 1
	/// when useMoneyDiscover is set and 0 otherwise. ExitDiscover clears the flag and destroys the
	/// chest.
	/// </summary>
	public void OpenGoldenBox(UIButton obj)
	{
		if(IsPlayAnimForBox == true )
		{
			return ;
		}
		IsPlayAnimForBox = true;
		if(!useMoneyDiscover){
			NetControl.instance.netbase.LbsAddrExplore(mCurrentDiscoverID,newGameMain.instance.selectDogManager.dog_id ,0);
		}else{
			NetControl.instance.netbase.LbsAddrExplore(mCurrentDiscoverID,newGameMain.instance.selectDogManager.dog_id ,1);
		}
		ChangeDiscoverState(DISCOVER_STATE.Empty_State);
		ChangeShowState(SHOW_STATE.Empty_State);
	}
	
	public void ExitDiscover()
	{
		IsPlayAnimForBox = false;
		ProtectWindowShow(false);
		Destroy(goldenbox);
	}

	public void ExchangeDetailCloseClick(IUIObject btn)
	{
		CloseExchangeDetailFuction();
	}

	/// <summary>
	/// Clears the rows and their lookup, hides the list window and resets both state machines to
	/// empty.
	/// </summary>
	public void DiscoverDetailCloseClick(IUIObject btn)
	{
		ExploreTimesList.Clear();
		Discoverlist.ClearList(true);
		DiscoverDetailWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		cur_showname = string.Empty;
		ChangeDiscoverState(DISCOVER_STATE.Empty_State);
		ChangeShowState(SHOW_STATE.Empty_State);
	}

	/// <summary>
	/// Dispatches on the clicked button's name. For "Walk Btn" the list is filled by
	/// WaiteDiscoverOpen 0.6 s later, after the level-2 window and states are set.
	/// </summary>
	public void OpenCloseExChangeAndDiscover(UIButton btn)
	{
		switch(btn.name)
		{
			case "ExChangeBtn":
				OpenExchangeDetailFucntion();
				if(TextureManager.instance!=null){
					TextureManager.instance.LoadTexture("Icon_CollectGoods Material");
					TextureManager.instance.LoadTexture("Icon_Goods Material");
				}
			break ;
			case "ExChangeIconBtn":
				ExchangeBarWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
			break;
			case "Walk Btn":
			{
				CheckUIFocus();
				StartCoroutine(WaiteDiscoverOpen());
				DiscoverSetUpL2();
				cur_showname = btn.name;
				ChangeShowState(SHOW_STATE.Discorver_State);
				ChangeDiscoverState(DISCOVER_STATE.DiscoverList_State);
			}
			break ;
		}
	}

	private IEnumerator WaiteDiscoverOpen()
	{
		yield return new WaitForSeconds(0.6f);
		RequestDiscoverList();
	}
	#endregion
	#region Practice
	/// <summary>
	/// Resets practice flags, creates the instruction list, wires the camera rotate buttons and
	/// caches the practice widgets and the row prefab.
	/// </summary>
	void LoadingCallDogWindowInit()
	{
		IsPractice = false;
		IsCreatePI = false;
		PracticeInstructList = new ArrayList();
		PIScrollList = GameObject.Find("PracticeScrollList").GetComponent<UIScrollList>();
		SetButtonMedthod("CameraRota Window","CameraTurnLeftBtn","CameraTurnLeftBtnClick");
		SetButtonMedthod("CameraRota Window","CameraTurnRightBtn","CameraTurnRightBtnClick");
		mFoodForPractice = GameObject.Find("FoodForPracticeBt");
		CallDogDogsEnergyBar = GameObject.Find("CallDogsEnergyBar").GetComponent<SpriteText>();
		CameraRotaWindow = FindPanel("CameraRota Window");
		PraticeItem = Resources.Load("New Prefab/dogsaction/PraticeItem");
	}
	
	/// <summary>
	/// UnityEngine.Random.Range with ints excludes the max, so i is 1 or 2. The whistle is created
	/// only once, so the first choice is kept for later calls.
	/// </summary>
	public void DogsPractice()
	{
		int i  = UnityEngine.Random.Range( 1 , 3);
			if (mWhistling == null) {
				mWhistling = HelperTool.NewGameObject ("01_Sound/Scene/UI/prefab/whistling" + i);
			}
			mWhistling.audio.Play ();
		CheckUIFocus();
		IsPractice = false;
		ShowHideAllWindow(false);
		// While tutorial task 1012 is unfinished, the camera mode window stays hidden; while 1001
		// or 1012 is unfinished, the return button is not shown.
		if(!UITutorial.instance.CheckCurTaskAndUnFinished(1012))
		{
			CameraModeWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		}
		if(!UITutorial.instance.CheckCurTaskAndUnFinished(1001)&&!UITutorial.instance.CheckCurTaskAndUnFinished(1012))
		{
			ShowHideChangeStateBtn(true,PracticeReturnBtn);
		}
		game_state = GAME_STATE.Practice_State;
		ChangeShowState(SHOW_STATE.DogCome_State);
		newGameMain.instance.selectDogManager.canTouch = true;
	}
	
	public void ShowPracticeBt(bool flag)
	{
		if(!UITutorial.instance.CheckCurTaskAndUnFinished(1001)&&!UITutorial.instance.CheckCurTaskAndUnFinished(1012))
		{
			ShowHideChangeStateBtn(flag,PracticeReturnBtn);
		}
	}
	
	/// <summary>
	/// Enters the call-dog state, sends CallDog for the selected dog, shows the camera and
	/// attribute windows, starts touch tracking and builds the motion list.
	/// </summary>
	public override void PracticeMode()
	{
		ChangeShowState(SHOW_STATE.CallDog_State);
		NetControl.instance.netbase.CallDog(newGameMain.instance.selectDogManager.dog_id );
		IsPractice = true;
		ShowHideCameraRotaWindow(true);
		ShowHideCallDogAttributeSignWindow(true);
		DogBeenTouchStartCal();
		ShowMotionListUI();
	}
	
	/// <summary>
	/// Shows the return button only while in CallDog_State.
	/// </summary>
	public void PracticeCheckFrist()
	{
		if(cur_showstate == SHOW_STATE.CallDog_State)
			ShowHideChangeStateBtn(true,PracticeReturnBtn);
	}
	
	public void ShowMotionListUI()
	{
		// Started by name as a coroutine, so rows are added over several frames.
		StartCoroutine("CreatePracticeInstructItem");
		ShowHidePracticeWindow(true);
		TextureManager.instance.LoadTexture("Icon_Train material");
	}

	/// <summary>
	/// Adds a fixed "standtouch" row whose button Data is Int16 0, then one PraticeItem row per
	/// motion of the selected dog. It yields a frame after each row.
	/// </summary>
	private IEnumerator CreatePracticeInstructItem()
	{
		IsPlayingMotion = false;
		UIButton button = null ;
		SpriteText rateText = null ;
		string actionname = null ;
		
		go = HelperTool.NewGameObject("New Prefab/dogsaction/Style_standtouch");
		Transform[] ItemTFList = go.GetComponentsInChildren<Transform>();
		UIListItemContainer li = go.GetComponent<UIListItemContainer>();
		li.Text = DogsGameDefines.DogsPraiticeFirstAction_ShowText;
		
		button = GetPracticeMotionByName(ItemTFList,"MotionBt").GetComponent<UIButton>();
		rateText = GetPracticeMotionByName(ItemTFList,"motionrate").GetComponent<SpriteText>();
		rateText.Text = string.Empty;
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "PIListClick";
		button.Data = (Int16)0;
		
		PIScrollList.AddItem(li);

		yield return 1;
		PtCntUserDogMotionList  motionList = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).MotionList;
		for(int i = 0 ; i < motionList.Count; i ++)
		{
			PtCntUserDogMotionInfo motion =(PtCntUserDogMotionInfo) motionList[i];
			actionname = PtDogMotionInfoConfig.GetSimpleMotionName (motion.MotionID);
			#region 都在Action里面随机
			switch(actionname)
			{
			case "idle":
				actionname = "standtouch";
				break;
			case "sit":
				actionname = "sittouch";
				break;
			case "liedown":
				actionname = "liedowntouch";
				break;
			case "Lplaydead":
				actionname = "Lplaydeadtouch";
				break ;
			case "Rplaydead":
				actionname = "Rplaydeadtouch";
				break;
			case "Lrollover":
				actionname = "Lrollovertouch";
				break;
			case "Rrollover":
				actionname = "Rrollovertouch";
				break ;
			case "standhowl":
				actionname = "stand_howl"; 
				break;
			}
			#endregion

            // Each motion row is filled by UIPraticeItem.SetRefresh from the motion record.
            go = (GameObject)Instantiate(PraticeItem);
			go.GetComponent<UIPraticeItem>().SetRefresh(motion);
			li = go.GetComponent<UIListItemContainer>();
			PIScrollList.AddItem(li);
			yield return 1;
		}
	}
	
	/// <summary>
	/// Returns the first child with the given name, or null.
	/// </summary>
	Transform GetPracticeMotionByName(Transform[] itempart , string name)
	{
		for(int i = 0;i<itempart.Length ;i++)
		{
			if(itempart[i].name == name) return itempart[i];
		}
		return null;
	}
	
	/// <summary>
	/// Shows the server error text only while the target show state is CallDog_State.
	/// </summary>
	public void MotionFail( string err)
	{
		if(change_showstate == SHOW_STATE.CallDog_State)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(err));
		}
	}
	
	/// <summary>
	/// Refreshes energy, then sets the selected motion's rate text from mCurrentSkillExp plus
	/// addedSkillExp, e.g. 40 + 5 gives 45, at that motion's level. Exp and maturity drops are
	/// shown only when the rate text and motion list exist.
	/// </summary>
	public void UpdateMotionSkillInfo(int addedSkillExp , int awardmaturity , int awardexp)
	{
		UpdateDogsEnergyText();

		SpriteText skillText = null;
		GameObject Go =null;
		int modifySkillExp = mCurrentSkillExp+addedSkillExp;
		Go = HelperTool.FindChildGameObject(mCurrentSelectedMotion, "motionrate");
		if(Go != null)
		{
			skillText = Go.GetComponent<SpriteText>();
		}
		if(skillText != null)
		{
			PtCntUserDogInfo dog = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
			PtCntUserDogMotionList list = dog.MotionList;
			if(list != null)
			{
				foreach (PtCntUserDogMotionInfo item in list)
				{
					if(item.MotionID == mCurrentClickMotionID)
					{
						byte skilllevel = item.Level;
						skillText.Text = DogsActionInfo.GetSkillPercentText(DogsActionInfo.GetSkillPercent(modifySkillExp ,item.Level,item.MotionID) , skilllevel);
					}
				}
				GetDropManager.instance.CreateExpForDog(newGameMain.instance.selectPetControl, awardexp, "drop_exp_normal");
				GetDropManager.instance.Drop2DMaturity(newGameMain.instance.selectPetControl, awardmaturity, "drop_maturity_dogtouch");
			}
		}
	}
	#endregion
}
