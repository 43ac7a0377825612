namespace protocol
{
    public partial class METHODS
	{
        #region Class PtCntUserFriendList

        #region 读类PtCntUserFriendList类型参数的方法

        /// <summary>
        /// 读类PtCntUserFriendList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserFriendList_Read(VirtualWorld.OutStream os, out PtCntUserFriendList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntUserFriendList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserFriendInfo v1;
                PtCntUserFriendInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntUserAttentToList

        #region 写类PtCntUserAttentToList类型参数的方法
        /// <summary>
        /// 写类PtCntUserAttentToList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserAttentToList_Write(VirtualWorld.InStream ins, PtCntUserAttentToList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserAttentToInfo v1 in v)
            {
                PtCntUserAttentToInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntUserAttentToList类型参数的方法

        /// <summary>
        /// 读类PtCntUserAttentToList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserAttentToList_Read(VirtualWorld.OutStream os, out PtCntUserAttentToList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntUserAttentToList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserAttentToInfo v1;
                PtCntUserAttentToInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntUserFansList

        #region 写类PtCntUserFansList类型参数的方法
        /// <summary>
        /// 写类PtCntUserFansList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserFansList_Write(VirtualWorld.InStream ins, PtCntUserFansList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserFansInfo v1 in v)
            {
                PtCntUserFansInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntUserFansList类型参数的方法

        /// <summary>
        /// 读类PtCntUserFansList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserFansList_Read(VirtualWorld.OutStream os, out PtCntUserFansList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntUserFansList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserFansInfo v1;
                PtCntUserFansInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntUserMessageList

        #region 写类PtCntUserMessageList类型参数的方法
        /// <summary>
        /// 写类PtCntUserMessageList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserMessageList_Write(VirtualWorld.InStream ins, PtCntUserMessageList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserMessageInfo v1 in v)
            {
                PtCntUserMessageInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntUserMessageList类型参数的方法

        /// <summary>
        /// 读类PtCntUserMessageList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserMessageList_Read(VirtualWorld.OutStream os, out PtCntUserMessageList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntUserMessageList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserMessageInfo v1;
                PtCntUserMessageInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntUserMailAttachList

        #region 写类PtCntUserMailAttachList类型参数的方法
        /// <summary>
        /// 写类PtCntUserMailAttachList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserMailAttachList_Write(VirtualWorld.InStream ins, PtCntUserMailAttachList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserMailAttachInfo v1 in v)
            {
                PtCntUserMailAttachInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntUserMailAttachList类型参数的方法

        /// <summary>
        /// 读类PtCntUserMailAttachList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserMailAttachList_Read(VirtualWorld.OutStream os, out PtCntUserMailAttachList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntUserMailAttachList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserMailAttachInfo v1;
                PtCntUserMailAttachInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntUserMailList

        #region 写类PtCntUserMailList类型参数的方法
        /// <summary>
        /// 写类PtCntUserMailList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserMailList_Write(VirtualWorld.InStream ins, PtCntUserMailList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserMailInfo v1 in v)
            {
                PtCntUserMailInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntUserMailList类型参数的方法

        /// <summary>
        /// 读类PtCntUserMailList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserMailList_Read(VirtualWorld.OutStream os, out PtCntUserMailList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntUserMailList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserMailInfo v1;
                PtCntUserMailInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntMailAttachSendList

        #region 写类PtCntMailAttachSendList类型参数的方法
        /// <summary>
        /// 写类PtCntMailAttachSendList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntMailAttachSendList_Write(VirtualWorld.InStream ins, PtCntMailAttachSendList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntMailAttachSendInfo v1 in v)
            {
                PtCntMailAttachSendInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntMailAttachSendList类型参数的方法

        /// <summary>
        /// 读类PtCntMailAttachSendList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntMailAttachSendList_Read(VirtualWorld.OutStream os, out PtCntMailAttachSendList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntMailAttachSendList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntMailAttachSendInfo v1;
                PtCntMailAttachSendInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntUserBroadCommentList

        #region 写类PtCntUserBroadCommentList类型参数的方法
        /// <summary>
        /// 写类PtCntUserBroadCommentList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserBroadCommentList_Write(VirtualWorld.InStream ins, PtCntUserBroadCommentList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserBroadCommentInfo v1 in v)
            {
                PtCntUserBroadCommentInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntUserBroadCommentList类型参数的方法

        /// <summary>
        /// 读类PtCntUserBroadCommentList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserBroadCommentList_Read(VirtualWorld.OutStream os, out PtCntUserBroadCommentList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntUserBroadCommentList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserBroadCommentInfo v1;
                PtCntUserBroadCommentInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntUserBroadList

        #region 写类PtCntUserBroadList类型参数的方法
        /// <summary>
        /// 写类PtCntUserBroadList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserBroadList_Write(VirtualWorld.InStream ins, PtCntUserBroadList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserBroadInfo v1 in v)
            {
                PtCntUserBroadInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntUserBroadList类型参数的方法

        /// <summary>
        /// 读类PtCntUserBroadList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserBroadList_Read(VirtualWorld.OutStream os, out PtCntUserBroadList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntUserBroadList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserBroadInfo v1;
                PtCntUserBroadInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtSearchedUserList

        #region 写类PtSearchedUserList类型参数的方法
        /// <summary>
        /// 写类PtSearchedUserList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtSearchedUserList_Write(VirtualWorld.InStream ins, PtSearchedUserList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtSearchedUserInfo v1 in v)
            {
                PtSearchedUserInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtSearchedUserList类型参数的方法

        /// <summary>
        /// 读类PtSearchedUserList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtSearchedUserList_Read(VirtualWorld.OutStream os, out PtSearchedUserList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtSearchedUserList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtSearchedUserInfo v1;
                PtSearchedUserInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtOnlineUserList

        #region 写类PtOnlineUserList类型参数的方法
        /// <summary>
        /// 写类PtOnlineUserList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtOnlineUserList_Write(VirtualWorld.InStream ins, PtOnlineUserList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtOnlineUserInfo v1 in v)
            {
                PtOnlineUserInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtOnlineUserList类型参数的方法

        /// <summary>
        /// 读类PtOnlineUserList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtOnlineUserList_Read(VirtualWorld.OutStream os, out PtOnlineUserList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtOnlineUserList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtOnlineUserInfo v1;
                PtOnlineUserInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtVisitUserList

        #region 写类PtVisitUserList类型参数的方法
        /// <summary>
        /// 写类PtVisitUserList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtVisitUserList_Write(VirtualWorld.InStream ins, PtVisitUserList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtVisitUserInfo v1 in v)
            {
                PtVisitUserInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtVisitUserList类型参数的方法

        /// <summary>
        /// 读类PtVisitUserList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtVisitUserList_Read(VirtualWorld.OutStream os, out PtVisitUserList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtVisitUserList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtVisitUserInfo v1;
                PtVisitUserInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtGameRankList

        #region 写类PtGameRankList类型参数的方法
        /// <summary>
        /// 写类PtGameRankList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGameRankList_Write(VirtualWorld.InStream ins, PtGameRankList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGameRankInfo v1 in v)
            {
                PtGameRankInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtGameRankList类型参数的方法

        /// <summary>
        /// 读类PtGameRankList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGameRankList_Read(VirtualWorld.OutStream os, out PtGameRankList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtGameRankList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGameRankInfo v1;
                PtGameRankInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtUserRankList

        #region 写类PtUserRankList类型参数的方法
        /// <summary>
        /// 写类PtUserRankList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtUserRankList_Write(VirtualWorld.InStream ins, PtUserRankList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtUserRankInfo v1 in v)
            {
                PtUserRankInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtUserRankList类型参数的方法

        /// <summary>
        /// 读类PtUserRankList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtUserRankList_Read(VirtualWorld.OutStream os, out PtUserRankList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtUserRankList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtUserRankInfo v1;
                PtUserRankInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtStreetFightRankList

        #region 写类PtStreetFightRankList类型参数的方法
        /// <summary>
        /// 写类PtStreetFightRankList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtStreetFightRankList_Write(VirtualWorld.InStream ins, PtStreetFightRankList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtStreetFightRankInfo v1 in v)
            {
                PtStreetFightRankInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtStreetFightRankList类型参数的方法

        /// <summary>
        /// 读类PtStreetFightRankList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtStreetFightRankList_Read(VirtualWorld.OutStream os, out PtStreetFightRankList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtStreetFightRankList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtStreetFightRankInfo v1;
                PtStreetFightRankInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtDogPropChangeList

        #region 写类PtDogPropChangeList类型参数的方法
        /// <summary>
        /// 写类PtDogPropChangeList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtDogPropChangeList_Write(VirtualWorld.InStream ins, PtDogPropChangeList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtDogPropChangeInfo v1 in v)
            {
                PtDogPropChangeInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtDogPropChangeList类型参数的方法

        /// <summary>
        /// 读类PtDogPropChangeList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtDogPropChangeList_Read(VirtualWorld.OutStream os, out PtDogPropChangeList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtDogPropChangeList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtDogPropChangeInfo v1;
                PtDogPropChangeInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtRolePropChangeList

        #region 写类PtRolePropChangeList类型参数的方法
        /// <summary>
        /// 写类PtRolePropChangeList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtRolePropChangeList_Write(VirtualWorld.InStream ins, PtRolePropChangeList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtRolePropChangeInfo v1 in v)
            {
                PtRolePropChangeInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtRolePropChangeList类型参数的方法

        /// <summary>
        /// 读类PtRolePropChangeList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtRolePropChangeList_Read(VirtualWorld.OutStream os, out PtRolePropChangeList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtRolePropChangeList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtRolePropChangeInfo v1;
                PtRolePropChangeInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtRoomSetChangeList

        #region 写类PtRoomSetChangeList类型参数的方法
        /// <summary>
        /// 写类PtRoomSetChangeList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtRoomSetChangeList_Write(VirtualWorld.InStream ins, PtRoomSetChangeList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtRoomSetChangeInfo v1 in v)
            {
                PtRoomSetChangeInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtRoomSetChangeList类型参数的方法

        /// <summary>
        /// 读类PtRoomSetChangeList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtRoomSetChangeList_Read(VirtualWorld.OutStream os, out PtRoomSetChangeList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtRoomSetChangeList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtRoomSetChangeInfo v1;
                PtRoomSetChangeInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntStreetLodgerList

        #region 写类PtCntStreetLodgerList类型参数的方法
        /// <summary>
        /// 写类PtCntStreetLodgerList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntStreetLodgerList_Write(VirtualWorld.InStream ins, PtCntStreetLodgerList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntStreetLodgerInfo v1 in v)
            {
                PtCntStreetLodgerInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntStreetLodgerList类型参数的方法

        /// <summary>
        /// 读类PtCntStreetLodgerList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntStreetLodgerList_Read(VirtualWorld.OutStream os, out PtCntStreetLodgerList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntStreetLodgerList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntStreetLodgerInfo v1;
                PtCntStreetLodgerInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntStreetDogList

        #region 写类PtCntStreetDogList类型参数的方法
        /// <summary>
        /// 写类PtCntStreetDogList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntStreetDogList_Write(VirtualWorld.InStream ins, PtCntStreetDogList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntStreetDogInfo v1 in v)
            {
                PtCntStreetDogInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntStreetDogList类型参数的方法

        /// <summary>
        /// 读类PtCntStreetDogList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntStreetDogList_Read(VirtualWorld.OutStream os, out PtCntStreetDogList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntStreetDogList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntStreetDogInfo v1;
                PtCntStreetDogInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntStreetEventList

        #region 写类PtCntStreetEventList类型参数的方法
        /// <summary>
        /// 写类PtCntStreetEventList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntStreetEventList_Write(VirtualWorld.InStream ins, PtCntStreetEventList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntStreetEventInfo v1 in v)
            {
                PtCntStreetEventInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntStreetEventList类型参数的方法

        /// <summary>
        /// 读类PtCntStreetEventList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntStreetEventList_Read(VirtualWorld.OutStream os, out PtCntStreetEventList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntStreetEventList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntStreetEventInfo v1;
                PtCntStreetEventInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntLbsPosUserList

        #region 写类PtCntLbsPosUserList类型参数的方法
        /// <summary>
        /// 写类PtCntLbsPosUserList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntLbsPosUserList_Write(VirtualWorld.InStream ins, PtCntLbsPosUserList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntLbsPosUserInfo v1 in v)
            {
                PtCntLbsPosUserInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntLbsPosUserList类型参数的方法

        /// <summary>
        /// 读类PtCntLbsPosUserList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntLbsPosUserList_Read(VirtualWorld.OutStream os, out PtCntLbsPosUserList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntLbsPosUserList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntLbsPosUserInfo v1;
                PtCntLbsPosUserInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntLbsAddrExploreList

        #region 写类PtCntLbsAddrExploreList类型参数的方法
        /// <summary>
        /// 写类PtCntLbsAddrExploreList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntLbsAddrExploreList_Write(VirtualWorld.InStream ins, PtCntLbsAddrExploreList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntLbsAddrExploreInfo v1 in v)
            {
                PtCntLbsAddrExploreInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntLbsAddrExploreList类型参数的方法

        /// <summary>
        /// 读类PtCntLbsAddrExploreList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntLbsAddrExploreList_Read(VirtualWorld.OutStream os, out PtCntLbsAddrExploreList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntLbsAddrExploreList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntLbsAddrExploreInfo v1;
                PtCntLbsAddrExploreInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntActivityList

        #region 写类PtCntActivityList类型参数的方法
        /// <summary>
        /// 写类PtCntActivityList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntActivityList_Write(VirtualWorld.InStream ins, PtCntActivityList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntActivityInfo v1 in v)
            {
                PtCntActivityInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCntActivityList类型参数的方法

        /// <summary>
        /// 读类PtCntActivityList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntActivityList_Read(VirtualWorld.OutStream os, out PtCntActivityList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCntActivityList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntActivityInfo v1;
                PtCntActivityInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtActiveCardList

        #region 写类PtActiveCardList类型参数的方法
        /// <summary>
        /// 写类PtActiveCardList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtActiveCardList_Write(VirtualWorld.InStream ins, PtActiveCardList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtActiveCardInfo v1 in v)
            {
                PtActiveCardInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtActiveCardList类型参数的方法

        /// <summary>
        /// 读类PtActiveCardList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtActiveCardList_Read(VirtualWorld.OutStream os, out PtActiveCardList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtActiveCardList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtActiveCardInfo v1;
                PtActiveCardInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtPushNotifyList

        #region 写类PtPushNotifyList类型参数的方法
        /// <summary>
        /// 写类PtPushNotifyList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtPushNotifyList_Write(VirtualWorld.InStream ins, PtPushNotifyList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtPushNotifyInfo v1 in v)
            {
                PtPushNotifyInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtPushNotifyList类型参数的方法

        /// <summary>
        /// 读类PtPushNotifyList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtPushNotifyList_Read(VirtualWorld.OutStream os, out PtPushNotifyList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtPushNotifyList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtPushNotifyInfo v1;
                PtPushNotifyInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCashLogList

        #region 写类PtCashLogList类型参数的方法
        /// <summary>
        /// 写类PtCashLogList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCashLogList_Write(VirtualWorld.InStream ins, PtCashLogList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCashLogInfo v1 in v)
            {
                PtCashLogInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtCashLogList类型参数的方法

        /// <summary>
        /// 读类PtCashLogList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCashLogList_Read(VirtualWorld.OutStream os, out PtCashLogList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtCashLogList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCashLogInfo v1;
                PtCashLogInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtFreshCowryLogList

        #region 写类PtFreshCowryLogList类型参数的方法
        /// <summary>
        /// 写类PtFreshCowryLogList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtFreshCowryLogList_Write(VirtualWorld.InStream ins, PtFreshCowryLogList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtFreshCowryLogInfo v1 in v)
            {
                PtFreshCowryLogInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtFreshCowryLogList类型参数的方法

        /// <summary>
        /// 读类PtFreshCowryLogList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtFreshCowryLogList_Read(VirtualWorld.OutStream os, out PtFreshCowryLogList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtFreshCowryLogList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtFreshCowryLogInfo v1;
                PtFreshCowryLogInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtExposeLogList

        #region 写类PtExposeLogList类型参数的方法
        /// <summary>
        /// 写类PtExposeLogList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtExposeLogList_Write(VirtualWorld.InStream ins, PtExposeLogList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtExposeLogInfo v1 in v)
            {
                PtExposeLogInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtExposeLogList类型参数的方法

        /// <summary>
        /// 读类PtExposeLogList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtExposeLogList_Read(VirtualWorld.OutStream os, out PtExposeLogList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtExposeLogList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtExposeLogInfo v1;
                PtExposeLogInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtGmUserDogEquipList

        #region 写类PtGmUserDogEquipList类型参数的方法
        /// <summary>
        /// 写类PtGmUserDogEquipList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserDogEquipList_Write(VirtualWorld.InStream ins, PtGmUserDogEquipList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserDogEquipInfo v1 in v)
            {
                PtGmUserDogEquipInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtGmUserDogEquipList类型参数的方法

        /// <summary>
        /// 读类PtGmUserDogEquipList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserDogEquipList_Read(VirtualWorld.OutStream os, out PtGmUserDogEquipList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtGmUserDogEquipList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserDogEquipInfo v1;
                PtGmUserDogEquipInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtGmUserDogPatternList

        #region 写类PtGmUserDogPatternList类型参数的方法
        /// <summary>
        /// 写类PtGmUserDogPatternList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserDogPatternList_Write(VirtualWorld.InStream ins, PtGmUserDogPatternList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserDogPatternInfo v1 in v)
            {
                PtGmUserDogPatternInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtGmUserDogPatternList类型参数的方法

        /// <summary>
        /// 读类PtGmUserDogPatternList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserDogPatternList_Read(VirtualWorld.OutStream os, out PtGmUserDogPatternList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtGmUserDogPatternList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserDogPatternInfo v1;
                PtGmUserDogPatternInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtGmUserDogMotionList

        #region 写类PtGmUserDogMotionList类型参数的方法
        /// <summary>
        /// 写类PtGmUserDogMotionList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserDogMotionList_Write(VirtualWorld.InStream ins, PtGmUserDogMotionList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserDogMotionInfo v1 in v)
            {
                PtGmUserDogMotionInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtGmUserDogMotionList类型参数的方法

        /// <summary>
        /// 读类PtGmUserDogMotionList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserDogMotionList_Read(VirtualWorld.OutStream os, out PtGmUserDogMotionList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtGmUserDogMotionList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserDogMotionInfo v1;
                PtGmUserDogMotionInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtGmUserDogList

        #region 写类PtGmUserDogList类型参数的方法
        /// <summary>
        /// 写类PtGmUserDogList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserDogList_Write(VirtualWorld.InStream ins, PtGmUserDogList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserDogInfo v1 in v)
            {
                PtGmUserDogInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtGmUserDogList类型参数的方法

        /// <summary>
        /// 读类PtGmUserDogList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserDogList_Read(VirtualWorld.OutStream os, out PtGmUserDogList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtGmUserDogList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserDogInfo v1;
                PtGmUserDogInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtGmUserGoodsList

        #region 写类PtGmUserGoodsList类型参数的方法
        /// <summary>
        /// 写类PtGmUserGoodsList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserGoodsList_Write(VirtualWorld.InStream ins, PtGmUserGoodsList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserGoodsInfo v1 in v)
            {
                PtGmUserGoodsInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtGmUserGoodsList类型参数的方法

        /// <summary>
        /// 读类PtGmUserGoodsList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserGoodsList_Read(VirtualWorld.OutStream os, out PtGmUserGoodsList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtGmUserGoodsList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserGoodsInfo v1;
                PtGmUserGoodsInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtGmUserRoomSetList

        #region 写类PtGmUserRoomSetList类型参数的方法
        /// <summary>
        /// 写类PtGmUserRoomSetList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserRoomSetList_Write(VirtualWorld.InStream ins, PtGmUserRoomSetList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserRoomSetInfo v1 in v)
            {
                PtGmUserRoomSetInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtGmUserRoomSetList类型参数的方法

        /// <summary>
        /// 读类PtGmUserRoomSetList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserRoomSetList_Read(VirtualWorld.OutStream os, out PtGmUserRoomSetList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtGmUserRoomSetList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserRoomSetInfo v1;
                PtGmUserRoomSetInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtGmUserRoomList

        #region 写类PtGmUserRoomList类型参数的方法
        /// <summary>
        /// 写类PtGmUserRoomList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserRoomList_Write(VirtualWorld.InStream ins, PtGmUserRoomList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserRoomInfo v1 in v)
            {
                PtGmUserRoomInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtGmUserRoomList类型参数的方法

        /// <summary>
        /// 读类PtGmUserRoomList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserRoomList_Read(VirtualWorld.OutStream os, out PtGmUserRoomList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtGmUserRoomList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserRoomInfo v1;
                PtGmUserRoomInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtGmUserAddBuffList

        #region 写类PtGmUserAddBuffList类型参数的方法
        /// <summary>
        /// 写类PtGmUserAddBuffList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserAddBuffList_Write(VirtualWorld.InStream ins, PtGmUserAddBuffList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserAddBuffInfo v1 in v)
            {
                PtGmUserAddBuffInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtGmUserAddBuffList类型参数的方法

        /// <summary>
        /// 读类PtGmUserAddBuffList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserAddBuffList_Read(VirtualWorld.OutStream os, out PtGmUserAddBuffList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtGmUserAddBuffList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserAddBuffInfo v1;
                PtGmUserAddBuffInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtGmUserTaskCondList

        #region 写类PtGmUserTaskCondList类型参数的方法
        /// <summary>
        /// 写类PtGmUserTaskCondList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserTaskCondList_Write(VirtualWorld.InStream ins, PtGmUserTaskCondList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserTaskCondInfo v1 in v)
            {
                PtGmUserTaskCondInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtGmUserTaskCondList类型参数的方法

        /// <summary>
        /// 读类PtGmUserTaskCondList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserTaskCondList_Read(VirtualWorld.OutStream os, out PtGmUserTaskCondList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtGmUserTaskCondList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserTaskCondInfo v1;
                PtGmUserTaskCondInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtGmUserTaskList

        #region 写类PtGmUserTaskList类型参数的方法
        /// <summary>
        /// 写类PtGmUserTaskList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserTaskList_Write(VirtualWorld.InStream ins, PtGmUserTaskList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserTaskInfo v1 in v)
            {
                PtGmUserTaskInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtGmUserTaskList类型参数的方法

        /// <summary>
        /// 读类PtGmUserTaskList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserTaskList_Read(VirtualWorld.OutStream os, out PtGmUserTaskList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtGmUserTaskList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserTaskInfo v1;
                PtGmUserTaskInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtInviteValueList

        #region 写类PtInviteValueList类型参数的方法
        /// <summary>
        /// 写类PtInviteValueList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtInviteValueList_Write(VirtualWorld.InStream ins, PtInviteValueList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtInviteValueInfo v1 in v)
            {
                PtInviteValueInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtInviteValueList类型参数的方法

        /// <summary>
        /// 读类PtInviteValueList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtInviteValueList_Read(VirtualWorld.OutStream os, out PtInviteValueList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtInviteValueList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtInviteValueInfo v1;
                PtInviteValueInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtLoginValueList

        #region 写类PtLoginValueList类型参数的方法
        /// <summary>
        /// 写类PtLoginValueList类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtLoginValueList_Write(VirtualWorld.InStream ins, PtLoginValueList v)
        {
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtLoginValueInfo v1 in v)
            {
                PtLoginValueInfo_Write(ins, v1);
            }
        }

        #endregion

        #region 读类PtLoginValueList类型参数的方法

        /// <summary>
        /// 读类PtLoginValueList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtLoginValueList_Read(VirtualWorld.OutStream os, out PtLoginValueList v)
        {
            ushort iCount = os.ReadUShort();
            v = new PtLoginValueList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtLoginValueInfo v1;
                PtLoginValueInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region 写枚举EnumUserInfoUpdType类型参数的方法

        /// <summary>
        /// 写枚举EnumUserInfoUpdType类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void EnumUserInfoUpdType_Write(VirtualWorld.InStream ins, EnumUserInfoUpdType v)
        {
            switch (v)
            {
                case EnumUserInfoUpdType.EUIUT_All:
                    ins.WriteInt(0 /* EUIUT_All */);
                    break;
                case EnumUserInfoUpdType.EUIUT_LoginInfo:
                    ins.WriteInt(1 /* EUIUT_LoginInfo */);
                    break;
                case EnumUserInfoUpdType.EUIUT_AccountInfo:
                    ins.WriteInt(2 /* EUIUT_AccountInfo */);
                    break;
                case EnumUserInfoUpdType.EUIUT_OnlineInfo:
                    ins.WriteInt(3 /* EUIUT_OnlineInfo */);
                    break;
                case EnumUserInfoUpdType.EUIUT_State:
                    ins.WriteInt(4 /* EUIUT_State */);
                    break;
                case EnumUserInfoUpdType.EUIUT_GagState:
                    ins.WriteInt(5 /* EUIUT_GagState */);
                    break;
            }
        }
        #endregion

        #region 读枚举EnumUserInfoUpdType类型参数的方法

        /// <summary>
        /// 读枚举EnumUserInfoUpdType类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void EnumUserInfoUpdType_Read(VirtualWorld.OutStream os, out EnumUserInfoUpdType v)
        {
            int code = /* enum read */ os.ReadInt();

            switch (code)
            {
                case 0 /* EUIUT_All */:
                    v = EnumUserInfoUpdType.EUIUT_All;
                    break;
                case 1 /* EUIUT_LoginInfo */:
                    v = EnumUserInfoUpdType.EUIUT_LoginInfo;
                    break;
                case 2 /* EUIUT_AccountInfo */:
                    v = EnumUserInfoUpdType.EUIUT_AccountInfo;
                    break;
                case 3 /* EUIUT_OnlineInfo */:
                    v = EnumUserInfoUpdType.EUIUT_OnlineInfo;
                    break;
                case 4 /* EUIUT_State */:
                    v = EnumUserInfoUpdType.EUIUT_State;
                    break;
                case 5 /* EUIUT_GagState */:
                    v = EnumUserInfoUpdType.EUIUT_GagState;
                    break;
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }

        #endregion

        #region 写枚举EnumUserRoleUpdType类型参数的方法

        /// <summary>
        /// 写枚举EnumUserRoleUpdType类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void EnumUserRoleUpdType_Write(VirtualWorld.InStream ins, EnumUserRoleUpdType v)
        {
            switch (v)
            {
                case EnumUserRoleUpdType.EURUT_All:
                    ins.WriteInt(0 /* EURUT_All */);
                    break;
                case EnumUserRoleUpdType.EURUT_AllIns:
                    ins.WriteInt(1 /* EURUT_AllIns */);
                    break;
                case EnumUserRoleUpdType.EURUT_RoleBase:
                    ins.WriteInt(2 /* EURUT_RoleBase */);
                    break;
                case EnumUserRoleUpdType.EURUT_Money:
                    ins.WriteInt(3 /* EURUT_Money */);
                    break;
                case EnumUserRoleUpdType.EURUT_LevelInfo:
                    ins.WriteInt(4 /* EURUT_LevelInfo */);
                    break;
                case EnumUserRoleUpdType.EURUT_ActionInfo:
                    ins.WriteInt(5 /* EURUT_ActionInfo */);
                    break;
                case EnumUserRoleUpdType.EURUT_HouseInfo:
                    ins.WriteInt(6 /* EURUT_HouseInfo */);
                    break;
                case EnumUserRoleUpdType.EURUT_UnlockInfo:
                    ins.WriteInt(7 /* EURUT_UnlockInfo */);
                    break;
                case EnumUserRoleUpdType.EURUT_GuildInfo:
                    ins.WriteInt(8 /* EURUT_GuildInfo */);
                    break;
                case EnumUserRoleUpdType.EURUT_StaticNum:
                    ins.WriteInt(9 /* EURUT_StaticNum */);
                    break;
                case EnumUserRoleUpdType.EURUT_ActState:
                    ins.WriteInt(10 /* EURUT_ActState */);
                    break;
            }
        }

        #endregion

        #region 读枚举EnumUserRoleUpdType类型参数的方法

        /// <summary>
        /// 读枚举EnumUserRoleUpdType类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void EnumUserRoleUpdType_Read(VirtualWorld.OutStream os, out EnumUserRoleUpdType v)
        {
            int code = /* enum read */ os.ReadInt();

            switch (code)
            {
                case 0 /* EURUT_All */:
                    v = EnumUserRoleUpdType.EURUT_All;
                    break;
                case 1 /* EURUT_AllIns */:
                    v = EnumUserRoleUpdType.EURUT_AllIns;
                    break;
                case 2 /* EURUT_RoleBase */:
                    v = EnumUserRoleUpdType.EURUT_RoleBase;
                    break;
                case 3 /* EURUT_Money */:
                    v = EnumUserRoleUpdType.EURUT_Money;
                    break;
                case 4 /* EURUT_LevelInfo */:
                    v = EnumUserRoleUpdType.EURUT_LevelInfo;
                    break;
                case 5 /* EURUT_ActionInfo */:
                    v = EnumUserRoleUpdType.EURUT_ActionInfo;
                    break;
                case 6 /* EURUT_HouseInfo */:
                    v = EnumUserRoleUpdType.EURUT_HouseInfo;
                    break;
                case 7 /* EURUT_UnlockInfo */:
                    v = EnumUserRoleUpdType.EURUT_UnlockInfo;
                    break;
                case 8 /* EURUT_GuildInfo */:
                    v = EnumUserRoleUpdType.EURUT_GuildInfo;
                    break;
                case 9 /* EURUT_StaticNum */:
                    v = EnumUserRoleUpdType.EURUT_StaticNum;
                    break;
                case 10 /* EURUT_ActState */:
                    v = EnumUserRoleUpdType.EURUT_ActState;
                    break;
                default:
                    throw new System.Exception("unknown enumeration member!");
            }
        }

        #endregion

        #region 写枚举EnumUserDogUpdType类型参数的方法

        /// <summary>
        /// 写枚举EnumUserDogUpdType类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void EnumUserDogUpdType_Write(VirtualWorld.InStream ins, EnumUserDogUpdType v)
        {
            switch (v)
            {
                case EnumUserDogUpdType.EUDUT_All:
                    ins.WriteInt(0 /* EUDUT_All */);
                    break;
                case EnumUserDogUpdType.EUDUT_DogBase:
                    ins.WriteInt(1 /* EUDUT_DogBase */);
                    break;
                case EnumUserDogUpdType.EUDUT_StateInfo:
                    ins.WriteInt(2 /* EUDUT_StateInfo */);
                    break;
                case EnumUserDogUpdType.EUDUT_LevelInfo:
                    ins.WriteInt(3 /* EUDUT_LevelInfo */);
                    break;
                case EnumUserDogUpdType.EUDUT_GlobalProp:
                    ins.WriteInt(4 /* EUDUT_GlobalProp */);
                    break;
                case EnumUserDogUpdType.EUDUT_CareProp:
                    ins.WriteInt(5 /* EUDUT_CareProp */);
                    break;
                case EnumUserDogUpdType.EUDUT_GameProp:
                    ins.WriteInt(6 /* EUDUT_GameProp */);
                    break;
                case EnumUserDogUpdType.EUDUT_MatchInteraction:
                    ins.WriteInt(7 /* EUDUT_MatchInteraction */);
                    break;
                case EnumUserDogUpdType.EUDUT_MarryInfo:
                    ins.WriteInt(8 /* EUDUT_MarryInfo */);
                    break;
            }
        }
        #endregion
    }
}
