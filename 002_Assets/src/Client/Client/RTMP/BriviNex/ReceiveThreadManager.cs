/*
 * Polls a fixed set of sockets on one background thread, splits the byte stream into
 * length-prefixed messages and queues each one through AddRecvMessage. AddReceive and
 * RemoveReceiveAll fill and clear the slots. Each pass reads whatever is available, closes sockets
 * that dropped or went silent, and sends a four-byte keep-alive to idle ones. Bytes that do not
 * yet form a whole message stay in DealLeftRecvBuffer and are put in front of the next read. When
 * the service stops running, the loop exits and sets StopThreadFlag.
 */
using System;
using System.Net.Sockets;
using System.Threading;



namespace BriviNex
{
	internal class ReceiveThreadManager
	{

		BriviNexService _socketService;

		MessageManager _messageManager;

		Thread _receiveThread;
		/// <summary>
		/// One slot per socket, sized by maxManagerNum; a null slot is free.
		/// </summary>
		SocketData[] _recvList;

		
		public ReceiveThreadManager(BriviNexService socketService, MessageManager messageManager, int maxManagerNum)
		{
			this._socketService = socketService; 

			this._messageManager = messageManager;
			this._recvList = new SocketData[maxManagerNum];

			this._receiveThread = new Thread(new ThreadStart(ReceiveThread));
			this._receiveThread.IsBackground = true;
			this._receiveThread.Start();
		}

		/// <summary>
		/// Set to true once the receive loop exits; nothing here resets it.
		/// </summary>
		public static bool StopThreadFlag = false;
		private int Asc(char chr)
		{
			return Convert.ToInt32(chr);
		}

