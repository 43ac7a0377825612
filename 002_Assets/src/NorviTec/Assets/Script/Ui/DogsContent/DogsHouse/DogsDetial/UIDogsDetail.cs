/*
 * Drives a second-level dog detail panel. Setup chooses its radio tabs from the type of the shared
 * mood data, and each tab, change, back or close action records a detail state and passes it, with
 * the house's current show state, to the tutorial trigger. Start registers L2_Change as the
 * house's change-info handler, so that event reaches this panel only after Start has run. The IME
 * is on only while the change view is shown.
 */
using protocol;
using UnityEngine;

public class UIDogsDetail : MyL2BaseContent
{
	public enum DogsDetailState
	{
		Empty_State,
		Doginfo_State,
		DogsAction_State,
		DogsMate_State,
		DogsChange_State
	}

	private UIDogsDetail.DogsDetailState dogstate;

	public UIDogsDetail()
	{
	}

	private void ChangeDogsDetailState(UIDogsDetail.DogsDetailState state)
	{
		this.dogstate = state;
		UITutorial.instance.TutorialTrigger((int)UIHouse.cur_showstate, (int)state);
	}

	protected override void Start()
	{
		base.Start();
		UIHouse.instance.ReturnDogsChangeInfoEvnet = new UIHouse.ChangeNameAndGenderHandler(this.L2_Change);
	}

	protected override void L2_SetupPre()
	{
		base.CurShowName = DogsGameDefines.DogsDetailTitile;
		// An int in mooddata gets three tabs and the parameterless info setup; any other value is
		// cast to PtCntUserDogInfo and only the owner tab is offered.
		if (BaseUIContent.mooddata.GetType() == typeof(int))
		{
			UIL2TypeWindow.instance.SetUpRadioButton(new EZValueChangedDelegate(this.ChangeDogsDetialRadioFunction), "Label_DogsOwner|Label_DogsAction|Label_DogsMate", DogsGameDefines.DogDetailLabelText);
			UIL2TypeWindow.instance.ShowExtraRadioButton(6, "Label_DogsHelp", string.Empty);
			InfoExChange.instance.SetDogsInfo();
		}
		else
		{
			UIL2TypeWindow.instance.SetUpRadioButton(new EZValueChangedDelegate(this.ChangeDogsDetialRadioFunction), "Label_DogsOwner", DogsGameDefines.DogDetailLabelText);
			UIL2TypeWindow.instance.ShowExtraRadioButton(6, "Label_DogsHelp", string.Empty);
			InfoExChange.instance.SetDogsInfo(0, (PtCntUserDogInfo)BaseUIContent.mooddata);
		}
	}

	public void ChangeDogsDetialRadioFunction(IUIObject obj)
	{
		UIRadioBtn uIRadioBtn = (UIRadioBtn)obj;
		// Returning on a false Value means only a button that has just been selected changes the
		// state.
		if (!uIRadioBtn.Value)
		{
			return;
		}
		// Data is cast straight to the state enum, so each tab's Data must hold a matching enum
		// value.
		this.ChangeDogsDetailState((UIDogsDetail.DogsDetailState)uIRadioBtn.Data);
		Input.imeCompositionMode = IMECompositionMode.Off;
		// Substring(6) drops the first six characters, so "Label_DogsOwner" becomes "DogsOwner",
		// the same name L2_Back passes to SelectOne.
		BaseUIContent.SelectOne(obj.name.Substring(6), DogsGameDefines.DogsHelpInfo);
		if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
		{
			// The change button appears only on the owner tab, and only in the house or backyard
			// scene.
			UIL2TypeWindow.instance.ShowHideChangeBtn(obj.name == "Label_DogsOwner");
		}
		else
		{
			UIL2TypeWindow.instance.ShowHideChangeBtn(false);
		}
	}

	public override void L2_Change()
	{
		base.L2_Change();
		BaseUIContent.SelectOne("DogsChange");
		this.ChangeDogsDetailState(UIDogsDetail.DogsDetailState.DogsChange_State);
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.ChangeInfoTitile;
		Input.imeCompositionMode = IMECompositionMode.On;
	}

	public override void L2_Back()
	{
		base.L2_Back();
		BaseUIContent.SelectOne("DogsOwner");
		this.ChangeDogsDetailState(UIDogsDetail.DogsDetailState.Doginfo_State);
		UIL2TypeWindow.instance.ShowHideChangeBtn(true);
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.DogsDetailTitile;
		Input.imeCompositionMode = IMECompositionMode.Off;
	}

	public override void L2_Close()
	{
		// The state is reset to Empty before the base close and hide, and the dog info is then set
		// up again without arguments.
		this.ChangeDogsDetailState(UIDogsDetail.DogsDetailState.Empty_State);
		Input.imeCompositionMode = IMECompositionMode.Off;
		base.L2_Close();
		this.Hide(null);
		InfoExChange.instance.SetDogsInfo();
	}
}
