/*
 * Renders one row of the flattened occupation list, choosing guild or member labels by IsClan and
 * switching the owning shelf's mood to 0 or 1 to match. Only member rows get the role-info click
 * and a portrait, loaded under UIFeedQuery's photo batch.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIFeedQueryItem : BaseMyListDateItem<FeedQueryShowInfo> {

    public SpriteText clanquerynametext;
    public SpriteText clanquerylevtxt;

    public SpriteText rank_tx1;
    public SpriteText rank_tx2;
    public SpriteText rank_tx3;
    public SpriteText rank_tx4;
    public UIButton ImageViewInfo;
    public SimpleSprite PlayerPhoto;

	public override void ShowInfo(FeedQueryShowInfo info) {
        base.ShowInfo(info);
        // Guild rows read Text1 as the level and Text3 as the name, matching how FeedQueryShowInfo
        // fills them; the view button is moved to (0,0,-1000).
        if (info.IsClan) {
            clanquerylevtxt.Text = info.Text1;
            clanquerynametext.Text = info.Text3;
            rank_tx2.Text = info.Text2;
            rank_tx4.Text = info.Text4;
            ImageViewInfo.transform.localPosition = new Vector3(0, 0, -1000);
            BelongShelf.ChangeMood(0);
        } else {
            rank_tx1.Text = info.Text1;
            rank_tx2.Text = info.Text2;
            // For member rows, Text2 is the empty string and is shown in the ranking colour.
            rank_tx2.Color = DogsGameDefines.RANKING_TEST_COLOR;
            rank_tx3.Text = info.Text3;
            rank_tx4.Text = info.Text4;
            BelongShelf.ChangeMood(1);
        }
        ImageViewInfo.Text = info.Lev.ToString();
        // Skipped when the panel instance cannot be found, leaving the photo and click target as
        // they were.
        if (UIFeedQuery.instance != null && !info.IsClan) {
            ImageViewInfo.scriptWithMethodToInvoke = UIHouse.instance;
            ImageViewInfo.methodToInvoke = "ViewRoleInfoClick";
            ImageViewInfo.Data = info.ID;
            PlayerPhoto.Clear();
            List<SimpleSprite> PhotoHui = new List<SimpleSprite>();
            PhotoHui.Add(PlayerPhoto);
            LoadPhotoManager.instance.ApplyPhoto(UIFeedQuery.instance.PhotoId, info.Icon, PhotoHui, 86, 86, info.Gender);
        }
	}

    public override void OnRefresh() {
        base.OnRefresh();
    }
}
