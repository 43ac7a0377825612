/*
 * Action panel for the dog held in InfoExChange.CurDogShowInfo. Show fills the shelf list from
 * DogsActionInfo.GetDogActionList, and Hide clears it. A click on an item reaches DogsLearnAction
 * or DogsUpdateLevel. Both store the item in CurActionItem and test prerequisites, maturity, skill
 * and cards. Depending on the result they show a message, offer a potion or purchase, or queue
 * DogLearnNewAction on MyRequestChecker. That request raises the motion one level, and on success
 * UpdataActionInfo edits the item's data in place and refreshes it. ActionLearnCheck and
 * ActionUpdateCheck repeat the gating tests so items can set their button state.
 */
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIDogsActionContent : BaseUIContent
{
	public DogsActionShelfList DogsActionShelfList;

	private static UIDogsActionContent sInstance;

	private UIDogsActionItem CurActionItem;

	public static UIDogsActionContent instance
	{
		get
		{
			// Lazy lookup of a GameObject named "DogsAction". A found component is cached; if none
			// is found, the property returns null and searches again on the next access.
			if (UIDogsActionContent.sInstance == null)
			{
				GameObject x = GameObject.Find("DogsAction");
				if (x != null)
				{
					UIDogsActionContent.sInstance = x.GetComponent<UIDogsActionContent>();
				}
			}
			return UIDogsActionContent.sInstance;
		}
	}

	public DogsLShowInfo CurDogShowInfo
	{
		get
		{
			return InfoExChange.instance.CurDogShowInfo;
		}
	}

	public UIDogsActionContent()
	{
	}

	public override void Show(object mood)
	{
		base.Show(mood);
		this.OpenDogsAction();
	}

	public override void Hide(object mood)
	{
		base.Hide(mood);
		this.CloseDogsAction();
	}

	private void OpenDogsAction()
	{
		TextureManager.instance.LoadTexture("Icon_Train material");
		// The list is rebuilt from the dog's current MotionList each time the panel opens.
		this.DogsActionShelfList.SetListData(DogsActionInfo.GetDogActionList(this.CurDogShowInfo.info.MotionList), 0);
		this.DogsActionShelfList.PullRefreshForOpen(null);
	}

	private void CloseDogsAction()
	{
		this.DogsActionShelfList.ClearShelf();
	}

	public void UseGrowPotion(string noteInfo, int id)
	{
		UINoteWindow uINoteWindow = new UINoteWindow();
		uINoteWindow.note1 = noteInfo;
		// The result handler is subscribed only inside the confirm callback, after the bag-use
		// request is sent, so dismissing without confirming leaves no handler attached.
		uINoteWindow.UINoteWindowComFirmDele = delegate
		{
			GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, id, 1, 0, 0, 0);
			NetBehavior.UseDogRestoreGoodsResultEvent = (NetBehavior.UseDogRestoreGoodsResultDelegate)Delegate.Combine(NetBehavior.UseDogRestoreGoodsResultEvent, new NetBehavior.UseDogRestoreGoodsResultDelegate(this.HandleUseDogRestoreGoodsResult));
		};
		uINoteWindow.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(uINoteWindow);
	}

	public void HandleUseDogRestoreGoodsResult(bool result)
	{
		if (result)
		{
			// Learning continues only when the potion use succeeded.
			this.LearnAction();
		}
		// The handler removes itself whether or not the use succeeded, so one subscription handles
		// one result.
		NetBehavior.UseDogRestoreGoodsResultEvent = (NetBehavior.UseDogRestoreGoodsResultDelegate)Delegate.Remove(NetBehavior.UseDogRestoreGoodsResultEvent, new NetBehavior.UseDogRestoreGoodsResultDelegate(this.HandleUseDogRestoreGoodsResult));
	}

	private void LearnAction()
	{
		// After a potion is used, the learn request is queued only if maturity now counts as full.
		// Otherwise the maturity message is shown.
		if (DogsShowInfo.IsManturityFull(this.CurDogShowInfo.info.Maturity, this.CurDogShowInfo.info.C_MaxMaturity))
		{
			MyRequestChecker.AddOneRequest(new CheckDelegate(this.DogLearnNewAction));
		}
		else
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NeedMaturityShowText);
		}
	}

	public void DogsLearnAction(UIDogsActionItem actionitem)
	{
		this.CurActionItem = actionitem;
		// Motion 1 is exempt from the prerequisite rule. Every other motion needs its PreMotionID
		// already learned.
		if (!DogsActionInfo.CheckIsActionLearn(actionitem.ShowData.PreMotionID, this.CurDogShowInfo.info.MotionList) && actionitem.ShowData.MotionID != 1)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.LearnLastShowText);
			return;
		}
		// num is the missing maturity. With max 100 and maturity 85, num is 15: the small-gap
		// branch tries item 1008, then 1010, else offers 1008 for sale. With maturity 60, num is
		// 40: the large-gap branch tries 1010 first, then 1008, else offers 1010.
		int num = InfoExChange.instance.CurDogShowInfo.info.C_MaxMaturity - InfoExChange.instance.CurDogShowInfo.info.Maturity;
		if (num <= 20 && num > 0)
		{
			foreach (PtCntUserGoodsInfo current in GameData.instance.RoleInfo.GoodsBag)
			{
				if (current.GoodsID == 1008)
				{
					this.UseGrowPotion(DogsGameDefines.MaturityNotEnough_UseGrowPotion, 1008);
					return;
				}
			}
			foreach (PtCntUserGoodsInfo current2 in GameData.instance.RoleInfo.GoodsBag)
			{
				if (current2.GoodsID == 1010)
				{
					this.UseGrowPotion(DogsGameDefines.MaturityNotEnough_UseBigGrowPotion, 1010);
					return;
				}
			}
			// The "XX" placeholder in the note text is replaced with the item's price.
			string noteinfo = DogsGameDefines.MaturityNotEnough_BuyGrowPotion.Replace("XX", UseORBuyGoodsByID.GetPriceByID(1008));
			UseORBuyGoodsByID.BuyGoodsByID(1008, noteinfo, EnumMoneyType.EMT_Cash);
			return;
		}
		else
		{
			// Only num of zero or less reaches here, because 1 to 20 was handled above.
			if (num <= 20)
			{
				// Even with no gap, the request is queued only if IsManturityFull also agrees.
				if (!DogsShowInfo.IsManturityFull(this.CurDogShowInfo.info.Maturity, this.CurDogShowInfo.info.C_MaxMaturity))
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NeedMaturityShowText);
					return;
				}
				MyRequestChecker.AddOneRequest(new CheckDelegate(this.DogLearnNewAction));
				return;
			}
			else
			{
				foreach (PtCntUserGoodsInfo current3 in GameData.instance.RoleInfo.GoodsBag)
				{
					if (current3.GoodsID == 1010)
					{
						this.UseGrowPotion(DogsGameDefines.MaturityNotEnough_UseBigGrowPotion, 1010);
						return;
					}
				}
				foreach (PtCntUserGoodsInfo current4 in GameData.instance.RoleInfo.GoodsBag)
				{
					if (current4.GoodsID == 1008)
					{
						this.UseGrowPotion(DogsGameDefines.MaturityNotEnough_UseGrowPotion, 1008);
						return;
					}
				}
				string noteinfo2 = DogsGameDefines.MaturityNotEnough_BuyBigGrowPotion.Replace("XX", UseORBuyGoodsByID.GetPriceByID(1010));
				UseORBuyGoodsByID.BuyGoodsByID(1010, noteinfo2, EnumMoneyType.EMT_Cash);
				return;
			}
		}
	}

	public void DogsUpdateLevel(UIDogsActionItem actionitem)
	{
		this.CurActionItem = actionitem;
		// Checks run in order: level cap, then full skill (100), then an upgrade card. The first
		// failure stops the method.
		if (actionitem.ShowData.Level >= PtDogMotionLevelInfoConfig.GetMaxLevelNum(actionitem.ShowData.MotionID))
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.SkillLevelFull);
			return;
		}
		if (actionitem.ShowData.SkillPercentNum < 100)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NeedSkillfulFullText);
			return;
		}
		if (!MyExceptionManager.instance.HasToolInPackage(SpecialTool.SkillUpCard))
		{
			// With no card, purchase of item 99010 is offered for gold and a message is shown.
			UseORBuyGoodsByID.BuyGoodsByID(99010, DogsGameDefines.UpdateLevel_NoActionCard, EnumMoneyType.EMT_Gold);
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.LackActionLevelUpCard);
		}
		else
		{
			// Learning and leveling share this request because both send Level + 1. For an
			// unlearned motion at level 0, that asks for level 1.
			MyRequestChecker.AddOneRequest(new CheckDelegate(this.DogLearnNewAction));
		}
	}

	/// <summary>
	/// Sends the level-up, then yields false to hand control back to MyRequestChecker. The next
	/// step reads data.IsSucess, so it relies on the checker setting that before resuming.
	/// </summary>
	private IEnumerable<bool> DogLearnNewAction(MyRequestChecker data)
	{
		NetControl.instance.netbase.DogMotionLevelUp(this.CurDogShowInfo.info.UserDogID, this.CurActionItem.ShowData.MotionID, (byte)(this.CurActionItem.ShowData.Level + 1));
		yield return false;
		if (data.IsSucess)
		{
			this.UpdataActionInfo();
		}
		yield return true;
		yield break;
	}

	private void UpdataActionInfo()
	{
		// Edits the item's data object in place instead of rebuilding the list, so the same record
		// reflects the new level.
		DogsActionInfo showData = this.CurActionItem.ShowData;
		if (!showData.HasLearn)
		{
			this.DogLearnNewActionNote();
			// A first learn sets level 1 locally and shows the new-action note.
			showData.HasLearn = true;
			showData.Level = 1;
		}
		else
		{
			this.DogActionLevelUp();
			// A level-up resets skill to 0 and raises the level by one. The percent text is set
			// directly as well.
			showData.SkillPercentNum = 0;
			showData.Level += 1;
			this.CurActionItem.DogsSkillPercentText.Text = DogsActionInfo.GetSkillPercentText(showData.SkillPercentNum, showData.Level);
		}
		// The score is recomputed from config for the new level before the item redraws.
		showData.DogsAttack = PtDogMotionLevelInfoConfig.GetScore(showData.MotionID, showData.Level);
		this.CurActionItem.SetRefresh(showData);
	}

	public void DogLearnNewActionNote()
	{
		UINoteWindow uINoteWindow = new UINoteWindow();
		uINoteWindow.note1 = DogsGameDefines.DogsHasNewAction;
		uINoteWindow.UINoteWindowShowingDele = new UINoteWindow.UINoteDelegate(UINoteWindow.instance.StarEffectInCostDiamontWindowShow);
		UINoteWindow.instance.AddOneShowToNoteList(uINoteWindow);
	}

	public void DogActionLevelUp()
	{
		UINoteWindow uINoteWindow = new UINoteWindow();
		uINoteWindow.note1 = DogsGameDefines.DogsActionLevelUp;
		uINoteWindow.UINoteWindowShowingDele = new UINoteWindow.UINoteDelegate(UINoteWindow.instance.StarEffectInCostDiamontWindowShow);
		UINoteWindow.instance.AddOneShowToNoteList(uINoteWindow);
	}

	/// <summary>
	/// With NeedNote false the check is silent; items call it this way to set their button state.
	/// </summary>
	public bool ActionLearnCheck(UIDogsActionItem actionitem, bool NeedNote = false)
	{
		// Unlike DogsLearnAction, maturity is tested before the prerequisite, and no potion or
		// purchase is offered.
		if (!DogsShowInfo.IsManturityFull(this.CurDogShowInfo.info.Maturity, this.CurDogShowInfo.info.C_MaxMaturity))
		{
			if (NeedNote)
			{
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NeedMaturityShowText);
			}
			return false;
		}
		if (!DogsActionInfo.CheckIsActionLearn(actionitem.ShowData.PreMotionID, this.CurDogShowInfo.info.MotionList) && actionitem.ShowData.MotionID != 1)
		{
			if (NeedNote)
			{
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.LearnLastShowText);
			}
			return false;
		}
		return true;
	}

	public bool ActionUpdateCheck(UIDogsActionItem actionitem, bool NeedNote = false)
	{
		// Same tests, in the same order, as DogsUpdateLevel, but with no purchase prompt on a
		// missing card.
		if (actionitem.ShowData.Level >= PtDogMotionLevelInfoConfig.GetMaxLevelNum(actionitem.ShowData.MotionID))
		{
			if (NeedNote)
			{
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.SkillLevelFull);
			}
			return false;
		}
		if (actionitem.ShowData.SkillPercentNum < 100)
		{
			if (NeedNote)
			{
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.NeedSkillfulFullText);
			}
			return false;
		}
		if (!MyExceptionManager.instance.HasToolInPackage(SpecialTool.SkillUpCard))
		{
			if (NeedNote)
			{
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.LackActionLevelUpCard);
			}
			return false;
		}
		return true;
	}
}