		public void ReceiveThread()
		{
			while (_socketService != null && _socketService.Running)
			{
				int recvBeginTicks = Environment.TickCount;

				for (int i = 0; i < _recvList.Length; i++)
				{
					SocketData socketData = _recvList[i];

					if (socketData != null && !socketData.IsClosed)
					{
						int byteReceiveNum = -1;

						DateTime curTime = DateTime.Now;

						try
						{
							// Checking Available first keeps Receive from blocking the pass on a
							// quiet socket.
							if (socketData.ClientSocket.Available > 0)
							{
								byteReceiveNum = socketData.ClientSocket.Receive(socketData.ReceiveSO.SigleReceiveBuffer, 0, ReceiveStateObject.SigleBufferSize, SocketFlags.None);

								socketData.LastReceiveTime = curTime;
							}
							else if (!socketData.ClientSocket.Connected)
							{
								if (_socketService != null)
								{
									_socketService.CloseSocket(socketData, "ReceiveThreadManager.ReceiveThread.DisConnected");
								}
							}
							else if (socketData.QuickCatchLinkDown && socketData.LastReceiveTime.AddSeconds(20) < curTime)
							{
								if (_socketService != null)
								{
									_socketService.CloseSocket(socketData, "ReceiveThreadManager.ReceiveThread.LastReceiveTimeOut");
								}
							}
							//0包可以用来检测连接ping命令
							else if (socketData.LastReceiveTime.AddSeconds(2) < curTime && socketData.LastZeroPingTime.AddSeconds(2) < curTime)
							{
								try
								{
									byte[] bytezen = new byte[4];
									byte[] tempByte = BitConverter.GetBytes((short)bytezen.Length);

									for (int z = 0; z < tempByte.Length; z++)
									{
										bytezen[z] = tempByte[z];
									}

									socketData.ClientSocket.Send(bytezen);
									socketData.LastSendTime = curTime;
									socketData.LastZeroPingTime = curTime;
								}
								catch
								{
									if (_socketService != null)
									{
										_socketService.CloseSocket(socketData, "ReceiveThreadManager.ReceiveThread.ZeroPingException");
									}
								}
							}
						}
						catch
						{
							// Any failure closes the socket, and byteReceiveNum stays -1 so
							// nothing is parsed.
							if (_socketService != null)
							{
								_socketService.CloseSocket(socketData, "ReceiveThreadManager.ReceiveThread.RecvException");
							}
							byteReceiveNum = -1;
						}

						if (byteReceiveNum > 0)
						{
							int offset = 0;

							if (socketData.ReceiveSO.DealLeftRecvBuffer != null)
							{
								offset = socketData.ReceiveSO.DealLeftRecvBuffer.Length;
							}

							// For example, 3 leftover bytes plus 10 new bytes give a 13-byte
							// buffer.
							int dealBytesNum = offset + byteReceiveNum;

							byte[] bufData = new byte[dealBytesNum];

							if (offset > 0)
							{
								Buffer.BlockCopy(socketData.ReceiveSO.DealLeftRecvBuffer, 0, bufData, 0, offset);
							}
							Buffer.BlockCopy(socketData.ReceiveSO.SigleReceiveBuffer, 0, bufData, offset, byteReceiveNum);

							socketData.ReceiveSO.DealLeftRecvBuffer = null;

							int byteParsenum = 0;

							//检测剩余的包,循环处理以防止出现粘包现象
							while (byteParsenum < dealBytesNum)
							{
								ushort singleMsgLen = 0;
								//增加socket层的完整性检查
								if (dealBytesNum - byteParsenum >= 2)
								{
									try
									{
										ushort nSingleLen = BitConverter.ToUInt16(bufData, byteParsenum);
										singleMsgLen = nSingleLen;
									}
									catch
									{
										singleMsgLen = 0;
									}
								}

								// The length counts its own two bytes. A lone trailing byte or a
								// header of 0 or 1 also falls to the leftover branch, and a header
								// of 2 gives an empty payload.
								if (singleMsgLen >= 2 && singleMsgLen <= dealBytesNum - byteParsenum)
								{

									byte[] singleMessage = new byte[singleMsgLen - 2];

									Buffer.BlockCopy(bufData, byteParsenum + 2, singleMessage, 0, singleMessage.Length);

									byteParsenum += (int)singleMsgLen;

									_messageManager.AddRecvMessage(socketData, singleMessage);
								}
								else
								{
									socketData.ReceiveSO.DealLeftRecvBuffer = new byte[dealBytesNum - byteParsenum];
									Buffer.BlockCopy(bufData, byteParsenum, socketData.ReceiveSO.DealLeftRecvBuffer, 0, socketData.ReceiveSO.DealLeftRecvBuffer.Length);
									break;
								}
							}
						}
					}
				}

				if (Environment.TickCount - recvBeginTicks == 0)
				{
					Thread.Sleep(1);
				}
			}

			StopThreadFlag = true;
		}

		/// <summary>
		/// Replaces the slot holding the same SessionID if there is one; otherwise takes the first
		/// empty slot. Returns false when every slot is taken by other sessions.
		/// </summary>
		public bool AddReceive(SocketData socketData)
		{
			int null_index = -1;
			for (int i = 0; i < _recvList.Length; i++)
			{
				SocketData temp = _recvList[i];
				if (temp == null && null_index < 0)
				{
					null_index = i;
					continue;
				}
				if (temp != null && temp.SessionID == socketData.SessionID)
				{
					_recvList[i] = socketData;
					return true;
				}
			}
			if (null_index >= 0)
			{
				_recvList[null_index] = socketData;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only clears the first matching slot; the socket itself is left open.
		/// </summary>
		public void RemoveReceiveAll(int sessionID)
		{
			for (int i = 0; i < _recvList.Length; i++)
			{
				SocketData temp = _recvList[i];
				if (temp != null && temp.SessionID == sessionID)
				{
					_recvList[i] = null;
					break;
				}
			}
		}

		/// <summary>
		/// Drops the reference only; the loop keeps running until the service stops.
		/// </summary>
		public void Destroy()
		{
			if (_receiveThread != null)
			{
				_receiveThread = null;
			}
		}
	}
}
