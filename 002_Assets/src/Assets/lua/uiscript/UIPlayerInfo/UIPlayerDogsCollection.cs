/*
 * Shows the dog breed collection of the player held by InfoExChange. On each Show it rebuilds the
 * collection list from the breeds that player has owned and hands it to the shelf. It then fills
 * the count text and title texts and sets the title icon. Start fills the fixed captions before
 * calling the base Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIPlayerDogsCollection : MyDataContent<PlayerLShowInfo>
{
	public List<DogConllectInfo> ColletctDogList = new List<DogConllectInfo>();
	public SpriteText TypeNumText;
	//称号：
	public SpriteText GetTitleText;
	//自用buff添加具体字符
	public SpriteText TitleAddBuffText;
	//图鉴列表
	public CollectDogShlefList CollectShelf;
	public Transform PlentyTextObject;
	//称号STRING
	public GameObject IconPosi;
	private GameObject DogsIconObj;
	//称号对应图标
	private string dogsicon = string.Empty;
	//称号对应图标
	public string DogsICon{
		set{
			if(dogsicon != value)
			{
				if(DogsIconObj != null)
				{
					Destroy(DogsIconObj);
				}
				DogsIconObj = HelperTool.AddPrefabToParent (IconPosi, value);
				dogsicon = value;
			}
		}
	}
	public PlayerLShowInfo CurPlayerShowInfo{
		get{return InfoExChange.instance.CurPlayerShowInfo;}
	}
	
	public override void Show (object mood)
	{
		base.Show (mood);
		// A new list replaces the old one on each Show.
		ColletctDogList = DogConllectInfo.CalCollectList(CurPlayerShowInfo.info.OnceHasDogBreeds);
		CollectShelf.SetListData (ColletctDogList);
		CollectShelf.PullRefreshForOpen();
		CollectShelf.MyShelfList.Mover_List.UpdateCamera();
		TypeNumText.Text = DogConllectInfo.GetCollectDogShowText(ColletctDogList);
		GetTitleText.Text = CurPlayerShowInfo.PlayerTitle;
		TitleAddBuffText.Text = PlayerShowInfo.GetTitleAddText(CurPlayerShowInfo.info.C_HasDogTitle);
		DogsICon = PlayerShowInfo.GetTitleBufferIcon(CurPlayerShowInfo.info.C_HasDogTitle);
	}
	
	protected override void Start ()
	{
		//全部充实
		PlentyTextObject.FindChild("AlreadyCollectShowText").GetComponent<SpriteText>().Text = DogsGameDefines.AlreadyCollectDogShowText;
		PlentyTextObject.FindChild("AlreadyGetTitleShowText").GetComponent<SpriteText>().Text = DogsGameDefines.GetTitleTextShowText;
		PlentyTextObject.FindChild("AlreadyTitlePlusShowText").GetComponent<SpriteText>().Text = DogsGameDefines.TitleAddShowText;
		base.Start ();
	}
}
