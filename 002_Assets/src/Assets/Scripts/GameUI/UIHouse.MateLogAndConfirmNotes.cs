/*
 * Builds and pages the mate log rows in the house message list, and drives the confirm dialogs
 * that ask the player before spending diamonds, gold or goods. Mate rows come from
 * ClientMessageManager's Mate_Message in blocks of up to ten, with prev/next page rows around
 * them, and more log pages are requested from the server as the list nears its bottom. Most
 * actions are split in two: a prompt method stores its arguments in UIHouse fields and queues a
 * UINoteWindow, and a confirm callback with no parameters later reads those fields and sends the
 * request through NetControl. The connecting-wait methods share ConectFlag, NeedConnectWaiting and
 * ConnectProtectFlag to show and hide the waiting and protect panels.
 */
using UnityEngine;
using System;

public partial class UIHouse : UIBase
{
	#region AddMatefriend Message

	/// <summary>
	/// Appends up to num mate rows, starting at mate_index, to MessageScrollList. Only ids that
	/// exist in the manager's dictionary count toward num, so gaps are skipped. For example, with
	/// num 10, mate_index 5 and ids 7 and 9 missing, rows are built for 5, 6, 8 and 10 to 16, and
	/// mate_index ends at 17. addevent_color is flipped after every row so the page rows alternate
	/// with the log rows.
	/// </summary>
	private void CreateMateFunction(int num)
	{
		UIListItemContainer prev_next_page;
		
		
		
		// The previous-page row is added only before the first block of a page and only when there
		// is an earlier page to go back to.
		if(addmate_page_count == 0 && addmate_page.Count > 1)
		{
			prev_next_page = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
			
			HelperTool.FindChildTransform(prev_next_page.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = 
				DogsGameDefines.PRE_PAGE_TEXT;
			
			UIButton bu = HelperTool.FindChildTransform(prev_next_page.gameObject, "ChartMoverBG").GetComponent<UIButton>();
			
			bu.scriptWithMethodToInvoke = this;
			
			bu.methodToInvoke = "AddMatePrevNextPage";
			
			// -1 marks this row as previous-page for AddMatePrevNextPage; the next-page row below
			// uses -2.
			bu.Data = -1;
			
			MessageScrollList.AddItem(prev_next_page);

			addevent_color = !addevent_color;
		}

		// Counted before the loop, so from the third call onward the next-page row is appended
		// after the block.
		addmate_page_count++;


		
		for(int i = 0; i < num && mate_index <= ClientMessageManager.instance.Mate_Message.max_id; )
		{
			// Missing ids fall through: mate_index still advances, but i does not.
			if(!ClientMessageManager.instance.Mate_IsExistDictInfo(mate_index))
			{
			}
			else
			{
				protocol.PtCntUserGameLogInfo mes = ClientMessageManager.instance.Mate_Message.message_list[mate_index];
				
				UIListItemContainer new_item = CreateMateItem(mes);
				
				// The row is named after its log index, and MateList keys on the same index, so
				// each index maps to at most one stored row.
				new_item.name = mate_index.ToString();
				
				SetMoverBGColorHelper(new_item.gameObject, "AddFriendMoverBG", mate_index);
				
				MessageScrollList.AddItem(new_item);
				
				if(!MateList.ContainsKey(mate_index))
				{
					MateList.Add(mate_index, new_item);
				}
				
				addevent_color = !addevent_color;
				
				i++;
			}

			mate_index++;
		}
		
		// After two earlier blocks this third block ends the page with a next-page row, as long as
		// the log was not already passed by more than one id.
		if(addmate_page_count >= 3 && mate_index <= ClientMessageManager.instance.Mate_Message.max_id + 1)
		{
			// Both branches set the same next-page text. Only the prefab changes, chosen by
			// addevent_color so the row's background keeps the alternating pattern.
			if(addevent_color)
			{
				prev_next_page = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
				
				HelperTool.FindChildTransform(prev_next_page.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = 
					DogsGameDefines.NEXT_PAGE_TEXT;
			}
			else
			{
				prev_next_page = HelperTool.NewGameObject("New Prefab/Goods/HouseValue NextPage").GetComponent<UIListItemContainer>();
				
				HelperTool.FindChildTransform(prev_next_page.gameObject, "ChartText_1").GetComponent<SpriteText>().Text = 
					DogsGameDefines.NEXT_PAGE_TEXT;
			}

			UIButton bu = HelperTool.FindChildTransform(prev_next_page.gameObject, "ChartMoverBG").GetComponent<UIButton>();

			bu.scriptWithMethodToInvoke = this;
			
			bu.methodToInvoke = "AddMatePrevNextPage";
			
			bu.Data = -2;
			
			MessageScrollList.AddItem(prev_next_page);

			addevent_color = !addevent_color;
		}
	}
	
	/// <summary>
	/// Builds one row for a log entry and returns its container. An unanswered proposal
	/// (FriendAudited 0) gets the proposal prefab with agree and refuse buttons. Every other entry
	/// is a copy of Message_BG_L1. The row is kept in the shared field go, which is overwritten on
	/// every call.
	/// </summary>
	private UIListItemContainer CreateMateItem(protocol.PtCntUserGameLogInfo log_info)
	{
		Debuger.Log("!!!!" + log_info.CommentID);
		UnityEngine.Debug.Log("friendaudited" + log_info.FriendAudited);
		if(log_info.LogContext == protocol.EnumGameLogContext.EGLC_MakeProposal && log_info.FriendAudited == 0)
		{
			go = HelperTool.NewGameObject("New Prefab/Goods/Message_Proposal");
			
			HelperTool.FindChildGameObject(go, "MsgProposalYesBtnTxt").GetComponent<SpriteText>().text = DogsGameDefines.Agree_Btn_Show_Text;
			
			HelperTool.FindChildGameObject(go, "MsgProposalNoBtnTxt").GetComponent<SpriteText>().text = DogsGameDefines.RefuseBtn_Show_Text;
			
			UIButton refuse_btn = HelperTool.FindChildGameObject(go, "MsgProposalNoBtn").GetComponent<UIButton>();
			
			refuse_btn.scriptWithMethodToInvoke = this;
			
			refuse_btn.methodToInvoke = "RefuseProposalRequest";
			
			// Both buttons carry the same "CommentMsg|RelatedUserID" string, which the agree and
			// refuse handlers split on '|'.
			string temp_data = log_info.CommentMsg + '|' + log_info.RelatedUserID;
			
			refuse_btn.data = temp_data;
			
			UIButton agree_btn = HelperTool.FindChildGameObject(go, "MsgProposalYesBtn").GetComponent<UIButton>();
			
			agree_btn.scriptWithMethodToInvoke = this;
			
			agree_btn.methodToInvoke = "AgreeProposalRequest";
			
			agree_btn.data = temp_data;
		}
		else
		{
			go = (GameObject)GameObject.Instantiate(Message_BG_L1);
		}
		
		UIListItemContainer one_item_cotainer = go.GetComponent<UIListItemContainer>();
		
		SimpleSprite headShotPic = HelperTool.FindChildGameObject(go, "Message_PlayerImage").GetComponent<SimpleSprite>();
		
		// Gender 1 picks the boy picture and any other value picks the girl picture. Setup always
		// takes the girl texture's size, so both pictures are shown at 92 by 92.
		headShotPic.SetTexture(log_info.RelatedGender == 1 ? Default_Boy_Image :  Default_Girl_Iamge);
		
		headShotPic.Setup(92,92, new Vector2(Default_Girl_Iamge.width,Default_Girl_Iamge.height), 
			new Vector2(Default_Girl_Iamge.width, Default_Girl_Iamge.height));
		
		SpriteText mes_time = HelperTool.FindChildGameObject(go, "Message_Time").GetComponent<SpriteText>();
		
		mes_time.Text = DataAnalysis.GetMessageTime(log_info.LogTime);
		
		SpriteText mes_level = HelperTool.FindChildGameObject(go, "Message_BG_L1_Text").GetComponent<SpriteText>();
		
		mes_level.Text = log_info.RelatedLevel.ToString();
		
		SpriteText mes_text = HelperTool.FindChildGameObject(go, "Message_Text").GetComponent<SpriteText>();
		
		UIButton bu = HelperTool.FindChildGameObject(go, "Message_BG_L1_Level").GetComponent<UIButton>();

		bu.scriptWithMethodToInvoke = this;
		
		bu.methodToInvoke = "ViewRoleInfoClick";
		
		// The level button opens the role info of the related user; its name is set to
		// MessageDetailWindow.panelName.
		bu.Data = log_info.RelatedUserID;

		bu.name = MessageDetailWindow.panelName;
		
		
		// Each context fills a template with LogParam. Only the exchange case uses RelatedRoleName
		// instead. A context that is not listed keeps the prefab's default text.
		switch(log_info.LogContext)
		{
		case protocol.EnumGameLogContext.EGLC_MakeProposal:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Proposal, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_PassProposal:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_PassProposal, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_RejectProposal:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_RejectProposal, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_BeBreakMarriaged:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_BeBreakMarriaged, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_BreakMarriage:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_BreakMarriage, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_Copulation:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Copulation, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_BeCopulated:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_BeCopulated, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_TakeCared:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_TakeCared, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_Abortion:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Abortion, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_MateAbortion:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_MateAbortion, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_BirthChild:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_BirthChild, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_MateBirthChild:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_MateBirthChild, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_TakeInBabyDog:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.Message_TakeDog, log_info.LogParam);
		}
			break;
		case protocol.EnumGameLogContext.EGLC_ExchangeBabyDog:
		{
			mes_text.Text = DataAnalysis.GetMessageText(DogsGameDefines.Message_ExchangeDog, log_info.RelatedRoleName);
		}
			break;
		}
		
		return one_item_cotainer;
	}
	
