/*
 * Fills one join-application row and forwards the leader's decision to UIClanManager. The level
 * button calls ViewRoleInfoClick on UIHouse.instance with the applicant's UserID as data. The
 * avatar is requested at 86 by 86 under UIClanManager.instance.PhotoId, which the manager's Show
 * sets.
 */
using UnityEngine;
using System.Collections.Generic;


public class UIClanManagerItem : BaseMyListDateItem<protocol.PtGuildJoinApplyInfo>
{
    public SpriteText Name;
    public SpriteText ID;
    public UIButton LevelBtn;
    public SpriteText AgreeText;
    public SpriteText RefuseText;
    public SimpleSprite PlayerPhoto;

    public override void ShowInfo(protocol.PtGuildJoinApplyInfo info)
    {
        this.AgreeText.Text = DogsGameDefines.Agree_Btn_Show_Text;
        this.RefuseText.Text = DogsGameDefines.RefuseBtn_Show_Text;
        this.Name.Text = info.C_RoleName;
        this.ID.Text = "(" + info.UserID + ")";
        this.LevelBtn.Text = info.C_Level.ToString();
        this.LevelBtn.scriptWithMethodToInvoke = UIHouse.instance;
        this.LevelBtn.methodToInvoke = "ViewRoleInfoClick";
        this.LevelBtn.Data = info.UserID;

        this.PlayerPhoto.Clear();
        List<SimpleSprite> Char = new List<SimpleSprite>();
        Char.Add(this.PlayerPhoto);
        LoadPhotoManager.instance.ApplyPhoto(UIClanManager.instance.PhotoId, info.C_Icon, Char, 86, 86, info.C_Gender);
    }

    /// <summary>
    /// Agree sends result 1 and refuse sends result 0, both through ApplyClick.
    /// </summary>
    public void AgreeClick(UIButton btn)
    {
        Debuger.Log("AgreeClick");
        UIClanManager.instance.ApplyClick(this,1);
    }

    public void RefuseClick(UIButton btn)
    {
        Debuger.Log("RefuseClick");
        UIClanManager.instance.ApplyClick(this,0);
    }
}
