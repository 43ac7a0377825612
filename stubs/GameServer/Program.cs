// Stand-in for the game's server: the command line.
//   GameServer --account NAME --password PW [--role ROLENAME] [--dog ITEMID:NICKNAME[:GENDER]]... [--sell ITEMID]...
//              [--version VERSION] [--download URL]
//              [--port ALLOCPORT] [--proxy-port PORT] [--policy-port 843] [--web HOST:PORT|none] [--notice TEXT]
// Without --role the account has no role yet (the client goes to the kennel); each --dog is one of the role's dogs.
// Each --sell is a dog the kennel offers (default: the first dogs of the shipped dog table). --version is the
// version the allocation server reports (1.5.2, the client's; a newer one sends the client to its update check),
// --download the address GetDownAddr.aspx gives it, served on DOGS_SERVER_HOST (127.0.0.1) port 80, where the
// client asks. The allocation port defaults to DOGS_SERVER_PORT (9100), the HTTP address to DOGS_WEB_ADDR
// (127.0.0.1:9180); a proxy port 0 (the default) is any free one. A line "drop" on its input closes the clients'
// links (they reconnect). It runs until it is stopped (Ctrl+C or SIGTERM).
using System;
using System.Threading;

namespace DogsGameServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			GameServer server = new GameServer();
			int allocPort = int.Parse(Setting("DOGS_SERVER_PORT", "9100"));
			int proxyPort = 0;
			int policyPort = 843;
			string web = Setting("DOGS_WEB_ADDR", "127.0.0.1:9180");
			string update = Setting("DOGS_SERVER_HOST", "127.0.0.1") + ":80";
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					string value = i + 1 < args.Length ? args[i + 1] : null;
					switch (args[i])
					{
						case "--account": server.Account = value; break;
						case "--password": server.Password = value; break;
						case "--role": server.RoleName = value; break;
						case "--dog":
							{
								string[] parts = value.Split(':');
								GameServer.Dog dog = new GameServer.Dog();
								dog.ItemID = int.Parse(parts[0]);
								dog.NickName = parts[1];
								dog.Gender = parts.Length > 2 ? byte.Parse(parts[2]) : (byte)0;
								server.Dogs.Add(dog);
								break;
							}
						case "--sell": server.DogsForSale.Add(int.Parse(value)); break;
						case "--version": server.Version = value; break;
						case "--download": server.DownAddr = value; break;
						case "--port": allocPort = int.Parse(value); break;
						case "--proxy-port": proxyPort = int.Parse(value); break;
						case "--policy-port": policyPort = int.Parse(value); break;
						case "--web": web = value == "none" ? null : value; break;
						case "--notice": server.Notice = value; break;
						default: throw new ArgumentException("unknown option " + args[i]);
					}
					i++;
				}
				if (string.IsNullOrEmpty(server.Account))
				{
					throw new ArgumentException("--account is required");
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				Console.Error.WriteLine("usage: GameServer --account NAME --password PW [--role ROLENAME] [--dog ITEMID:NICKNAME[:GENDER]]... "
					+ "[--sell ITEMID]... [--version VERSION] [--download URL] [--port ALLOCPORT] [--proxy-port PORT] [--policy-port 843] [--web HOST:PORT|none] [--notice TEXT]");
				return 2;
			}

			server.Start(policyPort, allocPort, proxyPort, web, update);
			Console.WriteLine("[server] policy " + server.PolicyPort + ", allocation " + server.AllocPort + ", proxy " + server.ProxyPort
				+ ", http " + (server.WebAddr ?? "none") + " on " + GameServer.Host + "; version " + server.Version
				+ ", update page " + (server.UpdateAddr ?? "none") + ", dogs for sale " + string.Join(",", server.DogsForSale));

			Thread input = new Thread(() =>
			{
				string line;
				while ((line = Console.In.ReadLine()) != null)
				{
					if (line.Trim() == "drop")
					{
						server.Log("dropping the clients' links");
						server.DropLinks();
					}
				}
			});
			input.IsBackground = true;
			input.Start();

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e) { e.Cancel = true; stop.Set(); };
			AppDomain.CurrentDomain.ProcessExit += delegate { stop.Set(); };
			stop.WaitOne();
			server.Stop();
			return 0;
		}

		static string Setting(string name, string defaultValue)
		{
			string value = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(value) ? defaultValue : value;
		}
	}
}
