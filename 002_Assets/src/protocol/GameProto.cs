using VirtualWorld;
using System.Collections;

namespace protocol {
    /// <summary>
	/// Class PtLuckyDrawItemList.
	/// </summary>
	public class PtLuckyDrawItemList : ArrayList {}

    /// <summary>
	/// Class PtActivityList.
	/// </summary>
	public class PtActivityList : ArrayList {}

    /// <summary>
	/// Class PtAdScoreList.
	/// </summary>
	public class PtAdScoreList : ArrayList {}

    /// <summary>
	/// Class PtCntGoodsMallList.
	/// </summary>
	public class PtCntGoodsMallList : ArrayList {}

    /// <summary>
	/// Class PtCntDogMallList.
	/// </summary>
	public class PtCntDogMallList : ArrayList {}

    /// <summary>
	/// Class PtCntPatternMallList.
	/// </summary>
	public class PtCntPatternMallList : ArrayList {}

    /// <summary>
	/// Class PtGuildMemberList.
	/// </summary>
	public class PtGuildMemberList : ArrayList {}

    /// <summary>
	/// Class PtGuildList.
	/// </summary>
	public class PtGuildList : ArrayList {}

    /// <summary>
	/// Class PtGuildJoinApplyList.
	/// </summary>
	public class PtGuildJoinApplyList : ArrayList {}

    /// <summary>
	/// Class PtSpointOccupyGuildMemberList.
	/// </summary>
	public class PtSpointOccupyGuildMemberList : ArrayList {}

    /// <summary>
	/// Class PtSpointOccupyGuildList.
	/// </summary>
	public class PtSpointOccupyGuildList : ArrayList {}

    /// <summary>
	/// Class PtSpointOccupyList.
	/// </summary>
	public class PtSpointOccupyList : ArrayList {}

    /// <summary>
	/// Class PtSpointVieList.
	/// </summary>
	public class PtSpointVieList : ArrayList {}

    /// <summary>
	/// Class PtSpointContributeList.
	/// </summary>
	public class PtSpointContributeList : ArrayList {}

    /// <summary>
	/// Class PtCntUserDogEquipList.
	/// </summary>
	public class PtCntUserDogEquipList : ArrayList {}

    /// <summary>
	/// Class PtCntUserDogPatternList.
	/// </summary>
	public class PtCntUserDogPatternList : ArrayList {}

    /// <summary>
	/// Class PtCntUserDogMotionList.
	/// </summary>
	public class PtCntUserDogMotionList : ArrayList {}

    /// <summary>
	/// Class PtCntUserDogList.
	/// </summary>
	public class PtCntUserDogList : ArrayList {}

    /// <summary>
	/// Class PtCntUserGoodsList.
	/// </summary>
	public class PtCntUserGoodsList : ArrayList {}

    /// <summary>
	/// Class PtCntUserRoomSetList.
	/// </summary>
	public class PtCntUserRoomSetList : ArrayList {}

    /// <summary>
	/// Class PtCntUserRoomList.
	/// </summary>
	public class PtCntUserRoomList : ArrayList {}

    /// <summary>
	/// Class PtCntUserAddBuffList.
	/// </summary>
	public class PtCntUserAddBuffList : ArrayList {}

    /// <summary>
	/// Class PtCntUserTaskCondList.
	/// </summary>
	public class PtCntUserTaskCondList : ArrayList {}

    /// <summary>
	/// Class PtCntUserTaskList.
	/// </summary>
	public class PtCntUserTaskList : ArrayList {}

    /// <summary>
	/// Class PtCntUserGatherList.
	/// </summary>
	public class PtCntUserGatherList : ArrayList {}

    /// <summary>
	/// Class PtCntUserVisitedLogList.
	/// </summary>
	public class PtCntUserVisitedLogList : ArrayList {}

    /// <summary>
	/// Class PtCntUserGameLogList.
	/// </summary>
	public class PtCntUserGameLogList : ArrayList {}

    /// <summary>
	/// Class PtCntUserFriendList.
	/// </summary>
	public class PtCntUserFriendList : ArrayList {}

    /// <summary>
	/// Class PtCntUserAttentToList.
	/// </summary>
	public class PtCntUserAttentToList : ArrayList {}

