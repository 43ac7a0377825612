/*
 * Hands out session ids for sockets and keeps a table from id to SocketData, all under a lock on
 * the manager itself. SocketAdd registers a socket and asks the service to start receiving on it,
 * SocketRemove drops it, and Destroy closes every entry through the service.
 */
using System;
using System.Collections;
using System.Net.Sockets;


namespace BriviNex
{
	internal class SocketManager
	{
		BriviNexService _socketService;

		Hashtable _socketHash = new Hashtable();

		int _currentUsedSessionID = -1;

		ArrayList _queryList = new ArrayList();

		public SocketManager(BriviNexService socketService)
		{
			this._socketService = socketService;
		}

		public void Destroy()
		{
			lock (this)
			{
				// Keys are copied first so entries can be removed while closing without breaking
				// enumeration; Contains is rechecked before each close.
				ArrayList removeKeyList = new ArrayList();
				foreach (int sessionID in _socketHash.Keys)
				{
					removeKeyList.Add(sessionID);
				}
				for (int i = 0; i < removeKeyList.Count; i++)
				{
					int sessionID = (int)removeKeyList[i];
					if (_socketHash.Contains(sessionID))
					{
						SocketData socketData = (SocketData)_socketHash[sessionID];
						_socketService.CloseSocket(socketData, "SocketManager.Destroy");
					}
				}
			}
		}

		public int SocketAdd(Socket clientSocket, bool acceptLink)
		{
			lock (this)
			{
				if (_socketHash.Count == int.MaxValue)
				{
					return -1;
				}

				int newID = -1;

                if (_currentUsedSessionID == int.MaxValue)
                {
                    _currentUsedSessionID = -1;
                }

				// Takes the first free id after _currentUsedSessionID; with that field at -1 and
				// ids 0, 1 and 3 taken, the new id is 2.
				for (int i = _currentUsedSessionID + 1; i <= int.MaxValue; i++)
				{
					if (!_socketHash.Contains(i))
					{
						newID = i;
						break;
					}
				}

				if (newID >= 0)
				{
					SocketData socketData = new SocketData(newID, clientSocket, acceptLink, _socketService.IsQuickCatchLinkDown());

					_socketHash[newID] = socketData;

					_queryList.Add(newID);

					// Runs after the entry is stored and while the lock is still held.
					_socketService.ReceiveRequest(newID);

					return newID;
				}
				else
				{
					return -1;
				}
			}
		}

		public void SocketRemove(int sessionID)
		{
			lock (this)
			{
				_socketHash.Remove(sessionID);
				_queryList.Remove(sessionID);
			}
		}

		public SocketData GetSocketData(int sessionID)
		{
			lock (this)
			{
				if (_socketHash.Contains(sessionID))
				{
					return (SocketData)_socketHash[sessionID];
				}
				else
				{
					return null;
				}
			}
		}

		public void Update(ref ArrayList updateStatList)
		{
		}
	}
}
