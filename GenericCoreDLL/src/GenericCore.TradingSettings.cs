/*
 * Reads and writes customer and broker trading settings, notifications, share lists and
 * confirmation flags in a SQL Server database, using parameterized SqlCommand queries and a
 * SqlDataReader for results. Many methods call OpenConnection, run one or two commands on the
 * shared connection field and then call CloseConnection. Others open connection2 themselves when
 * it is not open and close it before returning, and MarketState reads through connectionETM2_1
 * after OpenConnectionETM2. In methods that run two commands on one connection, the first reader
 * is closed before the second command executes. Customer_DebtBalanceAllowed with a symbol uses
 * CurrencyExchange to convert a credit limit into the share's currency.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Data;

namespace GenericCoreDLL
{
    public partial class GenericCore
    {
        /// <summary>
        /// Fills a Struct_CustomerSettings from the Customers row whose Customer_ID_MArket matches,
        /// with a null ID sent as an empty string. Each matching row overwrites every field, so if
        /// several rows match, the values of the last row read are returned.
        /// </summary>
        public Struct_CustomerSettings GetCustomerTradingSettings(string customer_ID_Market)
        {
            this.OpenConnection();
            Struct_CustomerSettings customerStructForSettings= new Struct_CustomerSettings();
            // Four columns are read by name below: Allow_Minus_Balance, CreditLimit,
            // MaxSharesVolume and BranchID.
            SqlCommand cmd = new SqlCommand("select Allow_Minus_Balance, CreditLimit, MaxSharesVolume, BranchID from Customers where Customer_ID_MArket = @customerIDMarket", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customer_ID_Market ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // allowBuyInDebt is read from the Allow_Minus_Balance column. If no row matches,
                // the struct keeps its default values and customerIDMarket stays null.
                customerStructForSettings.allowBuyInDebt = (bool)reader["Allow_Minus_Balance"];
                // A NULL BranchID becomes an empty string through ToString rather than null.
                customerStructForSettings.branchID = reader["BranchID"].ToString();
                // Both limits go through ToString and double.Parse, so a stored 2500.5 becomes
                // 2500.5. A NULL column renders as an empty string, which double.Parse rejects
                // with a FormatException.
                customerStructForSettings.criditLimit = double.Parse(reader["CreditLimit"].ToString());
                customerStructForSettings.maxShares = double.Parse(reader["MaxSharesVolume"].ToString());
                customerStructForSettings.customerIDMarket = customer_ID_Market;
            }
            reader.Close();
            return customerStructForSettings;
        }
        /// <summary>
        /// Writes the debt flag, credit limit and share limit back to the Customers row named by
        /// newSettings.customerIDMarket. Returns true when at least one row was updated and false
        /// when none matched.
        /// </summary>
        public bool SetCustomerTradingSettings(Struct_CustomerSettings newSettings)
        {
            this.OpenConnection();
            bool isAffected = true;
            SqlCommand cmd;
            // A null, empty or whitespace-only branchID picks the statement without BranchID, so
            // the stored branch is kept rather than blanked. Any other value picks the statement
            // that also overwrites BranchID, and only that statement gets the @branchID parameter.
            if (newSettings.branchID == null || newSettings.branchID.Trim() == "")
            {
                 cmd = new SqlCommand("Update Customers set Allow_Minus_Balance = @allowBuyInDebt, CreditLimit = @creditLimit, MaxSharesVolume = @maxShares where Customer_ID_MArket = @customerIDMarket", connection);
            }
            else
            {
                cmd = new SqlCommand("Update Customers set Allow_Minus_Balance = @allowBuyInDebt, CreditLimit = @creditLimit, MaxSharesVolume = @maxShares, BranchID = @branchID where Customer_ID_MArket = @customerIDMarket", connection);
                cmd.Parameters.AddWithValue("@branchID", newSettings.branchID.ToString());
            }
            // Values are passed as strings: the bool becomes "True" or "False" and the doubles use
            // double.ToString, so SQL Server converts them to the column types when it runs the
            // update.
            cmd.Parameters.AddWithValue("@allowBuyInDebt", newSettings.allowBuyInDebt.ToString());
            cmd.Parameters.AddWithValue("@creditLimit", newSettings.criditLimit.ToString());
            cmd.Parameters.AddWithValue("@maxShares", newSettings.maxShares.ToString());
            cmd.Parameters.AddWithValue("@customerIDMarket", newSettings.customerIDMarket ?? "");

            
            // ExecuteNonQuery returns the number of rows updated. Zero means no customer has that
            // ID and gives false; a count of one or more gives true.
            int ok = cmd.ExecuteNonQuery();
            if (ok == 0)
            {
                isAffected = false;
            }
            else
            {
                isAffected = true;
            }

            return isAffected;
        }
        /// <summary>
        /// Updates only MaxSharesVolume and uses the same row-count rule: 0 rows updated gives
        /// false, and any other count gives true.
        /// </summary>
        public bool SetCustomerTradingSettings_MaxShares(string customer_ID_Market, double maxShares)
        {
            this.OpenConnection();
            bool isAffected = true;
            SqlCommand cmd = new SqlCommand("Update Customers set MaxSharesVolume = @maxShares where Customer_ID_MArket = @customerIDMarket", connection);
            cmd.Parameters.AddWithValue("@maxShares", maxShares.ToString());
            cmd.Parameters.AddWithValue("@customerIDMarket", customer_ID_Market ?? "");
            
            int ok = cmd.ExecuteNonQuery();
            if (ok == 0)
            {
                isAffected = false;
            }
            else
            {
                isAffected = true;
            }

            return isAffected;
        }
        /// <summary>
        /// Collects the Category_ID values for the customer from CustCategories as strings. The
        /// query has no ORDER BY, so the list keeps whatever order the server returns, and an
        /// unknown customer yields an empty list.
        /// </summary>
        public ArrayList GetCustomerSendingCategories(string customerMarketID)
        {
            this.OpenConnection();
            
            SqlCommand cmd;
            SqlDataReader reader;
            ArrayList categories = new ArrayList();
            cmd = new SqlCommand("select Category_ID from CustCategories where Customer_ID_Market=@customerMarketID", connection);
            cmd.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // GetString needs a non-null string column, so a NULL Category_ID throws instead
                // of being added.
                categories.Add(reader.GetString(0));
            }

            reader.Close();
            CloseConnection();
            return categories;
        }
        /// <summary>
        /// Returns Sending_Option_ID from the first matching Customers row, or an empty string when
        /// no row matches.
        /// </summary>
        public string GetCustomerSendingOptionID(string customerMarketID)
        {
            this.OpenConnection();

            SqlCommand cmd;
            SqlDataReader reader;
            string sendingOptionID = "";
            cmd = new SqlCommand("select Sending_Option_ID from Customers where Customer_ID_Market=@customerMarketID", connection);
            cmd.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                // A NULL Sending_Option_ID makes GetString throw instead of returning an empty
                // string.
                sendingOptionID = reader.GetString(0);
            }

            reader.Close();
            CloseConnection();
            return sendingOptionID;
        }
        /// <summary>
        /// Overwrites sending_Option_ID for the customer, storing a null sendingOptionID as an
        /// empty string. The row count from ExecuteNonQuery is discarded, so an unknown customer ID
        /// changes nothing and reports nothing.
        /// </summary>
        public void SetSendingOptionID(string customerIDMarket, string sendingOptionID)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("update customers set sending_Option_ID = @sendingOptionID where customer_ID_Market=@customerIDMarket", connection);
            cmd.Parameters.AddWithValue("@sendingOptionID", sendingOptionID ?? "");
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            cmd.ExecuteNonQuery();
            CloseConnection();
        }
        /// <summary>
        /// Inserts an unread notification for a customer, with an ID one higher than the current
        /// maximum Notification_ID in notifications and a timestamp from the local clock.
        /// </summary>
        public void AddNotificationToCustomer(string customerIDMarket, string notif)
        {
            this.OpenConnection();
            // The starting value of 1 is kept when the table is empty. In that case max() returns
            // NULL, the int cast below fails and the first ID becomes 2. With an existing maximum
            // of 41, the new ID is 42.
            int maxNotificationID = 1;
            SqlCommand cmd = new SqlCommand("select max(Notification_ID) from notifications", connection);
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                // The empty catch absorbs the InvalidCastException from casting DBNull, or from a
                // column that is not int, leaving the default of 1 in place.
                try
                {
                    maxNotificationID = (int)reader[0];
                }
                catch { }
            }
            int notificationID = maxNotificationID + 1;
            reader.Close();
            // Builds month/day/year hour:minute:second from separate DateTime.Now reads without
            // zero padding, so five minutes and two seconds past nine appears as 9:5:2 rather than
            // 09:05:02.
            string date = DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year.ToString() + " " + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString();
            // The insert lists no column names, so the values must match the table's column order:
            // ID, customer, text, 'False', date, 'False'. The integer ID goes into the SQL text,
            // and the other values are parameters.
            cmd = new SqlCommand("insert into notifications values(" + notificationID.ToString() + ",@customerIDMarket,@notif,'False',@date, 'False')", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            cmd.Parameters.AddWithValue("@notif", notif ?? "");
            cmd.Parameters.AddWithValue("@date", date);
            cmd.ExecuteNonQuery();

            CloseConnection();
        }
        /// <summary>
        /// Uses the same max-plus-one ID and timestamp scheme as AddNotificationToCustomer, but
        /// writes to Notification_Broker with the broker ID in the second column.
        /// </summary>
        public void AddNotificationToBroker(string brokerID, string notif)
        {
            this.OpenConnection();
            int maxNotificationID = 1;
            SqlCommand cmd = new SqlCommand("select max(Notification_ID) from Notification_Broker", connection);
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                try
                {
                    maxNotificationID = (int)reader[0];
                }
                catch { }
            }
            int notificationID = maxNotificationID + 1;
            reader.Close();
            string date = DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year.ToString() + " " + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString();
            cmd = new SqlCommand("insert into Notification_Broker values(" + notificationID.ToString() + ",@brokerID,@notif,'False',@date, 'False')", connection);
            cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
            cmd.Parameters.AddWithValue("@notif", notif ?? "");
            cmd.Parameters.AddWithValue("@date", date);
            cmd.ExecuteNonQuery();

            CloseConnection();
        }
        /// <summary>
        /// Returns the customer's notifications whose Notification_Date lies inside the given
        /// date-only bounds, newest first, with each Date cut down to its date part.
        /// </summary>
        public ArrayList GetCustomerNotifications(string customerIDMarket, string fromDate, string toDate)
        {
            this.OpenConnection();

            SqlCommand cmd;
            SqlDataReader reader;
            ArrayList notifications = new ArrayList();
            // Turns the day strings into whole-day bounds: fromDate gets " 00:00:00" and toDate
            // gets " 23:59:00". Rows stamped after 23:59:00 on the last day fall outside the
            // range.
            fromDate = fromDate + " 00:00:00";
            toDate = toDate + " 23:59:00";
            cmd = new SqlCommand("select Notification,Notification_Date,IsRead from Notifications where Customer_ID_Market=@customerIDMarket and Notification_Date<=@toDate and Notification_Date>=@fromDate order by Notification_Date desc", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            cmd.Parameters.AddWithValue("@toDate", toDate);
            cmd.Parameters.AddWithValue("@fromDate", fromDate);
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                NotificationStruct notif = new NotificationStruct();
                notif.notification = reader.GetString(0);
                // IsRead is parsed from its string form, so it must render as "True" or "False". A
                // NULL renders as an empty string and makes bool.Parse throw a FormatException.
                notif.isRead = bool.Parse(reader[2].ToString());
                // Keeps only the text before the first space of the date's string form, which
                // drops the time. The overload without a range keeps the whole string.
                notif.Date = reader[1].ToString().Split(' ')[0];
                notifications.Add(notif);
            }
            CloseConnection();
            return notifications;
        }
        /// <summary>
        /// Same query without a date range: every notification for the customer, newest first, with
        /// Date holding the full date-and-time text.
        /// </summary>
        public ArrayList GetCustomerNotifications(string customerIDMarket)
        {
            this.OpenConnection();

            SqlCommand cmd;
            SqlDataReader reader;
            ArrayList notifications = new ArrayList();
            cmd = new SqlCommand("select Notification,Notification_Date,IsRead from Notifications where Customer_ID_Market=@customerIDMarket order by Notification_Date desc", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                NotificationStruct notif = new NotificationStruct();
                notif.notification = reader.GetString(0);
                notif.Date = reader[1].ToString();
                notif.isRead = bool.Parse(reader[2].ToString());
                notifications.Add(notif);
            }
            CloseConnection();
            return notifications;
        }
        /// <summary>
        /// Copies NotificationStruct items into a two-column table and returns all of its rows. Any
        /// element of another type makes the foreach cast throw, and a null notification or Date
        /// throws at ToString.
        /// </summary>
        public DataRow[] ConvertNotificationsToDataRows(ArrayList newsArrayList)
        {
            DataTable NotificationsDataTable = new DataTable("Notifications");
            NotificationsDataTable.Columns.Add("NotificationString");
            NotificationsDataTable.Columns.Add("Date");
            foreach (NotificationStruct notif in newsArrayList)
            {
                NotificationsDataTable.Rows.Add(new string[] { notif.notification.ToString(), notif.Date.ToString() });
            }
            // Appends a marker row with "Notifications" in the first column and Date left null. An
            // empty list therefore still returns one row, and n items return n + 1 rows.
            NotificationsDataTable.Rows.Add(new string[] { "Notifications" });
            DataRow[] data = NotificationsDataTable.Select();
            return data;
        }
        /// <summary>
        /// Follows the same pattern as ConvertNotificationsToDataRows, but uses three columns for
        /// NewsStruct items and "NEWS" in the first column of the marker row.
        /// </summary>
        public DataRow[] ConvertNewsToDataRows(ArrayList newsArrayList)
        {
            DataTable newsDataTable = new DataTable("News");
            newsDataTable.Columns.Add("NewsString");
            newsDataTable.Columns.Add("ByBroker");
            newsDataTable.Columns.Add("Date");
            foreach (NewsStruct news in newsArrayList)
            {
                newsDataTable.Rows.Add(new string[] { news.news.ToString(), news.byBroker.ToString(), news.Date.ToString() });
            }
            newsDataTable.Rows.Add(new string[] { "NEWS" });
            DataRow[] data = newsDataTable.Select();
            return data;
        }
        /// <summary>
        /// Lists shares ordered by Symbol, filtered by any mix of currency, sector and market,
        /// where the value "ALL" turns a filter off. It runs on connection2, opening it only when
        /// closed and closing it before returning.
        /// </summary>
        public ArrayList GetSharesBySectorMarketCurrency(string currencyID, string sectorID, string marketID)
        {
            if (connection2.State == ConnectionState.Closed)
            {
                connection2.Open();
            }
            SqlCommand cmd;
            SqlDataReader reader;
            ArrayList shares = new ArrayList();
            string query = "select * from Shares";
            // The WHERE keyword is added only if at least one filter is active. With all three set
            // to "ALL", the query is just "select * from Shares order by Symbol asc".
            if (currencyID != "ALL" || sectorID != "ALL" || marketID != "ALL")
            {
                query = query + " where";
            }
            if (currencyID != "ALL")
            {
                query = query + " Currency_ID=@currencyID";
            }
            if (sectorID != "ALL")
            {
                // Clauses are joined by checking which column names the query text already holds.
                // For example, currency "ALL", sector S1 and market M2 produce "where
                // Sector_ID=@sectorID And Market_ID=@marketID".
                if (query.Contains("Currency_ID"))
                {
                    query = query + " And";
                }
                query = query + " Sector_ID=@sectorID";
            }
            if (marketID != "ALL")
            {
                if (query.Contains("Sector_ID") || query.Contains("Currency_ID"))
                {
                    query = query + " And";
                }
                query = query + " Market_ID=@marketID";
            }
            query = query + " order by Symbol asc";
            cmd = new SqlCommand(query, connection2);
            // Parameters are added under the same conditions as the clauses, so every placeholder
            // in the text gets a value. A null filter is not "ALL", so it adds its clause and
            // matches an empty string.
            if (currencyID != "ALL")
            {
                cmd.Parameters.AddWithValue("@currencyID", currencyID ?? "");
            }
            if (sectorID != "ALL")
            {
                cmd.Parameters.AddWithValue("@sectorID", sectorID ?? "");
            }
            if (marketID != "ALL")
            {
                cmd.Parameters.AddWithValue("@marketID", marketID ?? "");
            }
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                Shares share = new Shares();
                share.ShareID = reader["Share_ID"].ToString();
                share.Symbol = reader["Symbol"].ToString();
                share.EnglishName = reader["English_Name"].ToString();
                share.ArabicName = reader["Arabic_Name"].ToString();
                share.CurrencyID = reader["Currency_ID"].ToString();
                share.SectorID = reader["Sector_ID"].ToString();
                // An empty or NULL Sector_ID leaves both sector names empty. Otherwise the names
                // come from the first element of GetSectors(share.SectorID), which is called once
                // for each name.
                if (share.SectorID == "")
                {
                    share.SectorAName = "";
                    share.SectorEName = "";
                }
                else
                {
                    share.SectorAName = ((Sectors)(this.GetSectors(share.SectorID)[0])).Sector_AName;
                    share.SectorEName = ((Sectors)(this.GetSectors(share.SectorID)[0])).Sector_EName;
                }
                share.MarketID = reader["Market_ID"].ToString();
                // Market names are always set to empty strings here; only MarketID is filled from
                // the row.
                share.MarketEName = "";
                share.MarketAName = "";
                shares.Add(share);
            }

            reader.Close();
            connection2.Close();
            return shares;
        }
        /// <summary>
        /// Returns Country_Name for the ID, or an empty string when no Countries row matches.
        /// </summary>
        private string GetCountryName(string CountryID)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("select Country_Name from Countries where Country_ID=@countryID", connection);
            cmd.Parameters.AddWithValue("@countryID", CountryID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            string name = "";
            if (reader.Read())
            {
                name = reader["Country_Name"].ToString();
            }
            reader.Close();
            this.CloseConnection();
            return name;
        }
        /// <summary>
        /// Expects four ArrayLists at fixed positions: Shares at 0, OrderSides at 1, PriceTypes at
        /// 2 and OrderTypes at 3. Each list becomes a DataRowStruct with Type "Share", "Side",
        /// "PriceType" or "OrderType" and dr holding that table's rows, and the four are returned
        /// in that order. Fewer than four entries, or an element of the wrong type, throws.
        /// </summary>
        public ArrayList ConvertFromArrayListOfStructuresToDataRowsExtended(ArrayList selectsDataArrayList)
        {
            ArrayList dataRowsStruct = new ArrayList();

            DataTable dataTable = new DataTable("Shares");
            DataRowStruct tempDataRow1 = new DataRowStruct();
            DataRowStruct tempDataRow2 = new DataRowStruct();
            tempDataRow1.Type = "Share";
            dataTable.Columns.Add("ShareID");
            dataTable.Columns.Add("ShareName");
            ArrayList shares = (ArrayList)selectsDataArrayList[0];
            for (int i = 0; i < shares.Count; i++)
            {
                // Only ShareID and Symbol are copied, and Symbol fills the ShareName column.
                dataTable.Rows.Add(new string[] { ((Shares)(shares[i])).ShareID.ToString(), ((Shares)(shares[i])).Symbol.ToString() });
            }
            tempDataRow1.dr = dataTable.Select();
            dataRowsStruct.Add(tempDataRow1);

            dataTable = new DataTable("Sides");
            // A fresh DataRowStruct is assigned before each table, so each list entry carries its
            // own Type and rows.
            tempDataRow2 = new DataRowStruct();
            tempDataRow2.Type = "Side";
            dataTable.Columns.Add("SideID");
            dataTable.Columns.Add("SideName");
            dataTable.Columns.Add("SideNameArb");
            ArrayList sides = (ArrayList)selectsDataArrayList[1];
            for (int i = 0; i < sides.Count; i++)
            {
                dataTable.Rows.Add(new string[] { ((OrderSides)(sides[i])).OSID.ToString(), ((OrderSides)(sides[i])).OrderSide.ToString(), ((OrderSides)(sides[i])).OrderSideArb.ToString() });
            }
            tempDataRow2.dr = dataTable.Select();
            dataRowsStruct.Add(tempDataRow2);


            dataTable = new DataTable("PriceTypes");
            dataTable.Columns.Add("OPID");
            dataTable.Columns.Add("OrderPriceType");
            dataTable.Columns.Add("OrderPriceTypeArb");
            tempDataRow2 = new DataRowStruct();
            tempDataRow2.Type = "PriceType";
            ArrayList priceTypes = (ArrayList)selectsDataArrayList[2];
            for (int i = 0; i < priceTypes.Count; i++)
            {
                dataTable.Rows.Add(new string[] { ((PriceTypes)(priceTypes[i])).OPID.ToString(), ((PriceTypes)(priceTypes[i])).OrderPriceType.ToString(), ((PriceTypes)(priceTypes[i])).OrderPriceTypeArb.ToString() });
            }
            tempDataRow2.dr = dataTable.Select();
            dataRowsStruct.Add(tempDataRow2);

            dataTable = new DataTable("OrderTypes");
            dataTable.Columns.Add("OTID");
            dataTable.Columns.Add("OrderType");
            dataTable.Columns.Add("OrderTypeArb");
            tempDataRow2 = new DataRowStruct();
            tempDataRow2.Type = "OrderType";
            ArrayList orderTypes = (ArrayList)selectsDataArrayList[3];
            for (int i = 0; i < orderTypes.Count; i++)
            {
                dataTable.Rows.Add(new string[] { ((OrderTypes)(orderTypes[i])).OTID.ToString(), ((OrderTypes)(orderTypes[i])).OrderType.ToString(), ((OrderTypes)(orderTypes[i])).OrderTypeArb.ToString() });
            }
            tempDataRow2.dr = dataTable.Select();
            dataRowsStruct.Add(tempDataRow2);
            return dataRowsStruct;
        }
        /// <summary>
        /// Sets only the customer's Allow_Confirmations column, passing the bool as "True" or
        /// "False". The row count is discarded.
        /// </summary>
        public void UpdateCustomerStatus(string customerIDMarket, bool allowConfirmations)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("update customers set Allow_Confirmations=@allowConfirmations where Customer_ID_Market=@customerIDMarket", connection);
            cmd.Parameters.AddWithValue("@allowConfirmations", allowConfirmations.ToString());
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            cmd.ExecuteNonQuery();
            CloseConnection();
        }
        public void UpdateBrokerAllowConfirmations(string brokerID, bool allowConfirmations)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("update Broker_Users set Allow_Confirmations=@allowConfirmations where Broker_ID=@brokerID", connection);
            cmd.Parameters.AddWithValue("@allowConfirmations", allowConfirmations.ToString());
            cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
            cmd.ExecuteNonQuery();
            CloseConnection();
        }
        /// <summary>
        /// Returns true when no customer row matches. When a row exists, a NULL Allow_Confirmations
        /// makes the bool cast throw an InvalidCastException.
        /// </summary>
        public bool CustomerConfirmationsAllowed(string customerMarketID)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("select Allow_Confirmations from customers where Customer_ID_Market=@customerMarketID", connection);
            cmd.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            bool allow = true;
            if (reader.Read())
            {
                allow = (bool)reader[0];
            }
            reader.Close();
            return allow;
        }
        /// <summary>
        /// Follows the same rule for Broker_Users: true when the broker has no row, and a NULL flag
        /// throws at the cast.
        /// </summary>
        public bool BrokerConfirmationsAllowed(string brokerID)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("select Allow_Confirmations from Broker_Users where Broker_ID=@brokerID", connection);
            cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            bool allow = true;
            if (reader.Read())
            {
                allow = (bool)reader[0];
            }
            reader.Close();
            return allow;
        }
        /// <summary>
        /// Reads Allow_Dept_Confirmation instead of Allow_Confirmations, with the same default of
        /// true and the same cast behaviour.
        /// </summary>
        public bool BrokerConfirmationsAllowed_ForNegativeBalance(string brokerID)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("select Allow_Dept_Confirmation from Broker_Users where Broker_ID=@brokerID", connection);
            cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            bool allow = true;
            if (reader.Read())
            {
                allow = (bool)reader[0];
            }
            reader.Close();
            return allow;
        }
        /// <summary>
        /// Sets Login_Attempts to one more than Application_Settings.Maximum_Tries, for example 6
        /// when Maximum_Tries is 5, so the count already exceeds the limit. The subquery must
        /// return a single value; if several settings rows exist, SQL Server rejects the update.
        /// </summary>
        public void BlockCustomerAccount(string customerIDMarket)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("Update customers set Login_Attempts = (select Maximum_Tries from Application_Settings)+ 1 where Customer_ID_Market = @customerIDMarket", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            cmd.ExecuteNonQuery();
            this.CloseConnection();
        }
        /// <summary>
        /// Reads BlockAccountIfLoginFromElseWhere from the first Application_Settings row and
        /// returns false when the table is empty. The value is parsed from text, so it must render
        /// as "True" or "False".
        /// </summary>
        public bool BlockCustomerIfSignedInFromMultiplePlaces
        {
            get
            {
                this.OpenConnection();
                SqlCommand cmd = new SqlCommand("select BlockAccountIfLoginFromElseWhere from Application_Settings", connection);
                SqlDataReader reader = cmd.ExecuteReader();
                bool res = false;
                if (reader.Read())
                {
                    res = bool.Parse(reader[0].ToString());
                }
                reader.Close();
                this.CloseConnection();
                return res;
            }
        }
        /// <summary>
        /// Returns the customer's Allow_Minus_Balance flag, or true when no customer row matches.
        /// </summary>
        public bool Customer_AllowDebt(string customerID)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("select Allow_Minus_Balance from Customers where Customer_ID_Market=@customerID", connection);
            cmd.Parameters.AddWithValue("@customerID", customerID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            bool isAllowed = true;
            if (reader.Read())
            {
                isAllowed = (bool)reader[0];
            }
            reader.Close();
            CloseConnection();
            return isAllowed;
        }
        /// <summary>
        /// Returns the customer's CreditLimit as a string, converted from the base currency into
        /// the currency of the share whose Symbol matches. A customer with no row starts from a
        /// balance of 0.
        /// </summary>
        public string Customer_DebtBalanceAllowed(string customerID, string symbolID)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("select CreditLimit from Customers where Customer_ID_Market=@customerID", connection);
            cmd.Parameters.AddWithValue("@customerID", customerID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            double balance = 0;
            string baseCurr = this.baseCurrency;
            if (reader.Read())
            {
                balance = Double.Parse(reader[0].ToString());
            }
            reader.Close();

            cmd = new SqlCommand("Select Currency_ID from Shares where Symbol = @symbolID", connection);
            cmd.Parameters.AddWithValue("@symbolID", symbolID ?? "");
            reader = cmd.ExecuteReader();
            string currencyShare = "";
            if (reader.Read())
            {
                currencyShare = reader["Currency_ID"].ToString();
            }
            reader.Close();
            // Conversion is skipped when the two currency IDs match, ignoring case and surrounding
            // spaces. For an unknown symbol, currencyShare stays empty, so CurrencyExchange is
            // asked for an empty currency ID and returns 0 if Rates holds no rate for it.
            if (currencyShare.Trim().ToUpper() != baseCurr.Trim().ToUpper())
            {
                balance = this.CurrencyExchange(baseCurr, currencyShare, balance);
            }
            return balance.ToString();
        }
        /// <summary>
        /// An enterprise admin, whose IsEntrerpriseAdmin is true, gets every Broker_ID in
        /// Broker_Users, including its own. Any other broker, including one with a NULL flag or no
        /// row at all, gets only its Sub_Broker_ID rows from Brokers_Relations.
        /// </summary>
        public ArrayList GetRelatedBrokers(string brokerID)
        {
            ArrayList dataRowsStruct = new ArrayList();
            ArrayList brokers = new ArrayList();
            bool isEnterprizeAdmin = false;
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("select IsEntrerpriseAdmin from Broker_Users where Broker_ID=@brokerID", connection);
            cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                if (reader[0] != null && reader[0] != DBNull.Value)
                {
                    isEnterprizeAdmin = (bool)reader[0];
                }
                else
                {
                    isEnterprizeAdmin = false;
                }
            }
            reader.Close();
            if (isEnterprizeAdmin)
            {
                cmd = new SqlCommand("select Broker_ID from Broker_Users", connection);
            }
            else
            {
                cmd = new SqlCommand("select Sub_Broker_ID from Brokers_Relations where Broker_ID=@brokerID", connection);
                cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
            }
            SqlDataReader reader2 = cmd.ExecuteReader();
            while (reader2.Read())
            {
                brokers.Add(reader2[0].ToString());
            }
            reader2.Close();
            CloseConnection();
            return brokers;
        }
        /// <summary>
        /// With ignoreEnterprizeStatus false, it delegates to the one-argument overload. With true,
        /// it skips the admin check and returns only the Brokers_Relations sub-brokers.
        /// </summary>
        public ArrayList GetRelatedBrokers(string brokerID, bool ignoreEnterprizeStatus)
        {
            if (!ignoreEnterprizeStatus)
            {
                return this.GetRelatedBrokers(brokerID);
            }
            else
            {
                ArrayList dataRowsStruct = new ArrayList();
                ArrayList brokers = new ArrayList();
                this.OpenConnection();
                SqlCommand cmd = new SqlCommand("select Sub_Broker_ID from Brokers_Relations where Broker_ID=@brokerID", connection);
                cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
                SqlDataReader reader2 = cmd.ExecuteReader();
                while (reader2.Read())
                {
                    brokers.Add(reader2[0].ToString());
                }
                reader2.Close();
                CloseConnection();
                return brokers;
            }
        }
        /// <summary>
        /// Returns the raw CreditLimit as a string with no currency conversion, or "0" when no
        /// customer row matches.
        /// </summary>
        public string Customer_DebtBalanceAllowed(string customerID)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("select CreditLimit from Customers where Customer_ID_Market=@customerID", connection);
            cmd.Parameters.AddWithValue("@customerID", customerID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            double balance = 0;
            string baseCurr = this.baseCurrency;
            if (reader.Read())
            {
                balance = Double.Parse(reader[0].ToString());
            }
            reader.Close();
            return balance.ToString();
        }
        /// <summary>
        /// Checks an order against the broker's per-order limits, testing the share count first and
        /// then the total value. A broker with no Broker_Settings row is Allowed.
        /// </summary>
        public BrokerOrderLimitations Check_Buy_Order_Broker_Limitations(string brokerID, string symbolID, double orderQuantity, double sharePrice)
        {
            BrokerOrderLimitations res = BrokerOrderLimitations.Allowed;
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("Select * from Shares where Symbol = @symbolID", connection);
            cmd.Parameters.AddWithValue("@symbolID", symbolID ?? "");
            SqlDataReader reader =cmd.ExecuteReader();
            bool isJD = false;
            if (reader.Read())
            {
                // A Currency_ID of "USD" selects Max_Ammount_Dollar as the amount limit. Any other
                // currency, or a symbol with no Shares row, selects Max_Ammount_Dinar.
                if (reader["Currency_ID"].ToString() == "USD")
                {
                    isJD = true;
                }
                else
                {
                    isJD = false;
                }
            }
            reader.Close();
            if (isJD)
            {
                cmd = new SqlCommand("select Max_Shares_Per_Order,Max_Ammount_Dollar from Broker_Settings where Broker_ID = @brokerID", connection);
            }
            else
            {
                cmd = new SqlCommand("select Max_Shares_Per_Order,Max_Ammount_Dinar from Broker_Settings where Broker_ID = @brokerID", connection);
            }
            cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");

            reader = cmd.ExecuteReader();
            double maxSharesPerOrder = 0;
            double maxAmountPerOrder = 0;
            double totalMaxpri=0;
            if (reader.Read())
            {
                // Both limits go through Double.Parse on their text, so a NULL limit throws a
                // FormatException instead of counting as zero.
                maxSharesPerOrder = Double.Parse(reader[0].ToString());
                maxAmountPerOrder = Double.Parse(reader[1].ToString());
                // With limits of 1000 shares and 5000: 800 shares at 7 total 5600 and give
                // PriceTotalOverFlow, while 1200 shares give SharesQuantityOverFlow without the
                // price being checked.
                if (orderQuantity <= maxSharesPerOrder)
                {
                    double totalOrderPrice = orderQuantity * sharePrice;
                    if (totalOrderPrice <= maxAmountPerOrder)
                    {
                        res = BrokerOrderLimitations.Allowed;
                    }
                    else
                    {
                        res = BrokerOrderLimitations.PriceTotalOverFlow;
                    }
                }
                else
                {
                    res = BrokerOrderLimitations.SharesQuantityOverFlow;
                }
            }
            else
            {
                res = BrokerOrderLimitations.Allowed;
            }
            reader.Close();
            return res;
        }
        /// <summary>
        /// Same currency and settings lookup as the four-argument overload, but the result depends
        /// on orderSide once a Broker_Settings row exists. orderSide is trimmed before comparison,
        /// and a null orderSide throws only when such a row is found.
        /// </summary>
        public BrokerOrderLimitations Check_Buy_Order_Broker_Limitations(string brokerID, string symbolID, double orderQuantity, double sharePrice, string orderSide)
        {
            BrokerOrderLimitations res = BrokerOrderLimitations.Allowed;
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("Select * from Shares where Symbol = @symbolID", connection);
            cmd.Parameters.AddWithValue("@symbolID", symbolID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            bool isJD = false;
            if (reader.Read())
            {
                if (reader["Currency_ID"].ToString() == "USD")
                {
                    isJD = true;
                }
                else
                {
                    isJD = false;
                }
            }
            reader.Close();
            if (isJD)
            {
                cmd = new SqlCommand("select Max_Shares_Per_Order,Max_Ammount_Dollar from Broker_Settings where Broker_ID = @brokerID", connection);
            }
            else
            {
                cmd = new SqlCommand("select Max_Shares_Per_Order,Max_Ammount_Dinar from Broker_Settings where Broker_ID = @brokerID", connection);
            }
            cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");

            reader = cmd.ExecuteReader();
            double maxSharesPerOrder = 0;
            double maxAmountPerOrder = 0;
            double totalMaxpri = 0;
            if (reader.Read())
            {
                maxSharesPerOrder = Double.Parse(reader[0].ToString());
                maxAmountPerOrder = Double.Parse(reader[1].ToString());
                // Side "1" passes only within both limits.
                if (orderSide.Trim() == "1")
                {
                    maxSharesPerOrder = Double.Parse(reader[0].ToString());
                    maxAmountPerOrder = Double.Parse(reader[1].ToString());
                    double totalOrderPrice = orderQuantity * sharePrice;
                    // For example, with limits of 1000 shares and 5000: 1200 shares at 2 (total
                    // 2400) is SharesQuantityOverFlow, although the amount is within its limit.
                    if (orderQuantity <= maxSharesPerOrder && totalOrderPrice <= maxAmountPerOrder)
                    {
                        res = BrokerOrderLimitations.Allowed;
                    }
                    else
                    {
                        // Exceeding both limits gives NotAllowed. For example, 1200 shares at 5
                        // total 6000, which is over both 1000 shares and 5000.
                        if (orderQuantity > maxSharesPerOrder && totalOrderPrice > maxAmountPerOrder)
                        {
                            res = BrokerOrderLimitations.NotAllowed;
                        }
                        else if (orderQuantity > maxSharesPerOrder && totalOrderPrice <= maxAmountPerOrder)
                        {
                            res = BrokerOrderLimitations.SharesQuantityOverFlow;
                        }
                        else
                        {
                            res = BrokerOrderLimitations.PriceTotalOverFlow;
                        }
                    }
                }
                else if (orderSide.Trim() == "2")
                {
                    // For side "2" only the share count is checked: 1200 shares against a 1000
                    // limit give SharesQuantityOverFlow at any price, and 900 shares are Allowed
                    // even if their total exceeds the amount limit.
                    if (orderQuantity <= maxSharesPerOrder)
                    {
                        res = BrokerOrderLimitations.Allowed;
                    }
                    else
                    {
                        res = BrokerOrderLimitations.SharesQuantityOverFlow;
                    }
                }
                else
                {
                    // Any side other than "1" or "2" after trimming, including an empty string, is
                    // NotAllowed.
                    res = BrokerOrderLimitations.NotAllowed;
                }
            }
            else
            {
                res = BrokerOrderLimitations.Allowed;
            }
            reader.Close();
            return res;
        }
        /// <summary>
        /// Loads one broker's settings on connection2 from Broker_Users left-joined to
        /// Broker_Settings, so a broker without settings still yields a row whose setting columns
        /// are NULL. An unknown broker returns the struct as newly created. Any exception closes
        /// connection2 and is rethrown as a new Exception whose message is the original's full
        /// ToString text.
        /// </summary>
        public Struct_BrokerSettings GetBrokerSettings(string brokerID)
        {
            Struct_BrokerSettings resStruct = new Struct_BrokerSettings();
            try
            {
                if (connection2.State == ConnectionState.Closed)
                {
                    connection2.Open();
                }
                string selectQuery = @"select 
-----------
Broker_Users.Broker_ID, Broker_Users.broker_Name, Broker_Users.Language_Preference, 
Broker_Users.BrokerType,  Broker_Users.status,  
Broker_Users.Allow_Dept_Confirmation, Broker_Users.Allow_Confirmations, 
-----------
Broker_Settings.Max_Shares_Per_Order, Broker_Settings.Max_Ammount_Dollar, Broker_Settings.Max_Ammount_Dinar, Broker_Settings.Allow_BuyInDebt
-----------
From 
Broker_Users 
LEFT JOIN Broker_settings ON Broker_Settings.Broker_ID = Broker_Users.Broker_ID 
where Broker_Users.Broker_ID in 
( 
   Select Broker_ID from Broker_Users where Broker_ID = @brokerID 
)";

                SqlCommand cmd = new SqlCommand(selectQuery, connection2);
                cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    resStruct.brokerID = reader["Broker_ID"].ToString();
                    // Empty text stands for a NULL column. Each such setting maps to false or 0
                    // instead of going to a parse that would throw.
                    if (reader["Allow_BuyInDebt"].ToString() != "")
                    {
                        resStruct.allowBuySellInMinus = bool.Parse(reader["Allow_BuyInDebt"].ToString());
                    }
                    else
                    {
                        resStruct.allowBuySellInMinus = false;
                    }
                    if (reader["Max_Ammount_Dinar"].ToString() != "")
                    {
                        resStruct.maxAmountInJD = Double.Parse(reader["Max_Ammount_Dinar"].ToString());
                    }
                    else
                    {
                        resStruct.maxAmountInJD = 0;
                    }
                    if (reader["Max_Ammount_Dollar"].ToString() != "")
                    {
                        resStruct.maxAmountInUSD = Double.Parse(reader["Max_Ammount_Dollar"].ToString());
                    }
                    else
                    {
                        resStruct.maxAmountInUSD = 0;
                    }
                    if (reader["Max_Shares_Per_Order"].ToString() != "")
                    {
                        resStruct.maxSharesPerOrder = Double.Parse(reader["Max_Shares_Per_Order"].ToString());
                    }
                    else
                    {
                        resStruct.maxSharesPerOrder = 0;
                    }
                    // BrokerType "0" or NULL maps to "None", "1" to "Auditor" and "2" to "Watch".
                    // Any other value leaves brokerPrivilage as the new struct had it.
                    if (reader["BrokerType"].ToString() == "0" || reader["BrokerType"].ToString()=="")
                    {
                        resStruct.brokerPrivilage = "None";
                    }
                    else if (reader["BrokerType"].ToString() == "1")
                    {
                        resStruct.brokerPrivilage = "Auditor";
                    }
                    else if (reader["BrokerType"].ToString() == "2")
                    {
                        resStruct.brokerPrivilage = "Watch";
                    }

                }
                reader.Close();
                connection2.Close();
                return resStruct;
            }
            catch (Exception exp)
            {
                connection2.Close();
                throw new Exception(exp.ToString());
            }
        }
        /// <summary>
        /// Returns the State column of the first MARKET_STATE_CHANGE_MESSAGE row, or "Closed" when
        /// the table is empty. The query has no ORDER BY, so the server decides which row comes
        /// first.
        /// </summary>
        public string MarketState
        {
            get
            {
                OpenConnectionETM2();
                SqlCommand cmd = new SqlCommand("select * from MARKET_STATE_CHANGE_MESSAGE", connectionETM2_1);
                SqlDataReader reader = cmd.ExecuteReader();
                string state = "Closed";
                if (reader.Read())
                {
                    state = reader["State"].ToString();
                }
                reader.Close();
                return state;
            }
        }
        /// <summary>
        /// Returns the broker's Allow_BuyInDebt flag, defaulting to false when there is no
        /// Broker_Settings row; Customer_AllowDebt defaults to true instead. A NULL flag makes the
        /// cast throw.
        /// </summary>
        public bool Broker_AllowDebt(string brokerID)
        {
            this.OpenConnection();
            SqlCommand cmd = new SqlCommand("select Allow_BuyInDebt from Broker_Settings where Broker_ID=@brokerID", connection);
            cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            bool isAllowed = false;
            if (reader.Read())
            {
                isAllowed = (bool)reader[0];
            }
            reader.Close();
            return isAllowed;
        }
        /// <summary>
        /// Returns Curr_Exch_Mode from the first Application_Settings row as an int, or 0 when the
        /// table is empty. A NULL or non-integer value makes int.Parse throw a FormatException.
        /// </summary>
        public int Get_CurrencyExchangeMode()
        {
            this.OpenConnection();
            int resVal = 0;
            SqlCommand cmd = new SqlCommand("select Curr_Exch_Mode from Application_Settings", connection);
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                resVal = int.Parse(reader[0].ToString());
            }
            this.CloseConnection();
            return resVal;
        }
        /// <summary>
        /// Divides fromAmount by the newest Rate for toCurrency, taking the first row in descending
        /// date order. For example, 1000 with a latest rate of 0.71 gives about 1408.45. With no
        /// rate row the result is 0, and a stored rate of 0 gives infinity, since double division
        /// does not throw.
        /// </summary>
        public double CurrencyExchange(string fromCurrency, string toCurrency, double fromAmount)
        {
            try
            {
                double res = 0;
                if (connection2.State != ConnectionState.Open)
                {
                    connection2.Open();
                }
                SqlCommand cmd = new SqlCommand("Select Rate from Rates where Currency_ID = @toCurrency order by date desc", connection2);
                cmd.Parameters.AddWithValue("@toCurrency", toCurrency ?? "");
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    res = fromAmount / double.Parse(reader["Rate"].ToString());
                }
                reader.Close();
                connection2.Close();
                return res;
            }
            catch (Exception exp)
            {
                // On any failure, connection2 is closed and the error is rethrown wrapped in a new
                // Exception carrying the original's ToString text.
                connection2.Close();
                throw new Exception(exp.ToString());
            }
        }
    }
}
