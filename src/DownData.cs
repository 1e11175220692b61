/*
 * Downloads price history for one currency pair as a zip, unpacks it into a local cache folder,
 * and turns the candle rows of the XML inside into a History table with Date, Open, Close, High
 * and Low columns. GetData relies on three helpers. GetTimeID turns a Chinese interval label into
 * an ID, time turns that ID into the server's interval value, and MapInstrument turns the pair
 * name into the symbol number. The other helpers map 18 pairs between name and ID, give each
 * pair's price step and decimal places, and turn interval IDs back into labels.
 */
using System;
using System.Data;
using System.Net;
using System.IO;
using System.Collections;
using System.Xml;

namespace SpeakForex
{
	/// <summary>
	/// 下载数据
	/// </summary>
	public class DownData
	{
        /// <summary>
        /// The cache folder sits under the process's current directory as it stands when the object
        /// is built. Every call writes and deletes the same two files here, tmp.zip and abs.xx.
        /// </summary>
        private string path=System.Environment.CurrentDirectory + "\\cache\\";
        /// <summary>
        /// CandleNum is sent as counttoback, the number of candles requested. The returned DataSet
        /// holds only the History table, which is empty when the reply has fewer than two tables.
        /// </summary>
        public DataSet GetData(string Currency,string TimeType,int CandleNum)
        {
            DataSet dataset=new DataSet();

            // Two lookups in a row. For example, " 1 小时" gives ID 5, and time(5) gives "60". A
            // label GetTimeID does not know gives -1 and then "error", and that text goes into the
            // URL as it is.
            String time=this.time(this.GetTimeID(TimeType));
            // The symbol is the pair's number; for example, "GBP/USD" gives "2". An unknown pair
            // gives 18. The ChartServer setting replaces the built-in address when that key is
            // present.
            string DownUrl=(System.Configuration.ConfigurationManager.AppSettings["ChartServer"] ?? "http://vtDemocharts.fxserver.com/datafeed/")+"getHistory?interval="+time+"&symbol="+MapInstrument(Currency).ToString().Trim()+"&zip=Z&counttoback="+CandleNum.ToString();
            DataSet ds=new DataSet();         
            // Makes at most two attempts. A failure on the first attempt moves on to the second, a
            // failure on the second is rethrown, and a success leaves through the break below.
            for(int i=0;i<2;i++)
            {
            try
            {             
            using (WebClient Client = new WebClient())
            {
            // DownloadFile overwrites an existing tmp.zip, so a file left behind by a failed first
            // attempt is replaced.
            Client.DownloadFile(DownUrl,path+"tmp.zip" );                         //下载文件保存到指定的目录    
            }
            Xceed.Zip.Licenser.LicenseKey="YOUR-XCEED-ZIP-LICENSE-KEY";
          // Unpacks every entry into the cache folder. The next step expects the archive to
          // contain a file named abs.xx.
          Xceed.Zip.QuickZip.Unzip(path+"tmp.zip",path,"*");   //路径和解压缩文件名相同
             using (XmlTextReader reader = new XmlTextReader(path+"abs.xx"))
             {
                 reader.DtdProcessing = DtdProcessing.Ignore;
                 // Parses the unpacked XML into ds. The candle rows are expected in the second
                 // table it produces.
                 ds.ReadXml(reader);
             }
                     // Both files are deleted only after a successful parse. If any earlier step
                     // throws, they stay in the cache folder.
                     File.Delete(path+"tmp.zip");
                     File.Delete(path+"abs.xx");
            }
            catch
            {
                if (i==1) throw;                                               //两次都失败时报出错误
                continue;
            }
            break;
            }
            // The column types come from Type.GetType, so Date holds DateTime values and the four
            // prices hold decimal values.
            DataTable dt=new DataTable("History");
            dt.Columns.Add("Date",System.Type.GetType("System.DateTime"));
            dt.Columns.Add("Open",System.Type.GetType("System.Decimal"));
            dt.Columns.Add("Close",System.Type.GetType("System.Decimal"));
            dt.Columns.Add("High",System.Type.GetType("System.Decimal"));
            dt.Columns.Add("Low",System.Type.GetType("System.Decimal"));
            // Reads only the second table of the reply. With one table or none, the loop is
            // skipped and History stays empty.
            if (ds.Tables.Count > 1)
            {
                for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    // Parses each endtime with the current culture and moves it forward eight
                    // hours; for example, 2:00 becomes 10:00.
                    dr["Date"] =DateTime.Parse( ds.Tables[1].Rows[i]["endtime"].ToString()).AddHours(8);       //日期 
                    dr["Open"] =decimal.Parse(ds.Tables[1].Rows[i]["open"].ToString());      //开
                    // Close comes from the last field, while Open, High and Low come from open,
                    // max and min. A value that decimal.Parse cannot read throws and ends the
                    // whole call.
                    dr["Close"] =decimal.Parse(ds.Tables[1].Rows[i]["last"].ToString());//Close(Bid)("last" is Bid and "ask" is Ask) 数据机的数据决定用哪个收盘价
                    dr["High"]=decimal.Parse(ds.Tables[1].Rows[i]["max"].ToString());//High
                    dr["Low"]=decimal.Parse(ds.Tables[1].Rows[i]["min"].ToString());//Low
                    dt.Rows.Add(dr);
                }
            }
            ds.Dispose();
            dataset.Tables.Add(dt);
            return dataset;
        }
        #region 转换函数
        /// <summary>
        /// Uses the same names and numbers as GetCurrencyID for the 18 pairs 0 to 17. Any other
        /// name gives 18 instead of -1, and GetData sends that number as the symbol.
        /// </summary>
        private int MapInstrument(string inst)
        {
            Hashtable map = new Hashtable(38, 0.5f);
            map.Add("EUR/USD", 0);
            map.Add("USD/JPY", 1);
            map.Add("GBP/USD", 2);
            map.Add("USD/CHF", 3);
            map.Add("EUR/CHF", 4);
            map.Add("AUD/USD", 5);
            map.Add("USD/CAD", 6);
            map.Add("EUR/GBP", 7);
            map.Add("EUR/JPY", 8);
            map.Add("GBP/JPY", 9);
            map.Add("EUR/CAD", 10);
            map.Add("EUR/AUD", 11);
            map.Add("GBP/CHF", 12);
            map.Add("CHF/JPY", 13);
            map.Add("AUD/CAD", 14);
            map.Add("AUD/JPY", 15);
            map.Add("NZD/USD", 16);
            map.Add("CAD/JPY", 17);
            switch (inst)
            {
                case "EUR/USD":
                    return (int)map[inst];
                case "USD/JPY":
                    return (int)map[inst];
                case "GBP/USD":
                    return (int)map[inst];
                case "USD/CHF":
                    return (int)map[inst];
                case "EUR/CHF":
                    return (int)map[inst];
                case "AUD/USD":
                    return (int)map[inst];
                case "USD/CAD":
                    return (int)map[inst];





                case "EUR/GBP":
                    return (int)map[inst];
                case "EUR/JPY":
                    return (int)map[inst];
                case "GBP/JPY":
                    return (int)map[inst];
                case "EUR/CAD":
                    return (int)map[inst];
                case "EUR/AUD":
                    return (int)map[inst];
                case "GBP/CHF":
                    return (int)map[inst];
                case "CHF/JPY":
                    return (int)map[inst];
                case "AUD/CAD":
                    return (int)map[inst];	
                case "AUD/JPY":
                    return (int)map[inst];
                case "NZD/USD":
                    return (int)map[inst];	
                case "CAD/JPY":
                    return (int)map[inst];
                default:
                    return 18;
            }
        }

