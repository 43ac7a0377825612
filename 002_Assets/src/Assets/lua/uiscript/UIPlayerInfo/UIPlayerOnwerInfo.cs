/*
 * Extends the profile view with remaining time for the member crown and three auto buffs. For
 * each, the icon shows and the text gets days or hours plus a suffix when the matching flag is
 * set. Otherwise the icon is hidden and the text is a single space.
 */
using UnityEngine;
using protocol;

public class UIPlayerOnwerInfo : UIPlayerDetailInfo
{
	public UIButton DetailCrownIcon;
	public UIButton DetailAutoFeedSign;
	public UIButton DetailAutoCollectSign;
	public UIButton DetailAutoGetAniSign;
	public SpriteText DetailCrown;
	public SpriteText DetailAutoFeed;
	public SpriteText DetailCollect;
	public SpriteText DetailGetAni;

	public override void ShowInfo (PlayerLShowInfo p_info)
	{
		base.ShowInfo (p_info);
		if (p_info.IsMember)
		{
			DetailCrownIcon.Hide(false);
			DetailCrown.Text = PlayerShowInfo.GetMemberLeftDay(p_info.info.MemberExpireTime)
				+DogsGameDefines.Attribute_Days_SHOW_Text;
		}
		else
		{
			DetailCrownIcon.Hide(true);
			DetailCrown.Text = " ";
		}
		if (p_info.IsRoleAutoFeed)
		{
			DetailAutoFeedSign.Hide(false);
			// The buff type picks which AddBuffList entry the hours come from; the two other auto
			// buffs below use their own types.
			DetailAutoFeed.Text = PlayerShowInfo.GetAutoToolHour(p_info.info.AddBuffList,protocol.EnumAddBuffType.EABT_AutoFeed)
				+ DogsGameDefines.Attribute_Hour_SHOW_Text;
		}
		else
		{
			DetailAutoFeedSign.Hide(true);
			DetailAutoFeed.Text = " ";
		}
		if (p_info.ISRoleAutoCollectSign)
		{
			DetailAutoCollectSign.Hide(false);
			DetailCollect.Text = PlayerShowInfo.GetAutoToolHour(p_info.info.AddBuffList,protocol.EnumAddBuffType.EABT_AutoTakeMoney)
				+ DogsGameDefines.Attribute_Hour_SHOW_Text;
		}
		else
		{
			DetailAutoCollectSign.Hide(true);
			DetailCollect.Text = " ";
		}
		if (p_info.ISRoleAutoGetAniSign)
		{
			DetailAutoGetAniSign.Hide(false);
			DetailGetAni.Text = PlayerShowInfo.GetAutoToolHour(p_info.info.AddBuffList,protocol.EnumAddBuffType.EABT_AutoCaptureSmallAnimal)
				+  DogsGameDefines.Attribute_Hour_SHOW_Text;
		}
		else
		{
			DetailAutoGetAniSign.Hide(true);
			DetailGetAni.Text = " ";
		}
	}
}
