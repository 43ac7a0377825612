/*
 * Shows the continuous-login reward list. Show queues one request that fills the shelf and
 * scroller with entries and stores the player's login-day count. TakeInvite checks a clicked item.
 * An item already collected (Value 1) or one needing more days than the stored count gets a screen
 * message. Otherwise it queues the award request, which marks the item untakeable on success.
 * CurGiftItem carries the clicked item into that request, so TakeInvite must set it first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;


public class UIActivityLogin : BaseUIContent {
	public UIContinunousLoginShelf InviteGiftShelf;
	public UIScrollList InviteGiftScroller;
	
	
	static UIActivityLogin sInstance = null;
	/// <summary>
	/// Looks up the object named ActivityLogin lazily and caches the component once found; while
	/// none exists it returns null and searches again on every access.
	/// </summary>
	public static UIActivityLogin instance{
		get{
			if(sInstance == null){
				GameObject go = GameObject.Find("ActivityLogin");
				if(go!=null){ sInstance = go.GetComponent<UIActivityLogin>(); }
			}
			
			return sInstance;
		}
	}
	
	UIContinunousLoginItem CurGiftItem;
	/// <summary>
	/// Login-day count from the last list reply; it stays 0 until that reply is handled.
	/// </summary>
	int myinvitenum;
		
	public override void Show (object mood)
	{
		// Runs Start by hand when IsStart is false, so setup happens before base.Show.
		if (!IsStart) {
			Start ();
		}
		base.Show(mood);
		
		MyRequestChecker.AddOneRequest(GetContinuousLoginList);
	}
	public override void Hide (object mood)
	{
		base.Hide(mood);
	}
	
	public void TakeInvite (UIContinunousLoginItem GiftItem)
	{
		if (GiftItem != null) {
			this.CurGiftItem = GiftItem;
			if(this.CurGiftItem.ShowData.Value==1){
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.HasCollect);
				return;
			}
			// Example: an item needing 7 days with a count of 5 shows the lack message; a count of
			// 7 sends the award request.
			if (myinvitenum < GiftItem.ShowData.ContinuousLoginNum) { 
				MyExceptionManager.instance.ShowOneMessageToScreen (DogsGameDefines.LoginDayLack);
			} else { 
				MyRequestChecker.AddOneRequest(TakeInviteGift);
			}
		}
	}
	
	public void InviteClick (UIButton btn)
	{
		// Closes the second-level window before passing the click on, and only forwards when a
		// house instance exists.
		UIL2TypeWindow.instance.L2WindowClose ();
		if (UIHouse.instance != null) {
			UIHouse.instance.OpInviteFun (btn);
		}
	}
	

	
	#region Net
	IEnumerable<bool> GetContinuousLoginList (MyRequestChecker check){
		NetControl.instance.netbase.GetContinuousLoginNum();
		yield return false;
		
		// With no reply data, both the list and the stored count keep their old values.
		if(check.ReData!=null){
			SetLevelList(check.ReData as protocol.PtLoginValueList);
			SetContinuousLoginNum(check.Num_1);
		}
		yield return true;
	}
	
	IEnumerable<bool> TakeInviteGift (MyRequestChecker check){
		// The item's required day count is what identifies the award in the request.
		NetControl.instance.netbase.GetContinuousLoginAward(CurGiftItem.ShowData.ContinuousLoginNum);
		yield return false;
		if(check.IsSucess){
			CurGiftItem.CanTake = false;
		}
		yield return true;
	}
	#endregion

	
	/// <summary>
	/// Copies the reply's entries in order into a list for the shelf, then refreshes it and updates
	/// the scroller's camera; a null list changes nothing.
	/// </summary>
	private void SetLevelList (protocol.PtLoginValueList awardlist)
	{
		if (awardlist != null) {
			List<protocol.PtLoginValueInfo> tempmailitem = new List<protocol.PtLoginValueInfo>();
			foreach(protocol.PtLoginValueInfo item in awardlist){
				tempmailitem.Add(item as protocol.PtLoginValueInfo);
			}
			InviteGiftShelf.SetListData(tempmailitem,0);
			InviteGiftShelf.PullRefreshForOpen (null);
			InviteGiftScroller.UpdateCamera ();
		}
		
	}
	
	private void SetContinuousLoginNum(int invitenum){
		myinvitenum = invitenum;
		if(InviteGiftShelf.InviteNumInfo!=null){
			// Appends the number to the label text, so a count of 3 shows the label followed by 3.
			InviteGiftShelf.InviteNumInfo.Text = DogsGameDefines.AlreadyLoginNum + invitenum;
		}
		
	}
}