	/// <summary>
	/// Closes the L2 window, then splits the button's data on '|' and sends the audit with result
	/// code 1. RefuseProposalRequest sends the same fields with code 2. int.Parse throws if a field
	/// is not numeric.
	/// </summary>
	public void AgreeProposalRequest(UIButton button)
	{
		UIL2TypeWindow.instance.L2WindowClose();

		string[] data = button.data.ToString().Split('|');

		NetControl.instance.netbase.AuditMakeProposal(int.Parse(data[0]), int.Parse(data[2]), int.Parse(data[1]), 1);
	}
	
	public void RefuseProposalRequest(UIButton button)
	{
		UIL2TypeWindow.instance.L2WindowClose();

		string[] data = button.data.ToString().Split('|');
		
		NetControl.instance.netbase.AuditMakeProposal(int.Parse(data[0]), int.Parse(data[2]), int.Parse(data[1]), 2);
	}
	
	#endregion
	
	/// <summary>
	/// Called while the message list scrolls. It adds more rows and asks the server for the next
	/// log page of the active tab once the view is close to the end.
	/// </summary>
	private void DynamicLoadMessageItem()
	{
		// A list shorter than MESSAGE_LOAD_COUNT is not topped up here.
		if(MessageScrollList.Count < DogsGameDefines.MESSAGE_LOAD_COUNT)
		{
			return;
		}
		
		// Count times the unscrolled fraction estimates how many rows remain below the view. With
		// 40 rows at ScrollPosition 0.9 that gives 4, which is under 6, so loading goes on. At 0.8
		// it gives 8 and the method returns.
		bool is_down_dest = MessageScrollList.Count * (1 - MessageScrollList.ScrollPosition) < 6 ? true : false;
		
		if(!is_down_dest)
		{
			return;
		}
		
		switch(message_state)
		{
		case MESSAGE_STATE.Message:
		{
			CreateMessageFunction();
			if(is_down_dest)
			{
				ClientMessageManager.instance.MessageApplyToServer(protocol.EnumGameLogType.EGLT_CommentMe);
			}
		}
			break;
		case MESSAGE_STATE.Event:
		{
			// The paged tabs add a local block of ten only while fewer than three blocks are on
			// the page and unshown ids remain. The server request is still sent either way.
			if(addevent_page_count < 3 && event_index <= ClientMessageManager.instance.Event_Message.max_id)
			{
				CreateEventFunction(10);
			}

			if(is_down_dest)
			{
				ClientMessageManager.instance.MessageApplyToServer(protocol.EnumGameLogType.EGLT_Event);
			}
		}
			break;
		case MESSAGE_STATE.Record:
		{
			CreateRecordFunction();
			if(is_down_dest)
			{
				ClientMessageManager.instance.MessageApplyToServer(protocol.EnumGameLogType.EGLT_SelfRec);
			}
		}
			break;
		case MESSAGE_STATE.Consume:
		{
			if(addconsume_page_count < 3 && consume_index <= ClientMessageManager.instance.Consume_Message.max_id)
			{
				CreateConsumeFunction(10);
			}

			if(is_down_dest)
			{
				ClientMessageManager.instance.MessageApplyToServer(protocol.EnumGameLogType.EGLT_Expense);
			}
		}
			break;
		case MESSAGE_STATE.Mate:
		{
			if(addmate_page_count < 3 && mate_index <= ClientMessageManager.instance.Mate_Message.max_id)
			{
				CreateMateFunction(10);
			}
			
			if(is_down_dest)
			{
				ClientMessageManager.instance.MessageApplyToServer(protocol.EnumGameLogType.EGLT_RelationShip);
			}
		}
			break;
		case MESSAGE_STATE.Steal:
		{
			if(addsteal_page_count < 3 && stole_index <= ClientMessageManager.instance.Steal_Message.max_id)
			{
				CreateStealFunction(10);
			}
			
			if(is_down_dest)
			{
				ClientMessageManager.instance.MessageApplyToServer(protocol.EnumGameLogType.EGLT_Event);
			}
		}
			break;
		}
	}
	
