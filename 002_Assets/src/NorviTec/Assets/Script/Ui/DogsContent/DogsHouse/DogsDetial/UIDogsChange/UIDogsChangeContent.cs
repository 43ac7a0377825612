/*
 * Edit screen for the current dog's name and gender. Show binds InfoExChange.CurDogShowInfo as
 * ShowData, then refreshes the name field, image and gender. The gender button flips a local value
 * between 1 and 2. Commit queues CommitInfoChange on MyRequestChecker. It first flags which of
 * name and gender differ, then calls CheckChangeCommit repeatedly. Each call handles one pending
 * change, name before gender, and the last call returns to the detail page.
 */
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIDogsChangeContent : MyDataContent<DogsLShowInfo>
{
	public MyTextField ChangeDogTextField;

	public UITextField ChangeGender;

	public SimpleSprite DogsImage;

	private bool isgenderchange;

	private bool isdogsnamechange;

	private byte change_gender;

	private string[] ChangeBType_ShowText = new string[4];

	public SpriteText CommitBtnShowText;

	public DogsLShowInfo CurDogShowInfo
	{
		get
		{
			return InfoExChange.instance.CurDogShowInfo;
		}
	}

	private byte Change_Gender
	{
		get
		{
			return this.change_gender;
		}
		set
		{
			this.change_gender = value;
			// 1 shows the male text; any other value shows the female text.
			this.ChangeGender.Text = ((value != 1) ? DogsGameDefines.Attribute_Female_SHOW_Text : DogsGameDefines.Attribute_Male_SHOW_Text);
		}
	}

	public UIDogsChangeContent()
	{
	}

	protected override void Start()
	{
		this.CommitBtnShowText.Text = DogsGameDefines.UINoteDefaultTitile;
		base.Start();
	}

	public override void Show(object mood)
	{
		// Data is bound before the base Show so the refresh below reads the current dog.
		base.SetRefresh(this.CurDogShowInfo);
		base.Show(mood);
		this.OnRefresh();
	}

	public override void OnRefresh()
	{
		base.OnRefresh();
		if (base.ShowData != null)
		{
			this.ChangeDogTextField.Text = base.ShowData.DogsName;
		}
		base.ShowData.SetDogsImage(this.DogsImage);
		this.Change_Gender = base.ShowData.info.Gender;
	}

	private void BackToMainPage()
	{
		BaseUIContent.SelectOne("UIDogsDetail", 0);
	}

	public void ComitDogsDetailInfoChange(IUIObject obj)
	{
		MyRequestChecker.AddOneRequest(new CheckDelegate(this.CommitInfoChange));
	}

	public void ClickChangeDogsGender(IUIObject btn)
	{
		if (this.Change_Gender == 1)
		{
			this.Change_Gender = 2;
		}
		else
		{
			this.Change_Gender = 1;
		}
	}

	private IEnumerable<bool> CommitInfoChange(MyRequestChecker data)
	{
		this.ChangeDogsInfoChangeCheck();
		yield return this.CheckChangeCommit();
		if (data.IsSucess)
		{
			yield return this.CheckChangeCommit();
		}
		if (data.IsSucess)
		{
			yield return this.CheckChangeCommit();
		}
		if (data.IsSucess)
		{
			yield return this.CheckChangeCommit();
		}
		yield return true;
		yield break;
	}

	private void ChangeDogsInfoChangeCheck()
	{
		// A flag starts true, meaning nothing to do, and turns false when a change is detected.
		this.isgenderchange = true;
		this.isdogsnamechange = true;
		// An empty field is reset to the current name, so it causes no rename.
		if (this.ChangeDogTextField.Text.Length < 1)
		{
			this.ChangeDogTextField.Text = this.CurDogShowInfo.DogsName;
		}
		// The entered name is compared with the current name after DataAnalysis.CheckSpechars has
		// processed it.
		if (DataAnalysis.CheckSpechars(this.ChangeDogTextField.Text) != this.CurDogShowInfo.DogsName)
		{
			this.isdogsnamechange = false;
		}
		if (!DogsShowInfo.CheckIsGenderSame(this.Change_Gender, base.ShowData.info.Gender))
		{
			this.isgenderchange = false;
		}
	}

	private bool CheckChangeCommit()
	{
		if (!this.isdogsnamechange)
		{
			// The flag is reset before acting, so the next call moves on to gender.
			this.isdogsnamechange = true;
			if (!MyExceptionManager.instance.HasToolInPackage(SpecialTool.DogNameCard))
			{
				// Without a name card, purchase of item 99012 is offered for gold and true is
				// returned without sending the rename.
				string noteinfo = DogsGameDefines.ChangeCatContent_NoChangeNameCard.Replace("XX", UseORBuyGoodsByID.GetPriceByID(99012));
				UseORBuyGoodsByID.BuyGoodsByID(99012, noteinfo, EnumMoneyType.EMT_Gold);
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ChangeDogNameNeedCard);
				return true;
			}
			NetControl.instance.netbase.IChangeMyDogName(this.CurDogShowInfo.info.UserDogID, this.ChangeDogTextField.Text);
			return false;
		}
		else
		{
			if (!this.isgenderchange)
			{
				this.isgenderchange = true;
				// Gender can change only when State is 0; otherwise a message is shown and no
				// request is sent.
				if (this.CurDogShowInfo.info.State != 0)
				{
					MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.MarriedDogChangeGenderNote);
					return true;
				}
				NetControl.instance.netbase.IChangeMyDogGender(this.CurDogShowInfo.info.UserDogID, this.Change_Gender);
				return false;
			}
			this.BackToMainPage();
			return true;
		}
	}
}
