/*
 * Converts protocol records, lists and enumerations to and from a sequential binary stream, with
 * one Write and one Read method per type. Each Write method pushes fields onto a
 * VirtualWorld.InStream in a fixed order, and its matching Read method pulls the same fields back
 * from a VirtualWorld.OutStream in exactly that order, so the two must always change together.
 * List methods prefix the elements with a 16-bit count and then call the element's record method
 * for each entry. Record methods call list or enumeration methods for nested members, so a single
 * call can write or read a whole tree.
 */
namespace protocol
{
	public partial class METHODS
	{
		/// <summary>
		/// Writes a friend entry as a flat sequence of ints, bytes and strings. There is no field
		/// tag or length header, so the reader relies entirely on this exact order and on each
		/// value having the same width on both sides.
		/// </summary>
		public static void PtUserFriendInfo_Write ( VirtualWorld.InStream ins, PtUserFriendInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.FriendUserID);
			ins.WriteString(v.AddTime);
			ins.WriteString(v.AddSource);
			ins.WriteInt(v.RelationShip);
			ins.WriteByte(v.TodayInteractiveAddRelationShipTimes);
			ins.WriteString(v.LastInteractiveAddRelationShipTime);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.IsVip);
			ins.WriteString(v.MemberExpireTime);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteString(v.DogItemIdSet);
			ins.WriteInt(v.RelationShipToMe);
		}

		/// <summary>
		/// Rebuilds a friend entry by reading fields in the order PtUserFriendInfo_Write wrote
		/// them. Inserting, removing or reordering a line here without matching it in the writer
		/// shifts every later field and corrupts the rest of the stream.
		/// </summary>
		public static void PtUserFriendInfo_Read ( VirtualWorld.OutStream os, out PtUserFriendInfo v )
		{
			// A new instance is created before any read, so the out parameter is always assigned
			// before the stream is touched, as C# requires.
			v = new PtUserFriendInfo();
			v.UserID = os.ReadInt();
			v.FriendUserID = os.ReadInt();
			v.AddTime = os.ReadString();
			v.AddSource = os.ReadString();
			v.RelationShip = os.ReadInt();
			v.TodayInteractiveAddRelationShipTimes = os.ReadByte();
			v.LastInteractiveAddRelationShipTime = os.ReadString();
			v.RoleName = os.ReadString();
			v.IsVip = os.ReadByte();
			v.MemberExpireTime = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.DogItemIdSet = os.ReadString();
			v.RelationShipToMe = os.ReadInt();
		}

		/// <summary>
		/// Serialises a followed-user entry: two user ids, then the add time and explanation, then
		/// the followed user's display fields. From RoleName onward the shape matches the fans
		/// record.
		/// </summary>
		public static void PtUserAttentToInfo_Write ( VirtualWorld.InStream ins, PtUserAttentToInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.AttentToUserID);
			ins.WriteString(v.AddTime);
			ins.WriteString(v.Explain);
			ins.WriteString(v.RoleName);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteString(v.DogItemIdSet);
		}

		/// <summary>
		/// Reads a followed-user entry field by field in the writer's order. Each call advances the
		/// stream position, so the order of these statements is the wire format.
		/// </summary>
		public static void PtUserAttentToInfo_Read ( VirtualWorld.OutStream os, out PtUserAttentToInfo v )
		{
			v = new PtUserAttentToInfo();
			v.UserID = os.ReadInt();
			v.AttentToUserID = os.ReadInt();
			v.AddTime = os.ReadString();
			v.Explain = os.ReadString();
			v.RoleName = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.DogItemIdSet = os.ReadString();
		}

		/// <summary>
		/// Serialises a fans entry. It matches the followed-user record except that it carries no
		/// explanation string after AddTime.
		/// </summary>
		public static void PtUserFansInfo_Write ( VirtualWorld.InStream ins, PtUserFansInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.FansUserID);
			ins.WriteString(v.AddTime);
			ins.WriteString(v.RoleName);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteString(v.DogItemIdSet);
		}

		/// <summary>
		/// Reads a fans entry in the same order as PtUserFansInfo_Write, advancing the stream once
		/// per field.
		/// </summary>
		public static void PtUserFansInfo_Read ( VirtualWorld.OutStream os, out PtUserFansInfo v )
		{
			v = new PtUserFansInfo();
			v.UserID = os.ReadInt();
			v.FansUserID = os.ReadInt();
			v.AddTime = os.ReadString();
			v.RoleName = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.DogItemIdSet = os.ReadString();
		}

		/// <summary>
		/// Writes a short-message record. It starts with a 64-bit id, written with WriteLong, while
		/// the user ids that follow are written with WriteInt.
		/// </summary>
		public static void PtUserMessageInfo_Write ( VirtualWorld.InStream ins, PtUserMessageInfo v )
		{
			// The long id goes first, so a reader must call ReadLong here and not ReadInt, or
			// every later field is misaligned.
			ins.WriteLong(v.MessageID);
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.SendUserID);
			ins.WriteString(v.SendRoleName);
			ins.WriteByte(v.SendGender);
			ins.WriteString(v.SendIcon);
			ins.WriteString(v.Context);
			ins.WriteString(v.SendTime);
			ins.WriteByte(v.IsReaded);
			ins.WriteString(v.ReadTime);
			ins.WriteByte(v.IsHolded);
			ins.WriteString(v.HoldTime);
		}

		/// <summary>
		/// Reads a short-message record in writer order: the long id, the sender's fields, the
		/// content and send time, then the read and hold flags, each followed by its time string.
		/// </summary>
		public static void PtUserMessageInfo_Read ( VirtualWorld.OutStream os, out PtUserMessageInfo v )
		{
			v = new PtUserMessageInfo();
			v.MessageID = os.ReadLong();
			v.UserID = os.ReadInt();
			v.SendUserID = os.ReadInt();
			v.SendRoleName = os.ReadString();
			v.SendGender = os.ReadByte();
			v.SendIcon = os.ReadString();
			v.Context = os.ReadString();
			v.SendTime = os.ReadString();
			v.IsReaded = os.ReadByte();
			v.ReadTime = os.ReadString();
			v.IsHolded = os.ReadByte();
			v.HoldTime = os.ReadString();
		}

		/// <summary>
		/// Writes a mail record. Its layout is the message record with Title inserted before
		/// Context and an attachment flag and string placed before SendTime.
		/// </summary>
		public static void PtUserMailInfo_Write ( VirtualWorld.InStream ins, PtUserMailInfo v )
		{
			ins.WriteLong(v.MailID);
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.SendUserID);
			ins.WriteString(v.SendRoleName);
			ins.WriteByte(v.SendGender);
			ins.WriteString(v.SendIcon);
			ins.WriteString(v.Title);
			ins.WriteString(v.Context);
			// The attachment string is written after the flag whatever the flag holds, so the
			// reader always consumes both and the layout does not depend on the flag.
			ins.WriteByte(v.HasAttach);
			ins.WriteString(v.Attach);
			ins.WriteString(v.SendTime);
			ins.WriteByte(v.IsReaded);
			ins.WriteString(v.ReadTime);
			ins.WriteByte(v.IsHolded);
			ins.WriteString(v.HoldTime);
		}

		/// <summary>
		/// Reads a mail record in the same order as PtUserMailInfo_Write, including the attachment
		/// string that is always present after HasAttach.
		/// </summary>
		public static void PtUserMailInfo_Read ( VirtualWorld.OutStream os, out PtUserMailInfo v )
		{
			v = new PtUserMailInfo();
			v.MailID = os.ReadLong();
			v.UserID = os.ReadInt();
			v.SendUserID = os.ReadInt();
			v.SendRoleName = os.ReadString();
			v.SendGender = os.ReadByte();
			v.SendIcon = os.ReadString();
			v.Title = os.ReadString();
			v.Context = os.ReadString();
			v.HasAttach = os.ReadByte();
			v.Attach = os.ReadString();
			v.SendTime = os.ReadString();
			v.IsReaded = os.ReadByte();
			v.ReadTime = os.ReadString();
			v.IsHolded = os.ReadByte();
			v.HoldTime = os.ReadString();
		}

		/// <summary>
		/// Writes one comment on a broadcast. It starts with the broadcast's long id, then the
		/// comment id and the sender's display fields, and ends with the state byte and its change
		/// time.
		/// </summary>
		public static void PtUserBroadCommentInfo_Write ( VirtualWorld.InStream ins, PtUserBroadCommentInfo v )
		{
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
			ins.WriteString(v.StateChangeTime);
		}

		/// <summary>
		/// Reads a broadcast comment in writer order. BroadID is read as a long and CommentID as an
		/// int, matching the writer.
		/// </summary>
		public static void PtUserBroadCommentInfo_Read ( VirtualWorld.OutStream os, out PtUserBroadCommentInfo v )
		{
			v = new PtUserBroadCommentInfo();
			v.BroadID = os.ReadLong();
			v.CommentID = os.ReadInt();
			v.SendUserID = os.ReadInt();
			v.SendRoleName = os.ReadString();
			v.SendIsVip = os.ReadByte();
			v.SendMemberExpireTime = os.ReadString();
			v.SendGender = os.ReadByte();
			v.SendIcon = os.ReadString();
			v.SendLevel = os.ReadByte();
			v.CommentContext = os.ReadString();
			v.SendTime = os.ReadString();
			v.State = os.ReadByte();
			v.StateChangeTime = os.ReadString();
		}

		/// <summary>
		/// Writes a broadcast post: its scalar fields first, then, last, its nested list of
		/// comments. Each comment is written in full inside the post, so one post's size grows with
		/// its comment count.
		/// </summary>
		public static void PtUserBroadInfo_Write ( VirtualWorld.InStream ins, PtUserBroadInfo v )
		{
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
			// Delegates to the list writer, which emits a ushort count followed by each comment
			// record. CommentList must not be null, because the list writer reads its Count.
			PtUserBroadCommentList_Write(ins, v.CommentList);
		}

		/// <summary>
		/// Reads a broadcast post, scalar fields first and then the nested comment list, mirroring
		/// PtUserBroadInfo_Write.
		/// </summary>
		public static void PtUserBroadInfo_Read ( VirtualWorld.OutStream os, out PtUserBroadInfo v )
		{
			v = new PtUserBroadInfo();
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
			v.SetTop = os.ReadByte();
			v.SetTopTime = os.ReadString();
			// The comment list is read last because the writer puts it last; the list reader
			// allocates a fresh list and assigns it through the out argument.
			PtUserBroadCommentList_Read(os, out v.CommentList);
		}

		/// <summary>
		/// Writes a puppy record: a long id, the owning user and dog, the mate's ids and names,
		/// lineage and appearance fields, then state and the ids of the taking user and dog.
		/// </summary>
		public static void PtUserBabyDogInfo_Write ( VirtualWorld.InStream ins, PtUserBabyDogInfo v )
		{
			ins.WriteLong(v.BabyDogID);
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.UserDogID);
			ins.WriteInt(v.MateUserID);
			ins.WriteString(v.MateRoleName);
			ins.WriteInt(v.MateUserDogID);
			ins.WriteString(v.MateDogNickName);
			ins.WriteByte(v.MateDogGender);
			ins.WriteInt(v.DogItemID);
			ins.WriteInt(v.Generations);
			ins.WriteByte(v.NoFullBlood);
			ins.WriteByte(v.Traits1);
			ins.WriteString(v.BirthTime);
			ins.WriteString(v.NickName);
			ins.WriteByte(v.Gender);
			ins.WriteInt(v.Color);
			ins.WriteString(v.ExchangeCode);
			ins.WriteByte(v.HoldDays);
			ins.WriteInt(v.PatternID);
			ins.WriteString(v.PatternPos);
			ins.WriteByte(v.State);
			ins.WriteString(v.StateChangeTime);
			ins.WriteInt(v.TakeUserID);
			ins.WriteInt(v.TakeUserDogID);
		}

		/// <summary>
		/// Reads a puppy record in writer order. The long id comes first, and the two trailing int
		/// ids are the last values this record consumes.
		/// </summary>
		public static void PtUserBabyDogInfo_Read ( VirtualWorld.OutStream os, out PtUserBabyDogInfo v )
		{
			v = new PtUserBabyDogInfo();
			v.BabyDogID = os.ReadLong();
			v.UserID = os.ReadInt();
			v.UserDogID = os.ReadInt();
			v.MateUserID = os.ReadInt();
			v.MateRoleName = os.ReadString();
			v.MateUserDogID = os.ReadInt();
			v.MateDogNickName = os.ReadString();
			v.MateDogGender = os.ReadByte();
			v.DogItemID = os.ReadInt();
			v.Generations = os.ReadInt();
			v.NoFullBlood = os.ReadByte();
			v.Traits1 = os.ReadByte();
			v.BirthTime = os.ReadString();
			v.NickName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Color = os.ReadInt();
			v.ExchangeCode = os.ReadString();
			v.HoldDays = os.ReadByte();
			v.PatternID = os.ReadInt();
			v.PatternPos = os.ReadString();
			v.State = os.ReadByte();
			v.StateChangeTime = os.ReadString();
			v.TakeUserID = os.ReadInt();
			v.TakeUserDogID = os.ReadInt();
		}

		/// <summary>
		/// Writes a dog equipment list as a ushort count followed by each element's record. The
		/// reader uses that count to know how many records follow.
		/// </summary>
		public static void PtUserDogEquipList_Write ( VirtualWorld.InStream ins, PtUserDogEquipList v )
		{
			// Count is cast to ushort, so the wire format can express at most 65535 entries per
			// list; for example, a list of 3 items writes 3 and then three equipment records.
			ins.WriteUShort((ushort)v.Count);
			// Elements are written in enumeration order, and the reader appends them in the same
			// order, so list order is preserved across the wire.
			foreach ( PtUserDogEquipInfo i in v )
			{
				PtUserDogEquipInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a ushort count n, then reads n equipment records and appends each to a new list.
		/// When n is 0 the result is an empty list, not null.
		/// </summary>
		public static void PtUserDogEquipList_Read ( VirtualWorld.OutStream os, out PtUserDogEquipList v )
		{
			v = new PtUserDogEquipList();
			// The count must be read before any element, because it is the only thing that says
			// where the list ends in the stream.
			ushort n = os.ReadUShort();
			// The loop counter is a ushort like n, so it covers every value from 0 up to n minus 1
			// without overflowing.
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserDogEquipInfo elem;
				PtUserDogEquipInfo_Read(os, out elem);
				// Each element is fully read before Add, so the list only ever holds complete
				// records.
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a dog pattern list as a ushort count followed by each pattern record, in
		/// enumeration order.
		/// </summary>
		public static void PtUserDogPatternList_Write ( VirtualWorld.InStream ins, PtUserDogPatternList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserDogPatternInfo i in v )
			{
				PtUserDogPatternInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a pattern list: a ushort count, then that many pattern records appended in stream
		/// order.
		/// </summary>
		public static void PtUserDogPatternList_Read ( VirtualWorld.OutStream os, out PtUserDogPatternList v )
		{
			v = new PtUserDogPatternList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserDogPatternInfo elem;
				PtUserDogPatternInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a dog motion list: a ushort count, then each motion record.
		/// </summary>
		public static void PtUserDogMotionList_Write ( VirtualWorld.InStream ins, PtUserDogMotionList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserDogMotionInfo i in v )
			{
				PtUserDogMotionInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a motion list by reading the ushort count and then that many motion records.
		/// </summary>
		public static void PtUserDogMotionList_Read ( VirtualWorld.OutStream os, out PtUserDogMotionList v )
		{
			v = new PtUserDogMotionList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserDogMotionInfo elem;
				PtUserDogMotionInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a list of dogs. Each dog record itself ends with three nested lists, so the byte
		/// length per element varies.
		/// </summary>
		public static void PtUserDogList_Write ( VirtualWorld.InStream ins, PtUserDogList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserDogInfo i in v )
			{
				PtUserDogInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a dog list: a count, then that many full dog records, each of which reads its own
		/// nested equipment, pattern and motion lists.
		/// </summary>
		public static void PtUserDogList_Read ( VirtualWorld.OutStream os, out PtUserDogList v )
		{
			v = new PtUserDogList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserDogInfo elem;
				PtUserDogInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes an item list as a ushort count followed by each goods record.
		/// </summary>
		public static void PtUserGoodsList_Write ( VirtualWorld.InStream ins, PtUserGoodsList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserGoodsInfo i in v )
			{
				PtUserGoodsInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads an item list: a ushort count, then that many goods records.
		/// </summary>
		public static void PtUserGoodsList_Read ( VirtualWorld.OutStream os, out PtUserGoodsList v )
		{
			v = new PtUserGoodsList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserGoodsInfo elem;
				PtUserGoodsInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a room placement list as a ushort count followed by each placement record.
		/// </summary>
		public static void PtUserRoomSetList_Write ( VirtualWorld.InStream ins, PtUserRoomSetList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserRoomSetInfo i in v )
			{
				PtUserRoomSetInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a room placement list, appending each record in stream order after the ushort
		/// count.
		/// </summary>
		public static void PtUserRoomSetList_Read ( VirtualWorld.OutStream os, out PtUserRoomSetList v )
		{
			v = new PtUserRoomSetList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserRoomSetInfo elem;
				PtUserRoomSetInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a room list. Each room record carries its own placement list, so rooms nest two
		/// list levels deep.
		/// </summary>
		public static void PtUserRoomList_Write ( VirtualWorld.InStream ins, PtUserRoomList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserRoomInfo i in v )
			{
				PtUserRoomInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a room list; each element read also reads that room's placement list before the
		/// next room starts.
		/// </summary>
		public static void PtUserRoomList_Read ( VirtualWorld.OutStream os, out PtUserRoomList v )
		{
			v = new PtUserRoomList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserRoomInfo elem;
				PtUserRoomInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a buff list as a ushort count followed by each buff record.
		/// </summary>
		public static void PtUserAddBuffList_Write ( VirtualWorld.InStream ins, PtUserAddBuffList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserAddBuffInfo i in v )
			{
				PtUserAddBuffInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a buff list: a count, then that many buff records.
		/// </summary>
		public static void PtUserAddBuffList_Read ( VirtualWorld.OutStream os, out PtUserAddBuffList v )
		{
			v = new PtUserAddBuffList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserAddBuffInfo elem;
				PtUserAddBuffInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes an action list as a ushort count followed by each action record.
		/// </summary>
		public static void PtUserOperActList_Write ( VirtualWorld.InStream ins, PtUserOperActList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserOperActInfo i in v )
			{
				PtUserOperActInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads an action list: a count, then that many action records, each holding an
		/// enumeration value.
		/// </summary>
		public static void PtUserOperActList_Read ( VirtualWorld.OutStream os, out PtUserOperActList v )
		{
			v = new PtUserOperActList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserOperActInfo elem;
				PtUserOperActInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a task condition list as a ushort count followed by each condition record.
		/// </summary>
		public static void PtUserTaskCondList_Write ( VirtualWorld.InStream ins, PtUserTaskCondList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserTaskCondInfo i in v )
			{
				PtUserTaskCondInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a task condition list: a count, then that many condition records.
		/// </summary>
		public static void PtUserTaskCondList_Read ( VirtualWorld.OutStream os, out PtUserTaskCondList v )
		{
			v = new PtUserTaskCondList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserTaskCondInfo elem;
				PtUserTaskCondInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a task list; each task record ends with its own condition list.
		/// </summary>
		public static void PtUserTaskList_Write ( VirtualWorld.InStream ins, PtUserTaskList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserTaskInfo i in v )
			{
				PtUserTaskInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a task list, each task reading its nested condition list before the next task.
		/// </summary>
		public static void PtUserTaskList_Read ( VirtualWorld.OutStream os, out PtUserTaskList v )
		{
			v = new PtUserTaskList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserTaskInfo elem;
				PtUserTaskInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a gather list as a ushort count followed by each gather record.
		/// </summary>
		public static void PtUserGatherList_Write ( VirtualWorld.InStream ins, PtUserGatherList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserGatherInfo i in v )
			{
				PtUserGatherInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a gather list: a count, then that many gather records.
		/// </summary>
		public static void PtUserGatherList_Read ( VirtualWorld.OutStream os, out PtUserGatherList v )
		{
			v = new PtUserGatherList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserGatherInfo elem;
				PtUserGatherInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a game score list as a ushort count followed by each score record.
		/// </summary>
		public static void PtUserGameScoreList_Write ( VirtualWorld.InStream ins, PtUserGameScoreList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserGameScoreInfo i in v )
			{
				PtUserGameScoreInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a game score list: a count, then that many score records.
		/// </summary>
		public static void PtUserGameScoreList_Read ( VirtualWorld.OutStream os, out PtUserGameScoreList v )
		{
			v = new PtUserGameScoreList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserGameScoreInfo elem;
				PtUserGameScoreInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a street fight list as a ushort count followed by each fight record.
		/// </summary>
		public static void PtUserStreetFightList_Write ( VirtualWorld.InStream ins, PtUserStreetFightList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserStreetFightInfo i in v )
			{
				PtUserStreetFightInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a street fight list: a count, then that many fight records.
		/// </summary>
		public static void PtUserStreetFightList_Read ( VirtualWorld.OutStream os, out PtUserStreetFightList v )
		{
			v = new PtUserStreetFightList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserStreetFightInfo elem;
				PtUserStreetFightInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a visit log list as a ushort count followed by each visit record.
		/// </summary>
		public static void PtUserVisitedLogList_Write ( VirtualWorld.InStream ins, PtUserVisitedLogList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserVisitedLogInfo i in v )
			{
				PtUserVisitedLogInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a visit log list: a count, then that many visit records.
		/// </summary>
		public static void PtUserVisitedLogList_Read ( VirtualWorld.OutStream os, out PtUserVisitedLogList v )
		{
			v = new PtUserVisitedLogList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserVisitedLogInfo elem;
				PtUserVisitedLogInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a game log list as a ushort count followed by each log record, two of whose
		/// fields are enumeration values.
		/// </summary>
		public static void PtUserGameLogList_Write ( VirtualWorld.InStream ins, PtUserGameLogList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserGameLogInfo i in v )
			{
				PtUserGameLogInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a game log list: a count, then that many log records.
		/// </summary>
		public static void PtUserGameLogList_Read ( VirtualWorld.OutStream os, out PtUserGameLogList v )
		{
			v = new PtUserGameLogList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserGameLogInfo elem;
				PtUserGameLogInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a friend list: for example, two friends produce a ushort 2 and then two complete
		/// friend records back to back.
		/// </summary>
		public static void PtUserFriendList_Write ( VirtualWorld.InStream ins, PtUserFriendList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserFriendInfo i in v )
			{
				PtUserFriendInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a friend list: a count, then that many friend records, using PtUserFriendInfo_Read
		/// for each.
		/// </summary>
		public static void PtUserFriendList_Read ( VirtualWorld.OutStream os, out PtUserFriendList v )
		{
			v = new PtUserFriendList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserFriendInfo elem;
				PtUserFriendInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a followed-user list as a ushort count followed by each entry.
		/// </summary>
		public static void PtUserAttentToList_Write ( VirtualWorld.InStream ins, PtUserAttentToList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserAttentToInfo i in v )
			{
				PtUserAttentToInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a followed-user list: a count, then that many entries.
		/// </summary>
		public static void PtUserAttentToList_Read ( VirtualWorld.OutStream os, out PtUserAttentToList v )
		{
			v = new PtUserAttentToList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserAttentToInfo elem;
				PtUserAttentToInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a fans list as a ushort count followed by each fans record.
		/// </summary>
		public static void PtUserFansList_Write ( VirtualWorld.InStream ins, PtUserFansList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserFansInfo i in v )
			{
				PtUserFansInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a fans list: a count, then that many fans records.
		/// </summary>
		public static void PtUserFansList_Read ( VirtualWorld.OutStream os, out PtUserFansList v )
		{
			v = new PtUserFansList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserFansInfo elem;
				PtUserFansInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a message list as a ushort count followed by each message record.
		/// </summary>
		public static void PtUserMessageList_Write ( VirtualWorld.InStream ins, PtUserMessageList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserMessageInfo i in v )
			{
				PtUserMessageInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a message list: a count, then that many message records.
		/// </summary>
		public static void PtUserMessageList_Read ( VirtualWorld.OutStream os, out PtUserMessageList v )
		{
			v = new PtUserMessageList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserMessageInfo elem;
				PtUserMessageInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a mail list as a ushort count followed by each mail record.
		/// </summary>
		public static void PtUserMailList_Write ( VirtualWorld.InStream ins, PtUserMailList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserMailInfo i in v )
			{
				PtUserMailInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a mail list: a count, then that many mail records.
		/// </summary>
		public static void PtUserMailList_Read ( VirtualWorld.OutStream os, out PtUserMailList v )
		{
			v = new PtUserMailList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserMailInfo elem;
				PtUserMailInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes the comment list nested inside a broadcast post: a ushort count, then each
		/// comment record.
		/// </summary>
		public static void PtUserBroadCommentList_Write ( VirtualWorld.InStream ins, PtUserBroadCommentList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserBroadCommentInfo i in v )
			{
				PtUserBroadCommentInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a comment list for a broadcast post: a count, then that many comment records.
		/// </summary>
		public static void PtUserBroadCommentList_Read ( VirtualWorld.OutStream os, out PtUserBroadCommentList v )
		{
			v = new PtUserBroadCommentList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserBroadCommentInfo elem;
				PtUserBroadCommentInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a broadcast list. Each post carries its comments inline, so the list holds two
		/// nested levels.
		/// </summary>
		public static void PtUserBroadList_Write ( VirtualWorld.InStream ins, PtUserBroadList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserBroadInfo i in v )
			{
				PtUserBroadInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a broadcast list; each post reads its whole comment list before the next post
		/// begins.
		/// </summary>
		public static void PtUserBroadList_Read ( VirtualWorld.OutStream os, out PtUserBroadList v )
		{
			v = new PtUserBroadList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserBroadInfo elem;
				PtUserBroadInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Writes a puppy list as a ushort count followed by each puppy record.
		/// </summary>
		public static void PtUserBabyDogList_Write ( VirtualWorld.InStream ins, PtUserBabyDogList v )
		{
			ins.WriteUShort((ushort)v.Count);
			foreach ( PtUserBabyDogInfo i in v )
			{
				PtUserBabyDogInfo_Write(ins, i);
			}
		}

		/// <summary>
		/// Reads a puppy list: a count, then that many puppy records.
		/// </summary>
		public static void PtUserBabyDogList_Read ( VirtualWorld.OutStream os, out PtUserBabyDogList v )
		{
			v = new PtUserBabyDogList();
			ushort n = os.ReadUShort();
			for ( ushort i = 0; i < n; ++ i )
			{
				PtUserBabyDogInfo elem;
				PtUserBabyDogInfo_Read(os, out elem);
				v.Add(elem);
			}
		}

		/// <summary>
		/// Encodes a server type as a 32-bit int through an explicit table, so the wire value is
		/// fixed by these cases and not by the enum's declared numbering. For example, EST_Map is
		/// written as 6.
		/// </summary>
		public static void EnumServerType_Write ( VirtualWorld.InStream ins, EnumServerType v )
		{
			// Each case writes exactly one int, and the reader decodes the same number back
			// through the mirror table.
			switch ( v )
			{
			case EnumServerType.EST_Unknown:
				ins.WriteInt(0);
				break;
			case EnumServerType.EST_Admin:
				ins.WriteInt(1);
				break;
			case EnumServerType.EST_Dbcache:
				ins.WriteInt(2);
				break;
			case EnumServerType.EST_Logic:
				ins.WriteInt(3);
				break;
			case EnumServerType.EST_Branch:
				ins.WriteInt(4);
				break;
			case EnumServerType.EST_Fight:
				ins.WriteInt(5);
				break;
			case EnumServerType.EST_Map:
				ins.WriteInt(6);
				break;
			case EnumServerType.EST_Rank:
				ins.WriteInt(7);
				break;
			case EnumServerType.EST_ProxyAlloc:
				ins.WriteInt(8);
				break;
			case EnumServerType.EST_Proxy:
				ins.WriteInt(9);
				break;
			case EnumServerType.EST_Upload:
				ins.WriteInt(10);
				break;
			case EnumServerType.EST_Gm:
				ins.WriteInt(11);
				break;
			case EnumServerType.EST_Ad:
				ins.WriteInt(12);
				break;
			}
		}

		/// <summary>
		/// Decodes a 32-bit int into a server type, reversing the writer's table. For example, 6
		/// yields EST_Map, and any value outside 0 to 12 throws.
		/// </summary>
		public static void EnumServerType_Read ( VirtualWorld.OutStream os, out EnumServerType v )
		{
			// The int is consumed from the stream before the switch, so even an unrecognised value
			// has already advanced the position when the exception is thrown.
			int e = os.ReadInt();
			switch ( e )
			{
			case 0:
				v = EnumServerType.EST_Unknown;
				break;
			case 1:
				v = EnumServerType.EST_Admin;
				break;
			case 2:
				v = EnumServerType.EST_Dbcache;
				break;
			case 3:
				v = EnumServerType.EST_Logic;
				break;
			case 4:
				v = EnumServerType.EST_Branch;
				break;
			case 5:
				v = EnumServerType.EST_Fight;
				break;
			case 6:
				v = EnumServerType.EST_Map;
				break;
			case 7:
				v = EnumServerType.EST_Rank;
				break;
			case 8:
				v = EnumServerType.EST_ProxyAlloc;
				break;
			case 9:
				v = EnumServerType.EST_Proxy;
				break;
			case 10:
				v = EnumServerType.EST_Upload;
				break;
			case 11:
				v = EnumServerType.EST_Gm;
				break;
			case 12:
				v = EnumServerType.EST_Ad;
				break;
			// Throwing here stops the caller from continuing with an unknown server type and with
			// a stream whose position may no longer line up with later fields.
			default:
				throw new System.Exception("unknown enumeration member!");
			}
		}

		/// <summary>
		/// Encodes a logout reason as a 32-bit int using a fixed table, 0 through 8; for example,
		/// ELR_DuplicateLogin is written as 4.
		/// </summary>
		public static void EnumLogoutReason_Write ( VirtualWorld.InStream ins, EnumLogoutReason v )
		{
			switch ( v )
			{
			case EnumLogoutReason.ELR_Unknown:
				ins.WriteInt(0);
				break;
			case EnumLogoutReason.ELR_ServerClose:
				ins.WriteInt(1);
				break;
			case EnumLogoutReason.ELR_UserSelfLogout:
				ins.WriteInt(2);
				break;
			case EnumLogoutReason.ELR_UserDisconnect:
				ins.WriteInt(3);
				break;
			case EnumLogoutReason.ELR_DuplicateLogin:
				ins.WriteInt(4);
				break;
			case EnumLogoutReason.ELR_AgentNotify:
				ins.WriteInt(5);
				break;
			case EnumLogoutReason.ELR_AgentConnectClosed:
				ins.WriteInt(6);
				break;
			case EnumLogoutReason.ELR_SessionOutTime:
				ins.WriteInt(7);
				break;
			case EnumLogoutReason.ELR_GmOper:
				ins.WriteInt(8);
				break;
			}
		}


		/// <summary>
		/// Reads a buff record: the user id, buff type and target dog id as ints, then the expiry
		/// string.
		/// </summary>
		public static void PtUserAddBuffInfo_Read ( VirtualWorld.OutStream os, out PtUserAddBuffInfo v )
		{
			v = new PtUserAddBuffInfo();
			v.UserID = os.ReadInt();
			v.AddBuffType = os.ReadInt();
			v.TargetDogID = os.ReadInt();
			v.ExpireTime = os.ReadString();
		}

		/// <summary>
		/// Writes a buff record in the order PtUserAddBuffInfo_Read expects: three ints, then the
		/// expiry string.
		/// </summary>
		public static void PtUserAddBuffInfo_Write ( VirtualWorld.InStream ins, PtUserAddBuffInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.AddBuffType);
			ins.WriteInt(v.TargetDogID);
			ins.WriteString(v.ExpireTime);
		}

		/// <summary>
		/// Reads an equipment record: two ints followed by the unique id and expiry strings.
		/// </summary>
		public static void PtUserDogEquipInfo_Read ( VirtualWorld.OutStream os, out PtUserDogEquipInfo v )
		{
			v = new PtUserDogEquipInfo();
			v.UserID = os.ReadInt();
			v.EquipID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.ExpireTime = os.ReadString();
		}

		/// <summary>
		/// Writes an equipment record: UserID and EquipID as ints, then UniqueID and ExpireTime as
		/// strings.
		/// </summary>
		public static void PtUserDogEquipInfo_Write ( VirtualWorld.InStream ins, PtUserDogEquipInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.EquipID);
			ins.WriteString(v.UniqueID);
			ins.WriteString(v.ExpireTime);
		}

		/// <summary>
		/// Reads a full dog record. The scalar fields come first, using int, byte, short and string
		/// reads that must each match the writer's width, and the three nested lists come last.
		/// </summary>
		public static void PtUserDogInfo_Read ( VirtualWorld.OutStream os, out PtUserDogInfo v )
		{
			v = new PtUserDogInfo();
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
			// BornMotion is read as a short; the writer uses WriteShort, and using a different
			// width on either side would shift every later field.
			v.BornMotion = os.ReadShort();
			v.Color = os.ReadInt();
			v.State = os.ReadByte();
			v.Level = os.ReadByte();
			v.Exp = os.ReadInt();
			v.Maturity = os.ReadInt();
			v.Health = os.ReadByte();
			v.Illness = os.ReadInt();
			v.GetIllnessTime = os.ReadString();
			v.Bones = os.ReadShort();
			v.LastBonesCalcTime = os.ReadString();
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
			// The three nested lists are read in the order equipment, pattern, motion, matching
			// PtUserDogInfo_Write; each allocates its own list.
			PtUserDogEquipList_Read(os, out v.EquipList);
			PtUserDogPatternList_Read(os, out v.PatternList);
			PtUserDogMotionList_Read(os, out v.MotionList);
		}

		/// <summary>
		/// Writes a full dog record: the scalar fields first, then the equipment, pattern and
		/// motion lists, each as a count followed by its records.
		/// </summary>
		public static void PtUserDogInfo_Write ( VirtualWorld.InStream ins, PtUserDogInfo v )
		{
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
			ins.WriteShort(v.BornMotion);
			ins.WriteInt(v.Color);
			ins.WriteByte(v.State);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.Exp);
			ins.WriteInt(v.Maturity);
			ins.WriteByte(v.Health);
			ins.WriteInt(v.Illness);
			ins.WriteString(v.GetIllnessTime);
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
			// All three list members must be non-null before writing, since each list writer reads
			// Count on the list it is given.
			PtUserDogEquipList_Write(ins, v.EquipList);
			PtUserDogPatternList_Write(ins, v.PatternList);
			PtUserDogMotionList_Write(ins, v.MotionList);
		}

		/// <summary>
		/// Reads a motion record. MotionID is a short here, while the preceding UserID is an int.
		/// </summary>
		public static void PtUserDogMotionInfo_Read ( VirtualWorld.OutStream os, out PtUserDogMotionInfo v )
		{
			v = new PtUserDogMotionInfo();
			v.UserID = os.ReadInt();
			v.MotionID = os.ReadShort();
			v.Level = os.ReadByte();
			v.SkillExp = os.ReadInt();
			v.UpgradeTime = os.ReadString();
			v.StrengthLevel = os.ReadByte();
			v.StrengthTime = os.ReadString();
		}

		/// <summary>
		/// Writes a motion record in the reader's order: int, short, byte, int, string, byte,
		/// string.
		/// </summary>
		public static void PtUserDogMotionInfo_Write ( VirtualWorld.InStream ins, PtUserDogMotionInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteShort(v.MotionID);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.SkillExp);
			ins.WriteString(v.UpgradeTime);
			ins.WriteByte(v.StrengthLevel);
			ins.WriteString(v.StrengthTime);
		}

		/// <summary>
		/// Reads a pattern record: two ints, the position string, the BornPattern byte and two time
		/// strings.
		/// </summary>
		public static void PtUserDogPatternInfo_Read ( VirtualWorld.OutStream os, out PtUserDogPatternInfo v )
		{
			v = new PtUserDogPatternInfo();
			v.UserID = os.ReadInt();
			v.PatternID = os.ReadInt();
			v.PatternPos = os.ReadString();
			v.BornPattern = os.ReadByte();
			v.ExpireTime = os.ReadString();
			v.DrawTime = os.ReadString();
		}

		/// <summary>
		/// Writes a pattern record with the same layout that PtUserDogPatternInfo_Read consumes.
		/// </summary>
		public static void PtUserDogPatternInfo_Write ( VirtualWorld.InStream ins, PtUserDogPatternInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.PatternID);
			ins.WriteString(v.PatternPos);
			ins.WriteByte(v.BornPattern);
			ins.WriteString(v.ExpireTime);
			ins.WriteString(v.DrawTime);
		}

		/// <summary>
		/// Reads a game log record. LogType and LogContext are decoded through their own
		/// enumeration readers, interleaved with plain field reads in writer order.
		/// </summary>
		public static void PtUserGameLogInfo_Read ( VirtualWorld.OutStream os, out PtUserGameLogInfo v )
		{
			v = new PtUserGameLogInfo();
			v.UserID = os.ReadInt();
			// The enumeration reader consumes its encoded value from the stream and assigns
			// LogType through the out argument.
			EnumGameLogType_Read(os, out v.LogType);
			v.RelatedUserID = os.ReadInt();
			v.RelatedRoleName = os.ReadString();
			v.RelatedGender = os.ReadByte();
			v.RelatedIcon = os.ReadString();
			v.RelatedLevel = os.ReadByte();
			v.LogTime = os.ReadString();
			// LogContext sits between LogTime and LogParam in the layout, so its reader must be
			// called at exactly this point.
			EnumGameLogContext_Read(os, out v.LogContext);
			v.LogParam = os.ReadString();
			v.CommentID = os.ReadShort();
			v.CommentMsg = os.ReadString();
			v.FriendAudited = os.ReadByte();
		}

		/// <summary>
		/// Writes a game log record, calling the enumeration writers for LogType and LogContext at
		/// the same positions the reader expects them.
		/// </summary>
		public static void PtUserGameLogInfo_Write ( VirtualWorld.InStream ins, PtUserGameLogInfo v )
		{
			ins.WriteInt(v.UserID);
			EnumGameLogType_Write(ins, v.LogType);
			ins.WriteInt(v.RelatedUserID);
			ins.WriteString(v.RelatedRoleName);
			ins.WriteByte(v.RelatedGender);
			ins.WriteString(v.RelatedIcon);
			ins.WriteByte(v.RelatedLevel);
			ins.WriteString(v.LogTime);
			EnumGameLogContext_Write(ins, v.LogContext);
			ins.WriteString(v.LogParam);
			ins.WriteShort(v.CommentID);
			ins.WriteString(v.CommentMsg);
			ins.WriteByte(v.FriendAudited);
		}

		/// <summary>
		/// Reads a score record. GameID is a short and GameMode a byte, between the two leading int
		/// ids and the score.
		/// </summary>
		public static void PtUserGameScoreInfo_Read ( VirtualWorld.OutStream os, out PtUserGameScoreInfo v )
		{
			v = new PtUserGameScoreInfo();
			v.UserID = os.ReadInt();
			v.UserDogID = os.ReadInt();
			v.GameID = os.ReadShort();
			v.GameMode = os.ReadByte();
			v.Score = os.ReadInt();
			v.RecTime = os.ReadString();
			v.UpdateTimes = os.ReadInt();
		}

		/// <summary>
		/// Writes a score record with the same widths and order as PtUserGameScoreInfo_Read.
		/// </summary>
		public static void PtUserGameScoreInfo_Write ( VirtualWorld.InStream ins, PtUserGameScoreInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.UserDogID);
			ins.WriteShort(v.GameID);
			ins.WriteByte(v.GameMode);
			ins.WriteInt(v.Score);
			ins.WriteString(v.RecTime);
			ins.WriteInt(v.UpdateTimes);
		}

		/// <summary>
		/// Reads a gather record: the item id and two counters as ints, each counter followed by
		/// its time string.
		/// </summary>
		public static void PtUserGatherInfo_Read ( VirtualWorld.OutStream os, out PtUserGatherInfo v )
		{
			v = new PtUserGatherInfo();
			v.UserID = os.ReadInt();
			v.GatherItemID = os.ReadInt();
			v.GatherNum = os.ReadInt();
			v.LastGatherTime = os.ReadString();
			v.HomeTakeNum = os.ReadInt();
			v.LastHomeTakeTime = os.ReadString();
		}

		/// <summary>
		/// Writes a gather record in the order the reader consumes it.
		/// </summary>
		public static void PtUserGatherInfo_Write ( VirtualWorld.InStream ins, PtUserGatherInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.GatherItemID);
			ins.WriteInt(v.GatherNum);
			ins.WriteString(v.LastGatherTime);
			ins.WriteInt(v.HomeTakeNum);
			ins.WriteString(v.LastHomeTakeTime);
		}

		/// <summary>
		/// Reads a goods record: the user and goods ids, the unique id string, the Num count and
		/// the expiry string.
		/// </summary>
		public static void PtUserGoodsInfo_Read ( VirtualWorld.OutStream os, out PtUserGoodsInfo v )
		{
			v = new PtUserGoodsInfo();
			v.UserID = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.ExpireTime = os.ReadString();
		}

		/// <summary>
		/// Writes a goods record with the same field order as PtUserGoodsInfo_Read.
		/// </summary>
		public static void PtUserGoodsInfo_Write ( VirtualWorld.InStream ins, PtUserGoodsInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.GoodsID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
			ins.WriteString(v.ExpireTime);
		}

		/// <summary>
		/// Reads an account record: the user id, five strings, then Cash as an int.
		/// </summary>
		public static void PtUserInfo_Read ( VirtualWorld.OutStream os, out PtUserInfo v )
		{
			v = new PtUserInfo();
			v.UserID = os.ReadInt();
			v.LoginName = os.ReadString();
			v.PlatKey = os.ReadString();
			v.RegTime = os.ReadString();
			v.EMail = os.ReadString();
			v.IdentityCard = os.ReadString();
			v.Cash = os.ReadInt();
		}

		/// <summary>
		/// Writes an account record in the order PtUserInfo_Read expects.
		/// </summary>
		public static void PtUserInfo_Write ( VirtualWorld.InStream ins, PtUserInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteString(v.LoginName);
			ins.WriteString(v.PlatKey);
			ins.WriteString(v.RegTime);
			ins.WriteString(v.EMail);
			ins.WriteString(v.IdentityCard);
			ins.WriteInt(v.Cash);
		}

		/// <summary>
		/// Reads an action record: the user id, an enumeration value, then the action time.
		/// </summary>
		public static void PtUserOperActInfo_Read ( VirtualWorld.OutStream os, out PtUserOperActInfo v )
		{
			v = new PtUserOperActInfo();
			v.UserID = os.ReadInt();
			// The enumeration reader decodes ActState and assigns it through the out argument,
			// advancing the stream past the encoded value.
			EnumRoleActState_Read(os, out v.ActState);
			v.ActTime = os.ReadString();
		}

		/// <summary>
		/// Writes an action record, encoding ActState through its enumeration writer between the
		/// user id and the time.
		/// </summary>
		public static void PtUserOperActInfo_Write ( VirtualWorld.InStream ins, PtUserOperActInfo v )
		{
			ins.WriteInt(v.UserID);
			EnumRoleActState_Write(ins, v.ActState);
			ins.WriteString(v.ActTime);
		}

		/// <summary>
		/// Reads a room record: the scalar fields first, with RoomID and RoomTheme as shorts, then
		/// its nested placement list.
		/// </summary>
		public static void PtUserRoomInfo_Read ( VirtualWorld.OutStream os, out PtUserRoomInfo v )
		{
			v = new PtUserRoomInfo();
			v.UserID = os.ReadInt();
			v.RoomID = os.ReadShort();
			v.RoomName = os.ReadString();
			v.RoomTheme = os.ReadShort();
			v.BaseComfort = os.ReadInt();
			v.BaseWorth = os.ReadInt();
			// The placement list comes last and is read as a count followed by that many placement
			// records.
			PtUserRoomSetList_Read(os, out v.RoomSet);
		}

		/// <summary>
		/// Writes a room record, then its placement list; RoomSet must not be null because the list
		/// writer reads its Count.
		/// </summary>
		public static void PtUserRoomInfo_Write ( VirtualWorld.InStream ins, PtUserRoomInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteShort(v.RoomID);
			ins.WriteString(v.RoomName);
			ins.WriteShort(v.RoomTheme);
			ins.WriteInt(v.BaseComfort);
			ins.WriteInt(v.BaseWorth);
			PtUserRoomSetList_Write(ins, v.RoomSet);
		}

		/// <summary>
		/// Reads a furniture placement: the ids, the expiry time, three int coordinates, a facing
		/// byte and a trailing data string.
		/// </summary>
		public static void PtUserRoomSetInfo_Read ( VirtualWorld.OutStream os, out PtUserRoomSetInfo v )
		{
			v = new PtUserRoomSetInfo();
			v.UserID = os.ReadInt();
			v.FurnitureID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.ExpireTime = os.ReadString();
			v.PosX = os.ReadInt();
			v.PosY = os.ReadInt();
			v.PosZ = os.ReadInt();
			v.PosForward = os.ReadByte();
			v.Data1 = os.ReadString();
		}

		/// <summary>
		/// Writes a furniture placement in the order PtUserRoomSetInfo_Read consumes it, PosX,
		/// PosY, PosZ and then PosForward.
		/// </summary>
		public static void PtUserRoomSetInfo_Write ( VirtualWorld.InStream ins, PtUserRoomSetInfo v )
		{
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

		/// <summary>
		/// Reads a street fight record. PremierID is a long, read between the two int user ids.
		/// </summary>
		public static void PtUserStreetFightInfo_Read ( VirtualWorld.OutStream os, out PtUserStreetFightInfo v )
		{
			v = new PtUserStreetFightInfo();
			v.UserID = os.ReadInt();
			v.PremierID = os.ReadLong();
			v.DstUserID = os.ReadInt();
			v.PremierResult = os.ReadByte();
			v.FightEvaluate = os.ReadByte();
			v.AwardScore = os.ReadInt();
			v.FightTime = os.ReadString();
		}

		/// <summary>
		/// Writes a street fight record, using WriteLong for PremierID so the widths match the
		/// reader.
		/// </summary>
		public static void PtUserStreetFightInfo_Write ( VirtualWorld.InStream ins, PtUserStreetFightInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteLong(v.PremierID);
			ins.WriteInt(v.DstUserID);
			ins.WriteByte(v.PremierResult);
			ins.WriteByte(v.FightEvaluate);
			ins.WriteInt(v.AwardScore);
			ins.WriteString(v.FightTime);
		}

		/// <summary>
		/// Reads a task condition: the user id, CondID as a byte and a string captured at creation.
		/// </summary>
		public static void PtUserTaskCondInfo_Read ( VirtualWorld.OutStream os, out PtUserTaskCondInfo v )
		{
			v = new PtUserTaskCondInfo();
			v.UserID = os.ReadInt();
			v.CondID = os.ReadByte();
			v.DataWhenCreate = os.ReadString();
		}

		/// <summary>
		/// Writes a task condition in the order PtUserTaskCondInfo_Read expects.
		/// </summary>
		public static void PtUserTaskCondInfo_Write ( VirtualWorld.InStream ins, PtUserTaskCondInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteByte(v.CondID);
			ins.WriteString(v.DataWhenCreate);
		}

		/// <summary>
		/// Reads a task record: the user id, task id and state byte, then its condition list.
		/// </summary>
		public static void PtUserTaskInfo_Read ( VirtualWorld.OutStream os, out PtUserTaskInfo v )
		{
			v = new PtUserTaskInfo();
			v.UserID = os.ReadInt();
			v.TaskID = os.ReadInt();
			v.State = os.ReadByte();
			// The condition list is read last, as a count followed by that many condition records.
			PtUserTaskCondList_Read(os, out v.CondList);
		}

		/// <summary>
		/// Writes a task record with its condition list last; CondList must not be null.
		/// </summary>
		public static void PtUserTaskInfo_Write ( VirtualWorld.InStream ins, PtUserTaskInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.TaskID);
			ins.WriteByte(v.State);
			PtUserTaskCondList_Write(ins, v.CondList);
		}

		/// <summary>
		/// Reads a visit entry: two int ids and the role name string.
		/// </summary>
		public static void PtUserVisitedLogInfo_Read ( VirtualWorld.OutStream os, out PtUserVisitedLogInfo v )
		{
			v = new PtUserVisitedLogInfo();
			v.UserID = os.ReadInt();
			v.VisitUserID = os.ReadInt();
			v.RoleName = os.ReadString();
		}

		/// <summary>
		/// Writes a visit entry in the order PtUserVisitedLogInfo_Read consumes it.
		/// </summary>
		public static void PtUserVisitedLogInfo_Write ( VirtualWorld.InStream ins, PtUserVisitedLogInfo v )
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.VisitUserID);
			ins.WriteString(v.RoleName);
		}
	}
}
