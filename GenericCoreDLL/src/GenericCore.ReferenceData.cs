/*
 * Reads reference data from SQL Server tables (customers, brokers, markets, order lookup tables,
 * sectors, currency rates and shares) and returns single values or ArrayLists of model objects.
 * Every method runs parameterised queries over connection fields kept on the class: the connection
 * used through OpenConnection and CloseConnection, plus connection2, connection3, connection4 and
 * connectionETM2_1, each opened only when found closed. Lookups that take an id use the exact
 * string "ALL" to mean every row; any other value filters on that id. Most share listings first
 * collect the trimmed SymbolID values from TRADE_DETAILS_MESSAGE and then keep only Shares rows
 * whose Symbol is in that list. They also fill sector names by calling GetSectors once for each
 * share. SetAll_Offline is the one writer: it marks every customer and broker user as offline.
 */
using System;
using System.Data.SqlClient;
using System.Data;
namespace GenericCoreDLL
{
    public partial class GenericCore
    {
        #region customer
        /// <summary>
        /// Returns the customer's name in the requested language, falling back to the other
        /// language when the first is empty. "Arabic" reads Name and "English" reads Ename. For
        /// example, if Name is empty and Ename is "Sample", asking for "Arabic" returns "Sample".
        /// The result is "" when no customer matches or when both columns are empty.
        /// </summary>
        public String GetCustomerName(string customerMarketID,string language)
        {
            OpenConnection();
            String name = "";
            SqlCommand command = null;
            // The comparison is exact and case-sensitive, so only the strings "Arabic" and
            // "English" build a command here.
            if (language == "Arabic")
            {
                command = new SqlCommand("select Name from Customers where Customer_ID_Market=@customerMarketID", this.connection);
                // A null id is sent as "", so it matches only rows whose Customer_ID_Market is
                // empty.
                command.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
            }
            else if (language == "English")
            {
                command = new SqlCommand("select Ename from Customers where Customer_ID_Market=@customerMarketID", this.connection);
                command.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
            }
            SqlDataReader reader = command.ExecuteReader();
            // Only the first matching row is read; if there is none, name stays "" and no fallback
            // is tried.
            if (reader.Read())
            {
               name =  reader[0].ToString();
               // A NULL column comes back as DBNull, whose ToString is "", so a NULL name also
               // takes this fallback path.
               if (name == "")
               {
                   // The reader is closed before a second command is issued. Without MARS, a
                   // SqlConnection rejects a new ExecuteReader while another reader on it is still
                   // open.
                   reader.Close();
                   CloseConnection();
                   OpenConnection();
                   // The columns are swapped relative to the first query: Arabic now reads Ename
                   // and English now reads Name.
                   if (language == "Arabic")
                   {
                       command = new SqlCommand("select Ename from Customers where Customer_ID_Market=@customerMarketID", this.connection);
                       command.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
                   }
                   else if (language == "English")
                   {
                       command = new SqlCommand("select Name from Customers where Customer_ID_Market=@customerMarketID", this.connection);
                       command.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
                   }
                   reader = command.ExecuteReader(); 
                   // If this second lookup finds no row or an empty value, name keeps the "" it
                   // already had.
                   if (reader.Read())
                   {
                       name = reader[0].ToString();
                   }
               }
            }
            reader.Close();
            CloseConnection();
            return name;
        }
        /// <summary>
        /// Reads the first matching customer's isMarginInvestment flag. It defaults to false when
        /// no row matches or the value is NULL or blank.
        /// </summary>
        public Boolean GetCustomerIsMarginInvestment(String customerMarketID)
        {
            OpenConnection();
            Boolean isMarginInvestment = false;
            SqlCommand command = null;
            command = new SqlCommand("select isMarginInvestment from Customers where Customer_ID_Market=@customerMarketID", this.connection);
            command.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");

            SqlDataReader reader = command.ExecuteReader();
            
            if (reader.Read())
            {
                // A NULL value arrives as DBNull.Value rather than null, so the empty-string test
                // is what sends NULL to the false default. Boolean.Parse accepts "True" or "False"
                // in any case; any other text throws FormatException.
                if (reader["isMarginInvestment"] != null && reader["isMarginInvestment"].ToString().Trim() != "")
                    isMarginInvestment = Boolean.Parse(reader["isMarginInvestment"].ToString().Trim());
            }
            reader.Close();
            CloseConnection();
            return isMarginInvestment;
        }

        /// <summary>
        /// Works the same way as the customer flag lookup, but on the Shares table, keyed by
        /// Share_ID. A null symbol is sent as "".
        /// </summary>
        public Boolean GetShareIsMarginInvestment(String symbol)
        {
            OpenConnection();
            Boolean isMarginInvestment = false;
            SqlCommand command = null;
            command = new SqlCommand("select isMarginInvestment from Shares where Share_ID=@symbol", this.connection);
            command.Parameters.AddWithValue("@symbol", symbol ?? "");

            SqlDataReader reader = command.ExecuteReader();

            if (reader.Read())
            {
                if (reader["isMarginInvestment"] != null && reader["isMarginInvestment"].ToString().Trim() != "")
                    isMarginInvestment = Boolean.Parse(reader["isMarginInvestment"].ToString().Trim());
            }
            reader.Close();
            CloseConnection();
            return isMarginInvestment;
        }

