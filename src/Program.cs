/*
 * Runs one console job chosen by the first argument. With no argument it shows the indicator
 * settings dialog and, on OK, prints the chosen currencies, the rule table and the CHB_All check
 * state. The rates and messages jobs get a session from CMSAPI before asking for data. The history
 * job reads through DownData. Tables are printed tab-separated by PrintTable.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SpeakForex
{
	/// <summary>
	/// 程序入口: one word a job. No word shows the indicator settings dialog; about and aboutus
	/// show the About dialogs; rates, messages and history ask the trading and chart servers.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			// An empty command line gives the empty word, which selects the dialog; an unknown
			// word prints the usage line.
			string job = args.Length > 0 ? args[0] : "";
			switch (job)
			{
				case "":
					ShowIndic();
					break;
				case "about":
					new ForAboutSoft().ShowDialog();
					break;
				case "aboutus":
					new ForAboutus().ShowDialog();
					break;
				case "rates":
					// Each job's words are read by position after the job word, so every one must
					// be present, and the numeric ones must parse as int.
					PrintRates(args[1], args[2]);
					break;
				case "messages":
					PrintMessages(args[1], args[2], args[3], int.Parse(args[4]), int.Parse(args[5]));
					break;
				case "history":
					PrintHistory(args[1], args[2], int.Parse(args[3]));
					break;
				default:
					Console.WriteLine("SpeakForex [about | aboutus | rates USER PASSWORD | messages USER PASSWORD ACCOUNT LID LIDBRC | history CURRENCY TIMETYPE COUNT]");
					break;
			}
		}

		#region 指标报价设置
		private static void ShowIndic()
		{
			ForIndic indic = new ForIndic();
			// Prints only when the dialog closes with OK; any other result prints nothing.
			if (indic.ShowDialog() == DialogResult.OK)
			{
				for (int i = 0; i < indic.DtCurr.Rows.Count; i++)
				{
					Console.WriteLine(indic.DtCurr.Rows[i]["Curr"] + "\t" + indic.DtCurr.Rows[i]["Time"]);
				}
				PrintTable(indic.DtIndic);
				Console.WriteLine("CHB_All: " + indic.CHB_All.Checked);
			}
		}
		#endregion

		#region 报价, 消息, 历史数据
		private static void PrintRates(string username, string password)
		{
			CMSAPI api = new CMSAPI();
			// The rates job always passes "Demo" as the account, whatever the user, and hands the
			// session id on to Login.
			string session = api.GetSession(username, password, "Demo");
			DataTable rates = api.Login(session, "Demo");
			for (int i = 0; i < rates.Rows.Count; i++)
			{
				// Row i is named by MapInstrumentName(i), so the rate table's row order must
				// follow that mapping.
				string name = api.MapInstrumentName(i);
				Console.WriteLine(name + "\t" + api.GetChina(name) + "\t" + rates.Rows[i]["Bid"] + "\t" + rates.Rows[i]["Ask"]);
			}
		}

		private static void PrintMessages(string username, string password, string account, int lid, int lidbrc)
		{
			CMSAPI api = new CMSAPI();
			string session = api.GetSession(username, password, account);
			DataSet messages = api.GetMessage(session, account, lid, lidbrc);
			for (int i = 0; i < messages.Tables.Count; i++)
			{
				PrintTable(messages.Tables[i]);
			}
		}

		private static void PrintHistory(string currency, string timeType, int count)
		{
			// Only the table named History of the downloaded DataSet is printed.
			DataTable history = new DownData().GetData(currency, timeType, count).Tables["History"];
			PrintTable(history);
			Console.WriteLine("count: " + history.Rows.Count);
		}
		#endregion

		/// <summary>
		/// Prints the table's name, its column names, then a line a row, tab-separated.
		/// </summary>
		private static void PrintTable(DataTable table)
		{
			Console.WriteLine("[" + table.TableName + "]");
			string line = "";
			for (int c = 0; c < table.Columns.Count; c++)
			{
				line += (c > 0 ? "\t" : "") + table.Columns[c].ColumnName;
			}
			Console.WriteLine(line);
			for (int i = 0; i < table.Rows.Count; i++)
			{
				line = "";
				for (int c = 0; c < table.Columns.Count; c++)
				{
					// Values go through string concatenation, so a DBNull cell prints as an empty
					// field between tabs.
					line += (c > 0 ? "\t" : "") + table.Rows[i][c];
				}
				Console.WriteLine(line);
			}
		}
	}
}