    /// <summary>
	/// Class PtCntUserFansList.
	/// </summary>
	public class PtCntUserFansList : ArrayList {}

    /// <summary>
	/// Class PtCntUserMessageList.
	/// </summary>
	public class PtCntUserMessageList : ArrayList {}

    /// <summary>
	/// Class PtCntUserMailAttachList.
	/// </summary>
	public class PtCntUserMailAttachList : ArrayList {}

    /// <summary>
	/// Class PtCntUserMailList.
	/// </summary>
	public class PtCntUserMailList : ArrayList {}

    /// <summary>
	/// Class PtCntMailAttachSendList.
	/// </summary>
	public class PtCntMailAttachSendList : ArrayList {}

    /// <summary>
	/// Class PtCntUserBroadCommentList.
	/// </summary>
	public class PtCntUserBroadCommentList : ArrayList {}

    /// <summary>
	/// Class PtCntUserBroadList.
	/// </summary>
	public class PtCntUserBroadList : ArrayList {}

    /// <summary>
	/// Class PtSearchedUserList.
	/// </summary>
	public class PtSearchedUserList : ArrayList {}

    /// <summary>
	/// Class PtOnlineUserList.
	/// </summary>
	public class PtOnlineUserList : ArrayList {}

    /// <summary>
	/// Class PtVisitUserList.
	/// </summary>
	public class PtVisitUserList : ArrayList {}

    /// <summary>
	/// Class PtGameRankList.
	/// </summary>
	public class PtGameRankList : ArrayList {}

    /// <summary>
	/// Class PtUserRankList.
	/// </summary>
	public class PtUserRankList : ArrayList {}

    /// <summary>
	/// Class PtStreetFightRankList.
	/// </summary>
	public class PtStreetFightRankList : ArrayList {}

    /// <summary>
	/// Class PtDogPropChangeList.
	/// </summary>
	public class PtDogPropChangeList : ArrayList {}

    /// <summary>
	/// Class PtRolePropChangeList.
	/// </summary>
	public class PtRolePropChangeList : ArrayList {}

    /// <summary>
	/// Class PtRoomSetChangeList.
	/// </summary>
	public class PtRoomSetChangeList : ArrayList {}

    /// <summary>
	/// Class PtCntStreetLodgerList.
	/// </summary>
	public class PtCntStreetLodgerList : ArrayList {}

    /// <summary>
	/// Class PtCntStreetDogList.
	/// </summary>
	public class PtCntStreetDogList : ArrayList {}

    /// <summary>
	/// Class PtCntStreetEventList.
	/// </summary>
	public class PtCntStreetEventList : ArrayList {}

    /// <summary>
	/// Class PtCntLbsPosUserList.
	/// </summary>
	public class PtCntLbsPosUserList : ArrayList {}

    /// <summary>
	/// Class PtCntLbsAddrExploreList.
	/// </summary>
	public class PtCntLbsAddrExploreList : ArrayList {}

    /// <summary>
	/// Class PtCntActivityList.
	/// </summary>
	public class PtCntActivityList : ArrayList {}

    /// <summary>
	/// Class PtActiveCardList.
	/// </summary>
	public class PtActiveCardList : ArrayList {}

    /// <summary>
	/// Class PtPushNotifyList.
	/// </summary>
	public class PtPushNotifyList : ArrayList {}

    /// <summary>
	/// Class PtCashLogList.
	/// </summary>
	public class PtCashLogList : ArrayList {}

    /// <summary>
	/// Class PtFreshCowryLogList.
	/// </summary>
	public class PtFreshCowryLogList : ArrayList {}

    /// <summary>
    /// Class PtExposeLogList.
    /// </summary>
    public class PtExposeLogList : ArrayList { }
	/// <summary>
	/// Class PtGmUserDogEquipList.
	/// </summary>
	public class PtGmUserDogEquipList : ArrayList {}

    /// <summary>
	/// Class PtGmUserDogPatternList.
	/// </summary>
	public class PtGmUserDogPatternList : ArrayList {}

    /// <summary>
	/// Class PtGmUserDogMotionList.
	/// </summary>
	public class PtGmUserDogMotionList : ArrayList {}

    /// <summary>
	/// Class PtGmUserDogList.
	/// </summary>
	public class PtGmUserDogList : ArrayList {}

