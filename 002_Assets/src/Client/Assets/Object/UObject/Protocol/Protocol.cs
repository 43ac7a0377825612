/*
 * Converts the client's protocol payloads to and from the VirtualWorld stream types. The
 * converters are static helpers on the partial METHODS class: readers take an OutStream as their
 * source and writers take an InStream as their sink. Each list writer puts a ushort element count
 * first and then each element through its per-item helper. Each list reader reads that count,
 * creates an empty list and appends that many items. Per-item helpers move fields one at a time in
 * a fixed order and hand nested lists and enum fields to their own helpers, so a reader must
 * consume exactly the fields its writer produced, in the same order and with the same read/write
 * call per field. The only shared state is the stream position, which every call advances.
 */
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
            // The list starts with its element count, read as a ushort, so a friend list in this
            // format holds 0 to 65,535 entries. The count has to come first because the entries
            // carry no length or terminator of their own. It is the only thing that tells the loop
            // where this list ends and where the next field of the enclosing message begins.
            ushort iCount = os.ReadUShort();
            // A new list is created on every call, even when the count is 0, so the caller gets an
            // empty list when no entries were sent.
            v = new PtCntUserFriendList();
            
            // The loop index has the same ushort type as the count. Because iCount is at most
            // 65,535, i stops at iCount - 1 and never has to wrap. With iCount = 3 the body runs
            // for i = 0, 1 and 2 and consumes three records in a row.
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserFriendInfo v1;
                // PtCntUserFriendInfo_Read takes one whole 23-field record off the stream, and the
                // next pass starts right after it. The records can therefore only be decoded in
                // sequence, never skipped or reached by index.
                PtCntUserFriendInfo_Read(os, out v1);
                // Appending keeps wire order, so list index i holds the i-th record that was sent.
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
            // The count goes first as a ushort so that PtCntUserAttentToList_Read knows how many
            // records follow. In the default unchecked context the cast keeps only the low 16
            // bits: 65,536 items would be announced as 0 and 65,537 as 1, while the loop below
            // still writes every item. The format therefore only round-trips lists of at most
            // 65,535 entries.
            ins.WriteUShort((ushort)(v.Count));
            // Items are written in the list's enumeration order with nothing between them. For
            // example, two items lay out as [count 2][item 0 fields][item 1 fields].
            foreach (PtCntUserAttentToInfo v1 in v)
            {
                // PtCntUserAttentToInfo_Write appends the 14 fields of one entry. It must stay
                // field-for-field in step with PtCntUserAttentToInfo_Read; otherwise the reader
                // misparses everything after the first mismatch.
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
            // Reads the ushort prefix written by PtCntUserAttentToList_Write. A prefix of 0 yields
            // an empty list and leaves the stream positioned right after the count.
            ushort iCount = os.ReadUShort();
            v = new PtCntUserAttentToList();
            
            // Runs once per announced entry. Nothing here checks how much data remains, so the
            // loop relies entirely on the count.
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserAttentToInfo v1;
                // Each pass decodes one 14-field entry; the entries keep the order they had on the
                // sending side.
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
            // Uses the same count-then-items layout as the other list writers: a ushort count
            // followed by each PtCntUserFansInfo back to back. Keep the list at or below 65,535
            // entries, because a larger count wraps in the cast while every entry is still
            // written.
            ins.WriteUShort((ushort)(v.Count));
            // The foreach walks the list once, so the number of entries written equals v.Count.
            // That matches the prefix as long as the count fits in a ushort.
            foreach (PtCntUserFansInfo v1 in v)
            {
                // Each fan entry is 13 fields, written by PtCntUserFansInfo_Write in the order its
                // reader expects.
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
            // Example: a prefix of 2 followed by two fan records produces a list of two
            // PtCntUserFansInfo objects in the same order. Anything after the second record is
            // left in the stream for the caller to read.
            ushort iCount = os.ReadUShort();
            v = new PtCntUserFansList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserFansInfo v1;
                // Each pass hands the stream to PtCntUserFansInfo_Read, which advances it by
                // exactly one fan record.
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
            // The message count is cast to ushort before it is written. The reader builds its loop
            // from this value alone, so it must equal the number of PtCntUserMessageInfo records
            // that follow.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserMessageInfo v1 in v)
            {
                // Writes one message record: an id, the sender's details, the content, the send
                // time and two flags. The record has no length prefix of its own.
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
            // Reads the message count. A count of 0 is valid and returns an empty list without
            // reading anything more from the stream.
            ushort iCount = os.ReadUShort();
            v = new PtCntUserMessageList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserMessageInfo v1;
                // PtCntUserMessageInfo_Read consumes the nine fields of one message before the
                // next iteration starts.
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
            // Attachment lists sit inside mail records: PtCntUserMailInfo_Write calls this as its
            // final step. A count that disagreed with the items written here would shift the next
            // mail and every field after it.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserMailAttachInfo v1 in v)
            {
                // Each attachment is six fields, beginning with the AttachID written through
                // WriteByte.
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
            // Called from PtCntUserMailInfo_Read as the last step of a mail record, so the count
            // read here sits right after that mail's IsHolded flag.
            ushort iCount = os.ReadUShort();
            v = new PtCntUserMailAttachList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserMailAttachInfo v1;
                // One attachment per pass, in the order the writer enumerated them.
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
            // Writes the number of mails, then each mail in full, including its own nested
            // attachment list. The size of the whole block therefore depends on every attachment
            // count inside it.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserMailInfo v1 in v)
            {
                // Because PtCntUserMailInfo_Write ends with PtCntUserMailAttachList_Write, this
                // loop produces a two-level structure: the mail count, then for each mail its
                // fields followed by an attachment count and the attachments.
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
            // Example: a mail count of 2, where the first mail has 1 attachment and the second has
            // 0, is read as: mail 0 fields, attachment count 1, one attachment, mail 1 fields,
            // attachment count 0. The loop then stops.
            ushort iCount = os.ReadUShort();
            v = new PtCntUserMailList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserMailInfo v1;
                // Reads one mail, including its trailing attachment list, before the next pass.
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
            // Each send entry carries only a goods id, a unique id and a quantity. As with the
            // other lists, a ushort count comes first.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntMailAttachSendInfo v1 in v)
            {
                // Three fields per entry: GoodsID and Num through WriteInt, UniqueID through
                // WriteString.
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
            // Reads the count, then that many three-field send entries.
            ushort iCount = os.ReadUShort();
            v = new PtCntMailAttachSendList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntMailAttachSendInfo v1;
                // Each call leaves the stream at the start of the next entry or at whatever
                // follows the list.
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
            // Writes the comment count followed by each comment. A count above 65,535 would wrap
            // in the cast and desynchronise the reader.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserBroadCommentInfo v1 in v)
            {
                // Each comment record starts with a BroadID written through WriteLong. Nothing
                // here requires all comments in one list to share the same BroadID.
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
            // The comment count read here bounds the loop. With a count of 1, exactly one 12-field
            // comment is consumed.
            ushort iCount = os.ReadUShort();
            v = new PtCntUserBroadCommentList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserBroadCommentInfo v1;
                // PtCntUserBroadCommentInfo_Read reads BroadID with ReadLong to match the writer's
                // WriteLong. A width mismatch there would misalign every later field.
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
            // The broadcast count is written before the broadcasts themselves.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntUserBroadInfo v1 in v)
            {
                // Each broadcast record is 16 fields and ends with C_CommentCount. That is a plain
                // int field; no comment list follows it inside the record.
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
            // Reads the count and then that many 16-field broadcast records.
            ushort iCount = os.ReadUShort();
            v = new PtCntUserBroadList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserBroadInfo v1;
                // Records come back in sending order.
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
            // Search results use the same ushort-prefixed layout; an empty result writes only the
            // count 0.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtSearchedUserInfo v1 in v)
            {
                // Six fields per found user.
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
            // A count of 0 produces an empty list; otherwise the loop reads that many six-field
            // entries.
            ushort iCount = os.ReadUShort();
            v = new PtSearchedUserList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtSearchedUserInfo v1;
                // Each entry is decoded in place from the current stream position.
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
            // The online-user list is count-prefixed like the others. Its entries are the smallest
            // here at three fields each.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtOnlineUserInfo v1 in v)
            {
                // Writes UserID, RoleName and Gender for one entry.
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
            // Example: a count of 4 consumes four three-field records and yields a list of four
            // entries.
            ushort iCount = os.ReadUShort();
            v = new PtOnlineUserList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtOnlineUserInfo v1;
                // Reads one three-field online-user entry.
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
            // Writes the visitor count, then each visitor.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtVisitUserInfo v1 in v)
            {
                // Five fields per visitor: id, name, gender, icon and level.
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
            // The visitor count tells the loop how many five-field records to consume.
            ushort iCount = os.ReadUShort();
            v = new PtVisitUserList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtVisitUserInfo v1;
                // Each call reads exactly one visitor record.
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
            // The rank list is serialised in list order. RankIdx travels inside each entry, so
            // positions are preserved by both the order and the field.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGameRankInfo v1 in v)
            {
                // Each entry is eight fields, with RankIdx first and Score last.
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
            // Reads the number of ranked entries that follow.
            ushort iCount = os.ReadUShort();
            v = new PtGameRankList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGameRankInfo v1;
                // One ranked entry per pass. Entries keep their order, and this code does not
                // re-sort them by RankIdx or Score.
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
            // Writes the ranked-user count as a ushort.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtUserRankInfo v1 in v)
            {
                // PtUserRankInfo_Write uses the same field order and call types as the game-rank
                // entry, but with RankNo and RankInt in place of RankIdx and Score.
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
            // Reads the count, then that many eight-field user-rank entries.
            ushort iCount = os.ReadUShort();
            v = new PtUserRankList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtUserRankInfo v1;
                // Decodes one entry and advances past it.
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
            // Same count-prefixed list shape for the street-fight ranking.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtStreetFightRankInfo v1 in v)
            {
                // The eight-field layout is identical in call types to PtGameRankInfo_Write, field
                // by field.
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
            // Reads how many street-fight rank entries follow.
            ushort iCount = os.ReadUShort();
            v = new PtStreetFightRankList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtStreetFightRankInfo v1;
                // One entry per pass, appended in stream order.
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
            // Writes the number of property changes, then each change as an enum code plus an int
            // delta.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtDogPropChangeInfo v1 in v)
            {
                // PtDogPropChangeInfo_Write first writes the property through EnumDogProp_Write,
                // then AddedVal.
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
            // Reads the change count. A count of 0 means no dog property changes were sent.
            ushort iCount = os.ReadUShort();
            v = new PtDogPropChangeList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtDogPropChangeInfo v1;
                // Each change is an enum value followed by an int, read in that order.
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
            // Writes the number of role property changes.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtRolePropChangeInfo v1 in v)
            {
                // Each entry is the RoleProp enum via EnumRoleProp_Write followed by the AddedVal
                // int.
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
            // Reads the count of role property changes.
            ushort iCount = os.ReadUShort();
            v = new PtRolePropChangeList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtRolePropChangeInfo v1;
                // The enum part is decoded first, and AddedVal is read after it.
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
            // Writes the furniture placement change count, then each change.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtRoomSetChangeInfo v1 in v)
            {
                // Each change carries a furniture id, a unique id, a position and a facing, six
                // fields in all.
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
            // Reads the number of placement changes.
            ushort iCount = os.ReadUShort();
            v = new PtRoomSetChangeList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtRoomSetChangeInfo v1;
                // Each pass reads one six-field change record.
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
            // The lodger list is count-prefixed; each lodger is written as a 13-field record.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntStreetLodgerInfo v1 in v)
            {
                // Writes one lodger entry, ending with its C_IsOnline flag.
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
            // Reads how many lodger records follow.
            ushort iCount = os.ReadUShort();
            v = new PtCntStreetLodgerList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntStreetLodgerInfo v1;
                // One lodger per pass.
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
            // Writes the street-dog count. Each dog record itself ends with two nested lists, so
            // the total size varies per dog.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntStreetDogInfo v1 in v)
            {
                // PtCntStreetDogInfo_Write writes 19 scalar fields and then an equipment list and
                // a pattern list, each with its own ushort count.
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
            // The count here only covers the dogs. Each dog's inner equipment and pattern counts
            // are read by the per-dog reader.
            ushort iCount = os.ReadUShort();
            v = new PtCntStreetDogList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntStreetDogInfo v1;
                // Reads one dog including both nested lists, so the next dog starts only after its
                // pattern list has been fully consumed.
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
            // Writes the street event count, then each event.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntStreetEventInfo v1 in v)
            {
                // Four fields per event. The event type goes through EnumStreetEventType_Write
                // between the ids and the bone cost.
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
            // Reads the number of street events.
            ushort iCount = os.ReadUShort();
            v = new PtCntStreetEventList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntStreetEventInfo v1;
                // Each event is decoded as two ints, an enum and a ReadShort value.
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
            // Writes the count of positioned users.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntLbsPosUserInfo v1 in v)
            {
                // Ten fields per user, the same layout that is embedded as LordUser inside
                // PtCntLbsAddrExploreInfo.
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
            // Reads how many positioned users follow.
            ushort iCount = os.ReadUShort();
            v = new PtCntLbsPosUserList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntLbsPosUserInfo v1;
                // One ten-field user per pass.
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
            // Writes the explore entry count. Each entry embeds a full PtCntLbsPosUserInfo, so
            // entries are larger than their seven direct scalar fields.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntLbsAddrExploreInfo v1 in v)
            {
                // Writes one explore entry, including its embedded lord user.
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
            // Reads the number of explore entries.
            ushort iCount = os.ReadUShort();
            v = new PtCntLbsAddrExploreList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntLbsAddrExploreInfo v1;
                // Each pass reads the entry's own fields and the nested lord-user record in the
                // middle of them.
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
            // Writes the activity count.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCntActivityInfo v1 in v)
            {
                // Each activity starts with its EnumActivityType code, followed by eleven further
                // fields.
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
            // Reads the count of activities.
            ushort iCount = os.ReadUShort();
            v = new PtCntActivityList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntActivityInfo v1;
                // Decodes one activity, starting with its type enum.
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
            // Writes the card count, then each card's eleven fields.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtActiveCardInfo v1 in v)
            {
                // One card per item, in list order.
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
            // Reads how many card records follow.
            ushort iCount = os.ReadUShort();
            v = new PtActiveCardList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtActiveCardInfo v1;
                // Each pass consumes one eleven-field card.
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
            // Writes the notification count.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtPushNotifyInfo v1 in v)
            {
                // Six fields per notification: an ActType written through WriteByte followed by
                // five strings.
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
            // Reads the number of notifications.
            ushort iCount = os.ReadUShort();
            v = new PtPushNotifyList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtPushNotifyInfo v1;
                // One notification per pass.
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
            // Writes the cash log count.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtCashLogInfo v1 in v)
            {
                // Each log entry is eight fields, starting with a long ID.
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
            // Reads the number of cash log entries.
            ushort iCount = os.ReadUShort();
            v = new PtCashLogList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtCashLogInfo v1;
                // One eight-field entry per pass.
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
            // Writes the entry count. The per-entry layout matches the cash log field for field.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtFreshCowryLogInfo v1 in v)
            {
                // Writes one entry with the same eight-field order and call types as
                // PtCashLogInfo_Write.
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
            // Reads the entry count.
            ushort iCount = os.ReadUShort();
            v = new PtFreshCowryLogList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtFreshCowryLogInfo v1;
                // One entry per pass.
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
            // Writes the expose log count.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtExposeLogInfo v1 in v)
            {
                // Nine fields per entry: a long ID followed by ints, a byte and strings.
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
            // Reads how many expose log entries follow.
            ushort iCount = os.ReadUShort();
            v = new PtExposeLogList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtExposeLogInfo v1;
                // Decodes one nine-field entry.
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
            // Writes the equipment count. PtGmUserDogInfo_Write also uses this list for a dog's
            // EquipList.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserDogEquipInfo v1 in v)
            {
                // Four fields per equipment entry.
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
            // Also called from PtGmUserDogInfo_Read as the first of the dog's three trailing
            // lists.
            ushort iCount = os.ReadUShort();
            v = new PtGmUserDogEquipList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserDogEquipInfo v1;
                // Reads one equipment entry.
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
            // Writes the pattern count. PtGmUserDogInfo_Write uses this as the second of its
            // trailing lists.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserDogPatternInfo v1 in v)
            {
                // Six fields per pattern entry.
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
            // Inside a dog record, this count is read right after the equipment list ends.
            ushort iCount = os.ReadUShort();
            v = new PtGmUserDogPatternList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserDogPatternInfo v1;
                // Reads one six-field pattern.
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
            // Writes the motion count. PtGmUserDogInfo_Write calls this last.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserDogMotionInfo v1 in v)
            {
                // Seven fields per motion, including a MotionID written through WriteShort.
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
            // Inside a dog record this is the final list, so the dog record ends when this loop
            // finishes.
            ushort iCount = os.ReadUShort();
            v = new PtGmUserDogMotionList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserDogMotionInfo v1;
                // Reads one seven-field motion.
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
            // Writes the dog count. Each dog that follows carries 43 scalar fields plus three
            // nested lists.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserDogInfo v1 in v)
            {
                // Writes one full dog, including its equipment, pattern and motion lists in that
                // order.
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
            // Reads the dog count. The total data consumed depends on every nested list count
            // inside each dog.
            ushort iCount = os.ReadUShort();
            v = new PtGmUserDogList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserDogInfo v1;
                // Reads one dog completely before the next starts.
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
            // Writes the goods count.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserGoodsInfo v1 in v)
            {
                // Five fields per goods entry.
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
            // Reads how many goods entries follow.
            ushort iCount = os.ReadUShort();
            v = new PtGmUserGoodsList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserGoodsInfo v1;
                // One goods entry per pass.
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
            // Writes the furniture placement count. PtGmUserRoomInfo_Write uses this list for
            // RoomSet.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserRoomSetInfo v1 in v)
            {
                // Nine fields per placement, with three int coordinates and a facing written
                // through WriteByte.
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
            // Inside a room record, this count is read after BaseWorth and closes the room.
            ushort iCount = os.ReadUShort();
            v = new PtGmUserRoomSetList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserRoomSetInfo v1;
                // Reads one nine-field placement.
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
            // Writes the room count. Each room carries its own nested placement list.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserRoomInfo v1 in v)
            {
                // Writes one room, ending with its RoomSet list.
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
            // Reads the room count.
            ushort iCount = os.ReadUShort();
            v = new PtGmUserRoomList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserRoomInfo v1;
                // Reads one room together with its placement list.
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
            // Writes the buff count.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserAddBuffInfo v1 in v)
            {
                // Four fields per buff entry.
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
            // Reads how many buff entries follow.
            ushort iCount = os.ReadUShort();
            v = new PtGmUserAddBuffList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserAddBuffInfo v1;
                // One buff per pass.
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
            // Writes the task condition count. PtGmUserTaskInfo_Write uses this list for CondList.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserTaskCondInfo v1 in v)
            {
                // Three fields per condition.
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
            // Inside a task record, this is the last part read.
            ushort iCount = os.ReadUShort();
            v = new PtGmUserTaskCondList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserTaskCondInfo v1;
                // Reads one condition.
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
            // Writes the task count. Each task ends with its own condition list.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtGmUserTaskInfo v1 in v)
            {
                // Writes one task, including its conditions.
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
            // Reads the task count.
            ushort iCount = os.ReadUShort();
            v = new PtGmUserTaskList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtGmUserTaskInfo v1;
                // Reads one task and its condition list.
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
            // Writes the invite value count, then each entry through PtInviteValueInfo_Write.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtInviteValueInfo v1 in v)
            {
                // Each entry is written by its per-item helper; the reader uses the matching
                // PtInviteValueInfo_Read.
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
            // Reads how many invite value entries follow.
            ushort iCount = os.ReadUShort();
            v = new PtInviteValueList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtInviteValueInfo v1;
                // One entry per pass.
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
            // Writes the login value count, then each entry.
            ins.WriteUShort((ushort)(v.Count));
            foreach (PtLoginValueInfo v1 in v)
            {
                // Each entry is written by PtLoginValueInfo_Write.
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
            // Reads how many login value entries follow.
            ushort iCount = os.ReadUShort();
            v = new PtLoginValueList();
            
            for (ushort i = 0; i < iCount; i++)
            {
                PtLoginValueInfo v1;
                // One entry per pass, appended in order.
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
            // Each member maps to a fixed int code written through WriteInt, so the wire value
            // comes from this table and not from the enum's own numeric values. Only the six
            // listed members produce output; any other value leaves the switch without writing
            // anything.
            switch (v)
            {
                case EnumUserInfoUpdType.EUIUT_All:
                    // Code 0; EnumUserInfoUpdType_Read maps 0 back to EUIUT_All.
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
                    // Code 5 is the highest code in this table.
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
            // The code is read as an int, matching the WriteInt used by EnumUserInfoUpdType_Write.
            int code = /* enum read */ os.ReadInt();

            // Maps the code back to a member. For example, 3 becomes EUIUT_OnlineInfo, while 6 or
            // -1 falls to the default branch.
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
                // Any code outside 0 to 5 throws System.Exception. The exception leaves the
                // method, so v is never assigned to the caller and the enclosing record read stops
                // there.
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
            // Writes one of eleven fixed int codes, 0 to 10. As with the other enum writers, an
            // unlisted value writes nothing.
            switch (v)
            {
                case EnumUserRoleUpdType.EURUT_All:
                    // Code 0 pairs with case 0 in EnumUserRoleUpdType_Read; the codes in the two
                    // switches must match one for one.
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
                    // Code 10 is the highest in this table; adding a member needs a new case here
                    // and in the reader.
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
            // Reads the role update code as an int.
            int code = /* enum read */ os.ReadInt();

            // Maps 0 to 10 back to members. For example, 4 becomes EURUT_LevelInfo.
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
                // Codes outside 0 to 10 throw System.Exception with the same message as the other
                // enum readers.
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
            // Maps the nine dog update members to int codes 0 to 8. Other values fall through the
            // switch without writing.
            switch (v)
            {
                case EnumUserDogUpdType.EUDUT_All:
                    // Code 0 for EUDUT_All; the codes continue in order down to EUDUT_MarryInfo at
                    // 8.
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
                    // Code 8 is the last entry in this table.
                    break;
            }
        }
        #endregion

        #region Class PtActiveCardInfo

        #region 读类PtActiveCardInfo类型参数的方法
        /// <summary>
        /// 读类PtActiveCardInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtActiveCardInfo_Read(VirtualWorld.OutStream os, out PtActiveCardInfo v)
        {
            // The eleven fields are read in exactly the order PtActiveCardInfo_Write emits them.
            // Reordering one side, or switching one field to a different read or write call,
            // shifts every field after it.
            v = new PtActiveCardInfo();
            v.ActiveID = os.ReadInt();
            v.CardName = os.ReadString();
            v.CodeCapacity = os.ReadInt();
            // UseLimit uses ReadByte here and WriteByte in the writer, so it is limited to what
            // one byte holds.
            v.UseLimit = os.ReadByte();
            v.PresentGoodsID = os.ReadInt();
            v.PresentNum = os.ReadInt();
            // AddTime, StartTime and EndTime travel as strings; this code neither parses nor
            // checks their format.
            v.AddTime = os.ReadString();
            v.StartTime = os.ReadString();
            v.EndTime = os.ReadString();
            // State is a byte-sized field, read between EndTime and LastModTime.
            v.State = os.ReadByte();
            v.LastModTime = os.ReadString();
        }

        #endregion

        #region 写类PtActiveCardInfo类型参数的方法
        /// <summary>
        /// 写类PtActiveCardInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtActiveCardInfo_Write(VirtualWorld.InStream ins, PtActiveCardInfo v)
        {
            // Field order mirrors PtActiveCardInfo_Read: ActiveID first, LastModTime last.
            ins.WriteInt(v.ActiveID);
            ins.WriteString(v.CardName);
            ins.WriteInt(v.CodeCapacity);
            ins.WriteByte(v.UseLimit);
            ins.WriteInt(v.PresentGoodsID);
            ins.WriteInt(v.PresentNum);
            ins.WriteString(v.AddTime);
            ins.WriteString(v.StartTime);
            ins.WriteString(v.EndTime);
            // State uses WriteByte, matching ReadByte in the reader.
            ins.WriteByte(v.State);
            ins.WriteString(v.LastModTime);
        }

        #endregion

        #endregion

        #region Class PtCashLogInfo

        #region 读类PtCashLogInfo类型参数的方法
        /// <summary>
        /// 读类PtCashLogInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCashLogInfo_Read(VirtualWorld.OutStream os, out PtCashLogInfo v)
        {
            // Reads the eight cash log fields. ID comes first via ReadLong, matching WriteLong in
            // the writer.
            v = new PtCashLogInfo();
            v.ID = os.ReadLong();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.OperType = os.ReadByte();
            // MoneyChanged and MoneyLeft are two separate ints; this code does not check one
            // against the other.
            v.MoneyChanged = os.ReadInt();
            v.MoneyLeft = os.ReadInt();
            v.Remark = os.ReadString();
            v.LogTime = os.ReadString();
        }

        #endregion

        #region 写类PtCashLogInfo类型参数的方法
        /// <summary>
        /// 写类PtCashLogInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCashLogInfo_Write(VirtualWorld.InStream ins, PtCashLogInfo v)
        {
            // Writes ID with WriteLong, then the remaining seven fields in reader order.
            ins.WriteLong(v.ID);
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            // OperType uses WriteByte, matching ReadByte in PtCashLogInfo_Read.
            ins.WriteByte(v.OperType);
            ins.WriteInt(v.MoneyChanged);
            ins.WriteInt(v.MoneyLeft);
            ins.WriteString(v.Remark);
            ins.WriteString(v.LogTime);
        }

        #endregion

        #endregion

        #region Class PtCntActivityInfo

        #region 读类PtCntActivityInfo类型参数的方法
        /// <summary>
        /// 读类PtCntActivityInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntActivityInfo_Read(VirtualWorld.OutStream os, out PtCntActivityInfo v)
        {
            // The activity type is decoded first by EnumActivityType_Read, directly into the field
            // through out, before any other field.
            v = new PtCntActivityInfo();
            EnumActivityType_Read(os, out v.ActivityType);
            v.ActivityID = os.ReadInt();
            v.ActivityName = os.ReadString();
            v.ActivityDescribe = os.ReadString();
            v.ActivityStartTime = os.ReadString();
            v.ActivityEndTime = os.ReadString();
            // NeedVip and NeedMember are consecutive byte fields.
            v.NeedVip = os.ReadByte();
            v.NeedMember = os.ReadByte();
            v.CondDescribe = os.ReadString();
            v.AwardDescribe = os.ReadString();
            v.ActiveParam = os.ReadString();
            // State is the last field of the activity record.
            v.State = os.ReadByte();
        }

        #endregion

        #region 写类PtCntActivityInfo类型参数的方法
        /// <summary>
        /// 写类PtCntActivityInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntActivityInfo_Write(VirtualWorld.InStream ins, PtCntActivityInfo v)
        {
            // The enum is written first, through EnumActivityType_Write, to match the reader.
            EnumActivityType_Write(ins, v.ActivityType);
            ins.WriteInt(v.ActivityID);
            ins.WriteString(v.ActivityName);
            ins.WriteString(v.ActivityDescribe);
            ins.WriteString(v.ActivityStartTime);
            ins.WriteString(v.ActivityEndTime);
            ins.WriteByte(v.NeedVip);
            ins.WriteByte(v.NeedMember);
            ins.WriteString(v.CondDescribe);
            ins.WriteString(v.AwardDescribe);
            ins.WriteString(v.ActiveParam);
            // Writes State last, as a byte.
            ins.WriteByte(v.State);
        }

        #endregion

        #endregion

        #region Class PtCntLbsAddrExploreInfo

        #region 读类PtCntLbsAddrExploreInfo类型参数的方法
        /// <summary>
        /// 读类PtCntLbsAddrExploreInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntLbsAddrExploreInfo_Read(VirtualWorld.OutStream os, out PtCntLbsAddrExploreInfo v)
        {
            // The record has seven direct fields, with a nested ten-field PtCntLbsPosUserInfo in
            // the middle of them.
            v = new PtCntLbsAddrExploreInfo();
            v.LbsAddrID = os.ReadInt();
            v.C_Continent = os.ReadString();
            v.C_Country = os.ReadString();
            v.C_City = os.ReadString();
            v.ExploredNum = os.ReadInt();
            // C_LbsPosLevel uses ReadByte, just before the nested lord user.
            v.C_LbsPosLevel = os.ReadByte();
            // The lord user is embedded inline, with no count or presence flag, so it is always on
            // the wire. Its full ten-field record is consumed here before LastTakeIncomeTime.
            PtCntLbsPosUserInfo_Read(os, out v.LordUser);
            // LastTakeIncomeTime is read only after the whole nested record.
            v.LastTakeIncomeTime = os.ReadString();
        }

        #endregion

        #region 写类PtCntLbsAddrExploreInfo类型参数的方法
        /// <summary>
        /// 写类PtCntLbsAddrExploreInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntLbsAddrExploreInfo_Write(VirtualWorld.InStream ins, PtCntLbsAddrExploreInfo v)
        {
            // Writes the same sequence as the reader, with the nested user written between
            // C_LbsPosLevel and LastTakeIncomeTime.
            ins.WriteInt(v.LbsAddrID);
            ins.WriteString(v.C_Continent);
            ins.WriteString(v.C_Country);
            ins.WriteString(v.C_City);
            ins.WriteInt(v.ExploredNum);
            ins.WriteByte(v.C_LbsPosLevel);
            // PtCntLbsPosUserInfo_Write writes all ten fields of LordUser here.
            PtCntLbsPosUserInfo_Write(ins, v.LordUser);
            ins.WriteString(v.LastTakeIncomeTime);
        }

        #endregion

        #endregion

        #region Class PtCntLbsPosUserInfo

        #region 读类PtCntLbsPosUserInfo类型参数的方法
        /// <summary>
        /// 读类PtCntLbsPosUserInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntLbsPosUserInfo_Read(VirtualWorld.OutStream os, out PtCntLbsPosUserInfo v)
        {
            // Ten fields. This layout is shared by list entries and by the LordUser field of
            // PtCntLbsAddrExploreInfo.
            v = new PtCntLbsPosUserInfo();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            // Level and Gender are consecutive byte fields.
            v.Level = os.ReadByte();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.FollowUserDogID = os.ReadInt();
            v.DogNickName = os.ReadString();
            v.DogItemID = os.ReadInt();
            // DogLevel is a byte, read between DogItemID and OperTime.
            v.DogLevel = os.ReadByte();
            v.OperTime = os.ReadString();
        }

        #endregion

        #region 写类PtCntLbsPosUserInfo类型参数的方法
        /// <summary>
        /// 写类PtCntLbsPosUserInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntLbsPosUserInfo_Write(VirtualWorld.InStream ins, PtCntLbsPosUserInfo v)
        {
            // Writes the ten fields in reader order.
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Level);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteInt(v.FollowUserDogID);
            ins.WriteString(v.DogNickName);
            ins.WriteInt(v.DogItemID);
            ins.WriteByte(v.DogLevel);
            ins.WriteString(v.OperTime);
        }

        #endregion

        #endregion

        #region Class PtCntMailAttachSendInfo

        #region 读类PtCntMailAttachSendInfo类型参数的方法
        /// <summary>
        /// 读类PtCntMailAttachSendInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntMailAttachSendInfo_Read(VirtualWorld.OutStream os, out PtCntMailAttachSendInfo v)
        {
            // A three-field entry: GoodsID, UniqueID and Num.
            v = new PtCntMailAttachSendInfo();
            v.GoodsID = os.ReadInt();
            v.UniqueID = os.ReadString();
            v.Num = os.ReadInt();
        }

        #endregion

        #region 写类PtCntMailAttachSendInfo类型参数的方法
        /// <summary>
        /// 写类PtCntMailAttachSendInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntMailAttachSendInfo_Write(VirtualWorld.InStream ins, PtCntMailAttachSendInfo v)
        {
            // Writes the three fields in the order PtCntMailAttachSendInfo_Read expects.
            ins.WriteInt(v.GoodsID);
            ins.WriteString(v.UniqueID);
            ins.WriteInt(v.Num);
        }

        #endregion

        #endregion

        #region Class PtCntStreetDogInfo

        #region 读类PtCntStreetDogInfo类型参数的方法
        /// <summary>
        /// 读类PtCntStreetDogInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntStreetDogInfo_Read(VirtualWorld.OutStream os, out PtCntStreetDogInfo v)
        {
            // Reads 19 scalar fields, then two count-prefixed lists. All must match
            // PtCntStreetDogInfo_Write.
            v = new PtCntStreetDogInfo();
            v.UserID = os.ReadInt();
            v.HouseNo = os.ReadInt();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            // C_HouseWorth is an int between Level and UserDogID.
            v.C_HouseWorth = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.DogItemID = os.ReadInt();
            v.GetTime = os.ReadString();
            v.C_DogNickName = os.ReadString();
            v.C_DogGender = os.ReadByte();
            v.C_DogLevel = os.ReadByte();
            v.C_Color = os.ReadInt();
            v.MarryState = os.ReadByte();
            v.PraisedTimes = os.ReadInt();
            v.DogScore = os.ReadInt();
            // MotionCount is a plain byte field; it is not the count of any list read here.
            v.MotionCount = os.ReadByte();
            v.C_DogEquipWorth = os.ReadInt();
            // The equipment list starts right after C_DogEquipWorth and carries its own ushort
            // count.
            PtCntUserDogEquipList_Read(os, out v.EquipList);
            // The pattern list starts where the equipment list ends; the dog record ends when it
            // is done.
            PtCntUserDogPatternList_Read(os, out v.PatternList);
        }

        #endregion

        #region 写类PtCntStreetDogInfo类型参数的方法
        /// <summary>
        /// 写类PtCntStreetDogInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntStreetDogInfo_Write(VirtualWorld.InStream ins, PtCntStreetDogInfo v)
        {
            // Writes the same 19 scalars in reader order before the two nested lists.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.HouseNo);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.C_HouseWorth);
            ins.WriteInt(v.UserDogID);
            ins.WriteInt(v.DogItemID);
            ins.WriteString(v.GetTime);
            ins.WriteString(v.C_DogNickName);
            ins.WriteByte(v.C_DogGender);
            ins.WriteByte(v.C_DogLevel);
            ins.WriteInt(v.C_Color);
            ins.WriteByte(v.MarryState);
            ins.WriteInt(v.PraisedTimes);
            ins.WriteInt(v.DogScore);
            ins.WriteByte(v.MotionCount);
            ins.WriteInt(v.C_DogEquipWorth);
            // Writes the equipment list and its count. The order of these last two lines must
            // match the reader.
            PtCntUserDogEquipList_Write(ins, v.EquipList);
            // The pattern list closes the dog record.
            PtCntUserDogPatternList_Write(ins, v.PatternList);
        }

        #endregion

        #endregion

        #region Class PtCntStreetEventInfo

        #region 读类PtCntStreetEventInfo类型参数的方法
        /// <summary>
        /// 读类PtCntStreetEventInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntStreetEventInfo_Read(VirtualWorld.OutStream os, out PtCntStreetEventInfo v)
        {
            // Four fields, with the event type decoded between EventID and ConsumeBones.
            v = new PtCntStreetEventInfo();
            v.HouseNo = os.ReadInt();
            v.EventID = os.ReadInt();
            EnumStreetEventType_Read(os, out v.EventType);
            // ConsumeBones uses ReadShort, matching WriteShort in the writer.
            v.ConsumeBones = os.ReadShort();
        }

        #endregion

        #region 写类PtCntStreetEventInfo类型参数的方法
        /// <summary>
        /// 写类PtCntStreetEventInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntStreetEventInfo_Write(VirtualWorld.InStream ins, PtCntStreetEventInfo v)
        {
            // Writes HouseNo and EventID, then the enum, then the short.
            ins.WriteInt(v.HouseNo);
            ins.WriteInt(v.EventID);
            EnumStreetEventType_Write(ins, v.EventType);
            ins.WriteShort(v.ConsumeBones);
        }

        #endregion

        #endregion

        #region Class PtCntStreetLodgerInfo

        #region 读类PtCntStreetLodgerInfo类型参数的方法
        /// <summary>
        /// 读类PtCntStreetLodgerInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntStreetLodgerInfo_Read(VirtualWorld.OutStream os, out PtCntStreetLodgerInfo v)
        {
            // Reads thirteen lodger fields.
            v = new PtCntStreetLodgerInfo();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.HouseNo = os.ReadInt();
            v.Gender = os.ReadByte();
            v.Birthday = os.ReadString();
            // C_Age is sent as an int alongside the Birthday string; this code keeps both and does
            // not derive one from the other.
            v.C_Age = os.ReadInt();
            v.Country = os.ReadString();
            v.City = os.ReadString();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.HouseID = os.ReadInt();
            // DogItemIdSet is read as one string; this code does not split it.
            v.DogItemIdSet = os.ReadString();
            // C_IsOnline is the last byte of the lodger record.
            v.C_IsOnline = os.ReadByte();
        }

        #endregion

        #region 写类PtCntStreetLodgerInfo类型参数的方法
        /// <summary>
        /// 写类PtCntStreetLodgerInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntStreetLodgerInfo_Write(VirtualWorld.InStream ins, PtCntStreetLodgerInfo v)
        {
            // Writes the thirteen fields in reader order.
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteInt(v.HouseNo);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Birthday);
            ins.WriteInt(v.C_Age);
            ins.WriteString(v.Country);
            ins.WriteString(v.City);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.HouseID);
            ins.WriteString(v.DogItemIdSet);
            ins.WriteByte(v.C_IsOnline);
        }

        #endregion

        #endregion

        #region Class PtCntUserAttentToInfo

        #region 读类PtCntUserAttentToInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserAttentToInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserAttentToInfo_Read(VirtualWorld.OutStream os, out PtCntUserAttentToInfo v)
        {
            // Reads the fourteen fields of one followed-user entry, starting with AttentToUserID.
            v = new PtCntUserAttentToInfo();
            v.AttentToUserID = os.ReadInt();
            v.AddTime = os.ReadString();
            // Explain sits between AddTime and RoleName. Its position matters because every string
            // is read in sequence.
            v.Explain = os.ReadString();
            v.RoleName = os.ReadString();
            v.HouseNo = os.ReadInt();
            v.Gender = os.ReadByte();
            v.Birthday = os.ReadString();
            v.C_Age = os.ReadInt();
            v.Country = os.ReadString();
            v.City = os.ReadString();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.DogItemIdSet = os.ReadString();
            v.C_IsOnline = os.ReadByte();
        }

        #endregion

        #region 写类PtCntUserAttentToInfo类型参数的方法
        /// <summary>
        /// 写类PtCntUserAttentToInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserAttentToInfo_Write(VirtualWorld.InStream ins, PtCntUserAttentToInfo v)
        {
            // Writes the fourteen fields in the order PtCntUserAttentToInfo_Read expects.
            ins.WriteInt(v.AttentToUserID);
            ins.WriteString(v.AddTime);
            ins.WriteString(v.Explain);
            ins.WriteString(v.RoleName);
            ins.WriteInt(v.HouseNo);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Birthday);
            ins.WriteInt(v.C_Age);
            ins.WriteString(v.Country);
            ins.WriteString(v.City);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteString(v.DogItemIdSet);
            ins.WriteByte(v.C_IsOnline);
        }

        #endregion

        #endregion

        #region Class PtCntUserBroadCommentInfo

        #region 读类PtCntUserBroadCommentInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserBroadCommentInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserBroadCommentInfo_Read(VirtualWorld.OutStream os, out PtCntUserBroadCommentInfo v)
        {
            // Twelve comment fields. BroadID uses ReadLong, and the ids after it use ReadInt.
            v = new PtCntUserBroadCommentInfo();
            v.BroadID = os.ReadLong();
            v.CommentID = os.ReadInt();
            v.SendUserID = os.ReadInt();
            v.SendRoleName = os.ReadString();
            // SendIsVip is a byte flag, followed by the expiry time as a string.
            v.SendIsVip = os.ReadByte();
            v.SendMemberExpireTime = os.ReadString();
            v.SendGender = os.ReadByte();
            v.SendIcon = os.ReadString();
            v.SendLevel = os.ReadByte();
            v.CommentContext = os.ReadString();
            v.SendTime = os.ReadString();
            // State closes the comment record.
            v.State = os.ReadByte();
        }

        #endregion

        #region 写类PtCntUserBroadCommentInfo类型参数的方法
        /// <summary>
        /// 写类PtCntUserBroadCommentInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserBroadCommentInfo_Write(VirtualWorld.InStream ins, PtCntUserBroadCommentInfo v)
        {
            // Writes BroadID with WriteLong to match the reader's ReadLong.
            ins.WriteLong(v.BroadID);
            ins.WriteInt(v.CommentID);
            ins.WriteInt(v.SendUserID);
            ins.WriteString(v.SendRoleName);
            ins.WriteByte(v.SendIsVip);
            ins.WriteString(v.SendMemberExpireTime);
            ins.WriteByte(v.SendGender);
            ins.WriteString(v.SendIcon);
            ins.WriteByte(v.SendLevel);
            ins.WriteString(v.CommentContext);
            ins.WriteString(v.SendTime);
            ins.WriteByte(v.State);
        }

        #endregion

        #endregion

        #region Class PtCntUserBroadInfo

        #region 读类PtCntUserBroadInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserBroadInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserBroadInfo_Read(VirtualWorld.OutStream os, out PtCntUserBroadInfo v)
        {
            // Sixteen broadcast fields, beginning with the long BroadID and the LangType string.
            v = new PtCntUserBroadInfo();
            v.BroadID = os.ReadLong();
            v.LangType = os.ReadString();
            v.SendUserID = os.ReadInt();
            v.SendRoleName = os.ReadString();
            v.SendIsVip = os.ReadByte();
            v.SendMemberExpireTime = os.ReadString();
            v.SendGender = os.ReadByte();
            v.SendIcon = os.ReadString();
            v.SendLevel = os.ReadByte();
            v.BroadContext = os.ReadString();
            v.SendTime = os.ReadString();
            v.State = os.ReadByte();
            v.StateChangeTime = os.ReadString();
            // SetTop is a byte, followed by SetTopTime as a string.
            v.SetTop = os.ReadByte();
            v.SetTopTime = os.ReadString();
            // C_CommentCount is a plain int; no comments are read after it in this record.
            v.C_CommentCount = os.ReadInt();
        }

        #endregion

        #region 写类PtCntUserBroadInfo类型参数的方法
        /// <summary>
        /// 写类PtCntUserBroadInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserBroadInfo_Write(VirtualWorld.InStream ins, PtCntUserBroadInfo v)
        {
            // Writes the sixteen fields in reader order.
            ins.WriteLong(v.BroadID);
            ins.WriteString(v.LangType);
            ins.WriteInt(v.SendUserID);
            ins.WriteString(v.SendRoleName);
            ins.WriteByte(v.SendIsVip);
            ins.WriteString(v.SendMemberExpireTime);
            ins.WriteByte(v.SendGender);
            ins.WriteString(v.SendIcon);
            ins.WriteByte(v.SendLevel);
            ins.WriteString(v.BroadContext);
            ins.WriteString(v.SendTime);
            ins.WriteByte(v.State);
            ins.WriteString(v.StateChangeTime);
            ins.WriteByte(v.SetTop);
            ins.WriteString(v.SetTopTime);
            ins.WriteInt(v.C_CommentCount);
        }

        #endregion

        #endregion

        #region Class PtCntUserFansInfo

        #region 读类PtCntUserFansInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserFansInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserFansInfo_Read(VirtualWorld.OutStream os, out PtCntUserFansInfo v)
        {
            // Thirteen fan fields. The layout matches the followed-user entry except that it has
            // no Explain field.
            v = new PtCntUserFansInfo();
            v.FansUserID = os.ReadInt();
            v.AddTime = os.ReadString();
            v.RoleName = os.ReadString();
            v.HouseNo = os.ReadInt();
            v.Gender = os.ReadByte();
            v.Birthday = os.ReadString();
            v.C_Age = os.ReadInt();
            v.Country = os.ReadString();
            v.City = os.ReadString();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.DogItemIdSet = os.ReadString();
            v.C_IsOnline = os.ReadByte();
        }

        #endregion

        #region 写类PtCntUserFansInfo类型参数的方法
        /// <summary>
        /// 写类PtCntUserFansInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserFansInfo_Write(VirtualWorld.InStream ins, PtCntUserFansInfo v)
        {
            // Writes the thirteen fields in reader order.
            ins.WriteInt(v.FansUserID);
            ins.WriteString(v.AddTime);
            ins.WriteString(v.RoleName);
            ins.WriteInt(v.HouseNo);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Birthday);
            ins.WriteInt(v.C_Age);
            ins.WriteString(v.Country);
            ins.WriteString(v.City);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteString(v.DogItemIdSet);
            ins.WriteByte(v.C_IsOnline);
        }

        #endregion

        #endregion

        #region Class PtCntUserFriendInfo

        #region 读类PtCntUserFriendInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserFriendInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserFriendInfo_Read(VirtualWorld.OutStream os, out PtCntUserFriendInfo v)
        {
            // Reads the 23 fields of a friend entry in a fixed order.
            v = new PtCntUserFriendInfo();
            v.FriendUserID = os.ReadInt();
            v.AddTime = os.ReadString();
            v.AddSource = os.ReadString();
            // RelationShip is an int, followed by a byte counter, a byte level and a string name.
            v.RelationShip = os.ReadInt();
            v.C_TodayInteractiveAddRelationShipTimes = os.ReadByte();
            v.C_RelationShipLevel = os.ReadByte();
            v.C_RelationShipName = os.ReadString();
            v.RoleName = os.ReadString();
            // IsVip is a byte flag read just before MemberExpireTime.
            v.IsVip = os.ReadByte();
            v.MemberExpireTime = os.ReadString();
            v.HouseNo = os.ReadInt();
            v.Gender = os.ReadByte();
            v.Birthday = os.ReadString();
            v.C_Age = os.ReadInt();
            v.Country = os.ReadString();
            v.City = os.ReadString();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.DogItemIdSet = os.ReadString();
            // RelationShipToMe and its level and name mirror the RelationShip trio above and are
            // read in the same int, byte, string pattern.
            v.RelationShipToMe = os.ReadInt();
            v.C_RelationShipToMeLevel = os.ReadByte();
            v.C_RelationShipToMeName = os.ReadString();
            // C_IsOnline is the last field of the record.
            v.C_IsOnline = os.ReadByte();
        }

        #endregion

        #endregion

        #region Class PtCntUserGameLogInfo

        #region 读类PtCntUserGameLogInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserGameLogInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserGameLogInfo_Read(VirtualWorld.OutStream os, out PtCntUserGameLogInfo v)
        {
            // Twelve fields, including two enums decoded by their own readers at the first and
            // eighth positions.
            v = new PtCntUserGameLogInfo();
            EnumGameLogType_Read(os, out v.LogType);
            v.RelatedUserID = os.ReadInt();
            v.RelatedRoleName = os.ReadString();
            v.RelatedGender = os.ReadByte();
            v.RelatedIcon = os.ReadString();
            v.RelatedLevel = os.ReadByte();
            v.LogTime = os.ReadString();
            // LogContext is decoded by EnumGameLogContext_Read between LogTime and LogParam.
            EnumGameLogContext_Read(os, out v.LogContext);
            v.LogParam = os.ReadString();
            // CommentID uses ReadShort, between the LogParam and CommentMsg strings.
            v.CommentID = os.ReadShort();
            v.CommentMsg = os.ReadString();
            // FriendAudited is the last byte of the record.
            v.FriendAudited = os.ReadByte();
        }

        #endregion

        #endregion

        #region Class PtCntUserGameLogList

        #region 读类PtCntUserGameLogList类型参数的方法
        /// <summary>
        /// 读类PtCntUserGameLogList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserGameLogList_Read(VirtualWorld.OutStream os, out PtCntUserGameLogList v)
        {
            // Reads the game log count; the loop consumes that many twelve-field records.
            ushort iCount = os.ReadUShort();
            v = new PtCntUserGameLogList();
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserGameLogInfo v1;
                // One log entry per pass, in stream order.
                PtCntUserGameLogInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntUserGatherInfo

        #region 读类PtCntUserGatherInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserGatherInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserGatherInfo_Read(VirtualWorld.OutStream os, out PtCntUserGatherInfo v)
        {
            // Five fields: two ints and a time for gathering, then the same pair for home taking.
            v = new PtCntUserGatherInfo();
            v.GatherItemID = os.ReadInt();
            v.GatherNum = os.ReadInt();
            v.LastGatherTime = os.ReadString();
            v.HomeTakeNum = os.ReadInt();
            v.LastHomeTakeTime = os.ReadString();
        }

        #endregion

        #endregion

        #region Class PtCntUserGatherList

        #region 读类PtCntUserGatherList类型参数的方法
        /// <summary>
        /// 读类PtCntUserGatherList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserGatherList_Read(VirtualWorld.OutStream os, out PtCntUserGatherList v)
        {
            // Reads the count of gather entries.
            ushort iCount = os.ReadUShort();
            v = new PtCntUserGatherList();
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserGatherInfo v1;
                // One five-field entry per pass.
                PtCntUserGatherInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtCntUserInfo

        #region 读类PtCntUserInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserInfo_Read(VirtualWorld.OutStream os, out PtCntUserInfo v)
        {
            // Seven account fields, ending with Cash as an int.
            v = new PtCntUserInfo();
            v.UserID = os.ReadInt();
            v.LoginName = os.ReadString();
            v.PlatKey = os.ReadString();
            v.RegTime = os.ReadString();
            v.EMail = os.ReadString();
            v.IdentityCard = os.ReadString();
            v.Cash = os.ReadInt();
        }

        #endregion

        #endregion

        #region Class PtCntUserMailAttachInfo

        #region 读类PtCntUserMailAttachInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserMailAttachInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserMailAttachInfo_Read(VirtualWorld.OutStream os, out PtCntUserMailAttachInfo v)
        {
            // Six attachment fields. AttachID uses ReadByte, so ids in this format fit in one
            // byte.
            v = new PtCntUserMailAttachInfo();
            v.AttachID = os.ReadByte();
            v.GoodsID = os.ReadInt();
            v.UniqueID = os.ReadString();
            v.Num = os.ReadInt();
            v.ExpireTime = os.ReadString();
            // IsTaked is the last byte of the attachment record.
            v.IsTaked = os.ReadByte();
        }

        #endregion

        #region 写类PtCntUserMailAttachInfo类型参数的方法
        /// <summary>
        /// 写类PtCntUserMailAttachInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserMailAttachInfo_Write(VirtualWorld.InStream ins, PtCntUserMailAttachInfo v)
        {
            // Writes AttachID with WriteByte, then the remaining five fields in reader order.
            ins.WriteByte(v.AttachID);
            ins.WriteInt(v.GoodsID);
            ins.WriteString(v.UniqueID);
            ins.WriteInt(v.Num);
            ins.WriteString(v.ExpireTime);
            ins.WriteByte(v.IsTaked);
        }

        #endregion

        #endregion

        #region Class PtCntUserMailInfo

        #region 读类PtCntUserMailInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserMailInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserMailInfo_Read(VirtualWorld.OutStream os, out PtCntUserMailInfo v)
        {
            // Reads eleven scalar fields of a mail, then its attachment list.
            v = new PtCntUserMailInfo();
            v.MailID = os.ReadLong();
            v.SendUserID = os.ReadInt();
            v.SendRoleName = os.ReadString();
            v.SendGender = os.ReadByte();
            v.SendIcon = os.ReadString();
            v.Title = os.ReadString();
            v.Context = os.ReadString();
            // HasAttach is read as its own byte. The attachment list read at the end carries its
            // own count, and this code does not tie the two together.
            v.HasAttach = os.ReadByte();
            v.SendTime = os.ReadString();
            v.IsReaded = os.ReadByte();
            v.IsHolded = os.ReadByte();
            // The attachment list is the final part of a mail record, so the next mail starts only
            // after it.
            PtCntUserMailAttachList_Read(os, out v.AttachList);
        }

        #endregion

        #region 写类PtCntUserMailInfo类型参数的方法
        /// <summary>
        /// 写类PtCntUserMailInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserMailInfo_Write(VirtualWorld.InStream ins, PtCntUserMailInfo v)
        {
            // Writes the eleven scalars in reader order.
            ins.WriteLong(v.MailID);
            ins.WriteInt(v.SendUserID);
            ins.WriteString(v.SendRoleName);
            ins.WriteByte(v.SendGender);
            ins.WriteString(v.SendIcon);
            ins.WriteString(v.Title);
            ins.WriteString(v.Context);
            ins.WriteByte(v.HasAttach);
            ins.WriteString(v.SendTime);
            ins.WriteByte(v.IsReaded);
            ins.WriteByte(v.IsHolded);
            // Writes the attachment count and attachments last, matching the reader.
            PtCntUserMailAttachList_Write(ins, v.AttachList);
        }

        #endregion

        #endregion

        #region Class PtCntUserMessageInfo

        #region 读类PtCntUserMessageInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserMessageInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserMessageInfo_Read(VirtualWorld.OutStream os, out PtCntUserMessageInfo v)
        {
            // Nine message fields, starting with MessageID via ReadLong.
            v = new PtCntUserMessageInfo();
            v.MessageID = os.ReadLong();
            v.SendUserID = os.ReadInt();
            v.SendRoleName = os.ReadString();
            v.SendGender = os.ReadByte();
            v.SendIcon = os.ReadString();
            v.Context = os.ReadString();
            v.SendTime = os.ReadString();
            // IsReaded and IsHolded are the last two byte fields.
            v.IsReaded = os.ReadByte();
            v.IsHolded = os.ReadByte();
        }

        #endregion

        #region 写类PtCntUserMessageInfo类型参数的方法
        /// <summary>
        /// 写类PtCntUserMessageInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserMessageInfo_Write(VirtualWorld.InStream ins, PtCntUserMessageInfo v)
        {
            // Writes MessageID with WriteLong to match the reader.
            ins.WriteLong(v.MessageID);
            ins.WriteInt(v.SendUserID);
            ins.WriteString(v.SendRoleName);
            ins.WriteByte(v.SendGender);
            ins.WriteString(v.SendIcon);
            ins.WriteString(v.Context);
            ins.WriteString(v.SendTime);
            ins.WriteByte(v.IsReaded);
            ins.WriteByte(v.IsHolded);
        }

        #endregion

        #endregion

        #region Class PtCntUserVisitedLogInfo

        #region 读类PtCntUserVisitedLogInfo类型参数的方法
        /// <summary>
        /// 读类PtCntUserVisitedLogInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserVisitedLogInfo_Read(VirtualWorld.OutStream os, out PtCntUserVisitedLogInfo v)
        {
            // Two fields: VisitUserID and RoleName.
            v = new PtCntUserVisitedLogInfo();
            v.VisitUserID = os.ReadInt();
            v.RoleName = os.ReadString();
        }

        #endregion

        #region 写类PtCntUserVisitedLogInfo类型参数的方法
        /// <summary>
        /// 写类PtCntUserVisitedLogInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtCntUserVisitedLogInfo_Write(VirtualWorld.InStream ins, PtCntUserVisitedLogInfo v)
        {
            // Writes the two fields in the same order.
            ins.WriteInt(v.VisitUserID);
            ins.WriteString(v.RoleName);
        }

        #endregion

        #endregion

        #region Class PtCntUserVisitedLogList

        #region 读类PtCntUserVisitedLogList类型参数的方法
        /// <summary>
        /// 读类PtCntUserVisitedLogList类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtCntUserVisitedLogList_Read(VirtualWorld.OutStream os, out PtCntUserVisitedLogList v)
        {
            // Reads the visited-log count.
            ushort iCount = os.ReadUShort();
            v = new PtCntUserVisitedLogList();
            for (ushort i = 0; i < iCount; i++)
            {
                PtCntUserVisitedLogInfo v1;
                // One two-field entry per pass.
                PtCntUserVisitedLogInfo_Read(os, out v1);
                v.Add(v1);
            }
        }

        #endregion

        #endregion

        #region Class PtDogPropChangeInfo

        #region 读类PtDogPropChangeInfo类型参数的方法
        /// <summary>
        /// 读类PtDogPropChangeInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtDogPropChangeInfo_Read(VirtualWorld.OutStream os, out PtDogPropChangeInfo v)
        {
            // The property is decoded by EnumDogProp_Read before the AddedVal int.
            v = new PtDogPropChangeInfo();
            EnumDogProp_Read(os, out v.DogProp);
            v.AddedVal = os.ReadInt();
        }

        #endregion

        #region 写类PtDogPropChangeInfo类型参数的方法
        /// <summary>
        /// 写类PtDogPropChangeInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtDogPropChangeInfo_Write(VirtualWorld.InStream ins, PtDogPropChangeInfo v)
        {
            // Writes the enum first, then AddedVal, matching the reader.
            EnumDogProp_Write(ins, v.DogProp);
            ins.WriteInt(v.AddedVal);
        }

        #endregion

        #endregion

        #region Class PtExposeLogInfo

        #region 读类PtExposeLogInfo类型参数的方法
        /// <summary>
        /// 读类PtExposeLogInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtExposeLogInfo_Read(VirtualWorld.OutStream os, out PtExposeLogInfo v)
        {
            // Nine fields, starting with a long ID.
            v = new PtExposeLogInfo();
            v.ID = os.ReadLong();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.LogTime = os.ReadString();
            // DealValue is a byte, followed by DealUserID, DealTime and DealAdminUser.
            v.DealValue = os.ReadByte();
            v.DealUserID = os.ReadInt();
            v.DealTime = os.ReadString();
            v.DealAdminUser = os.ReadString();
            v.Remark = os.ReadString();
        }

        #endregion

        #region 写类PtExposeLogInfo类型参数的方法
        /// <summary>
        /// 写类PtExposeLogInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtExposeLogInfo_Write(VirtualWorld.InStream ins, PtExposeLogInfo v)
        {
            // Writes the nine fields in reader order.
            ins.WriteLong(v.ID);
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteString(v.LogTime);
            ins.WriteByte(v.DealValue);
            ins.WriteInt(v.DealUserID);
            ins.WriteString(v.DealTime);
            ins.WriteString(v.DealAdminUser);
            ins.WriteString(v.Remark);
        }

        #endregion

        #endregion

        #region Class PtFreshCowryLogInfo

        #region 读类PtFreshCowryLogInfo类型参数的方法
        /// <summary>
        /// 读类PtFreshCowryLogInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtFreshCowryLogInfo_Read(VirtualWorld.OutStream os, out PtFreshCowryLogInfo v)
        {
            // Eight fields laid out exactly like PtCashLogInfo_Read.
            v = new PtFreshCowryLogInfo();
            v.ID = os.ReadLong();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.OperType = os.ReadByte();
            v.MoneyChanged = os.ReadInt();
            v.MoneyLeft = os.ReadInt();
            v.Remark = os.ReadString();
            v.LogTime = os.ReadString();
        }

        #endregion

        #region 写类PtFreshCowryLogInfo类型参数的方法
        /// <summary>
        /// 写类PtFreshCowryLogInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtFreshCowryLogInfo_Write(VirtualWorld.InStream ins, PtFreshCowryLogInfo v)
        {
            // Writes the same eight-field sequence as PtCashLogInfo_Write.
            ins.WriteLong(v.ID);
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.OperType);
            ins.WriteInt(v.MoneyChanged);
            ins.WriteInt(v.MoneyLeft);
            ins.WriteString(v.Remark);
            ins.WriteString(v.LogTime);
        }

        #endregion

        #endregion

        #region Class PtGameRankInfo

        #region 读类PtGameRankInfo类型参数的方法
        /// <summary>
        /// 读类PtGameRankInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGameRankInfo_Read(VirtualWorld.OutStream os, out PtGameRankInfo v)
        {
            // Eight fields, with RankIdx first and Score last.
            v = new PtGameRankInfo();
            v.RankIdx = os.ReadInt();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.HouseNo = os.ReadInt();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.Score = os.ReadInt();
        }

        #endregion

        #region 写类PtGameRankInfo类型参数的方法
        /// <summary>
        /// 写类PtGameRankInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGameRankInfo_Write(VirtualWorld.InStream ins, PtGameRankInfo v)
        {
            // Writes the eight fields in reader order.
            ins.WriteInt(v.RankIdx);
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteInt(v.HouseNo);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.Score);
        }

        #endregion

        #endregion

        #region Class PtGmUserAddBuffInfo

        #region 读类PtGmUserAddBuffInfo类型参数的方法
        /// <summary>
        /// 读类PtGmUserAddBuffInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserAddBuffInfo_Read(VirtualWorld.OutStream os, out PtGmUserAddBuffInfo v)
        {
            // Four fields; AddBuffType is an int, not an enum helper call.
            v = new PtGmUserAddBuffInfo();
            v.UserID = os.ReadInt();
            v.AddBuffType = os.ReadInt();
            v.TargetDogID = os.ReadInt();
            v.ExpireTime = os.ReadString();
        }

        #endregion

        #region 写类PtGmUserAddBuffInfo类型参数的方法
        /// <summary>
        /// 写类PtGmUserAddBuffInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserAddBuffInfo_Write(VirtualWorld.InStream ins, PtGmUserAddBuffInfo v)
        {
            // Writes the four fields in the same order.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.AddBuffType);
            ins.WriteInt(v.TargetDogID);
            ins.WriteString(v.ExpireTime);
        }

        #endregion

        #endregion

        #region Class PtGmUserDogEquipInfo

        #region 读类PtGmUserDogEquipInfo类型参数的方法
        /// <summary>
        /// 读类PtGmUserDogEquipInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserDogEquipInfo_Read(VirtualWorld.OutStream os, out PtGmUserDogEquipInfo v)
        {
            // Four fields of one equipment entry.
            v = new PtGmUserDogEquipInfo();
            v.UserID = os.ReadInt();
            v.EquipID = os.ReadInt();
            v.UniqueID = os.ReadString();
            v.ExpireTime = os.ReadString();
        }

        #endregion

        #region 写类PtGmUserDogEquipInfo类型参数的方法
        /// <summary>
        /// 写类PtGmUserDogEquipInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserDogEquipInfo_Write(VirtualWorld.InStream ins, PtGmUserDogEquipInfo v)
        {
            // Writes the four fields in reader order.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.EquipID);
            ins.WriteString(v.UniqueID);
            ins.WriteString(v.ExpireTime);
        }

        #endregion

        #endregion

        #region Class PtGmUserDogInfo

        #region 读类PtGmUserDogInfo类型参数的方法
        /// <summary>
        /// 读类PtGmUserDogInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserDogInfo_Read(VirtualWorld.OutStream os, out PtGmUserDogInfo v)
        {
            // Reads 43 scalar fields and then three count-prefixed lists. This is the longest
            // record here, and every read must line up with PtGmUserDogInfo_Write.
            v = new PtGmUserDogInfo();
            v.UserID = os.ReadInt();
            v.UserDogID = os.ReadInt();
            v.DogItemID = os.ReadInt();
            v.Generations = os.ReadInt();
            v.NoFullBlood = os.ReadByte();
            v.GetTime = os.ReadString();
            v.NickName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Traits1 = os.ReadByte();
            v.DogQuality = os.ReadByte();
            // BornMotion uses ReadShort, between DogQuality and Color.
            v.BornMotion = os.ReadShort();
            v.Color = os.ReadInt();
            v.State = os.ReadByte();
            v.Level = os.ReadByte();
            v.Exp = os.ReadInt();
            v.Maturity = os.ReadInt();
            v.Health = os.ReadByte();
            v.Illness = os.ReadInt();
            v.GetIllnessTime = os.ReadString();
            // Bones uses ReadShort, followed by LastBonesCalcTime as a string.
            v.Bones = os.ReadShort();
            v.LastBonesCalcTime = os.ReadString();
            // Obedience through FightOrd are seven consecutive byte fields.
            v.Obedience = os.ReadByte();
            v.RobFatigue = os.ReadByte();
            v.Food = os.ReadByte();
            v.Water = os.ReadByte();
            v.Clean = os.ReadByte();
            v.Intimacy = os.ReadByte();
            v.FightOrd = os.ReadByte();
            v.PraisedTimes = os.ReadInt();
            v.DogScore = os.ReadInt();
            v.PremierWinNum = os.ReadInt();
            v.MarryState = os.ReadByte();
            v.MateUserID = os.ReadInt();
            v.MateUserDogID = os.ReadInt();
            v.LastMarryTime = os.ReadString();
            v.MarryTimes = os.ReadByte();
            v.LastDivorceTime = os.ReadString();
            v.LastCopulationTime = os.ReadString();
            v.LastFetationTime = os.ReadString();
            v.FetationTimes = os.ReadByte();
            v.FetationHealth = os.ReadByte();
            v.LastParturitionTime = os.ReadString();
            v.ParturitionTimes = os.ReadByte();
            // The equipment list follows ParturitionTimes and has its own ushort count.
            PtGmUserDogEquipList_Read(os, out v.EquipList);
            // The pattern list starts where the equipment list ends.
            PtGmUserDogPatternList_Read(os, out v.PatternList);
            // The motion list closes the dog record.
            PtGmUserDogMotionList_Read(os, out v.MotionList);
        }

        #endregion

        #region 写类PtGmUserDogInfo类型参数的方法
        /// <summary>
        /// 写类PtGmUserDogInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserDogInfo_Write(VirtualWorld.InStream ins, PtGmUserDogInfo v)
        {
            // Writes the 43 scalars in reader order before the three nested lists.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.UserDogID);
            ins.WriteInt(v.DogItemID);
            ins.WriteInt(v.Generations);
            ins.WriteByte(v.NoFullBlood);
            ins.WriteString(v.GetTime);
            ins.WriteString(v.NickName);
            ins.WriteByte(v.Gender);
            ins.WriteByte(v.Traits1);
            ins.WriteByte(v.DogQuality);
            // BornMotion uses WriteShort, matching ReadShort in the reader.
            ins.WriteShort(v.BornMotion);
            ins.WriteInt(v.Color);
            ins.WriteByte(v.State);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.Exp);
            ins.WriteInt(v.Maturity);
            ins.WriteByte(v.Health);
            ins.WriteInt(v.Illness);
            ins.WriteString(v.GetIllnessTime);
            // Bones uses WriteShort, matching ReadShort in the reader.
            ins.WriteShort(v.Bones);
            ins.WriteString(v.LastBonesCalcTime);
            ins.WriteByte(v.Obedience);
            ins.WriteByte(v.RobFatigue);
            ins.WriteByte(v.Food);
            ins.WriteByte(v.Water);
            ins.WriteByte(v.Clean);
            ins.WriteByte(v.Intimacy);
            ins.WriteByte(v.FightOrd);
            ins.WriteInt(v.PraisedTimes);
            ins.WriteInt(v.DogScore);
            ins.WriteInt(v.PremierWinNum);
            ins.WriteByte(v.MarryState);
            ins.WriteInt(v.MateUserID);
            ins.WriteInt(v.MateUserDogID);
            ins.WriteString(v.LastMarryTime);
            ins.WriteByte(v.MarryTimes);
            ins.WriteString(v.LastDivorceTime);
            ins.WriteString(v.LastCopulationTime);
            ins.WriteString(v.LastFetationTime);
            ins.WriteByte(v.FetationTimes);
            ins.WriteByte(v.FetationHealth);
            ins.WriteString(v.LastParturitionTime);
            ins.WriteByte(v.ParturitionTimes);
            // Writes equipment, then patterns, then motions; reordering these calls would break
            // the reader.
            PtGmUserDogEquipList_Write(ins, v.EquipList);
            PtGmUserDogPatternList_Write(ins, v.PatternList);
            PtGmUserDogMotionList_Write(ins, v.MotionList);
        }

        #endregion

        #endregion

        #region Class PtGmUserDogMotionInfo

        #region 读类PtGmUserDogMotionInfo类型参数的方法
        /// <summary>
        /// 读类PtGmUserDogMotionInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserDogMotionInfo_Read(VirtualWorld.OutStream os, out PtGmUserDogMotionInfo v)
        {
            // Seven fields; MotionID uses ReadShort.
            v = new PtGmUserDogMotionInfo();
            v.UserID = os.ReadInt();
            v.MotionID = os.ReadShort();
            v.Level = os.ReadByte();
            v.SkillExp = os.ReadInt();
            v.UpgradeTime = os.ReadString();
            v.StrengthLevel = os.ReadByte();
            v.StrengthTime = os.ReadString();
        }

        #endregion

        #region 写类PtGmUserDogMotionInfo类型参数的方法
        /// <summary>
        /// 写类PtGmUserDogMotionInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserDogMotionInfo_Write(VirtualWorld.InStream ins, PtGmUserDogMotionInfo v)
        {
            // Writes the seven fields in reader order.
            ins.WriteInt(v.UserID);
            ins.WriteShort(v.MotionID);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.SkillExp);
            ins.WriteString(v.UpgradeTime);
            ins.WriteByte(v.StrengthLevel);
            ins.WriteString(v.StrengthTime);
        }

        #endregion

        #endregion

        #region Class PtGmUserDogPatternInfo

        #region 读类PtGmUserDogPatternInfo类型参数的方法
        /// <summary>
        /// 读类PtGmUserDogPatternInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserDogPatternInfo_Read(VirtualWorld.OutStream os, out PtGmUserDogPatternInfo v)
        {
            // Six fields; PatternPos is a string, and BornPattern is a byte.
            v = new PtGmUserDogPatternInfo();
            v.UserID = os.ReadInt();
            v.PatternID = os.ReadInt();
            v.PatternPos = os.ReadString();
            v.BornPattern = os.ReadByte();
            v.ExpireTime = os.ReadString();
            v.DrawTime = os.ReadString();
        }

        #endregion

        #region 写类PtGmUserDogPatternInfo类型参数的方法
        /// <summary>
        /// 写类PtGmUserDogPatternInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserDogPatternInfo_Write(VirtualWorld.InStream ins, PtGmUserDogPatternInfo v)
        {
            // Writes the six fields in reader order.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.PatternID);
            ins.WriteString(v.PatternPos);
            ins.WriteByte(v.BornPattern);
            ins.WriteString(v.ExpireTime);
            ins.WriteString(v.DrawTime);
        }

        #endregion

        #endregion

        #region Class PtGmUserGoodsInfo

        #region 读类PtGmUserGoodsInfo类型参数的方法
        /// <summary>
        /// 读类PtGmUserGoodsInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserGoodsInfo_Read(VirtualWorld.OutStream os, out PtGmUserGoodsInfo v)
        {
            // Five fields of one goods entry.
            v = new PtGmUserGoodsInfo();
            v.UserID = os.ReadInt();
            v.GoodsID = os.ReadInt();
            v.UniqueID = os.ReadString();
            v.Num = os.ReadInt();
            v.ExpireTime = os.ReadString();
        }

        #endregion

        #region 写类PtGmUserGoodsInfo类型参数的方法
        /// <summary>
        /// 写类PtGmUserGoodsInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserGoodsInfo_Write(VirtualWorld.InStream ins, PtGmUserGoodsInfo v)
        {
            // Writes the five fields in reader order.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.GoodsID);
            ins.WriteString(v.UniqueID);
            ins.WriteInt(v.Num);
            ins.WriteString(v.ExpireTime);
        }

        #endregion

        #endregion

        #region Class PtGmUserRoleInfo

        #region 读类PtGmUserRoleInfo类型参数的方法
        /// <summary>
        /// 读类PtGmUserRoleInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserRoleInfo_Read(VirtualWorld.OutStream os, out PtGmUserRoleInfo v)
        {
            // Reads the 26 fields of a role record in a fixed order.
            v = new PtGmUserRoleInfo();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Birthday = os.ReadString();
            v.Country = os.ReadString();
            v.City = os.ReadString();
            v.Signature = os.ReadString();
            v.Level = os.ReadByte();
            v.Exp = os.ReadInt();
            v.MemberExpireTime = os.ReadString();
            v.Gold = os.ReadInt();
            v.GoldBag = os.ReadInt();
            // GoldBagLvl uses ReadByte, between the GoldBag int and the TakeGoldBagTime string.
            v.GoldBagLvl = os.ReadByte();
            v.TakeGoldBagTime = os.ReadString();
            v.PremierCup = os.ReadInt();
            v.HouseID = os.ReadInt();
            v.HouseNo = os.ReadInt();
            v.HouseUniqueID = os.ReadString();
            v.HouseExpireTime = os.ReadString();
            v.HousePraisedTimes = os.ReadInt();
            v.ProtectEndTime = os.ReadString();
            v.InGuildID = os.ReadInt();
            v.InGuildName = os.ReadString();
            v.GuildScore = os.ReadInt();
            // OnceHasDogBreeds is read as one string at the end; this code does not split it.
            v.OnceHasDogBreeds = os.ReadString();
        }

        #endregion

        #region 写类PtGmUserRoleInfo类型参数的方法
        /// <summary>
        /// 写类PtGmUserRoleInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserRoleInfo_Write(VirtualWorld.InStream ins, PtGmUserRoleInfo v)
        {
            // Writes the 26 fields in the order PtGmUserRoleInfo_Read expects.
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteString(v.Birthday);
            ins.WriteString(v.Country);
            ins.WriteString(v.City);
            ins.WriteString(v.Signature);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.Exp);
            ins.WriteString(v.MemberExpireTime);
            ins.WriteInt(v.Gold);
            ins.WriteInt(v.GoldBag);
            ins.WriteByte(v.GoldBagLvl);
            ins.WriteString(v.TakeGoldBagTime);
            ins.WriteInt(v.PremierCup);
            ins.WriteInt(v.HouseID);
            ins.WriteInt(v.HouseNo);
            ins.WriteString(v.HouseUniqueID);
            ins.WriteString(v.HouseExpireTime);
            ins.WriteInt(v.HousePraisedTimes);
            ins.WriteString(v.ProtectEndTime);
            ins.WriteInt(v.InGuildID);
            ins.WriteString(v.InGuildName);
            ins.WriteInt(v.GuildScore);
            ins.WriteString(v.OnceHasDogBreeds);
        }

        #endregion

        #endregion

        #region Class PtGmUserRoomInfo

        #region 读类PtGmUserRoomInfo类型参数的方法
        /// <summary>
        /// 读类PtGmUserRoomInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserRoomInfo_Read(VirtualWorld.OutStream os, out PtGmUserRoomInfo v)
        {
            // Six scalar fields, then the room's placement list.
            v = new PtGmUserRoomInfo();
            v.UserID = os.ReadInt();
            // RoomID and RoomTheme use ReadShort.
            v.RoomID = os.ReadShort();
            v.RoomName = os.ReadString();
            v.RoomTheme = os.ReadShort();
            v.BaseComfort = os.ReadInt();
            v.BaseWorth = os.ReadInt();
            // The placement list closes the room record.
            PtGmUserRoomSetList_Read(os, out v.RoomSet);
        }

        #endregion

        #region 写类PtGmUserRoomInfo类型参数的方法
        /// <summary>
        /// 写类PtGmUserRoomInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserRoomInfo_Write(VirtualWorld.InStream ins, PtGmUserRoomInfo v)
        {
            // Writes the six scalars, then the placement list.
            ins.WriteInt(v.UserID);
            ins.WriteShort(v.RoomID);
            ins.WriteString(v.RoomName);
            ins.WriteShort(v.RoomTheme);
            ins.WriteInt(v.BaseComfort);
            ins.WriteInt(v.BaseWorth);
            PtGmUserRoomSetList_Write(ins, v.RoomSet);
        }

        #endregion

        #endregion

        #region Class PtGmUserRoomSetInfo

        #region 读类PtGmUserRoomSetInfo类型参数的方法
        /// <summary>
        /// 读类PtGmUserRoomSetInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserRoomSetInfo_Read(VirtualWorld.OutStream os, out PtGmUserRoomSetInfo v)
        {
            // Nine fields: ids, an expiry time, three int coordinates, a byte facing and a Data1
            // string.
            v = new PtGmUserRoomSetInfo();
            v.UserID = os.ReadInt();
            v.FurnitureID = os.ReadInt();
            v.UniqueID = os.ReadString();
            v.ExpireTime = os.ReadString();
            v.PosX = os.ReadInt();
            v.PosY = os.ReadInt();
            v.PosZ = os.ReadInt();
            v.PosForward = os.ReadByte();
            // Data1 is read as an uninterpreted string.
            v.Data1 = os.ReadString();
        }

        #endregion

        #region 写类PtGmUserRoomSetInfo类型参数的方法
        /// <summary>
        /// 写类PtGmUserRoomSetInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserRoomSetInfo_Write(VirtualWorld.InStream ins, PtGmUserRoomSetInfo v)
        {
            // Writes the nine fields in reader order.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.FurnitureID);
            ins.WriteString(v.UniqueID);
            ins.WriteString(v.ExpireTime);
            ins.WriteInt(v.PosX);
            ins.WriteInt(v.PosY);
            ins.WriteInt(v.PosZ);
            ins.WriteByte(v.PosForward);
            ins.WriteString(v.Data1);
        }

        #endregion

        #endregion

        #region Class PtGmUserTaskCondInfo

        #region 读类PtGmUserTaskCondInfo类型参数的方法
        /// <summary>
        /// 读类PtGmUserTaskCondInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserTaskCondInfo_Read(VirtualWorld.OutStream os, out PtGmUserTaskCondInfo v)
        {
            // Three fields; CondID uses ReadByte.
            v = new PtGmUserTaskCondInfo();
            v.UserID = os.ReadInt();
            v.CondID = os.ReadByte();
            v.DataWhenCreate = os.ReadString();
        }

        #endregion

        #region 写类PtGmUserTaskCondInfo类型参数的方法
        /// <summary>
        /// 写类PtGmUserTaskCondInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserTaskCondInfo_Write(VirtualWorld.InStream ins, PtGmUserTaskCondInfo v)
        {
            // Writes the three fields in reader order.
            ins.WriteInt(v.UserID);
            ins.WriteByte(v.CondID);
            ins.WriteString(v.DataWhenCreate);
        }

        #endregion

        #endregion

        #region Class PtGmUserTaskInfo

        #region 读类PtGmUserTaskInfo类型参数的方法
        /// <summary>
        /// 读类PtGmUserTaskInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtGmUserTaskInfo_Read(VirtualWorld.OutStream os, out PtGmUserTaskInfo v)
        {
            // Three scalars, then the condition list.
            v = new PtGmUserTaskInfo();
            v.UserID = os.ReadInt();
            v.TaskID = os.ReadInt();
            v.State = os.ReadByte();
            // The condition list closes the task record.
            PtGmUserTaskCondList_Read(os, out v.CondList);
        }

        #endregion

        #region 写类PtGmUserTaskInfo类型参数的方法
        /// <summary>
        /// 写类PtGmUserTaskInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtGmUserTaskInfo_Write(VirtualWorld.InStream ins, PtGmUserTaskInfo v)
        {
            // Writes the three scalars, then the condition list.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.TaskID);
            ins.WriteByte(v.State);
            PtGmUserTaskCondList_Write(ins, v.CondList);
        }

        #endregion

        #endregion

        #region Class PtOnlineUserInfo

        #region 读类PtOnlineUserInfo类型参数的方法
        /// <summary>
        /// 读类PtOnlineUserInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtOnlineUserInfo_Read(VirtualWorld.OutStream os, out PtOnlineUserInfo v)
        {
            // Three fields: UserID, RoleName and Gender.
            v = new PtOnlineUserInfo();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
        }

        #endregion

        #region 写类PtOnlineUserInfo类型参数的方法
        /// <summary>
        /// 写类PtOnlineUserInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtOnlineUserInfo_Write(VirtualWorld.InStream ins, PtOnlineUserInfo v)
        {
            // Writes the three fields in reader order.
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
        }

        #endregion

        #endregion

        #region Class PtPushNotifyInfo

        #region 读类PtPushNotifyInfo类型参数的方法
        /// <summary>
        /// 读类PtPushNotifyInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtPushNotifyInfo_Read(VirtualWorld.OutStream os, out PtPushNotifyInfo v)
        {
            // Six fields, starting with an ActType byte followed by five strings.
            v = new PtPushNotifyInfo();
            v.ActType = os.ReadByte();
            v.Title = os.ReadString();
            v.Text = os.ReadString();
            v.Platform = os.ReadString();
            // NotifyIdList is read as one string; this code does not split it.
            v.NotifyIdList = os.ReadString();
            v.ExtraInfo = os.ReadString();
        }

        #endregion

        #region 写类PtPushNotifyInfo类型参数的方法
        /// <summary>
        /// 写类PtPushNotifyInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtPushNotifyInfo_Write(VirtualWorld.InStream ins, PtPushNotifyInfo v)
        {
            // Writes the six fields in reader order.
            ins.WriteByte(v.ActType);
            ins.WriteString(v.Title);
            ins.WriteString(v.Text);
            ins.WriteString(v.Platform);
            ins.WriteString(v.NotifyIdList);
            ins.WriteString(v.ExtraInfo);
        }

        #endregion

        #endregion

        #region Class PtRolePropChangeInfo

        #region 读类PtRolePropChangeInfo类型参数的方法
        /// <summary>
        /// 读类PtRolePropChangeInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtRolePropChangeInfo_Read(VirtualWorld.OutStream os, out PtRolePropChangeInfo v)
        {
            // The property is decoded by EnumRoleProp_Read before the AddedVal int.
            v = new PtRolePropChangeInfo();
            EnumRoleProp_Read(os, out v.RoleProp);
            v.AddedVal = os.ReadInt();
        }

        #endregion

        #region 写类PtRolePropChangeInfo类型参数的方法
        /// <summary>
        /// 写类PtRolePropChangeInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtRolePropChangeInfo_Write(VirtualWorld.InStream ins, PtRolePropChangeInfo v)
        {
            // Writes the enum first, then AddedVal, matching the reader.
            EnumRoleProp_Write(ins, v.RoleProp);
            ins.WriteInt(v.AddedVal);
        }

        #endregion

        #endregion

        #region Class PtRoomSetChangeInfo

        #region 读类PtRoomSetChangeInfo类型参数的方法
        /// <summary>
        /// 读类PtRoomSetChangeInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtRoomSetChangeInfo_Read(VirtualWorld.OutStream os, out PtRoomSetChangeInfo v)
        {
            v = new PtRoomSetChangeInfo();
            // Six fields. posx and posy use ReadInt, while posz and posforward use ReadByte.
            v.furnitureid = os.ReadInt();
            v.furnitureuniqueid = os.ReadString();
            v.posx = os.ReadInt();
            v.posy = os.ReadInt();
            // posz is read with ReadByte, unlike posx and posy, and the writer uses WriteByte to
            // match.
            v.posz = os.ReadByte();
            v.posforward = os.ReadByte();
        }

        #endregion

        #region 写类PtRoomSetChangeInfo类型参数的方法
        /// <summary>
        /// 写类PtRoomSetChangeInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtRoomSetChangeInfo_Write(VirtualWorld.InStream ins, PtRoomSetChangeInfo v)
        {
            // Writes the six fields in reader order.
            ins.WriteInt(v.furnitureid);
            ins.WriteString(v.furnitureuniqueid);
            ins.WriteInt(v.posx);
            ins.WriteInt(v.posy);
            // posz uses WriteByte here, in step with the reader's ReadByte.
            ins.WriteByte(v.posz);
            ins.WriteByte(v.posforward);
        }

        #endregion

        #endregion

        #region Class PtSearchedUserInfo

        #region 读类PtSearchedUserInfo类型参数的方法
        /// <summary>
        /// 读类PtSearchedUserInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtSearchedUserInfo_Read(VirtualWorld.OutStream os, out PtSearchedUserInfo v)
        {
            // Six fields, with C_Age as an int between Gender and Icon.
            v = new PtSearchedUserInfo();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.C_Age = os.ReadInt();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
        }

        #endregion

        #region 写类PtSearchedUserInfo类型参数的方法
        /// <summary>
        /// 写类PtSearchedUserInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtSearchedUserInfo_Write(VirtualWorld.InStream ins, PtSearchedUserInfo v)
        {
            // Writes the six fields in reader order.
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteInt(v.C_Age);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
        }

        #endregion

        #endregion

        #region Class PtStreetFightRankInfo

        #region 读类PtStreetFightRankInfo类型参数的方法
        /// <summary>
        /// 读类PtStreetFightRankInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtStreetFightRankInfo_Read(VirtualWorld.OutStream os, out PtStreetFightRankInfo v)
        {
            // Eight fields with the same call types and order as PtGameRankInfo_Read.
            v = new PtStreetFightRankInfo();
            v.RankIdx = os.ReadInt();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.HouseNo = os.ReadInt();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.Score = os.ReadInt();
        }

        #endregion

        #region 写类PtStreetFightRankInfo类型参数的方法
        /// <summary>
        /// 写类PtStreetFightRankInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtStreetFightRankInfo_Write(VirtualWorld.InStream ins, PtStreetFightRankInfo v)
        {
            // Writes the eight fields in reader order.
            ins.WriteInt(v.RankIdx);
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteInt(v.HouseNo);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.Score);
        }

        #endregion

        #endregion

        #region Class PtUserRankInfo

        #region 读类PtUserRankInfo类型参数的方法
        /// <summary>
        /// 读类PtUserRankInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtUserRankInfo_Read(VirtualWorld.OutStream os, out PtUserRankInfo v)
        {
            // Eight fields, with RankNo first and RankInt last.
            v = new PtUserRankInfo();
            v.RankNo = os.ReadInt();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.HouseNo = os.ReadInt();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.RankInt = os.ReadInt();
        }

        #endregion

        #region 写类PtUserRankInfo类型参数的方法
        /// <summary>
        /// 写类PtUserRankInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtUserRankInfo_Write(VirtualWorld.InStream ins, PtUserRankInfo v)
        {
            // Writes the eight fields in reader order.
            ins.WriteInt(v.RankNo);
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteInt(v.HouseNo);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.RankInt);
        }

        #endregion

        #endregion

        #region Class PtVisitUserInfo

        #region 读类PtVisitUserInfo类型参数的方法
        /// <summary>
        /// 读类PtVisitUserInfo类型参数
        /// </summary>
        /// <param name="os">输出流</param>
        /// <param name="v">待读出值</param>
        public static void PtVisitUserInfo_Read(VirtualWorld.OutStream os, out PtVisitUserInfo v)
        {
            // Five fields: id, name, gender, icon and level.
            v = new PtVisitUserInfo();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
        }

        #endregion

        #region 写类PtVisitUserInfo类型参数的方法
        /// <summary>
        /// 写类PtVisitUserInfo类型参数
        /// </summary>
        /// <param name="ins">输入流</param>
        /// <param name="v">待写入值</param>
        public static void PtVisitUserInfo_Write(VirtualWorld.InStream ins, PtVisitUserInfo v)
        {
            // Writes the five fields in reader order.
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
        }

        #endregion

        #endregion
    }
}