        #endregion
        #region broker
        /// <summary>
        /// Returns true when the first Broker_Users row for this broker has a non-blank
        /// Horizon_User. It returns false when there is no row or the value is NULL, empty or only
        /// whitespace. The user value itself is not returned.
        /// </summary>
        public Boolean GetBrokerHorizonUser(string brokerID)
        {
            OpenConnection();
            Boolean isMarginInvestment = false;
            SqlCommand command = null;
            command = new SqlCommand("select Horizon_User from Broker_Users where Broker_ID=@brokerID", this.connection);
            command.Parameters.AddWithValue("@brokerID", brokerID ?? "");

            SqlDataReader reader = command.ExecuteReader();

            if (reader.Read())
            {
                if (reader["Horizon_User"] != null && reader["Horizon_User"].ToString().Trim() != "")
                    isMarginInvestment = true;
            }
            reader.Close();
            CloseConnection();
            return isMarginInvestment;
        }
        #endregion
        #region Markets
        /// <summary>
        /// Loads Market objects through connection4, either all rows for "ALL" or the rows with the
        /// given Market_ID. The ratio, VAT and limit columns are unboxed straight to float. That
        /// works only for SQL real columns, which arrive as System.Single; a NULL or a
        /// double-valued column throws InvalidCastException. CountryName is always set to "", not
        /// looked up.
        /// </summary>
        public System.Collections.ArrayList GetMarkets(String marketID)
        {
            // Opens the connection only when it is Closed. A connection in any other state is used
            // as it is.
            if (connection4.State == ConnectionState.Closed)
            {
                connection4.Open();
            }
            SqlCommand command;
            SqlDataReader reader;
            System.Collections.ArrayList markets = new System.Collections.ArrayList();
            if (marketID == "ALL")
            {
                command = new SqlCommand("select * from Markets", this.connection4);
                reader = command.ExecuteReader();
            }
            else
            {
                command = new SqlCommand("select * from Markets where Market_ID=@marketID", this.connection4);
                command.Parameters.AddWithValue("@marketID", marketID ?? "");
                reader = command.ExecuteReader();
            }
            while (reader.Read())
            {
                Market market = new Market();
                market.MarketID = reader["Market_ID"].ToString();
                market.MarketEName = reader["Market_EName"].ToString();
                market.MarketAName = reader["Market_AName"].ToString();
                market.CountryID = reader["Country_ID"].ToString();
                market.CountryName = "";
                market.MRatio = (float)reader["M_Ratio"];
                market.ARatio = (float)reader["A_Ratio"];
                market.BRatio = (float)reader["B_Ratio"];
                market.Vat = (float)reader["Vat"];
                market.UPLimit = (float)reader["UP_Limit"];
                market.DownLimit = (float)reader["Down_Limit"];
                market.MinimumRatio = (float)reader["MinimumRatio"];
                market.MinimumRatioCurrencyID = reader["Minimum_Ratio_currency_ID"].ToString();
                markets.Add(market); 
            }
            reader.Close();
            // Closes connection4 directly, so the next call reopens it.
            this.connection4.Close();
            return markets;
        }
        #endregion
        #region Orders information
        #region OrderTypes

