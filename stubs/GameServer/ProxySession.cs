// Stand-in for the game's server: one client link (policy, allocation or proxy), with the client's wire format:
// frames are u16 length (with itself) + body; a client body ends with its i64 counter
// and, but for 1603/1951/1006/1004, bytes 2.. are XOR-ed with 35 6D B6; account messages come inside 1004 and every
// game message goes back inside 1005. The messages are written and read with the client's own InStream/OutStream
// and protocol.METHODS.
using System;
using System.Collections;
using System.Net.Sockets;
using System.Threading;
using protocol;
using VirtualWorld;

namespace DogsGameServer
{
	public class ProxySession
	{
		static readonly byte[] XorKey = { 0x35, 0x6D, 0xB6 };
		const int KeepAliveMs = 10000;	// the client drops a link that is silent for 20 s
		const string LongAgo = "1900-01-01 00:00:00";	// long past, for the role's and dogs' times that the client parses: not a member, never mated

		readonly GameServer m_server;
		readonly Socket m_socket;
		readonly bool m_proxy;
		readonly object m_sendLock = new object();
		Timer m_keepAlive;
		long m_svrMsgNo;
		bool m_loggedIn;
		readonly int m_encryptKey = new Random().Next(1, 10000);

		public bool IsProxy { get { return m_proxy; } }

		public ProxySession(GameServer server, Socket socket, bool proxy)
		{
			m_server = server;
			m_socket = socket;
			m_proxy = proxy;
		}

		public void Close()
		{
			if (m_keepAlive != null)
			{
				m_keepAlive.Dispose();
			}
			try
			{
				m_socket.Close();
			}
			catch (Exception)
			{
			}
		}

		public void Run()
		{
			if (m_proxy)
			{
				m_keepAlive = new Timer(delegate { Send(Message(1007)); }, null, KeepAliveMs, KeepAliveMs);
			}
			try
			{
				while (true)
				{
					byte[] body = ReadFrame();
					if (body == null)
					{
						break;
					}
					// the 4-byte zero ping: msgid 0, no counter
					if (body.Length < 10)
					{
						continue;
					}
					byte[] msg = new byte[body.Length - 8];
					Array.Copy(body, msg, msg.Length);
					short msgid = new OutStream(msg).ReadShort();
					if (msgid != 1603 && msgid != 1951 && msgid != 1006 && msgid != 1004)
					{
						Unxor(msg);
					}
					Handle(msgid, new OutStream(msg));
					// the client's counter (i64, little-endian): a reconnect gets back the last one this account sent
					if (m_loggedIn && msgid != 1951)
					{
						lock (m_server)
						{
							m_server.LastCntMsgNo = BitConverter.ToInt64(body, msg.Length);
						}
					}
				}
			}
			catch (Exception e)
			{
				if (!(e is SocketException || e is ObjectDisposedException))
				{
					m_server.Log("link error: " + e);
				}
			}
			Close();
		}

		byte[] ReadFrame()
		{
			byte[] len = ReadBytes(2);
			if (len == null)
			{
				return null;
			}
			ushort total = new OutStream(len).ReadUShort();
			return total < 2 ? new byte[0] : ReadBytes(total - 2);
		}

		byte[] ReadBytes(int count)
		{
			byte[] buf = new byte[count];
			int got = 0;
			while (got < count)
			{
				int n = m_socket.Receive(buf, got, count - got, SocketFlags.None);
				if (n <= 0)
				{
					return null;
				}
				got += n;
			}
			return buf;
		}

		static void Unxor(byte[] msg)
		{
			for (int i = 2; i < msg.Length; i++)
			{
				msg[i] ^= XorKey[(i - 2) % 3];
			}
		}

