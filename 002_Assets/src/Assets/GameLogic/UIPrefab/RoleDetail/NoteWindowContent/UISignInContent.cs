/*
 * Runs the daily sign-in panel. Each Show first resets the panel to a disabled, blank state, then
 * queues a request for the server's sign-in info. A click queues a sign-in request only when
 * CanSign is set. Both replies go through SetSignInShow, which updates the texts, the countdown,
 * CanSign and SignInTime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 签到面板
/// </summary>
public class UISignInContent :BaseUIContent
{
	public SpriteText SignInText;
	public SpriteText SignNumText;
	public SpriteText BtnShowText;
	public CountDownText NextSignText;
	public UIStateToggleBtn SignBtn;
	
	private bool CanSign;
	private System.DateTime SignInTime;
	
	protected override void Start()
	{
		SignInText.Text=DogsGameDefines.SignInNote;
		BtnShowText.Text=DogsGameDefines.SignInWord;
		base.Start();
	}
	
	public override void Show (object mood)
	{
		base.Show(mood);
		SetSignInShow(null);
		MyRequestChecker.AddOneRequest(GetSignInfo);
	}
	
	public void OnClick(UIButton btn)
	{
		if(CanSign)
			MyRequestChecker.AddOneRequest(SignIn);
		else
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CanNotSignNote);
	}
	
	private void SetSignInShow(ArrayList SignInInfos=null)
	{
		// A reply needs at least three entries: sign count (byte), total count (byte) and last
		// sign time (string). A null or shorter reply leaves the button disabled and the texts
		// blank.
		if(SignInInfos==null || SignInInfos.Count<3)
		{
			NextSignText.Text=" ";
			SignNumText.Text=" ";
			SignBtn.SetState(1);
			CanSign=false;
		}
		else{
			byte signcount=(byte)SignInInfos[0];
			byte totalcount=(byte)SignInInfos[1];
			string lastsigntime=(string)SignInInfos[2];
			CanSign=IsCanSign(lastsigntime);
			SignNumText.Text=signcount+" / "+totalcount;
			// Counts down to the midnight after the last sign-in. For example, a sign-in at 15:00
			// on day 5 counts down to 00:00 on day 6. SignInTime must be set by IsCanSign first,
			// which the line above does.
			NextSignText.CountDownTime=SignInTime.AddDays(1).Date-DataAnalysis.GetGameTime();
			NextSignText.Format=DogsGameDefines.SignInTimeNote;
			NextSignText.CountDownEnable=true;
			if(CanSign)
				SignBtn.SetState(0);
			else
				SignBtn.SetState(1);
		}
	}
	
	private bool IsCanSign(string lastSignInTime)
	{
		SignInTime=DataAnalysis.ConvertDateTime(lastSignInTime);
		// Compares calendar dates only, so a sign-in at 23:59 allows another sign-in at 00:00.
		return DataAnalysis.GetGameTime().Date>SignInTime.Date;
	}
	
	private IEnumerable<bool> GetSignInfo(MyRequestChecker check)
	{
		NetControl.instance.netbase.GetSignInInfo();
		yield return false;
		if(check.ReData is ArrayList)
		{
			SetSignInShow(check.ReData as ArrayList);
		}
		yield return true;
	}
	
	private IEnumerable<bool> SignIn(MyRequestChecker check)
	{
		NetControl.instance.netbase.SignIn();
		yield return false;
		if(check.ReData is ArrayList)
		{
			SetSignInShow(check.ReData as ArrayList);
		}
		yield return true;
	}
}
