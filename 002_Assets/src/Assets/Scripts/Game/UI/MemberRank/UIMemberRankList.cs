/*
 * Shelf list binding UIMemberRankItem rows to PtSpointContributeInfo entries, adding nothing
 * further.
 */
using UnityEngine;
using protocol;

public class UIMemberRankList : BaseMyShelfList<UIMemberRankItem, PtSpointContributeInfo> {

}
