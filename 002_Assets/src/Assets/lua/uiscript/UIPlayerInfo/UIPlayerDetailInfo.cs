/*
 * Writes one player's profile from a PlayerLShowInfo into labels, badge buttons, toggles and an
 * avatar. Start sets the fixed caption texts once. ShowInfo fills the values on each call.
 * UIPlayerOnwerInfo extends ShowInfo with remaining-time details.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class UIPlayerDetailInfo : UIBaseShowObj<PlayerLShowInfo>
{

	public SpriteText PlayerName;
	//玩家等级
	public SpriteText PlayerLevel;
	// ID
	public SpriteText PlayerID;
	//玩家签名
	public SpriteText PlayerSign;
	public SpriteText PlayerTitle;
	//玩家年龄
	public SpriteText PlayerAge;
	//人气
	public SpriteText PlayerPopularity;
	//大赛冠军数
	public SpriteText PlayerTrophy;

	//舒适度
	public SpriteText PlayerHouseSoftness;
	//疲惫值
	public SpriteText PlayerTriedValue;
	//城市
	public SpriteText PlayerCity;
	//心情状态
	public SpriteText PlayerHeartText;
	//家族
	public SpriteText PlayerFamily;
	//钱包保护
	public SpriteText GlodBagLimited;
	
	//玩家Icon头像
	public SimpleSprite PlayerDetailPhoto;
	//会员皇冠
	public UIButton VipIcon;
	public UIButton CrownIcon;
	//字体充实
	public Transform PlentyTextObject;
	//自动投食
	public UIButton AutoFeedSign;
	//自动捡钱
	public UIButton AutoCollectSign;
	//自动抓宠
	public UIButton AutoGetAniSign;
	public UIButton WallectProtectSign;
	//玩家性别
	public UIStateToggleBtn DogsGender;
	//玩家手机系统
	public UIStateToggleBtn PhoneSystemIcon;
	public UIButton RightWallectProtectSign;
	public SpriteText WallectProtectText;
	/// <summary>
	/// Captions are found by child name under PlentyTextObject; a missing child makes GetComponent
	/// fail.
	/// </summary>
	protected virtual void Start()
	{
		//充实信息
		PlentyTextObject.FindChild("age_show_text_1").GetComponent<SpriteText>().Text = DogsGameDefines.Age_Show_Text;
		PlentyTextObject.FindChild("city_show_text_1").GetComponent<SpriteText>().Text = DogsGameDefines.City_Show_Text;
		//同事疲惫值
		PlentyTextObject.FindChild("collecttried_show_text_1").GetComponent<SpriteText>().Text = DogsGameDefines.CollectTiredValue;
		PlentyTextObject.FindChild("housesoft_show_text_1").GetComponent<SpriteText>().Text = DogsGameDefines.HouseSoftValue;
		PlentyTextObject.FindChild("title_show_text_1").GetComponent<SpriteText>().Text = DogsGameDefines.TitleValue;
		PlentyTextObject.FindChild("family_show_text_1").GetComponent<SpriteText>().Text = DogsGameDefines.FamilyValue;
	}

	public override void ShowInfo (PlayerLShowInfo p_info)
	{
		// GlodBagLimited and PlayerHeartText are optional here; the other fields are used without
		// checks.
		if(GlodBagLimited != null)
		{
			GlodBagLimited.Text = p_info.info.C_GoldBagMax.ToString();
		}
		PlayerName.Text = p_info.PlayerName;
		PlayerLevel.Text = p_info.info.Level.ToString();
		PlayerID.Text = p_info.info.UserID.ToString();
		PlayerSign.Text = p_info.PlayerSign;
		PlayerTitle.Text = p_info.PlayerTitle;
		PlayerAge.Text = p_info.info.C_Age.ToString();
		PlayerPopularity.Text = p_info.info.HousePraisedTimes.ToString();
		PlayerTrophy.Text = p_info.info.PremierCup.ToString();
		PlayerHouseSoftness.Text = p_info.PlayerHouseSoftness;
		PlayerTriedValue.Text = p_info.PlayerTriedValue;
		PlayerCity.Text = p_info.info.City;
		PlayerFamily.Text = p_info.info.InGuildName;
		if(PlayerHeartText != null)
		{
			PlayerHeartText.Text = p_info.HeartState;
		}
		
		// Hide(true) hides, so each badge shows only when its flag is set.
		VipIcon.Hide(!p_info.IsVIPs);
		CrownIcon.Hide(!p_info.IsMember);
		AutoFeedSign.Hide(!p_info.IsRoleAutoFeed);
		AutoCollectSign.Hide(!p_info.ISRoleAutoCollectSign);
		AutoGetAniSign.Hide(!p_info.ISRoleAutoGetAniSign);
		DogsGender.SetState(p_info.PlayerGender);
		PhoneSystemIcon.SetState(p_info.PlayerPhoneSystem);

		List<SimpleSprite> applyList = new List<SimpleSprite>();
        applyList.Add(PlayerDetailPhoto);
		//加载头像
        LoadPhotoManager.instance.ApplyPhoto(GameData.instance.PlayerPhotoApplyID, p_info.info.Icon, applyList, 89, 89, p_info.info.Gender);

		// While protection has not expired, both signs show and the text gives the hours left,
		// e.g. 12 plus the hour suffix; above 9999 hours the "forever" text replaces it.
		if(!DataAnalysis.IsTimeArrive(p_info.info.ProtectEndTime))
		{
			WallectProtectSign.Hide(false);
			RightWallectProtectSign.Hide(false);
			WallectProtectText.Text = PlayerShowInfo.GetWallectProtectLeftHour(p_info.info.ProtectEndTime)
				+ DogsGameDefines.Attribute_Hour_SHOW_Text;
			if (PlayerShowInfo.GetWallectProtectLeftHour (p_info.info.ProtectEndTime) > 9999)
			{
				WallectProtectText.Text = DogsGameDefines.ForeverValueText;
			}
		}
		else
		{
			WallectProtectSign.Hide(true);
			RightWallectProtectSign.Hide(true);
			// A single space clears the label rather than an empty string.
			WallectProtectText.Text = " ";
		}
	}
}
