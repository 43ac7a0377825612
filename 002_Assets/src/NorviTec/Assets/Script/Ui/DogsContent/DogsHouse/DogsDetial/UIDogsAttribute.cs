/*
 * Attribute panel for a DogsLShowInfo. Start writes fixed label texts into named children of
 * PlentyTextObject. ShowInfo copies each text value into its widget, skipping any widget left
 * unassigned, so one prefab can show a subset of fields. The dog icon prefab is loaded from
 * icon_path plus the dog's C_Icon, and only when that name changes. Rarity text comes from
 * DogsInfoConfig by DogItemID. An unknown id only logs an error.
 */
using System;
using UnityEngine;

public class UIDogsAttribute : UIBaseShowObj<DogsLShowInfo>
{
	public Transform PlentyTextObject;

	public UIDogsStar DogStar;

	public MyPackSpriteText DogsBirth;

	public MyPackSpriteText DogsBlood;

	public MyPackSpriteText DogsBreed;

	public MyPackSpriteText DogsCharm;

	public MyPackSpriteText DogsGeneration;

	public MyPackSpriteText DogsHealth;

	public MyPackSpriteText DogsName;

	public MyPackSpriteText DogsSize;

	public MyPackSpriteText DogsStatus;

	public MyPackSpriteText DogsAge;

	public MyPackSpriteText DogsCharacter;

	public MyPackSpriteText DogsHair;

	public UIStateToggleBtn DogsGender;

	public MyPackUIProcessBar DogsMatrity;

	public MyPackSprite DogsImage;

	public MyPackSpriteText DogsSizePercent;

	public GameObject DogsIconPosi;

	private GameObject DogsIconObj;

	private string dogsicon = string.Empty;

	/// <summary>
	/// Prefix joined with the icon name to form the prefab path.
	/// </summary>
	private string icon_path = "New Prefab/dogsUI/";

	private bool IsStart;

	public MyPackSpriteText RareLevel;

	public string DogsICon
	{
		set
		{
			// The comparison uses the bare icon name, stored without the prefix, so setting the
			// same name again does nothing.
			if (this.dogsicon != value)
			{
				if (this.DogsIconObj != null)
				{
					UnityEngine.Object.Destroy(this.DogsIconObj);
				}
				this.DogsIconObj = HelperTool.AddPrefabToParent(this.DogsIconPosi, this.icon_path + value);
				this.dogsicon = value;
			}
		}
	}

	public UIDogsAttribute()
	{
	}

	protected virtual void Start()
	{
		// Each named child must exist under PlentyTextObject; if FindChild returns null, the
		// chained GetComponent call throws.
		this.PlentyTextObject.FindChild("generation_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.DogsGenerationShowText;
		this.PlentyTextObject.FindChild("blood_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.DogsBreedShowText;
		this.PlentyTextObject.FindChild("size_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.DogsGrowthText;
		this.PlentyTextObject.FindChild("birth_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.Birth_Show_Text;
		this.PlentyTextObject.FindChild("status_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.Status_Show_Text;
		this.PlentyTextObject.FindChild("birth_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.Birth_Show_Text;
		this.PlentyTextObject.FindChild("age_show_text").GetComponent<SpriteText>().Text = DogsGameDefines.Age_Show_Text;
	}

	public override void ShowInfo(DogsLShowInfo info)
	{
		// Each widget is written only if assigned in the inspector, so any widget may be left out
		// of a layout.
		if (this.DogsBirth != null)
		{
			this.DogsBirth.mText = info.DogsBirth;
		}
		if (this.DogsBlood != null)
		{
			this.DogsBlood.mText = info.DogsBlood;
		}
		if (this.DogsBreed != null)
		{
			this.DogsBreed.mText = info.DogsBreed;
		}
		if (this.DogsCharm != null)
		{
			this.DogsCharm.mText = info.DogsCharm;
		}
		if (this.DogsGeneration != null)
		{
			this.DogsGeneration.mText = info.DogsGeneration;
		}
		if (this.DogsHealth != null)
		{
			this.DogsHealth.mText = info.DogsHealth;
		}
		if (this.DogsName != null)
		{
			this.DogsName.mText = info.DogsName;
		}
		if (this.DogsSize != null)
		{
			this.DogsSize.mText = info.DogsSize;
		}
		if (this.DogsStatus != null)
		{
			this.DogsStatus.mText = info.DogsStatus;
		}
		if (this.DogsAge != null)
		{
			this.DogsAge.mText = info.DogsAge;
		}
		if (this.DogsCharacter != null)
		{
			this.DogsCharacter.mText = info.DogsCharacter;
		}
		if (this.DogsHair != null)
		{
			this.DogsHair.mText = info.DogsHair;
		}
		if (this.DogsGender != null)
		{
			this.DogsGender.SetState(info.DogsGender);
		}
		if (this.DogsMatrity != null)
		{
			// The maturity bar takes the precomputed percent value rather than raw maturity.
			this.DogsMatrity.mValue = info.DogsMatrityPercent;
		}
		// Setting the icon property re-creates the prefab only when C_Icon differs from the last
		// one shown.
		this.DogsICon = info.info.C_Icon;
		if (this.DogsSizePercent != null)
		{
			this.DogsSizePercent.mText = info.SizeGrowthPercent;
		}
		// DogStar and RareLevel have no null guard, so both must be assigned.
		this.DogStar.StarNum = info.info.DogQuality;
		this.ShowRareLevel(info);
	}

	private void ShowRareLevel(DogsLShowInfo info)
	{
		if (DogsInfoConfig.instance.Dog_IsExistDictInfo(info.info.DogItemID))
		{
			DogsInfoConfig.DogInfo dogInfo = DogsInfoConfig.instance.GetDogInfo(info.info.DogItemID);
			this.RareLevel.mText = HelperTool.GetDogRareLevel(dogInfo.RareLevel);
		}
		else
		{
			// On an unknown id, RareLevel keeps whatever text it had before.
			UnityEngine.Debug.LogError("the dog is not exist in dict!");
		}
	}
}
