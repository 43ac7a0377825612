/*
 * A list row that shows one donation category of the player's own info, chosen by DonationState:
 * the count, the attribute bonus, the level and an icon. Clicking the row hands it to
 * UIPlayerDonation. The quick-foster button first checks the category cap and CheckAccountNum. It
 * may then ask for confirmation through a note window, which is gated by a PlayerPrefs flag. It
 * then sends a network request and hooks the completion event to refresh this row's texts.
 */
using UnityEngine;

public class UIPlayerDonationItem : BaseMyListDateItem<protocol.PtCntUserSelfInfo> {
	public DatonionDogState DonationState;

	public SpriteText DogsDonationShowText;
	public SpriteText QuickDonationShowText;
	public SpriteText DogsDonationNum;
	public SpriteText DogsAtributeShowText;
	public SpriteText DogsAtributeValueText;
	public SpriteText DogsDonationBtnText;
	//等级
	public SpriteText DogsDonationLevelText;

	//称号STRING
	public GameObject IconPosi;
	private GameObject DogsIconObj ;
	//称号对应图标
	private string dogsicon = string.Empty;
	private bool quickFosterSubscribed = false;

	//称号对应图标
	public string DonationICon{
		// Rebuilds the icon only when the prefab name changes, destroying the previous instance
		// first so only one icon sits under IconPosi.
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
	public protocol.PtCntUserSelfInfo DonationInfo{
		// Reads the global role info rather than the value passed to ShowInfo, so quick foster
		// always works on the current data.
		get{return GameData.instance.RoleSelfInfo;}
	}
	
	void Start () {
		if (DogsDonationBtnText!= null) {
			DogsDonationBtnText.Text = DogsGameDefines.DonationWordText;
		}
		if(QuickDonationShowText != null)
		{
			QuickDonationShowText.Text = DogsGameDefines.UINoteDefaultQuickFosterTitile;
		}
	}

	public void OnClick(UIButton btn)
	{
		if (UIPlayerDonation.instance != null) 
		{
			UIPlayerDonation.instance.OpDestroyDogClick(this);
		}
	}

	public override void ShowInfo (protocol.PtCntUserSelfInfo info)
	{
		base.ShowInfo (info);
		DogsDonationShowText.Text = DogsGameDefines.DonationDogsShowText;
		DogsDonationNum.Text = PlayerShowInfo.GetDestroyDogNumText(info, DonationState);
		DogsAtributeShowText.Text = PlayerShowInfo.GetDonationText (DonationState);
		DogsAtributeValueText.Text = PlayerShowInfo.GetDestroyDogAtriPlus(info, DonationState);
		
		// The icon setter parents the prefab to IconPosi, so rows without that anchor get no icon.
		if(IconPosi != null)
		{
			DonationICon = PlayerShowInfo.GetDogContestAttriIcon(DonationState, true);
		}

		if(DogsDonationLevelText != null)
		{
			DogsDonationLevelText.Text = PlayerShowInfo.GetDestroyDogAtriLev (info, DonationState);
		}
	}

	public void QuickFosterClick(UIButton btn)
	{
		int CurNum = PlayerShowInfo.GetDestroyForCurBuffNum (DonationInfo, DonationState);
		// If the current count already equals or exceeds MaxDonationNum, a limit message is shown
		// and no request is sent.
		if (CurNum >= PlayerShowInfo.MaxDonationNum) 
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DogsOneAtriLimited);//不能在增加，注意看哦
			return;
		}
		if (MyExceptionManager.instance.CheckAccountNum(0, 10))
		{
			// A missing key reads as 0, so the dialog appears only after the flag has been set to
			// 1; confirming clears it, so later clicks skip the dialog.
			if(PlayerPrefs.GetInt("QuickFoster") == 1)
			{
				UINoteWindow huo_noteWindow = new UINoteWindow();
				huo_noteWindow.note1 = DogsGameDefines.QuickFosterInfo;
				huo_noteWindow.UINoteWindowComFirmDele = delegate(){
					PlayerPrefs.SetInt("QuickFoster", 0);
					QuickFosterFunction();
				};
				huo_noteWindow.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
				UINoteWindow.instance.AddOneShowToNoteList (huo_noteWindow);
			}
			else
			{
				QuickFosterFunction();
			}
		}
	}
	void QuickFosterFunction()
	{
		NetControl.instance.netbase.QuickFoster((byte)DonationState);
		// The flag is cleared inside the handler, so clicks made before the event fires send
		// requests without adding more handlers.
		if (quickFosterSubscribed)
		{
			return;
		}
		quickFosterSubscribed = true;
		NetBase.EventQuikcFoster += delegate {
			quickFosterSubscribed = false;
			// Unity's overloaded equality treats a destroyed component as null, so a row that has
			// been removed skips the refresh.
			if (this == null)
			{
				return;
			}
			int CurNum = PlayerShowInfo.GetDestroyForCurBuffNum (DonationInfo, DonationState);
			// Builds text such as "3/5" from the current count and the level's target.
			DogsDonationNum.Text = CurNum + "/" + PlayerShowInfo.GetCurDestroyLevelNumText(DonationInfo, DonationState);
			DogsAtributeValueText.Text = "+" + PlayerShowInfo.GetDogsAddAtriPlus(CurNum, DonationState);
			DogsDonationLevelText.Text = PlayerShowInfo.GetDestroyDogAtriLev (DonationInfo, DonationState);
			if(MyExceptionManager.instance != null)
			{
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.DogsDestroySuccNotify);
			}
		};
	}
}
