/*
 * A single small dog card. It keeps the shown PtCntUserDogInfo for DogInfo, fills the fatigue text
 * and photo from it, and hides itself on Clear.
 */
using UnityEngine;

public class UIMiniDogsItem:MyShowDataContent<protocol.PtCntUserDogInfo>{
	

	public SpriteText DogsTiredText;
	public SimpleSprite DogsPhoto;
	
	private protocol.PtCntUserDogInfo mDogInfo;
	public protocol.PtCntUserDogInfo DogInfo
	{
		get{
			return mDogInfo;
		}
	}
	
	public override void ShowInfo (protocol.PtCntUserDogInfo info)
	{
		// Stored before the base call so DogInfo already holds the new record when any base logic
		// runs.
		mDogInfo = info;
		base.ShowInfo (info);
		if(DogsTiredText != null){
			DogsTiredText.Text = DogsShowInfo.GetDogTiredValue(info.RobFatigue);
		}
		if(DogsPhoto != null){
			DogsShowInfo.SetDogsImage(DogsPhoto, info.DogItemID);
		}
	}
	
	public override void Clear ()
	{
		base.Clear ();
		HelperTool.EnableGameObj(this.gameObject, false);
	}
	
}
