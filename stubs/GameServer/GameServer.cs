// Stand-in for the game's server, on 127.0.0.1 only: the policy port (accept only), the allocation server
// (1603 -> 1604), the proxy server (login, the enter-game messages, the kennel's and the malls' lists, reconnects,
// keep-alives) and the HTTP endpoints of NetControl and UILogin's update check.
// It knows one account, given on its command line, and answers from what the client sends, from its command line
// and from the client's shipped tables (Resources/DogConfigs in its output); it has no game rules.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using protocol;

namespace DogsGameServer
{
	public class GameServer
	{
		public const string Host = "127.0.0.1";
		public const string Name = "Local";
		public const int UserID = 1;				// the one account's id
		public const int ShippedDogsForSale = 3;	// without --sell: the first dogs of the shipped dog table

		// error keys of this stand-in (PtKeyValueInfo.Value, shown by ServerLanguageInfoConfig.ParseInfo): the ids of
		// the shipped DogConfigs/ServerLanguageInfo.xml; the find-password page answers "201:" (the client shows 10014)
		public const string ErrNoAccount = "10014";
		public const string ErrWrongPassword = "10011";
		public const string ErrAccountExists = "10012";
		public const string ErrRoleExists = "10013";
		public const string ErrNoSession = "10015";

		public string Version = "1.5.2";			// the client compares it with its own "1.5.2"; a newer one: update
		public string DownAddr;						// the download address of GetDownAddr.aspx (null: not served)
		public List<int> DogsForSale = new List<int>();
		public PtCntGoodsMallList Goods = new PtCntGoodsMallList();
		public PtCntPatternMallList Patterns = new PtCntPatternMallList();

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
		// the account's reconnect code while the server runs, and the counter of the last message it got from it
		public string Xcode;
		public long LastCntMsgNo;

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
		public string UpdateAddr { get; private set; }

		readonly List<TcpListener> m_listeners = new List<TcpListener>();
		readonly List<ProxySession> m_sessions = new List<ProxySession>();
		WebEndpoints m_web;
		volatile bool m_running;

		/// <summary>
		/// Opens the listeners. 0 as the allocation or proxy port takes a free port that fits the protocol's i16;
		/// webAddr is host:port of the HTTP endpoints (null: none); with a DownAddr, updateAddr (host:port) serves
		/// GetDownAddr.aspx where UILogin asks it (http://GAME_NETWORK_PATH/, port 80).
		/// </summary>
		public void Start(int policyPort, int allocPort, int proxyPort, string webAddr, string updateAddr = null)
		{
			m_running = true;
			LoadShippedData();
			try
			{
				PolicyPort = Listen(policyPort, false);
				AllocPort = Listen(allocPort, false);
				ProxyPort = Listen(proxyPort, true);
				List<string> web = new List<string>();
				if (webAddr != null)
				{
					web.Add(webAddr);
					WebAddr = webAddr;
				}
				if (DownAddr != null && updateAddr != null)
				{
					if (updateAddr != webAddr)
					{
						web.Add(updateAddr);
					}
					UpdateAddr = updateAddr;
				}
				if (web.Count > 0)
				{
					m_web = new WebEndpoints(this);
					m_web.Start(web);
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

		/// <summary>Closes the clients' proxy links; the server goes on running (a client may reconnect).</summary>
		public void DropLinks()
		{
			lock (m_sessions)
			{
				foreach (ProxySession s in m_sessions)
				{
					if (s.IsProxy)
					{
						s.Close();
					}
				}
			}
		}

		// the dogs for sale (unless given), the goods mall and the pattern mall, from the client's shipped tables
		void LoadShippedData()
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", "DogConfigs");
			if (DogsForSale.Count == 0)
			{
				foreach (XmlElement dog in Table(dir, "PtDogInfo.xml", "Item"))
				{
					if (DogsForSale.Count < ShippedDogsForSale)
					{
						DogsForSale.Add(int.Parse(dog.GetAttribute("DogItemID")));
					}
				}
			}
			foreach (XmlElement row in Table(dir, "PtGoodsMallInfo.xml", "Data"))
			{
				PtCntGoodsMallInfo goods = new PtCntGoodsMallInfo();
				goods.ViewClass = row.GetAttribute("ViewClass");
				goods.GoodsID = int.Parse(row.GetAttribute("GoodsID"));
				goods.NeedMallLevel = byte.Parse(row.GetAttribute("NeedMallLevel"));
				goods.CurrCashPrice = goods.OldCashPrice = int.Parse(row.GetAttribute("CurrCashPrice"));
				goods.CurrGoldPrice = goods.OldGoldPrice = int.Parse(row.GetAttribute("CurrGoldPrice"));
				goods.CurrGemPrice = goods.OldGemPrice = int.Parse(row.GetAttribute("CurrGemPrice"));
				goods.IsHotSell = byte.Parse(row.GetAttribute("IsHotSell"));
				goods.IsNewSell = byte.Parse(row.GetAttribute("IsNewSell"));
				Goods.Add(goods);
			}
			foreach (XmlElement row in Table(dir, "PtPatternInfo.xml", "Item"))
			{
				PtCntPatternMallInfo pattern = new PtCntPatternMallInfo();
				pattern.PatternID = int.Parse(row.GetAttribute("PatternID"));
				pattern.CurrCashPrice = int.Parse(row.GetAttribute("CashPrice"));
				pattern.CurrGoldPrice = int.Parse(row.GetAttribute("GoldPrice"));
				Patterns.Add(pattern);
			}
		}

		static XmlNodeList Table(string dir, string file, string row)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(dir, file));
			return doc.SelectNodes("/Items/" + row);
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
