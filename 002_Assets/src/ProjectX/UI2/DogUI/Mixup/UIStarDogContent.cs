/*
 * Runs the dog star-upgrade screen: `Show` builds a shelf and an empty centre slot, and `Hide`
 * destroys them. Clicking the slot toggles a selection bar that `CrealSelectBarList` fills with
 * eligible dogs. Picking one loads it into the slot and refreshes the labels, queuing a gold-cost
 * query. `OnClick` validates the chosen dog and queues the mix request, after which the screen is
 * rebuilt. The static `UnFullShelf` shared by all shelves is reset before building and after
 * teardown.
 */
using System;
using protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIStarDogContent : BaseUIContent,ICreatSlectlist
{
	public GameObject DogsShelfPosi;
	public GameObject ChooseCentrePosi;
	public SpriteText DogsInheritText;
	public SpriteText NeedDogsGenerationText;
	public SpriteText ResubltText;
	public SpriteText BtnShowText;  

  public UIStateToggleBtn SignBtn;
  public MyPrefabObj DataPrefab;
  public MyPrefabObj ShelfPrefab;

  private BaseMyUIShelfObj MixCardShelf;
  private UIMixedStarDogItem CurSelectItem;

	private static UIStarDogContent sInstance = null;
	/// <summary>
	/// Lazily finds the scene object named "StarDog" and caches its component; returns null while
	/// no such object exists.
	/// </summary>
	public static UIStarDogContent instance
	{
		get
		{
			if(sInstance == null)
			{
				GameObject go = GameObject.Find("StarDog");
				if(go!=null)
					sInstance =  go.GetComponent<UIStarDogContent>();
			}
			return sInstance;
		}
	}

  /// <summary>
  /// The dog being upgraded is read from `InfoExChange` each time rather than stored here.
  /// </summary>
  public DogsLShowInfo CurDogShowInfo { get { return InfoExChange.instance.CurDogShowInfo; } }

  /// <summary>
  /// Holds the last cost returned by the consume query; `GetNeedGold` only reports it while a dog
  /// is selected.
  /// </summary>
  private int StarDogConsume;
  private string Path = "New Prefab/dogsUI/";

  protected override void Start()
  {
    BtnShowText.Text = DogsGameDefines.MixUpWord;
    DogsInheritText.Text = DogsGameDefines.StarDogNoteText;
    ResubltText.Text = DogsGameDefines.ResultValue;
    NeedDogsGenerationText.Text = DogsGameDefines.NeedCostGoldWord;
    base.Start();
  }
	
	//The UI show .........................................
	public override void Show(object mood)
	{
    base.Show(mood);
    ShowMixUpUI();
	}

	public override void Hide(object mood)
	{
    ClearMixUpUI();
    base.Hide(mood);
	}

  //The UI Mixup ShlefList
  private void ShowMixUpUI()
  {
      // `UnFullShelf` is static and shared by all shelves, so it is reset before a new shelf is
      // created here.
      BaseMyUIShelfObj.UnFullShelf = null;
      BaseMyUIShelfObj shlef = BaseMyUIShelfObj.NewShelf(ShelfPrefab,0);

      CurSelectItem = DataPrefab.AddToParent(ChooseCentrePosi).GetComponent<UIMixedStarDogItem>();
      CurSelectItem.CardName.Text = " ";

      MixCardShelf = shlef;
      MixCardShelf.transform.parent = DogsShelfPosi.transform;
      MixCardShelf.transform.localPosition = new Vector3(0, 0, 0);
      MixCardShelf.IsON = true;

      ChangeMixUpUI();

  }

  private void ClearMixUpUI()
  {
      if (SelectectionBar.instance.BarShowFlag)
      {
          SelectectionBar.instance.CloseSelectionBar();
      }

      if (MixCardShelf.gameObject != null)
      {
          Destroy(MixCardShelf.gameObject);
      }

      if (CurSelectItem != null && CurSelectItem.gameObject != null)
      {
          Destroy(CurSelectItem.gameObject);
      }
      BaseMyUIShelfObj.UnFullShelf = null;
  }

  private void ChangeMixUpUI()
  {
      // A selected dog has a positive `UserDogID`; it gets button state 0 and a cost query, while
      // an empty slot gets state 1 and the bare cost label.
      if (CurSelectItem != null && CurSelectItem.doginfo.UserDogID > 0)
      {
          SignBtn.SetState(0);
          //查询消耗靠狗狗的等级决定，发送网络请求
          MyRequestChecker.AddOneRequest(QueryStarDogCoumsume);
      }
      else
      {
          SignBtn.SetState(1);
          NeedDogsGenerationText.Text = (DogsGameDefines.NeedCostGoldWord);
      }

      // The suffix is the next star level and breed name, or a single space when nothing is
      // selected.
      ResubltText.Text = DogsGameDefines.ResultValue + GetDogsInheritName();

  }

  public void ClickToSelectCard(UIMixedStarDogItem item)
  {
      //这里的cur只是一个临时变量用来指向当前点击的物体
      CurSelectItem = item;
      // The same click opens the bar when it is closed and closes it when it is open.
      if (!SelectectionBar.instance.BarShowFlag)
      {
          SelectectionBar.instance.OpSelectMixUpFuction(item.transform.position, this);
      }
      else
      {
          SelectectionBar.instance.CloseSelectionBar();
      }
  }

  public void Click_RecevierSelect(UIButton btn)
  {
      if (SelectectionBar.instance.BarShowFlag)
      {
          SelectectionBar.instance.CloseSelectionBar();
      }
      // `btn.Data` holds the `UserDogID` that `CrealSelectBarList` stored on the button.
      PtCntUserDogInfo temp = GameData.instance.GetCntDogInfoByDogID((int)btn.Data);

      if (CurSelectItem != null)
      {
          CurSelectItem.AcceptData(temp);
      }

      ChangeMixUpUI();

  }

	//点击a合成
	public void OnClick(UIButton btn)
	{
    // Checks run in this order: married, wearing equipment, already at the star cap, then enough
    // gold; each failing check shows a message and stops.
    if (CurSelectItem.doginfo.UserDogID > 0)
    {
        if (CurSelectItem.doginfo.MarryState != 0)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CannotMixMarriedDog);
            return;
        }

        if (CurSelectItem.doginfo.EquipList.Count > 0)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.MixNeedPutOffEquip);
            return;
        }

        if (CurSelectItem.doginfo.DogQuality >= DogsGameDefines.StarDogLevelLimited)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Max_Star_Limited.Replace("X", DogsGameDefines.StarDogLevelLimited.ToString()));
            return;
        }

        // The request is queued only when the account holds at least the last queried cost.
        if (MyExceptionManager.instance.CheckAccountNum((uint)GetNeedGold(), FundsType.GoldCoin))
        {
            MyRequestChecker.AddOneRequest(StarDog);
        }
    }
    else
    {
        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GreyCrownNote);
    }
	}

  /// <summary>
  /// Sends the mix request and yields false; when resumed, it rebuilds the screen so the slot is
  /// empty again, then yields true.
  /// </summary>
  private IEnumerable<bool> StarDog(MyRequestChecker check)
  {
      NetControl.instance.netbase.MyStarDogMix(CurDogShowInfo.info.UserDogID, CurSelectItem.doginfo.UserDogID);
      yield return false;

      ClearMixUpUI();
      ShowMixUpUI();
      yield return true;
  }

  private IEnumerable<bool> QueryStarDogCoumsume(MyRequestChecker check)
  {
      NetControl.instance.netbase.QueryDogQualityMixConsume(CurDogShowInfo.info.UserDogID, CurSelectItem.doginfo.UserDogID);
      yield return false;
      // The cost label changes only on a successful reply with data; otherwise it keeps its
      // previous text.
      if (check.ReData != null && check.IsSucess)
      {
          StarDogConsume = (int)check.ReData;
          NeedDogsGenerationText.Text = DogsGameDefines.NeedCostGoldWord + GetNeedGold();
      }

      yield return true;
  }

  public int GetNeedGold()
  {
      if (CurSelectItem != null && CurSelectItem.doginfo.UserDogID > 0)
      {
          return StarDogConsume;
      }
      return 0;
  }

  public string GetDogsInheritName()
  {
      if (CurSelectItem != null && CurSelectItem.doginfo.UserDogID > 0)
      {
          // For example, if the current dog has quality 4, the template's "X" becomes 5, followed
          // by the breed name.
          return DogsGameDefines.Star_Show_Text.Replace("X", (CurDogShowInfo.info.DogQuality + 1).ToString()) + DogsShowInfo.GetDogsBreed(CurDogShowInfo.info.DogItemID);
      }
      return " ";
  }

  public void CrealSelectBarList(UnityEngine.Object selectattachsendmover, UIScrollList Detail_SlectList)
  {
      foreach (protocol.PtCntUserDogInfo info in GameData.instance.RoleInfo.DogList)
      {
          // Candidates must share the dog's `DogItemID` and `DogQuality`, be a different dog, and
          // have quality of at least 3; upgrading a quality-3 dog lists only other quality-3 dogs
          // of the same kind.
          if (info.DogItemID == CurDogShowInfo.info.DogItemID && info.UserDogID != CurDogShowInfo.info.UserDogID && info.DogQuality == CurDogShowInfo.info.DogQuality
             && info.DogQuality >= 3)
          {

              GameObject ts = (GameObject)UnityEngine.Object.Instantiate(selectattachsendmover);
              //对UI对象的刷选和转化
              UIListItemContainer selectList = ts.GetComponent<UIListItemContainer>();
              UIButton selectbtn = (UIButton)HelperTool.FindChildGameObject(selectList.gameObject, "SelectionBtn").GetComponent("UIButton");

              //add the dog icon
              string iconname = Path + DogsInfoConfig.instance.GetDogInfo(info.DogItemID).Icon.ToLower();
              GameObject selectionDogIcon = HelperTool.AddPrefabToParent(selectbtn.gameObject, iconname);
              selectionDogIcon.transform.localPosition = new Vector3(0, 0, -1f);

              //add the text
              SpriteText seltext = (SpriteText)HelperTool.FindChildGameObject(selectList.gameObject, "SelectionNameText").GetComponent("SpriteText");
              seltext.Text = info.NickName;

              // The button invokes `Click_RecevierSelect` by name with this ID, so renaming that
              // method breaks the selection.
              selectbtn.Data = info.UserDogID;

              selectbtn.scriptWithMethodToInvoke = this;
              selectbtn.methodToInvoke = "Click_RecevierSelect";

              GameObject generation = HelperTool.FindChildGameObject(selectList.gameObject, "GenerationText");
              GameObject starBar = HelperTool.FindChildGameObject(selectList.gameObject, "DogsStarBar");

              //set the generation
              generation.SetActive(true);
              generation.SetActive(true);

              generation.GetComponent<SpriteText>().Text = DogsShowInfo.GetDogGeneration(info.Generations);

              // The star bar is capped at `StarDogLevelLimited`; for example, with a limit of 5, a
              // quality-7 dog shows 5 stars.
              int x = 0;
              x = info.DogQuality;
              if (x > DogsGameDefines.StarDogLevelLimited)
              {
                  x = DogsGameDefines.StarDogLevelLimited;
              }
              starBar.GetComponent<UIDogsStarIcon>().StarNum = x;

              Detail_SlectList.AddItem(selectList);

          }

      }
  }
}
