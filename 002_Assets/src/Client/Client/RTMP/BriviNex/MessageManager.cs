/*
 * Queues outgoing and incoming messages per session and drains them in small time and count
 * budgets. AddSendMessage and AddRecvMessage store a copy of each payload in a per-session list
 * and add the session ID to a round-robin list of sessions with pending work. A background thread
 * started in the constructor takes one session at a time, prefixes each payload with a two-byte
 * length and writes it to that session's socket. Update takes sessions from the receive side the
 * same way and hands each payload to ReceiveParse. AllMessageRemove drops a session from both
 * sides so neither loop requeues it.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Threading;


namespace BriviNex
{
	internal class MessageManager
	{
		/// <summary>
		/// Its Running flag keeps the send thread alive; it also parses received messages and
		/// closes sockets whose send fails.
		/// </summary>
		BriviNexService _socketService;

		Thread _sendThread;

		/// <summary>
		/// Maps a session ID to an ArrayList of MessageData waiting to be sent, guarded by its own
		/// lock.
		/// </summary>
		Hashtable _sendMessageHash = new Hashtable();
		/// <summary>
		/// Session IDs with pending sends, visited front to back. An ID is added only when IndexOf
		/// misses, so it appears at most once. Its lock also guards adds to and removals from the
		/// per-session lists.
		/// </summary>
		ArrayList _sendQueryList = new ArrayList();

		/// <summary>
		/// The receive-side pair is guarded by lock(this) instead, which Update holds for its whole
		/// pass.
		/// </summary>
		Hashtable _recvMessageHash = new Hashtable();
		ArrayList _recvQueryList = new ArrayList();

		public MessageManager(BriviNexService socketService)
		{
			this._socketService = socketService; 

			// Because IsBackground is set, this thread does not keep the process alive.
			this._sendThread = new Thread(new ThreadStart(SendThreadRun));
			this._sendThread.IsBackground = true;
			this._sendThread.Start();
		}

		private char Chr(int ascode)
		{
			return (char)ascode;
		}

		private char Chr(string str)
		{
			return Chr(str, 0);
		}

		private char Chr(string str, int chrpos)
		{
			return str.ToCharArray(chrpos, 1)[0];
		}

		private int Asc(char chr)
		{
			return Convert.ToInt32(chr);
		}

		private int Asc(string str)
		{
			return Asc(str, 0);
		}

		private int Asc(string str, int chrpos)
		{
			return Asc(str.ToCharArray(chrpos, 1)[0]);
		}

		/// <summary>
		/// Returns the session's queue length after the add. The list is created under the hash
		/// lock and appended under the _sendQueryList lock, the same lock the send thread takes
		/// before removing entries, so a list is never changed from both threads at once.
		/// </summary>
		public int AddSendMessage(SocketData socketData, byte[] data)
		{
			ArrayList messageList = null;

			lock (_sendMessageHash)
			{
				messageList = (ArrayList)_sendMessageHash[socketData.SessionID];

				if (messageList == null)
				{
					messageList = new ArrayList();

					_sendMessageHash.Add(socketData.SessionID, messageList);
				}
			}

			lock (_sendQueryList)
			{
				// Copying lets the caller reuse its buffer as soon as this returns.
				byte[] newBytes = new byte[data.Length];
				data.CopyTo(newBytes, 0);

				messageList.Add(new MessageData(socketData, false, newBytes));

				if (_sendQueryList.IndexOf(socketData.SessionID) < 0)
				{
					_sendQueryList.Add(socketData.SessionID);
				}
			}

			// Count is read outside the lock, so it can already reflect messages the send thread
			// has removed.
			return messageList.Count;
		}

		/// <summary>
		/// Same bookkeeping as AddSendMessage, but done entirely under lock(this). This blocks
		/// while Update is parsing.
		/// </summary>
		public int AddRecvMessage(SocketData socketData, byte[] data)
		{
			lock(this)
			{
				ArrayList messageList = (ArrayList)_recvMessageHash[socketData.SessionID];

				if (messageList == null)
				{
					messageList = new ArrayList();

					_recvMessageHash.Add(socketData.SessionID, messageList);
				}

				byte[] newBytes = new byte[data.Length];
				data.CopyTo(newBytes, 0);

				messageList.Add(new MessageData(socketData, true, newBytes));

				if (_recvQueryList.IndexOf(socketData.SessionID) < 0)
				{
					_recvQueryList.Add(socketData.SessionID);
				}

				return messageList.Count;
			}
		}

		/// <summary>
		/// A session being drained at this moment is not requeued, because both drain loops check
		/// Contains before adding the ID back.
		/// </summary>
		public void AllMessageRemove(int sessionID)
		{
			lock (_sendMessageHash)
			{
				_sendMessageHash.Remove(sessionID);
			}

			lock (_sendQueryList)
			{
				_sendQueryList.Remove(sessionID);
			}

			lock (this)
			{
				_recvMessageHash.Remove(sessionID);
				_recvQueryList.Remove(sessionID);
			}
		}

		/// <summary>
		/// At least one message is parsed whenever the queue is non-empty. A session yields after 5
		/// messages, and the pass ends once 5 ms have passed since it began. For example, with A
		/// holding 12 messages and B holding 1, the order is A×5 with A moved to the back, then
		/// B×1, then A again, if time allows.
		/// </summary>
		public void Update(ref ArrayList updateStatList)
		{
			lock (this)
			{
				int receiveMSec = 5;
				int receiveCount = 5;

				int messageRecvCount = 0;

				DateTime receiveBeginTime = DateTime.Now;

				if (_recvQueryList.Count > 0)
				{
					do
					{
						int sessionID = (int)_recvQueryList[0];
						_recvQueryList.RemoveAt(0);

						int recvNumEveryThread = 0;
						ArrayList messageList = null;
						bool receiveOneMore;
						do
						{
							receiveOneMore = false;
							messageList = (ArrayList)_recvMessageHash[sessionID];

							if (messageList != null && messageList.Count > 0)
							{
								MessageData messageData = (MessageData)messageList[0];
								messageList.RemoveAt(0);

								_socketService.ReceiveParse(messageData.SocketData.SessionID, messageData.Data);

								messageRecvCount++;
								recvNumEveryThread++;

								// The time limit is measured from the start of the whole pass, so
								// one slow ReceiveParse can end it after a single message.
								receiveOneMore = recvNumEveryThread < receiveCount && receiveBeginTime.AddMilliseconds(receiveMSec) > DateTime.Now;
							}
						}
						while (receiveOneMore);

						// Puts the session back at the end of the queue only if messages remain
						// and it was not removed meanwhile.
						if (messageList != null && messageList.Count > 0 && _recvMessageHash.Contains(sessionID))
						{
							_recvQueryList.Add(sessionID);
						}
					}
					while (_recvQueryList.Count > 0 && receiveBeginTime.AddMilliseconds(receiveMSec) > DateTime.Now);
				}

				updateStatList.Add(new UpdateStatData("MessageManager.Update.Receive", messageRecvCount, Convert.ToInt32((DateTime.Now - receiveBeginTime).TotalMilliseconds)));
			}
		}

		/// <summary>
		/// Each iteration serves one session, with up to 5 messages or 5 ms. Every frame is a
		/// two-byte length that counts itself, followed by the payload: a 10-byte payload becomes
		/// 12 bytes with header value 12, in BitConverter's machine byte order.
		/// </summary>
		private void SendThreadRun()
		{
			int sendMSec = 5;
			int sendCount = 5;

			while(_socketService != null && _socketService.Running)
			{

				int messageSendCount = 0;

				DateTime sendBeginTime = DateTime.Now;

				int sendBeginTicks = Environment.TickCount;

				int curSendQueryListCnt = 0;

				lock (_sendQueryList)
				{
					curSendQueryListCnt = _sendQueryList.Count;
				}

				if (curSendQueryListCnt > 0)
				{
					int sessionID = -1;

					lock (_sendQueryList)
					{
						sessionID = (int)_sendQueryList[0];
						_sendQueryList.RemoveAt(0);
					}

					int sendNumEveryThread = 0;
					ArrayList messageList = null;
					bool sendOneMore;
					do
					{
						sendOneMore = false;

						lock (_sendMessageHash)
						{
							messageList = (ArrayList)_sendMessageHash[sessionID];
						}

						if (messageList != null && messageList.Count > 0)
						{
							bool bRemove = false;

							if (messageList[0] != null)
							{
								MessageData messageData = (MessageData)messageList[0];

								// If the socket is closed, bRemove stays false. The message stays
								// at the head, the inner loop stops, and the session is requeued
								// while it remains in the hash.
								if (!messageData.SocketData.IsClosed)
								{
									byte[] bytelen = new byte[messageData.Data.Length + 2];
									bytelen[0] = 0;
									bytelen[1] = 0;

									byte[] tempByte = BitConverter.GetBytes((short)(messageData.Data.Length + 2));

									for (int z = 0; z < tempByte.Length; z++)
									{
										bytelen[z] = tempByte[z];
									}

									Buffer.BlockCopy(messageData.Data, 0, bytelen, 2, messageData.Data.Length);

									try
									{
										// Checked again right before Send, since another thread
										// may have closed the socket since the first check.
										if (!messageData.SocketData.IsClosed)
										{
											messageData.SocketData.ClientSocket.Send(bytelen, 0, bytelen.Length, SocketFlags.None);
											messageData.SocketData.LastSendTime = DateTime.Now;
											bRemove = true;
										}
									}
									catch
									{
										// The message stays queued; only the socket is closed
										// through the service.
										if (_socketService != null)
										{
											_socketService.CloseSocket(messageData.SocketData, "MessageManager.SendThreadRun.SendException");
										}
									}
								}

								if (bRemove)
								{
									lock (_sendQueryList)
									{
										messageList.RemoveRange(0, 1);
									}
								}
							}
							else
							{
								// A null entry is dropped and counted as sent so the loop can
								// continue.
								bRemove = true;
								lock (_sendQueryList)
								{
									messageList.RemoveRange(0, 1);
								}
							}

							messageSendCount++;
							sendNumEveryThread++;

							// Continues only when the head message was actually consumed.
							sendOneMore = bRemove && sendNumEveryThread < sendCount && sendBeginTime.AddMilliseconds(sendMSec) > DateTime.Now;
						}
					}
					while (sendOneMore);

					bool bContain = false;

					lock (_sendMessageHash)
					{
						bContain = _sendMessageHash.Contains(sessionID);
					}

					if (messageList != null && messageList.Count > 0 && bContain)
					{
						lock (_sendQueryList)
						{
							_sendQueryList.Add(sessionID);
						}
					}
				}

				// If a pass took under one tick, the thread sleeps 1 ms so an empty queue does not
				// spin the CPU.
				if (Environment.TickCount - sendBeginTicks == 0)
				{
					Thread.Sleep(1);
				}

			}
		}
	}

}
