/*
 * Builds the scroll-list rows of the house window's message panel from log entries held in
 * ClientMessageManager, in five groups: messages, events, records, consumption and mate entries.
 * Each group keeps a cursor index that walks from the store's start_id toward max_id and skips ids
 * the store does not hold. Each Create*Item method instantiates Message_BG_L1, stores it in the
 * shared go field, fills the photo, time, level and button, and picks the body text by LogContext.
 * Messages and records load in batches and cache rows by id. Events, consumption and mates page in
 * blocks of ten, using a stack of page start ids, previous/next rows that call back into the
 * matching Add*PrevNextPage, and a stripe flag, addevent_color, that all three share.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public partial class UIHouse : UIBase {
	#region Message_Function
	
	#region UIHouse_Create_Message
	/// <summary>
	/// Appends up to MESSAGE_LOAD_COUNT existing messages, starting at message_index. Afterwards
	/// message_index sits one past the last id it examined, so the next call resumes there. i grows
	/// only for ids that exist, so gaps do not use up the batch. For example, with a count of 2 and
	/// ids 5 and 7 present but 6 missing, a call from 5 adds 5 and 7 and leaves the index at 8.
	/// </summary>
	private void CreateMessageFunction() {
		for (int i = 0; i < DogsGameDefines.MESSAGE_LOAD_COUNT && message_index <= ClientMessageManager.instance.Message_Message.max_id; ) {
			if (!ClientMessageManager.instance.Message_IsExistDictInfo (message_index)) {
				message_index ++;
				continue;
			} else {
				// Reading message_list by id is done only after the existence check above has
				// passed.
				PtCntUserGameLogInfo log_info = ClientMessageManager.instance.Message_Message.message_list [message_index];
				UIListItemContainer item = CreateMessageItem (log_info);
				// Naming the row after its id ties the visible item to its key in MessageList.
				item.name = message_index.ToString ();
				
				MessageScrollList.AddItem (item);
				MessageList.Add (message_index, item);
				++i;
				message_index ++;
			}
		}
	}
	
	/// <summary>
	/// Builds a message row. RelatedGender 1 picks the default boy texture and any other value
	/// picks the girl texture. Both size vectors use the girl texture's dimensions whichever image
	/// is shown. The level button calls ViewRoleInfoClick with RelatedUserID as its Data. Only
	/// EGLC_SendCommentMe writes Message_Text; for any other context the text stays as the prefab
	/// has it.
	/// </summary>
	private UIListItemContainer CreateMessageItem(PtCntUserGameLogInfo log_info) {
		go = (GameObject)Instantiate (Message_BG_L1);
		UIListItemContainer item = go.GetComponent<UIListItemContainer> (); 
		SimpleSprite photo = HelperTool.FindChildGameObject (go, "Message_PlayerImage").GetComponent<SimpleSprite> ();
		photo.SetTexture (log_info.RelatedGender == 1 ? Default_Boy_Image : Default_Girl_Iamge);
		photo.Setup (92f, 92f, new Vector2 (Default_Girl_Iamge.width, Default_Girl_Iamge.height), new Vector2 (Default_Girl_Iamge.width, Default_Girl_Iamge.height));
		SpriteText time = HelperTool.FindChildGameObject (go, "Message_Time").GetComponent<SpriteText> ();
		time.Text = DataAnalysis.GetMessageTime (log_info.LogTime);
		SpriteText level = HelperTool.FindChildGameObject (go, "Message_BG_L1_Text").GetComponent<SpriteText> ();
		level.Text = log_info.RelatedLevel.ToString ();
		SpriteText text = HelperTool.FindChildGameObject (go, "Message_Text").GetComponent<SpriteText> ();
		UIButton button = HelperTool.FindChildGameObject (go, "Message_BG_L1_Level").GetComponent<UIButton> ();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "ViewRoleInfoClick";
		button.Data = log_info.RelatedUserID; 
		// The button object is renamed to MessageDetailWindow.panelName, so any lookup of it by
		// name uses that value.
		button.name = MessageDetailWindow.panelName;
		switch (log_info.LogContext) {
		case EnumGameLogContext.EGLC_SendCommentMe:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MESSAGE_Send_Comment_Me, log_info.LogParam);
			break;
		}
		return item;
	}
	
	/// <summary>
	/// Adds a newly arrived message keyed by the store's current start_id, but only once flag slot
	/// 3 is set. The row always goes into MessageList, while the visible list receives it at the
	/// top only when the message tab is active.
	/// </summary>
	public void AddMessageItem(PtCntUserGameLogInfo log_info) {
		if (MessageFlag [3]) {
			UIListItemContainer item = CreateMessageItem (log_info);
			item.name = ClientMessageManager.instance.Message_Message.start_id.ToString ();
			//检查是否为有评论时，否则插入list中,产生动作冲突
			if(message_state == MESSAGE_STATE.Message){
				MessageScrollList.InsertItem (item, 0);
			}
			MessageList.Add (ClientMessageManager.instance.Message_Message.start_id, item);
		}
	}
	#endregion

	#region UIHouse_Create_Event
	/// <summary>
	/// Starts the event tab on its first page. The cursor returns to start_id, the page counter is
	/// zeroed and the stack is reset to hold only that start id. From then on, the top of the stack
	/// is the start id of the page being shown.
	/// </summary>
	private void MessageCreateEvent(){
		event_index = ClientMessageManager.instance.Event_Message.start_id;
		addevent_page_count = 0;
		addevent_page.Clear ();
		addevent_page.Push (event_index);
		CreateEventFunction (10);
	}

	/// <summary>
	/// Appends up to num existing events from event_index. addevent_page_count counts calls since
	/// the last reset, so the previous-page row is added only on the first call of a page. The
	/// next-page row is added only on the third or later call. After the loop, event_index can
	/// reach at most max_id + 1, because it grows one id at a time. The second half of the
	/// next-page test therefore fails only if the cursor started beyond that.
	/// </summary>
	private void CreateEventFunction(int num) {
		UIListItemContainer item;
		// A stack deeper than one entry means a next-page push has happened. This is what
		// guarantees the later Pop leaves an entry to Peek.
		if (addevent_page_count == 0 && addevent_page.Count > 1) {
			item = HelperTool.NewGameObject ("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer> ();
			HelperTool.FindChildTransform (item.gameObject, "ChartText_1").GetComponent<SpriteText> ().Text = DogsGameDefines.PRE_PAGE_TEXT;
			UIButton button = HelperTool.FindChildTransform (item.gameObject, "ChartMoverBG").GetComponent<UIButton> ();
			button.scriptWithMethodToInvoke = this;
			button.methodToInvoke = "AddEventPrevNextPage";
			button.Data = -1;
			MessageScrollList.AddItem (item);
			// Every appended row, including navigation rows, flips addevent_color so the striping
			// stays continuous.
			addevent_color = !addevent_color;
		}
		++addevent_page_count;
		for (int i = 0; i < num && event_index <= ClientMessageManager.instance.Event_Message.max_id; ) {
			if (!ClientMessageManager.instance.Event_IsExistDictInfo (event_index)) {
				event_index ++;
				continue;
			} else {
				PtCntUserGameLogInfo log_info = ClientMessageManager.instance.Event_Message.message_list [event_index];
				item = CreateEventItem (log_info);
				item.name = event_index.ToString ();
				// The row background is shaded by the current value of addevent_color before that
				// value is flipped for the next row.
				SetMoverBGColorHelper (item.gameObject, "AddFriendMoverBG", addevent_color);
				MessageScrollList.AddItem (item);
				addevent_color = !addevent_color;
				++i;
				event_index ++;
			}
		}
		if (addevent_page_count >= 3 && event_index <= ClientMessageManager.instance.Event_Message.max_id + 1) {
			// The prefab follows the stripe parity rather than the direction: a true flag gets the
			// PrevPage prefab and a false one gets NextPage. Both are labelled NEXT_PAGE_TEXT.
			if (addevent_color) {
				item = HelperTool.NewGameObject ("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer> ();
				HelperTool.FindChildTransform (item.gameObject, "ChartText_1").GetComponent<SpriteText> ().Text = DogsGameDefines.NEXT_PAGE_TEXT;
			} else {
				item = HelperTool.NewGameObject ("New Prefab/Goods/HouseValue NextPage").GetComponent<UIListItemContainer> ();
				HelperTool.FindChildTransform (item.gameObject, "ChartText_1").GetComponent<SpriteText> ().Text = DogsGameDefines.NEXT_PAGE_TEXT;
			}
			UIButton button = HelperTool.FindChildTransform (item.gameObject, "ChartMoverBG").GetComponent<UIButton> ();
			button.scriptWithMethodToInvoke = this;
			button.methodToInvoke = "AddEventPrevNextPage";
			// -2 sends AddEventPrevNextPage down its push branch, while -1, set on the
			// previous-page row, sends it down its pop branch.
			button.Data = -2;
			MessageScrollList.AddItem (item);
			addevent_color = !addevent_color;
		}
	}

	/// <summary>
	/// Builds an event row. Unlike the message row, it requests the related player's icon from
	/// LoadPhotoManager under message_photo_apply_id at 86 by 86, passing the gender along.
	/// EGLC_PraiseHouse prefixes the related role name to a fixed text. EGLC_MatchRec uses a
	/// formatter that takes only LogParam. The other listed contexts fill a template with LogParam,
	/// and any unlisted context leaves the text untouched.
	/// </summary>
	private UIListItemContainer CreateEventItem(PtCntUserGameLogInfo log_info) {
		Debuger.Log ("!!!!" + log_info.CommentID);
		go = (GameObject)Instantiate (Message_BG_L1);
		UIListItemContainer item = go.GetComponent<UIListItemContainer>();
		SimpleSprite photo = HelperTool.FindChildGameObject(go, "Message_PlayerImage").GetComponent<SimpleSprite> ();
		List<SimpleSprite> photo_list = new List<SimpleSprite> ();
		photo_list.Add (photo);
		LoadPhotoManager.instance.ApplyPhoto (message_photo_apply_id, log_info.RelatedIcon, photo_list, 86, 86, log_info.RelatedGender);
		SpriteText time = HelperTool.FindChildGameObject(go, "Message_Time").GetComponent<SpriteText> ();
		time.Text = DataAnalysis.GetMessageTime (log_info.LogTime);
		SpriteText level = HelperTool.FindChildGameObject(go, "Message_BG_L1_Text").GetComponent<SpriteText> ();
		level.Text = log_info.RelatedLevel.ToString ();
		SpriteText text = HelperTool.FindChildGameObject(go, "Message_Text").GetComponent<SpriteText> ();
		UIButton button = HelperTool.FindChildGameObject(go, "Message_BG_L1_Level").GetComponent<UIButton> ();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "ViewRoleInfoClick";
		button.Data = log_info.RelatedUserID; 
		button.name = MessageDetailWindow.panelName;
		switch (log_info.LogContext) {
		case EnumGameLogContext.EGLC_FriendApply:
			GameObject requestitem = (GameObject)Instantiate(FriendRequest);
			// Parenting under the row makes the friend-request controls move and scroll with it,
			// offset by -10 on z. Only scriptWithMethodToInvoke is set below, so the yes/no method
			// names come from the FriendRequest prefab.
			requestitem.transform.parent = go.transform;
			requestitem.transform.localPosition = new Vector3(0f, 0f, -10f);
			HelperTool.FindChildGameObject(requestitem, "FriendsRequestNO").GetComponent<UIButton>().scriptWithMethodToInvoke = this;
			HelperTool.FindChildGameObject(requestitem, "FriendsRequestYES").GetComponent<UIButton>().scriptWithMethodToInvoke = this;
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MESSAGE_FRIEND_APPLY, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_CaressDog:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MESSAGE_Caress_Dog, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_FoodDog:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MESSAGE_Food_Dog, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_WaterDog:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MESSAGE_Water_Dog, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_WashDog:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MESSAGE_Wash_Dog, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_TakeGold:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MESSAGE_Take_Gold, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_PraiseHouse:
			text.Text = log_info.RelatedRoleName + DogsGameDefines.MESSAGE_PraiseHouse;
			break;
		case EnumGameLogContext.EGLC_MatchRec:
			text.Text = DataAnalysis.GetMessageText_Context (log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_Robed:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.Message_Rob, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_RoomBonusGoods:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.Message_RoomBoundGoods, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_CreateGuild:
			text.Text = DataAnalysis.GetMessageText(DogsGameDefines.Message_CreatClan, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_DisbandGuild:
			text.Text = DataAnalysis.GetMessageText(DogsGameDefines.Message_DisbandClan, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_JoinGuild:
			text.Text = DataAnalysis.GetMessageText(DogsGameDefines.Message_JoinClan, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_KickoffGuild:
			text.Text = DataAnalysis.GetMessageText(DogsGameDefines.Message_KickClan, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_QuitGuild:
			text.Text =DataAnalysis.GetMessageText(DogsGameDefines.Message_QuitClan, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_SpointContribute:
			text.Text = DataAnalysis.GetMessageText(DogsGameDefines.ClanFeed_Message, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_TakeSpointAward:
			text.Text = DataAnalysis.GetMessageText(DogsGameDefines.Message_TakeSpointAward, log_info.LogParam);
			break;
		}
		return item;
	}

	/// <summary>
	/// Clears the list and rebuilds one page. On -1, Pop drops the current page's start and Peek
	/// gives the previous one. On any other value, event_index is pushed: after the last build it
	/// is one past the last id examined, so it becomes the next page's start. For example, with
	/// stack [100, 110], Prev pops 110 and resumes at 100.
	/// </summary>
	public void AddEventPrevNextPage(UIButton btn) {
		MessageScrollList.ClearList (true);
		addevent_page_count = 0;
		// Resetting both the counter and the stripe means every rebuilt page begins in the same
		// state. The counter reset also brings back the previous-page row when the stack is deeper
		// than one.
		addevent_color = true;
		if((int)btn.Data == -1){
			addevent_page.Pop();
			event_index = addevent_page.Peek();
		}else {
			addevent_page.Push(event_index);
		}
		CreateEventFunction (10);
	}
	#endregion

	#region UIHouse_Create_Record
	/// <summary>
	/// The flag for the current state records whether records were already built. The first visit
	/// builds them from start_id and sets the flag. Later visits reuse the cached rows in
	/// RecordList instead of creating new ones.
	/// </summary>
	private void MessageCreateRecord() {
		if (!MessageFlag[(int)message_state]) {
			record_index = ClientMessageManager.instance.Record_Message.start_id;
			CreateRecordFunction();
			MessageFlag[(int)message_state] = true;
		} else {
			// j walks every id from start_id, while i counts only the re-added rows, up to
			// MESSAGE_UI_MAX_COUNT. Each id the store holds is looked up in RecordList, so its row
			// must have been cached earlier by CreateRecordFunction or AddRecordItem.
			for (int i = 0, j = ClientMessageManager.instance.Record_Message.start_id; j <= ClientMessageManager.instance.Record_Message.max_id && i < DogsGameDefines.MESSAGE_UI_MAX_COUNT; ++j) {
				if (ClientMessageManager.instance.Record_IsExistDictInfo (j)) {
					MessageScrollList.AddItem (RecordList [j]);
					++i;
				}
			}
		}
	}

	private void CreateRecordFunction() {
		// Here ++i also runs after continue, so missing ids count toward MESSAGE_LOAD_COUNT. For
		// example, with a count of 3, ids 1 and 3 present and 2 missing, a call from 1 adds only
		// two rows.
		for (int i = 0; i < DogsGameDefines.MESSAGE_LOAD_COUNT && record_index <= ClientMessageManager.instance.Record_Message.max_id; ++i) {
			if (!ClientMessageManager.instance.Record_IsExistDictInfo (record_index)) {
				record_index ++;
				continue;
			} else {
				PtCntUserGameLogInfo log_info = ClientMessageManager.instance.Record_Message.message_list [record_index];
				UIListItemContainer item = CreateRecordItem (log_info);
				item.name = record_index.ToString ();
				MessageScrollList.AddItem (item);
				RecordList.Add (record_index, item);
				record_index ++;
			}
		}
	}

	/// <summary>
	/// Builds a record row with the default gender photo, as message rows do. EGLC_FriendApply gets
	/// the same attached request controls as on event rows. Three other contexts (two challenge
	/// results and a dog level-up) fill templates from LogParam.
	/// </summary>
	private UIListItemContainer CreateRecordItem(PtCntUserGameLogInfo log_info) {
		Debuger.Log ("!!!!" + log_info.CommentID);
		go = (GameObject)Instantiate (Message_BG_L1);
		UIListItemContainer item = go.GetComponent<UIListItemContainer> ();
		SimpleSprite photo = HelperTool.FindChildGameObject (go, "Message_PlayerImage").GetComponent<SimpleSprite> ();
		photo.SetTexture (log_info.RelatedGender == 1 ? Default_Boy_Image : Default_Girl_Iamge);
		photo.Setup (92f, 92f, new Vector2 (Default_Girl_Iamge.width, Default_Girl_Iamge.height), new Vector2 (Default_Girl_Iamge.width, Default_Girl_Iamge.height));
		SpriteText time = HelperTool.FindChildGameObject (go, "Message_Time").GetComponent<SpriteText> ();
		time.Text = DataAnalysis.GetMessageTime (log_info.LogTime);
		SpriteText level = HelperTool.FindChildGameObject (go, "Message_BG_L1_Text").GetComponent<SpriteText> ();
		level.Text = log_info.RelatedLevel.ToString ();
		SpriteText text = HelperTool.FindChildGameObject (go, "Message_Text").GetComponent<SpriteText> ();
		UIButton button = HelperTool.FindChildGameObject (go, "Message_BG_L1_Level").GetComponent<UIButton> ();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "ViewRoleInfoClick";
		button.Data = log_info.RelatedUserID; 
		button.name = MessageDetailWindow.panelName;
		switch (log_info.LogContext) {
		case EnumGameLogContext.EGLC_FriendApply:
			GameObject requestitem = (GameObject)Instantiate(FriendRequest);
			requestitem.transform.parent = go.transform;
			requestitem.transform.localPosition = new Vector3(0f, 0f, -10f);
			HelperTool.FindChildGameObject(requestitem, "FriendsRequestNO").GetComponent<UIButton>().scriptWithMethodToInvoke = this;
			HelperTool.FindChildGameObject(requestitem, "FriendsRequestYES").GetComponent<UIButton>().scriptWithMethodToInvoke = this;
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MESSAGE_FRIEND_APPLY, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_LoseLbsChallenged:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MESSAGE_LoseLbsChallenged, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_WinLbsChallenged:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MESSAGE_WinLbsChallenged, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_DogLevelUp:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MESSAGE_DogLevelUp, log_info.LogParam);
			break;
		}
		return item;
	}

	/// <summary>
	/// Works like AddMessageItem, but for records: it uses flag slot 4, inserts at the top only
	/// while the record tab is active, and always caches the row in RecordList under start_id.
	/// </summary>
	public void AddRecordItem(PtCntUserGameLogInfo log_info) {
		if (MessageFlag [4]) {
			UIListItemContainer item = CreateRecordItem (log_info);
			item.name = ClientMessageManager.instance.Record_Message.start_id.ToString ();
			if (message_state == MESSAGE_STATE.Record) {
				MessageScrollList.InsertItem (item, 0);
			}
			RecordList.Add (ClientMessageManager.instance.Record_Message.start_id, item);
		}
	}
	#endregion

	#region UIHouse_Create_Consume
	/// <summary>
	/// Resets the consumption tab the same way MessageCreateEvent resets events: the cursor,
	/// counter and page stack return to start_id.
	/// </summary>
	private void MessageCreateConsume() {
		consume_index = ClientMessageManager.instance.Consume_Message.start_id;
		addconsume_page_count = 0;
		addconsume_page.Clear ();
		addconsume_page.Push (consume_index);
		CreateConsumeFunction (10);
	}

	/// <summary>
	/// Paging works as in AddEventPrevNextPage, using addconsume_page and consume_index. The stripe
	/// flag is still addevent_color, which this tab shares with the event tab.
	/// </summary>
	public void AddConsumePrevNextPage(UIButton btn) {
		MessageScrollList.ClearList (true);
		addconsume_page_count = 0;
		addevent_color = true;
		if((int)btn.Data == -1){
			addconsume_page.Pop();
			consume_index = addconsume_page.Peek();
		}else {
			addconsume_page.Push(consume_index);
		}
		CreateConsumeFunction (10);
	}
	
	/// <summary>
	/// Pages consumption rows in the same way as CreateEventFunction. The difference is that each
	/// row is shaded by passing consume_index, not the stripe flag, to SetMoverBGColorHelper.
	/// addevent_color still flips per row, and that choice decides which prefab the next-page row
	/// uses.
	/// </summary>
	private void CreateConsumeFunction(int num) {
		UIListItemContainer item;
		if (addconsume_page_count == 0 && addconsume_page.Count > 1) {
			item = HelperTool.NewGameObject ("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer> ();
			HelperTool.FindChildTransform (item.gameObject, "ChartText_1").GetComponent<SpriteText> ().Text = DogsGameDefines.PRE_PAGE_TEXT;
			UIButton button = HelperTool.FindChildTransform (item.gameObject, "ChartMoverBG").GetComponent<UIButton> ();
			button.scriptWithMethodToInvoke = this;
			button.methodToInvoke = "AddConsumePrevNextPage";
			button.Data = -1;
			MessageScrollList.AddItem (item);
			addevent_color = !addevent_color;
		}
		++addconsume_page_count;
		for (int i = 0; i < num && consume_index <= ClientMessageManager.instance.Consume_Message.max_id; ) {
			if (!ClientMessageManager.instance.Consume_IsExistDictInfo (consume_index)) {
				consume_index ++;
				continue;
			} else {
				PtCntUserGameLogInfo log_info = ClientMessageManager.instance.Consume_Message.message_list [consume_index];
				item = CreateConsumeItem (log_info);
				item.name = consume_index.ToString ();
				SetMoverBGColorHelper(item.gameObject, "AddFriendMoverBG", consume_index);
				MessageScrollList.AddItem (item);
				// Going back a page rebuilds rows for ids that were already cached. The
				// ContainsKey check keeps the first cached row and avoids adding the same id
				// twice.
				if(!ConsumeList.ContainsKey(consume_index)){
					ConsumeList.Add(consume_index, item);
				}
				addevent_color = !addevent_color;
				++i;
				consume_index ++;
			}
		}
		// As with events, the next-page row appears only from the third call after a reset, unless
		// the cursor started past max_id + 1.
		if (addconsume_page_count >= 3 && consume_index <= ClientMessageManager.instance.Consume_Message.max_id + 1) {
			if (addevent_color) {
				item = HelperTool.NewGameObject ("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer> ();
				HelperTool.FindChildTransform (item.gameObject, "ChartText_1").GetComponent<SpriteText> ().Text = DogsGameDefines.NEXT_PAGE_TEXT;
			} else {
				item = HelperTool.NewGameObject ("New Prefab/Goods/HouseValue NextPage").GetComponent<UIListItemContainer> ();
				HelperTool.FindChildTransform (item.gameObject, "ChartText_1").GetComponent<SpriteText> ().Text = DogsGameDefines.NEXT_PAGE_TEXT;
			}
			UIButton button = HelperTool.FindChildTransform (item.gameObject, "ChartMoverBG").GetComponent<UIButton> ();
			button.scriptWithMethodToInvoke = this;
			button.methodToInvoke = "AddConsumePrevNextPage";
			button.Data = -2;
			MessageScrollList.AddItem (item);
			addevent_color = !addevent_color;
		}
	}
	
	/// <summary>
	/// Builds a consumption row. The level shows the player's own RoleInfo.Level rather than
	/// RelatedLevel. Contexts choose a template and, for GetMessageText_Consume, an integer third
	/// argument. EGLC_FreshCowry picks between two templates depending on whether CommentMsg equals
	/// "LotteryUseGuildScore".
	/// </summary>
	private UIListItemContainer CreateConsumeItem(PtCntUserGameLogInfo log_info) {
		go = (GameObject)Instantiate (Message_BG_L1);
		UIListItemContainer item = go.GetComponent<UIListItemContainer> ();
		SimpleSprite photo = HelperTool.FindChildGameObject (go, "Message_PlayerImage").GetComponent<SimpleSprite> ();
		photo.SetTexture (log_info.RelatedGender == 1 ? Default_Boy_Image : Default_Girl_Iamge);
		photo.Setup (92f, 92f, new Vector2 (Default_Girl_Iamge.width, Default_Girl_Iamge.height), new Vector2 (Default_Girl_Iamge.width, Default_Girl_Iamge.height));
		SpriteText time = HelperTool.FindChildGameObject (go, "Message_Time").GetComponent<SpriteText> ();
		time.Text = DataAnalysis.GetMessageTime (log_info.LogTime);
		SpriteText level = HelperTool.FindChildGameObject (go, "Message_BG_L1_Text").GetComponent<SpriteText> ();
		level.Text = GameData.instance.RoleInfo.Level.ToString ();
		SpriteText text = HelperTool.FindChildGameObject (go, "Message_Text").GetComponent<SpriteText> ();
		UIButton button = HelperTool.FindChildGameObject (go, "Message_BG_L1_Level").GetComponent<UIButton> ();
		button.scriptWithMethodToInvoke = this;
		button.methodToInvoke = "ViewRoleInfoClick";
		button.Data = log_info.RelatedUserID; 
		button.name = MessageDetailWindow.panelName;
		
		switch (log_info.LogContext) {
		case EnumGameLogContext.EGLC_BuyDog:
			text.Text = DataAnalysis.GetMessageText_Consume(DogsGameDefines.MESSAGE_BuyGoods, log_info.LogParam, 1);
			break;
		case EnumGameLogContext.EGLC_BuyGoods:
			text.Text = DataAnalysis.GetMessageText_Consume(DogsGameDefines.MESSAGE_BuyGoods, log_info.LogParam, 2);
			break;
		case EnumGameLogContext.EGLC_Recharge:
			text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_Recharge, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_RepaireGoods:
			text.Text = DataAnalysis.GetMessageText_Consume(DogsGameDefines.MESSAGE_RepaireGoods, log_info.LogParam, 2);
			break;
		case EnumGameLogContext.EGLC_GoodsExpired:
			text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_GoodsExpired, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_DogEquipExpired:
			text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_DogEquipExpired, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_RoomSetExpired:
			text.Text = DataAnalysis.GetMessageText(DogsGameDefines.MESSAGE_RoomSetExpired, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_BuyPattern:
			text.Text = DataAnalysis.GetMessageText_ConsumePattern(log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_FreshCowry:
			if(log_info.CommentMsg == "LotteryUseGuildScore"){
				text.Text = DataAnalysis.GetMessageText_Consume (DogsGameDefines.FeedLottery_Message, log_info.LogParam, 3);
			}else{
				text.Text = DataAnalysis.GetMessageText_Consume (DogsGameDefines.Message_Crowy, log_info.LogParam, 3);
			}
			break;
		case EnumGameLogContext.EGLC_DestroyDog:
			text.Text = DataAnalysis.GetMessageText_Consume (DogsGameDefines.Message_Destroy, log_info.LogParam, 4);
			break;
		case EnumGameLogContext.EGLC_InheritDog:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.InheritDog, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_ShiftDog:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.ChangeDogMessage, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_DogQualityMix:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.MixStarDog, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_BuyBones:
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.ConsumeDiamondBuyEnergyMessage, log_info.LogParam);
			break;
		case EnumGameLogContext.EGLC_RecoveryGoods:
			text.Text = DataAnalysis.GetMessageText_Consume(DogsGameDefines.SellUnLockRecord, log_info.LogParam, 7);
			break;
		case EnumGameLogContext.EGLC_UnlockDogs:
			text.Text = DataAnalysis.GetMessageText_Consume (DogsGameDefines.ConsumeUnLockRecord, log_info.LogParam, 5);
			break;
		case EnumGameLogContext.EGLC_UnlockGoods:
			text.Text = DataAnalysis.GetMessageText_Consume (DogsGameDefines.ConsumeUnLockRecord, log_info.LogParam, 6);
			break;
		case EnumGameLogContext.EGLC_QuickFoster:
			// The QuickFoster parameter is split on '|'. The first part is kept as it is. The
			// second part is read as an integer property id and replaced by its word for charm,
			// agile or stamina; any other id stays as raw text. An empty LogParam gives one empty
			// part, so str stays empty.
			string[] arrays = log_info.LogParam.Split ('|');
			string str = string.Empty;
			if (arrays != null) {
				if (arrays.Length > 0){
					str = arrays[0];
				}
				if (arrays.Length > 1){
					// int.Parse throws a FormatException if the second part is not an integer.
					switch(int.Parse (arrays[1])){
					case (int)EnumDogProp.EDP_Charm:
						str = str + "|" + DogsGameDefines.CharmWord;
						break;
					case (int)EnumDogProp.EDP_Agile:
						str = str + "|" + DogsGameDefines.AgileWord;
						break;
					case (int)EnumDogProp.EDP_Stamina:
						str = str + "|" + DogsGameDefines.StaminWord;
						break;
					default:
						str = str + "|" + arrays[1];
						break;
					}
				}
			}
			text.Text = DataAnalysis.GetMessageText (DogsGameDefines.Message_QuickFoster, str);
			break;
		}
		return item;
	}

	/// <summary>
	/// Adds a newly arrived consumption entry when flag slot 1 is set. It is shaded by start_id,
	/// shown at the top only on the consumption tab, and added to ConsumeList without the
	/// ContainsKey check used during paging.
	/// </summary>
	public void AddConsumeItem(PtCntUserGameLogInfo log_info) {
		if (MessageFlag [1]) {
			UIListItemContainer item = CreateConsumeItem (log_info);
			item.name = ClientMessageManager.instance.Consume_Message.start_id.ToString();
			if(message_state == MESSAGE_STATE.Consume){
				MessageScrollList.InsertItem (item, 0);
			}
			SetMoverBGColorHelper(item.gameObject, "AddFriendMoverBG", ClientMessageManager.instance.Consume_Message.start_id);
			ConsumeList.Add (ClientMessageManager.instance.Consume_Message.start_id, item);
		}
	}
	#endregion

	#region UIHouse_Create_Mate
	/// <summary>
	/// Resets the mate tab's cursor, counter and page stack to start_id, just as the event and
	/// consumption tabs do, before building the first block of ten.
	/// </summary>
	private void MessageCreateMate() {
		mate_index = ClientMessageManager.instance.Mate_Message.start_id;
		addmate_page_count = 0;
		addmate_page.Clear ();
		addmate_page.Push (mate_index);
		CreateMateFunction (10);
	}
	
	/// <summary>
	/// Paging works as in AddEventPrevNextPage, using addmate_page and mate_index, and shares the
	/// addevent_color stripe reset.
	/// </summary>
	public void AddMatePrevNextPage(UIButton btn) {
		MessageScrollList.ClearList (true);
		addmate_page_count = 0;
		addevent_color = true;
		if((int)btn.Data == -1){
			addmate_page.Pop();
			mate_index = addmate_page.Peek();
		}else {
			addmate_page.Push(mate_index);
		}
		CreateMateFunction (10);
	}
	#endregion
	#endregion
}