		void Handle(short msgid, OutStream os)
		{
			os.ReadShort();
			switch (msgid)
			{
				case 1603:	// C2PAS_AllocEntryPS -> PAS2C_AllocEntryPSResult(psName, psAddr, psPort, version)
					{
						InStream ins = Message(1604);
						ins.WriteString(GameServer.Name);
						ins.WriteString(GameServer.Host);
						ins.WriteShort((short)m_server.ProxyPort);
						ins.WriteString(m_server.Version);
						Send(ins);
						break;
					}
				case 1004:	// C2PS_CommunitToServer(svrtype, PtByteList: u16 length, msgid, XOR-ed fields)
					{
						os.ReadShort();
						PtByteList list;
						METHODS.PtByteList_Read(os, out list);
						byte[] bytes = new byte[list.Count];
						list.CopyTo(bytes);
						byte[] inner = new byte[new OutStream(bytes).ReadUShort()];
						Array.Copy(bytes, 2, inner, 0, inner.Length);
						Unxor(inner);
						OutStream ios = new OutStream(inner);
						HandleAccount(ios.ReadShort(), ios);
						break;
					}
				case 1006:	// C2PS_ActivePingCnt: the link lives
					break;
				case 1951:	// C2PS_ReconnUseXcode: the xcode this server gave the user -> PS2C_ReconnUseXcodeOK(userid,
							// xcode, lastsvrmsgno, the last counter it got), any other -> PS2C_ReconnUseXcodeFail
					{
						int userid = os.ReadInt();
						string xcode = os.ReadString();
						long lastsvrmsgno = os.ReadLong();
						InStream ins;
						lock (m_server)
						{
							m_loggedIn = userid == GameServer.UserID && m_server.Xcode != null && xcode == m_server.Xcode;
							if (m_loggedIn)
							{
								m_svrMsgNo = lastsvrmsgno;
								ins = Message(1954);
								ins.WriteInt(userid);
								ins.WriteString(xcode);
								ins.WriteLong(lastsvrmsgno);
								ins.WriteLong(m_server.LastCntMsgNo);
							}
							else
							{
								ins = Message(1955);
								METHODS.PtKeyValueInfo_Write(ins, Error(GameServer.ErrNoSession));
								ins.WriteInt(userid);
								ins.WriteString(xcode);
								ins.WriteLong(lastsvrmsgno);
							}
						}
						Send(ins);
						break;
					}
				case 2635:	// C2LS_OpenDogMall, the client's first request after the login
					if (m_loggedIn)
					{
						EnterGame();
					}
					break;
				case 3093:	// C2LS_GetDogCanBuyListInfo -> LS2C_GetDogCanBuyListInfoOK(PtIntKeyValueList: dog item id, 1 for sale)
					if (m_loggedIn)
					{
						PtIntKeyValueList list = new PtIntKeyValueList();
						lock (m_server)
						{
							foreach (int dog in m_server.DogsForSale)
							{
								PtIntKeyValueInfo item = new PtIntKeyValueInfo();
								item.Key = dog;
								item.Value = 1;
								list.Add(item);
							}
						}
						InStream ins = Message(3095);
						METHODS.PtIntKeyValueList_Write(ins, list);
						SendInside(ins);
					}
					break;
				case 1255:	// C2LS_OpenGoodsMall(mallid, viewclass) -> LS2C_OpenGoodsMallResult(mallid, viewclass, PtCntGoodsMallList)
					if (m_loggedIn)
					{
						InStream ins = Message(1256);
						ins.WriteInt(os.ReadInt());
						ins.WriteString(os.ReadString());
						ins.WriteUShort((ushort)m_server.Goods.Count);
						foreach (PtCntGoodsMallInfo goods in m_server.Goods)
						{
							METHODS.PtCntGoodsMallInfo_Write(ins, goods);
						}
						SendInside(ins);
					}
					break;
				case 2637:	// C2LS_OpenPatternMall -> LS2C_OpenPatternMallResult(PtCntPatternMallList)
					if (m_loggedIn)
					{
						InStream ins = Message(2638);
						ins.WriteUShort((ushort)m_server.Patterns.Count);
						foreach (PtCntPatternMallInfo pattern in m_server.Patterns)
						{
							METHODS.PtCntPatternMallInfo_Write(ins, pattern);
						}
						SendInside(ins);
					}
					break;
				case 1156:	// C2LS_UserCreateRole(PtUserRoleCreateInfo)
					if (m_loggedIn)
					{
						PtUserRoleCreateInfo create;
						METHODS.PtUserRoleCreateInfo_Read(os, out create);
						CreateRole(create);
					}
					break;
				default:
					m_server.Log("not answered: " + msgid);
					break;
			}
		}

