/*
 * Owns TCP links, each identified by a session ID, and ties the socket, message and receive-thread
 * managers to an event sink. Connects run asynchronously and report OnConnect or OnConnectFail
 * from the callback thread. Received data reaches OnReceive through ReceiveParse. CloseSocket
 * removes a link from all three managers and queues its reason. The main thread's Update lets the
 * managers update, then drains that queue into OnClose.
 */
using System;
using System.Collections;
using System.Net.Sockets;


namespace BriviNex
{
	public class BriviNexService : IBriviNexComm
	{
		/// <summary>
		/// Handed to ReceiveThreadManager when it is constructed.
		/// </summary>
		const int MaxLinkNum = 16;

		IBriviNexEvent _event;

		bool _quickCatchLinkDown;

		/// <summary>
		/// volatile because ConnectCallback reads it on a callback thread, while Destroy clears it
		/// on the caller's thread.
		/// </summary>
		volatile bool _running = true;

		SocketManager _socketManager;

		MessageManager _messageManager;

		ReceiveThreadManager _receiveThreadManager;

		//关闭的连接, 在主线程的Update里通知
		ArrayList _closeList = new ArrayList();

		public BriviNexService(IBriviNexEvent netEvent, bool quickCatchLinkDown)
		{
			this._event = netEvent;
			this._quickCatchLinkDown = quickCatchLinkDown;

			this._socketManager = new SocketManager(this);
			this._messageManager = new MessageManager(this);
			this._receiveThreadManager = new ReceiveThreadManager(this, _messageManager, MaxLinkNum);
		}

		public bool Running
		{
			get { return _running; }
		}

		public bool IsQuickCatchLinkDown()
		{
			return _quickCatchLinkDown;
		}

		public void Destroy()
		{
			_socketManager.Destroy();
			// Any connect that completes after this flag is cleared is closed in ConnectCallback
			// instead of being added.
			_running = false;
			_receiveThreadManager.Destroy();
		}

		//主线程: 收到的消息和关闭的连接交给上层
		public void Update(ref ArrayList updateStatList)
		{
			_socketManager.Update(ref updateStatList);
			_messageManager.Update(ref updateStatList);

			ArrayList closeList;
			// The queue is copied and emptied under the lock, so OnClose handlers run without
			// holding it. A close queued meanwhile waits for the next Update.
			lock (_closeList)
			{
				closeList = new ArrayList(_closeList);
				_closeList.Clear();
			}
			foreach (object[] closeInfo in closeList)
			{
				_event.OnClose((int)closeInfo[0], (string)closeInfo[1]);
			}
		}

		public int SendMsg(int sessionID, byte[] data)
		{
			SocketData socketData = _socketManager.GetSocketData(sessionID);
			if (socketData == null || socketData.IsClosed)
			{
				// Returns 0 for an unknown or closed session; otherwise returns the message
				// manager's result.
				return 0;
			}
			return _messageManager.AddSendMessage(socketData, data);
		}

		public void CloseLink(int sessionID)
		{
			SocketData socketData = _socketManager.GetSocketData(sessionID);
			if (socketData != null)
			{
				CloseSocket(socketData, "BriviNexService.CloseLink");
			}
		}

		//异步连接, 连接结果在连接线程里通知 (NetControl只在Connect状态下才调用Update)
		public void Connect(string host, int port, object refId)
		{
			Socket clientSocket = new Socket(SocketType.Stream, ProtocolType.Tcp);
			try
			{
				// The socket and refId travel together in the async state, so the callback can
				// close the socket and report against the caller's reference.
				clientSocket.BeginConnect(host, port, new AsyncCallback(ConnectCallback), new object[] { clientSocket, refId });
			}
			catch (Exception e)
			{
				// A failure thrown while starting the connect is reported at once, on the calling
				// thread.
				clientSocket.Close();
				_event.OnConnectFail(refId, e.Message);
			}
		}

		private void ConnectCallback(IAsyncResult ar)
		{
			object[] state = (object[])ar.AsyncState;
			Socket clientSocket = (Socket)state[0];
			object refId = state[1];

			try
			{
				clientSocket.EndConnect(ar);
			}
			catch (Exception e)
			{
				clientSocket.Close();
				_event.OnConnectFail(refId, e.Message);
				return;
			}

			if (!_running)
			{
				clientSocket.Close();
				return;
			}

			// A negative session ID means the socket manager would not take the link, and it is
			// reported as a connect failure.
			int sessionID = _socketManager.SocketAdd(clientSocket, false);
			if (sessionID < 0)
			{
				clientSocket.Close();
				_event.OnConnectFail(refId, "BriviNexService.Connect.NoSessionID");
				return;
			}
			_event.OnConnect(sessionID, refId);
		}

		internal void ReceiveRequest(int sessionID)
		{
			SocketData socketData = _socketManager.GetSocketData(sessionID);
			// A link whose ReceiveMessage returns false is closed with a reason ending in Full.
			if (socketData != null && !socketData.ReceiveMessage(_receiveThreadManager))
			{
				CloseSocket(socketData, "BriviNexService.ReceiveRequest.Full");
			}
		}

		public void ReceiveParse(int sessionID, byte[] data)
		{
			_event.OnReceive(sessionID, data);
		}

		internal void CloseSocket(SocketData socketData, string reason)
		{
			// Inside the lock, a socket already marked closed returns here and skips the manager
			// cleanup and the queued close notice.
			lock (socketData)
			{
				if (socketData.IsClosed)
				{
					return;
				}
				socketData.Close();
			}

			_receiveThreadManager.RemoveReceiveAll(socketData.SessionID);
			_messageManager.AllMessageRemove(socketData.SessionID);
			_socketManager.SocketRemove(socketData.SessionID);

			lock (_closeList)
			{
				_closeList.Add(new object[] { socketData.SessionID, reason });
			}
		}
	}
}
