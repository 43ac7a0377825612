// Stand-in for the game's web server: the HTTP endpoints that NetControl posts to (DogsGameDefines' URLs under
// http://<DOGS_WEB_ADDR>/) and UILogin's GetDownAddr.aspx (under http://<GAME_NETWORK_PATH>/), answering in the
// forms the client reads.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

namespace DogsGameServer
{
	public class WebEndpoints
	{
		readonly GameServer m_server;
		HttpListener m_listener;

		public WebEndpoints(GameServer server)
		{
			m_server = server;
		}

		public void Start(List<string> hostPorts)
		{
			m_listener = new HttpListener();
			foreach (string hostPort in hostPorts)
			{
				m_listener.Prefixes.Add("http://" + hostPort + "/");
			}
			m_listener.Start();
			Thread t = new Thread(Loop);
			t.IsBackground = true;
			t.Start();
		}

		public void Stop()
		{
			try
			{
				m_listener.Close();
			}
			catch (Exception)
			{
			}
		}

		void Loop()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = m_listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Answer(ctx);
				}
				catch (Exception e)
				{
					m_server.Log("http error: " + e.Message);
				}
			}
		}

		void Answer(HttpListenerContext ctx)
		{
			string body;
			using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
			{
				body = reader.ReadToEnd();
			}
			NameValueCollection form = HttpUtility.ParseQueryString(body);
			string reply = null;
			string entry = GameServer.Host + ":" + m_server.AllocPort;
			switch (ctx.Request.Url.AbsolutePath.ToLowerInvariant())
			{
				case "/gameutilityweb/getdefaultserver.aspx":	// raw "server" -> the default server index per language
					reply = Uri.EscapeDataString("{\"Result\":\"OK\",\"DownAddr\":\"cn:0|en:0\"}");
					break;
				case "/gameutilityweb/serverlist.aspx":			// CntType, CntVersion -> "0" (other version) or host,port,name,langSign
				case "/gameutilityweb/serverlistios.aspx":
					reply = form["CntVersion"] != m_server.Version ? "0"
						: Uri.EscapeDataString(GameServer.Host + "," + m_server.AllocPort + "," + GameServer.Name + "," + GameServer.Name);
					break;
				case "/gameutilityweb/serveraddrcn.aspx":		// CntType, CntVersion -> "0" or ip:port
				case "/gameutilityweb/serveraddren.aspx":
					reply = form["CntVersion"] != m_server.Version ? "0" : Uri.EscapeDataString(entry);
					break;
				case "/gameutilityweb/gamenotice.aspx":			// SvrIP, SvrPort -> the notice text
					reply = m_server.Notice;
					break;
				case "/gameutilityweb/getdownaddr.aspx":		// raw "DogCartoon" -> the download address
					if (m_server.DownAddr != null)
					{
						reply = Uri.EscapeDataString("{\"Result\":\"OK\",\"DownAddr\":" + JsonSerializer.Serialize(m_server.DownAddr) + "}");
					}
					break;
				case "/gameuserabout/findpassword.aspx":		// Account -> "1" (mail sent) or "201:" (no such e-mail)
					lock (m_server)
					{
						reply = form["Account"] == m_server.Account ? "1" : "201:";
					}
					break;
			}
			if (reply == null)
			{
				ctx.Response.StatusCode = 404;
				reply = string.Empty;
			}
			byte[] data = Encoding.UTF8.GetBytes(reply);
			ctx.Response.ContentType = "text/plain; charset=utf-8";
			ctx.Response.ContentLength64 = data.Length;
			ctx.Response.OutputStream.Write(data, 0, data.Length);
			ctx.Response.Close();
		}
	}
}
