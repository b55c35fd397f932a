/*
 * Turns lists of lookup structs into labelled DataRow sets and then into attribute-only XML text,
 * and reads and writes a customer's close-price sending flag and the shares linked to a customer
 * in SMS_ClosePrice. On the XML path, ConvertFromArrayListOfStructuresToDataRows builds
 * DataRowStruct entries that feed xmlGenerator(ArrayList), while the DataRow[] overload takes its
 * root element name from its own last row. The database methods share the class's connection field
 * through OpenConnection and CloseConnection, except GetOrderBook, which uses connectionETM2_1.
 * InsertCustomSymbolClosePrice replaces a customer's set of shares inside one transaction and gets
 * each new ID from GetMax on that same transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ConnectionDLL;
using LogFile;
using System.Collections;

namespace GenericCoreDLL
{
    public partial class GenericCore
    {
        #region Public Methods
        /// <summary>
        /// Convert from ArrayList Of specified Structures(
        /// </summary>
        public ArrayList ConvertFromArrayListOfStructuresToDataRows(ArrayList selectsDataArrayList)
        {

            // Receives one DataRowStruct per category in build order, and xmlGenerator writes the
            // elements in this same order.
            ArrayList dataRowArrayList = new ArrayList();
            DataTable dt;
            DataRowStruct drs;

            ArrayList private_marketArrayList;
            ArrayList private_sectorsArrayList;
            ArrayList private_currenciesArrayList;
            ArrayList private_sharesArrayList;
            ArrayList private_statusArrrayList;
            ArrayList private_sidesArrrayList;
            ArrayList private_ArrayList;
            DataTable dtShare;
            DataRowStruct drsShare;
            // The column array is rebuilt for each row, and Rows.Add copies its values into a new
            // DataRow.
            String[] column;
            // A one-element input is read as a single list of Shares. Any other count is read as
            // six lists in fixed order: markets, sectors, currencies, shares, statuses, sides. An
            // empty list, or one with fewer than six entries, makes an index below throw
            // ArgumentOutOfRangeException.
            if (selectsDataArrayList.Count == 1)
            {

                dtShare = new DataTable("Shares");
                drsShare = new DataRowStruct();
                drsShare.Type = "Share";

                dtShare.Columns.Add("ShareID");
                dtShare.Columns.Add("ShareName");
                // Each element must be a boxed Shares; any other type makes the cast throw
                // InvalidCastException, and a null field makes ToString throw.
                private_ArrayList = (ArrayList)selectsDataArrayList[0];
                
                for (int i = 0; i < private_ArrayList.Count; i++)
                {
                        // Symbol is stored under the ShareName column, so the XML attribute
                        // ShareName carries the symbol text.
                        column = new string[] {
                                            ((Shares)private_ArrayList[i]).ShareID.ToString(),
                                            ((Shares)private_ArrayList[i]).Symbol.ToString()
                                            };
                    dtShare.Rows.Add(column);
                }

                // Select() with no filter returns every row, so dr holds all the rows, and each
                // row still reaches its table through Table, which xmlGenerator reads for column
                // names.
                drsShare.dr = dtShare.Select();
                dataRowArrayList.Add(drsShare);
                return dataRowArrayList;
            }
            else
            {
                // Each category gets a fresh table and struct. Type becomes the element name, so a
                // market row is written as <Market MarketID='..' MarketEName='..'
                // MarketAName='..'></Market>.
                dt = new DataTable("Markets");
                drs = new DataRowStruct();
                drs.Type = "Market";

                dt.Columns.Add("MarketID");
                dt.Columns.Add("MarketEName");
                dt.Columns.Add("MarketAName");

                // Position fixes the struct type: index 0 must hold Market and indexes 1 to 5 the
                // types cast below, or the cast throws.
                private_marketArrayList = (ArrayList)selectsDataArrayList[0];
                for (int i = 0; i < private_marketArrayList.Count; i++)
                {
                    column = new string[] {
                                            ((Market)private_marketArrayList[i]).MarketID.ToString(),
                                            ((Market)private_marketArrayList[i]).MarketEName.ToString(),
                                            ((Market)private_marketArrayList[i]).MarketAName.ToString()
                                            };
                    dt.Rows.Add(column);
                }
                drs.dr = dt.Select();
                dataRowArrayList.Add(drs);

                dt = new DataTable("Sectors");
                drs = new DataRowStruct();
                drs.Type = "Sector";

                dt.Columns.Add("SectorID");
                dt.Columns.Add("SectorAName");
                dt.Columns.Add("SectorEName");

                private_sectorsArrayList = (ArrayList)selectsDataArrayList[1];
                for (int i = 0; i < private_sectorsArrayList.Count; i++)
                {
                    // Values go in ID, AName, EName order to line up with the SectorAName column
                    // added before SectorEName.
                    column = new string[] {
                                            ((Sectors)private_sectorsArrayList[i]).Sector_ID.ToString(),
                                            ((Sectors)private_sectorsArrayList[i]).Sector_AName.ToString(),
                                            ((Sectors)private_sectorsArrayList[i]).Sector_EName.ToString()
                                            };
                    dt.Rows.Add(column);
                }
                drs.dr = dt.Select();
                dataRowArrayList.Add(drs);

                dt = new DataTable("Currencies");
                drs = new DataRowStruct();
                drs.Type = "Currency";

                dt.Columns.Add("CurrencyID");
                dt.Columns.Add("CurrencyName");
                dt.Columns.Add("CurrencyNameArb");

                private_currenciesArrayList = (ArrayList)selectsDataArrayList[2];
                for (int i = 0; i < private_currenciesArrayList.Count; i++)
                {
                    column = new string[] {
                                            ((Currencies)private_currenciesArrayList[i]).CurrencyID.ToString(),
                                            ((Currencies)private_currenciesArrayList[i]).EnglishName.ToString(),
                                            ((Currencies)private_currenciesArrayList[i]).ArabicName.ToString()
                                            };
                    dt.Rows.Add(column);
                }
                drs.dr = dt.Select();
                dataRowArrayList.Add(drs);

                // Built the same way as the shares table in the one-list branch.
                dt = new DataTable("Shares");
                drs = new DataRowStruct();
                drs.Type = "Share";

                dt.Columns.Add("ShareID");
                dt.Columns.Add("ShareName");

                private_sharesArrayList = (ArrayList)selectsDataArrayList[3];
                for (int i = 0; i < private_sharesArrayList.Count; i++)
                {
                    column = new string[] {
                                            ((Shares)private_sharesArrayList[i]).ShareID.ToString(),
                                            ((Shares)private_sharesArrayList[i]).Symbol.ToString()
                                            };
                    dt.Rows.Add(column);
                }

                drs.dr = dt.Select();
                dataRowArrayList.Add(drs);

                // The table name is never written to XML; only Type and the column names appear
                // there.
                dt = new DataTable("SStatus");
                drs = new DataRowStruct();
                drs.Type = "Status";

                dt.Columns.Add("StatusID");
                dt.Columns.Add("StatusName");
                dt.Columns.Add("StatusNameArb");

                private_statusArrrayList = (ArrayList)selectsDataArrayList[4];
                for (int i = 0; i < private_statusArrrayList.Count; i++)
                {
                    column = new string[] {
                                            ((OrderStatus)private_statusArrrayList[i]).OSTID.ToString(),
                                            ((OrderStatus)private_statusArrrayList[i]).OrderState.ToString(),
                                            ((OrderStatus)private_statusArrrayList[i]).OrderStateArb.ToString()
                                            };
                    dt.Rows.Add(column);
                }
                drs.dr = dt.Select();
                dataRowArrayList.Add(drs);

                dt = new DataTable("Sides");
                drs = new DataRowStruct();
                drs.Type = "Side";

                dt.Columns.Add("SideID");
                dt.Columns.Add("SideName");
                dt.Columns.Add("SideNameArb");

                private_sidesArrrayList = (ArrayList)selectsDataArrayList[5];
                for (int i = 0; i < private_sidesArrrayList.Count; i++)
                {
                    column = new string[] {
                                            ((OrderSides)private_sidesArrrayList[i]).OSID.ToString(),
                                            ((OrderSides)private_sidesArrrayList[i]).OrderSide.ToString(),
                                            ((OrderSides)private_sidesArrrayList[i]).OrderSideArb.ToString()
                                            };
                    dt.Rows.Add(column);
                }
                drs.dr = dt.Select();
                dataRowArrayList.Add(drs);

                // The result always has six entries: Market, Sector, Currency, Share, Status,
                // Side.
                return dataRowArrayList;
            }
        }

        /// <summary>
        /// xmlGenerator2
        /// </summary>
        public String xmlGenerator(ArrayList dataRowArrayList)
        {
            // Values are escaped before they are put into attributes, so a quote or an angle
            // bracket in the data still produces well-formed XML.
            String xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            // The root element is fixed here, unlike the DataRow[] overload, which reads it from
            // the data.
            String rootName = "Selects";
            xml += "\n";
            xml = xml + "<" + rootName + ">";
            xml += "\n";
            for (int k = 0; k < dataRowArrayList.Count; k++)
            {
                // Each entry must be a boxed DataRowStruct, as built by
                // ConvertFromArrayListOfStructuresToDataRows; unboxing yields a copy.
                DataRowStruct localDR = (DataRowStruct)dataRowArrayList[k];
                for (int i = 0; i < localDR.dr.Length; i++)
                {
                    xml = xml + "<" + localDR.Type;

                    for (int j = 0; j < localDR.dr[i].ItemArray.Length; j++)
                    {
                        // Only values are escaped; column names are written as attribute names as
                        // they stand, so they must already be valid XML names, as the fixed names
                        // from the conversion method are.
                        xml = xml + " " + localDR.dr[i].Table.Columns[j].ColumnName + "='" + System.Security.SecurityElement.Escape(localDR.dr[i][j].ToString()) + "'";

                    }
                    // Every row becomes an empty element with an explicit closing tag, for example
                    // <Side SideID='1' SideName='x' SideNameArb='y'></Side>.
                    xml = xml + "></" + localDR.Type + ">";
                    xml += "\n";
                }

            }
            xml = xml + "</" + rootName + ">";

            return xml;
        }

        /// <summary>
        /// xmlGenerator1
        /// </summary>
        public String xmlGenerator(DataRow[] dr)
        {
            String xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            // The last row carries no data: its first column gives the root element name. An empty
            // array makes the index -1 and throws IndexOutOfRangeException.
            String rootName = dr[dr.Length - 1][0].ToString();
            xml += "\n";
            xml = xml + "<" + rootName + ">";
            xml += "\n";
            // Stops before the last row. For example, with 3 rows, rows 0 and 1 become row
            // elements and row 2 only names the root.
            for (int i = 0; i < dr.Length - 1; i++)
            {
                xml = xml + "<" + "row";
                for (int j = 0; j < dr[i].ItemArray.Length; j++)
                {
                    xml = xml + " " + dr[i].Table.Columns[j].ColumnName + "='" + System.Security.SecurityElement.Escape(dr[i][j].ToString()) + "'";

                }
                xml = xml + "></row>";
                xml += "\n";
            }
            xml = xml + "</" + rootName + ">";

            return xml;
        }

        /// <summary>
        ///  Get CustomerSendingClosePrice property (IF this customer will recieve SMS messages or not)
        /// </summary>
        public bool GetCustomerSendingClosePrice(String customerMarketID)
        {
            // Stays false when no customer matches or the column is NULL.
            bool retrunedValue = false;
            OpenConnection();
            SqlCommand cmd;
            SqlDataReader sd;
            String sendingClosePrice = "";
            cmd = new SqlCommand("select Send_ClosePrice from Customers where Customer_ID_Market=@customerMarketID", connection);
            // A null id is sent as an empty string, so it matches only a row whose
            // Customer_ID_Market is empty.
            cmd.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
            sd = cmd.ExecuteReader();
            if (sd.Read())
            {
                // If the value's text is not True or False (case and surrounding whitespace
                // ignored), Boolean.Parse throws FormatException.
                if(!sd.IsDBNull(0))
                retrunedValue = Boolean.Parse(sd[0].ToString());
            }
            sd.Close();
            CloseConnection();
            return retrunedValue;
        }

        /// <summary>
        ///  Set CustomerSendingClosePrice property(IF this customer will recieve SMS messages or not)
        /// </summary>
        public void SetSendingClosePrice(String customerIDMarket, String sendingClosePrice)
        {
            OpenConnection();
            // Updates every row with a matching Customer_ID_Market. The affected-row count is
            // discarded, so no match is not reported.
            SqlCommand cmd = new SqlCommand("update customers set send_ClosePrice = @sendingClosePrice where customer_ID_Market=@customerIDMarket", connection);
            // The text is stored as given; GetCustomerSendingClosePrice can read it back only if
            // it is True or False.
            cmd.Parameters.AddWithValue("@sendingClosePrice", sendingClosePrice ?? "");
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            cmd.ExecuteNonQuery();
            CloseConnection();
        }

        #region SMS_CLOSEPRICE
        /// <summary>
        ///  GetAllSymbols 
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetAllSymbols()
        {
            OpenConnection();
            DataTable dtSymbols = new DataTable();
            // The implicit join keeps only shares whose market has Active equal to 'True',
            // returning Share_ID and Symbol.
            String sel = @" select Shares.Share_ID,Shares.Symbol from Shares,Markets 
                        where Shares.Market_ID=Markets.Market_ID and Markets.Active='True'";

            SqlCommand cmd = new SqlCommand(sel, connection);
            SqlDataReader sd = cmd.ExecuteReader();

            // Load copies the schema and all rows into the table before the connection closes, so
            // the returned table does not depend on the connection.
            dtSymbols.Load(sd);
            CloseConnection();

            return dtSymbols;
        }

        /// <summary>
        ///  Get Custom Symbol ClosePrice 
        /// </summary>
        public DataTable GetcustomSymbolClosePrice(String customerMarketID)
        {
            OpenConnection();
            DataTable dtSymbols = new DataTable();
            String sel = "";
            // An empty id selects the shared rows stored with NULL Customer_ID_Market. A null id
            // takes the first branch, because null differs from "", and then matches empty-string
            // ids through the ?? below.
            if (customerMarketID != "")
            {
                sel = @" select Shares.Share_ID,Shares.Symbol from Shares,SMS_ClosePrice where 
                           SMS_ClosePrice.Share_ID=Shares.Share_ID and Customer_ID_Market=@customerMarketID ";
            }
            else
            {
                sel = @" select Shares.Share_ID,Shares.Symbol from Shares,SMS_ClosePrice where 
                           SMS_ClosePrice.Share_ID=Shares.Share_ID and Customer_ID_Market is null ";
            }

            SqlCommand cmd = new SqlCommand(sel, connection);
            // The parameter is added in both branches; the NULL-branch query simply never refers
            // to it.
            cmd.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
            SqlDataReader sd = cmd.ExecuteReader();

            dtSymbols.Load(sd);
            CloseConnection();

            return dtSymbols;
        }

        /// <summary>
        ///  Insert Custom Symbol ClosePrice
        /// </summary>
        public void InsertCustomSymbolClosePrice(String customerMarketID, ArrayList symbolID)
        {
            OpenConnection();
            SqlCommand cmd;
            SqlTransaction sqlTransaction;
            bool returnValue = true;

            // An empty id replaces the shared set stored with NULL Customer_ID_Market. A null id
            // goes to the else branch and is stored as an empty string.
            if (customerMarketID == "")
            {
                String inss = " Delete from SMS_ClosePrice where Customer_ID_Market is null";



                cmd = new SqlCommand(inss, connection);
                // The delete and every insert share this transaction, so the old set is removed
                // only if the commit in finally runs.
                sqlTransaction = connection.BeginTransaction();
                cmd.Transaction = sqlTransaction;
                try
                {
                    cmd.ExecuteNonQuery();

                    for (int i = 0; i < symbolID.Count; i++)
                    {
                        // Each ID is MAX(ID)+1 read inside this transaction, so rows inserted
                        // earlier in the loop count. For example, a max of 7 gives 8, then 9 for
                        // the next share.
                        String max = GetMax("SMS_ClosePrice", "ID", sqlTransaction);

                        String ins =
                           " insert into SMS_ClosePrice(ID,Customer_ID_Market,Share_ID) Values (@max,NULL,@shareID)";
                        cmd = new SqlCommand(ins, connection);
                        cmd.Parameters.AddWithValue("@max", max);
                        cmd.Parameters.AddWithValue("@shareID", symbolID[i].ToString());
                        cmd.Transaction = sqlTransaction;
                        // A zero affected-row count marks failure so that finally rolls back, but
                        // the loop keeps inserting the remaining shares.
                        if (cmd.ExecuteNonQuery() < 1)
                            returnValue = false;

                    }
                }

                catch (Exception e)
                {
                    // Set before rethrowing so that finally rolls back instead of committing.
                    returnValue = false;
                    throw e;
                }
                finally
                {
                    // Runs both after normal completion and during the rethrow, and commits only
                    // if no step failed.
                    if (returnValue)
                        sqlTransaction.Commit();
                    else
                    {
                        sqlTransaction.Rollback();
                    }
                }
            }
            else
            {
                // Same delete-then-insert sequence as above, keyed on the given id.
                String inss = " Delete from SMS_ClosePrice where Customer_ID_Market =@customerMarketID ";



                cmd = new SqlCommand(inss, connection);
                cmd.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
                sqlTransaction = connection.BeginTransaction();
                cmd.Transaction = sqlTransaction;
                try
                {
                    cmd.ExecuteNonQuery();

                    for (int i = 0; i < symbolID.Count; i++)
                    {
                        String max = GetMax("SMS_ClosePrice", "ID", sqlTransaction);

                        String ins =
                           " insert into SMS_ClosePrice(ID,Customer_ID_Market,Share_ID) Values (@max,@customerMarketID,@shareID)";
                        cmd = new SqlCommand(ins, connection);
                        cmd.Parameters.AddWithValue("@max", max);
                        cmd.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
                        cmd.Parameters.AddWithValue("@shareID", symbolID[i].ToString());
                        cmd.Transaction = sqlTransaction;
                        if (cmd.ExecuteNonQuery() < 1)
                            returnValue = false;

                    }
                }

                catch (Exception e)
                {
                    returnValue = false;
                    throw e;
                }
                finally
                {
                    if (returnValue)
                        sqlTransaction.Commit();
                    else
                    {
                        sqlTransaction.Rollback();
                    }
                }
            }

            // Reached only when no exception has left either try block.
            CloseConnection();
        }
        #endregion

        /// <summary>
        /// return Max value in Numeric values (+1)
        /// </summary>
        public String GetMax(String TableName, String FeildName, SqlTransaction trans)
        {
            // Returned when the table is empty or MAX is NULL, so the first ID is 1.
            String indexValue = "1";
            OpenConnection();
            // For the call in InsertCustomSymbolClosePrice, this builds select Max(ID) from
            // SMS_ClosePrice.
            String query = " select Max(" + FeildName + ") from " + TableName;
            SqlCommand cmd = new SqlCommand(query, connection);
            // SqlClient requires a command's Transaction to be set while its connection has a
            // pending transaction; set this way, the query sees rows inserted earlier in that
            // transaction.
            cmd.Transaction = trans;
            SqlDataReader sd = cmd.ExecuteReader();
            if (sd.Read())
            {
                if (!sd.IsDBNull(0))
                {
                    // The text of the maximum must parse as an Int32; for example, 41 returns
                    // "42". In an unchecked context, Int32.MaxValue plus one wraps to
                    // Int32.MinValue.
                    int indx = int.Parse(sd[0].ToString());
                    indx = indx + 1;
                    indexValue = indx.ToString();
                }
            }
            // Only the reader is closed; the connection stays open for the caller's transaction.
            sd.Close();
            return indexValue;
        }

        
        /// <summary>
        /// Returns every OrderBook column plus the directory's SymbolID and SymbolName. Because of
        /// the inner join, order books with no directory row are left out. It runs on
        /// connectionETM2_1, and this method closes only the reader.
        /// </summary>
        public DataTable GetOrderBook()
        {
            DataTable dtSymbols = new DataTable();

            OpenConnectionETM2();

            String sel = "select OrderBook.*,OrderBookDirectory.SymbolID,OrderBookDirectory.SymbolName from OrderBook ";
            sel += "inner join OrderBookDirectory on OrderBookDirectory.Orderbook_id=OrderBook.Orderbook_id";
            SqlCommand cmd = new SqlCommand(sel, connectionETM2_1);
            SqlDataReader sd = cmd.ExecuteReader();

            dtSymbols.Load(sd);
            // The IsClosed check allows for Load having already closed the reader.
            if (sd != null && !sd.IsClosed)
                sd.Close();

            return dtSymbols;
        }
        
    #endregion

    }
}
