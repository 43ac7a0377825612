/*
 * Shelf list binding UIClanRankItem rows to MyClanInfo entries, adding nothing further.
 */
using UnityEngine;

public class UIClanRankList : BaseMyShelfList<UIClanRankItem, MyClanInfo> {

}
