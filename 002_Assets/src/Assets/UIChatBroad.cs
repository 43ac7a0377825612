/*
 * Runs a three-tab message window: a world message board with paging and a per-message comment
 * view (label 1), a private chat linkman list with a chat panel (label 2), and a mailbox (label
 * 3). Tab and stage changes go through PROCESS_Flag, whose setter runs each skipped stage in
 * order, and through radio-button callbacks on the shared UIL2TypeWindow. Network replies such as
 * ShowMesgData, SendBoradSucess and MailBoxDetailInsertNewMail fill the shared list mItme_mover,
 * and private chat lines go to mChat_mover. Before a comment view opens, the board's paging state,
 * the scroll list and NetBroad are backed up together so that Back_Fun can restore the board.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;
using UnityEngine;

/// <summary>
/// Implements IDataBackUp so the board's paging fields can be saved by BackOnce before a comment
/// view opens and put back by RevertToLast when it closes.
/// </summary>
public class UIChatBroad : UIBase, IDataBackUp<BackUpChatBroadExchangePageInfo> {

	/// <summary>
	/// Main scroll list shared by all three tabs: board messages or comments, chat linkmen, or mail
	/// items, depending on STATE_curlabel.
	/// </summary>
	public MyScrollList mItme_mover;
	/// <summary>
	/// Holds the lines of the open private chat; AddOneChat keeps it at no more than 50 items by
	/// dropping the oldest.
	/// </summary>
	public MyScrollList mChat_mover;
	
	public UIPanel mCur_pal;
	public UIPanel mChat_pal;
	public UIButton mSendChat_btn;
	public MyTextField mChat_txtf;
	public UIButton mCrownIconSign;
	
	public UIButton mVIPIconSign;
	public UIButton mReport;
	//头像数据
	private Texture2D Pro_Game_User_Image;

	/// <summary>
	/// Selected tab: 0 for none, 1 for the board, 2 for private chat, 3 for the mailbox. Close_Fun
	/// resets it to 0, and Cur_LabelState can only set it while it is 0.
	/// </summary>
	private int STATE_curlabel;
	/// <summary>
	/// Stage reached in the current tab, raised through PROCESS_Flag (1 builds the window, 2
	/// selects the tab, 3 shows the back button, 4 opens input). Some paths assign it directly to
	/// skip those steps.
	/// </summary>
	private int _processflag;
	private bool _iscomment;
	
	/// <summary>
	/// Friend user id of the open private chat; AddOneChat ignores messages for any other id, and
	/// CheckIsMessageRead compares against it.
	/// </summary>
	private int cur_select_chat_id;
	/// <summary>
	/// Broadcast id whose comments are shown while IsComment is true; it is passed to both the
	/// comment read and the comment post requests.
	/// </summary>
	private long cur_select_broad;
	private string cur_select_chat_name;
	private string cur_mesg;

	/// <summary>
	/// Whether the last chat line added came from the local player; when the next line comes from
	/// the same side, CreatOneChat omits the name and time header.
	/// </summary>
	private bool LastMesgIsMine;
	/// <summary>
	/// Sender user id of the board item opened for comments. 0 marks the game's own sender, which
	/// uses the built-in Pro_Game_User_Image instead of a photo request.
	/// </summary>
	private int sendid;
	/// <summary>
	/// These fields from obj_Data through color_info are cached from the clicked board item so that
	/// CreateCommentItemDirectly can rebuild the same header after the user pages back to page 0.
	/// </summary>
	private System.Object obj_Data;
	private string obj_Text;
	private string cache_Text;
	
	private string single_btn_Text;
	private string level;
	private Vector3 vip_posi;
	private Vector3 crown_posi;
	private string send_icon;
	private byte gender;
	private bool color_info;
	
	/// <summary>
	/// Set from the server reply when no more data exists; while it is true, no next-page button is
	/// added and pull-to-refresh is turned off.
	/// </summary>
	private bool isdata_over;
	private bool isneedprevpage;						//是不是需要添加下一页按钮
	/// <summary>
	/// For board pages, the smallest non-pinned broadcast id shown so far; in comment view
	/// CreatMsgList makes it track the largest comment id instead. 0 means nothing is shown yet.
	/// </summary>
	private long min_index_curshow;						//当前的最小值
	private byte cur_show_page;							//当前的当前消息页数
	/// <summary>
	/// Per page index, the value of min_index_curshow recorded for that page; Apply_PrevPage sends
	/// the entry for the previous page as NetBroad.RequestMood. CreatMsgList grows the array past
	/// 10 entries when needed.
	/// </summary>
	private long[] min_index_curpage = new long[10];		//每一页面的消息最小值
	/// <summary>
	/// Handle from LoadPhotoManager.GetApplyEnumeratorID that groups the current photo requests; -1
	/// means none, and Clear_ItemPageInfo ends it before resetting.
	/// </summary>
	private int worldmsg_photo_apply_id = -1;
	
	//显示的消息数据列表
	private ArrayList ChatBroadAList = new ArrayList();
	private UnityEngine.Object mMover1;
	private UnityEngine.Object mMover2;
	private UnityEngine.Object mText;
	/// <summary>
	/// Header row for the broadcast being commented on; it is kept at index 0 of mItme_mover above
	/// the comments.
	/// </summary>
	private UIListItemContainer mCurSingleBroad;
	private GameObject mMesgInput;
	private ArrayList BoardUIDataWhenViemCommentList = new ArrayList();
	private UIPanel HasOneNewChatNote;
    /// <summary>
    /// Set only at the end of Start; HasOneChatNoteShow does nothing before then because
    /// HasOneNewChatNote is looked up in Start.
    /// </summary>
    private bool IsStart;
    
    private static UIChatBroad sInstance = null;
    /// <summary>
    /// Lazily finds the scene instance with FindObjectOfType and caches it; while none exists it
    /// returns null and searches again on the next access.
    /// </summary>
    public static UIChatBroad instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(UIChatBroad)) as UIChatBroad;
            }
            return sInstance;
        }
    }
    
	
	/// <summary>
	/// 删除的的私聊ID
	/// </summary>
	private int chatid;
	/// <summary>
	/// Trumpet counter label inside the input row built by CreatSendMyMesg;
	/// HandlebuyGoodsResultHandle refreshes it after a purchase.
	/// </summary>
	private SpriteText trumpet_num;
	/// <summary>
	/// Number of board rows already added in the current batch of 5; it is passed back to
	/// CreatMsgList as the loop start and reset to 0 once a batch is complete.
	/// </summary>
	private int UsefulCount;
	/// <summary>
	/// Network session id captured when a request is sent; ShowMesgData and SendBoradSucess drop
	/// replies that carry a different id.
	/// </summary>
	private int session_id;
    /// <summary>
    /// Request kind for Apply_AllManager: 0 or 1 read a page, 3 sends a post, comment or private
    /// chat.
    /// </summary>
    private int APPLYTYPE_Flag;
	/// <summary>
	/// Linkmen keyed by player id, filled by GetMYChatData and read by MixDataProcess for the last
	/// message and unread count.
	/// </summary>
	private Dictionary<int,ChatManager.LinkmanItem> LinkmanList_ByID = new Dictionary<int, ChatManager.LinkmanItem>();
	
	/// <summary>
	/// Linkman player ids in reverse of the order ReViewLinkmanList returns; MixDataProcess pages
	/// through this array.
	/// </summary>
	private int[] apply_check;
	/// <summary>
	/// Index in apply_check where the next MixDataProcess batch starts.
	/// </summary>
	private int mix_start_no;
	/// <summary>
	/// Ids skipped by MixDataProcess because they are not in the friend list; going to the previous
	/// page subtracts this count as well as 20.
	/// </summary>
	private int bia_count;
	private bool Is_Read_local_data ;


	/// <summary>
	/// 邮箱状态
	/// </summary>
	public enum MailBoxState{
		Empty_State,
		Send_State,
		Receive_State,
		View_State
	}
	
	#region 邮箱相关
	#region 邮箱变量
	/// <summary>
	/// Backing field for mailbox_state; ChangeMailBoxState also fires the tutorial trigger, while
	/// assigning the property directly does not.
	/// </summary>
	private MailBoxState mailboxstate ;

	//界面组件
	private UIPanel MailBoxDetailSend_Window;                        	//发送邮箱右方窗口面板
	private UIPanel MailBoxDetailView_Window;                 			//详细阅读邮箱右方窗面板
	private UIPanel Has_NewMailWindow;									//收到了新邮件
	
	//临时组件
	private UITextField MailBoxSendReceiver_tf;
	private UITextField MailBoxSendContext_tf;
	private SpriteText MailBoxViewSender_tx;
	private SpriteText MailBoxViewContext_tx;
	private SpriteText MailBoxSend_Letterlimited_tx;
	
	//临时变量
	private bool HasReply ;	
	/// <summary>
	/// Flips on each InsertAMailItem so that mails inserted at the top alternate between the two
	/// row prefabs.
	/// </summary>
	private bool IsTopItemBGLight;						//两种背景颜色轮询
	//历史数据位置
	private long CurrenRequsetStartID;					//当前请求从哪个ID开始 从大到小
	/// <summary>
	/// Mail id most recently added by a scan or by an insert; MailBoxReleaseToUpdate continues from
	/// one below it.
	/// </summary>
	private long CurrentShowEndID;						//当前邮箱显示到哪个ID结束 从小到大
	private long CurrentSelectMailId;					//被选中的邮箱ID
	
	private string mailcontext;
	private string mailreceiver;
	private int mailreceiver_id;
	//UI对象
	private UnityEngine.Object receive_mail_mover1;
	private UnityEngine.Object receive_mail_mover2;
	
	/// <summary>
	/// Attachment list created empty in LoadMaidBoxDetail and sent unchanged with every mail.
	/// </summary>
	private PtCntMailAttachSendList attachsendlist;
	private string tempcontext;
	#endregion
	#region 邮箱方法
	/// <summary>
	/// Fires the tutorial trigger with the house show state and the new mailbox state before
	/// storing it.
	/// </summary>
	private void ChangeMailBoxState(MailBoxState state)
	{
		UITutorial.instance.TutorialTrigger((int)UIHouse.cur_showstate, (int)state);
		mailbox_state = state;
	}
	
	private MailBoxState mailbox_state{
		get{
			return mailboxstate;
		}
		// Pull-to-refresh on the main list stays on only while the received-mail list is shown.
		set{
			mailboxstate = value;
			if(mailboxstate == MailBoxState.Receive_State)
			{
				//设置进入刷新状态
				mItme_mover.IsRefreshMood = true ;
			}
			else
			{
				mItme_mover.IsRefreshMood = false ;
			}
			
		}
	}
	
	/// <summary>
	/// Runs once from Start. It finds every mailbox widget by scene object name, so those objects
	/// must exist and be active at that point. It also resets the paging ids to -1 and loads the
	/// two row prefabs.
	/// </summary>
	private void LoadMaidBoxDetail()
	{
		GameObject.Find("MailViewSender_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.Mail_Sender_Show_Text;
		GameObject.Find("Mail_Receiver_Show_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Mail_Receive_Show_Text;
		GameObject.Find("Mail_Context_Show_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Mail_Context_Show_Text;
		GameObject.Find("GreenBtn_Reply_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Reply_Btn_Show_Text;
		GameObject.Find("GreenBtn_Post_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Send_Btn_Show_Text;
		GameObject.Find("GreenBtn_Delete_Text").GetComponent<SpriteText>().Text = DogsGameDefines.Delete_Btn_Show_Text;
		mailcontext = string.Empty;
		mailreceiver = string.Empty;
		mailreceiver_id = -1;
		
		CurrenRequsetStartID = -1;
		CurrentShowEndID = -1;
		CurrentSelectMailId = -1;
		IsTopItemBGLight = false;
		
		attachsendlist = new PtCntMailAttachSendList();
		receive_mail_mover1 = Resources.Load("New Prefab/mail_box/MailBoxDetail Mover1");
		receive_mail_mover2 = Resources.Load("New Prefab/mail_box/MailBoxDetail Mover2");
		MailBoxDetailSend_Window = GameObject.Find("MailBoxDetailSend Window").GetComponent<UIPanel>();
		MailBoxDetailView_Window = GameObject.Find("MailBoxDetailView Window").GetComponent<UIPanel>();
		MailBoxSendReceiver_tf = GameObject.Find("MailBoxSendReceiver").GetComponent<UITextField>();
		MailBoxSendContext_tf = GameObject.Find("MailBoxSendContext").GetComponent<UITextField>();
		MailBoxSend_Letterlimited_tx = GameObject.Find("MailBoxSend_Letterlimited").GetComponent<SpriteText>();
		
		// data -1 marks a field that is showing placeholder text; MailBoxFocusOnInput clears the
		// text on first focus and sets data to 1.
		MailBoxSendContext_tf.data = -1;
		MailBoxSendContext_tf. SetFocusDelegate(MailBoxFocusOnInput);
		MailBoxSendContext_tf.SetLoseFocusDelegate(MailBoxLostFocusInput);
		MailBoxSendContext_tf.AddValidationDelegate(MailBoxWihleInputing);
		MailBoxSendContext_tf.maxLength = DogsGameDefines.MailBox_Context_LETTER_LIMITED;
		
		MailBoxSendReceiver_tf.data = -1;
		// The receiver field is disabled as a control; its text is filled by
		// MailSendSelectReceiverFuction from a friend pick, or by OpenSendMailFunction for a
		// reply.
		MailBoxSendReceiver_tf.controlIsEnabled = false;
		MailBoxSendReceiver_tf. SetFocusDelegate(MailBoxReceiverLostFocusInput);
		MailBoxSendReceiver_tf.SetLoseFocusDelegate(MailBoxLostFocusInput);
		MailBoxSendReceiver_tf.maxLength = DogsGameDefines.MailBox_ReceiveName_LETTER_LIMITED;
		MailBoxSendReceiver_tf.Text = DogsGameDefines.MailBox_Select_Receiver_Text;
		
		MailBoxViewSender_tx = GameObject.Find("MailBoxViewSender").GetComponent<SpriteText>();
		MailBoxViewContext_tx = GameObject.Find("MailBoxViewContext").GetComponent<SpriteText>();
		
		SetButtonMethodInCurScript("MailBoxSendPostBtn","MailBoxDetailBtnClick");
		
		SetButtonMethodInCurScript("MailBoxViewDeleteBtn","MailBoxDetailBtnClick");
		SetButtonMethodInCurScript("MailBoxViewReplyBtn","MailBoxDetailBtnClick");
		SetButtonMethodInCurScript("MailBoxViewReportBtn","MailBoxDetailBtnClick");
		
		
		// Assigned through the property rather than ChangeMailBoxState, so no tutorial trigger
		// fires during setup.
		mailbox_state = MailBoxState.Empty_State;
		
		Has_NewMailWindow = GameObject.Find("HasNewMail Window").GetComponent<UIPanel>();
		// Restores the new-mail badge from the unread flag held in GameData.
		HasNewMailIconOPClose(GameData.instance.HasUnReadMail);
	}
	/// <summary>
	/// 提交刷新请求
	/// </summary>
	public void MailBoxReleaseToUpdate()
	{
		// Pull-to-refresh callback for the mailbox. It continues just below the last shown id; for
		// example, CurrentShowEndID 37 requests a scan from 36.
		if(mailbox_state == MailBoxState.Receive_State)
		{
			MailBoxDetailGetMyMailList(CurrentShowEndID-1);
		}
	}
	/// <summary>
	/// 点击邮件项目
	/// </summary>
	/// <param name="btn"></param>
	public void MailBoxMoverItemClick(UIButton btn)
	{
		// data holds the MailID that CreatMailItem stored on the row's button.
		CurrentSelectMailId = (long)btn.data;
		ViewAMail(CurrentSelectMailId, btn.transform.parent.gameObject);
		OpenViewMailFuction(CurrentSelectMailId);
		// Raising the stage to 3 shows the back button; Back_Fun later returns to the mail list.
		PROCESS_Flag = 3;
	}
	/// <summary>
	/// 显示邮件内容
	/// </summary>
	/// <param name="mailid"></param>
	private void OpenViewMailFuction(long mailid)
	{
		ChangeMailBoxState(MailBoxState.View_State);
		PtCntUserMailInfo mailinfo = GameData.instance.Mail_list[mailid];
		MailBoxViewSender_tx.Text = mailinfo.SendRoleName;
		MailBoxViewContext_tx.Text = mailinfo.Context;
	}
	/// <summary>
	/// view邮箱  
	/// </summary>
	/// <param name="id">Mail ID</param>
	/// <param name="parent">出发父容器</param>
	private void ViewAMail(long id, GameObject parent) {
		// Closes the friend picker if it is open so that it does not overlap the detail window.
		if(SelectectionBar.instance.BarShowFlag)
		{
			SelectectionBar.instance.OpCloseSelectReceiveFriendFuction(false, 0);
		}
		
		MailBoxDetailView_Window.StartTransition(UIPanelManager.SHOW_MODE.ACTIVATE_ONLY);
		UIStateToggleBtn IsReadIcon = HelperTool.FindChildGameObject(parent,"IsReadIcon").GetComponent<UIStateToggleBtn>();
		// State 2 is the read look of the icon, the same state CreatMailItem uses for mails
		// already marked read.
		IsReadIcon.SetState(2);
		// Tells the server the mail was read and updates the local copy in GameData.
		NetControl.instance.netbase.ReadMyMail(id);
		GameData.instance.MailListReadUpdate(id);
		
		// Clears the scroll list and ends the photo requests, because the detail window replaces
		// the list while a mail is viewed.
		Clear_ItemPageInfo();
		
	}
	/// <summary>
	/// 选中回复点击按钮
	/// </summary>
	/// <param name="obj"></param>
	private void MailSendSelectReceiverFuction(int id)
	{
		// id must be a key of FriendList; the friend's name goes into the receiver field and their
		// user id becomes the send target.
		PtCntUserFriendInfo fidinfo = GameData.instance.FriendList[id];
		MailBoxSendReceiver_tf.Text = fidinfo.RoleName;
		mailreceiver_id = (int)fidinfo.FriendUserID;
	}

	/// <summary>
	/// 发送邮件成功后
	/// </summary>
	public void SendMailSucess()
	{
		// Back_Fun re-selects the mailbox tab, which rebuilds the received-mail list.
		Back_Fun();
	}

	/// <summary>
	/// 返回默认状态
	/// </summary>
	private void MailBoxToDefalutState()
	{
		// Closes whichever detail window is open and returns to the receive state; from
		// Receive_State or Empty_State nothing changes.
		switch(mailbox_state)
		{
		case MailBoxState.Receive_State:
			break;
		case MailBoxState.Send_State:
			MailBoxDetailSend_Window.StartTransition(UIPanelManager.SHOW_MODE.DEACTIVATE_ONLY);
			mailbox_state = MailBoxState.Receive_State;
			break;
		case MailBoxState.View_State:
			MailBoxDetailView_Window.StartTransition(UIPanelManager.SHOW_MODE.DEACTIVATE_ONLY);
			mailbox_state = MailBoxState.Receive_State;
			break;
		}
	}
	private void OpenMailBoxFucntion(){
		
		OpenReceiveMailBox();
	}
	private void ClearMailBoxInfo()
	{
		// Resets the same fields LoadMaidBoxDetail initialises; the final change to Empty_State
		// goes through ChangeMailBoxState, so the tutorial trigger fires.
		mailcontext = string.Empty;
		mailreceiver = string.Empty;
		mailreceiver_id = -1;
		
		CurrenRequsetStartID = -1;
		CurrentShowEndID = -1;
		CurrentSelectMailId = -1;
		IsTopItemBGLight = false;
		
		ClearSendMailInfo();
		MailBoxToDefalutState();
		ChangeMailBoxState(MailBoxState.Empty_State);
		
	}
	/// <summary>
	/// 点击邮箱后设置相应状态
	/// </summary>
	private void OpenReceiveMailBox()
	{
		// Clears the badge and the unread flag, then fills the list starting from the newest mail
		// id. CurrenRequsetStartID was reset to -1 beforehand, so the guard in
		// MailBoxDetailGetMyMailList lets this request through.
		HasNewMailIconOPClose(false);
		GameData.instance.HasUnReadMail = false;
		ChangeMailBoxState(MailBoxState.Receive_State);
		MailBoxDetailGetMyMailList(GameData.instance.Newest_Mail_ID);
	}

	/// <summary>
	/// New mail opens an empty send window and optionally preselects a friend (Friendid &gt; 0). A
	/// reply closes the view window and addresses the sender of mail id.
	/// </summary>
	private void OpenSendMailFunction(bool isreply,long id, int Friendid = 0){
		ChangeMailBoxState(MailBoxState.Send_State);
		if(!isreply)
		{
			MailBoxDetailSend_Window.StartTransition(UIPanelManager.SHOW_MODE.ACTIVATE_ONLY);
			if(Friendid > 0)
			{
				MailSendSelectReceiverFuction(Friendid);
			}
		}
		else
		{
			MailBoxDetailView_Window.StartTransition(UIPanelManager.SHOW_MODE.DEACTIVATE_ONLY);
			MailBoxDetailSend_Window.StartTransition(UIPanelManager.SHOW_MODE.ACTIVATE_ONLY);
			PtCntUserMailInfo senderinfo = GameData.instance.Mail_list[id];
			MailBoxSendReceiver_tf.Text = senderinfo.SendRoleName;
			
			mailreceiver = MailBoxSendReceiver_tf.Text;
			mailreceiver_id = (int)senderinfo.SendUserID;
		}
		
		
	}
	
	
	//开始发送邮件
	private void ClearSendMailInfo()
	{
		// Resets the send form: the receiver goes back to its placeholder and the letter counter
		// shows the full limit.
		HasReply = false;
		MailBoxSendReceiver_tf.Text = string.Empty;
		MailBoxSendContext_tf.Text = string.Empty;
		CurrentSelectMailId = -1;
		mailreceiver_id = -1;
		MailBoxSend_Letterlimited_tx.Text = DogsGameDefines.MailBox_Context_LETTER_LIMITED+DogsGameDefines.LettersNum_Limited_SHOW_Text;
		MailBoxSendReceiver_tf.Text = DogsGameDefines.MailBox_Select_Receiver_Text;
	}
	/// <summary>
	/// 删除邮件之后
	/// </summary>
	/// <param name="id"></param>
	public void DeleteAMail(long id)
	{
		// Removes rows whose data equals CurrentSelectMailId, not the id argument, and then
		// returns to the rebuilt list.
		for(int i = 0 ;i<mItme_mover.Mover_List.Count;++i)
		{
			IUIObject obj = mItme_mover.Mover_List.GetItem(i);
			if((long)obj.Data == CurrentSelectMailId)
			{
				mItme_mover.Mover_List.RemoveItem(i,true);
			}
		}
		Back_Fun();
		
	}
	
	/// <summary>
	/// 提交发送邮件
	/// </summary>
	private void ComitAMailSend()
	{
		// Copies the form into mailreceiver and mailcontext first. A missing receiver (-1) is
		// reported before empty content, and either check stops the send.
		SaveSendMailInfo();
		if(mailreceiver_id < 0)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.MailBox_Sender_LIMITED_NOTE);
			return;
		}
		if(mailcontext.Length <= 0)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.MailBox_Context_LIMITED_NOTE);
			return;
		}
		MailBoxSendContext_tf.Text = string.Empty;
		
		// The form is cleared before the request is sent; SendMailSucess, when called, takes the
		// view back to the list.
		NetControl.instance.netbase.SendMyMail(mailreceiver_id," default",mailcontext,attachsendlist);
	}
	
	/// <summary>
	/// 提交删除邮件
	/// </summary>
	private void ComitAMailDelete()
	{
		NetControl.instance.netbase.DelMyMail(CurrentSelectMailId);
	}
	
	
	
	
	
	///////////////////////////////与数据库交互
	/// <summary>
	/// 获取我的邮件列表
	/// </summary>
	/// <param name="request_id"></param>
	public void MailBoxDetailGetMyMailList(long request_id){
		
		// Ignores a request at or above the current scan start once one is set, so repeated pulls
		// do not add the same mails twice. For example, with the start at 36, a request for 36
		// returns at once.
		if((request_id >= CurrenRequsetStartID)&&(CurrenRequsetStartID>=0))
		{
			return;
		}
		
		CurrenRequsetStartID = request_id;
		
		// Below the oldest known mail there is nothing more to load, so pull-to-refresh is turned
		// off.
		long endid = GameData.instance.Olderest_Mail_ID;
		if(CurrenRequsetStartID < endid)
		{
			mItme_mover.IsRefreshMood = false;
			return;
		}
		int count = 0;
		// Walks ids downward and skips gaps, adding at most 5 existing mails. For example, start
		// 40, oldest 30, existing 40,38,37,35,33,31: it adds 40,38,37,35,33 and leaves both ids at
		// 33; the next pull requests 32 and adds 31.
		for(long i = CurrenRequsetStartID;i>=endid;i--)
		{
			if(count >=5)
			{
				break;
			}
			if(GameData.instance.Mail_list.ContainsKey(i))
			{
				AddAMailItem(i);
				CurrentShowEndID = i;
				CurrenRequsetStartID = i;
				count +=1;
			}
		}
	}
	
	
	
	//协议回调
	/// <summary>
	/// 邮箱按钮相关
	/// </summary>
	/// <param name="obj"></param>
	public void MailBoxDetailBtnClick(IUIObject obj) {
		// Dispatches on the clicked button's name; LoadMaidBoxDetail wires all four mailbox
		// buttons to this method.
		switch (obj.name)
		{	
		case "MailBoxSendPostBtn":
			ComitAMailSend();
			break;
		
		case "MailBoxViewDeleteBtn":
			ComitAMailDelete();
			break;
		case "MailBoxViewReplyBtn":
			// Marks the next edit as a reply; stage 4 runs Edit_Fun, which opens the send window
			// for CurrentSelectMailId.
			HasReply = true;
			PROCESS_Flag = 4;
			break;
		case "MailBoxViewReportBtn":
			// Reports the mail currently open in the view window, using its sender and content.
			PtCntUserMailInfo CurMail = GameData.instance.Mail_list[CurrentSelectMailId];
			UIL2TypeWindow.instance.ReportManagerInstance.SetValues(GameData.instance.RoleInfo.UserID, GameData.instance.RoleInfo.RoleName, CurMail.SendUserID, CurMail.SendRoleName, CurMail.Context);
			break;
		}
	}
	
	/// <summary>
	/// GameData切换页面更新完成 Mail_list.count才会比当前CurrentShowEndID多
	/// </summary>
	public void MailBoxDetailInsertNewMail()
	{
		Debuger.Log("mailbox_state "+mailbox_state);
		// Works only while the received list is shown. It inserts the newest NewMailCout ids from
		// oldest to newest, each at index 0, so the newest ends on top; for example, Newest 50 and
		// count 3 inserts 48, 49, 50, giving 50, 49, 48 at the top.
		if(mailbox_state == MailBoxState.Receive_State)
		{
			Debuger.Log("mailbox_state "+mailbox_state);
			for(long i = GameData.instance.Newest_Mail_ID -GameData.instance.NewMailCout + 1; i<=GameData.instance.Newest_Mail_ID;++i)
			{
				if(GameData.instance.Mail_list.ContainsKey(i))
				{
					InsertAMailItem(i);
					CurrentShowEndID = i;
				}
				Debuger.Log("mailbox_state "+mailbox_state);
			}
		}
		
	}
	
	/// <summary>
	/// 插入置顶
	/// </summary>
	/// <param name="id"></param>
	public void InsertAMailItem(long id)
	{
		// Returns without change when the id is not in Mail_list; otherwise the background
		// alternates through IsTopItemBGLight.
		UIListItemContainer uilic = CreatMailItem(id, IsTopItemBGLight);
		if(uilic == null)
		{
			return;
		}
		(uilic as IUIListObject).Data = id;
		IsTopItemBGLight = !IsTopItemBGLight;
		mItme_mover.Mover_List.InsertItem(uilic,0);
	}
	
	/// <summary>
	/// 添加到底部
	/// </summary>
	/// <param name="id"></param>
	public void AddAMailItem(long id)
	{
		// The background follows the parity of the current row count: with an even count the row
		// uses mover1, with an odd count mover2.
		UIListItemContainer uilic = CreatMailItem(id, (!(mItme_mover.Mover_List.Count % 2 == 0)));
		if(uilic == null)
		{
			return;
		}
		(uilic as IUIListObject).Data = id;
		mItme_mover.Mover_List.AddItem(uilic);
	}
	
	/// <summary>
	/// Returns null when the id is not in Mail_list; callers check for that. isdarkitem selects the
	/// second row prefab.
	/// </summary>
	public UIListItemContainer CreatMailItem(long id, bool isdarkitem) {
		if(!GameData.instance.Mail_list.ContainsKey(id))
		{
			return null;
		}
		
		PtCntUserMailInfo curinfo = GameData.instance.Mail_list[id];
		GameObject obj;
		if(isdarkitem)
		{
			obj = Instantiate(receive_mail_mover2) as GameObject;
		}
		else
		{
			obj = Instantiate(receive_mail_mover1) as GameObject;
		}
		UIListItemContainer mail_item = obj.GetComponent<UIListItemContainer>();
		//头像
		SimpleSprite mail_player_image = HelperTool.FindChildGameObject(mail_item.gameObject,"Ranking_PlayerImage").GetComponent<SimpleSprite>();
		List<SimpleSprite> image_list = new List<SimpleSprite>();
		image_list.Add(mail_player_image);
		// The sender photo is requested under the current worldmsg_photo_apply_id, so
		// Clear_ItemPageInfo can end it together with the other requests.
		LoadPhotoManager.instance.ApplyPhoto(worldmsg_photo_apply_id,
			curinfo.SendIcon,
			image_list,
			DogsGameDefines.Crown_Image_Size ,
			DogsGameDefines.Crown_Image_Size ,
			curinfo.SendGender);
		
		// Clicking the sender's level calls UIHouse.ViewRoleInfoClick with the sender's user id
		// stored in data.
		UIButton mail_sender_crown_require = HelperTool.FindChildGameObject(mail_item.gameObject,"RankerLevel").GetComponent<UIButton>();
		mail_sender_crown_require.scriptWithMethodToInvoke = UIHouse.instance;
		mail_sender_crown_require.methodToInvoke = "ViewRoleInfoClick";
		mail_sender_crown_require.data = curinfo.SendUserID;
		mail_sender_crown_require.name = "MailBoxDetail Window";
		
		UIButton mail_has_attachment = HelperTool.FindChildGameObject(mail_item.gameObject,"HasAttachmentIcon").GetComponent<UIButton>();
		UIButton mail_mover_item = HelperTool.FindChildGameObject(mail_item.gameObject,"MailBoxMover_Item").GetComponent<UIButton>();
		
		UIStateToggleBtn mail_is_read = 	HelperTool.FindChildGameObject(mail_item.gameObject,"IsReadIcon").GetComponent<UIStateToggleBtn>();
		SpriteText mail_sender_name = HelperTool.FindChildGameObject(mail_item.gameObject,"MailSenderName").GetComponent<SpriteText>();
		SpriteText mail_title = HelperTool.FindChildGameObject(mail_item.gameObject,"MailTitle").GetComponent<SpriteText>();
		SpriteText mail_time = HelperTool.FindChildGameObject(mail_item.gameObject,"MailTime").GetComponent<SpriteText>();
		
		if(curinfo.HasAttach == (byte)0)
		{
			// A zero scale hides the attachment icon without deactivating it.
			mail_has_attachment.transform.localScale = new Vector3(0,0,0);
		}
		
		mail_is_read.controlIsEnabled = false;
		if(curinfo.IsReaded == (byte)1)
		{
			mail_is_read.SetState(2);
		}
		// Sender id 0 is shown under the fixed game-user name instead of a role name.
		if(curinfo.SendUserID == 0)
		{
			mail_sender_name.Text = DogsGameDefines.Game_Pro_User_Name;
		}
		else
		{
			mail_sender_name.Text = curinfo.SendRoleName;
		}
		
		// The title is the sanitised content cut to 15 characters plus "..."; for example, a
		// 20-character content shows its first 15 characters followed by "...".
		tempcontext = DataAnalysis.CheckSpechars(curinfo.Context);
		if(tempcontext.Length > 15)
		{
			mail_title.Text = tempcontext.Remove(15)+"...";
		}
		else
		{
			mail_title.Text = tempcontext;
		}
		
		mail_time.Text = DataAnalysis.GetMessageTime(curinfo.SendTime);
		mail_mover_item.data = curinfo.MailID;
		// Clicking the row body opens this mail through MailBoxMoverItemClick.
		mail_mover_item.scriptWithMethodToInvoke = this;
		mail_mover_item.methodToInvoke = "MailBoxMoverItemClick";
		return mail_item;
	}
	
	private void SaveSendMailInfo()
	{
		mailreceiver = MailBoxSendReceiver_tf.Text;
		mailcontext = MailBoxSendContext_tf.Text;
	}
	
	/// <summary>
	/// Focus-loss handling for the receiver field: empty text restores the placeholder and marks it
	/// with -1, otherwise the text is sanitised and the form saved.
	/// </summary>
	private void MailBoxReceiverLostFocusInput( UITextField tf)
	{
		Input.imeCompositionMode = IMECompositionMode.Off;
		if(tf.Text.Length == 0)
		{
			tf.data = -1;
			tf.Text = DogsGameDefines.MailBox_Select_Receiver_Text;
		}
		else
		{
			tf.Text = DataAnalysis.CheckSpechars(tf.Text);
			SaveSendMailInfo();
		}
	}
	
	/// <summary>
	/// Same as the receiver handler, but empty text is only marked with -1 and no placeholder is
	/// restored.
	/// </summary>
	private void MailBoxLostFocusInput( UITextField tf)
	{
		Input.imeCompositionMode = IMECompositionMode.Off;
		if(tf.Text.Length == 0)
		{
			tf.data = -1;
		}
		else
		{
			tf.Text = DataAnalysis.CheckSpechars(tf.Text);
			SaveSendMailInfo();
		}
	}
	
	/// <summary>
	/// Turns IME on for typing; the placeholder text is cleared only on the first focus, while data
	/// is still -1.
	/// </summary>
	public void MailBoxFocusOnInput( UITextField tf)
	{
		Input.imeCompositionMode = IMECompositionMode.On;
		if((int)tf.data == -1)
		{
			tf.data = 1;
			//获取焦点后清空
			tf.Text = string.Empty;
		}
	}
	
	/// <summary>
	/// Validation callback that accepts str unchanged and updates the remaining-letter counter,
	/// floored at 0. For example, with a limit of 100 and 30 characters typed it shows 70. The
	/// counter is not touched while the field is marked as a placeholder.
	/// </summary>
	private string MailBoxWihleInputing( UITextField tf, string str){
		
		tf.Text = str;
		
		//获取当前剩余长度 MailBox_Context_LETTER_LIMITED-当前长度  > 0 显示剩余字母数量在MailBoxSend_Letterlimited_tx
		//esle 显示0
		
		int limitedcount = DogsGameDefines.MailBox_Context_LETTER_LIMITED-tf.Text.Length;
		if(limitedcount < 0)
		{
			limitedcount = 0;
		}
		if((int)tf.data != -1)
		{
			MailBoxSend_Letterlimited_tx.Text = limitedcount+DogsGameDefines.LettersNum_Limited_SHOW_Text;
		}
		return str;
	}
	/// <summary>
	/// The badge is shown only when both the IsPGTalkSet and IsPGMailBox flags are on; otherwise it
	/// is deactivated.
	/// </summary>
	public void HasNewMailIconOPClose(bool isshow)
	{
		if(isshow)
		{
			if(GameData.instance.IsPGTalkSet == false || GameData.instance.IsPGMailBox == false)
			{
				Has_NewMailWindow.gameObject.SetActiveRecursively(false);
				return;
			}
			Has_NewMailWindow.gameObject.SetActiveRecursively(isshow);
			Has_NewMailWindow.StartTransition(UIPanelManager.SHOW_MODE.ACTIVATE_ONLY);
		}else
		{
			Has_NewMailWindow.gameObject.SetActiveRecursively(isshow);
		}
	}

	/// <summary>
	/// Refreshes the badge only in the house or backyard scene and only while the mailbox tab is
	/// not open.
	/// </summary>
	public void HasNewUnreadMail()
	{
		if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
			newGameMain.instance.curScene ==  newGameMain.GameScene._GAMEBACKYARD
			)
		{
			if(mailbox_state == MailBoxState.Empty_State)
			{
				HasNewMailIconOPClose(GameData.instance.HasUnReadMail);
			}
		}
	}
	#endregion
	#endregion
	#region 数据保存与还原
	private BackUpChatBroadExchangePageInfo last_backup = new BackUpChatBroadExchangePageInfo();

    /// <summary>
    /// min_index_curpage and ChatBroadAList are reference types, so the backup shares them rather
    /// than copying them. Clear_ItemPageInfo later assigns a new array, which leaves the saved
    /// array's values intact.
    /// </summary>
    public BackUpChatBroadExchangePageInfo BackUpData()
    {
        return new BackUpChatBroadExchangePageInfo()
        {
			photo_apply_num = worldmsg_photo_apply_id,
			cur_show_page = cur_show_page,
			min_index_curshow = min_index_curshow,
			min_index_curpage = min_index_curpage,
			_processflag = _processflag,
			isdata_over = isdata_over,
			ExtraInfoList = ChatBroadAList,
			isneedprevpage = isneedprevpage
        };
    }

    public void RevertToBack(BackUpChatBroadExchangePageInfo i)
    {
		// Ends the photo requests running under the current id before taking the saved one.
		LoadPhotoManager.instance.OverTheEnumerator(worldmsg_photo_apply_id);
		worldmsg_photo_apply_id = i.photo_apply_num;
		cur_show_page = i.cur_show_page;
		min_index_curshow = i.min_index_curshow;
		min_index_curpage = i.min_index_curpage;
		_processflag = i._processflag;
		isdata_over = i.isdata_over;
      	ChatBroadAList = i.ExtraInfoList;
		isneedprevpage = i.isneedprevpage;
    }

    /// <summary>
    /// Holds a single backup slot; a second BackOnce overwrites the first.
    /// </summary>
    public void BackOnce()
    {
        last_backup = BackUpData();
    }

    public void RevertToLast()
    {
        RevertToBack(last_backup);
    }
    #endregion
	
	#region 基础方法
	/// <summary>
	/// Takes effect only when no tab is selected, so an entry path cannot switch away from a tab
	/// that is already open.
	/// </summary>
	public int Cur_LabelState {
		set{
			if(STATE_curlabel == 0)
			{
				STATE_curlabel = value;;
			}
		}
	}
	/// <summary>
	/// Process_ChangeFlag runs before the store, so it compares against the old stage. Setting a
	/// lower value runs no steps but still lowers the stage.
	/// </summary>
	public int PROCESS_Flag{
		get{
			return _processflag;
		}
		set{
			Process_ChangeFlag(value);
			_processflag = value;
		}
	}
	#region 动态流程
	/// <summary>
	/// Recurses down so that every stage between the old and new value runs in ascending order. For
	/// example, going from 2 to 4: the call for 4 calls 3, which calls 2; that returns because 2
	/// &gt;= 2, then case 3 runs and then case 4.
	/// </summary>
	private void Process_ChangeFlag( int flag){
		if(_processflag >= flag)
		{
			return ;
		}
		Process_ChangeFlag(flag-1);
		switch(flag)
		{
		case 1:SetUPL2_Fun();SetUPItemList();break;
		
		// Re-selects the current tab through Back_Fun only when a tab is set.
		case 2:if(STATE_curlabel != 0)Back_Fun();break;
		
		case 3:UIL2TypeWindow.instance.ShowHideBackBtn(true);break;
		
		case 4:
			// Clears the list and pending requests before Edit_Fun so the input row or chat panel
			// starts on an empty view.
			Clear_ItemPageInfo();Clear_ApplyInfo();Edit_Fun();
			break;
		}
	}
	
	/// <summary>
	/// Radio callback; only a button that becomes checked acts. Everything is cleared first, which
	/// ends the old photo request before a new id is taken for the new tab.
	/// </summary>
	private void STATE_ChangeLabel(IUIObject obj){
		UIRadioBtn Obj_COntrol = (UIRadioBtn)obj;
		if(Obj_COntrol.Value)
		{
			//先清空
			Clear_MoodInfo();
			worldmsg_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
			
			RelateOP_ChangeHouseState();
			
			ChangeWMessageState((int)Obj_COntrol.data);
			
			//设置邮箱
			if(STATE_curlabel == 3)
			{OpenMailBoxFucntion();}else{
			Apply_OnePage (1);}
			mItme_mover.IsRefreshMood = true;
			
			
			//更改更改按钮
			UIL2TypeWindow.instance.ShowHideChangeBtn(true);
			// Set directly, so no stage steps run here.
			_processflag = 2;
		}
	}

	/// <summary>
	/// Registers close, back and change callbacks on the shared L2 window and builds three radio
	/// buttons whose callback is STATE_ChangeLabel.
	/// </summary>
	private void SetUPL2_Fun()
	{
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.WorldMesgTitile;
		UIL2TypeWindow.instance.CurShowWindow = mCur_pal;
		UIL2TypeWindow.instance.AddL2CloseDele(Close_Fun);
		UIL2TypeWindow.instance.SetUpRadioButton(STATE_ChangeLabel,"Label_Mesg|Label_Chat|Label_Mail",DogsGameDefines.WmesgLabelText);
		UIL2TypeWindow.instance.AddL2BackDele(Back_Fun);
		UIL2TypeWindow.instance.AddL2ChangeDele(Change_Fun);
		UIL2TypeWindow.instance.L2WindowShow();
	}
	
	private void SetUPItemList()
	{
		
		// Pull-to-refresh on the main list calls Apply_WithLimited, which branches on the current
		// tab.
		mItme_mover.SetReleaseUpdateDelegate(Apply_WithLimited);
	}
	
	private void Close_Fun()
	{
		if(mCurSingleBroad != null)
		{
			Destroy(mCurSingleBroad);
		}
		// Tab and stage go back to 0 so that the next open starts again from stage 1.
		STATE_curlabel = 0;
		Clear_MoodInfo();
		_processflag = 0;	
		BoardUIDataWhenViemCommentList.Clear();
		if(SelectectionBar.instance.BarShowFlag)
			SelectectionBar.instance.OpCloseSelectReceiveFriendFuction(false, 0);
		
		GameData.instance.HasUnReadChat = false;
	}
	/// <summary>
	/// Board: opens the input row. Chat and mail: once a tab is chosen, toggles the friend picker
	/// for that tab.
	/// </summary>
	private void Change_Fun(){
		IsComment = false;
		switch(STATE_curlabel)
		{
			case 1:PROCESS_Flag = 4;break;
			case 2:
			case 3:
				if(_processflag >= 2)
				{
					SelectectionBar.instance.OpCloseSelectReceiveFriendFuction(!SelectectionBar.instance.BarShowFlag, STATE_curlabel);
				}
			break;
		}
	}
	/// <summary>
	/// In comment view, Back_Fun restores the backed-up board instead. Otherwise it toggles the
	/// tab's radio off and on so that STATE_ChangeLabel rebuilds the tab; the bounds check skips
	/// this when no tab is set.
	/// </summary>
	private void Back_Fun(){
		if(STATE_curlabel == 1 && IsComment)
		{
			ResumeBroadData();
			return  ;
		}
		_processflag = 2;
		
		//产生关联
		UIRadioBtn[] radios = UIL2TypeWindow.instance.L2Type_rb;
		if((STATE_curlabel - 1>= 0) && (STATE_curlabel - 1 < radios.Length))
		{
			UIL2TypeWindow.instance.L2Type_rb[STATE_curlabel-1].Value = false;
			UIL2TypeWindow.instance.L2Type_rb[STATE_curlabel-1].Value = true;
		}
		
		
	}
	
	private bool IsComment{
		get{
			return _iscomment;
		}
		set{
			_iscomment = value;
		}
	}
	public int Cur_ChatId{
		set{
			cur_select_chat_id = value;
		}
	}
	#endregion
	/// <summary>
	/// 清除选择信息
	/// </summary>
	private void Clear_SelectInfo(){
		color_info = false;
		IsComment = false;
		cur_select_broad = 0;
		cur_select_chat_id = 0;
		cur_select_chat_name = string.Empty;
		mCrownIconSign.Hide(true);
		mVIPIconSign.Hide(true);
		LastMesgIsMine = false;
	}
	#region 聊天相关
	#region 聊天变量
	#endregion
	#region 聊天方法
	/// <summary>
	/// Board: appends the post input row. Chat: validates the friend, hides the signs, requests
	/// that user's data under the key ChatOneNeedVipSign, loads local history, shows the chat panel
	/// and titles it "name(id)". Mail: opens the send window, as a reply if HasReply is set.
	/// </summary>
	private void Edit_Fun(){
		//发言或者聊天
		switch(STATE_curlabel)
		{
		case 1:mItme_mover.Mover_List.AddItem(CreatSendMyMesg());break;
		case 2:if(Check_IsSelect(cur_select_chat_id))
				{
					mVIPIconSign.Hide(true);
					mCrownIconSign.Hide(true);
					PtIntList nedd_sign_listki = new PtIntList();
					nedd_sign_listki.Add (cur_select_chat_id);
					NetControl.instance.netbase.RequestSomeUserData("ChatOneNeedVipSign",nedd_sign_listki);
					if(SelectectionBar.instance.BarShowFlag)
						SelectectionBar.instance.OpCloseSelectReceiveFriendFuction(false, 0);
					AddLocalChat();
					mChat_pal.StartTransition(UIPanelManager.SHOW_MODE.ACTIVATE_ONLY);	
					mChat_txtf.show_text.Text = cur_select_chat_name+"("+cur_select_chat_id+")";
					
				}
				break;
		case 3:
			if(SelectectionBar.instance.BarShowFlag)
				SelectectionBar.instance.OpCloseSelectReceiveFriendFuction(false, 0);
			OpenSendMailFunction(HasReply,CurrentSelectMailId);break;
		}
	}
	/// <summary>
	/// 检测是否是有效的该次选择
	/// </summary>
	/// <param name="cur_select_chat_id"></param>
	/// <returns></returns>
	private bool Check_IsSelect(int cur_select_chat_id){
		// For a non-friend, drops back to stage 3 and shows the change button so another friend
		// can be picked; the chat panel does not open.
		bool Flag = true;
		if(GameData.instance.FriendList.ContainsKey(cur_select_chat_id))
		{
			PtCntUserFriendInfo cur_select_friend_info = GameData.instance.FriendList[cur_select_chat_id];
			cur_select_chat_name = cur_select_friend_info.RoleName;
			
		}
		else
		{
			_processflag = 3;	
			UIL2TypeWindow.instance.ShowHideChangeBtn(true);
			Flag = false;
		}
		return Flag;
	}
	
	/// <summary>
	/// Resets the state of all three tabs at once: the picker, chat input, linkman paging,
	/// selection, scroll pages, pending requests and mailbox.
	/// </summary>
	private void Clear_MoodInfo()
	{
		if(SelectectionBar.instance != null && SelectectionBar.instance.BarShowFlag)
		{
			SelectectionBar.instance.OpCloseSelectReceiveFriendFuction(false, 0);
		}
		mChat_txtf.Text = string.Empty;
		Clear_LocalChatData();
		mChat_pal.StartTransition(UIPanelManager.SHOW_MODE.DEACTIVATE_ONLY);
		Clear_SelectInfo();
		Clear_ItemPageInfo();
		Clear_ApplyInfo();
		
		ClearMailBoxInfo();
		
		mItme_mover.ClearBackUpObject();
		
	}
	
	/// <summary>
	/// The mailbox tab uses its own house show state; tabs 1 and 2 share the message state.
	/// </summary>
	private void RelateOP_ChangeHouseState(){
		if(STATE_curlabel == 3)
		{
			UIHouse.instance.ChangeShowState(UIHouse.SHOW_STATE.MailBoxState);
		}else
		{
			UIHouse.instance.ChangeShowState(UIHouse.SHOW_STATE.WMESSAGE_STATE);
		}
	}
	
	/// <summary>
	/// The tutorial trigger fires with the house show state before the new tab is stored.
	/// </summary>
	private void ChangeWMessageState(int state){
		UITutorial.instance.TutorialTrigger((int)UIHouse.cur_showstate, state);
		STATE_curlabel  = state;
	}
	/// <summary>
	/// Friend picker callback: the item's data is the friend user id. Chat stores it, mail fills
	/// the receiver; stage 4 then opens chat or the send form.
	/// </summary>
	public void Click_ChatSelectReceiver(IUIObject obj){
		if(STATE_curlabel == 2)
		{
			cur_select_chat_id = (int)(obj as IEZDragDrop).Data;
		}
		if(STATE_curlabel == 3)
		{
			HasReply = false;
			MailSendSelectReceiverFuction((int)(obj as IEZDragDrop).Data);
		}
		PROCESS_Flag = 4;
	}
	/// <summary>
	/// The button data is true for the previous page and false for the next one, as set by
	/// CreatNextPrevPage.
	/// </summary>
	public void Click_NextPrevPage(IUIObject obj){
		if(STATE_curlabel == 1)
		{
			if(IsComment)
			{
				// In comment view the header at index 0 is removed on its own before the whole
				// list is cleared.
				mItme_mover.Mover_List.RemoveItem (0,false);
			}
			mItme_mover.Mover_List.ClearList(true);
			mItme_mover.IsRefreshMood = true;
			if((bool)(obj as IEZDragDrop).Data)
			{
				isdata_over = false;
				min_index_curshow = 0;
				ChatBroadAList.Clear();
				// Page 0 is requested fresh as page 1, and in comment view the header is rebuilt
				// from cached fields; deeper pages go through Apply_PrevPage.
				cur_show_page--;
				if(cur_show_page > 0)
				{
					Apply_PrevPage();
					isneedprevpage = true;
				}else
				{
					Apply_OnePage (1);
					if( IsComment)
					{
						mCurSingleBroad = CreateCommentItemDirectly();
						InsertCurSingleMesg();
					}
				}
			}
			else
			{
				cur_show_page++;
				isneedprevpage = true;
				Apply_WithLimited();
			}
		}else if(STATE_curlabel == 2)
		{
			mItme_mover.Mover_List.ClearList(true);
			mItme_mover.IsRefreshMood = true;
			if((bool)(obj as IEZDragDrop).Data)
			{
				isdata_over = false;
				// Steps back 20 rows plus the ids skipped as non-friends. For example,
				// mix_start_no 26 and bia_count 1 give 5, which is above 0, so a previous-page
				// button is added again.
				mix_start_no = mix_start_no - 20 - bia_count;
				if(mix_start_no > 0)
				{
					isneedprevpage = true;
				}
			}
			else
			{
				isneedprevpage = true;
			}
			MixDataProcess();
			bia_count = 0;
		}
	}

	/// <summary>
	/// One-shot handler: it refreshes the trumpet count on success and always unsubscribes itself.
	/// </summary>
	void HandlebuyGoodsResultHandle(bool result,int getGoodID)
	{
		if(result)
		{
			trumpet_num.Text = MyExceptionManager.instance.GetTrumpetnum().ToString();
		}
		NetUpdate.buyGoodsResultEvent -= HandlebuyGoodsResultHandle;
	}
	/// <summary>
	/// A board post, but not a comment, needs a trumpet. With none left, it offers to buy item
	/// 98001, unless the item is locked by level and missing from the unlock list. Chat takes the
	/// panel text and clears the field.
	/// </summary>
	public void Click_Send(IUIObject obj){
		cur_mesg = string.Empty;
		if(STATE_curlabel == 1)
		{
			cur_mesg = GameObject.Find("WorldMesgText").GetComponent<MyTextField>().Text;
			if(IsComment == false && MyExceptionManager.instance.GetTrumpetnum() < 1 && MyExceptionManager.instance.GetTrumpetnum() < 1)
			{
				GoodsManager.GoodItem item = GoodsManager.instance.Good_GetDictInfo(98001);
				if(item.NeedRoleLevel > GameData.instance.RoleInfo.Level && !GameData.instance.RoleSelfInfo.UnlockGoods.Contains(item.GoodsID.ToString()))
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.TrumpetIsLocked);
				    return;
				}

				// XX in the message template is replaced with the item's price.
				string noenough = DogsGameDefines.TrumpetNotEnough_BuyTrumpetPack.Replace("XX",UseORBuyGoodsByID.GetPriceByID(98001));
				UseORBuyGoodsByID.BuyGoodsByID(98001,noenough,EnumMoneyType.EMT_Cash);
				NetUpdate.buyGoodsResultEvent += HandlebuyGoodsResultHandle;
				return ;
			}
		}else if(STATE_curlabel == 2)
		{
			cur_mesg = mChat_txtf.Text;
			mChat_txtf.Text = string.Empty;
		}
		// CheckOutPut validates the text before anything is sent.
		if(MyExceptionManager.instance.CheckOutPut(cur_mesg,DogsGameDefines.WorldMesg_Text_Length_Notallow))
		{
			Apply_Message_Send();
		}
			
	}
	
	/// <summary>
	/// Drops the header and goes to stage 4, which clears the list and shows the input row;
	/// IsComment stays true, so sending posts a comment.
	/// </summary>
	public void Click_SendCommet(IUIObject obj){
		mItme_mover.Mover_List.RemoveItem (0,false);
		PROCESS_Flag = 4;
	}
	/// <summary>
	/// For a broadcast, the sender id and name come from the header's visit button, which
	/// Click_VisitComments renamed to WorldMessageDetail Window and gave the sender id; the content
	/// comes from the header's text.
	/// </summary>
	public void Click_Report(IUIObject obj){
		string objname = obj.name;
		switch(objname)
		{
			case "ReportBtnWithBroad":
				//获取当前的留言面板
				Transform mycurtarget = mCurSingleBroad.transform;
				UIButton Cur_Broad = HelperTool.FindChildGameObject(mycurtarget.gameObject,"WorldMessageDetail Window").GetComponent<UIButton>();
				int curSendUserId = (int)Cur_Broad.data;
				string curSendRoleName =Cur_Broad.Text;
				string curContent = mCurSingleBroad.Text;
				
				UIL2TypeWindow.instance.ReportManagerInstance.SetValues(GameData.instance.RoleInfo.UserID, GameData.instance.RoleInfo.RoleName, curSendUserId, curSendRoleName, curContent);
				break;
			case "ReportBtnWithChat":
				UIL2TypeWindow.instance.ReportManagerInstance.SetValues(GameData.instance.RoleInfo.UserID, GameData.instance.RoleInfo.RoleName, cur_select_chat_id, cur_select_chat_name);
				break;
		}
	}
	public void Click_VisitComments(IUIObject obj){
		switch(STATE_curlabel)
		{
			
			case 1:
				// Already in comment view; a second click is ignored.
				if(IsComment)
				{
					return ;
				}
			
				//先删除
				if(mCurSingleBroad != null)
				{
					DestroyImmediate(mCurSingleBroad);
				}
				//记录需要查看的广播号
				cur_select_broad = (long)(obj as IEZDragDrop).Data;
				
				UIListItemContainer target = (obj.transform.parent).GetComponent<UIListItemContainer>();
				// The button named WorldMessageDetail Window is the list row's renamed visit
				// button, whose data is the sender user id.
				UIButton tempcrownbtn = HelperTool.FindChildGameObject(target.gameObject,"WorldMessageDetail Window").GetComponent<UIButton>();
				sendid = (int)tempcrownbtn.data;
				//产生克隆
				mCurSingleBroad = ((GameObject)Instantiate(mMover2)).GetComponent<UIListItemContainer>();
				obj_Data = target.Data;
				mCurSingleBroad.Data = obj_Data;
				obj_Text = target.Text;
				mCurSingleBroad.Text = obj_Text;
				
				UIButton CurVisitBtn = HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMessageVisit").GetComponent<UIButton>();
				
				single_btn_Text = tempcrownbtn.Text;
				CurVisitBtn.Text = single_btn_Text;
				
				CurVisitBtn.data =sendid ;
				CurVisitBtn.name = "WorldMessageDetail Window";
				CurVisitBtn.scriptWithMethodToInvoke = UIHouse.instance;
				CurVisitBtn.methodToInvoke = "ViewRoleInfoClick";
				
				
				
				// CreatMesgItem stores the icon in CrownIconSign's data and the gender in
				// HiIconNote's data so they can be read back here.
				send_icon = (HelperTool.FindChildGameObject(target.gameObject,"CrownIconSign").GetComponent<UIButton>()).data as string;
				
				gender = (byte)(HelperTool.FindChildGameObject(target.gameObject,"HiIconNote").GetComponent<UIButton>()).data;
				level = HelperTool.FindChildGameObject(target.gameObject,"WMesgSenderLevelText").GetComponent<SpriteText>().Text;
				
				// The positions are copied so the header shows VIP and crown only where the row
				// did; hidden signs sit at z -1000.
				vip_posi = HelperTool.FindChildGameObject(target.gameObject,"VIPIconSign").transform.localPosition;
				
				crown_posi = HelperTool.FindChildGameObject(target.gameObject,"CrownIconSign").transform.localPosition;
				
				
				//复制按钮
				GameObject comment_copy = HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMessageComment");
				
				// Moves the comment and report button group into view; list rows keep it at z
				// -1000.
				comment_copy.transform.localPosition = new Vector3(250,-25,-10);
				
				UIButton PushBtn = (UIButton)HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMesgCommentBtn").GetComponent("UIButton");
				PushBtn.scriptWithMethodToInvoke = this;
				PushBtn.methodToInvoke = "Click_SendCommet";
				PushBtn.Text = DogsGameDefines.Comment_Btn_Show_Text;
				
				UIButton ReportBtn = HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"ReportBtnWithBroad").GetComponent<UIButton>();
				ReportBtn.scriptWithMethodToInvoke = this;
				ReportBtn.methodToInvoke = "Click_Report";
				ReportBtn.Text = DogsGameDefines.ReportString;
				
				//复制批文
				HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMesgSenderLevelText").GetComponent<SpriteText>().Text = level;
				
				
				//隐藏不相干项目
				UIButton tar1 = HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"CommentNum").GetComponent<UIButton>();
				tar1.transform.localPosition = new Vector3(0,0,-1000);
				
				HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"HiIconNote").transform.localPosition = new Vector3(0,0,-1000);
				
				HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"VIPIconSign").transform.localPosition = vip_posi;
				
				HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"CrownIconSign").transform.localPosition = crown_posi;
				
				
				
				
				SpriteText tar2 = HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMessage_Time").GetComponent<SpriteText>();
				tar2.Text = string.Empty;
				
				//备份工作
				mItme_mover.BackOnce();
				NetBroad.instance.BackOnce();
				BackOnce();
				//清空工作
				Clear_ApplyInfo();
				Clear_ItemPageInfo();
				//发起头像请求
				worldmsg_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
				SimpleSprite icon = HelperTool.FindChildGameObject(mCurSingleBroad.gameObject,"WMessage_PlayerImage").GetComponent<SimpleSprite>();
				//头像
				if(sendid == 0)
				{
					CurVisitBtn.Text = DogsGameDefines.Game_Pro_User_Name;
					icon.SetTexture(Pro_Game_User_Image);
					icon.Setup(DogsGameDefines.Crown_Image_Size,DogsGameDefines.Crown_Image_Size,new UnityEngine.Vector2(Pro_Game_User_Image.width,Pro_Game_User_Image.height),new UnityEngine.Vector2(Pro_Game_User_Image.width,Pro_Game_User_Image.height));
				}
				else
				{
					List<SimpleSprite> image_list = new List<SimpleSprite>();
					image_list.Add(icon);
					LoadPhotoManager.instance.ApplyPhoto(worldmsg_photo_apply_id,
						send_icon,
						image_list,
						DogsGameDefines.Crown_Image_Size,
						DogsGameDefines.Crown_Image_Size,
						gender);
				}
				//提交请求
				IsComment = true;
				PROCESS_Flag = 3;
				Apply_OnePage (1);
				
				//插入一条
				InsertCurSingleMesg();
				
				break;
			case 2:
				long curid = (long)(obj as IEZDragDrop).Data;
				cur_select_chat_id = (int)curid;
				PROCESS_Flag = 4;
				break;
		}
	}
	
	/// <summary>
	/// Rebuilds the comment header from the fields cached by Click_VisitComments, without taking a
	/// backup or sending requests; it is used when comment paging returns to page 0.
	/// </summary>
	private UIListItemContainer CreateCommentItemDirectly()
	{
		UIListItemContainer Ret = ((GameObject)Instantiate(mMover2)).GetComponent<UIListItemContainer>();
		Ret.Data = obj_Data;
		Ret.Text = obj_Text;
		
		UIButton CurVisitBtn = HelperTool.FindChildGameObject(Ret.gameObject,"WMessageVisit").GetComponent<UIButton>();
		
		CurVisitBtn.Text = single_btn_Text;
		CurVisitBtn.data = this.sendid;
		CurVisitBtn.name = "WorldMessageDetail Window";
		CurVisitBtn.scriptWithMethodToInvoke = UIHouse.instance;
		CurVisitBtn.methodToInvoke = "ViewRoleInfoClick";
		
		//复制按钮
		GameObject comment_copy = HelperTool.FindChildGameObject(Ret.gameObject,"WMessageComment");
		comment_copy.transform.localPosition = new Vector3(250,-25,-10);
		
		UIButton PushBtn = (UIButton)HelperTool.FindChildGameObject(Ret.gameObject,"WMesgCommentBtn").GetComponent("UIButton");
		PushBtn.scriptWithMethodToInvoke = this;
		PushBtn.methodToInvoke = "Click_SendCommet";
		PushBtn.Text = DogsGameDefines.Comment_Btn_Show_Text;
		UIButton ReportBtn = HelperTool.FindChildGameObject(Ret.gameObject,"ReportBtnWithBroad").GetComponent<UIButton>();
		ReportBtn.scriptWithMethodToInvoke = this;
		ReportBtn.methodToInvoke = "Click_Report";
		ReportBtn.Text = DogsGameDefines.ReportString;
		//复制批文
		HelperTool.FindChildGameObject(Ret.gameObject,"WMesgSenderLevelText").GetComponent<SpriteText>().Text = level;
		
		//隐藏不相干项目
		UIButton tar1 = HelperTool.FindChildGameObject(Ret.gameObject,"CommentNum").GetComponent<UIButton>();
		tar1.transform.localPosition = new Vector3(0,0,-1000);
		
		HelperTool.FindChildGameObject(Ret.gameObject,"HiIconNote").transform.localPosition = new Vector3(0,0,-1000);
		
		HelperTool.FindChildGameObject(Ret.gameObject,"VIPIconSign").transform.localPosition = vip_posi;
		
		HelperTool.FindChildGameObject(Ret.gameObject,"CrownIconSign").transform.localPosition = crown_posi;
		
		SpriteText tar2 = HelperTool.FindChildGameObject(Ret.gameObject,"WMessage_Time").GetComponent<SpriteText>();
		tar2.Text = string.Empty;
		
		SimpleSprite icon = HelperTool.FindChildGameObject(Ret.gameObject,"WMessage_PlayerImage").GetComponent<SimpleSprite>();
		//头像
		if(sendid == 0)
		{
			CurVisitBtn.Text = DogsGameDefines.Game_Pro_User_Name;
			icon.SetTexture(Pro_Game_User_Image);
			icon.Setup(DogsGameDefines.Crown_Image_Size,DogsGameDefines.Crown_Image_Size,new UnityEngine.Vector2(Pro_Game_User_Image.width,Pro_Game_User_Image.height),new UnityEngine.Vector2(Pro_Game_User_Image.width,Pro_Game_User_Image.height));
		}
		else
		{
			List<SimpleSprite> image_list = new List<SimpleSprite>();
			image_list.Add(icon);
			LoadPhotoManager.instance.ApplyPhoto(worldmsg_photo_apply_id,
				send_icon,
				image_list,
				DogsGameDefines.Crown_Image_Size,
				DogsGameDefines.Crown_Image_Size,
				gender);
		}
		return Ret;
		
	}
	
	/// <summary>
	/// Puts the header back at the top and re-enables pull-to-refresh for more comments.
	/// </summary>
	private void InsertCurSingleMesg(){
		
		mItme_mover.Mover_List.InsertItem(mCurSingleBroad,0);
		mItme_mover.IsRefreshMood = true;
	}
	/// <summary>
	/// Leaves comment view: it clears the comment page, and Clear_SelectInfo resets IsComment,
	/// before the board, this class's fields and the scroll list are restored from their backups.
	/// </summary>
	private void ResumeBroadData(){
		Clear_ApplyInfo();
		Clear_ItemPageInfo();
		Clear_SelectInfo();//清除选择信息
		NetBroad.instance.RevertToLast();
		RevertToLast();
		mItme_mover.RevertToLast();
		UIL2TypeWindow.instance.ShowHideChangeBtn(true);
	}
	
	
	#endregion
	
	#region 具体方法
	/// <summary>
	/// Loads the row and input prefabs, wires the send and report buttons and re-finds the crown
	/// and VIP signs by name. The private chat input allows 140 words. Mailbox setup runs last,
	/// before IsStart is set.
	/// </summary>
	void Start () {
		
		Pro_Game_User_Image = (Texture2D)Resources.Load("Image/Player/xindongxiaogou");
		mMover1 = Resources.Load("New Prefab/Goods/WMessage_Mover1");
		mMover2 = Resources.Load("New Prefab/Goods/WMessage_Mover2");
		mText = Resources.Load("New Prefab/MainHouseUI/MessageNoteText");
		mMesgInput = (GameObject)Resources.Load("New Prefab/Goods/WorldMessageInputBox");
		mSendChat_btn.scriptWithMethodToInvoke = this;
		mSendChat_btn.methodToInvoke = "Click_Send";
		mSendChat_btn.Text = DogsGameDefines.Send_Btn_Show_Text;
		
		mChat_txtf.Text = string.Empty;
		mCrownIconSign = GameObject.Find("CrownIconSign").GetComponent<UIButton>();
		mVIPIconSign = GameObject.Find("VIPIconSign").GetComponent<UIButton>();
		mReport.Text = DogsGameDefines.ReportString;
		mReport.scriptWithMethodToInvoke = this;
		mReport.methodToInvoke = "Click_Report";
		
		STATE_curlabel = 0;
		_processflag = 0;
		mChat_txtf.Max_Word_Count = 140;
		HasOneNewChatNote = GameObject.Find("HasPrivateChat Window").GetComponent<UIPanel>();
		HasNewChatMsgIconOPClose(GameData.instance.HasUnReadChat);
		
		LoadMaidBoxDetail();
        IsStart = true;
	}
	
	public void HasOneChatNoteShow()
	{
        // No chat badge is shown while the message state is on screen, or before Start has found
        // the badge panel.
        if (UIHouse.cur_showstate == UIHouse.SHOW_STATE.WMESSAGE_STATE || !IsStart)
        {
			return;
		}
		
		HasNewChatMsgIconOPClose(true);
	}
	
	/// <summary>
	/// 删除一个聊天
	/// </summary>
	/// <param name="btn"></param>
	public void DeleteOneChat(UIButton btn){
		// The id is kept in a field because the confirm callback takes no arguments.
		chatid = (int)btn.data;
		UINoteWindow uinote = new UINoteWindow();
		uinote.note1 = DogsGameDefines.ComfirmDeleChatNote;
		uinote.UINoteWindowComFirmDele = DeleteOneChatFun;
		uinote.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(uinote);
	}
	
	/// <summary>
	/// After the linkman is deleted, Back_Fun rebuilds the chat list.
	/// </summary>
	private void DeleteOneChatFun(){
		ChatManager.instance.DelectLinkmanByID(chatid);
		Back_Fun();
	}
	
	public void HasNewChatMsgIconOPClose(bool isshow)
	{
		if(isshow)
		{
			// Unlike the mail badge, a disabled setting returns without hiding the badge.
			if(GameData.instance.IsPGTalkSet == false || GameData.instance.IsPGMailBox == false)
			{
				return ;
			}
			HasOneNewChatNote.StartTransition(UIPanelManager.SHOW_MODE.ACTIVATE_ONLY);
			HasOneNewChatNote.gameObject.SetActive(isshow);
		}else
		{
			HasOneNewChatNote.gameObject.SetActive(isshow);
		}
	}
	
	
	#region 关于分页显示
	
	/// <summary>
	/// 清除分页信息
	/// </summary>
	private void Clear_ItemPageInfo(){
		// Ends photo requests, resets paging and empties both lists. A new page array is assigned
		// rather than cleared, so a backed-up array keeps its values.
		if(worldmsg_photo_apply_id != -1)
		{
			LoadPhotoManager.instance.OverTheEnumerator(worldmsg_photo_apply_id);
		}
		worldmsg_photo_apply_id = -1;
		min_index_curpage = new long[10];
		min_index_curshow = 0;
		cur_show_page = 0;
		mItme_mover.IsRefreshMood = false;
		mItme_mover.Mover_List.ClearList(true);
		mChat_mover.Mover_List.ClearList(true);
		isneedprevpage = false;
		
	}
	
	/// <summary>
	/// 创建下一页组件
	/// </summary>
	/// <param name="isprev"></param>
	/// <returns></returns>
	private UIListItemContainer CreatNextPrevPage(bool isprev){
		
		// data carries isprev, which Click_NextPrevPage reads to choose the direction.
		UIListItemContainer next_page = HelperTool.NewGameObject("New Prefab/Goods/HouseValue PrevPage").GetComponent<UIListItemContainer>();
		
		if(isprev)
		{
			HelperTool.FindChildTransform(next_page.gameObject,"ChartText_1").GetComponent<SpriteText>().Text =DogsGameDefines.PRE_PAGE_TEXT;
		}
		else
		{
			HelperTool.FindChildTransform(next_page.gameObject,"ChartText_1").GetComponent<SpriteText>().Text =DogsGameDefines.NEXT_PAGE_TEXT ;
		}
		
		UIButton next_page_btn = HelperTool.FindChildTransform(next_page.gameObject,"ChartMoverBG").GetComponent<UIButton>();
		next_page_btn.scriptWithMethodToInvoke = this;
		next_page_btn.methodToInvoke = "Click_NextPrevPage";
		next_page_btn.data = isprev;
		
		return next_page;
		
	}
	
	
	#endregion
	/// <summary>
	/// 创建自己的留言输入框
	/// </summary>
	/// <returns></returns>
	private UIListItemContainer CreatSendMyMesg(){
		UIListItemContainer send_mesg = ((GameObject)Instantiate(mMesgInput)).GetComponent<UIListItemContainer>();
		MyTextField input_mesg = HelperTool.FindChildGameObject(send_mesg.gameObject,"WorldMesgText").GetComponent<MyTextField>();
		// Board posts are limited to 60 words, against 140 in the private chat input.
		input_mesg.Max_Word_Count = 60;
		input_mesg.NeedCountLetter = true;
		input_mesg.Defount_txt =DogsGameDefines.WorldMesgInputDefaultText;
		trumpet_num = HelperTool.FindChildGameObject(send_mesg.gameObject,"num_text").GetComponent<SpriteText>();
		trumpet_num.Text = MyExceptionManager.instance.GetTrumpetnum().ToString();
		UIButton send_btn = HelperTool.FindChildGameObject(send_mesg.gameObject,"WMessageSend").GetComponent<UIButton>();
		send_btn.scriptWithMethodToInvoke = this;
		send_btn.methodToInvoke = "Click_Send";
		send_btn.Text = DogsGameDefines.Post_Btn_Show_Text;
		return send_mesg;
	}
	/// <summary>
	/// Builds one row for a board message, a comment or a chat linkman, with the layout chosen by
	/// STATE_curlabel and IsComment.
	/// </summary>
	private UIListItemContainer CreatMesgItem(
		long broadid
		,string context
		,string name
		,string SendIcon
		,byte gender
		,string time
		,byte SenderLevel
		,int commentnum
		,int SenderUserID
		,byte SendIsVip
		,string SendMemberExpireTime
		,byte state,
        byte C_IsOnline
	)
	{
		UIListItemContainer mMover;
		int count = 0;
		// In comment view the header counts as a row. With only the header present, Count is 1,
		// count becomes 2, and the first comment uses mMover1.
		if(IsComment)
		{
			count = (mItme_mover.Mover_List.Count + 1);
		}
		else
		{
			count = mItme_mover.Mover_List.Count;
		}
		if((count%2) == 0)
		{
			mMover = ((GameObject)Instantiate(mMover1)).GetComponent<UIListItemContainer>();
		}
		else
		{
			mMover = ((GameObject)Instantiate(mMover2)).GetComponent<UIListItemContainer>();
		}
		
		mMover.name = broadid.ToString();
		// Data is the row's index at creation time.
		mMover.Data = mItme_mover.Mover_List.Count;
		// Chat rows show at most 25 sanitised characters followed by "...".
		if(STATE_curlabel == 2 && DataAnalysis.CheckSpechars(context).Length>25)
		{
			mMover.Text = DataAnalysis.CheckSpechars(context).Remove(25)+"...";
		}
		else
		{
			mMover.Text = DataAnalysis.CheckSpechars(context);
		}
		
		
		// The Comment_Item button shows the time and, outside comment view, opens comments with
		// the broadcast id as data.
		UIButton Time_text = HelperTool.FindChildGameObject(mMover.gameObject,"Comment_Item").GetComponent<UIButton>();
		SpriteText sendtime = HelperTool.FindChildGameObject(mMover.gameObject,"WMessage_Time").GetComponent<SpriteText>();
		Time_text.Text = DataAnalysis.GetMessageTime(time);
		
		SpriteText playerlevel = HelperTool.FindChildGameObject(mMover.gameObject,"WMesgSenderLevelText").GetComponent<SpriteText>();
		playerlevel.Text = SenderLevel.ToString();
		
		UIButton CurVisitBtn = HelperTool.FindChildGameObject(mMover.gameObject,"WMessageVisit").GetComponent<UIButton>();
		CurVisitBtn.data = SenderUserID ;
		CurVisitBtn.name = "WorldMessageDetail Window";
		CurVisitBtn.scriptWithMethodToInvoke = UIHouse.instance;
		CurVisitBtn.methodToInvoke = "ViewRoleInfoClick";
		
		CurVisitBtn.Text = name;
		
		//delete icon
		UIButton deletebtn = HelperTool.FindChildGameObject(mMover.gameObject,"DeleteChatBtn").GetComponent<UIButton>();
		// The user id is passed to DeleteOneChat; the button is placed visibly only in the chat
		// tab.
		deletebtn.data = SenderUserID;
		deletebtn.scriptWithMethodToInvoke = this;
		deletebtn.methodToInvoke = "DeleteOneChat";
		
		UIButton commentnormal = HelperTool.FindChildGameObject(mMover.gameObject,"CommentNum").GetComponent<UIButton>();
		UIButton CrownIconSign = HelperTool.FindChildGameObject(mMover.gameObject,"CrownIconSign").GetComponent<UIButton>();
		// Icon and gender are stored on these buttons so Click_VisitComments can copy them into
		// the header.
		CrownIconSign.data =SendIcon;
		UIButton HiSign = HelperTool.FindChildGameObject(mMover.gameObject,"HiIconNote").GetComponent<UIButton>();
		HiSign.data = gender;
		
		// HiIconNote stays visible only in chat with at least one unread message; MixDataProcess
		// passes NotReadCount as commentnum.
		if(STATE_curlabel != 2 || commentnum < 1)
		{
			HelperTool.FindChildGameObject(mMover.gameObject,"HiIconNote").transform.localPosition = 
				new Vector3(0,0,-1000);
		}
		
		// Chat rows hide VIP, crown and comment count and show the delete button.
		if(STATE_curlabel == 2)
		{
			HelperTool.FindChildGameObject(mMover.gameObject,"VIPIconSign").transform.localPosition = 
				new Vector3(0,0,-1000);
			
			HelperTool.FindChildGameObject(mMover.gameObject,"CrownIconSign").transform.localPosition = 
				new Vector3(0,0,-1000);
			
			deletebtn.transform.localPosition = new Vector3(230,-25,-1);		
			commentnormal.transform.localPosition = new Vector3(0,0,-1000);
		}
		else
		{
			
			// State 1 replaces the message text with the deleted-message notice.
			if(state == 1)
			{
				mMover.Text = DogsGameDefines.DeleteWmesgText;
			}
			
			if(SendIsVip == 0)
			{
				HelperTool.FindChildGameObject(mMover.gameObject,"VIPIconSign").transform.localPosition = 
					new Vector3(0,0,-1000);
			}
			// The crown is hidden once the membership expiry has passed; an empty string keeps it.
			// A non-empty value must parse with DateTime.Parse.
			if(SendMemberExpireTime.Length > 0 && DateTime.Parse(SendMemberExpireTime) <= GameTimeManager.instance.Local_Time)
			{
				HelperTool.FindChildGameObject(mMover.gameObject,"CrownIconSign").transform.localPosition = 
					new Vector3(0,0,-1000);
			}
		}
		
		// Comment rows have no count, time or click handler, so they cannot open nested comments.
		if(IsComment)
		{
			commentnormal.transform.localPosition = new Vector3(0,0,-1000);
			sendtime.Text = string.Empty;
			Time_text.Text = string.Empty;
			
		}else
		{
			Time_text.scriptWithMethodToInvoke = this;
			Time_text.methodToInvoke = "Click_VisitComments";
			commentnormal.Text = commentnum.ToString();
			Time_text.data = broadid;
		}
		
		GameObject repo_copy = HelperTool.FindChildGameObject(mMover.gameObject,"WMessageComment");
		repo_copy.transform.localPosition = new Vector3(250,-25,-1000);
		
		GameObject report = HelperTool.FindChildGameObject(mMover.gameObject,"Report");
		if(report != null)
			report.SetActive(false);
		
		
		SimpleSprite CurPlayerImage = HelperTool.FindChildGameObject(mMover.gameObject,"WMessage_PlayerImage").GetComponent<SimpleSprite>();
		// Offline friends in the chat tab get a grey tint on their photo.
		if(STATE_curlabel == 2 && C_IsOnline != 1)
		{
			CurPlayerImage.Color= new Color(0.4117647f,0.4117647f,0.4117647f,1);
		}
		
		//头像请求
		if(SenderUserID == 0)
		{
			// Sender id 0 uses the built-in image and game name with no photo request.
			CurVisitBtn.Text = DogsGameDefines.Game_Pro_User_Name;
			CurPlayerImage.SetTexture(Pro_Game_User_Image);
			CurPlayerImage.Setup(DogsGameDefines.Crown_Image_Size,DogsGameDefines.Crown_Image_Size,new UnityEngine.Vector2(Pro_Game_User_Image.width,Pro_Game_User_Image.height),new UnityEngine.Vector2(Pro_Game_User_Image.width,Pro_Game_User_Image.height));
		}else
		{
			List<SimpleSprite> image_list = new List<SimpleSprite>();
			image_list.Add(CurPlayerImage);
			LoadPhotoManager.instance.ApplyPhoto(worldmsg_photo_apply_id,
				SendIcon,
				image_list,
				DogsGameDefines.Crown_Image_Size,
				DogsGameDefines.Crown_Image_Size,
				gender);
		}
		
		
		return mMover;
	}
	
	/// <summary>
	/// Wraps a text label under a new empty GameObject and gives it a UIListItemContainer. When
	/// Isnotneedname is true, only the message is shown; otherwise a name and time line comes
	/// first.
	/// </summary>
	public UIListItemContainer CreatOneChat(int targetuserid, string targetrolename,string chatmsg,bool IsMine, string time, bool Isnotneedname)
	{
		GameObject newone=new GameObject();
		SpriteText newtext = ((GameObject)Instantiate(mText)).GetComponent<SpriteText>();
		
		newtext.maxWidth = 500;
		newtext.alignment = SpriteText.Alignment_Type.Left;
		newtext.Anchor = SpriteText.Anchor_Pos.Middle_Left;
		newtext.transform.parent=newone.transform;
		newtext.color = Color.white;
		newtext.transform.localPosition = new Vector3(0,0,0);
		newtext.color=Color.white;
		//设定颜色
		if(IsMine)
		{
			if(Isnotneedname)
			{
				newtext.Text = DogsGameDefines.WorldMesg_RoleName_COLOR+chatmsg;
			}
			else
			{
				newtext.Text = DogsGameDefines.ChatOthers_TextColor+GameData.instance.RoleInfo.RoleName + " "+ DataAnalysis.GetMessageTime(time) +" \n" + DogsGameDefines.WorldMesg_RoleName_COLOR + chatmsg;
			}
		}else
		{
			if(Isnotneedname)
			{
				newtext.Text = DogsGameDefines.WorldMesg_RoleName_COLOR+chatmsg;
			}
			else
			{
				
				
				newtext.Text = DogsGameDefines.ChatSelf_TextColor+ targetrolename + " "+  DataAnalysis.GetMessageTime(time) +"\n"+ DogsGameDefines.WorldMesg_RoleName_COLOR + chatmsg;
			}
		}
		
		// Stored so that the next line can decide whether to repeat the header.
		LastMesgIsMine = IsMine;
		return newone.AddComponent<UIListItemContainer>();
		
	}
	/// <summary>
	/// 拿数据 有效数据计数 i = 0 表示首次创建
	/// </summary>
	/// <param name="i"></param>
	public int CreatMsgList(int i){
		// Renders up to 5 buffered items, starting the count at i. For example, with i 2 and 10
		// items buffered, 3 rows are added and UsefulCount reaches 5, which resets it to 0. With
		// only 1 item, UsefulCount is 3 and returned, so the caller asks for more.
		if(ChatBroadAList.Count == 0)
		{
			UsefulCount = 0;
			return UsefulCount;
		}
		if(isneedprevpage == true)
		{
			isneedprevpage = false;
			mItme_mover.Mover_List.AddItem(CreatNextPrevPage(true));
		}
		
		UsefulCount = i;
		for(;i<5;i++)
		{
			if(ChatBroadAList.Count == 0)
				break;
			//添加项目
			if(IsComment)
			{
				// In comment view only comment records are consumed, and board view consumes only
				// broadcast records.
				if(ChatBroadAList[0] is PtCntUserBroadCommentInfo)
				{
					//评论与广播显示的格式不一样，所以要有些差异
					PtCntUserBroadCommentInfo Qcurinfo = ((PtCntUserBroadCommentInfo)ChatBroadAList[0]);
					if(min_index_curshow == 0 || min_index_curshow < Qcurinfo.BroadID)
					{
						min_index_curshow = Qcurinfo.BroadID;
					}
					UsefulCount +=1;
					mItme_mover.Mover_List.AddItem(
						CreatMesgItem(
							Qcurinfo.BroadID,
							Qcurinfo.CommentContext,
							Qcurinfo.SendRoleName,
							Qcurinfo.SendIcon,
							Qcurinfo.SendGender,
							Qcurinfo.SendTime,
							Qcurinfo.SendLevel,
							Qcurinfo.CommentID,
							Qcurinfo.SendUserID,
							Qcurinfo.SendIsVip,
							Qcurinfo.SendMemberExpireTime,0,1)
					);
					
					ChatBroadAList.RemoveAt(0);
				}
			}
			else
			{
				if(ChatBroadAList[0] is PtCntUserBroadInfo)
				{
					PtCntUserBroadInfo CcurInfo = ((PtCntUserBroadInfo)ChatBroadAList[0]);
					
					// Pinned broadcasts (SetTop 1) are not counted toward the page minimum.
					if(min_index_curshow == 0 && CcurInfo.SetTop != 1)
					{
						min_index_curshow = CcurInfo.BroadID;
					}
					if(CcurInfo.SetTop != 1 )
					{
						if(min_index_curshow > CcurInfo.BroadID)
						{
							min_index_curshow = CcurInfo.BroadID;
						}
					}
					
					UsefulCount +=1;
					mItme_mover.Mover_List.AddItem(
						CreatMesgItem(
							CcurInfo.BroadID,
							CcurInfo.BroadContext,
							CcurInfo.SendRoleName,
							CcurInfo.SendIcon,
							CcurInfo.SendGender,
							CcurInfo.SendTime,
							CcurInfo.SendLevel,
							CcurInfo.C_CommentCount,
							CcurInfo.SendUserID,
							CcurInfo.SendIsVip,
							CcurInfo.SendMemberExpireTime,
							CcurInfo.State,1)
					);
					
					ChatBroadAList.RemoveAt(0);
				}
			}
		}
		// A count of 4 already counts as a full batch, because 4 + 1 >= 5.
		if(UsefulCount+1>=5)
		{
			UsefulCount = 0;
		}
		
		
		// At 20 rows, a next-page button is added and pull-to-refresh stops, unless the data is
		// over.
		if(mItme_mover.Mover_List.Count >= 20)
		{
			if(isdata_over == false)
			{
				mItme_mover.Mover_List.AddItem(CreatNextPrevPage(false));
				mItme_mover.IsRefreshMood = false;
				UsefulCount = 0;
			}
		}
		// Grows the array when the page index reaches its length; for example, page 10 resizes it
		// to 11 entries.
		if(cur_show_page >= min_index_curpage.Length)
		{
			System.Array.Resize(ref min_index_curpage, cur_show_page + 1);
		}
		// Keeps the smallest minimum seen for this page; a 0 entry means not yet set.
		if(min_index_curpage[cur_show_page] == 0 || min_index_curpage[cur_show_page] > min_index_curshow)
		{
			min_index_curpage[cur_show_page] = min_index_curshow;
		}
		return UsefulCount;
		
	}
	/// <summary>
	/// Empties the buffer and session so stale replies fail the session check; NetBroad's data is
	/// cleared too.
	/// </summary>
	private void Clear_ApplyInfo(){
		ChatBroadAList.Clear();
		session_id = 0;
		APPLYTYPE_Flag = 0;
		NetBroad.instance.ClearDataInfo();
		
	}
	/// <summary>
	/// 发送请求
	/// </summary>
	public void Apply_OnePage(int page){
		
		// Board requests go to the server and show the waiting panel; the chat tab reads local
		// linkmen. The mailbox tab does nothing here.
		switch(STATE_curlabel)
		{
		case 1:
			APPLYTYPE_Flag = 1;
			Apply_AllManager(page);
			//小时窗口显示为请求中
			WorldMesg_OpCloseConectingWaiting(true);
			break;
		case 2:
			GetMYChatData();
			break;
		}
		
		
		
	}
	
	private void Apply_WithLimited(){
		switch(STATE_curlabel)
		{
		case 1:
			// Renders from the buffer once 5 items are waiting or the server has no more data, and
			// keeps going while CreatMsgList reports a partial batch.
			if(ChatBroadAList.Count >=5||isdata_over)
			{
				if(isdata_over)
				{
					mItme_mover.IsRefreshMood = false;
				}
				int result_count = CreatMsgList(UsefulCount);
				if(result_count != 0)
				{
					Apply_WithLimited();
				}
				
				return ;
			}
			//第一次立马创建
			if(min_index_curshow == 0)
			{
				Apply_OnePage (NetBroad.instance.Cur_Read_Page + 1);
				
			}
			APPLYTYPE_Flag = 1;
			
			Apply_AllManager(NetBroad.instance.Cur_Read_Page + 1);
			
			//记录请求值
			NetBroad.instance.RequestMood = min_index_curshow;
			
			WorldMesg_OpCloseConectingWaiting(true);
			
			break;
		case 2:
			//离线玩家
			if(!isdata_over)
			{
				MixDataProcess();
			}
			break;
			//调用邮箱状态
		case 3:
            MailBoxReleaseToUpdate();
			break;
		}
		
	}
	
	/// <summary>
	/// 上一页请求
	/// </summary>
	private void Apply_PrevPage(){
		// Requests the page before the current one, using its recorded minimum id as the request
		// mood and stepping back by One_Show_Page_Count.
		APPLYTYPE_Flag =1 ;
		if(cur_show_page > 0)
		{
			NetBroad.instance.RequestMood = min_index_curpage[cur_show_page-1];
			Apply_AllManager(NetBroad.instance.Cur_Read_Page - NetBroad.instance.One_Show_Page_Count);
		}
		WorldMesg_OpCloseConectingWaiting(true);
	}
	
	/// <summary>
    /// 消息发送
	/// </summary>
	private void Apply_Message_Send(){
		APPLYTYPE_Flag = 3;
		Apply_AllManager(1);
		WorldMesg_OpCloseConectingWaiting(true);
	}
	
	/// <summary>
    /// 所有的协议管理
	/// </summary>
	private void Apply_AllManager(int page){
		// The byte cast wraps page numbers above 255; for example, 300 becomes 44.
		byte cur_page = (byte)page;
		// The session id is recorded so the reply can be matched in ShowMesgData or
		// SendBoradSucess.
		session_id = NetControl.instance.netbase.m_asSid;
		switch(APPLYTYPE_Flag)
		{
			
			
		//首条读广播
		case 0:
			if(IsComment)
			{
				NetControl.instance.netbase.GetUserBroadComment(cur_select_broad,cur_page);
				
			}else
			{
				if(STATE_curlabel == 1)
				{
					NetControl.instance.netbase.GetMyBroadList(cur_page);
				}
				
			}
			break;
			//读广播
		case 1:
			if(IsComment)
			{
				NetControl.instance.netbase.GetUserBroadComment(cur_select_broad,cur_page);
			}
			else
			{
				if(STATE_curlabel == 1)
				{
					NetControl.instance.netbase.GetMyBroadList(cur_page);
				}
			}
			break;
			//发广播
		case 3:
			if(IsComment)
			{
				NetControl.instance.netbase.CommentMyBroad(cur_select_broad,cur_mesg);
			}else
			{
				if(STATE_curlabel==1)
				{
					NetControl.instance.netbase.SendMyBroad(cur_mesg);
				}else
				{
					// A private chat needs the target in the friend list and online; otherwise
					// nothing is sent, and an offline target shows a notice.
					if(GameData.instance.FriendList.ContainsKey(cur_select_chat_id) == false)
					{
						return ;
					}
					PtCntUserFriendInfo curTarget = GameData.instance.FriendList[cur_select_chat_id];
					if(curTarget.C_IsOnline == 0)
					{
						MyExceptionManager.instance.ExceptWindowShow(DogsGameDefines.Cannot_Chat_Off_Liner_User);
						return ;
					}
					NetControl.instance.netbase.SendMyPrivateChat(cur_select_chat_id,cur_mesg);
				}
			}
			break;
		}
	}
	
	
	/// <summary>
	/// Dropped for a stale session or when the board tab is not active. When isdataend is false,
	/// the next page is requested, and rendering waits for the final part.
	/// </summary>
	public void ShowMesgData(ArrayList List ,int sessionID ,bool isdataend,bool Isdata_over){
		if(session_id != sessionID||STATE_curlabel !=1)
		{
			return ;
		}
		
		ChatBroadAList.AddRange(List);
		isdata_over = Isdata_over;
		if(isdataend)
		{
			
			//数据处理                                      
			int result_count = CreatMsgList(UsefulCount);
			if(result_count != 0)
			{
				Apply_WithLimited();
			}
			WorldMesg_OpCloseConectingWaiting(false);
		}
		else
		{
			Apply_OnePage (NetBroad.instance.Cur_Read_Page + 1);
		}
		
	}
	
	/// <summary>
	/// 发送留言成功
	/// </summary>
	/// <param name="sessionID"></param>
	public void SendBoradSucess(int sessionID){
		// The stage is set to 3 even when the session does not match.
		_processflag = 3;
		if(session_id != sessionID)
		{
			return ;
		}
		// After a comment is posted, the comments are reloaded from page 1 with a new photo
		// request id and the header is put back on top.
		if(IsComment)
		{
			//回调发送成功
			cur_mesg = string.Empty;
			Clear_ApplyInfo();
			Clear_ItemPageInfo();
			worldmsg_photo_apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
			Apply_OnePage(1);
			//插入一条
			InsertCurSingleMesg();
		}
		else
		{
			cur_mesg = string.Empty;
			
			// After a board post, Back_Fun reloads the board tab.
			Back_Fun();
		}
		
		
	}
	
	public void AddOneChat(int targetuserid, bool IsMine,string chatmsg, string targetrolename)
	{
		// The local input is cleared for the player's own message even when another chat is open.
		if(IsMine)   {
			mChat_txtf.Text = string.Empty;
		}
		if(cur_select_chat_id != targetuserid)
		{
			return ;
		}
		//创建项目
		
		if(mChat_mover.Mover_List.Count >= 50)
		{
			mChat_mover.Mover_List.RemoveItem(0,true);
		}
		// When the sender side matches the last line, the new line skips its header.
		bool IsLastMesgSomeOne = (IsMine == LastMesgIsMine && mChat_mover.Mover_List.Count >0 );
		mChat_mover.Mover_List.AddItem(CreatOneChat(targetuserid,targetrolename,chatmsg,IsMine, System.DateTime.Now.ToString(), IsLastMesgSomeOne));
		StartCoroutine(ScrollToChatListBottom());
	}
	
	/// <summary>
	/// Waits one frame so the list has laid out the new item, then scrolls to the end position 1.
	/// </summary>
	IEnumerator ScrollToChatListBottom() {
		yield return 1;
		mChat_mover.Mover_List.ScrollListTo(1);
	}
	
	/// <summary>
	/// The coroutine is started by name so that StopCoroutine by name can cancel the pending
	/// auto-close and restart its timer.
	/// </summary>
	public void WorldMesg_OpCloseConectingWaiting(bool isshow)
	{
		if(isshow)
		{
			StopCoroutine("AutoClose_Conecting");
			UIHouse.instance.OPCloseConectingWaiting(true, true);
			StartCoroutine("AutoClose_Conecting");
		}
		else
		{
			StopCoroutine("AutoClose_Conecting");
			UIHouse.instance.OPCloseConectingWaiting(false, true);
		}
	}
	
	IEnumerator AutoClose_Conecting()
	{
		// Hides the waiting panel after 4.5 seconds if UIHouse still reports it shown.
		yield return new WaitForSeconds(4.5f);
		if(UIHouse.instance.ConectFlag)
		{
			WorldMesg_OpCloseConectingWaiting(false);
		}
		
	}
	
	/// <summary>
	/// Opens a chat directly: stage 1 builds the window, stage 2 is set without re-selecting the
	/// tab, and stage 4 then runs stage 3 (back button) and stage 4 (clear and open the chat
	/// panel).
	/// </summary>
	public void EnterPrivateChat(int chat_id)
	{
		if(GameData.instance.IsPGTalkSet)
		{
			Cur_LabelState = 2;
			PROCESS_Flag = 1;
			_processflag = 2;
			Cur_ChatId = chat_id;
			PROCESS_Flag = 4;
		}
	}
	public bool CheckIsMessageRead(int targetuserid)
	{
		// True only while the chat panel for that user is open, at stage 4 or higher in the chat
		// tab.
		if(cur_select_chat_id == targetuserid && STATE_curlabel==2 && _processflag>3)
		{
			return true;
		}
		return false;
	}
	
	
	/// <summary>
	/// Builds the window, selects the mailbox stage without loading the list, and opens a new mail
	/// addressed to chat_id if it is above 0.
	/// </summary>
	public void EnterSendMail(int chat_id)
	{
		if(GameData.instance.IsPGTalkSet)
		{
			Cur_LabelState = 3;
			PROCESS_Flag = 1;
			_processflag = 2;
			PROCESS_Flag = 3;
			OpenSendMailFunction(false,0,chat_id);
		}
	}
	
	
	
	/// <summary>
	/// Resets linkman paging; GetMYChatData refills the dictionary, whose Add throws on a duplicate
	/// key.
	/// </summary>
	private void Clear_LocalChatData()
	{
		Is_Read_local_data = false;
		((Dictionary<int,ChatManager.LinkmanItem>)LinkmanList_ByID).Clear();
		mix_start_no = 0;
		bia_count  = 0;
	}
	
	public void GetMYChatData()
	{
		// The linkman list is read back to front; for example, [A,B,C] gives apply_check [C,B,A].
		// With no linkmen, an empty array is kept and no rows are built.
		if(Is_Read_local_data == false)
		{
			List<ChatManager.LinkmanItem> All_Linkman_List = ChatManager.instance.ReViewLinkmanList();
			if(All_Linkman_List.Count < 1)
			{
				apply_check = new int[0];
				return ;
			}
			apply_check = new int[All_Linkman_List.Count];
			for(int i = 0 ;i<All_Linkman_List.Count;i++)
			{
				apply_check[i] = All_Linkman_List[All_Linkman_List.Count - i -1].PlayerID;
				LinkmanList_ByID.Add(All_Linkman_List[All_Linkman_List.Count - i -1].PlayerID, All_Linkman_List[All_Linkman_List.Count - i -1]);
				
			}
		}
		
		MixDataProcess();
	}
	
	/// <summary>
	/// Adds up to 5 friend rows from mix_start_no, and the sixth friend found becomes the next
	/// start. For example, from 0 over ids 7,8,9,10,11,12,13 where 9 is no friend: 7,8,10,11,12 are
	/// added, bia_count is 1, and mix_start_no becomes 6.
	/// </summary>
	private void MixDataProcess()
	{
		if(isneedprevpage == true)
		{
			isneedprevpage = false;
			mItme_mover.Mover_List.AddItem(CreatNextPrevPage(true));
		}
		int count = 0 ;
		for(int i =mix_start_no ; i< apply_check.Length;i++)
		{
			if(GameData.instance.FriendList.ContainsKey(apply_check[i]))
			{
				count+=1;
				if(count>5)
				{
					mix_start_no = i;
					break;
				}
				PtCntUserFriendInfo curfriend = GameData.instance.FriendList[apply_check[i]];
				ChatManager.LinkmanItem curchat = LinkmanList_ByID[apply_check[i]];
				mItme_mover.Mover_List.AddItem(CreatMesgItem(
					curfriend.FriendUserID,
					curchat.chatitem.Content,
					curfriend.RoleName,
					curfriend.Icon,
					curfriend.Gender,
					curchat.chatitem.Time.ToString(),
					curfriend.Level,
					curchat.NotReadCount,
					curfriend.FriendUserID,
					0,string.Empty,
					0,
					curfriend.C_IsOnline
				));
				// Adding the last index marks the data as over and stops pull-to-refresh.
				if(i >= apply_check.Length-1)
				{
					isdata_over = true;
					mItme_mover.IsRefreshMood = false;
				}
			}
			else
			{
				bia_count++;
			}
		}
		// At 20 rows, a next-page button is appended and pull-to-refresh stops.
		if(mItme_mover.Mover_List.Count>=20)
		{
			mItme_mover.Mover_List.AddItem(CreatNextPrevPage(false));
			mItme_mover.IsRefreshMood = false;
		}
	}
	
	private void AddLocalChat()
	{
		if(ChatManager.instance == null)
		{
			return;
		}
		ChatManager.instance.SetCurChatPlayer(cur_select_chat_id);
		List<ChatManager.ChatItem> templist = ChatManager.instance.ReviewChat(cur_select_chat_id);
		// Shows only the last CHAT_CACHE_COUNT lines; for example, 30 stored lines and a count of
		// 20 start at index 10.
		int start_pos = templist.Count - DogsGameDefines.CHAT_CACHE_COUNT;
		if(start_pos < 0)
			start_pos = 0;
		for(int i=start_pos;i<templist.Count;i++)
		{
			ChatManager.ChatItem chatinfo = templist[i];
			
			// SendorRec 0 marks a line sent by the local player.
			bool IslaseSomeOne = (chatinfo.SendorRec == 0) == LastMesgIsMine && mChat_mover.Mover_List.Count > 0 ;
			mChat_mover.Mover_List.AddItem(CreatOneChat(chatinfo.PlayerID,cur_select_chat_name,chatinfo.Content,chatinfo.SendorRec == 0
			, chatinfo.Time.ToString()
			, IslaseSomeOne));
			
			LastMesgIsMine = (chatinfo.SendorRec == 0);
		}
		
		StartCoroutine(ScrollToChatListBottom());
	}
	/// <summary>
	/// Only shows the signs; Edit_Fun hides both before requesting the user's data, so an expired
	/// or non-VIP user leaves them hidden.
	/// </summary>
	public void SetIconSign(PtCntUserRoleInfo image_roleinfo)
	{
		if(image_roleinfo.C_IsVip != 0)
		{
			mVIPIconSign.Hide(false) ;
		}
		if(DateTime.Parse(image_roleinfo.MemberExpireTime) > GameTimeManager.instance.Local_Time)
		{
			mCrownIconSign.Hide(false) ;
		}
	}
	#endregion
	#endregion
	#endregion
}
