/*
 * Holds one connection's state: session id, socket, timing stamps and the receive buffers in
 * ReceiveStateObject. Close and ReceiveMessage both lock on the instance, so a socket cannot be
 * handed to the receive manager once it is closed.
 */
using System;
using System.Net.Sockets;

namespace BriviNex
{
	internal class SocketData
	{
		public int SessionID = -1;

		public bool AcceptLink = true;

		public Socket ClientSocket;

		public bool QuickCatchLinkDown;

		public bool IsClosed;

		public bool InRecving;

		public DateTime LastReceiveTime = DateTime.Now;

		public DateTime LastSendTime = DateTime.Now;

		public DateTime LastZeroPingTime = DateTime.Now;

		public ReceiveStateObject ReceiveSO;

		public SocketData(int sessionID, Socket clientSocket, bool acceptLink, bool quickCatchLinkDown)
		{
			this.SessionID = sessionID;
			this.ClientSocket = clientSocket;
			this.AcceptLink = acceptLink;
			this.QuickCatchLinkDown = quickCatchLinkDown;
			ReceiveSO = new ReceiveStateObject(this);

		}

		public void Close()
		{
			lock (this)
			{
				if (IsClosed)
				{
					return;
				}

				IsClosed = true;

				// Shutdown and Close are tried separately so a failed shutdown still closes the
				// socket; errors from either are swallowed.
				try
				{
					ClientSocket.Shutdown(SocketShutdown.Both);
				}
				catch
				{
				}

				try
				{
					ClientSocket.Close();
				}
				catch
				{
				}
			}
		}

		public bool ReceiveMessage(ReceiveThreadManager receiveThreadManager)
		{
			lock (this)
			{
				if (IsClosed)
				{
					return false;
				}

				return receiveThreadManager.AddReceive(this);
			}
		}
	}

	internal class ReceiveStateObject
	{
		public const int SigleBufferSize = 65536;
		public SocketData SocketData;

		public byte[] DealLeftRecvBuffer;

		public byte[] SigleReceiveBuffer = new byte[SigleBufferSize];

		public ReceiveStateObject(SocketData socketData)
		{
			this.SocketData = socketData;
		}
	}
}