	/// <summary>
	/// Used for row striping: an even index switches a state-0 background to state 1, and an odd
	/// index keeps the prefab state. For example, index 4 is toggled and index 5 is left as it is.
	/// Disabling the control stops the background from reacting to touches.
	/// </summary>
	private void SetMoverBGColorHelper(GameObject parent, string name, int index)
	{
		UIStateToggleBtn mover_bg = HelperTool.FindChildGameObject(parent, name).GetComponent<UIStateToggleBtn>();
		
		if(index % 2 == 0  && mover_bg.StateNum == 0)
		{
			mover_bg.ToggleState();
		}
		
		mover_bg.controlIsEnabled = false;		
	}
	
	/// <summary>
	/// Toggles the background only when color is false, then disables the control.
	/// </summary>
	private void SetMoverBGColorHelper(GameObject parent, string name, bool color)
	{
		UIStateToggleBtn mover_bg = HelperTool.FindChildGameObject(parent, name).GetComponent<UIStateToggleBtn>();
		
		if(!color)
		{
			mover_bg.ToggleState();
		}
		
		mover_bg.controlIsEnabled = false;
	}
	
	#region dogitem interact
	/// <summary>
	/// The confirm delegate takes no parameters, so the three ids are kept in note_ fields until
	/// CostDiamondToEnergyAction_DogInteract reads them.
	/// </summary>
	public void GetCostDiamondDogIteractPara(int myuserdogid, int visiteduserid, int visiteduserdogid, string note)
	{
		note_dogid = myuserdogid;
		note_visiteusrid = visiteduserid;
		note_visitedogid = visiteduserdogid;
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 = note;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		new_window.UINoteWindowComFirmDele = CostDiamondToEnergyAction_DogInteract;
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
	}
	
