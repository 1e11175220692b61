// Stand-in for the trading server (trading/) and the chart server (datafeed/) that CMSAPI and
// DownData read. It listens on 127.0.0.1 and answers from the data files in its data folder:
// users.txt (user and password), quotes.txt (instrument, sell rate, buy rate, in the order of
// CMSAPI.MapInstrument) and messages.txt (kind, id, time and text, tab-separated).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace SpeakForex.Stubs
{
	public class FxServer
	{
		private HttpListener listener = new HttpListener();
		private string dataFolder;
		private List<string> sessions = new List<string>();
		private List<string> requests = new List<string>();
		// The console of the start: a caller that redirects Console later keeps the log apart.
		private TextWriter log = Console.Out;

		public FxServer(string dataFolder)
		{
			this.dataFolder = dataFolder;
		}

		public static void Main(string[] args)
		{
			FxServer server = new FxServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
			server.Start(int.Parse(args[0]));
			Console.WriteLine("FxServer listening on http://127.0.0.1:" + args[0] + "/");
			Thread.Sleep(Timeout.Infinite);
		}

		#region 启动与停止
		public void Start(int port)
		{
			this.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			this.listener.Start();
			Thread thread = new Thread(new ThreadStart(this.Serve));
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			this.listener.Close();
		}

		/// <summary>
		/// The path and query of every request answered so far.
		/// </summary>
		public string[] Requests
		{
			get
			{
				lock (this.requests)
				{
					return this.requests.ToArray();
				}
			}
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = this.listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				this.Answer(context);
			}
		}
		#endregion

		#region 应答
		private void Answer(HttpListenerContext context)
		{
			NameValueCollection query = context.Request.QueryString;
			byte[] body;
			int status = 200;
			lock (this.requests)
			{
				this.requests.Add(context.Request.Url.PathAndQuery);
			}
			switch (context.Request.Url.AbsolutePath)
			{
				case "/trading/logon":
					body = this.Logon(query["login"], query["password"]);
					break;
				case "/trading/getData2":
					body = this.Rates(query["ssi"]);
					break;
				case "/trading/getMessages":
					body = this.Messages(int.Parse(query["lid"]), int.Parse(query["lidbrc"]));
					break;
				case "/datafeed/getHistory":
					body = this.History(int.Parse(query["interval"]), int.Parse(query["symbol"]), int.Parse(query["counttoback"]));
					break;
				default:
					body = null;
					break;
			}
			if (body == null)
			{
				status = 403;
				body = Encoding.UTF8.GetBytes("<error><message>refused</message></error>");
			}
			this.log.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + context.Request.Url.PathAndQuery + " -> " + status);
			context.Response.StatusCode = status;
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		/// <summary>
		/// A new session id for a user and password of users.txt; null for any other pair.
		/// </summary>
		private byte[] Logon(string login, string password)
		{
			string[] users = this.ReadLines("users.txt");
			for (int i = 0; i < users.Length; i++)
			{
				if (users[i] == login + "\t" + password)
				{
					string session = Guid.NewGuid().ToString("N");
					lock (this.sessions)
					{
						this.sessions.Add(session);
					}
					return Encoding.UTF8.GetBytes("<logon><session><ssi>" + session + "</ssi></session></logon>");
				}
			}
			return null;
		}

		/// <summary>
		/// A pair element a line of quotes.txt for a session it issued; null for any other.
		/// </summary>
		private byte[] Rates(string session)
		{
			lock (this.sessions)
			{
				if (!this.sessions.Contains(session))
				{
					return null;
				}
			}
			string[] quotes = this.ReadLines("quotes.txt");
			StringWriter text = new StringWriter();
			XmlTextWriter xml = new XmlTextWriter(text);
			xml.WriteStartElement("rates");
			for (int i = 0; i < quotes.Length; i++)
			{
				string[] quote = quotes[i].Split('\t');
				xml.WriteStartElement("pair");
				xml.WriteElementString("ccy1", quote[0].Substring(0, 3));
				xml.WriteElementString("ccy2", quote[0].Substring(4, 3));
				xml.WriteElementString("sell_rate", quote[1]);
				xml.WriteElementString("buy_rate", quote[2]);
				xml.WriteEndElement();
			}
			xml.WriteEndElement();
			return Encoding.UTF8.GetBytes(text.ToString());
		}

		/// <summary>
		/// The messages of messages.txt whose id is above lid, and the broker messages whose id is
		/// above lidbrc.
		/// </summary>
		private byte[] Messages(int lid, int lidbrc)
		{
			string[] messages = this.ReadLines("messages.txt");
			StringWriter text = new StringWriter();
			XmlTextWriter xml = new XmlTextWriter(text);
			xml.WriteStartElement("messages");
			for (int i = 0; i < messages.Length; i++)
			{
				string[] message = messages[i].Split('\t');
				int last = message[0] == "brokermessage" ? lidbrc : lid;
				if (int.Parse(message[1]) > last)
				{
					xml.WriteStartElement(message[0]);
					xml.WriteElementString("id", message[1]);
					xml.WriteElementString("time", message[2]);
					xml.WriteElementString("text", message[3]);
					xml.WriteEndElement();
				}
			}
			xml.WriteEndElement();
			return Encoding.UTF8.GetBytes(text.ToString());
		}

		/// <summary>
		/// A zip holding abs.xx: an info table, then count candles of interval minutes ending now,
		/// computed from the mid quote of the symbol's line of quotes.txt.
		/// </summary>
		private byte[] History(int interval, int symbol, int count)
		{
			string[] quote = this.ReadLines("quotes.txt")[symbol].Split('\t');
			double mid = (double.Parse(quote[1], CultureInfo.InvariantCulture) + double.Parse(quote[2], CultureInfo.InvariantCulture)) / 2;
			DateTime now = DateTime.UtcNow;
			DateTime end = now.AddTicks(-(now.Ticks % TimeSpan.FromMinutes(interval).Ticks));
			StringWriter text = new StringWriter();
			XmlTextWriter xml = new XmlTextWriter(text);
			xml.WriteStartElement("history");
			xml.WriteStartElement("info");
			xml.WriteElementString("symbol", quote[0]);
			xml.WriteElementString("interval", interval.ToString());
			xml.WriteEndElement();
			for (int i = 0; i < count; i++)
			{
				double open = mid * (1 + 0.001 * Math.Sin(i));
				double last = mid * (1 + 0.001 * Math.Sin(i + 1));
				xml.WriteStartElement("candle");
				xml.WriteElementString("endtime", end.AddMinutes(-interval * (count - 1 - i)).ToString("yyyy-MM-dd HH:mm:ss"));
				xml.WriteElementString("open", open.ToString("0.#####", CultureInfo.InvariantCulture));
				xml.WriteElementString("last", last.ToString("0.#####", CultureInfo.InvariantCulture));
				xml.WriteElementString("min", (Math.Min(open, last) * 0.9995).ToString("0.#####", CultureInfo.InvariantCulture));
				xml.WriteElementString("max", (Math.Max(open, last) * 1.0005).ToString("0.#####", CultureInfo.InvariantCulture));
				xml.WriteEndElement();
			}
			xml.WriteEndElement();
			MemoryStream zip = new MemoryStream();
			using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
			{
				using (StreamWriter entry = new StreamWriter(archive.CreateEntry("abs.xx").Open()))
				{
					entry.Write(text.ToString());
				}
			}
			return zip.ToArray();
		}

		private string[] ReadLines(string file)
		{
			return File.ReadAllLines(Path.Combine(this.dataFolder, file), Encoding.UTF8);
		}
		#endregion
	}
}