		void HandleAccount(short msgid, OutStream os)
		{
			switch (msgid)
			{
				case 1107:	// C2AS_UserLogin(loginName, password, currMacCode, platKey, loginMode, devicetype)
					{
						string loginName = os.ReadString();
						string password = os.ReadString();
						string macCode = os.ReadString();
						string platKey = os.ReadString();
						byte loginMode = os.ReadByte();
						byte devicetype = os.ReadByte();
						string err;
						lock (m_server)
						{
							err = loginName != m_server.Account ? GameServer.ErrNoAccount
								: password != m_server.Password ? GameServer.ErrWrongPassword : null;
						}
						if (err == null)
						{
							LoginOK(1112, platKey);
						}
						else
						{
							InStream ins = Message(1108);
							METHODS.PtKeyValueInfo_Write(ins, Error(err));
							ins.WriteString(loginName);
							ins.WriteString(password);
							ins.WriteString(macCode);
							ins.WriteString(platKey);
							ins.WriteByte(loginMode);
							ins.WriteByte(devicetype);
							SendInside(ins);
						}
						break;
					}
				case 2669:	// C2AS_UserLoginWithMacCode(macCode, devicetype): a guest's account is its mac code
					{
						string macCode = os.ReadString();
						byte devicetype = os.ReadByte();
						bool known;
						lock (m_server)
						{
							known = macCode == m_server.Account;
						}
						if (known)
						{
							LoginOK(2674, string.Empty);
						}
						else
						{
							InStream ins = Message(2670);
							METHODS.PtKeyValueInfo_Write(ins, Error(GameServer.ErrNoAccount));
							ins.WriteString(macCode);
							ins.WriteByte(devicetype);
							SendInside(ins);
						}
						break;
					}
				case 1172:	// C2AS_UserRegAccount(loginName, password, email, devicetype): the new account, without a role
					{
						string loginName = os.ReadString();
						string password = os.ReadString();
						string email = os.ReadString();
						byte devicetype = os.ReadByte();
						bool exists;
						lock (m_server)
						{
							exists = loginName == m_server.Account;
							if (!exists)
							{
								m_server.Account = loginName;
								m_server.Password = password;
								m_server.RoleName = null;
								m_server.Dogs.Clear();
							}
						}
						InStream ins;
						if (exists)
						{
							ins = Message(1173);
							METHODS.PtKeyValueInfo_Write(ins, Error(GameServer.ErrAccountExists));
							ins.WriteString(loginName);
							ins.WriteString(password);
							ins.WriteString(email);
							ins.WriteByte(devicetype);
						}
						else
						{
							ins = Message(1177);
							ins.WriteInt(GameServer.UserID);
							ins.WriteString(loginName);
						}
						SendInside(ins);
						break;
					}
				default:
					m_server.Log("account message not answered: " + msgid);
					break;
			}
		}

		// PS2C_SendReconnXcode, then AS2C_UserLoginOK / AS2C_UserLoginWithMacCodeOK(PtCntUserInfo, svrtime)
		void LoginOK(short okMsgid, string platKey)
		{
			m_loggedIn = true;
			InStream xcode = Message(1950);
			lock (m_server)
			{
				m_server.Xcode = Guid.NewGuid().ToString("N");
				xcode.WriteString(m_server.Xcode);
			}
			Send(xcode);

			PtCntUserInfo user = new PtCntUserInfo();
			user.UserID = GameServer.UserID;
			lock (m_server)
			{
				user.LoginName = m_server.Account;
			}
			user.PlatKey = platKey;
			user.RegTime = m_server.RegTime;
			InStream ins = Message(okMsgid);
			WriteUserInfo(ins, user);
			ins.WriteString(Now());
			SendInside(ins);
		}