	void CostDiamondToEnergyAction_DogInteract()
	{
		// The last argument 1 is passed when the player confirms the diamond cost.
		NetControl.instance.netbase.DogInteractive(note_dogid, note_visiteusrid, note_visitedogid, 1);
	}
	#endregion
	
	#region LbsAddr Explore
	public void GetCostDiamondLbsAddrExplorePara(int lbsAddrID, int userdogid, string note)
	{
		CheckEnergyFailShow_LbsAddrExplore(note);
	}
	
	private void CheckEnergyFailShow_LbsAddrExplore(string note)
	{
		UINoteWindow new_window = new UINoteWindow();
		// Puts the number of diamonds needed in place of "xx" in the first line of the note.
		new_window.note1 = DogsGameDefines.DISCOVER_TAKE_MONEY_1.Replace("xx", DogsGameDefines.Discorver_Need_Diamond_Num.ToString());
		new_window.note2 = DogsGameDefines.DISCOVER_TAKE_MONEY_2;
		new_window.UINoteWindowComFirmDele = CostDiamondToEnergyAction_LbsAddrExplore;
		new_window.UINoteWindowCancelDele = CancelCostDiamondToEnergyAction_LbsAddrExplore;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
	}
	
	/// <summary>
	/// Counts the goods with ID 99007 in the bag. If several entries match, the last one wins. Too
	/// few shows the not-enough message; otherwise useMoneyDiscover is set before DiscoverWinBonus
	/// runs.
	/// </summary>
	void CostDiamondToEnergyAction_LbsAddrExplore()
	{
		int have_diamond = 0;
		foreach(protocol.PtCntUserGoodsInfo userbag_goods in GameData.instance.RoleInfo.GoodsBag)
		{
			if(userbag_goods.GoodsID == 99007)
			{
				have_diamond = userbag_goods.Num;
			}
		}
		if(have_diamond < DogsGameDefines.Discorver_Need_Diamond_Num)
		{
			ExceptionWindowShow(DogsGameDefines.HAVENOT_ENOUGH_JEWEL, true);
			// Set here and on cancel, so every path through the dialog except the successful one
			// sets mIsIntheDiscover back to true.
			mIsIntheDiscover = true;
		}
		else
		{
			useMoneyDiscover = true;
			UIHouse.instance.DiscoverWinBonus();
			
		}
	}
	
	void CancelCostDiamondToEnergyAction_LbsAddrExplore()
	{
		mIsIntheDiscover = true;
	}
	#endregion
	


	public void TrumpetNumEmpty()
	{
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 = DogsGameDefines.Trunpet_Run_Out_Note;
		new_window.UINoteWindowComFirmDele = CostDiamondToEnergyAction_TrumpetNumEmpty;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
	}
	
