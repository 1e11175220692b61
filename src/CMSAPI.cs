/*
 * Fetches trading data from an HTTP server that answers in XML. GetSession logs on, stores the
 * server base address in a static field and returns a session string. Login and GetMessage build
 * their request URLs from that session string and read each reply into a DataSet. Login turns the
 * reply's pair rows into a bid/ask table of 19 rows, ordered by the indexes from MapInstrument.
 * MapInstrument, MapInstrumentName and GetChina convert between a pair name such as "EUR/USD", its
 * index and a Chinese label. GetSession must run before Login, because Login builds its URL from
 * the server field that GetSession sets.
 */
using System;
using System.Data;
using System.Collections;
using System.Globalization;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
namespace SpeakForex
{
    /// <summary>
    /// /CMSApi 提供订阅数据的API方式
    /// </summary>
	public class CMSAPI
	{
        /// <summary>
        /// Shared by all instances. It stays empty until GetSession assigns it, and it is read by
        /// Login and by GetMessage for the "Demo" account.
        /// </summary>
        private static string server ="";
		public CMSAPI()
		{
		}
        /// <summary>
        /// Reads the logon reply as XML into a DataSet and returns the first column of the first
        /// row of its first table as the session string. A reply with no table or no row makes that
        /// indexing throw. The username and password are escaped before they go into the query
        /// string.
        /// </summary>
        public string GetSession(string username,string password,string account)
        {
            //服务器总地址
            server=System.Configuration.ConfigurationManager.AppSettings["DemoServer"] ?? "http://vtdemo1.fxserver.com/trading/";
            string logcon=server+"logon?&login="+Uri.EscapeDataString(username)+"&password="+Uri.EscapeDataString(password); //url路径 取得session值
            XmlTextReader  xml=new XmlTextReader(logcon);
            // Ignoring the DTD lets a reply that declares one be read without processing it.
            xml.DtdProcessing = DtdProcessing.Ignore;
            DataSet dataset = new DataSet();   
            dataset.ReadXml(xml);//读取xml文档
            xml.Close();
            string session=dataset.Tables[0].Rows[0][0].ToString();
            dataset.Dispose();
            return session;
        }
        //取得实时报价
        public DataTable Login(string session,string account)
        {
            // Bid and Ask have no explicit type, so they hold the rate strings copied from the
            // reply.
            DataTable livedata = new DataTable("LiveRates");
            livedata.Columns.Add("Bid");
            livedata.Columns.Add("Ask");
            
            // Depends on the static server field that GetSession sets. The session string is
            // appended without escaping.
            string url = server+"getData2?ssi="+session;
            XmlTextReader xml =new XmlTextReader(url);
            xml.DtdProcessing = DtdProcessing.Ignore;
            DataSet dataset =new DataSet();   
            dataset.ReadXml(xml);//读取xml文档
            xml.Close();          //关闭文档
            // One slot per known pair index, 0 to 18. A slot stays null when the reply has no row
            // for that pair.
            DataRow[] row=new DataRow[19];
            string instrument="";int index=0;
            // Reads the reply's "pair" table. If the reply has no such table, the indexer returns
            // null and the Rows access throws.
            for (int i=0;i<dataset.Tables["pair"].Rows.Count;i++)
            {
                // Joins ccy1 and ccy2 with a slash. For example, ccy1 "USD" and ccy2 "JPY" give
                // "USD/JPY", which MapInstrument turns into index 1.
                instrument=dataset.Tables["pair"].Rows[i]["ccy1"].ToString()+"/"+dataset.Tables["pair"].Rows[i]["ccy2"].ToString();
                index=this.MapInstrument(instrument);                //字符串串转换为值
                // MapInstrument returns 19 for any pair outside its list, so such pairs are
                // dropped instead of being written past the array. If the reply repeats a pair,
                // the later row replaces the earlier one in its slot.
                if (index>=19) continue;
                row[index]=livedata.NewRow();                        //添加数据行
                // Bid takes the reply's sell_rate and Ask takes its buy_rate. NewRow only creates
                // the row; it joins the table in the ordered loop below.
                row[index][0]=dataset.Tables["pair"].Rows[i]["sell_rate"].ToString();//"bid", "ask"和 "time". 
                row[index][1]=dataset.Tables["pair"].Rows[i]["buy_rate"].ToString();
            }
            //***按照固定顺序添加
            livedata.Rows.Clear();         
            // Adds the slots in index order, so row i always holds pair MapInstrumentName(i). For
            // example, row 2 is GBP/USD, and the table always ends with 19 rows.
            for (int i=0;i<19;i++)
            {
                // A pair missing from the reply gets a row whose Bid and Ask are both null, which
                // keeps every later pair at its fixed position.
                if (row[i]==null) row[i]=livedata.NewRow();          //报价中没有的货币对留空行
                livedata.Rows.Add(row[i]);
            }
            dataset.Dispose();
            return livedata;  //返回DataTable数据
        }
        /// <summary>
        /// Requests messages for a session, passing lid, lidbrc and zip=Z in the query. It returns
        /// the whole parsed DataSet without disposing it, so the caller owns it.
        /// </summary>
        public DataSet GetMessage(string session,string account,int lid,int lidbrc)
        {
            //总地址
            string server;
            // Only the exact, case-sensitive text "Demo" uses the address saved by GetSession. Any
            // other account, including null, reads the LiveServer setting, or the built-in address
            // when that key is absent.
            if (account == "Demo") 
            {
                server=CMSAPI.server;
            }
            else
            {
                server=System.Configuration.ConfigurationManager.AppSettings["LiveServer"] ?? "http://203.0.113.10/trading/";
            }
            string message = server+"getMessages?ssi="+session+"&lid="+lid.ToString()+"&lidbrc="+ lidbrc.ToString()+"&zip=Z"; 
            XmlTextReader xml =new XmlTextReader(message);
            xml.DtdProcessing = DtdProcessing.Ignore;
            DataSet dataset =new DataSet();   
            dataset.ReadXml(xml);//读取xml文档
            xml.Close();          //关闭文档
            return dataset;
        }
        #region  时间变换 从long时间变换为time型时间
        /// <summary>
        /// Treats the input as epoch milliseconds. It drops the last three characters to get whole
        /// seconds, adds them to 1970-01-01 00:00 and formats the result as month-day-year on a
        /// 12-hour clock. For example, "1000000000000" becomes 1000000000 seconds. Input shorter
        /// than three characters throws, and a seconds value above int.MaxValue overflows
        /// int.Parse.
        /// </summary>
        private string gettime(string milliseconds)
        {
            int seconds=int.Parse(milliseconds.Substring(0,milliseconds.Length-3));
            DateTime timestart=DateTime.Parse("1970-01-01 00:00");
            JulianCalendar ju=new JulianCalendar();
           timestart = ju.AddSeconds(timestart,seconds);
            return timestart.ToString("MM-dd-yyyy hh:mm:ss");
        }
        #endregion
        #region 字符串与值的转换
        /// <summary>
        /// Returns the fixed index 0 to 18 for a pair name, matched exactly and case-sensitively.
        /// Any other text, including null, gives 19, which Login treats as unknown. The switch
        /// holds the same keys as the table, so the cast always finds its key. The table is rebuilt
        /// on every call.
        /// </summary>
        public int MapInstrument(string inst)
        {
            Hashtable map = new Hashtable(40, 0.5f);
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
                    map.Add("NZD/JPY", 18);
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
                case "NZD/JPY":
                    return (int)map[inst];
                default:
                    return 19;
            }
        }
        //把int值转化为name
        public string MapInstrumentName(int inst)
        {
            // Inverse of MapInstrument. Indexes 0 to 18 give the same pair names back, and any
            // other value gives an empty string.
            switch (inst)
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
                case 18:
                    return "NZD/JPY";
                default:
                    return "";
            }
        }
        // 转换为中文
        public string GetChina(string inst)
        {
            // Gives the Chinese label for each of the 19 pair names that MapInstrument knows. Any
            // other name, including null, returns an empty string.
            switch (inst)
            {
                case "EUR/USD":
                    return "欧元对美元";
                case "USD/JPY":
                    return "美元对日元";
                case "GBP/USD":
                    return "英镑对美元";
                case "USD/CHF":
                    return "美元对瑞士法郎";
                case "EUR/CHF":
                    return "欧元对瑞士法郎";
                case "AUD/USD":
                    return "澳大利亚元对美元";
                case "USD/CAD":
                    return "美元对加拿大元";
                case "EUR/GBP":
                    return "欧元对英镑";
                case "EUR/JPY":
                    return "欧元对日元";
                case "GBP/JPY":
                    return "英镑对日元";
                case "EUR/CAD":
                    return "欧元对日加拿大元";
                case "EUR/AUD":
                    return "欧元对澳大利亚元";
                case "GBP/CHF":
                    return "英镑对瑞士法郎";
                case "CHF/JPY":
                    return "瑞士法郎对日元";
                case "AUD/CAD":
                    return "澳大利亚元对加拿大元";
                case "AUD/JPY":
                    return "澳大利亚元对日元";
                case "NZD/USD":
                    return "新西兰元对美元";
                case "CAD/JPY":
                    return "加拿大元对日元";
                case "NZD/JPY":
                    return "新西兰元对日元";
                default:
                    return "";
            }
            
		}
		#endregion
	}
}
