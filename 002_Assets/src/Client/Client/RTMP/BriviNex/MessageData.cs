/*
 * Pairs a message's bytes with its socket and direction, stamping the time the object was created,
 * readable through AddTime.
 */
using System;


namespace BriviNex
{
	internal class MessageData
	{
		public SocketData SocketData;
		public byte[] Data;

		public bool IsRecvIn = true;

		private DateTime _addTime = DateTime.Now;

		public MessageData(SocketData socketData, bool isRecvIn, byte[] data)
		{
			this.SocketData = socketData;

			this.IsRecvIn = isRecvIn;

			this.Data = data;
		}

		public DateTime AddTime
		{
			get { return _addTime; }
		}
	}

}
