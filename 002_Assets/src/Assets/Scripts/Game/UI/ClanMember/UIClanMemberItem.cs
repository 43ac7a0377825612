/*
 * Fills one clan member row from a GuildMemberData: name, ID, level, sign-in text and today's
 * contribution count. Kick and hand-over buttons are placed on screen only when the viewer leads
 * the clan and the row belongs to someone else. Their click handlers pass this row to the
 * UIClanMember panel. The portrait loads under that panel's PhotoId batch.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

public class UIClanMemberItem : BaseMyListDateItem<GuildMemberData> {

    public SpriteText SignInInfo;
    public SpriteText Name;
    public SpriteText ID;
    public UIButton LevelBtn;
    public UIButton KickOutBtn;
    public UIButton ChangeLeaderBtn;
    public SimpleSprite PlayerPhoto;
    public SpriteText contributeTimes;

    public override void ShowInfo(GuildMemberData info){
        base.ShowInfo(info);
        ShowInfo(info.guildMemberInfo);
        ShowContributeTimes(info.spointContributeInfo);
    }

    /// <summary>
    /// TodayContributeTimes is shown only when LastContributeTime falls on the same date as
    /// GameTimeManager's local time; a null time or an earlier day shows 0. Example: a last
    /// contribution yesterday with TodayContributeTimes 3 shows 0. DateTime.Parse throws if the
    /// string cannot be parsed.
    /// </summary>
    void ShowContributeTimes(PtSpointContributeInfo info){
        if (info.LastContributeTime == null) {
            contributeTimes.Text = DogsGameDefines.contributeTimes + 0.ToString();
        } else {
            DateTime LastTime = DateTime.Parse(info.LastContributeTime);
            DateTime now = GameTimeManager.instance.Local_Time;
            if (LastTime.Date == now.Date) {
                contributeTimes.Text = DogsGameDefines.contributeTimes + info.TodayContributeTimes.ToString();
            } else {
                contributeTimes.Text = DogsGameDefines.contributeTimes + 0.ToString();
            }
        }
    }

    public void ShowInfo(PtGuildMemberInfo info) {
        Name.Text = info.C_RoleName;
        ID.Text = "(" + info.UserID + ")";
        LevelBtn.Text = info.C_Level.ToString();

        // Clicking the level button calls ViewRoleInfoClick on UIHouse.instance with this member's
        // UserID as data.
        LevelBtn.scriptWithMethodToInvoke = UIHouse.instance;
        LevelBtn.methodToInvoke = "ViewRoleInfoClick";
        LevelBtn.Data = info.UserID;


        LevelBtn.Text = info.C_Level.ToString();

        SignInInfo.Text = ClanShowInfo.instance.GetClanSignInfo(info.LastSignInTime, info.JoinTime, info.SignInMode);

        KickOutBtn.Text = DogsGameDefines.KickOutValue;
        ChangeLeaderBtn.Text = DogsGameDefines.ChangeLeaderText;
        // When allowed, the buttons are moved to x offsets 280 and 180; otherwise they are moved
        // to (0,0,-1000) rather than deactivated.
        if (ClanShowInfo.instance.IClanLeader && info.UserID != GameData.instance.RoleInfo.UserID) {
            KickOutBtn.transform.localPosition = new Vector3(280, 0, -10);
            ChangeLeaderBtn.transform.localPosition = new Vector3(180, 0, -10);
        } else {
            KickOutBtn.transform.localPosition = new Vector3(0, 0, -1000);
            ChangeLeaderBtn.transform.localPosition = new Vector3(0, 0, -1000);
        }

        PlayerPhoto.Clear();
        List<SimpleSprite> PhotoHui = new List<SimpleSprite>();
        PhotoHui.Add(PlayerPhoto);
        LoadPhotoManager.instance.ApplyPhoto(UIClanMember.instance.PhotoId, info.C_Icon, PhotoHui, 86, 86, info.C_Gender);
    }

    public void KickOutClick(UIButton btn) {
        Debuger.Log("KickOutClick");
        UIClanMember.instance.KickOut(this);
    }

    public void ChangeLeaderClick(UIButton btn) {
        Debuger.Log("ChangeLeadrClick");
        UIClanMember.instance.ChangeChairman(this);
    }
}
