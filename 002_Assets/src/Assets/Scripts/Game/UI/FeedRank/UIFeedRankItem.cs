/*
 * Fills one guild contribution row with name, contribution and level. The position comes from the
 * row index, not the data, so index 0 shows 1 between the ordinal strings. The medal toggle is
 * fixed to My with input disabled.
 */
using UnityEngine;
using protocol;

public class UIFeedRankItem : BaseMyListDateItem<PtSpointVieInfo> {

    public SpriteText rank_tx1;
    public SpriteText rank_tx2;
    public SpriteText rank_tx3;
    public SpriteText rank_tx4;
    public UIStateToggleBtn ranking_icon;
    public UIButton ImageViewInfo;

    public override void ShowInfo(PtSpointVieInfo info) {
        base.ShowInfo(info);
        ranking_icon.controlIsEnabled = false;
        ranking_icon.SetState((int)SortMedalState.My);
        rank_tx1.Text = info.C_GuildName;
        rank_tx2.Color = DogsGameDefines.RANKING_TEST_COLOR;
        rank_tx3.Text = info.Contribution.ToString();
        rank_tx4.Text = DogsGameDefines.the_show_text + (index + 1) + DogsGameDefines.the_orders_show_text;
        ImageViewInfo.Text = info.C_GuildLevel.ToString();
    }
}
