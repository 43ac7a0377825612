/*
 * Fills one trophy ranking row: role name, RankInt, the rank number framed by the two ordinal
 * strings, and the level on a button that opens that user's role info through UIHouse. The medal
 * toggle is fixed to Friend with its input disabled.
 */
using UnityEngine;
using protocol;

public class UITrophyRankItem : BaseMyListDateItem<PtUserRankInfo> {

    public SpriteText rank_tx1;
    public SpriteText rank_tx2;
    public SpriteText rank_tx3;
    public SpriteText rank_tx4;
    public UIStateToggleBtn ranking_icon;
    public UIButton ImageViewInfo;
    public SimpleSprite PlayerPhoto;

    public override void ShowInfo(PtUserRankInfo info) {
        base.ShowInfo(info);
        ranking_icon.controlIsEnabled = false;
        ranking_icon.SetState((int)SortMedalState.Friend);
        rank_tx1.Text = info.RoleName;
        rank_tx2.Color = DogsGameDefines.RANKING_TEST_COLOR;
        // rank_tx2 gets the ranking colour but only a single space as text.
        rank_tx2.Text = " ";
        rank_tx3.Text = info.RankInt.ToString();
        rank_tx4.Text = DogsGameDefines.the_show_text + info.RankNo + DogsGameDefines.the_orders_show_text;
        ImageViewInfo.Text = info.Level.ToString();

        ImageViewInfo.scriptWithMethodToInvoke = UIHouse.instance;
        ImageViewInfo.methodToInvoke = "ViewRoleInfoClick";
        ImageViewInfo.Data = info.UserID;
    }
}