        /// <summary>
        /// Turns an interval ID into the value sent to the server. IDs 0 to 7 give "1" through
        /// "240", 8 gives "24", 9 gives "7", 10 gives "31", and any other ID gives "error".
        /// GetTimeID only ever supplies 1 to 9 or -1.
        /// </summary>
        private string time(int timetype)
        {
            switch (timetype)
            {
                case 0:
                    return "1";	// Interval tick for 1 min.
                case 1:
                    return "5"; //Interval tick for 5 mins
                case 2:
                    return "10"; //Interval tick for 10 mins

                case 3:
                    return "15"; //Interval tick for 15 mins
                case 4:
                    return "30"; //Interval tick for 30 mins

                case 5:
                    return "60";	//Interval tick for 1 hr
                case 6:
                    return "120";//Interval tick for 2 hrs

                case 7:
                    return "240";	//Interval tick for 4 hrs

                case 8:
                    return "24";	//Interval tick for 1 day

                case 9:
                    return "7";
                case 10:
                    return "31";
                default:
                    return "error";
            }
        }
        #endregion
        #region 取Currency值
        /// <summary>
        /// Returns 0 to 17 for the listed pairs by exact, case-sensitive match. Other names, such
        /// as "NZD/JPY" or null, give -1.
        /// </summary>
        public int GetCurrencyID(string CurrencyName)
        {
            Hashtable map = new Hashtable(38, 0.5f);
            map.Add("EUR/USD", 0);
            map.Add("USD/JPY", 1);
            map.Add("GBP/USD", 2);
            map.Add("USD/CHF", 3);
            map.Add("EUR/CHF", 4);
            map.Add("AUD/USD", 5);
            map.Add("USD/CAD", 6);
            map.Add("EUR/GBP", 7);
            map.Add("EUR/JPY", 8);
            map.Add("GBP/JPY", 9);
            map.Add("EUR/CAD", 10);
            map.Add("EUR/AUD", 11);
            map.Add("GBP/CHF", 12);
            map.Add("CHF/JPY", 13);
            map.Add("AUD/CAD", 14);
            map.Add("AUD/JPY", 15);
            map.Add("NZD/USD", 16);
            map.Add("CAD/JPY", 17);
            switch (CurrencyName)
            {
                case "EUR/USD":
                    return (int)map[CurrencyName];
                case "USD/JPY":
                    return (int)map[CurrencyName];
                case "GBP/USD":
                    return (int)map[CurrencyName];
                case "USD/CHF":
                    return (int)map[CurrencyName];
                case "EUR/CHF":
                    return (int)map[CurrencyName];
                case "AUD/USD":
                    return (int)map[CurrencyName];
                case "USD/CAD":
                    return (int)map[CurrencyName];





                case "EUR/GBP":
                    return (int)map[CurrencyName];
                case "EUR/JPY":
                    return (int)map[CurrencyName];
                case "GBP/JPY":
                    return (int)map[CurrencyName];
                case "EUR/CAD":
                    return (int)map[CurrencyName];
                case "EUR/AUD":
                    return (int)map[CurrencyName];
                case "GBP/CHF":
                    return (int)map[CurrencyName];
                case "CHF/JPY":
                    return (int)map[CurrencyName];
                case "AUD/CAD":
                    return (int)map[CurrencyName];	
                case "AUD/JPY":
                    return (int)map[CurrencyName];
                case "NZD/USD":
                    return (int)map[CurrencyName];	
                case "CAD/JPY":
                    return (int)map[CurrencyName];
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Inverse of GetCurrencyID for IDs 0 to 17. Any other ID gives an empty string.
        /// </summary>
        public string GetCurrencyName(int CurrencyID)
        {
            switch (CurrencyID)
            {
                case 0:
                    return "EUR/USD";
                case 1:
                    return "USD/JPY";
                case 2:
                    return "GBP/USD";
                case 3:
                    return "USD/CHF";
                case 4:
                    return "EUR/CHF";
                case 5:
                    return "AUD/USD";
                case 6:
                    return "USD/CAD";
                case 7:
                    return "EUR/GBP";
                case 8:
                    return "EUR/JPY";
                case 9:
                    return "GBP/JPY";
                case 10:
                    return "EUR/CAD";
                case 11:
                    return "EUR/AUD";
                case 12:
                    return "GBP/CHF";
                case 13:
                    return "CHF/JPY";
                case 14:
                    return "AUD/CAD";
                case 15:
                    return "AUD/JPY";
                case 16:
                    return "NZD/USD";
                case 17:
                    return "CAD/JPY";
                default:
                    return "";
            }
        }
        #endregion
        #region 取货币最小点值
        /// <summary>
        /// Gives the smallest price step of a pair. The yen-quoted IDs 1, 8, 9, 13, 15 and 17 give
        /// 0.01, the other IDs up to 17 give 0.0001, and any ID outside 0 to 17 gives 0.
        /// </summary>
        public decimal GetCurrencyDecimal(int CurrencyID)
        {
            switch (CurrencyID)
            {
                case 0:
                    return 0.0001m;
                case 1:
                    return 0.01m;
                case 2:
                    return 0.0001m;
                case 3:
                    return 0.0001m;
                case 4:
                    return 0.0001m;
                case 5:
                    return 0.0001m;
                case 6:
                    return 0.0001m;
                case 7:
                    return 0.0001m;
                case 8:
                    return 0.01m;
                case 9:
                    return 0.01m;
                case 10:
                    return 0.0001m;
                case 11:
                    return 0.0001m;
                case 12:
                    return 0.0001m;
                case 13:
                    return 0.01m;
                case 14:
                    return 0.0001m;
                case 15:
                    return 0.01m;
                case 16:
                    return 0.0001m;
                case 17:
                    return 0.01m;
                default:
                    return 0; 
            }
        }
        /// <summary>
        /// Gives decimal places that match GetCurrencyDecimal, so the step equals ten to the minus
        /// result. For example, ID 1 gives 2 and 0.01, and ID 0 gives 4 and 0.0001. An unknown ID
        /// gives 0 from both methods, so the two must be changed together.
        /// </summary>
        public int GetCurrencyDecimalSpace(int CurrencyID)
        {
            switch (CurrencyID)
            {
                case 0:
                    return 4;
                case 1:
                    return 2;
                case 2:
                    return 4;
                case 3:
                    return 4;
                case 4:
                    return 4;
                case 5:
                    return 4;
                case 6:
                    return 4;
                case 7:
                    return 4;
                case 8:
                    return 2;
                case 9:
                    return 2;
                case 10:
                    return 4;
                case 11:
                    return 4;
                case 12:
                    return 4;
                case 13:
                    return 2;
                case 14:
                    return 4;
                case 15:
                    return 2;
                case 16:
                    return 4;
                case 17:
                    return 2;
                default:
                    return 0; 
            }
        }
        #endregion
        #region 时间转换
        /// <summary>
        /// Gives the label for interval IDs 1 to 9; ID 0 and any other value give an empty string.
        /// The spaces are part of each label, and GetTimeID matches them exactly.
        /// </summary>
        public string GetTimeType(int timeID)
        {
            switch (timeID)
            {
                case 1:
                    return " 5 分钟";
                case 2:
                    return "10 分钟";
                case 3:
                    return "15 分钟";
                case 4:
                    return "30 分钟";
                case 5:
                    return " 1 小时";
                case 6:
                    return " 2 小时";
                case 7:
                    return " 4 小时";
                case 8:
                    return " 1   天";
                case 9:
                    return " 1 星期";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Inverse of GetTimeType, and only the exact padded labels match. For example, " 1   天"
        /// with three spaces gives 8, while "1 天" gives -1.
        /// </summary>
        public int GetTimeID(string  TimeType)
        {
            Hashtable map = new Hashtable(20, 0.5f);
            map.Add(" 5 分钟",1);
            map.Add("10 分钟",2);
            map.Add("15 分钟",3);
            map.Add("30 分钟",4);
            map.Add(" 1 小时",5);
            map.Add(" 2 小时",6);
            map.Add(" 4 小时",7);
            map.Add(" 1   天",8);
            map.Add(" 1 星期",9);
            switch (TimeType)
            {
                case " 5 分钟":
                    return (int)map[TimeType];
                case "10 分钟":
                    return (int)map[TimeType];
                case "15 分钟":
                    return (int)map[TimeType];
                case "30 分钟":
                    return (int)map[TimeType];
                case " 1 小时":
                    return (int)map[TimeType];
                case " 2 小时":
                    return (int)map[TimeType];
                case " 4 小时":
                    return (int)map[TimeType];
                case " 1   天":
                    return (int)map[TimeType];
                case " 1 星期":
                    return (int)map[TimeType];
                default:
                    return -1; 
            }
        }
        #endregion
    }
}
