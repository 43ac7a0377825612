/*
 * One row of the action shelf. ShowInfo writes the texts, swaps the icon prefab and sets the
 * stars. It sets the button toggle to state 0 only when the content's learn or update check
 * passes, and leaves it at 1 otherwise. OnClick sends unlearned actions to
 * UIDogsActionContent.instance.DogsLearnAction and learned ones to DogsUpdateLevel.
 */
using System;
using UnityEngine;

public class UIDogsActionItem : BaseMyListDateItem<DogsActionInfo>
{
	public SpriteText ActionName;

	public SpriteText ActionAttack;

	public SpriteText DogsSkillShowText;

	public SpriteText DogsSkillPercentText;

	public SpriteText ActionBtnShowText;

	public UIDogsStarIcon DogsStarNum;

	public UIStateToggleBtn ActionShowStateTB;

	public GameObject IconPosi;

	private string dogsicon = string.Empty;

	private GameObject DogsIconObj;

	public int DogsStartLevel
	{
		set
		{
			// The level is capped at DogMotionLevelLimited, then one is subtracted. Level 3 shows
			// 2 stars, and level 1 shows none.
			if (value > DogsGameDefines.DogMotionLevelLimited)
			{
				value = DogsGameDefines.DogMotionLevelLimited;
			}
			this.DogsStarNum.StarNum = value - 1;
		}
	}

	public string DogsICon
	{
		set
		{
			// A new prefab is created only when the path changes, and the previous instance is
			// destroyed first.
			if (this.dogsicon != value)
			{
				if (this.DogsIconObj != null)
				{
					UnityEngine.Object.Destroy(this.DogsIconObj);
				}
				this.DogsIconObj = HelperTool.AddPrefabToParent(this.IconPosi, value);
				this.dogsicon = value;
			}
		}
	}

	public UIDogsActionItem()
	{
	}

	public void OnClick(UIButton btn)
	{
		// A click before any data is bound is ignored.
		if (base.ShowData == null)
		{
			return;
		}
		if (!base.ShowData.HasLearn)
		{
			UIDogsActionContent.instance.DogsLearnAction(this);
		}
		else
		{
			UIDogsActionContent.instance.DogsUpdateLevel(this);
		}
	}

	public override void ShowInfo(DogsActionInfo info)
	{
		base.ShowInfo(info);
		this.ActionName.Text = info.ActionName;
		this.ActionAttack.Text = info.DogsAttack.ToString();
		this.DogsSkillShowText.Text = DogsGameDefines.SkillFull_ShowText;
		this.DogsSkillPercentText.Text = DogsActionInfo.GetSkillPercentText(info.SkillPercentNum, info.Level);
		this.DogsICon = info.ActionIcon;
		this.DogsStartLevel = (int)info.Level;
		HelperTool.ActiveGameObjectInHierachy(this.ActionShowStateTB.gameObject);
		// State 1 is the default; the check below may switch it to 0.
		this.ActionShowStateTB.SetState(1);
		if (info.HasLearn)
		{
			this.ActionBtnShowText.Text = DogsGameDefines.UpdateLevel_Word_Text;
			if (UIDogsActionContent.instance.ActionUpdateCheck(this, false))
			{
				this.ActionShowStateTB.SetState(0);
			}
		}
		else
		{
			this.ActionBtnShowText.Text = DogsGameDefines.Learn_Word_Text;
			if (UIDogsActionContent.instance.ActionLearnCheck(this, false))
			{
				this.ActionShowStateTB.SetState(0);
			}
		}
	}
}
