/*
 * Shelf list binding UITrophyRankItem rows to PtUserRankInfo entries, adding nothing further.
 */
using UnityEngine;
using protocol;

public class UIClanThrophyList : BaseMyShelfList<UITrophyRankItem, PtUserRankInfo> {

}