	/// <summary>
	/// Closes the L2 window, returns map_btn to state 0 if it is in state 1, runs
	/// Map_Care_Function, and then selects the other-shop tab.
	/// </summary>
	void CostDiamondToEnergyAction_TrumpetNumEmpty()
	{
		UIL2TypeWindow.instance.L2WindowClose();
		
		if(map_btn.StateNum == 1)
		{
			map_btn.ToggleState();
		}
		
		Map_Care_Function();
		
		// Writing false and then true makes the value go through a change even when the button was
		// already set.
		shopother_rb.Value = false;
		
		shopother_rb.Value = true;
	}
	
	void CostDiamondToEnergyAction_LogOutFunctionComfirm()
	{
		newGameMain.instance.GameReStartForLOG_OUT();
	}
	
	void LogoutFuctionComfirm()
	{
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 = DogsGameDefines.LOG_OUT_COMFIRM_NOTE;
		new_window.UINoteWindowComFirmDele = CostDiamondToEnergyAction_LogOutFunctionComfirm;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
	}
	
	/// <summary>
	/// Unsubscribes itself after every result, so each subscription made in FurniInterUseCash
	/// handles exactly one result. The energy text is refreshed only on success.
	/// </summary>
	void UseDogRestoreGoodsResultHandle(bool result)
	{
		if(result)
        {
	        UpdateDogsEnergyText();
        }
		
		NetBehavior.UseDogRestoreGoodsResultEvent -= UseDogRestoreGoodsResultHandle;
	}
	
	/// <summary>
	/// If the bag holds goods 1009, it is used and the result handler is attached, and no dialog is
	/// shown. Otherwise the note offers CostDiamondToGetBones.
	/// </summary>
	public void FurniInterUseCash()
	{
		foreach(protocol.PtCntUserGoodsInfo item in GameData.instance.RoleInfo.GoodsBag)
		{
			if(item.GoodsID == 1009)
			{
				// The handler is attached after the use request is sent; it detaches itself when
				// the result comes in.
				UseORBuyGoodsByID.UseGoodsByID(1009, DogsGameDefines.EnegryNotEnough_UseEngryBottle);
				
				NetBehavior.UseDogRestoreGoodsResultEvent += UseDogRestoreGoodsResultHandle;
				
				return;
			}
		}
		
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 = DogsGameDefines.Energy_NOT_Encough_INFO;
		new_window.UINoteWindowComFirmDele = CostDiamondToGetBones;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
	}
	
	
	public void CompulationUseCash()
	{
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 = DogsGameDefines.Compulation_NOT_Encough_INFO;
		new_window.UINoteWindowComFirmDele = CostDiamomdCompulation;
		new_window.UINoteWindowCancelDele = CostDiamondCompulationCancle;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
	}
	
	/// <summary>
	/// isUsedDiamond is set before RunMakeDogState runs.
	/// </summary>
	private void CostDiamomdCompulation()
	{
		isUsedDiamond = true;
		
		RunMakeDogState();
	}
	
	void CostDiamondCompulationCancle()
	{
		HideFriendProgress();
	}
	
	void CostDiamondToGetBones()
	{
		// Buys for the currently selected dog; 10 and the empty string are passed as given.
		NetControl.instance.netbase.BuyDogBones(newGameMain.instance.selectDogManager.dog_id, 10, string.Empty);
	}
	
	
	public void StreetEventUseCash()
	{
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 = DogsGameDefines.Energy_NOT_Encough_INFO;
		new_window.UINoteWindowComFirmDele = CostDiamondToGetBones;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
	}
	
	private void CostDiamondToFinishStreetEvent()
	{
		StreetBehaviourManager.instance.TriggerStreetEventUseCash();
	}
	
	/// <summary>
	/// Looks up the goods entry, appends its UnlockNeedCash to the note, and stores the id for the
	/// confirm callback. AllType_GetDictInfo must return an entry for id, or reading UnlockNeedCash
	/// fails.
	/// </summary>
	void UNLockShopItemComfirm(int id)
	{
		GoodsManager.DataItem goods_info = GoodsManager.instance.AllType_GetDictInfo(id);
		
		string cost_num = goods_info.UnlockNeedCash.ToString();
		
		unlockitemid = id;
		
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 = DogsGameDefines.UnlockGoods_INFO + cost_num;
		new_window.UINoteWindowComFirmDele = CostDiamondToEnergyAction_UnLockShopItem;
		new_window.IsDiamondIconShow = true;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
	}
	
	void CostDiamondToEnergyAction_UnLockShopItem()
	{
        // The unlock request is sent only if CheckUnLockAcoount accepts the stored id.
        if (MyExceptionManager.instance.CheckUnLockAcoount(unlockitemid))
        {
            NetControl.instance.netbase.UnlockBuyGoods(unlockitemid);
        }
	}
	
