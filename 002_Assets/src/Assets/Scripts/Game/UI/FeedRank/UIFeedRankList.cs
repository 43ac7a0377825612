/*
 * Shelf list binding UIFeedRankItem rows to PtSpointVieInfo entries, adding nothing further.
 */
using UnityEngine;
using protocol;

public class UIFeedRankList : BaseMyShelfList<UIFeedRankItem, PtSpointVieInfo> {

}