		// 1151, 1152, 2189, 1153, 1185, 1155 (LS2C_UserEnterGameOK_Send1..SendOver), or 1145 for an account without a role
		void EnterGame()
		{
			PtCntUserRoleInfo role;
			PtCntUserDogList dogs;
			lock (m_server)
			{
				if (m_server.RoleName == null)
				{
					SendInside(Message(1145));
					return;
				}
				role = Role();
				dogs = DogList();
			}
			int loadguid = GameServer.UserID;
			InStream ins = Message(1151);
			ins.WriteInt(loadguid);
			METHODS.PtCntUserRoleInfo_Write(ins, role);
			METHODS.PtCntUserSelfInfo_Write(ins, Self());
			SendInside(ins);

			ins = Part(1152, loadguid);
			ins.WriteUShort(0);				// PtCntUserGoodsList: no goods
			SendInside(ins);
			ins = Part(2189, loadguid);
			ins.WriteUShort(0);				// PtCntUserGatherList: nothing gathered
			SendInside(ins);
			ins = Part(1153, loadguid);
			WriteDogList(ins, dogs);
			SendInside(ins);
			ins = Part(1185, loadguid);
			ins.WriteUShort(0);				// PtCntUserAddBuffList: no buffs
			SendInside(ins);

			ins = Message(1155);
			ins.WriteInt(loadguid);
			ins.WriteInt(0);				// cashbuygoldtimes
			ins.WriteInt(m_encryptKey);
			SendInside(ins);
		}

		// 1168, 1169, 1170, 1171 (LS2C_UserCreateRoleOK_Send1..SendOver) with the role and the dog the client chose,
		// or 1157 when the account has a role already
		void CreateRole(PtUserRoleCreateInfo create)
		{
			PtCntUserRoleInfo role = null;
			PtCntUserDogList dogs = null;
			lock (m_server)
			{
				if (m_server.RoleName == null)
				{
					m_server.RoleName = create.RoleName;
					m_server.RoleGender = create.Gender;
					m_server.RoleIcon = create.Icon;
					m_server.RoleBirthday = create.Birthday;
					m_server.Dogs.Clear();
					GameServer.Dog dog = new GameServer.Dog();
					dog.ItemID = create.DogItemID;
					dog.NickName = create.DogNickName;
					dog.Gender = create.DogGender;
					m_server.Dogs.Add(dog);
					role = Role();
					dogs = DogList();
				}
			}
			InStream ins;
			if (role == null)
			{
				ins = Message(1157);
				METHODS.PtKeyValueInfo_Write(ins, Error(GameServer.ErrRoleExists));
				METHODS.PtUserRoleCreateInfo_Write(ins, create);
				SendInside(ins);
				return;
			}
			int loadguid = GameServer.UserID;
			ins = Message(1168);
			ins.WriteInt(loadguid);
			METHODS.PtCntUserRoleInfo_Write(ins, role);
			METHODS.PtCntUserSelfInfo_Write(ins, Self());
			SendInside(ins);
			ins = Part(1169, loadguid);
			ins.WriteUShort(0);				// PtCntUserGoodsList: no goods
			SendInside(ins);
			ins = Part(1170, loadguid);
			WriteDogList(ins, dogs);
			SendInside(ins);
			ins = Message(1171);
			ins.WriteInt(loadguid);
			ins.WriteInt(0);				// currCash
			ins.WriteInt(m_encryptKey);
			SendInside(ins);
		}

