/*
 * Runs the activity section of a second-level window. Show stores its argument and queues an
 * activity-list request. The state of the list's first entry decides which radio-button labels the
 * window gets. The button at the index held in the stored argument is then toggled off and on to
 * select it. A radio click opens the content named by the button's name.
 */
using System.Collections.Generic;
using UnityEngine;

using protocol;

public class UIActivity : MyL2BaseContent {
	/// <summary>
	/// Kept for ShowActivity, which runs after the reply and casts it to int, so Show must receive
	/// a boxed int.
	/// </summary>
	private object tempmood;
	private UIRadioBtn CurBtn;
	protected override void L2_SetupPre ()
	{
		base.L2_SetupPre ();
		CurShowName = DogsGameDefines.ActivityWord;
	}
	public void ActivityRadioFunction (IUIObject obj)
	{
		CurBtn = (UIRadioBtn)obj;
		// The handler also fires for the button being deselected; only the one turning on goes
		// further.
		if (!CurBtn.Value) {
			return;
		}
		UIL2TypeWindow.instance.ShowHideChangeBtn(false);
		// Drops the first six characters of the button's name to get the content name; a shorter
		// name would throw.
		BaseUIContent.SelectOne (obj.name.Substring (6));
	}

	public override void Show (object mood)
	{
		tempmood = mood;
		base.Show (mood);
		MyRequestChecker.AddOneRequest(HasFirstCharge);
	}

	public override void L2_Close ()
	{
		PlayerPrefs.SetInt("SwingDogNeedConfirm",1);

		base.L2_Close ();
		Hide (null);
		BaseUIContent.CloseLastUI ();
	}
	public override void L2_Back ()
	{
		base.L2_Back ();
		// Toggling off then on makes the last chosen button raise its handler again, reopening its
		// content.
		CurBtn.Value = false;
		CurBtn.Value = true;
	}

	private IEnumerable<bool> HasFirstCharge (MyRequestChecker check){
		NetControl.instance.netbase.GetActivityList(1);
		yield return false;
		
		
		// Stays true when no reply data came; an empty or mistyped list gives false, otherwise
		// State 0 on the first entry gives true.
		DogsGameDefines.isFirstRecharge = true;
		if(check.ReData != null){
			protocol.PtCntActivityList activitylist = check.ReData as protocol.PtCntActivityList;
			if(activitylist!=null&&activitylist.Count>0){
				protocol.PtCntActivityInfo activity = (protocol.PtCntActivityInfo)activitylist[0];
				DogsGameDefines.isFirstRecharge = (activity.State == 0);
			}else{
				DogsGameDefines.isFirstRecharge = false;
			}
		}
		ShowActivity();		

		yield return true;


	}

	private void ShowActivity(){
		if(DogsGameDefines.isFirstRecharge){
			UIL2TypeWindow.instance.SetUpRadioButton (ActivityRadioFunction,
			                                          DogsGameDefines.ActivityLabel,
			                                          DogsGameDefines.ActivityLabelText);	
		}else{
			UIL2TypeWindow.instance.SetUpRadioButton (ActivityRadioFunction,
			                                          DogsGameDefines.ActivityLabelWithoutFirstRecharge,
			                                          DogsGameDefines.ActivityLabelWithoutFirstRechargeText);	
		}
		
		int num = (int)tempmood;
		// Guards against an index past the end of the radio-button array.
		if (num < UIL2TypeWindow.instance.L2Type_rb.Length) {
			UIL2TypeWindow.instance.L2Type_rb [num].Value = false;
			UIL2TypeWindow.instance.L2Type_rb [num].Value = true;
		}
	}
}
