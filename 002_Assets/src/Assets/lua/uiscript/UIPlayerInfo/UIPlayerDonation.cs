/*
 * Donation panel that refreshes every donation item with the player's own RoleSelfInfo on Show or
 * on UpdateDontionItem. Clicking an item passes its DonationState to SelectDonation.
 */
using UnityEngine;

public class UIPlayerDonation : BaseUIContent
{
	public UISelectDonationDog SelectDonation;
	public SpriteText DonationNoteText;

	public UIScrollList DonationScroll;
	
	/// <summary>
	/// Empty by default, so refreshing does nothing until items are assigned.
	/// </summary>
	public UIPlayerDonationItem[] DonationItems = new UIPlayerDonationItem[0];

	private static UIPlayerDonation sInstance = null;
	public static UIPlayerDonation instance
	{
		get
		{
			if(sInstance == null)
			{
				GameObject go = GameObject.Find("PlayerDonation");
				if(go!=null) sInstance = go.GetComponent<UIPlayerDonation>();
			}
			return sInstance;
		}
	}

	public protocol.PtCntUserSelfInfo DonationInfo{
		get{return GameData.instance.RoleSelfInfo;}
	}

	public void UpdateDontionItem ()
	{
		ShowUIPlayerDonationInfo ();
	}

	public void ShowUIPlayerDonationInfo ()
	{
		for(int i=0;i< DonationItems.Length;i++)
		{

			DonationItems[i].SetRefresh(DonationInfo);
		}
	}

	protected override void Start ()
	{
		// Start caches this component for the static instance.
		sInstance = this;
		DonationNoteText.Text = DogsGameDefines.DonationDogsNote;
		base.Start ();
	}
	
	public override void Show (object mood)
	{
		base.Show (mood);
		ShowUIPlayerDonationInfo();
		DonationScroll.UpdateCamera();
	}

	public void OpDestroyDogClick(UIPlayerDonationItem item)
	{
		SelectDonation.OpSelectDestroyDog(item.DonationState);
	}
}
