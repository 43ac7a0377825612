using UnityEngine;
using DataContractPacket;
using DogsGameClient.Packets;
using protocol;

public class UIClanThrophyList : BaseMyShelfList<UITrophyRankItem, PtUserRankInfo> {

}
