using System;
using System.Collections;
using System.IO;
using System.Net;
using SpeakForex.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpeakForex.Tests
{
	/// <summary>
	/// Starts the stand-in servers at the addresses that the tests' App.config names.
	/// </summary>
	public class ServerFixture : IDisposable
	{
		/// <summary>
		/// Both servers read the same data folder, so they know the same users and quotes and
		/// differ only by port.
		/// </summary>
		public FxServer Demo = new FxServer(ServerFixture.DataFolder);
		public FxServer Live = new FxServer(ServerFixture.DataFolder);

		public ServerFixture()
		{
			// These ports must match the Demo and Live addresses in App.config; each Start serves
			// on a background thread.
			this.Demo.Start(8731);
			this.Live.Start(8732);
		}

		public static string DataFolder
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"); }
		}

		public void Dispose()
		{
			this.Demo.Stop();
			this.Live.Stop();
		}
	}

	/// <summary>
	/// The rates, messages and history jobs, run through Program.Main against the stand-in servers.
	/// </summary>
	public class ServerJobsTests : IClassFixture<ServerFixture>
	{
		private ServerFixture servers;

		public ServerJobsTests(ServerFixture servers)
		{
			this.servers = servers;
		}

		/// <summary>
		/// Runs the program with the words and returns what it printed.
		/// </summary>
		public static string Run(params string[] args)
		{
			StringWriter output = new StringWriter();
			// FxServer keeps the writer it held at construction, so its log lines stay out of this
			// capture.
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				Program.Main(args);
			}
			finally
			{
				// Restored in finally so that a job that throws, such as one refused at logon or
				// unzip, does not leave later output captured.
				Console.SetOut(console);
			}
			return output.ToString();
		}

		[Fact]
		public void RatesPrintsEveryInstrumentInMapInstrumentOrderWithBidAndAskOfTheQuotesFile()
		{
			Hashtable quotes = new Hashtable();
			string[] lines = File.ReadAllLines(Path.Combine(ServerFixture.DataFolder, "quotes.txt"));
			for (int i = 0; i < lines.Length; i++)
			{
				string[] quote = lines[i].Split('\t');
				// Keyed by instrument name, each value is "sell\tbuy", which is the expected Bid
				// and Ask columns.
				quotes[quote[0]] = quote[1] + "\t" + quote[2];
			}
			string[] printed = Run("rates", "demo", "demo123").Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
			CMSAPI api = new CMSAPI();
			// One printed line per mapped instrument, for indexes 0 to 18.
			Assert.Equal(19, printed.Length);
			for (int i = 0; i < 19; i++)
			{
				string name = api.MapInstrumentName(i);
				Assert.Equal(name + "\t" + api.GetChina(name) + "\t" + quotes[name], printed[i]);
			}
		}

		[Fact]
		public void RatesLeaveAnEmptyRowInItsPlaceForAPairThatTheFeedOmits()
		{
			string file = Path.Combine(ServerFixture.DataFolder, "quotes.txt");
			string[] lines = File.ReadAllLines(file);
			string[] withoutUsdChf = new string[18];
			Array.Copy(lines, 0, withoutUsdChf, 0, 3);
			Array.Copy(lines, 4, withoutUsdChf, 3, 15);
			string[] printed;
			File.WriteAllLines(file, withoutUsdChf);
			try
			{
				printed = Run("rates", "demo", "demo123").Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
			}
			finally
			{
				// Restores the full file even if the run throws, so later tests read the unchanged
				// quotes.
				File.WriteAllLines(file, lines);
			}
			Assert.Equal(19, printed.Length);
			// The omitted pair still prints at its own index with empty Bid and Ask, and the next
			// pair keeps its own quote instead of moving up a row.
			Assert.Equal("USD/CHF\t美元对瑞士法郎\t\t", printed[3]);
			Assert.StartsWith("EUR/CHF\t欧元对瑞士法郎\t" + lines[4].Split('\t')[1], printed[4]);
		}

		[Fact]
		public void RatesLogOnWithAPasswordThatHoldsAPlus()
		{
			// The plus must reach the server as a plus and not be read as a space in the query.
			Assert.StartsWith("EUR/USD\t", Run("rates", "chen", "fx+2026"));
		}

		[Fact]
		public void RatesWithAWrongPasswordFailsAtLogon()
		{
			// FxServer's 403 comes out of Program.Main as a WebException, and the last logged
			// request shows that the run stopped at logon.
			WebException refused = Assert.Throws<WebException>(new Action(RunWithWrongPassword));
			Assert.Contains("403", refused.Message);
			string[] requests = this.servers.Demo.Requests;
			Assert.StartsWith("/trading/logon?", requests[requests.Length - 1]);
		}

		private static void RunWithWrongPassword()
		{
			Run("rates", "demo", "wrong");
		}

		[Fact]
		public void MessagesPrintsThoseAfterTheGivenIdsFromTheServerOfTheAccount()
		{
			// With lid 1 and lidbrc 0, ordinary messages with ids above 1 print and broker
			// messages with ids above 0 print; the broker table prints first.
			string demo = Run("messages", "demo", "demo123", "Demo", "1", "0");
			Assert.Equal(string.Join(Environment.NewLine, new string[] {
				"[brokermessage]", "id\ttime\ttext",
				"1\t2026-12-14 08:30:00\t周五22:00起服务器维护",
				"2\t2026-12-14 11:00:00\t新增澳元/日元报价",
				"[message]", "id\ttime\ttext",
				"2\t2026-12-14 09:15:00\t美联储主席讲话",
				"3\t2026-12-14 10:40:00\t日本央行利率决议", "" }), demo);
			// Any other account reads its messages from the LiveServer address.
			string live = Run("messages", "trader", "fx2026", "Live", "3", "1");
			// With lid 3 no ordinary message is newer, so only broker message 2 (above 1) prints
			// and no message table appears.
			Assert.Equal(string.Join(Environment.NewLine, new string[] {
				"[brokermessage]", "id\ttime\ttext",
				"2\t2026-12-14 11:00:00\t新增澳元/日元报价", "" }), live);
			string[] requests = this.servers.Live.Requests;
			Assert.StartsWith("/trading/getMessages?ssi=", requests[requests.Length - 1]);
			Assert.EndsWith("&lid=3&lidbrc=1&zip=Z", requests[requests.Length - 1]);
		}

		[Fact]
		public void HistoryDownloadsTwiceThenFailsWhileTheZipLicenceRefuses()
		{
			Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "cache"));
			// The request count is taken first so that the history job's own requests can be
			// picked out.
			int before = this.servers.Demo.Requests.Length;
			Assert.Throws<Xceed.Zip.LicenseException>(new Action(RunHistory));
			string[] requests = this.servers.Demo.Requests;
			// Two identical getHistory requests come before the LicenseException. Here EUR/USD
			// became symbol 0 and " 5 分钟" became interval 5.
			Assert.Equal(before + 2, requests.Length);
			Assert.Equal("/datafeed/getHistory?interval=5&symbol=0&zip=Z&counttoback=50", requests[before]);
			Assert.Equal(requests[before], requests[before + 1]);
		}

		private static void RunHistory()
		{
			Run("history", "EUR/USD", " 5 分钟", "50");
		}
	}
}
