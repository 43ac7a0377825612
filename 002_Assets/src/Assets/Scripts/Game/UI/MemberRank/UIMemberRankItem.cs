/*
 * Fills one member contribution row: role name, contribution, and the level on a button that opens
 * the member's role info. The position is index + 1, so the row at index 4 shows 5. The portrait
 * loads under UIMemberRank's photo batch only when that panel is found.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class UIMemberRankItem : BaseMyListDateItem<PtSpointContributeInfo> {

    public SpriteText rank_tx1;
    public SpriteText rank_tx2;
    public SpriteText rank_tx3;
    public SpriteText rank_tx4;
    public UIStateToggleBtn ranking_icon;
    public UIButton ImageViewInfo;
    public SimpleSprite PlayerPhoto;

    public override void ShowInfo(PtSpointContributeInfo info) {
        base.ShowInfo(info);

        ImageViewInfo.scriptWithMethodToInvoke = UIHouse.instance;
        ImageViewInfo.methodToInvoke = "ViewRoleInfoClick";
        ImageViewInfo.Data = info.UserID;
        ImageViewInfo.Text = info.C_RoleLevel.ToString();
        ranking_icon.controlIsEnabled = false;
        ranking_icon.SetState((int)SortMedalState.My);

        rank_tx1.Text = info.C_RoleName;
        rank_tx2.Color = DogsGameDefines.RANKING_TEST_COLOR;
        rank_tx3.Text = info.Contribution.ToString();
        rank_tx4.Text = DogsGameDefines.the_show_text + (index + 1) + DogsGameDefines.the_orders_show_text;

        if (UIMemberRank.instance != null) {
            PlayerPhoto.Clear();
            List<SimpleSprite> PhotoHui = new List<SimpleSprite>();
            PhotoHui.Add(PlayerPhoto);
            LoadPhotoManager.instance.ApplyPhoto(UIMemberRank.instance.PhotoId, info.C_Icon, PhotoHui, 86, 86, info.C_Gender);
        }
    }
}
