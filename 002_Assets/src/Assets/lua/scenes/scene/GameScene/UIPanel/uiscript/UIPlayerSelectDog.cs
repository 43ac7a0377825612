/*
 * Lets the player pick which of their dogs appear in the scene, and saves that choice when the
 * panel is hidden. Show fills two lists from the visited user's dogs or the player's own:
 * dogdetaillist holds every dog in sorted order, and dogselectlist holds the ones with state 0.
 * Toggle clicks move dogs between the two states, bounded by AllowSecenDogNum. Hide compares the
 * selection with the dogs now in the scene to build tie, untie and order lists. It then queues
 * SaveChangeFight, which sends those lists, so the three fields must keep their contents until the
 * request runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using protocol;

public class UIPlayerSelectDog : BaseUIContent
{
	/// <summary>
	/// Every dog, sorted; the same DogSelectInfo objects go to the shelf, so state changes made
	/// here show in the shelf's items.
	/// </summary>
	public List<DogSelectInfo> dogdetaillist = new List<DogSelectInfo>();
	/// <summary>
	/// Dogs with state 0, i.e. chosen for the scene; the toggle handler keeps its count between one
	/// and AllowSecenDogNum.
	/// </summary>
	private List<DogSelectInfo> dogselectlist = new List<DogSelectInfo>();

	/// <summary>
	/// Filled by ChangeDogsForSave: dogs now in the scene that are no longer selected.
	/// </summary>
	private PtIntList tieduserdogidlist = new PtIntList();
	/// <summary>
	/// Selected dogs that are not yet in the scene.
	/// </summary>
	private PtIntList untieduserdogidlist = new PtIntList();
	/// <summary>
	/// Selected dog id to a fight order starting at 1, sent after the tie/untie request.
	/// </summary>
	private PtIntKeyValueList changeorderlist = new PtIntKeyValueList();
	public SlectectDogShelfList SelectDogsShelf;
	private int DogsList_Index;

	
	private static Dictionary<string,int> iv;

	private static UIPlayerSelectDog sInstance = null;
	/// <summary>
	/// Looked up lazily by the object name "PlayerSelect"; returns null if no such object exists
	/// and Start has not run.
	/// </summary>
	public static UIPlayerSelectDog instance
	{
		get
		{
			if(sInstance == null)
			{
				GameObject go = GameObject.Find("PlayerSelect");
				if(go!=null) sInstance = go.GetComponent<UIPlayerSelectDog>();
			}
			return sInstance;
		}
	}

	//有权限再场景中显示狗的个数
	int AllowSecenDogNum
	{
		get{
			// Three plus the opened slots, e.g. OpenedDogShowNum 2 gives a limit of 5.
			return GameData.instance.RoleSelfInfo.OpenedDogShowNum + 3;
		}
	}

	protected override void Start ()
	{
		// Start stores this component as the instance, replacing any earlier lookup.
		sInstance = this.GetComponent<UIPlayerSelectDog>();
		base.Start();

	}

	public override void Show(object mood) {
		base.Show(mood);
		// Rebuilding on every Show drops unsaved toggles from the last visit.
		OpenSelectDog();
	}

	public override void Hide(object mood) {
		// The save runs before the base hide.
		CloseSelectDog();
		base.Hide(mood);
	}

	private void OpenSelectDog()
	{
		//reset choose info , 判断当前场景
		if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE || newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
		{
			// In a friend's house or backyard the visited user's dogs are listed instead of the
			// player's own.
			SetListShow(GameData.instance.VisitUserRoleInfo.DogList);
		}
		else
		{
			SetListShow(GameData.instance.RoleInfo.DogList);
		}

		SelectDogsShelf.SetListData (dogdetaillist);
		SelectDogsShelf.PullRefreshForOpen();
		SelectDogsShelf.MyShelfList.Mover_List.UpdateCamera();
	}

	//改变狗的排序
	private void CloseSelectDog()
	{
		ChangeDogsForSave();
	}

	/// <summary>
	/// DogList is sorted in place, so the caller's list order changes too.
	/// </summary>
	public void SetListShow (PtCntUserDogList DogList)
	{
		dogdetaillist.Clear ();
		dogselectlist.Clear ();
		DogList.Sort (new DogInfo_Compare());
		foreach (PtCntUserDogInfo dog in DogList) {
			DogSelectInfo info = new DogSelectInfo ();
			info.dogid = dog.UserDogID;
			info.state = dog.State;
			info.marrystate = dog.MarryState;//是否结婚
			info.dogname = dog.NickName;
			info.gender = dog.Gender;//性别
			info.icon = DogsShowInfo.GetDogICon (dog.DogItemID);
			info.genartion = dog.Generations;
			info.stars = dog.DogQuality;
			info.motionnum = DogsActionInfo.GetDogsMotionNum (dog.MotionList);
			info.character = dog.Traits1;
			dogdetaillist.Add (info);
			// State 0 means the dog is chosen for the scene.
			if (info.state == 0) {
				dogselectlist.Add (info);
			}

		}

	}

	/// <summary>
	/// Changes only the first match; an unknown id does nothing.
	/// </summary>
	private void SetDogDetailList (int dogid, byte state)
	{
		for (int i = 0; i < dogdetaillist.Count; i++) {
			if (dogdetaillist [i].dogid == dogid) {
				dogdetaillist [i].state = state;
				break;
			}
		}
	}

	private void DogSelectListRemove (int dogid)
	{
		for (int i = 0; i < dogselectlist.Count; i++) {
			if (dogselectlist [i].dogid == dogid) {
				dogselectlist.RemoveAt (i);
				break;
			}
		}
	}

	/// <summary>
	/// A button's name holds its dog's current state ("0" selected, "1" not), and its data holds
	/// the dog id; buttons with other names are ignored.
	/// </summary>
	public void SelectDogToggleManager (IUIObject obj)
	{
		if(obj.name != "0" && obj.name != "1")
		{
			return;
		}
		UIStateToggleBtn button = obj as UIStateToggleBtn;
		int btnIndex = (int)button.data;
		switch (button.name) {
		case "0":
			// The last selected dog cannot be removed: the button is set back to state 0 and the
			// "too few" note is shown.
			if(dogselectlist.Count == 1)
			{
				button.SetState (0);
				SelectDogCannotUseNote (false);
				return;
			}
			SetDogDetailList (btnIndex, 1);
			DogSelectListRemove (btnIndex);
			button.name = "1";
			button.Text = DogsGameDefines.PutOutWord;
			button.SetState (1);
			break;
		case "1":
			// With a limit of one, choosing a dog swaps it in. For example, if A is selected and B
			// is tapped, A's button is relabelled and A gets state 1, then B becomes the only
			// entry.
			if(AllowSecenDogNum==1)
			{
				button.SetState (0);
				button.name = "0";
				if(dogselectlist.Count >0)
				{
					// The button is only changed when one is set on the entry; the state change
					// happens either way.
					if(dogselectlist[0].btn != null)
					{
						dogselectlist[0].btn.gameObject.SetActiveRecursively(true);
						dogselectlist[0].btn.SetState(1);
						dogselectlist[0].btn.name = "1";
						dogselectlist[0].btn.Text = DogsGameDefines.PutOutWord;
					}
					dogselectlist[0].state = 1;
					dogselectlist.RemoveAt(0);
				}
				
				for (int i = 0; i < dogdetaillist.Count; i++) {
					if (dogdetaillist [i].dogid == btnIndex) {
						dogdetaillist [i].state = 0;
						dogselectlist.Add (dogdetaillist [i]);
						break;
					}
				}
				
				button.Text = DogsGameDefines.TakeInsideWord;
			}
			else if (dogselectlist.Count == AllowSecenDogNum) {
					button.SetState (1);
				SelectDogCannotUseNote (true);
			}	else if (dogselectlist.Count < AllowSecenDogNum) {
					for (int i = 0; i < dogdetaillist.Count; i++) {
						if (dogdetaillist [i].dogid == btnIndex) {
							dogdetaillist [i].state = 0;
							dogselectlist.Add (dogdetaillist [i]);
							break;
						}
					}
					button.Text = DogsGameDefines.TakeInsideWord;
					button.name = "0";
					button.SetState (0);
				}
			break;
		}
	}

	private void SelectDogCannotUseNote(bool fullorless)
	{
		if(fullorless)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Select_Dog_Limited_Note);
		}
		else
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.Select_Dog_Limited_Less_Note);
		}
	}

	private void ChangeDogsForSave ()
	{
		// Nothing is sent unless the current scene is _GAMEHOUSE.
		if(newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE)
        {
            return;
        }

		BaseUIContent.IsOpenWaiting = true;
		bool isChange = false;
		tieduserdogidlist.Clear ();
		changeorderlist.Clear ();
		// Scene dogs missing from the selection get tied. For example, scene {1,2} with selection
		// {2,3} gives tied {1}; the next loop gives untied {3}.
		foreach (newGameMain.SceneDogs sceneDog in newGameMain.instance.dogList) {
			isChange = false;
			for (int k = 0; k < dogselectlist.Count; k++) {
				if (sceneDog.dog_ID == dogselectlist [k].dogid) {

					isChange = true;
					break;
				}
			}
			if (!isChange) {
				tieduserdogidlist.Add (sceneDog.dog_ID);
			}
		}

		untieduserdogidlist.Clear ();
		for (int k = 0; k < dogselectlist.Count; k++) {
			isChange = false;
			foreach (newGameMain.SceneDogs sceneDog in newGameMain.instance.dogList) {
				if (sceneDog.dog_ID == dogselectlist [k].dogid) {
					isChange = true;
					break;
				}
			}
			if (!isChange) {
				untieduserdogidlist.Add (dogselectlist [k].dogid);	
			}
		}

		// Orders follow dogdetaillist's sorted order and count only selected dogs, e.g. details
		// [5,7,9] with selection {9,5} gives 5→1 and 9→2.
		int order = 0;
		foreach (DogSelectInfo all in dogdetaillist) {
			foreach (DogSelectInfo selects in dogselectlist) {
				if (selects.dogid == all.dogid) {
					order ++;
					PtIntKeyValueInfo keyvalue;
					keyvalue = new PtIntKeyValueInfo ();
					keyvalue.Key = selects.dogid;
					keyvalue.Value = order;
					changeorderlist.Add (keyvalue);
				}
			}
		}
		MyRequestChecker.AddOneRequest (SaveChangeFight);

	}
	
	/// <summary>
	/// Sends tie/untie first; if the order list is empty it shows the current content and yields
	/// true, otherwise it sends the fight order and then shows the content.
	/// </summary>
	IEnumerable<bool> SaveChangeFight (MyRequestChecker data)
	{
		NetControl.instance.netbase.TieAndUntieDog(tieduserdogidlist, untieduserdogidlist);
		yield return false;
		if (changeorderlist.Count > 0) {
			 yield return false;
		}
		else {
			BaseUIContent.ShowCurSelectContent();
			yield return true; 
		}
		NetControl.instance.netbase.SetDogFightOrd (changeorderlist);
		yield return false;
		BaseUIContent.ShowCurSelectContent();
		yield return true;
	}

}
