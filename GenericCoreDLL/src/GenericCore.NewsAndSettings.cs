/*
 * Reads and writes news items, application settings, shortcut keys, currencies and a few
 * per-customer values in a SQL Server database over the shared connection. Most methods call
 * OpenConnection, build one or more SqlCommands, copy the results into a DataTable, an ArrayList
 * or a single value, and then call CloseConnection; baseCurrency works on connection2 instead. A
 * news item's lifetime is a day count in Expiry_Date that the queries add to News_Date. When that
 * count is NULL the queries fall back to NewsExpiary in Application_settings, and 0 is treated as
 * never expiring. The settings methods keep Application_Settings to one row by inserting when it
 * is empty and updating otherwise.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using Encryption;

namespace GenericCoreDLL
{
    public partial class GenericCore
    {
        public DataTable GetNews(string searchKey, NewsSearchType searchType, SearchFilter searchKeyFilter, NewsSpecialFilter specialFilter, NewsRotatorFilter IsRotatorNews)
        {
            OpenConnection();
            
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            // Holds the comparison fragment that goes after a column name. The same fragment, and
            // so the same @SearchKey, is reused when both title and text are searched.
            string searchCommand = "";
            if (searchKeyFilter == SearchFilter.Contains)
            {
                // Both sides get wildcards, so a key of "oil" matches a title such as "crude oil
                // prices".
                searchCommand = " like '%' + @SearchKey + '%' ";

            }
            else if (searchKeyFilter == SearchFilter.Exact)
            {
                // Exact match compares the whole column value with the key, with no wildcards.
                searchCommand = " = @SearchKey ";

            }
            else if (searchKeyFilter == SearchFilter.Prefix)
            {
                // Prefix keeps the wildcard only after the key, so "oil" matches "oil prices" but
                // not "crude oil".
                searchCommand = " like @SearchKey + '%' ";

            }
            else if (searchKeyFilter == SearchFilter.Suffix)
            {
                searchCommand = " like '%' + @SearchKey ";

            }
           
            stringBuilder.Append("Select \r\n");
            stringBuilder.Append("News.News_ID, News.News [News Contents], \r\n");
	        stringBuilder.Append("News.News_Date [News Date], News.NewsTitle [Title], \r\n");
	        // The expiry moment is News_Date plus Expiry_Date days, or plus the NewsExpiary
	        // setting when Expiry_Date is NULL. For example, an item posted 10 days ago with NULL
	        // Expiry_Date and NewsExpiary 30 shows a date 20 days ahead. Expiry_Date 0 shows NULL.
	        stringBuilder.Append("case when (News.Expiry_Date = 0) then NULL else (News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))) end [Expiary Date], \r\n");
            

            // When Expiry_Date is 0, News_Date plus 0 is News_Date itself. Once now passes the
            // posting time, such an item goes to the else branch and is labelled 'Never Expires'
            // rather than 'Expired'.
            stringBuilder.Append("case when ((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))))\r\n");
            stringBuilder.Append("Then 'Not Yet' Else case when News.Expiry_Date = 0 then 'Never Expires' Else 'Expired'	end end as [Expired],\r\n");
            stringBuilder.Append("Status.Status_Name [News Status],\r\n");
        	
            // SUM(1) counts the matching rows but yields NULL when there are none, and COALESCE
            // turns that into 0. Three CustNews rows for an item give 3.
            stringBuilder.Append("COALESCE((Select SUM(1) [RCount] from (Select News_ID From CustNews ) DERIVEDTBL where News_ID = News.News_ID),0) [Read By Customers],\r\n");
            stringBuilder.Append("COALESCE((Select SUM(1) [RCount] from (Select News_ID From BrokerNews) DERIVEDTBL where News_ID = News.News_ID),0) [Read By Brokers],\r\n");
            // UNION ALL keeps duplicate rows, so this total is the customer count plus the broker
            // count. For example, 3 customer reads and 2 broker reads give 5.
            stringBuilder.Append("COALESCE((Select SUM(1) [RCount] from (Select News_ID From BrokerNews UNION ALL Select News_ID From CustNews ) DERIVEDTBL where News_ID = News.News_ID),0) [Total Reads],\r\n");

            // The stored rotator flag is compared numerically and turned into the text 'True' or
            // 'False' for the result column.
            stringBuilder.Append("case when (News.Is_Rotator >= 1) then 'True' else 'False' end as [Is_Rotator]\r\n");
            stringBuilder.Append("from \r\n");
	        stringBuilder.Append("News\r\n");
	        stringBuilder.Append("Left Join Status On Status.Status = News.Status  \r\n");

            // The searchType value chooses which of the two text columns the key is compared
            // against.
            if (searchType == NewsSearchType.Both)
            {
                stringBuilder.Append(" where (News.NewsTitle " + searchCommand + " or News.News " + searchCommand + ") ");
            }
            else if (searchType == NewsSearchType.ByText)
            {
                stringBuilder.Append(" where News.News " + searchCommand + " ");
            }
            else if (searchType == NewsSearchType.ByTitle)
            {
                stringBuilder.Append(" where News.NewsTitle " + searchCommand + " ");
            }
            else
            {
                // Any other searchType still adds a where clause that matches every row with an
                // ID, so the conditions below can always begin with "and".
                stringBuilder.Append(" where News.News_ID is not NULL");
            }

            // Expired keeps items past their expiry with Status '2'. Suspended keeps unexpired
            // items with Status '1'. None keeps unexpired items with Status '2'. Every branch also
            // admits any item whose Expiry_Date is 0, whatever its status. Other filter values add
            // no condition.
            if (specialFilter == NewsSpecialFilter.Expired)
            {
                stringBuilder.Append(" and (( GetDate() >  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings)) and News.Status = '2') or News.Expiry_Date = 0)");
            }
            else if (specialFilter == NewsSpecialFilter.Suspended)
            {
                stringBuilder.Append(" and (( GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings)) and News.Status = '1') or News.Expiry_Date = 0)");
            }
            else if (specialFilter == NewsSpecialFilter.None)
            {
                stringBuilder.Append(" and (( GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings)) and News.Status = '2') or News.Expiry_Date = 0)");
            }

            // NonRotatorUse and RotatorUse restrict on the stored flag; any other value leaves
            // rotator and non-rotator items together.
            if (IsRotatorNews == NewsRotatorFilter.NonRotatorUse)
            {
                stringBuilder.Append(" and Is_Rotator = 'False'");
            }
            else if (IsRotatorNews == NewsRotatorFilter.RotatorUse)
            {
                stringBuilder.Append(" and Is_Rotator = 'True'");
            }

            SqlCommand command = new SqlCommand(stringBuilder.ToString(), connection);
            // A null key is sent as an empty string. With Contains, an empty key becomes '%%' and
            // matches every non-null value.
            command.Parameters.AddWithValue("@SearchKey", searchKey ?? "");
            SqlDataAdapter adapter = new SqlDataAdapter(command);
            DataTable table = new DataTable("News");

            // Fill runs the command and loads all rows into a table named "News".
            adapter.Fill(table);

            CloseConnection();
            return table;
        }
        /// <summary>
        /// Lists the Status '2' items linked to one customer through CustNews whose News_Date lies
        /// inside the given day range, newest first. Each row becomes a NewsStruct in an ArrayList.
        /// </summary>
        public ArrayList GetCustomerNews(string customerIDMarket, string fromDate, string toDate)
        {
            OpenConnection();
            SqlCommand command;
            SqlDataReader reader;
            ArrayList news = new ArrayList();
            // Both bounds arrive as date text without a time. Appending a time widens the range to
            // cover the whole days.
            fromDate = fromDate + " 00:00:00";
            // The upper bound stops at 23:59:00, so an item posted at 23:59:30 on the last day
            // falls outside the range.
            toDate = toDate + " 23:59:00";

            
                // The Expired column comes back as a code rather than a label. '1' means not yet
                // past expiry. '0' means Expiry_Date is 0 and the posting time has passed. '2'
                // means expired.
                string selectStatement = "Select \r\nNews.News , News.ByBroker , News.News_Date, News.News_ID, News.NewsTitle , \r\ncase when ((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))))\r\nThen '1' Else case when News.Expiry_Date = 0 then '0' Else '2'	end end as [Expired],\r\nIs_Rotator\r\nfrom \r\nNews\r\nLeft Join Status On Status.Status = News.Status  \r\nwhere News_ID in( select News_ID from CustNews where Customer_ID_Market=@CustomerIDMarket) and News_Date<=@ToDate and News_Date>=@FromDate and News.Status = '2' order by News_Date desc";
                command = new SqlCommand(selectStatement, connection);
                command.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
                command.Parameters.AddWithValue("@ToDate", toDate);
                command.Parameters.AddWithValue("@FromDate", fromDate);
                reader = command.ExecuteReader();
            
            while (reader.Read())
            {
                NewsStruct newNews = new NewsStruct();
                // The typed read and the cast expect News to be text and ByBroker to be a non-null
                // bit; other values throw and end the listing.
                newNews.news = reader.GetString(0);
                newNews.byBroker =(bool) reader[1];
                // Keeps only the text before the first space of the date's string form. That is
                // the date without its time, in the current culture's format.
                newNews.Date = (reader[2].ToString()).Split(new char[] { ' ' })[0];
                newNews.title = reader["NewsTitle"].ToString();
                newNews.isRotator = reader["Is_Rotator"].ToString();
                newNews.expiry = reader["Expired"].ToString();
                news.Add(newNews);
            }
            CloseConnection();
            return news;
        }
        /// <summary>
        /// Same listing as the ranged overload, with no date bounds: every Status '2' item linked
        /// to the customer, newest first.
        /// </summary>
        public ArrayList GetCustomerNews(string customerIDMarket)
        {
            OpenConnection();
            SqlCommand command;
            SqlDataReader reader;
            ArrayList news = new ArrayList();


            string selectStatement = "Select \r\nNews.News , News.ByBroker , News.News_Date, News.News_ID, News.NewsTitle , \r\ncase when ((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))))\r\nThen '1' Else case when News.Expiry_Date = 0 then '0' Else '2'	end end as [Expired],\r\nIs_Rotator\r\nfrom \r\nNews\r\nLeft Join Status On Status.Status = News.Status  \r\nwhere News_ID in( select News_ID from CustNews where Customer_ID_Market=@CustomerIDMarket) and News.Status = '2' order by News_Date desc";
            command = new SqlCommand(selectStatement, connection);
            command.Parameters.AddWithValue("@CustomerIDMarket", customerIDMarket ?? "");
            reader = command.ExecuteReader();

            while (reader.Read())
            {
                NewsStruct newNews = new NewsStruct();
                newNews.news = reader.GetString(0);
                newNews.byBroker = (bool)reader[1];
                newNews.Date = (reader[2].ToString()).Split(new char[] { ' ' })[0];
                newNews.title = reader["NewsTitle"].ToString();
                newNews.isRotator = reader["Is_Rotator"].ToString();
                newNews.expiry = reader["Expired"].ToString();
                news.Add(newNews);
            }
            CloseConnection();
            return news;
        }
        /// <summary>
        /// Lists the rotator items that are currently shown: Status '2', flagged as rotator, and
        /// either not yet past expiry or with Expiry_Date 0.
        /// </summary>
        public ArrayList GetRotatorNews()
        {
            OpenConnection();
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            stringBuilder.Append("Select \r\n");
            stringBuilder.Append(" News.News_ID , News.ByBroker , News.News_Date, News.NewsTitle, \r\n");
            stringBuilder.Append("case when ((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))))\r\n");
            stringBuilder.Append("Then '1' Else case when News.Expiry_Date = 0 then '0' Else '2'	end end as [Expired],\r\n");
            stringBuilder.Append("Is_Rotator \r\n");
            stringBuilder.Append("from \r\n");
            stringBuilder.Append("News \r\n");
            // The final condition admits Expiry_Date 0 explicitly, because News_Date plus 0 is
            // already in the past.
            stringBuilder.Append("where News.Status = '2' and News.Is_Rotator = 'True' and((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))) or News.Expiry_Date = 0)");


            SqlCommand command = new SqlCommand(stringBuilder.ToString(), connection);
            SqlDataReader reader = command.ExecuteReader();
            NewsStruct newNews;
            ArrayList news = new ArrayList();
            while (reader.Read())
            {
                newNews = new NewsStruct();
                // In this listing the news field carries the item's ID, not its text; NewsID below
                // gets the same value.
                newNews.news = reader["News_ID"].ToString();
                // The flag is read through its text form, so it must be "True" or "False"; a NULL
                // gives empty text and bool.Parse throws.
                newNews.byBroker = bool.Parse(reader["ByBroker"].ToString());
                try
                {
                
                        // The date is parsed from its text form, assuming month/day/year separated
                        // by '/', with an optional space-separated time, in 24-hour form or with
                        // AM/PM. Any text that does not fit throws, and the catch below substitutes
                        // the current time.
                        string content = reader["News_Date"].ToString();

                        // For text shaped like "M/D/YYYY h:mm:ss PM", the third slash piece is
                        // "YYYY h:mm:ss PM". Splitting it on spaces gives the year, the time and,
                        // when present, the AM/PM marker.
                        string[] timeparts = content.Split(new char[] { '/' })[2].Split(new char[] { ' ' });

                        TimeSpan time;
                        if (timeparts.Length == 2)
                        {
                            // Two pieces mean a time with no marker, taken as 24-hour. The
                            // colon-separated parts give hours, minutes and seconds.
                            time = new TimeSpan(int.Parse(timeparts[1].Split(new char[] { ':' })[0]), int.Parse(timeparts[1].Split(new char[] { ':' })[1]), int.Parse(timeparts[1].Split(new char[] { ':' })[2]));

                        }
                        else if (timeparts.Length == 3)
                        {
                            // 12 AM is hour 0 and 12 PM is hour 12.
                            time = new TimeSpan(int.Parse(timeparts[1].Split(new char[] { ':' })[0]) % 12 + (timeparts[2] == "PM" ? 12 : 0), int.Parse(timeparts[1].Split(new char[] { ':' })[1]), int.Parse(timeparts[1].Split(new char[] { ':' })[2]));
                        }
                        else
                        {
                            // A single piece means no time part, so the time is midnight.
                            time = new TimeSpan(0,0,0);
                        }

                        // The year comes from the third slash piece before its space, the month
                        // from the first piece and the day from the second. This is month-first
                        // order; a day-first string either throws or swaps day and month.
                        DateTime date = new DateTime(int.Parse(content.Split(new char[] { '/' })[2].Split(new char[] { ' ' })[0]), int.Parse(content.Split(new char[] { '/' })[0]), int.Parse(content.Split(new char[] { '/' })[1]),time.Hours,time.Minutes,time.Seconds);
                        // The rebuilt date is written back as text in the current culture's
                        // format, including the time.
                        newNews.Date = date.ToString();
                }
                catch
                {
                    // Any parse failure, such as a different date layout or a missing seconds
                    // field, records the current time instead of stopping the listing.
                    newNews.Date = DateTime.Now.ToString();
                }
                newNews.NewsID = reader["News_ID"].ToString();
                newNews.title = reader["NewsTitle"].ToString();
                newNews.isRotator = reader["Is_Rotator"].ToString();
                newNews.expiry = reader["Expired"].ToString();
                news.Add(newNews);
            }
            CloseConnection();
            return news;
        }
        /// <summary>
        /// This overload returns the same columns as the filtered GetNews. However, it only returns
        /// active rotator items with Status '2' that are not yet past expiry or have Expiry_Date 0.
        /// It takes no search input.
        /// </summary>
        public DataTable GetNews()
        {
            OpenConnection();

            System.Text.StringBuilder buildOrder = new System.Text.StringBuilder();

            buildOrder.Append("Select \r\n");
            buildOrder.Append("News.News_ID, News.News [News Contents], \r\n");
            buildOrder.Append("News.News_Date [News Date], News.NewsTitle [Title], \r\n");
            buildOrder.Append("case when (News.Expiry_Date = 0) then NULL else (News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))) end [Expiary Date], \r\n");


            buildOrder.Append("case when ((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))))\r\n");
            buildOrder.Append("Then 'Not Yet' Else case when News.Expiry_Date = 0 then 'Never Expires' Else 'Expired'	end end as [Expired],\r\n");
            buildOrder.Append("Status.Status_Name [News Status],\r\n");

            buildOrder.Append("COALESCE((Select SUM(1) [RCount] from (Select News_ID From CustNews ) DERIVEDTBL where News_ID = News.News_ID),0) [Read By Customers],\r\n");
            buildOrder.Append("COALESCE((Select SUM(1) [RCount] from (Select News_ID From BrokerNews) DERIVEDTBL where News_ID = News.News_ID),0) [Read By Brokers],\r\n");
            buildOrder.Append("COALESCE((Select SUM(1) [RCount] from (Select News_ID From BrokerNews UNION ALL Select News_ID From CustNews ) DERIVEDTBL where News_ID = News.News_ID),0) [Total Reads],\r\n");

            buildOrder.Append("case when (News.Is_Rotator >= 1) then 'True' else 'False' end as [Is_Rotator]\r\n");
            buildOrder.Append("from \r\n");
            buildOrder.Append("News\r\n");
            buildOrder.Append("Left Join Status On Status.Status = News.Status  \r\n");
            // This is the same visibility rule GetRotatorNews uses, so both methods show the same
            // set of items.
            buildOrder.Append("where News.Status = '2' and News.Is_Rotator = 'True' and((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))) or News.Expiry_Date = 0)");




            SqlCommand command = new SqlCommand(buildOrder.ToString(), connection);
            SqlDataAdapter adapter = new SqlDataAdapter(command);
            DataTable table = new DataTable("News");

            adapter.Fill(table);

            CloseConnection();
            return table;
        }

       
        /// <summary>
        /// Returns the text of one item, or an empty string when no row has that ID. A null ID is
        /// sent as an empty string.
        /// </summary>
        public string GetNewsDetail(string newsID)
        {
            string News="";
            OpenConnection();
            string selectStatement = "select News from News where News_ID=@NewsID";
            SqlCommand cmd1 = new SqlCommand(selectStatement, connection);
            cmd1.Parameters.AddWithValue("@NewsID", newsID ?? "");
            SqlDataReader reader = cmd1.ExecuteReader();
            if (reader.Read())
            {
                News = reader["News"].ToString();
            }

            CloseConnection();
            return News;
        }
        /// <summary>
        /// Looks up the Currency_ID at Position '1' on connection2, or returns an empty string when
        /// there is none. It opens connection2 only if it is closed, but always closes it at the
        /// end, even if it was open on entry.
        /// </summary>
        public string baseCurrency
        {
            get
            {
                string Currency = "";
                if (connection2.State == ConnectionState.Closed)
                    connection2.Open();
                SqlCommand cmd1 = new SqlCommand("select Currency_ID from Currencies where Position='1'", connection2);
                SqlDataReader reader = cmd1.ExecuteReader();
                if (reader.Read())
                {
                    Currency = reader["Currency_ID"].ToString();
                }
                reader.Close();
                connection2.Close();
                return Currency;
            }
        }
        /// <summary>
        /// Returns the second column of every Shortcut_Keys row. That column holds the key text
        /// written by UpdateShortcutKeys. With no ORDER BY, the row order is whatever the server
        /// returns.
        /// </summary>
        public ArrayList GetShortcutKeys()
        {
            OpenConnection();
            ArrayList shortcutKeys = new ArrayList();
            SqlCommand cmd1 = new SqlCommand("select * from shortcut_keys",connection);
            SqlDataReader reader = cmd1.ExecuteReader();
            while (reader.Read())
            {
                shortcutKeys.Add(reader[1]);
            }
            reader.Close();
            CloseConnection();
            return shortcutKeys;
        }
        /// <summary>
        /// Reads All_Or_None from the first settings row. It returns false when the table is empty.
        /// </summary>
        public bool isAllOrNoneEnabled()
        {
            bool isAllOrNone=false;
            OpenConnection();
            SqlCommand cmd1 = new SqlCommand("select All_Or_None from Application_Settings", connection);
            SqlDataReader reader = cmd1.ExecuteReader();
            if (reader.Read())
            {
                isAllOrNone = reader.GetBoolean(0);
            }
            reader.Close();
            CloseConnection();
            return isAllOrNone;
        }
        /// <summary>
        /// Rewrites the whole Shortcut_Keys table as seven rows with fixed IDs and labels, storing
        /// each key in upper case.
        /// </summary>
        public void UpdateShortcutKeys(string buy, string sell, string confirm, string reset, string symbolstatistics,string orderlist,string marketdepth)
        { 
            OpenConnection();
            // All seven values are upper-cased before anything is deleted. A null argument
            // therefore throws while the existing rows are still in place.
            buy = buy.ToUpper();
            sell = sell.ToUpper();
            confirm = confirm.ToUpper();
            reset = reset.ToUpper();
            symbolstatistics = symbolstatistics.ToUpper();
            orderlist = orderlist.ToUpper();
            marketdepth = marketdepth.ToUpper();

            // Clearing the table first leaves exactly the seven rows below when every insert
            // succeeds. The commands run separately, so a failure partway leaves only the rows
            // inserted up to that point.
            SqlCommand cmd1 = new SqlCommand("delete from Shortcut_Keys", connection);
            cmd1.ExecuteNonQuery();

            // The IDs do not follow the parameter order. ID 3 is the order list, 4 symbol
            // statistics, 5 reset, 6 market depth and 7 confirm.
            cmd1 = new SqlCommand("insert into Shortcut_Keys values(1,@Key,'Buy')",connection);
            cmd1.Parameters.AddWithValue("@Key", buy);
            cmd1.ExecuteNonQuery();

            cmd1 = new SqlCommand("insert into Shortcut_Keys values(2,@Key,'Sell')",connection);
            cmd1.Parameters.AddWithValue("@Key", sell);
            cmd1.ExecuteNonQuery();

            cmd1 = new SqlCommand("insert into Shortcut_Keys values(3,@Key,'Open OrderList')",connection);
            cmd1.Parameters.AddWithValue("@Key", orderlist);
            cmd1.ExecuteNonQuery();

            cmd1 = new SqlCommand("insert into Shortcut_Keys values(4,@Key,'Open Symbol Statistics')",connection);
            cmd1.Parameters.AddWithValue("@Key", symbolstatistics);
            cmd1.ExecuteNonQuery();

            cmd1 = new SqlCommand("insert into Shortcut_Keys values(5,@Key,'Reset Buy Or Sell Values')",connection);
            cmd1.Parameters.AddWithValue("@Key", reset);
            cmd1.ExecuteNonQuery();

            cmd1 = new SqlCommand("insert into Shortcut_Keys values(6,@Key,'Open Market Depth')",connection);
            cmd1.Parameters.AddWithValue("@Key", marketdepth);
            cmd1.ExecuteNonQuery();

            cmd1 = new SqlCommand("insert into Shortcut_Keys values(7,@Key,'Confirm Buy Or Sell')", connection);
            cmd1.Parameters.AddWithValue("@Key", confirm);
            cmd1.ExecuteNonQuery();


            CloseConnection();
        }
        /// <summary>
        /// Counts the customer's notifications whose IsRead is 'False'. It returns 0 when there are
        /// none.
        /// </summary>
        public int GetUnreadNotificationsCount(string customer_ID_Market)
        {
            int Unread = 0;
           
            OpenConnection();
            string selectStatement = "select Count(*) from Notifications where IsRead = 'False' and Customer_ID_Market = @CustomerIDMarket";
            SqlCommand cmd1 = new SqlCommand(selectStatement, connection);
            cmd1.Parameters.AddWithValue("@CustomerIDMarket", customer_ID_Market ?? "");


            // COUNT(*) always returns one int row, so the cast does not meet a null here.
            Unread = (int)cmd1.ExecuteScalar();

            CloseConnection();
            
            return Unread;
        }
        /// <summary>
        /// Saves the full set of settings. It inserts a row when Application_Settings is empty and
        /// updates otherwise. The method returns true whenever the command runs; a database error
        /// throws rather than returning false.
        /// </summary>
        public bool UpdateApplicationSettings(string tradeFromTime, string tradeToTime, long shares, float value, string currency, float minAllowed, int maxBlock, int sessionTime1, int sessionTime2, bool allOrNone, string IPAddress, string IPAddressLocal, string currExchOption, TimeSpan automatedConnectionTime, string automatedConnectionDays, bool minusCRSign, bool validateShareQuantityInSell, int newsExpiry, bool blockAccountIfLoginFromElseWhere, bool forceOrdersExpiration_Day, bool forceOrdersExpiration_GTD, bool PasswordNeverExpiry, string PasswordExpiryPeriod, bool allowGTD, int GetBalanceFrom, bool AccSheetInMultiCurr, int GTDMaxDays)
        {
            OpenConnection();
            SqlCommand execute = new SqlCommand("select * from Application_Settings", connection);
            SqlDataReader reader = execute.ExecuteReader();

            // The reader only tests whether a row exists. It is closed before the next command,
            // because the connection cannot run another command while a reader is open on it.
            if (!reader.Read())
            {
                reader.Close();
                // The bools are written as their text form, 'True' or 'False', which SQL Server
                // converts when the column is a bit. Numbers go in through ToString, the fractions
                // in the invariant culture, so a decimal comma cannot split them.
                execute = new SqlCommand("insert into Application_Settings values(@TradeFromTime,@TradeToTime," + shares.ToString() + "," + value.ToString(CultureInfo.InvariantCulture) + ",@Currency," + minAllowed.ToString(CultureInfo.InvariantCulture) + "," + maxBlock.ToString() + ",'" + allOrNone.ToString() + "'," + sessionTime1.ToString() + "," + sessionTime2.ToString() + ",@IPAddress,@IPAddressLocal,@CurrExchOption, '" + automatedConnectionTime.ToString() + "' , @AutomatedConnectionDays,'" + minusCRSign.ToString() + "', '" + validateShareQuantityInSell.ToString() + "', '" + newsExpiry.ToString() + "', '" + blockAccountIfLoginFromElseWhere.ToString() + "','" + forceOrdersExpiration_Day.ToString() + "', '" + forceOrdersExpiration_GTD.ToString() + "','" + PasswordNeverExpiry.ToString() + "',@PasswordExpiryPeriod,'" + allowGTD.ToString() + "','" + GetBalanceFrom.ToString() + "','" + AccSheetInMultiCurr.ToString() + "'," + GTDMaxDays.ToString() + ")", connection);
            }
            else
            {
                reader.Close();
                // The update has no WHERE clause, so it rewrites every row. The table is expected
                // to hold only the single row created by the insert branch.
                execute = new SqlCommand("update Application_Settings set TradeTimeFrom=@TradeFromTime,TradeTimeTo=@TradeToTime,Minimum_Shares=" + shares.ToString() + ",Minimum_Value=" + value.ToString(CultureInfo.InvariantCulture) + ",Minimum_Currency=@Currency,Minimum_Discount=" + minAllowed.ToString(CultureInfo.InvariantCulture) + ",Maximum_Tries=" + maxBlock.ToString() + ",All_Or_None='" + allOrNone.ToString() + "',Session_Expiry_Time='" + sessionTime1.ToString() + "',Session_Wait_Time='" + sessionTime2.ToString() + "',Remote_Machine_IP=@IPAddress,Local_Machine_IP=@IPAddressLocal,Curr_Exch_Mode=@CurrExchOption, TryConnectionAt_Time = '" + automatedConnectionTime.ToString() + "', TradingDays =@AutomatedConnectionDays, Minus_CRSign = '" + minusCRSign.ToString() + "', ValidateSharesQuantity = '" + validateShareQuantityInSell.ToString() + "', NewsExpiary = '" + newsExpiry.ToString() + "', BlockAccountIfLoginFromElseWhere = '" + blockAccountIfLoginFromElseWhere.ToString() + "', ForceOrdersExpiration_Day = '" + forceOrdersExpiration_Day.ToString() + "', ForceOrdersExpiration_GTD = '" + forceOrdersExpiration_GTD.ToString() + "',PassNeverExpiry='" + PasswordNeverExpiry.ToString() + "',PassExpiryPeriod=@PasswordExpiryPeriod,AllowGTD='" + allowGTD.ToString() + "',GetBalanceFrom='" + GetBalanceFrom.ToString() + "',AccountSheetInMultiCurr='" + AccSheetInMultiCurr.ToString() + "',GTDMaxDays = " + GTDMaxDays.ToString(), connection);
            }
            // Both command texts use the same parameter names, so one set of AddWithValue calls
            // serves whichever branch ran. Null strings are sent as empty strings.
            execute.Parameters.AddWithValue("@TradeFromTime", tradeFromTime ?? "");
            execute.Parameters.AddWithValue("@TradeToTime", tradeToTime ?? "");
            execute.Parameters.AddWithValue("@Currency", currency ?? "");
            execute.Parameters.AddWithValue("@IPAddress", IPAddress ?? "");
            execute.Parameters.AddWithValue("@IPAddressLocal", IPAddressLocal ?? "");
            execute.Parameters.AddWithValue("@CurrExchOption", currExchOption ?? "");
            execute.Parameters.AddWithValue("@AutomatedConnectionDays", automatedConnectionDays ?? "");
            execute.Parameters.AddWithValue("@PasswordExpiryPeriod", PasswordExpiryPeriod ?? "");
            execute.ExecuteNonQuery();
            CloseConnection();
            return true;
        }
        /// <summary>
        /// This overload saves only the first fifteen settings. On update, the columns it does not
        /// name keep their stored values.
        /// </summary>
        public bool UpdateApplicationSettings(string tradeFromTime, string tradeToTime, long shares, float value, string currency, float minAllowed, int maxBlock, int sessionTime1, int sessionTime2, bool allOrNone, string IPAddress, string IPAddressLocal, string currExchOption, TimeSpan automatedConnectionTime, string automatedConnectionDays)
        {
            OpenConnection();
            SqlCommand execute = new SqlCommand("select * from Application_Settings", connection);
            SqlDataReader reader = execute.ExecuteReader();

            if (!reader.Read())
            {
                reader.Close();
                // The insert lists fifteen values without column names, so it relies on the table
                // accepting that many positional values.
                execute = new SqlCommand("insert into Application_Settings values(@TradeFromTime,@TradeToTime," + shares.ToString() + "," + value.ToString() + ",@Currency," + minAllowed.ToString() + "," + maxBlock.ToString() + ",'" + allOrNone.ToString() + "'," + sessionTime1.ToString() + "," + sessionTime2.ToString() + ",@IPAddress,@IPAddressLocal,@CurrExchOption, '" + automatedConnectionTime.ToString() + "' , @AutomatedConnectionDays)", connection);
            }
            else
            {
                reader.Close();
                execute = new SqlCommand("update Application_Settings set TradeTimeFrom=@TradeFromTime,TradeTimeTo=@TradeToTime,Minimum_Shares=" + shares.ToString() + ",Minimum_Value=" + value.ToString() + ",Minimum_Currency=@Currency,Minimum_Discount=" + minAllowed.ToString() + ",Maximum_Tries=" + maxBlock.ToString() + ",All_Or_None='" + allOrNone.ToString() + "',Session_Expiry_Time='" + sessionTime1.ToString() + "',Session_Wait_Time='" + sessionTime2.ToString() + "',Remote_Machine_IP=@IPAddress,Local_Machine_IP=@IPAddressLocal,Curr_Exch_Mode=@CurrExchOption, TryConnectionAt_Time = '" + automatedConnectionTime.ToString() + "', TradingDays =@AutomatedConnectionDays", connection);
            }
            execute.Parameters.AddWithValue("@TradeFromTime", tradeFromTime ?? "");
            execute.Parameters.AddWithValue("@TradeToTime", tradeToTime ?? "");
            execute.Parameters.AddWithValue("@Currency", currency ?? "");
            execute.Parameters.AddWithValue("@IPAddress", IPAddress ?? "");
            execute.Parameters.AddWithValue("@IPAddressLocal", IPAddressLocal ?? "");
            execute.Parameters.AddWithValue("@CurrExchOption", currExchOption ?? "");
            execute.Parameters.AddWithValue("@AutomatedConnectionDays", automatedConnectionDays ?? "");
            execute.ExecuteNonQuery();
            CloseConnection();
            return true;
        }

        /// <summary>
        /// The shortest overload writes the trading, limit, session and address settings and
        /// nothing else.
        /// </summary>
        public bool UpdateApplicationSettings(string tradeFromTime, string tradeToTime, long shares, float value, string currency, float minAllowed, int maxBlock, int sessionTime1, int sessionTime2, bool allOrNone, string IPAddress, string IPAddressLocal, string currExchOption)
        {
            OpenConnection();
            SqlCommand execute = new SqlCommand("select * from Application_Settings", connection);
            SqlDataReader reader = execute.ExecuteReader();

            if (!reader.Read())
            {
                reader.Close();
                // As in the other overloads, the booleans go in as 'True' or 'False' text and the
                // numbers through ToString.
                execute = new SqlCommand("insert into Application_Settings values(@TradeFromTime,@TradeToTime," + shares.ToString() + "," + value.ToString() + ",@Currency," + minAllowed.ToString() + "," + maxBlock.ToString() + ",'" + allOrNone.ToString() + "'," + sessionTime1.ToString() + "," + sessionTime2.ToString() + ",@IPAddress,@IPAddressLocal,@CurrExchOption)", connection);
            }
            else
            {
                reader.Close();
                execute = new SqlCommand("update Application_Settings set TradeTimeFrom=@TradeFromTime,TradeTimeTo=@TradeToTime,Minimum_Shares=" + shares.ToString() + ",Minimum_Value=" + value.ToString() + ",Minimum_Currency=@Currency,Minimum_Discount=" + minAllowed.ToString() + ",Maximum_Tries=" + maxBlock.ToString() + ",All_Or_None='" + allOrNone.ToString() + "',Session_Expiry_Time='" + sessionTime1.ToString() + "',Session_Wait_Time='" + sessionTime2.ToString() + "',Remote_Machine_IP=@IPAddress,Local_Machine_IP=@IPAddressLocal,Curr_Exch_Mode=@CurrExchOption", connection);
            }
            execute.Parameters.AddWithValue("@TradeFromTime", tradeFromTime ?? "");
            execute.Parameters.AddWithValue("@TradeToTime", tradeToTime ?? "");
            execute.Parameters.AddWithValue("@Currency", currency ?? "");
            execute.Parameters.AddWithValue("@IPAddress", IPAddress ?? "");
            execute.Parameters.AddWithValue("@IPAddressLocal", IPAddressLocal ?? "");
            execute.Parameters.AddWithValue("@CurrExchOption", currExchOption ?? "");
            execute.ExecuteNonQuery();
            CloseConnection();
            return true;
        }
        /// <summary>
        /// Returns one Currencies object per row of the Currencies table.
        /// </summary>
        public ArrayList GetCurrencies()
        {
            OpenConnection();
            SqlCommand execute = new SqlCommand("select * from Currencies", connection);
            SqlDataReader reader = execute.ExecuteReader();
            ArrayList currencies = new ArrayList();
            while (reader.Read())
            {
                Currencies currency = new Currencies();
                currency.CurrencyID = reader["Currency_ID"].ToString();
                currency.Position = reader["Position"].ToString();
                currency.ArabicName = reader["Arabic_Name"].ToString();
                currency.EnglishName = reader["English_Name"].ToString();
                currency.DivisionArabicName = reader["Division_Arabic_Name"].ToString();
                currency.DivisionEnglishName = reader["Divison_English_Name"].ToString();
                // Decimals_Number goes through its text form and int.Parse, so a NULL or
                // non-numeric value throws and no list is returned.
                currency.DecimalsNumber = int.Parse(reader["Decimals_Number"].ToString());
                currencies.Add(currency);
            }
            reader.Close();
            CloseConnection();
            return currencies;
        }
        /// <summary>
        /// Formats the local time of day as hh:mm:ss in 24-hour form. Each part is padded to two
        /// digits, so 9:5:7 becomes "09:05:07".
        /// </summary>
        public string GetTime()
        {
            string hours, minutes, seconds;
            hours = System.DateTime.Now.TimeOfDay.Hours.ToString();
            minutes = System.DateTime.Now.TimeOfDay.Minutes.ToString();
            seconds = System.DateTime.Now.TimeOfDay.Seconds.ToString();
            if (hours.Length == 1)
                hours = "0" + hours;
            if (minutes.Length == 1)
                minutes = "0" + minutes;
            if (seconds.Length == 1)
                seconds = "0" + seconds;
            return (hours + ":" + minutes + ":" + seconds);

        }
        /// <summary>
        /// Adds an item whose lifetime is ExpiaryAfter days from its posting time. An ExpiaryAfter
        /// of 0 makes it never expire in the listings. The new ID is one more than the current
        /// maximum.
        /// </summary>
        public void AddNews(string newsText, string newsTitle, int ExpiaryAfter, int newsStatus, bool IsRotatorNews)
        {
            OpenConnection();

            // When the table is empty, MAX returns one row holding NULL.
            SqlCommand cmd1 = new SqlCommand("select max(News_ID) from news", connection);
            SqlDataReader reader = cmd1.ExecuteReader();
            int newsID = 1;
            if (reader.Read())
            {

                try
                {
                    // The NULL from an empty table fails the int cast, and the empty catch keeps
                    // newsID at 1. For example, a maximum of 41 gives 42.
                    newsID = int.Parse(((int)(reader[0])+1).ToString());
                }
                catch
                {
                }
            }
            reader.Close();
            // The posting time comes from the server's GetDate(), and the fourth value is always
            // 'False'. ID, text, title, expiry, status and rotator flag fill the other positions.
            cmd1 = new SqlCommand("Insert into news values (" + newsID.ToString() + ", @News, @NewsTitle, 'False', GetDate(), @Expiry_Date, @Status, @ISRotator)", connection);
            cmd1.Parameters.AddWithValue("@News", newsText);
            cmd1.Parameters.AddWithValue("@NewsTitle", newsTitle);
            cmd1.Parameters.AddWithValue("@Expiry_Date", ExpiaryAfter);
            cmd1.Parameters.AddWithValue("@Status", newsStatus);
            cmd1.Parameters.AddWithValue("@ISRotator", IsRotatorNews);
            cmd1.ExecuteNonQuery();
            CloseConnection();
        }
        /// <summary>
        /// Adds an item that expires on a given date. The date is turned into a day count from
        /// today before storing.
        /// </summary>
        public void AddNews(string newsText, string newsTitle, DateTime expiaryDate, int newsStatus, bool IsRotatorNews)
        {
            OpenConnection();

            SqlCommand cmd1 = new SqlCommand("select max(News_ID) from news", connection);
            SqlDataReader reader = cmd1.ExecuteReader();
            int newsID = 1;
            if (reader.Read())
            {

                try
                {
                    newsID = int.Parse(((int)(reader[0]) + 1).ToString());
                }
                catch
                {
                }
            }
            reader.Close();
            // The OLE Automation date difference is truncated toward zero. For example, tomorrow
            // at 18:00 gives 1.75, which becomes 1. Because News_Date is set to the posting time,
            // the item then expires tomorrow at that same time of day.
            int days = (int)(expiaryDate.ToOADate() - DateTime.Today.ToOADate());

            cmd1 = new SqlCommand("Insert into news values (" + newsID.ToString() + ", @News, @NewsTitle, 'False', GetDate(), @Expiry_Date, @Status, @ISRotator)", connection);
            cmd1.Parameters.AddWithValue("@News", newsText);
            cmd1.Parameters.AddWithValue("@NewsTitle", newsTitle);
            cmd1.Parameters.AddWithValue("@Expiry_Date", days);
            
            cmd1.Parameters.AddWithValue("@Status", newsStatus);
            cmd1.Parameters.AddWithValue("@ISRotator", IsRotatorNews);
            cmd1.ExecuteNonQuery();
            CloseConnection();
        }
        /// <summary>
        /// Adds an item with NULL Expiry_Date, so its lifetime follows the NewsExpiary setting. A
        /// later change to that setting also changes this item's expiry.
        /// </summary>
        public void AddNews(string newsText, string newsTitle, int newsStatus, bool IsRotatorNews)
        {
            OpenConnection();

            SqlCommand cmd1 = new SqlCommand("select max(News_ID) from news", connection);
            SqlDataReader reader = cmd1.ExecuteReader();
            int newsID = 1;
            if (reader.Read())
            {

                try
                {
                    newsID = int.Parse(((int)(reader[0]) + 1).ToString());
                }
                catch
                {
                }
            }
            reader.Close();
            // NULL is written literally here, which is why this command takes no @Expiry_Date
            // parameter.
            cmd1 = new SqlCommand("Insert into news values (" + newsID.ToString() + ", @News, @NewsTitle, 'False', GetDate(), NULL, @Status, @ISRotator)", connection);
            cmd1.Parameters.AddWithValue("@News", newsText);
            cmd1.Parameters.AddWithValue("@Status", newsStatus);
            cmd1.Parameters.AddWithValue("@NewsTitle", newsTitle);
            cmd1.Parameters.AddWithValue("@ISRotator", IsRotatorNews);
            cmd1.ExecuteNonQuery();
            CloseConnection();
        }
        /// <summary>
        /// Replaces text, title, day count, status and rotator flag for one ID. The count is stored
        /// as given and keeps counting from the original News_Date.
        /// </summary>
        public void UpdateNews(string NewsID, string newsText, string newsTitle, int ExpiaryAfter, int newsStatus, bool IsRotatorNews)
        {
            OpenConnection();
            // Numbers and the flag are pasted in as quoted text such as '30' and 'True'; only the
            // text, title and ID are parameters.
            SqlCommand cmd1 = new SqlCommand("Update news set News=@News,NewsTitle=@NewsTitle,Expiry_Date='" + ExpiaryAfter.ToString() + "',Status='" + newsStatus.ToString() + "',Is_Rotator='" + IsRotatorNews.ToString()+"' where News_ID=@NewsID ", connection);
            cmd1.Parameters.AddWithValue("@News", newsText ?? "");
            cmd1.Parameters.AddWithValue("@NewsTitle", newsTitle ?? "");
            cmd1.Parameters.AddWithValue("@NewsID", NewsID ?? "");
            cmd1.ExecuteNonQuery();
            CloseConnection();
        }
        /// <summary>
        /// The day count is measured from the item's News_Date, to which the queries add it.
        /// For example, an item posted 10 days ago and given an expiry date 5 days ahead gets
        /// Expiry_Date 15.
        /// </summary>
        public void UpdateNews(string NewsID, string newsText, string newsTitle, DateTime expiaryDate, int newsStatus, bool IsRotatorNews)
        {
            // Reads the item's News_Date first, because the new day count has to be measured from
            // the posting date rather than from today.
            OpenConnection();
            SqlCommand cmd1;
            
            cmd1 = new SqlCommand("select News_Date from News where News_ID=@NewsID", connection);
            cmd1.Parameters.AddWithValue("@NewsID", NewsID ?? "");
            // Using .Date drops the posting time, so the count is whole days from the posting
            // day's midnight, truncated toward zero.
            int days = (int)(expiaryDate.ToOADate() - Convert.ToDateTime(cmd1.ExecuteScalar()).Date.ToOADate());
            cmd1 = new SqlCommand("Update News Set News=@News,NewsTitle=@NewsTitle,Expiry_Date='" + days.ToString() + "',Status='" + newsStatus.ToString() + "',Is_Rotator='" + IsRotatorNews.ToString() + "' where News_ID=@NewsID ", connection);
            cmd1.Parameters.AddWithValue("@News", newsText ?? "");
            cmd1.Parameters.AddWithValue("@NewsTitle", newsTitle ?? "");
            cmd1.Parameters.AddWithValue("@NewsID", NewsID ?? "");
            
            cmd1.ExecuteNonQuery();
            CloseConnection();
        }
        /// <summary>
        /// Leaves Expiry_Date untouched, so the item keeps its current lifetime rule.
        /// </summary>
        public void UpdateNews(string NewsID, string newsText, string newsTitle, int newsStatus, bool IsRotatorNews)
        {
            OpenConnection();
            SqlCommand cmd1 = new SqlCommand("update news set News=@News,NewsTitle=@NewsTitle,Status='" + newsStatus.ToString() + "',Is_Rotator='" + IsRotatorNews.ToString() + "' where News_ID=@NewsID ", connection);
            cmd1.Parameters.AddWithValue("@News", newsText ?? "");
            cmd1.Parameters.AddWithValue("@NewsTitle", newsTitle ?? "");
            cmd1.Parameters.AddWithValue("@NewsID", NewsID ?? "");
            cmd1.ExecuteNonQuery();
            CloseConnection();
        }

        /// <summary>
        /// Looks up a customer's language preference by market ID. It also matches a login equal to
        /// the Encrypt result of the same string. The first matching row wins, and "-1" is returned
        /// when no row matches.
        /// </summary>
        public string GetPreferenceLanguageId(string customerMarketID)
        {
            OpenConnection();
            Encrypte encryption = new Encrypte();
            // The input is encrypted so it can be compared with customer_login, which the query
            // expects to hold the encrypted form.
            string encFlag = encryption.Encrypt(customerMarketID);
            string preferenceLanguageId = "-1";
            // LIKE is given the encrypted text with no added wildcards, so it matches only as an
            // exact comparison unless that text itself contains % or _.
            SqlCommand cmd = new SqlCommand("select Language_Preference from Customers where Customer_ID_Market =@CustomerMarketID or customer_login like @CustomerLogin", connection);
            cmd.Parameters.AddWithValue("@CustomerMarketID", customerMarketID ?? "");
            cmd.Parameters.AddWithValue("@CustomerLogin", encFlag ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                preferenceLanguageId = reader[0].ToString();
            }
            CloseConnection();
            return preferenceLanguageId;

        }
    }

}