	/// <summary>
	/// Prices the speed-up from the minutes left until collect_furni_time. If the bag has fewer
	/// goods 99007 than the cost, a message is shown and no dialog is queued. A collect time
	/// already in the past gives negative minutes, which go to DataAnalysisFurniSpeedUp as they
	/// are.
	/// </summary>
	public void FurniProduceSpeedUpNote(int furni_itemid, string furni_unique, System.DateTime collect_furni_time)
	{
		TimeSpan time = new TimeSpan();
		
		time = collect_furni_time - GameTimeManager.instance.Local_Time;
		
		// Stored before the affordability check, so it changes even when no dialog follows.
		costdiamond_intpara1 = furni_itemid;
		
		frunispeedup_cost = DataAnalysis.DataAnalysisFurniSpeedUp(time.TotalMinutes);
		
		int have_diamond = 0;
		
		foreach(protocol.PtCntUserGoodsInfo userbag_goods in GameData.instance.RoleInfo.GoodsBag)
		{
			if(userbag_goods.GoodsID == 99007)
			{
				have_diamond = userbag_goods.Num;
			}
		}
		if(have_diamond < frunispeedup_cost)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.HAVENOT_ENOUGH_JEWEL);
		}
		else
		{
			costdiamond_strpara1 = furni_unique;
			
			UINoteWindow new_window = new UINoteWindow();
			new_window.note1 = DogsGameDefines.CollectFurniCoinImeidially_INFO.Replace("xx", frunispeedup_cost.ToString());
			new_window.UINoteWindowComFirmDele = CostDiamondToEnergyAction_FurniSpeedUp;
			new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
			UINoteWindow.instance.AddOneShowToNoteList(new_window);
		}
	}
	
	/// <summary>
	/// Allows at most one speed-up per minute, measured from Tool_Limit_Time. If the last use was
	/// at 10:00:30 and it is now 10:01:10, only 0.67 minutes have passed, so the limit message is
	/// shown and nothing is sent.
	/// </summary>
	void CostDiamondToEnergyAction_FurniSpeedUp()
	{
		if(instance != null)
		{
			if((GameTimeManager.instance.Local_Time - instance.Tool_Limit_Time).TotalMinutes >= 1)
			{
				instance.Tool_Limit_Time = GameTimeManager.instance.Local_Time;
				
				FurniControlManager.instance.DogDigGoldAfterIngoreFurniWaitime();
			}
			else
			{
				instance.ExceptionWindowShow(DogsGameDefines.TOOL_USE_LIMIT, true);
			}
		}
	}
	
	
	public void ExchangeNowComfirmNote(int target_id, int needdiamond)
	{
        // No second note is queued while IsCostDiamondNoteShow is true, and the stored item and
        // cost are left unchanged.
        if (IsCostDiamondNoteShow)
        {
            return;
        }
            
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 = DogsGameDefines.ExchangeIMedially_INFO + needdiamond;
		new_window.UINoteWindowComFirmDele = CostDiamondToEnergyAction_ComfirmExchangeNow;
		new_window.IsDiamondIconShow = true;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
		
		exchagenow_itemid = target_id;
		
		exchangenow_cost = needdiamond;
	}
	
	void CostDiamondToEnergyAction_ComfirmExchangeNow()
	{
		ExchangeTOServerFunction(exchagenow_itemid, exchangenow_cost);
	}
	
	
	/// <summary>
	/// Keeps the repair cost and currency flag for the confirm callback. isgold shows the gold
	/// icon; otherwise the diamond icon is shown. The cost is appended to the text that is passed
	/// in.
	/// </summary>
	void PromptGoodsOutOfDate(string OutOfDate_Info, int RepairCost, bool isgold, int SellPrice)
	{
		costdiamond_intpara1 = RepairCost;
		
		costdiamond_boolpara1 = isgold;
		
		UINoteWindow new_window = new UINoteWindow();
		
		new_window.UINoteWindowComFirmDele = CostDiamondToEnergyAction_OutOfDateFunction;
		
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		
		if(!isgold)
		{
			new_window.IsDiamondIconShow = true;
		}
		else
		{
			new_window.IsGoldenShow = true;
		}
		
		new_window.note1 = OutOfDate_Info + RepairCost;
		
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
	}
	
	/// <summary>
	/// Checks the currency picked when the prompt was made: Gold when costdiamond_boolpara1 is
	/// true, account Cash otherwise. The renewal is sent only if that balance covers
	/// costdiamond_intpara1.
	/// </summary>
	void CostDiamondToEnergyAction_OutOfDateFunction()
	{
		if(costdiamond_boolpara1 && GameData.instance.RoleInfo.Gold < costdiamond_intpara1)
		{
			ExceptionWindowShow(DogsGameDefines.BuyDogNoMoney_INFO, true);
			
			return;
		}

		if(!costdiamond_boolpara1 && GameData.instance.AccountInfo.Cash < costdiamond_intpara1)
		{
			ExceptionWindowShow(DogsGameDefines.BuyDogNoDiamond_INFO, true);
			
			return;
		}
		
		// OutOfDateGoodID and OutOfDateUnique are not set by PromptGoodsOutOfDate, so they must
		// already hold the expired goods when the player confirms.
		NetControl.instance.netbase.RenewGoods(OutOfDateGoodID, OutOfDateUnique);
	}
	
	void AddFriendFunction(string rolename, int id)
	{
		Debuger.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!-----------------------------!!!!!");
		
		// The name is wrapped between MESSAGE_TEST_COLOR and the string form of a brown Color. The
		// note text starts with the same Color string, so the name stands out from the rest of the
		// notice.
		string colored_rolename = DogsGameDefines.MESSAGE_TEST_COLOR + rolename + new Color(0.35686275f, 0.13725491f, 0.09803922f);
		
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 = new Color(0.35686275f, 0.13725491f, 0.09803922f) + DogsGameDefines.ADD_FRIEND_NOTICE.Replace("XX", colored_rolename);
		new_window.UINoteWindowComFirmDele = CostDiamondToEnergyAction_AddFriendFunction;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window); 
		
		// Stored after the note is queued; CostDiamondToEnergyAction_AddFriendFunction reads it
		// when the player confirms.
		addfreindnoteid = id;
	}

	public void AddFriendBtnFunction(UIButton btn)
	{
		AddFriendFunction(GameData.instance.VisitUserRoleInfo.RoleName, GameData.instance.VisitUserRoleInfo.UserID);
	}
	
	/// <summary>
	/// Refuses, with the MARRY_STATE_LOCK message, to delete a friend who is the mate of any of the
	/// player's dogs. Otherwise it stores the id and asks for confirmation.
	/// </summary>
	void FriendAddDeleteFunction(string rolename, int id)
	{
		foreach(protocol.PtCntUserDogInfo dog_info in GameData.instance.RoleInfo.DogList)
		{
			if(dog_info.MateUserID == id)
			{
				ExceptionWindowShow(DogsGameDefines.MARRY_STATE_LOCK, true);
				return;
			}
		}
		
		deletefreindnoteid = id;
		
		string colored_rolename = DogsGameDefines.MESSAGE_TEST_COLOR + rolename + new Color(0.35686275f, 0.13725491f, 0.09803922f);
		
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 =  new Color(0.35686275f, 0.13725491f, 0.09803922f) + DogsGameDefines.DELETE_FRIEND_NOTICE.Replace("XX", colored_rolename);
		new_window.UINoteWindowComFirmDele = CostDiamondToEnergyAction_DeleteFriendFunction;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window); 
	
	}
	
	void CostDiamondToEnergyAction_AddFriendFunction()
	{
		NetControl.instance.netbase.ApplyFriend(addfreindnoteid);
	}
	
	void CostDiamondToEnergyAction_DeleteFriendFunction()
	{
		NetControl.instance.netbase.DelFriend(deletefreindnoteid);
	}
	
	/// <summary>
	/// Keeps the chest's class, id and unique string for UseChestOK, unless a cost note is already
	/// showing.
	/// </summary>
	public void UseChestComfirmNote(int GoodsClass, int id, string unique, string goodsname)
	{
        if (IsCostDiamondNoteShow)
        {
            return;
        }
		
		UseChestNote_goodid = id;
		
		UseChestNote_goodclass = GoodsClass;
		
		UseChestNote_unique = unique;
		
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 = DogsGameDefines.OPEN_CHEST_PROMPT + goodsname;
		new_window.UINoteWindowComFirmDele = UseChestOK;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
	}
	
	void UseChestOK()
	{
		// Class 91 is sent as OpenChest and class 93 as OpenDogChest. Any other class does nothing
		// on confirm.
		if (UseChestNote_goodclass == 91)
        {
			NetControl.instance.netbase.OpenChest(UseChestNote_goodid, UseChestNote_unique);
        }
        else if (UseChestNote_goodclass == 93)
        {
            NetControl.instance.netbase.OpenDogChest(UseChestNote_goodid, UseChestNote_unique);
        }
	}
	
	/// <summary>
	/// Queues one unlock note for each dog whose unlock_level equals new_level. Two dogs at the
	/// same level queue two notes, and none match means no note.
	/// </summary>
	public void HasNewDogUnLock(byte new_level)
	{
		foreach(DogDataSet dog_info in newGameMain.instance.dataSet)
		{
			if(dog_info.unlock_level == new_level)
			{
				CheckNewUnlockDog();
			}
		}
	}
	
	public void CheckNewUnlockDog()
	{
		UINoteWindow new_window = new UINoteWindow();
		new_window.note1 = DogsGameDefines.CheckNewUNLockDogNote;
		new_window.UINoteWindowComFirmDele = Map_Kennel_Function;
		new_window.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(new_window);
	}
	
	
	
	
	//-----------------Aoubt DogConect Waiting --------------------
	
	void LoadConectWaiting()
	{
		// Resets all connection-wait flags and looks up the panels. It must run before either
		// OPCloseConectingWaiting overload, because both use these fields.
		ConectFlag = false;
		
		ExcepShowFlag = false;
			
		ConnectProtectFlag = false;
		
		NeedConnectWaiting = false;
		
		ConectingWaitingWindow = FindPanel("WaitConectingWindow");
		
		ConnectProtectWindow = FindPanel("ConnectProtect Window");
		
		ProtectWindow = FindPanel("Protect Window");
		
		UI_loadingroll = GameObject.Find("UI_loadingroll");
		
		UI_loadingroll.gameObject.SetActive(false);
		
	}

	/// <summary>
	/// With isshow true it shows the waiting panel once: a second call while ConectFlag is set does
	/// nothing. While a note window is up, the request is only recorded in NeedConnectWaiting. With
	/// isshow false it clears that request first, then hides the panel if it was shown.
	/// </summary>
	public void OPCloseConectingWaiting(bool isshow, bool isneedprotect = false)
	{
		if(isshow)
		{
			if(ConectFlag)
			{
				return;
			}
			
			if(MyNoteWindow.UINoteShowFlag)
			{
				NeedConnectWaiting = true;
				
				return;
			}
			
			ConectFlag = isshow;
			
			UI_loadingroll.gameObject.SetActive(true);
			
			ConectingWaitingWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_MODE_IMMEDIATE);


			if(isneedprotect)
			{
				ConnectProtectWindowShow(true);
			}

			// Set even when isneedprotect is false, so hiding later always also hides the protect
			// window.
			ConnectProtectFlag = true;
		}
		else
		{
			NeedConnectWaiting = false;
			
			if(!ConectFlag)
			{
				return;
			}
			
			ConectFlag = isshow;
			
			ConectingWaitingWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE_MODE_MOVE_TO_POS);
			
			UI_loadingroll.gameObject.SetActive(false);

			if(ConnectProtectFlag)
			{
				ConnectProtectWindowShow(false);
			}
		}
		
	}
	
	/// <summary>
	/// Puts the waiting and protect panels directly at fixed z positions and turns the loading roll
	/// on, instead of running panel transitions.
	/// </summary>
	public void OPCloseConectingWaiting()
	{
		ConectFlag = true;
	
		UI_loadingroll.gameObject.SetActiveRecursively(true);
		
		ConectingWaitingWindow.transform.localPosition = new Vector3(0, 0, -310);
		
		ConnectProtectWindow.transform.localPosition = new Vector3(0, 0, -300);
		
		ConnectProtectFlag = true;
	}

	/// <summary>
	/// Showing hides all other windows first. Hiding clears cur_showname and then shows the other
	/// windows again.
	/// </summary>
	public void ProtectWindowShow(bool isshow)
	{
		if(isshow)
		{
			ShowHideAllWindow(false);
			
			ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_MODE_IMMEDIATE);
		}
		else
		{
			cur_showname = string.Empty;

			ShowHideAllWindow(true);
			
			ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE_MODE_MOVE_TO_POS);
		}
	}
	
	public void ConnectProtectWindowShow(bool isshow)
	{
		if(isshow)
		{
			ConnectProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_MODE_IMMEDIATE);
		}
		else
		{
			ConnectProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.HIDE_MODE_MOVE_TO_POS);
		}
	}
	
	/// <summary>
	/// The buy-dog and sick-dog notes are shown only when the current scene is the house.
	/// </summary>
	void LoadSceneNote()
	{
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
		{
            NoteBuyNewDog();

			NoteDogSick();
		}
	}
	
	/// <summary>
	/// If the connecting overlay is up, it is hidden (together with its protect window) before the
	/// message is shown.
	/// </summary>
	public void ExceptionWindowShow(string errinfo, bool isnneeprotect=false)
	{
		if(ConectFlag)
		{
			OPCloseConectingWaiting(false, true);
		}
		
		MyExceptionManager.instance.ShowOneMessageToScreen(errinfo);
	}
}
