/*
 * Sits between callers and a network link: Create must run first to build the link and register
 * this object for its callbacks. Connect records each target under a reference id, OnConnect moves
 * that record into a table keyed by session id, and OnConnectFail or OnClose drop it. Outgoing
 * data goes through SendMsg, which XOR-scrambles the payload after its first two bytes, appends an
 * 8-byte message counter shared by all sessions, and can keep a copy so ResendSendedMsg can replay
 * everything after a given counter. The second namespace holds two exceptions and InStream, a byte
 * buffer that grows as typed values are appended and refuses to pass a fixed size limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Net.Sockets;
using VirtualWorld;

namespace BriviNex
{
	public class HtNetLinkWork:IBriviNexEvent
	{
		/// <summary>
		/// Null until Create runs; most methods skip the link call when it is null instead of
		/// throwing.
		/// </summary>
		private IBriviNexComm _pNetLink;
		/// <summary>
		/// One counter for every session; RollCntMsgNo increments it before returning it, so the
		/// first message number is 1.
		/// </summary>
		long _maxCntMsgNo = 0;
		/// <summary>
		/// Session id to NetSessionInfo for links that are up; filled by OnConnect, emptied by
		/// OnClose and Destroy.
		/// </summary>
		Hashtable _sessioninfo = new Hashtable();
		/// <summary>
		/// Reference id to NetSessionInfo for connects still pending; filled by Connect, with the
		/// entry removed by OnConnect or OnConnectFail.
		/// </summary>
		Hashtable _connectinfo = new Hashtable();

		/// <summary>
		/// Sorted by message number, so trimming drops the lowest numbers first and resending walks
		/// in ascending order.
		/// </summary>
		SortedDictionary<long, byte[]> _sendedMsgCache = new SortedDictionary<long, byte[]>();

		/// <summary>
		/// Trimming only starts once the count is above this, so the cache holds at most 101
		/// entries after an insert: at 100 nothing is freed and the insert makes 101; the next call
		/// frees one and inserts one.
		/// </summary>
		byte _maxSendedMsgCacheNum = 100;

		public HtNetLinkWork()
		{
		}

		/// <summary>
		/// Passes this object as the event sink, so the link's callbacks land in the IBriviNexEvent
		/// members below.
		/// </summary>
		public void Create(bool quickCatchLinkDown)
		{
			_pNetLink = new BriviNexService(this, quickCatchLinkDown);
		}

		public void SetThreadStopFlagFalse()
		{
			ReceiveThreadManager.StopThreadFlag = false;
		}

		public void Destroy()
		{
			_sessioninfo.Clear();
			if (_pNetLink != null)
			{
				_pNetLink.Destroy();
			}
		}

		public bool GetThreadStopFlag()
		{
			// Reports the receive-thread flag only for that concrete link type; with no link or
			// another type it reports stopped.
			if (_pNetLink as BriviNexService != null)
			{
				return ReceiveThreadManager.StopThreadFlag;
			}
			else
			{
				return true;
			}
		}

		public void Update()
		{
			if (_pNetLink != null)
			{
				// A fresh list is passed each time and dropped afterwards, so anything the link
				// writes into it is not used here.
				ArrayList updateStatList = new ArrayList();
				_pNetLink.Update(ref updateStatList);
			}
		}

		public void CloseLink(int sessionid)
		{
			if (_pNetLink != null)
			{
				_pNetLink.CloseLink(sessionid);
			}
		}

		public void CloseLink(int sessionid,string reason)
		{
			if(_pNetLink != null)
			{
				_pNetLink.CloseLink(sessionid);
			}

		}

		
		public void Connect(string addr, int port, int refid)
		{
			// The record must exist before the link connects, since OnConnect looks it up by refid
			// to learn the address; a repeated refid overwrites the older target.
			lock (_connectinfo)
			{
				if (_connectinfo.ContainsKey(refid))
				{
					_connectinfo[refid] = new NetSessionInfo(refid, addr, port);
				}
				else
				{
					_connectinfo.Add(refid, new NetSessionInfo(refid, addr, port));
				}
			}

			if (_pNetLink != null)
			{
				_pNetLink.Connect(addr, port, refid);
			}
		}

		/// <summary>
		/// sessionid is not used: every session draws from the same counter.
		/// </summary>
		public virtual long RollCntMsgNo(int sessionid)
		{
			_maxCntMsgNo++;
			return _maxCntMsgNo;
		}

		public virtual void CacheSendedMsg(int sessionid,long cntmsgno, byte[] msgdata)
		{
			// Example: with 103 entries, freenum is 3 and the three lowest message numbers are
			// removed before the new one is added.
			int freenum = Math.Max(0,_sendedMsgCache.Count - _maxSendedMsgCacheNum);
			if (freenum > 0)
			{
				int curfree = 0;
				List<long> freekey = new List<long>();
				foreach(KeyValuePair<long, byte[]> kvalue in _sendedMsgCache)
				{
					if (curfree < freenum)
					{
						freekey.Add(kvalue.Key);
						curfree++;
					}
					else
					{
						break;
					}
				}
				foreach(long freeKeyValue in freekey)
				{
					_sendedMsgCache.Remove(freeKeyValue);
				}
			}
			// The indexer replaces an entry with the same number instead of throwing as Add would.
			_sendedMsgCache[cntmsgno] = msgdata;
		}

		/// <summary>
		/// Replays, in ascending order, every cached message numbered above fromcntmsgno, skipping
		/// those whose leading message id equals msgid_ReconnUseXcode.
		/// </summary>
		public virtual void ResendSendedMsg(int sessionid, long fromcntmsgno,short msgid_ReconnUseXcode)
		{
			if (_pNetLink != null)
			{
				foreach (KeyValuePair<long, byte[]> kvalue in _sendedMsgCache)
				{
					if (kvalue.Key > fromcntmsgno)
					{
						// SendMsg leaves the first two bytes unscrambled, so they read back here
						// as the message id; a cached entry shorter than two bytes throws.
						short xingmsgid = BitConverter.ToInt16(kvalue.Value, 0);
						if (xingmsgid == msgid_ReconnUseXcode)
						{
							continue;
						}
						// The cached bytes are already scrambled, so only the counter is appended,
						// rebuilding the frame SendMsg first sent.
						byte[] bytemsgno = BitConverter.GetBytes(kvalue.Key);
						byte[] bytenew = new byte[kvalue.Value.Length + bytemsgno.Length];
						for (int i = 0; i < kvalue.Value.Length; i++)
						{
							bytenew[i] = kvalue.Value[i];
						}
						for (int i = 0; i < bytemsgno.Length; i++)
						{
							int j = kvalue.Value.Length + i;
							bytenew[j] = bytemsgno[i];
						}
						_pNetLink.SendMsg(sessionid, bytenew);
						Debuger.Log("ResendSendedMsg : cntmsgno=" + kvalue.Key.ToString());
					}
				}
			}
		}

		/// <summary>
		/// Builds the frame as payload (scrambled from index 2 when intenalEncrypt is true)
		/// followed by the 8-byte message number, and returns what the link's SendMsg returns.
		/// </summary>
		public int SendMsg(int sessionid, byte[] data, bool intenalEncrypt,bool needCacheSendedMsg)
		{
			if (data.Length > 0 && _pNetLink != null)
			{
				byte[] encryptdata;
				if (intenalEncrypt)
				{
					encryptdata = this.EncryptProtocolByteArr(data, 2);
				}
				else
				{
					encryptdata = data;
				}
				// A number is drawn even when caching is off, so numbering stays consecutive
				// across all sends.
				long cntmsgno = RollCntMsgNo(sessionid);
				// BitConverter uses the machine's byte order; counter 5 on a little-endian machine
				// appends 05 00 00 00 00 00 00 00.
				byte[] bytemsgno = BitConverter.GetBytes(cntmsgno);
				byte[] bytenew = new byte[encryptdata.Length + bytemsgno.Length];
				for (int i = 0; i < encryptdata.Length; i++)
				{
					bytenew[i] = encryptdata[i];
				}
				for (int i = 0; i < bytemsgno.Length; i++)
				{
					int j = encryptdata.Length + i;
					bytenew[j] = bytemsgno[i];
				}
				if (needCacheSendedMsg)
				{
					// The cache keeps the payload without the counter; ResendSendedMsg appends it
					// again.
					CacheSendedMsg(sessionid, cntmsgno, encryptdata);
				}
				return _pNetLink.SendMsg(sessionid, bytenew);
			}
			// Empty data or no link sends nothing and returns 0; null data throws on the Length
			// check.
			return 0;
		}

		public int SendMsg(int sessionid, byte[] data, bool intenalEncrypt)
		{
			return this.SendMsg(sessionid, data, intenalEncrypt, true);
		}

		public int SendMsg(int sessionid, byte[] data)
		{
			return this.SendMsg(sessionid, data, true, true);
		}

		public void GetRemoteAddress(int sessionid, ref string addr)
		{
			int nPort = 0;
			this.GetRemoteAddress(sessionid, ref addr, ref nPort);
		}

		public void GetRemoteAddress(int sessionid, ref string addr, ref int port)
		{
			lock (this._sessioninfo)
			{
				NetSessionInfo info = null;

				if (this._sessioninfo.ContainsKey(sessionid))
				{
					info = (NetSessionInfo)this._sessioninfo[sessionid];
					addr = info.Address;
					port = info.Port;
				}
				else
				{
					addr = "0.0.0.0";
					port = 0;
				}
			}
		}

		public void GetConnectTargetAddress(int refid, ref string addr)
		{
			int nPort = 0;
			this.GetConnectTargetAddress(refid, ref addr, ref nPort);
		}

		public void GetConnectTargetAddress(int refid, ref string addr,ref int port)
		{
			lock (this._connectinfo)
			{
				NetSessionInfo info = null;

				if (this._connectinfo.ContainsKey(refid))
				{
					info = (NetSessionInfo)this._connectinfo[refid];
					addr = info.Address;
					port = info.Port;
				}
				else
				{
					addr = "0.0.0.0";
					port = 0;
				}
			}
		}

		/// <summary>
		/// Drops the first two entries and copies the rest as bytes without descrambling; fewer
		/// than two entries, or a non-byte entry, throws.
		/// </summary>
		public byte[] ConvertPtByteList2ArrForProtocol(ArrayList bytelist)
		{
			byte[] rcv = new byte[bytelist.Count - 2];
			bytelist.CopyTo(2, rcv, 0, rcv.Length);
			return rcv;
		}

		/// <summary>
		/// Writes the full array length as a 2-byte short, then the array scrambled from index 2,
		/// so its first two bytes stay plain.
		/// </summary>
		public void ConvertByteArr2PtByteListForProtocol(byte[] bytearr, ArrayList outbytelist)
		{
			outbytelist.Clear();
			byte[] bytembsglen = BitConverter.GetBytes((short)bytearr.Length);
			outbytelist.AddRange(bytembsglen);
			byte[] encrptymsg = this.EncryptProtocolByteArr(bytearr, 2);
			outbytelist.AddRange(encrptymsg);			
		}

		public void ConvertByteArr2PtByteList(byte[] bytearr, ArrayList outbytelist)
		{
			outbytelist.Clear();
			outbytelist.AddRange(bytearr);
		}

		/// <summary>
		/// XORs each byte from startpos on with one of three fixed values picked by its distance
		/// from startpos modulo 3; earlier bytes are copied unchanged, and running it twice
		/// restores the input. With startpos 2, indices 2, 3, 4 and 5 take the default, case 1,
		/// case 2 and default branches.
		/// </summary>
		private byte[] EncryptProtocolByteArr(byte[] srcdata, int startpos)
		{
			byte[] rcv = new byte[srcdata.Length];
			if (startpos > 0)
			{
				for (int i = 0; i < startpos;i++)
				{
					rcv[i] = srcdata[i];
				}
			}
			for (int i = startpos; i < srcdata.Length; i++)
			{
				int j = i - startpos;
				byte bt = srcdata[i];
				switch (j % 3)
				{
					case 1:
						bt = (byte)(bt^0x6d);
						break;
					case 2:
						bt = (byte)(bt^0xb6);
						break;
					default:
						bt = (byte)(bt^0x35);
						break;
				}
				rcv[i] = bt;
			}
			return rcv;
		}

		#region IBriviNexEvent Members

		public virtual void OnClose(int sessionid, string reason)
		{
			lock (this._sessioninfo)
			{
				this._sessioninfo.Remove(sessionid);
			}
		}

		/// <summary>
		/// refid must be a boxed int or the cast throws.
		/// </summary>
		public virtual void OnConnect(int sessionid, object refid)
		{
			this.OnConnect(sessionid, (int)refid);
		}

		/// <summary>
		/// Moves the pending record for refid into the session table under the new session id; with
		/// no pending record it stores an empty address and port 0, and a reused session id
		/// replaces the older entry.
		/// </summary>
		public virtual void OnConnect(int sessionid, int refid)
		{
			NetSessionInfo sessioninfo = null;

			lock (_connectinfo)
			{
				if (_connectinfo.ContainsKey(refid))
				{
					sessioninfo = (NetSessionInfo)_connectinfo[refid];
					_connectinfo.Remove(refid);
					sessioninfo.SessionID = sessionid;
				}
				else
				{
					sessioninfo = new NetSessionInfo(sessionid, string.Empty, 0);
				}
			}

			lock (_sessioninfo)
			{
				if (_sessioninfo.ContainsKey(sessionid))
				{
					_sessioninfo[sessionid] = sessioninfo;
				}
				else
				{
					_sessioninfo.Add(sessionid, sessioninfo);
				}
			}
		}

		public virtual void OnConnectFail(object refid, string reason)
		{
			this.OnConnectFail((int)refid, reason);
		}

		public virtual void OnConnectFail(int refid, string reason)
		{
			lock (_connectinfo)
			{
				_connectinfo.Remove(refid);
			}
		}

		/// <summary>
		/// Received data is dropped unless a subclass overrides this.
		/// </summary>
		public virtual void OnReceive(int sessionid, byte[] data)
		{
		}

		#endregion
	}

	/// <summary>
	/// SessionID holds the reference id while a connect is pending; OnConnect overwrites it with
	/// the real session id.
	/// </summary>
	public class NetSessionInfo
	{
		public int SessionID = -1;
		public string Address = string.Empty;
		public int Port = 0;

		public NetSessionInfo(int sessionid,string address,int port)
		{
			this.SessionID = sessionid;
			this.Address = address;
			this.Port = port;
		}
	}

}

namespace VirtualWorld
{
	public class InvalidStringException : Exception
	{
		public InvalidStringException(string s)
			: base("invalid string length[" + s + "]")
		{

		}
	}


	public class OutOfBoundException : Exception
	{
		public OutOfBoundException()
			: base("Exceeds the size of the buf")
		{

		}
	}

	public abstract class BaseStream
	{
		/// <summary>
		/// Strict UTF-8 without a byte-order mark: encoding a string with an unpaired surrogate
		/// throws instead of substituting.
		/// </summary>
		public static UTF8Encoding utf8 = new UTF8Encoding(false, true);
		public static int MAX_STRING_SIZE = 60000;
		protected byte[] _stream;
		protected int _pointer;

		protected BaseStream()
		{

		}
		/// <summary>
		/// Copies only the written prefix, never unused capacity; an empty stream gives a
		/// zero-length array.
		/// </summary>
		public byte[] GetByteStream()
		{
			byte[] bt = new byte[_pointer];
			if (_pointer > 0)
			{
				Buffer.BlockCopy(_stream, 0, bt, 0, _pointer);
			}
			return bt;
		}
		public virtual int GetSize()
		{
			return _pointer;
		}
	}

	public class StringLenRW
	{
		/// <summary>
		/// Read on every WriteString: true gives a 2-byte ushort length prefix, false a 4-byte int.
		/// </summary>
		public static bool bStringLenIsShort = true;

		public static int GetByteNumOfStringLen()
		{
			return  bStringLenIsShort? 2 : 4;
		}
	}

	public class InStream : BaseStream
	{
		protected int _limitsize;
		protected int _capacity;

		public InStream()
			: base()
		{
			_pointer = 0;
			// Writes that would take the total past 200000 bytes throw OutOfBoundException; the
			// buffer starts at 32 bytes and grows on demand.
			_limitsize = 200000;
			_capacity = 32;
			_stream = new byte[_capacity];
		}

		/// <summary>
		/// put does not move _pointer, so the 16-byte advance is added after the copy.
		/// </summary>
		public void WriteGuid(Guid v)
		{
			checkOverflow(16);
			expand(16);
			put(v.ToByteArray());
			_pointer += 16;
		}

		/// <summary>
		/// As in every writer, the limit is checked before growing, so a rejected write leaves
		/// buffer and pointer unchanged; bytes follow the machine's byte order.
		/// </summary>
		public void WriteInt(int v)
		{
			checkOverflow(4);
			expand(4);
			byte[] bt = BitConverter.GetBytes(v);
			for (int i = 0; i < bt.Length; i++)
			{
				_stream[_pointer++] = bt[i];
			}
		}
		public void WriteFloat(float v)
		{
			checkOverflow(4);
			expand(4);
			byte[] bt = BitConverter.GetBytes(v);
			for (int i = 0; i < bt.Length; i++)
			{
				_stream[_pointer++] = bt[i];
			}
		}

		public void WriteDouble(double v)
		{
			checkOverflow(8);
			expand(8);
			byte[] bt = BitConverter.GetBytes(v);
			for (int i = 0; i < bt.Length; i++)
			{
				_stream[_pointer++] = bt[i];
			}
		}

		public void WriteLong(long v)
		{
			checkOverflow(8);
			expand(8);
			byte[] bt = BitConverter.GetBytes(v);
			for (int i = 0; i < bt.Length; i++)
			{
				_stream[_pointer++] = bt[i];
			}
		}

		public void WriteChar(char v)
		{
			checkOverflow(2);
			expand(2);
			byte[] bt = BitConverter.GetBytes(v);
			for (int i = 0; i < bt.Length; i++)
			{
				_stream[_pointer++] = bt[i];
			}
		}
		public void WriteByte(byte v)
		{
			checkOverflow(1);
			expand(1);
			_stream[_pointer++] = (byte)v;
		}
		public void WriteShort(short v)
		{
			checkOverflow(2);
			expand(2);
			byte[] bt = BitConverter.GetBytes(v);
			for (int i = 0; i < bt.Length; i++)
			{
				_stream[_pointer++] = bt[i];
			}
		}
		public void WriteUShort(ushort v)
		{
			checkOverflow(2);
			expand(2);
			byte[] bt = BitConverter.GetBytes(v);
			for (int i = 0; i < bt.Length; i++)
			{
				_stream[_pointer++] = bt[i];
			}
		}

		public void WriteBool(bool v)
		{
			checkOverflow(1);
			expand(1);
			// BitConverter gives a single byte for a bool, 1 or 0.
			byte[] bt = BitConverter.GetBytes(v);
			for (int i = 0; i < bt.Length; i++)
			{
				_stream[_pointer++] = bt[i];
			}
		}

		/// <summary>
		/// Null is written as an empty string, only a zero length prefix. The check covers prefix
		/// plus text up front, so the prefix is not written when the text would not fit; "ab" in
		/// short mode adds 4 bytes.
		/// </summary>
		public void WriteString(string v)
		{
			if (v == null)
			{
				v = String.Empty;
			}
			byte[] bt = utf8.GetBytes(v);
			checkOverflow(bt.Length + StringLenRW.GetByteNumOfStringLen());
			expand(bt.Length + StringLenRW.GetByteNumOfStringLen());

			if (StringLenRW.bStringLenIsShort)
			{
				WriteUShort((ushort)(bt.Length));
			}
			else
			{
				WriteInt(bt.Length);
			}
			put(bt);
			_pointer += bt.Length;
		}


		/// <summary>
		/// Copies at _pointer without advancing it; callers must call expand first and add
		/// arr.Length themselves.
		/// </summary>
		protected void put(byte[] arr)
		{
			Buffer.BlockCopy(arr, 0, _stream, _pointer, arr.Length);
		}

		protected void checkOverflow(int size)
		{
			if (_pointer + size > _limitsize)
			{
				throw new OutOfBoundException();
			}
		}

		/// <summary>
		/// Doubles below 1024 bytes, then grows by 1024, but never less than needed: capacity 32
		/// with 30 used and 8 requested becomes 64; capacity 2048 needing 2050 becomes 3072.
		/// </summary>
		protected void expand(int size)
		{
			int needsize = _pointer + size;
			if (needsize > _capacity)
			{
				if (_capacity < 1024)
				{
					_capacity = _capacity * 2;
				}
				else
				{
					_capacity = _capacity + 1024;
				}
				if (_capacity < needsize)
				{
					_capacity = needsize;
				}
				byte[] newstream = new byte[_capacity];
				if (_pointer > 0)
				{
					Buffer.BlockCopy(_stream, 0, newstream, 0, _pointer);
				}
				_stream = newstream;
			}
		}
	}

}