		PtCntUserRoleInfo Role()
		{
			PtCntUserRoleInfo role = new PtCntUserRoleInfo();
			role.UserID = GameServer.UserID;
			role.RoleName = m_server.RoleName;
			role.Gender = m_server.RoleGender;
			role.Icon = m_server.RoleIcon;
			role.Birthday = m_server.RoleBirthday;
			role.Level = 1;
			role.C_GoldBagMax = 1000;	// above the gold bag's 0: the player window says "Gold bag limited" at the limit
			role.MemberExpireTime = LongAgo;
			return role;
		}

		static PtCntUserSelfInfo Self()
		{
			PtCntUserSelfInfo self = new PtCntUserSelfInfo();
			self.UserID = GameServer.UserID;
			return self;
		}

		PtCntUserDogList DogList()
		{
			PtCntUserDogList list = new PtCntUserDogList();
			for (int i = 0; i < m_server.Dogs.Count; i++)
			{
				PtCntUserDogInfo dog = new PtCntUserDogInfo();
				dog.UserDogID = i + 1;
				dog.DogItemID = m_server.Dogs[i].ItemID;
				dog.NickName = m_server.Dogs[i].NickName;
				dog.Gender = m_server.Dogs[i].Gender;
				dog.GetTime = m_server.RegTime;
				dog.LastBonesCalcTime = LongAgo;
				dog.LastCopulationTime = LongAgo;
				list.Add(dog);
			}
			return list;
		}

		// protocol.METHODS has no writer for these (the client only reads them): written in the order of
		// METHODS.PtCntUserInfo_Read and, for a list, u16 count then the elements as METHODS.PtCntUserDogList_Read reads them
		static void WriteUserInfo(InStream ins, PtCntUserInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteString(v.LoginName);
			ins.WriteString(v.PlatKey);
			ins.WriteString(v.RegTime);
			ins.WriteString(v.EMail);
			ins.WriteString(v.IdentityCard);
			ins.WriteInt(v.Cash);
		}

		static void WriteDogList(InStream ins, PtCntUserDogList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach (PtCntUserDogInfo dog in v)
			{
				METHODS.PtCntUserDogInfo_Write(ins, dog);
			}
		}

		static PtKeyValueInfo Error(string key)
		{
			PtKeyValueInfo err = new PtKeyValueInfo();
			err.Key = "1";
			err.Value = key;
			return err;
		}

		static string Now()
		{
			return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		}

		static InStream Message(short msgid)
		{
			InStream ins = new InStream();
			ins.WriteShort(msgid);
			return ins;
		}

		// the enter-game parts: loadguid, orderid 0 (the first and only part), then the list
		static InStream Part(short msgid, int loadguid)
		{
			InStream ins = Message(msgid);
			ins.WriteInt(loadguid);
			ins.WriteByte(0);
			return ins;
		}

		// PS2C_CommunitToClient(svrtype, svrmsgno, PtByteList: u16 length + the message, not XOR-ed)
		void SendInside(InStream message)
		{
			byte[] msg = message.GetByteStream();
			InStream list = new InStream();
			list.WriteUShort((ushort)msg.Length);
			PtByteList bytes = new PtByteList();
			bytes.AddRange(list.GetByteStream());
			bytes.AddRange(msg);
			InStream ins = Message(1005);
			ins.WriteShort(1);			// svrtype, as the client's 1004 names it
			ins.WriteLong(Interlocked.Increment(ref m_svrMsgNo));
			METHODS.PtByteList_Write(ins, bytes);
			Send(ins);
		}

		void Send(InStream message)
		{
			byte[] body = message.GetByteStream();
			InStream frame = new InStream();
			frame.WriteUShort((ushort)(body.Length + 2));
			byte[] len = frame.GetByteStream();
			byte[] data = new byte[body.Length + 2];
			len.CopyTo(data, 0);
			body.CopyTo(data, 2);
			lock (m_sendLock)
			{
				try
				{
					m_socket.Send(data);
				}
				catch (Exception)
				{
					Close();
				}
			}
		}
	}
}