    /// <summary>
	/// Class PtGmUserGoodsList.
	/// </summary>
	public class PtGmUserGoodsList : ArrayList {}

    /// <summary>
	/// Class PtGmUserRoomSetList.
	/// </summary>
	public class PtGmUserRoomSetList : ArrayList {}

    /// <summary>
	/// Class PtGmUserRoomList.
	/// </summary>
	public class PtGmUserRoomList : ArrayList {}

    /// <summary>
	/// Class PtGmUserAddBuffList.
	/// </summary>
	public class PtGmUserAddBuffList : ArrayList {}

    /// <summary>
	/// Class PtGmUserTaskCondList.
	/// </summary>
	public class PtGmUserTaskCondList : ArrayList {}

    /// <summary>
	/// Class PtGmUserTaskList.
	/// </summary>
	public class PtGmUserTaskList : ArrayList {}

    /// <summary>
	/// Class PtInviteValueList.
	/// </summary>
	public class PtInviteValueList : ArrayList {}

    /// <summary>
	/// Class PtLoginValueList.
	/// </summary>
	public class PtLoginValueList : ArrayList {}

    /// <summary>
	/// Class PtUserDogEquipList.
	/// </summary>
	public class PtUserDogEquipList : ArrayList {}

    /// <summary>
	/// Class PtUserDogPatternList.
	/// </summary>
	public class PtUserDogPatternList : ArrayList {}

    /// <summary>
	/// Class PtUserDogMotionList.
	/// </summary>
	public class PtUserDogMotionList : ArrayList {}

    /// <summary>
	/// Class PtUserDogList.
	/// </summary>
	public class PtUserDogList : ArrayList {}

    /// <summary>
	/// Class PtUserGoodsList.
	/// </summary>
	public class PtUserGoodsList : ArrayList {}

    /// <summary>
	/// Class PtUserRoomSetList.
	/// </summary>
	public class PtUserRoomSetList : ArrayList {}

    /// <summary>
	/// Class PtUserRoomList.
	/// </summary>
	public class PtUserRoomList : ArrayList {}

    /// <summary>
	/// Class PtUserAddBuffList.
	/// </summary>
	public class PtUserAddBuffList : ArrayList {}

    /// <summary>
	/// Class PtUserOperActList.
	/// </summary>
	public class PtUserOperActList : ArrayList {}

    /// <summary>
	/// Class PtUserTaskCondList.
	/// </summary>
	public class PtUserTaskCondList : ArrayList {}

    /// <summary>
	/// Class PtUserTaskList.
	/// </summary>
	public class PtUserTaskList : ArrayList {}

    /// <summary>
	/// Class PtUserGatherList.
	/// </summary>
	public class PtUserGatherList : ArrayList {}

    /// <summary>
	/// Class PtUserGameScoreList.
	/// </summary>
	public class PtUserGameScoreList : ArrayList {}

    /// <summary>
	/// Class PtUserStreetFightList.
	/// </summary>
	public class PtUserStreetFightList : ArrayList {}

    /// <summary>
	/// Class PtUserVisitedLogList.
	/// </summary>
	public class PtUserVisitedLogList : ArrayList {}

    /// <summary>
	/// Class PtUserGameLogList.
	/// </summary>
	public class PtUserGameLogList : ArrayList {}

    /// <summary>
	/// Class PtUserFriendList.
	/// </summary>
	public class PtUserFriendList : ArrayList {}

    /// <summary>
	/// Class PtUserAttentToList.
	/// </summary>
	public class PtUserAttentToList : ArrayList {}

    /// <summary>
	/// Class PtUserFansList.
	/// </summary>
	public class PtUserFansList : ArrayList {}

    /// <summary>
	/// Class PtUserMessageList.
	/// </summary>
	public class PtUserMessageList : ArrayList {}

    /// <summary>
	/// Class PtUserMailList.
	/// </summary>
	public class PtUserMailList : ArrayList {}

    /// <summary>
	/// Class PtUserBroadCommentList.
	/// </summary>
	public class PtUserBroadCommentList : ArrayList {}

    /// <summary>
	/// Class PtUserBroadList.
	/// </summary>
	public class PtUserBroadList : ArrayList {}

	/// <summary>
	/// Class PtUserBabyDogList.
	/// </summary>
	public class PtUserBabyDogList : ArrayList {}
}	// namespace