        /// <summary>
        /// Lists order price types from Orders_PriceTypes, either all of them for "ALL" or the one
        /// matching OP_ID. Only the reader is closed before returning, so the shared connection is
        /// still open afterwards.
        /// </summary>
        public System.Collections.ArrayList GetOrderPriceType(String OPID)
        {
            OpenConnection();
            SqlCommand command;
            SqlDataReader reader;
            System.Collections.ArrayList priceTypes = new System.Collections.ArrayList();
            if (OPID == "ALL")
            {
                command = new SqlCommand("select * from Orders_PriceTypes", this.connection);
                reader = command.ExecuteReader();
            }
            else
            {
                command = new SqlCommand("select * from Orders_PriceTypes where OP_ID=@OPID", this.connection);
                command.Parameters.AddWithValue("@OPID", OPID ?? "");
                reader = command.ExecuteReader();
            }
            while (reader.Read())
            {
                PriceTypes type = new PriceTypes();
                type.OPID = reader["OP_ID"].ToString();
                type.OrderPriceType = reader["Order_PriceType"].ToString();
                type.OrderPriceTypeArb = reader["Order_PriceType_Arb"].ToString();
                priceTypes.Add(type);
            }
            reader.Close();
            return priceTypes;
        }
        /// <summary>
        /// Lists order types from Orders_Types, either all for "ALL" or those matching OT_ID. It
        /// follows the same open, read and close-reader sequence as the other order lookups.
        /// </summary>
        public System.Collections.ArrayList GetOrdersTypes(String OTID)
        {
            OpenConnection();
            SqlCommand command;
            SqlDataReader reader;
            System.Collections.ArrayList types = new System.Collections.ArrayList();
            if (OTID == "ALL")
            {
                command = new SqlCommand("select * from Orders_Types", this.connection);
                reader = command.ExecuteReader();
            }
            else
            {
                command = new SqlCommand("select * from Orders_Types where OT_ID=@OTID", this.connection);
                command.Parameters.AddWithValue("@OTID", OTID ?? "");
                reader = command.ExecuteReader();
            }
            while (reader.Read())
            {
                OrderTypes type = new OrderTypes();
                type.OTID = reader["OT_ID"].ToString();
                type.OrderType = reader["Order_Type"].ToString();
                type.OrderTypeArb = reader["Order_Type_Arb"].ToString();
                types.Add(type);
            }
            reader.Close();
            return types;
        }
        #endregion
        #region Sectors
        /// <summary>
        /// Lists sectors, either all for "ALL" or those matching Sector_ID. The share loaders call
        /// this twice per share and take element [0]; an id with no Sectors row gives an empty
        /// list, and indexing it throws ArgumentOutOfRangeException. It runs on the shared
        /// connection, not connection3, so it does not meet the share reader left open on
        /// connection3.
        /// </summary>
        public System.Collections.ArrayList GetSectors(String sectorID)
        {
            OpenConnection();
            SqlCommand command;
            SqlDataReader reader;
            System.Collections.ArrayList sectors = new System.Collections.ArrayList();
            if (sectorID == "ALL")
            {
                command = new SqlCommand("select * from Sectors", this.connection);
                reader = command.ExecuteReader();
            }
            else
            {
                command = new SqlCommand("select * from Sectors where Sector_ID=@sectorID", this.connection);
                command.Parameters.AddWithValue("@sectorID", sectorID ?? "");
                reader = command.ExecuteReader();
            }
            while (reader.Read())
            {
                Sectors sector = new Sectors();
                sector.Sector_ID = reader["Sector_ID"].ToString();
                sector.Sector_EName = reader["Sector_EName"].ToString();
                sector.Sector_AName = reader["Sector_AName"].ToString();
                sectors.Add(sector);
            }
            reader.Close();
            return sectors;
        }
        #endregion
        #region orderSides
        /// <summary>
        /// Lists order sides from Orders_Sides, either all for "ALL" or those matching OS_ID. The
        /// reader is closed, but the shared connection stays as OpenConnection left it.
        /// </summary>
        public System.Collections.ArrayList GetSides(String OSID)
        {
            OpenConnection();
            SqlCommand command;
            SqlDataReader reader;
            System.Collections.ArrayList sides = new System.Collections.ArrayList();
            if (OSID == "ALL")
            {
                command = new SqlCommand("select * from Orders_Sides", this.connection);
                reader = command.ExecuteReader();
            }
            else
            {
                command = new SqlCommand("select * from Orders_Sides where OS_ID=@OSID", this.connection);
                command.Parameters.AddWithValue("@OSID", OSID ?? "");
                reader = command.ExecuteReader();
            }
            while (reader.Read())
            {
                OrderSides side = new OrderSides();
                side.OSID = reader["OS_ID"].ToString();
                side.OrderSide = reader["Order_Side"].ToString();
                side.OrderSideArb = reader["Order_Side_Arb"].ToString();
                sides.Add(side);
            }
            reader.Close();
            return sides;
        }
        #endregion
        #region OrderState
        /// <summary>
        /// Lists order statuses from Orders_Status, either all for "ALL" or those matching OST_ID.
        /// It maps Order_Status and Order_Status_Arb into each OrderStatus entry.
        /// </summary>
        public System.Collections.ArrayList GetStatus(String OSTID)
        {
            OpenConnection();
            SqlCommand command;
            SqlDataReader reader;
            System.Collections.ArrayList status = new System.Collections.ArrayList();
            if (OSTID == "ALL")
            {
                command = new SqlCommand("select * from Orders_Status", this.connection);
                reader = command.ExecuteReader();
            }
            else
            {
                command = new SqlCommand("select * from Orders_Status where OST_ID=@OSTID", this.connection);
                command.Parameters.AddWithValue("@OSTID", OSTID ?? "");
                reader = command.ExecuteReader();
            }
            while (reader.Read())
            {
                OrderStatus state = new OrderStatus();
                state.OSTID = reader["OST_ID"].ToString();
                state.OrderState = reader["Order_Status"].ToString();
                state.OrderStateArb = reader["Order_Status_Arb"].ToString();
                status.Add(state);
            }
            reader.Close();
            return status;
        }
        #endregion
        #endregion
        #region Currencies rates
        /// <summary>
        /// Returns the most recent shamel_rates entry for each currency, or for one currency. With
        /// "ALL", it reads the distinct currency ids on connection3 and then queries each
        /// currency's rows, newest first, on connection2, keeping only the first row. Two
        /// connections are needed because the outer reader is still open on connection3 while the
        /// inner query runs. Dates and rates are stored as strings.
        /// </summary>
        public System.Collections.ArrayList GetLatestShamelRates(string currencyID)
        {
            SqlCommand command = new SqlCommand();
            SqlDataReader reader;
            System.Collections.ArrayList rates = new System.Collections.ArrayList();
            if (connection3.State == ConnectionState.Closed)
            {
                connection3.Open();
            }
            CurrencyRate rate;
            if (currencyID == "ALL")
            {
                command = new SqlCommand("select distinct currency_ID from shamel_rates", this.connection3);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // connection2 is opened and closed once per currency. A currency with three
                    // dates yields one rate entry for its latest date.
                    if (this.connection2.State == ConnectionState.Closed)
                    {
                        this.connection2.Open();
                    }
                    SqlCommand command2 = new SqlCommand("select date, rate from shamel_rates where currency_ID=@currencyID  order by Date desc", this.connection2);
                    command2.Parameters.AddWithValue("@currencyID", reader[0].ToString());
                    SqlDataReader reader2 = command2.ExecuteReader();
                    if (reader2.Read())
                    {
                        rate = new CurrencyRate();
                        rate.currencyID = reader[0].ToString();
                        rate.rate = reader2[1].ToString();
                        rate.rateDate = reader2[0].ToString();
                        rates.Add(rate);
                        reader2.Close();

                    }
                    this.connection2.Close();

                }
                reader.Close();

            }
            else
            {
                command = new SqlCommand("select date, rate from shamel_rates where currency_ID=@currencyID  order by Date desc", this.connection3);
                command.Parameters.AddWithValue("@currencyID", currencyID ?? "");
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    rate.currencyID = currencyID;
                    rate.rate = reader[1].ToString();
                    rate.rateDate = reader[0].ToString();
                    rates.Add(rate);
                    reader.Close(); 
                }
            }
            connection3.Close();
            return rates;
        }

        /// <summary>
        /// Returns the latest row from the rates table, either for each distinct currency when
        /// given "ALL" or for the given currency. The two-connection pattern is the same as in
        /// GetLatestShamelRates: connection3 iterates the currency ids and connection2 fetches each
        /// currency's newest row. For example, USD rows dated on two days produce one USD entry
        /// carrying the later date and its rate.
        /// </summary>
        public System.Collections.ArrayList GetLatestRates(String currencyID)
        {
            SqlCommand command = new SqlCommand();
            SqlDataReader reader;
            CurrencyRate rate = new CurrencyRate();
            System.Collections.ArrayList rates = new System.Collections.ArrayList();
            if (currencyID == "ALL")
            {
                if (this.connection3.State == ConnectionState.Closed)
                {
                    this.connection3.Open();
                }
                command = new SqlCommand("Select distinct currency_ID from rates", this.connection3);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    if (this.connection2.State == ConnectionState.Closed)
                    {
                        this.connection2.Open();
                    }
                    SqlDataReader reader1;
                    SqlCommand command1 = new SqlCommand("select Date,Rate from rates where currency_ID = @currencyID order by Date desc",
                        this.connection2);
                    command1.Parameters.AddWithValue("@currencyID", reader[0].ToString());
                    reader1 = command1.ExecuteReader();
                    if (reader1.Read())
                    {
                        // A new CurrencyRate is created for each currency, so each list entry
                        // carries its own values.
                        rate = new CurrencyRate();
                        rate.currencyID = reader[0].ToString();
                        rate.rateDate = reader1[0].ToString();
                        rate.rate = reader1[1].ToString();
                        rates.Add(rate); 
                    }
                    reader1.Close();
                    this.connection2.Close();
                }
                reader.Close();
                this.connection3.Close();
            }
            else
            {
                if (this.connection3.State == ConnectionState.Closed)
                {
                    this.connection3.Open();
                }
                // Only the first row of the date-descending result is used, which is the newest
                // rate. A currency with no rows gives an empty list.
                command = new SqlCommand("select date,rate from rates where currency_ID = @currencyID order by date desc", this.connection3);
                command.Parameters.AddWithValue("@currencyID", currencyID ?? "");
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    rate.currencyID = currencyID;
                    rate.rateDate = reader[0].ToString();
                    rate.rate = reader[1].ToString();
                    rates.Add(rate);
                }
                reader.Close();
                this.connection3.Close();
            }
            return rates;
        }
		#endregion
        /// <summary>
        /// Returns the SymbolState of the first TRADE_DETAILS_MESSAGE row for the symbol. It
        /// returns "State Not Available" when there is none. Closing connectionETM2_1 also ends the
        /// open reader.
        /// </summary>
        public String GetSymbolState(String symbolID)
        {
            if (this.connectionETM2_1.State == ConnectionState.Closed)
            {
                this.connectionETM2_1.Open();
            }
            SqlCommand command = new SqlCommand("select SymbolState from TRADE_DETAILS_MESSAGE where SymbolID = @symbolID", this.connectionETM2_1);
            command.Parameters.AddWithValue("@symbolID", symbolID ?? "");
            SqlDataReader reader = command.ExecuteReader();
            String state = "State Not Available";
            if (reader.Read())
            {
                state = reader["SymbolState"].ToString();
            }
            this.connectionETM2_1.Close();
            return state;
        }
		#region Shares
        /// <summary>
        /// Builds Shares objects in two passes. The first pass collects every SymbolID whose state
        /// is not Delisted from connectionETM2_1. The second pass reads Shares on connection3,
        /// either all rows ordered by Symbol or the one Share_ID given. Only the "ALL" case is
        /// filtered against the first list; a single Share_ID is returned whatever its trading
        /// state. Market names are left empty, and connection3 is left open on return.
        /// </summary>
        public System.Collections.ArrayList GetShares(String shareID)
        {
            System.Collections.ArrayList sharesIDs = new System.Collections.ArrayList();
            if (this.connectionETM2_1.State == ConnectionState.Closed)
            {
                this.connectionETM2_1.Open();
            }
            // Leaves out rows whose SymbolState reads Delisted with zero, one or two trailing
            // spaces. Every other state, including halted, stays in the list.
            SqlCommand command = new SqlCommand("select SymbolID from TRADE_DETAILS_MESSAGE " +
                "where SymbolState<>'Delisted  ' and SymbolState<>'Delisted ' and SymbolState<>'Delisted'", this.connectionETM2_1);
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // The ids are trimmed so they can match the trimmed Symbol values in the second
                // pass.
                sharesIDs.Add(reader[0].ToString().Trim()); 
            }
            reader.Close();
            this.connectionETM2_1.Close();

            if (this.connection3.State == ConnectionState.Closed)
            {
                this.connection3.Open();
            }
            SqlCommand command2;
            SqlDataReader reader2;
            System.Collections.ArrayList shares = new System.Collections.ArrayList();
            if (shareID == "ALL")
            {
                command2 = new SqlCommand("select * from Shares order by Symbol asc", this.connection3);
            }
            else
            {
                command2 = new SqlCommand("select * from Shares where Share_ID=@shareID", this.connection3);
                command2.Parameters.AddWithValue("@shareID", shareID ?? "");
            }
            reader2 = command2.ExecuteReader();
            while (reader2.Read())
            {
                // ArrayList.Contains is a linear scan, so the "ALL" pass compares each share
                // against the whole symbol list.
                if (shareID == "ALL" && !sharesIDs.Contains(reader2["Symbol"].ToString().Trim()))
                {
                    continue;
                }
                Shares share = new Shares();
                share.ShareID = reader2["Share_ID"].ToString();
                share.Symbol = reader2["Symbol"].ToString();
                share.EnglishName = reader2["English_Name"].ToString();
                share.ArabicName = reader2["Arabic_Name"].ToString();
                share.CurrencyID = reader2["Currency_ID"].ToString();
                share.SectorID = reader2["Sector_ID"].ToString();
                if (share.SectorID == "")
                {
                    share.SectorAName = "";
                    share.SectorEName = "";
                }
                else
                {
                    // Each call runs its own Sectors query, so a share with a sector costs two
                    // extra round trips.
                    share.SectorAName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_AName;
                    share.SectorEName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_EName;
                }
                share.MarketID = reader2["Market_ID"].ToString();
                share.MarketEName = "";
                share.MarketAName = "";
                shares.Add(share);
            }
            reader2.Close();
            return shares;
        }

        /// <summary>
        /// Works like GetShares, but a specific request matches on Symbol instead of Share_ID. It
        /// keeps shares whose Symbol equals the input or starts with it. For example, "ABC" returns
        /// "ABC", "ABC.CA" and "ABCD". Unlike GetShares, it closes connection3 before returning.
        /// </summary>
        public System.Collections.ArrayList GetShares_Mubasher(string symbol)
        {
            System.Collections.ArrayList sharesIDs = new System.Collections.ArrayList();
            if (this.connectionETM2_1.State == ConnectionState.Closed)
            {
                this.connectionETM2_1.Open();
            }
            SqlCommand command = new SqlCommand("select SymbolID from TRADE_DETAILS_MESSAGE " +
                "where SymbolState<>'Delisted  ' and SymbolState<>'Delisted ' and SymbolState<>'Delisted'", this.connectionETM2_1);
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                sharesIDs.Add(reader[0].ToString().Trim());
            }
            reader.Close();
            this.connectionETM2_1.Close();

            if (this.connection3.State == ConnectionState.Closed)
            {
                this.connection3.Open();
            }
            SqlCommand command2;
            SqlDataReader reader2;
            System.Collections.ArrayList shares = new System.Collections.ArrayList();
            if (symbol == "ALL")
            {
                command2 = new SqlCommand("select * from Shares order by Symbol asc", this.connection3);
            }
            else
            {
                // The input is concatenated into a LIKE pattern, so a % or _ typed in symbol acts
                // as a wildcard rather than a literal character.
                command2 = new SqlCommand("select * from Shares where (Symbol=@symbol or Symbol like @symbol + '%') ", this.connection3);
                command2.Parameters.AddWithValue("@symbol", symbol ?? "");
            }
            reader2 = command2.ExecuteReader();
            while (reader2.Read())
            {
                if (symbol == "ALL" && !sharesIDs.Contains(reader2["Symbol"].ToString().Trim()))
                {
                    continue;
                }
                Shares share = new Shares();
                share.ShareID = reader2["Share_ID"].ToString();
                share.Symbol = reader2["Symbol"].ToString();
                share.EnglishName = reader2["English_Name"].ToString();
                share.ArabicName = reader2["Arabic_Name"].ToString();
                share.CurrencyID = reader2["Currency_ID"].ToString();
                share.SectorID = reader2["Sector_ID"].ToString();
                if (share.SectorID == "")
                {
                    share.SectorAName = "";
                    share.SectorEName = "";
                }
                else
                {
                    share.SectorAName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_AName;
                    share.SectorEName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_EName;
                }
                share.MarketID = reader2["Market_ID"].ToString();
                share.MarketEName = "";
                share.MarketAName = "";
                shares.Add(share);
            }
            reader2.Close();
            if (this.connection3.State == ConnectionState.Open)
            {
                this.connection3.Close();
            }
            return shares;
        }

        /// <summary>
        /// Works like GetShares_Mubasher, but a specific request keeps only symbols made of the
        /// input followed by a dot and a suffix. For example, "ABC" matches "ABC.CA" but neither
        /// "ABC" alone nor "ABCD". "ALL" still lists every Shares row, filtered by the non-delisted
        /// symbol list.
        /// </summary>
        public System.Collections.ArrayList GetShares_MubasherByDot(string symbol)
        {
            System.Collections.ArrayList sharesIDs = new System.Collections.ArrayList();
            if (this.connectionETM2_1.State == ConnectionState.Closed)
            {
                this.connectionETM2_1.Open();
            }
            SqlCommand command = new SqlCommand("select SymbolID from TRADE_DETAILS_MESSAGE " +
                "where SymbolState<>'Delisted  ' and SymbolState<>'Delisted ' and SymbolState<>'Delisted'", this.connectionETM2_1);
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                sharesIDs.Add(reader[0].ToString().Trim());
            }
            reader.Close();
            this.connectionETM2_1.Close();

            if (this.connection3.State == ConnectionState.Closed)
                this.connection3.Open();
            SqlCommand command2;
            SqlDataReader reader2;
            System.Collections.ArrayList shares = new System.Collections.ArrayList();
            if (symbol == "ALL")
                command2 = new SqlCommand("select * from Shares order by Symbol asc", this.connection3);
            else
            {
                command2 = new SqlCommand("select * from Shares where Symbol like @symbol + '.%'", this.connection3);
                command2.Parameters.AddWithValue("@symbol", symbol ?? "");
            }

            reader2 = command2.ExecuteReader();
            while (reader2.Read())
            {
                if (symbol == "ALL" && !sharesIDs.Contains(reader2["Symbol"].ToString().Trim()))
                    continue;
                Shares share = new Shares();
                share.ShareID = reader2["Share_ID"].ToString();
                share.Symbol = reader2["Symbol"].ToString();
                share.EnglishName = reader2["English_Name"].ToString();
                share.ArabicName = reader2["Arabic_Name"].ToString();
                share.CurrencyID = reader2["Currency_ID"].ToString();
                share.SectorID = reader2["Sector_ID"].ToString();
                if (share.SectorID == "")
                {
                    share.SectorAName = "";
                    share.SectorEName = "";
                }
                else
                {
                    share.SectorAName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_AName;
                    share.SectorEName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_EName;
                }
                share.MarketID = reader2["Market_ID"].ToString();
                share.MarketEName = "";
                share.MarketAName = "";
                shares.Add(share);
            }
            reader2.Close();
            if (this.connection3.State == ConnectionState.Open)
            {
                this.connection3.Close();
            }
            return shares;
        }

        /// <summary>
        /// Loads shares joined to Markets, keeping only shares whose market has Active = 'True'.
        /// Because the WHERE clause tests a Markets column, shares with no matching market row are
        /// dropped despite the LEFT JOIN. When availableSharesOnly is set, the first pass excludes
        /// 'Delisted ' and 'Halted' states. The symbol list filters results only when
        /// availableSharesOnly is true and shareID is exactly "ALL". shareID must not be null,
        /// since it is trimmed without a null check.
        /// </summary>
        public System.Collections.ArrayList GetShares(String shareID, Boolean availableSharesOnly)
        {
            System.Collections.ArrayList sharesIDs = new System.Collections.ArrayList();
            if (this.connectionETM2_1.State == ConnectionState.Closed) 
            {
                this.connectionETM2_1.Open();
            }
            SqlCommand command;
            if (availableSharesOnly)
            {
                // Here "", "all" or "All" select every symbol. The second pass, however, tests for
                // "ALL" exactly. For example, "all" reads every symbol here and then queries
                // Share_ID = 'all' below.
                if (shareID.Trim() == "" || shareID.ToUpper() == "ALL")
                {
                    command = new SqlCommand("select SymbolID from TRADE_DETAILS_MESSAGE " +
                        "where SymbolState<>'Delisted ' and SymbolState<>'Halted'", this.connectionETM2_1);
                }
                else
                {
                    command = new SqlCommand("select SymbolID from TRADE_DETAILS_MESSAGE " +
                        "where SymbolState<>'Delisted ' and SymbolState<>'Halted' and ShareID = @shareID", this.connectionETM2_1);
                    command.Parameters.AddWithValue("@shareID", shareID);
                }
                
            }
            else
            {
                if (shareID.Trim() == "" || shareID.ToUpper() == "ALL")
                {
                    command = new SqlCommand("select SymbolID from TRADE_DETAILS_MESSAGE",
                        this.connectionETM2_1);
                }
                else
                {

                    command = new SqlCommand("select SymbolID from TRADE_DETAILS_MESSAGE where shareID=  @shareID",
                        this.connectionETM2_1);
                    command.Parameters.AddWithValue("@shareID", shareID);
                }
            }
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                sharesIDs.Add(reader[0].ToString().Trim());
            }
            reader.Close();
            this.connectionETM2_1.Close();
            
            if (this.connection3.State == ConnectionState.Closed)
            {
                this.connection3.Open();
            }
            SqlCommand command2;
            SqlDataReader reader2;
            System.Collections.ArrayList shares = new System.Collections.ArrayList();
            // Case-sensitive check: only "ALL" takes the unfiltered join. Every other value,
            // including "", becomes a Share_ID match.
            if (shareID == "ALL")
            {
                command2 = new SqlCommand("select Shares.Share_ID, Shares.Symbol,Shares.English_Name,Shares.Arabic_Name,Shares.Currency_ID,Shares.Sector_ID, Shares.Market_ID, Markets.Active,Shares.LimitUp,Shares.LimitDown from Shares LEFT JOIN Markets ON Markets.Market_ID = Shares.Market_ID where Markets.Active = 'True'", this.connection3);

            }
            else
            {
                command2 = new SqlCommand("select Shares.Share_ID, Shares.Symbol,Shares.English_Name,Shares.Arabic_Name,Shares.Currency_ID,Shares.Sector_ID, Shares.Market_ID, Markets.Active,Shares.LimitUp,Shares.LimitDown from Shares LEFT JOIN Markets ON Markets.Market_ID = Shares.Market_ID where Shares.Share_ID = @shareID and Markets.Active = 'True'", this.connection3);
                command2.Parameters.AddWithValue("@shareID", shareID);
            }
            reader2 = command2.ExecuteReader();
            while (reader2.Read())
            {
                if (availableSharesOnly)
                {
                    String availableShareID = reader2["Symbol"].ToString().Trim();
                    if (shareID == "ALL" && !sharesIDs.Contains(availableShareID))
                    {
                        continue;
                    }
                }
                Shares share = new Shares();
                share.ShareID = reader2["Share_ID"].ToString();
                share.Symbol = reader2["Symbol"].ToString();
                share.EnglishName = reader2["English_Name"].ToString();
                share.ArabicName = reader2["Arabic_Name"].ToString();
                share.CurrencyID = reader2["Currency_ID"].ToString();
                share.SectorID = reader2["Sector_ID"].ToString();
                // LimitUp and LimitDown are kept as their string form; a NULL becomes "".
                share.LimitUp = reader2["LimitUp"].ToString();
                share.LimitDown = reader2["LimitDown"].ToString();
                if (share.SectorID == "")
                {
                    share.SectorAName = "";
                    share.SectorEName = "";
                }
                else
                {
                    share.SectorAName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_AName;
                    share.SectorEName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_EName;
                }
                share.MarketID = reader2["Market_ID"].ToString();
                share.Active = reader2["Active"].ToString();
                share.MarketEName = "";
                share.MarketAName = "";
                
                shares.Add(share);
            }
            reader2.Close();
            return shares;
        }
        /// <summary>
        /// Lists shares whose market has Active = 'False', either all of them or the one Share_ID
        /// given. Unlike the other share loaders, it does not consult TRADE_DETAILS_MESSAGE.
        /// connection3 stays open after return.
        /// </summary>
        public System.Collections.ArrayList GetOfflineShares(String shareID)
        {
            if (connection3.State == ConnectionState.Closed)
            {
                connection3.Open();
            }
            SqlCommand command;
            SqlDataReader reader;
            System.Collections.ArrayList shares = new System.Collections.ArrayList();
            if (shareID == "ALL")
            {
                command = new SqlCommand("select Shares.Share_ID, Shares.Symbol,Shares.English_Name,Shares.Arabic_Name,Shares.Currency_ID,Shares.Sector_ID, Shares.Market_ID, Markets.Active from Shares LEFT JOIN Markets ON Markets.Market_ID = Shares.Market_ID where Markets.Active = 'False'", this.connection3);

            }
            else
            {
                command = new SqlCommand("select Shares.Share_ID, Shares.Symbol,Shares.English_Name,Shares.Arabic_Name,Shares.Currency_ID,Shares.Sector_ID, Shares.Market_ID, Markets.Active from Shares LEFT JOIN Markets ON Markets.Market_ID = Shares.Market_ID where Shares.Share_ID = @shareID and Markets.Active = 'False'", this.connection3);
                command.Parameters.AddWithValue("@shareID", shareID ?? "");
            }
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                Shares share = new Shares();
                share.ShareID = reader["Share_ID"].ToString();
                share.Symbol = reader["Symbol"].ToString();
                share.EnglishName = reader["English_Name"].ToString();
                share.ArabicName = reader["Arabic_Name"].ToString();
                share.CurrencyID = reader["Currency_ID"].ToString();
                share.SectorID = reader["Sector_ID"].ToString();
                if (share.SectorID == "")
                {
                    share.SectorAName = "";
                    share.SectorEName = "";
                }
                else
                {
                    share.SectorAName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_AName;
                    share.SectorEName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_EName;
                }
                share.MarketID = reader["Market_ID"].ToString();
                share.Active = reader["Active"].ToString();
                share.MarketEName = "";
                share.MarketAName = "";
                shares.Add(share);
            }
            reader.Close();
            return shares;
        }

        /// <summary>
        /// Works like GetShares(String), except that the non-delisted symbol list filters every
        /// request, not only "ALL". A specific Share_ID whose symbol is missing from that list, or
        /// is delisted, yields an empty list.
        /// </summary>
        public System.Collections.ArrayList GetShares(String shareID, int s)
        {
            System.Collections.ArrayList sharesIDs = new System.Collections.ArrayList();
            if (this.connectionETM2_1.State == ConnectionState.Closed)
            {
                this.connectionETM2_1.Open();
            }
            SqlCommand command = new SqlCommand("select SymbolID from TRADE_DETAILS_MESSAGE " +
                "where SymbolState<>'Delisted  ' and SymbolState<>'Delisted ' and SymbolState<>'Delisted'", this.connectionETM2_1);
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                sharesIDs.Add(reader[0].ToString().Trim());
            }
            reader.Close();
            this.connectionETM2_1.Close();

            if (this.connection3.State == ConnectionState.Closed)
            {
                this.connection3.Open();
            }
            SqlCommand command2;
            SqlDataReader reader2;
            System.Collections.ArrayList shares = new System.Collections.ArrayList();
            if (shareID == "ALL")
            {
                command2 = new SqlCommand("select * from Shares order by Symbol asc", this.connection3);
            }
            else
            {
                command2 = new SqlCommand("select * from Shares where Share_ID=@shareID", this.connection3);
                command2.Parameters.AddWithValue("@shareID", shareID ?? "");
            }
            reader2 = command2.ExecuteReader();
            while (reader2.Read())
            {
                // This filter has no "ALL" condition, so it applies to single-share lookups as
                // well.
                if (!sharesIDs.Contains(reader2["Symbol"].ToString().Trim()))
                {
                    continue;
                }
                Shares share = new Shares();
                share.ShareID = reader2["Share_ID"].ToString();
                share.Symbol = reader2["Symbol"].ToString();
                share.EnglishName = reader2["English_Name"].ToString();
                share.ArabicName = reader2["Arabic_Name"].ToString();
                share.CurrencyID = reader2["Currency_ID"].ToString();
                share.SectorID = reader2["Sector_ID"].ToString();
                if (share.SectorID == "")
                {
                    share.SectorAName = "";
                    share.SectorEName = "";
                }
                else
                {
                    share.SectorAName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_AName;
                    share.SectorEName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_EName;
                }
                share.MarketID = reader2["Market_ID"].ToString();
                share.MarketEName = "";
                share.MarketAName = "";
                shares.Add(share);
            }
            reader2.Close();
            return shares;
        }


        /// <summary>
        /// Looks up shares by exact Symbol, or all of them ordered by Symbol for "ALL", and
        /// includes the LimitUp and LimitDown columns. The rows are read on a new SqlConnection
        /// built from connectionString. The GetSectors calls inside the loop use the shared
        /// connection, so they never find this reader open on it. Both connections are closed
        /// before returning.
        /// </summary>
        public System.Collections.ArrayList GetSharesBySymbol(String symbol)
        {
            OpenConnection();
            SqlConnection con = new SqlConnection(this.connectionString);
            con.Open();
            SqlCommand command;
            SqlDataReader reader;
            System.Collections.ArrayList shares = new System.Collections.ArrayList();
            if (symbol == "ALL")
            {
                command = new SqlCommand("select * from Shares order by Symbol asc", con);
            }
            else
            {
                command = new SqlCommand("select * from Shares where Symbol=@symbol", con);
                command.Parameters.AddWithValue("@symbol", symbol ?? "");
            }
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                Shares share = new Shares();
                share.ShareID = reader["Share_ID"].ToString();
                share.Symbol = reader["Symbol"].ToString();
                share.EnglishName = reader["English_Name"].ToString();
                share.ArabicName = reader["Arabic_Name"].ToString();
                share.CurrencyID = reader["Currency_ID"].ToString();
                share.SectorID = reader["Sector_ID"].ToString();
                share.LimitUp = reader["LimitUp"].ToString();
                share.LimitDown = reader["LimitDown"].ToString();
                if (share.SectorID == "")
                {
                    share.SectorAName = "";
                    share.SectorEName = "";
                }
                else
                {
                    share.SectorAName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_AName;
                    share.SectorEName = ((Sectors)this.GetSectors(share.SectorID)[0]).Sector_EName;
                }
                share.MarketID = reader["Market_ID"].ToString();
                share.MarketEName = "";
                share.MarketAName = "";
                shares.Add(share);
            }
            reader.Close();
            con.Close();
            this.CloseConnection();
            return shares;
        }
        #endregion
        #region Clients only
        /// <summary>
        /// Sets login_Status to 'Offline' for every row in Customers and then in Broker_Users, with
        /// no WHERE clause. The two updates run separately without a transaction. If the second
        /// update fails, the customer rows stay updated.
        /// </summary>
        public void SetAll_Offline()
        {
            OpenConnection();
            SqlCommand command = new SqlCommand("Update Customers set login_Status = 'Offline'", connection);
            command.ExecuteNonQuery();
            command = new SqlCommand("Update Broker_Users set login_Status = 'Offline'", connection);
            command.ExecuteNonQuery();
            CloseConnection();
        }
        #endregion
    }
}
