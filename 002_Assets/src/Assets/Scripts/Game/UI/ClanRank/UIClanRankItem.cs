/*
 * Fills one clan rank row with the clan name, level text and member count, and points the level
 * button at the chair's role info by C_ChairUserID. The join button queues an application for this
 * row's GuildID. On success it shows a message and leaves the list unchanged.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIClanRankItem : BaseMyListDateItem<MyClanInfo> {

    public SimpleSprite ChairPhoto;
    public SpriteText Name;
    public SpriteText Population;
    public SpriteText ClanLevelText;
    public UIButton LevelBtn;
    public UIButton JoinBtn;

    public override void ShowInfo(MyClanInfo info) {
        base.ShowInfo(info);
        JoinBtn.Text = DogsGameDefines.JoinWord;
        Name.Text = info.Guildinfo.GuildName;
        ClanLevelText.Text = ClanShowInfo.instance.GetClanLevelText(info.Guildinfo.Level);
        // The population text is the PersonNumValue prefix followed by the member count against
        // the member limit, as formatted by ClanShowInfo.
        Population.Text = DogsGameDefines.PersonNumValue + ClanShowInfo.instance.GetClanPopulationText(info.Guildinfo.C_MemberCount, info.Guildinfo.C_MaxMemberLimit); ;
        LevelBtn.scriptWithMethodToInvoke = UIHouse.instance;
        LevelBtn.methodToInvoke = "ViewRoleInfoClick";
        LevelBtn.Data = info.Guildinfo.C_ChairUserID;
    }

    public void JoinClick(UIButton btn) {
        Debuger.Log("JoinClick");
        MyRequestChecker.AddOneRequest(new CheckDelegate(JoinGuild));
    }

    IEnumerable<bool> JoinGuild(MyRequestChecker data){
        Debuger.Log("JoinGuild");
        NetControl.instance.netbase.IApplyJoinGuild(ShowData.Guildinfo.GuildID);
        yield return false;
        if (data.IsSucess) {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ClanApplyAlreadySend);
        }
        yield return true;
    }
}
