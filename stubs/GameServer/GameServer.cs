// Stand-in for the game's server, on 127.0.0.1 only: the policy port (accept only), the allocation server
// (1603 -> 1604), the proxy server (login, the enter-game messages, keep-alives) and the HTTP endpoints of NetControl.
// It knows one account, given on its command line, and answers from what the client sends; it has no game rules.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DogsGameServer
{
	public class GameServer
	{
		public const string Host = "127.0.0.1";
		public const string Version = "1.5.2";		// the client compares it with its own "1.5.2"
		public const string Name = "Local";
		public const int UserID = 1;				// the one account's id

		// error keys of this stand-in (PtKeyValueInfo.Value, shown by ServerLanguageInfoConfig.ParseInfo)
		public const string ErrNoAccount = "10001";
		public const string ErrWrongPassword = "10002";
		public const string ErrAccountExists = "10003";
		public const string ErrRoleExists = "10004";
		public const string ErrNoSession = "10005";

		// the account, from the command line (a register or a role creation changes it while it runs)
		public string Account = string.Empty;
		public string Password = string.Empty;
		public string RoleName;					// null: the account has no role yet
		public byte RoleGender;
		public string RoleIcon = string.Empty;
		public string RoleBirthday = string.Empty;
		public List<Dog> Dogs = new List<Dog>();
		public string Notice = string.Empty;
		public readonly string RegTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

		public class Dog
		{
			public int ItemID;
			public string NickName;
			public byte Gender;
		}

		public int PolicyPort { get; private set; }
		public int AllocPort { get; private set; }
		public int ProxyPort { get; private set; }
		public string WebAddr { get; private set; }

		readonly List<TcpListener> m_listeners = new List<TcpListener>();
		readonly List<ProxySession> m_sessions = new List<ProxySession>();
		WebEndpoints m_web;
		volatile bool m_running;

		/// <summary>
		/// Opens the listeners. 0 as the allocation or proxy port takes a free port that fits the protocol's i16;
		/// webAddr is host:port of the HTTP endpoints (null: none).
		/// </summary>
		public void Start(int policyPort, int allocPort, int proxyPort, string webAddr)
		{
			m_running = true;
			try
			{
				PolicyPort = Listen(policyPort, false);
				AllocPort = Listen(allocPort, false);
				ProxyPort = Listen(proxyPort, true);
				if (webAddr != null)
				{
					m_web = new WebEndpoints(this);
					m_web.Start(webAddr);
					WebAddr = webAddr;
				}
			}
			catch
			{
				Stop();
				throw;
			}
		}

		public void Stop()
		{
			m_running = false;
			lock (m_listeners)
			{
				foreach (TcpListener l in m_listeners)
				{
					l.Stop();
				}
				m_listeners.Clear();
			}
			lock (m_sessions)
			{
				foreach (ProxySession s in m_sessions)
				{
					s.Close();
				}
				m_sessions.Clear();
			}
			if (m_web != null)
			{
				m_web.Stop();
				m_web = null;
			}
		}

		internal void Log(string text)
		{
			Console.WriteLine("[server] " + text);
		}

		// a fixed port, or a free one in 20000..32767 (ports travel as i16 in 1604 and in the server list)
		int Listen(int port, bool proxy)
		{
			TcpListener listener = null;
			if (port != 0)
			{
				listener = new TcpListener(IPAddress.Parse(Host), port);
				listener.Start();
			}
			else
			{
				Random rnd = new Random();
				for (int tries = 0; listener == null; tries++)
				{
					TcpListener l = new TcpListener(IPAddress.Parse(Host), rnd.Next(20000, 32768));
					try
					{
						l.Start();
						listener = l;
					}
					catch (SocketException)
					{
						if (tries > 100) throw;
					}
				}
			}
			lock (m_listeners)
			{
				m_listeners.Add(listener);
			}
			Thread t = new Thread(() => AcceptLoop(listener, proxy));
			t.IsBackground = true;
			t.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		void AcceptLoop(TcpListener listener, bool proxy)
		{
			while (m_running)
			{
				Socket socket;
				try
				{
					socket = listener.AcceptSocket();
				}
				catch (Exception)
				{
					return;
				}
				ProxySession session = new ProxySession(this, socket, proxy);
				lock (m_sessions)
				{
					if (!m_running)
					{
						session.Close();
						return;
					}
					m_sessions.Add(session);
				}
				Thread t = new Thread(() =>
				{
					session.Run();
					lock (m_sessions)
					{
						m_sessions.Remove(session);
					}
				});
				t.IsBackground = true;
				t.Start();
			}
		}
	}
}
