/*
 * Gives the rest of the program typed access to two SQL Server databases whose connection strings
 * ConnectionDLL resolves under the names OMS and ETM2. Nearly every public method follows one
 * pattern: open the shared OMS connection through OpenConnection, run a command with string inputs
 * passed as parameters, copy the first row or all rows into strings, ArrayLists or small structs,
 * then close it with CloseConnection. Because that one connection object is shared, each method
 * that runs several commands closes its reader before starting the next. The news methods both
 * return items not yet seen and insert seen-markers into CustNews or BrokerNews, so a repeated
 * call returns only items not delivered before. GenerateRandomKey stands apart and builds keys
 * from a cryptographic generator.
 */
using System;
using System.Linq;
using System.Text;
using ConnectionDLL;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Collections;
using LogFile;

namespace GenericCoreDLL
{
    public partial class GenericCore
    {
        #region Variables
        /// <summary>
        /// The connection most methods here share through OpenConnection and CloseConnection;
        /// because one object serves them all, a method must finish with its reader before it runs
        /// another command on it.
        /// </summary>
        SqlConnection connection;//OMS
        SqlConnection connection3;//OMS
        /// <summary>
        /// Opened and closed directly by GetLoginPageTitle rather than through OpenConnection.
        /// </summary>
        SqlConnection connection2;//OMS
        SqlConnection connection4;// OMS
        /// <summary>
        /// Used by OpenConnectionETM2, CloseConnectionETM2 and isTradingAllowed against the ETM2
        /// database.
        /// </summary>
        SqlConnection connectionETM2_1;
        SqlConnection connectionETM2_2;
        string connectionString;//OMS
        string connectionStringETM2;
        /// <summary>
        /// Stays empty when the parameterless constructor is used; the other constructor stores the
        /// folder it was given.
        /// </summary>
        string serverPath = "";
        #endregion
        #region Ctors
        /// <summary>
        /// Builds every connection from the configuration that ConnectionDLL.Connection resolves
        /// from its default location; creating a SqlConnection does not open it, so no database is
        /// contacted here.
        /// </summary>
        public GenericCore()
        {
            ConnectionDLL.Connection c = new Connection();
            
            connectionString = c.GetConnectionString("OMS");
            connection = new SqlConnection(connectionString);
            connection2 = new SqlConnection(connectionString);//OMS
            connection3 = new SqlConnection(connectionString);//OMS
            connection4 = new SqlConnection(connectionString);//OMS
            
            connectionStringETM2 = c.GetConnectionString("ETM2");            
            connectionETM2_1 = new SqlConnection(connectionStringETM2);
            connectionETM2_2 = new SqlConnection(connectionStringETM2);
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but Connection is told to look under
        /// serverPath with a backslash appended, so a folder passed without a trailing separator
        /// still forms a directory path.
        /// </summary>
        public GenericCore(string serverPath)
        {
            this.serverPath = serverPath;
            Connection c = new Connection(serverPath + @"\");
            
            connectionString = c.GetConnectionString("OMS");
            connection = new SqlConnection(connectionString);
            connection2 = new SqlConnection(connectionString);//OMS
            connection3 = new SqlConnection(connectionString);//OMS
            connection4 = new SqlConnection(connectionString);//OMS
            connectionStringETM2 = c.GetConnectionString("ETM2");
            connectionETM2_1 = new SqlConnection(connectionStringETM2);
            connectionETM2_2 = new SqlConnection(connectionStringETM2);
        }
        #endregion

        /// <summary>
        /// A Random whose Sample draws from the cryptographic generator instead of a seeded
        /// sequence; GenerateRandomKey only calls the two-argument Next, which goes through this
        /// Sample.
        /// </summary>
        private class CryptoRandom : Random
        {
            private readonly RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

            protected override double Sample()
            {
                byte[] bytes = new byte[4];
                rng.GetBytes(bytes);
                // Four random bytes read as an unsigned integer span 0 to uint.MaxValue; dividing
                // by 2^32 gives a double in [0, 1) that never reaches 1. For example the value
                // 2147483648 yields exactly 0.5.
                return BitConverter.ToUInt32(bytes, 0) / (uint.MaxValue + 1.0);
            }

            /// <summary>
            /// Returns a value from minValue up to maxValue - 1, because Sample stays below 1:
            /// Next(0, 8) yields 0 to 7, and Next(5, 5) yields 5 since the range is 0.
            /// </summary>
            public override int Next(int minValue, int maxValue)
            {
                // Equal bounds pass; only a reversed pair throws.
                if (minValue > maxValue)
                {
                    throw new ArgumentOutOfRangeException("minValue");
                }
                // The difference is taken as long so that wide ranges such as int.MinValue to
                // int.MaxValue do not overflow before scaling.
                long range = (long)maxValue - minValue;
                return (int)(minValue + (long)(Sample() * range));
            }
        }

        /// <summary>
        /// Opens the shared connection only when it is Closed; when it is already open the call
        /// does nothing, and any other state is left untouched.
        /// </summary>
        private void OpenConnection()
        {
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }

        }

        /// <summary>
        /// Same guard as OpenConnection, applied to the first ETM2 connection.
        /// </summary>
        private void OpenConnectionETM2()
        {
            if (connectionETM2_1.State == ConnectionState.Closed)
            {
                connectionETM2_1.Open();
            }
        }


        /// <summary>
        /// Closes without checking state; SqlConnection.Close on an already closed connection does
        /// nothing, so repeat calls throw nothing.
        /// </summary>
        public void CloseConnectionETM2()
        {
            connectionETM2_1.Close();
        }

        /// <summary>
        /// Closes the shared connection only when it is Open, leaving it alone in any other state.
        /// </summary>
        public void CloseConnection()
        {
            if (connection.State == ConnectionState.Open)
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Sets Login_Attempts back to 0 for the matching customer; a null ID is sent as an empty
        /// string, and when no row matches the update simply changes nothing.
        /// </summary>
        public void UnlockCustomer(string customerIDMarket)
        {
            OpenConnection();
            SqlCommand cmd = new SqlCommand("update customers set Login_Attempts=0 where customer_ID_Market=@customerIDMarket", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            cmd.ExecuteNonQuery();
            CloseConnection();
        }

        /// <summary>
        /// Returns 1 when Application_Settings has no rows; otherwise the first row's
        /// Curr_Exch_Mode, which must be a non-null int or the cast throws.
        /// </summary>
        public int GetCurrencyExchangeMode()
        {
            OpenConnection();
            int x = 1;
            SqlCommand cmd = new SqlCommand("select Curr_Exch_Mode from Application_Settings", connection);
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                x = (int)reader[0];
            }
            reader.Close();
            CloseConnection();
            return x;
        }

        /// <summary>
        /// Returns a two-item list of title then body text for the news row, or an empty list when
        /// no row matches or any step throws.
        /// </summary>
        public ArrayList GetNewsByID(string id)
        {
            try
            {
                OpenConnection();
                ArrayList newsDetails = new ArrayList();
                SqlCommand cmd = new SqlCommand("select newsTitle,news from news where news_ID=@id", connection);
                cmd.Parameters.AddWithValue("@id", id ?? "");
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    newsDetails.Add(reader[0].ToString());
                    newsDetails.Add(reader[1].ToString());
                }
                CloseConnection();
                return newsDetails;
            }
            catch
            {
                return new ArrayList();
            }
        }

        /// <summary>
        /// Returns broker IDs as strings for brokers tied to the customer: leader of the customer's
        /// branch, a direct Broker_Customer link, a Broker_Branches entry for the customer's
        /// branch, or IsEntrerpriseAdmin set to 1. DISTINCT collapses the repeats the joins
        /// produce, so each broker ID appears once.
        /// </summary>
        public ArrayList GetCustomerBrokers(string customerIDMarket)
        {
            OpenConnection();
            string command = "SELECT " +
"DISTINCT Broker_Users.Broker_ID " +
"FROM " +
"Broker_Users " +
"LEFT JOIN Branches ON Broker_Users.Broker_ID = Branches.BranchLeaderID " +
"LEFT JOIN Customers ON Branches.BranchID = Customers.BranchID " +
"LEFT JOIN Broker_Branches ON Broker_Users.Broker_ID = Broker_Branches.Broker_ID AND Broker_Users.Broker_ID = Broker_Branches.Broker_ID AND " +
"Broker_Users.Broker_ID = Broker_Branches.Broker_ID AND Branches.BranchID = Broker_Branches.Branch_ID AND " +
"Branches.BranchID = Broker_Branches.Branch_ID " +
"LEFT JOIN Broker_Customer ON Broker_Users.Broker_ID = Broker_Customer.Broker_ID " +
"where Customers.Customer_ID_Market = @customerIDMarket or " +
"Broker_Customer.Customer_ID_Market = @customerIDMarket " +
"or (Branches.BranchID = Customers.BranchID and Broker_Branches.Branch_ID = Branches.BranchID) " +
"or Broker_Users.Broker_ID in " +
"( " +
"\tselect Broker_ID from Broker_Customer where Customer_ID_Market = @customerIDMarket " +
") " +
"or Broker_Users.Broker_ID in  " +
"( " +
"\tselect Broker_ID from Broker_Branches where Branch_ID in " +
"\t( " +
"\t\tselect BranchID from customers where Customer_ID_Market = @customerIDMarket " +
"\t) " +
") " +
"or Broker_Users.IsEntrerpriseAdmin = 1";
            SqlCommand cmd = new SqlCommand(command, connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");

            SqlDataReader reader = cmd.ExecuteReader();
            ArrayList brokersIds = new ArrayList();

            while (reader.Read())
            {
                brokersIds.Add(reader["Broker_ID"].ToString());
            }
            CloseConnection();
            return brokersIds;
        }

        /// <summary>
        /// scrollDelay is an int, so its text is spliced straight into the statement: 30 gives
        /// Rotator_ScrollDelay=30. Only the customer ID goes in as a parameter.
        /// </summary>
        public void SetMarqueScrollDelay(int scrollDelay, string customerIDMarket)
        {
            OpenConnection();
            SqlCommand cmd = new SqlCommand("update customers set Rotator_ScrollDelay=" + scrollDelay.ToString() + " where customer_ID_Market=@customerIDMarket", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            cmd.ExecuteNonQuery();
            CloseConnection();
        }

        /// <summary>
        /// Returns Local_Machine_IP from the first Application_Settings row, or an empty string
        /// when the table is empty or the value is NULL.
        /// </summary>
        public string GetLocalConnectionIP()
        {
            OpenConnection();
            string ip = "";
            SqlCommand cmd = new SqlCommand("select Local_Machine_IP from Application_Settings", connection);
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                ip = reader[0].ToString();
            }
            CloseConnection();
            return ip;
        }

        /// <summary>
        /// Same as GetLocalConnectionIP but reads Remote_Machine_IP.
        /// </summary>
        public string GetConnectionIP()
        {
            OpenConnection();
            string ip = "";
            SqlCommand cmd = new SqlCommand("select Remote_Machine_IP from Application_Settings", connection);
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                ip = reader[0].ToString();
            }
            CloseConnection();
            return ip;
        }

        /// <summary>
        /// Broker counterpart of SetMarqueScrollDelay, updating Broker_Users by Broker_ID with the
        /// same spliced integer.
        /// </summary>
        public void SetMarqueScrollDelayBroker(int scrollDelay, string brokerId)
        {
            OpenConnection();
            SqlCommand cmd = new SqlCommand("update Broker_Users set Rotator_ScrollDelay=" + scrollDelay.ToString() + " where Broker_ID=@brokerId", connection);
            cmd.Parameters.AddWithValue("@brokerId", brokerId ?? "");
            cmd.ExecuteNonQuery();
            CloseConnection();
        }

        /// <summary>
        /// Returns 50 when no customer matches. The value is parsed from its text, so a NULL column
        /// becomes an empty string and int.Parse throws FormatException.
        /// </summary>
        public int GetMarqueScrollDelay(string customerIDMarket)
        {
            OpenConnection();
            SqlCommand cmd = new SqlCommand("select Rotator_ScrollDelay from customers where customer_ID_Market=@customerIDMarket", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            int ret = 50;
            if (reader.Read())
            {
                ret = int.Parse(reader[0].ToString());
            }
            CloseConnection();
            return ret;
        }

        /// <summary>
        /// Also defaults to 50, but casts the column directly, so it must hold a non-null int.
        /// </summary>
        public int GetMarqueScrollDelayBroker(string brokerID)
        {
            OpenConnection();
            SqlCommand cmd = new SqlCommand("select Rotator_ScrollDelay from Broker_Users where Broker_ID=@brokerID", connection);
            cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            int ret = 50;
            if (reader.Read())
            {
                ret = (int)reader[0];
            }
            CloseConnection();
            return ret;
        }

        /// <summary>
        /// Copies the first 30 columns, indexes 0 to 29, of the first Application_Settings row as
        /// strings in table column order, so callers index the list by column position. The table
        /// needs at least 30 columns or reader[i] throws; an empty table gives an empty list.
        /// </summary>
        public ArrayList GetApplicationSettings()
        {
            OpenConnection();
            ArrayList values = new ArrayList();
            SqlCommand cmd = new SqlCommand("select * from Application_Settings", connection);
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                for (int i = 0; i <= 29; i++)
                {
                    values.Add(reader[i].ToString());
                }
            }
            reader.Close();
            CloseConnection();
            return values;
        }

        /// <summary>
        /// Returns one Languages object per row, with Language_Preference as languageID and
        /// Language_Name as languageName.
        /// </summary>
        public ArrayList GetLanguages()
        {
            OpenConnection();
            ArrayList languages = new ArrayList();

            Languages l = new Languages();
            SqlCommand cmd = new SqlCommand("Select Language_Preference,Language_Name from Languages", connection);
            SqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                l = new Languages();
                l.languageID = reader["Language_Preference"].ToString();
                l.languageName = reader["Language_Name"].ToString();
                languages.Add(l);
            }
            reader.Close();
            CloseConnection();
            return languages;
        }

        /// <summary>
        /// Stores the language preference for one customer; both values go in as parameters, with
        /// null sent as an empty string.
        /// </summary>
        public void SetLanguage(string customerMarketID, string languagePreference)
        {
            OpenConnection();
            SqlCommand cmd = new SqlCommand("Update Customers set Language_Preference=@languagePreference where Customer_ID_Market=@customerMarketID", connection);
            cmd.Parameters.AddWithValue("@languagePreference", languagePreference ?? "");
            cmd.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
            cmd.ExecuteNonQuery();
        }

        public void ChangeBrokerTheme(string brokerID)
        {
            OpenConnection();
            CloseConnection();
        }

        /// <summary>
        /// Returns 1 when the stored password equals the argument exactly, with ordinal
        /// case-sensitive comparison, 2 when the customer exists but it differs, and 3 when no
        /// customer matches. A NULL stored password reads as an empty string, so only an empty
        /// argument matches it.
        /// </summary>
        public int CheckCustomerLogIn(string customerMarketID, string password)
        {
            OpenConnection();

            SqlCommand cmd = new SqlCommand("select Password from Customers where Customer_ID_Market=@customerMarketID", connection);
            cmd.Parameters.AddWithValue("@customerMarketID", customerMarketID ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            int ret = 0;
            if (reader.Read())
            {
                if (reader[0].ToString() == password)
                {
                    ret = 1;
                }
                else
                {
                    ret = 2;
                }
            }
            else
            {
                ret = 3;
            }
            CloseConnection();
            return ret;
        }

        /// <summary>
        /// Valid only when one query finds a row matching ID, login and password together, so the
        /// comparison follows the database collation rather than C# string equality. CUSTOMER
        /// checks Customers; every other user type checks Broker_Users.
        /// </summary>
        public LoginValidationResult CheckLogIn(string userID, string userLogin, string password, LoggedinUserType userType)
        {
            LoginValidationResult lvr = LoginValidationResult.Invalid;
            OpenConnection();
            if (userType == LoggedinUserType.CUSTOMER)
            {
                SqlCommand cmd = new SqlCommand("select Password, Customer_Login from Customers where Customer_ID_Market=@userID and Password = @password and Customer_Login = @userLogin", connection);
                cmd.Parameters.AddWithValue("@userID", userID ?? "");
                cmd.Parameters.AddWithValue("@password", password ?? "");
                cmd.Parameters.AddWithValue("@userLogin", userLogin ?? "");
                SqlDataReader rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    lvr = LoginValidationResult.Valid;
                }
                else
                {
                    lvr = LoginValidationResult.Invalid;
                }
                rd.Close();
            }
            else // broker
            {
                SqlCommand cmd = new SqlCommand("select Password, broker_Login_ID from Broker_Users where Broker_ID=@userID and Password = @password and broker_Login_ID = @userLogin", connection);
                cmd.Parameters.AddWithValue("@userID", userID ?? "");
                cmd.Parameters.AddWithValue("@password", password ?? "");
                cmd.Parameters.AddWithValue("@userLogin", userLogin ?? "");
                SqlDataReader rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    lvr = LoginValidationResult.Valid;
                }
                else
                {
                    lvr = LoginValidationResult.Invalid;
                }
                rd.Close();
            }// close if else
            CloseConnection();
            return lvr;
        }

        /// <summary>
        /// Builds a key of numberOfCharachters characters from CryptoRandom, picking for each slot
        /// a class of character and then a code point in that class. The count must be at least 1:
        /// 0 makes Next(0, -1) throw ArgumentOutOfRangeException, while 1 gives start 0.
        /// </summary>
        public string GenerateRandomKey(int numberOfCharachters, bool withSymbols)
        {
            Random r = new CryptoRandom();
            char[] charachters = new char[numberOfCharachters];
            string stringy = "";

            // start is 0 to n - 2 and is then advanced by one, so the seeded slot is 1 to n - 1,
            // or 0 when n is 1 because (0 + 1) % 1 is 0.
            int start = r.Next(0, numberOfCharachters - 1);

            int randNumber = 0;

            start = (start + 1) % numberOfCharachters;
            // Next(97, 122) returns 97 to 121, a lowercase letter.
            randNumber = r.Next(97, 122);
            charachters[start] = (char)randNumber;

            int minNumber = 0;
            int maxNumber;
            // The class draw below is Next(0, maxNumber), so 8 allows 0 to 7 and includes the
            // symbol class 7, while 7 allows only 0 to 6.
            if (withSymbols == true)
            {
                maxNumber = 8;
            }
            else
            {
                maxNumber = 7;
            }

            // Walks every index once, starting after the seeded slot and wrapping with the
            // modulus, so the last pass lands on the seeded slot again. Classes 0 and 3 give
            // lowercase, 1, 4 and 6 uppercase, 2 and 5 digits, so without symbols uppercase has
            // three chances in seven.
            for (int i = 0; i < numberOfCharachters; i++)
            {
                start = (start + 1) % numberOfCharachters;
                int x = r.Next(minNumber, maxNumber);
                if (x == 0)
                {
                    randNumber = r.Next(97, 122); charachters[start] = (char)randNumber;
                }
                else if (x == 1)
                {
                    // Next(65, 90) yields 65 to 89; the digit draws Next(48, 57) yield 48 to 56.
                    randNumber = r.Next(65, 90);
                    charachters[start] = (char)(randNumber);
                }
                else if (x == 2)
                {
                    randNumber = r.Next(48, 57);
                    charachters[start] = (char)randNumber;
                }
                else if (x == 3)
                {
                    randNumber = r.Next(97, 122);
                    charachters[start] = (char)(randNumber);
                }
                else if (x == 4)
                {
                    randNumber = r.Next(65, 90);
                    charachters[start] = (char)randNumber;
                }
                else if (x == 5)
                {
                    randNumber = r.Next(48, 57);
                    charachters[start] = (char)randNumber;
                }
                else if (x == 6)
                {
                    randNumber = r.Next(65, 90);
                    charachters[start] = (char)randNumber;
                }
                else if (x == 7)
                {
                    // Next(0, 3) gives 0, 1 or 2: 0 picks a code point from 33 to 46, 2 one from
                    // 58 to 63, and 1 falls to the last branch, 123 to 125.
                    randNumber = r.Next(0, 3);
                    if (randNumber == 0)
                    {
                        randNumber = r.Next(33, 47);
                    }
                    else if (randNumber == 2)
                    {
                        randNumber = r.Next(58, 64);
                    }
                    else if (randNumber == 3)
                    {
                        randNumber = r.Next(91, 96);
                    }
                    else
                    {
                        randNumber = r.Next(123, 126);
                    }

                    charachters[start] = (char)(randNumber);
                }
                else
                {
                    randNumber = r.Next(48, 57); charachters[start] = (char)(randNumber);
                }
            }


            // Concatenates the array in index order, not in the order the slots were filled.
            for (int i = 0; i < numberOfCharachters; i++)
            {
                stringy = stringy + charachters[i].ToString();

            }
            return stringy;
        }

        /// <summary>
        /// Maps Web_Or_Windows: 1 to WEB, 2 to WINDOWS, and 3, any other value or no matching
        /// customer to BOTH.
        /// </summary>
        public WebOrWin GetCustomerWebOrWin(string customerIDMarket)
        {
            WebOrWin whatTheSupposedToSee = WebOrWin.BOTH;
            // A failure inside OpenConnection happens before the try and propagates unchanged.
            OpenConnection();
            try
            {
                SqlCommand cmd = new SqlCommand("select Web_Or_Windows from Customers where Customer_ID_Market = @customerIDMarket", connection);
                cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
                SqlDataReader reader = cmd.ExecuteReader();
                string result = "";
                if (reader.Read())
                {
                    result = (reader["Web_Or_Windows"].ToString());
                }
                if (result == "1")
                {
                    whatTheSupposedToSee = WebOrWin.WEB;
                }
                else if (result == "2")
                {
                    whatTheSupposedToSee = WebOrWin.WINDOWS;
                }
                else if (result == "3")
                {
                    whatTheSupposedToSee = WebOrWin.BOTH;
                }
                else
                {
                    whatTheSupposedToSee = WebOrWin.BOTH;
                }
            }
            catch (Exception e)
            {
                // Closes the connection and rethrows as a plain Exception whose message is the
                // full text of the original, including its type and stack trace; the original type
                // is not kept, so callers can only catch Exception.
                CloseConnection();
                throw new Exception(e.ToString());
            }
            CloseConnection();
            return whatTheSupposedToSee;
        }

        /// <summary>
        /// With dontGetBaseCurruncy set, reads every currency whose Position is not '1' into
        /// Currencies objects; otherwise defers to the parameterless GetCurrencies overload.
        /// </summary>
        public ArrayList GetCurrencies(bool dontGetBaseCurruncy)
        {
            ArrayList currenciesList = new ArrayList();

            if (dontGetBaseCurruncy)
            {
                OpenConnection();
                SqlCommand cmd = new SqlCommand("Select * from Currencies where Position <> '1'", connection);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Currencies c = new Currencies();
                    c.CurrencyID = reader["Currency_ID"].ToString();
                    c.Position = reader["Position"].ToString();
                    c.ArabicName = reader["Arabic_Name"].ToString();
                    c.EnglishName = reader["English_Name"].ToString();
                    c.DivisionArabicName = reader["Division_Arabic_Name"].ToString();
                    c.DivisionEnglishName = reader["Divison_English_Name"].ToString();
                    // Decimals_Number is parsed from its text, so a NULL there throws
                    // FormatException.
                    c.DecimalsNumber = int.Parse(reader["Decimals_Number"].ToString());
                    currenciesList.Add(c);
                }
                reader.Close();
                CloseConnection();
            }
            else
            {
                currenciesList = GetCurrencies();
            }
            return currenciesList;
        }

        /// <summary>
        /// Returns one contact entry per customerInfo row. The left joins leave the branch fields
        /// as empty strings when the customer or branch row is missing, and customerID is copied
        /// from the argument rather than read. Any failure closes the connection and is rethrown.
        /// </summary>
        public ArrayList GetCustomerContactInformation(string customerIDMarket)
        {
            try
            {
                OpenConnection();
                SqlCommand cmd = new SqlCommand("Select customerInfo.[type], customerInfo.[value],Branches.BranchName,Branches.BranchID,Branches.BranchAName " +
                            "from " +
                            "customerInfo " +
                            "left Join Customers On Customers.customer_ID_Market = customerInfo.Customer_ID_Market " +
                                "Left Join Branches On Branches.BranchID = Customers.BranchID " +
                            "where customerInfo.customer_ID_market = @customerIDMarket", connection);
                cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
                SqlDataReader reader = cmd.ExecuteReader();
                ArrayList contactsInformation = new ArrayList();



                while (reader.Read())
                {
                    Struct_CustomerContactInfo ci = new Struct_CustomerContactInfo();
                    ci.cType = reader[0].ToString();
                    ci.cValue = reader[1].ToString();
                    ci.customerID = customerIDMarket;
                    // Column indexes follow the select list: 2 is BranchName, 3 BranchID, 4
                    // BranchAName.
                    ci.branchID = reader[3].ToString();
                    ci.branchName_En = reader[2].ToString();
                    ci.branchName_Ar = reader[4].ToString();
                    contactsInformation.Add(ci);
                }
                reader.Close();
                CloseConnection();
                return contactsInformation;
            }
            catch (Exception er)
            {
                CloseConnection();
                throw er;
            }
        }

        /// <summary>
        /// Returns SQL text without running it, ending after the join so callers can append their
        /// own WHERE or ORDER BY. Expired is '1' while now is on or before News_Date plus
        /// Expiry_Date days, with the NewsExpiary setting used when Expiry_Date is NULL; a row
        /// dated day D with Expiry_Date 3 shows '1' until D plus 3 days.
        /// </summary>
        public string GetNews_BrokerGenericSelect()
        {
            StringBuilder strB = new StringBuilder();

            strB.Append("Select \r\n");
            strB.Append("News.News, News.News_ID , News.ByBroker , News.News_Date, News.NewsTitle, BrokerNews.IsRead, \r\n");
            // The scalar subquery raises an error if Application_settings holds more than one row.
            strB.Append("case when ((GetDate() <=  News.News_Date + COALESCE(News.Expiry_Date,(Select NewsExpiary from Application_settings))))\r\n");
            // The Expiry_Date = 0 test is reached only when the first test fails, so a zero expiry
            // whose day has passed shows '0', and any other passed expiry shows '2'.
            strB.Append("Then '1' Else case when News.Expiry_Date = 0 then '0' Else '2'\tend end as [Expired],\r\n");
            strB.Append("Is_Rotator \r\n");
            strB.Append("from \r\n");
            strB.Append("News \r\n");
            strB.Append("Left Join BrokerNews On BrokerNews.News_ID = News.News_ID \r\n");

            return strB.ToString();
        }

        /// <summary>
        /// Returns an empty string, since nothing is appended to the builder.
        /// </summary>
        public string GetNews_CustomerGenericSelect()
        {
            StringBuilder strB = new StringBuilder();
            return strB.ToString();
        }

        /// <summary>
        /// Returns a Notification element with the customer's unread notifications followed by a
        /// CustNews element with news not yet recorded in CustNews for that customer; the two sit
        /// side by side with no enclosing root. As side effects, all the customer's notifications
        /// are marked read and one CustNews row is added per listed news item.
        /// </summary>
        public string GetNewsAsXML(string customerIDMarket)
        {
            OpenConnection();
            SqlCommand cmd;
            SqlDataReader reader;
            StringBuilder sb = new StringBuilder();

            cmd = new SqlCommand("select Notification from Notifications where Customer_ID_Market=@customerIDMarket and IsRead='False'", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            reader = cmd.ExecuteReader();

            sb.Append("<Notification>");
            while (reader.Read())
            {
                sb.Append("<row ");
                // SecurityElement.Escape replaces <, >, &, ' and " with entities, which keeps the
                // single-quoted attribute well formed. GetString throws if Notification is NULL.
                sb.Append("notification='" + System.Security.SecurityElement.Escape(reader.GetString(0)) + "' ");
                sb.Append("></row>");
            }
            // Without multiple active result sets a connection cannot run a command while a reader
            // is open, so this close has to come before the update.
            reader.Close();

            sb.Append("</Notification>");

            // mark the notifications as read
            cmd = new SqlCommand("update Notifications set IsRead='True' where Customer_ID_Market=@customerIDMarket", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            cmd.ExecuteNonQuery();

            sb.Append("<CustNews>");

            // Selects news whose News_ID has no CustNews row for this customer, which is how items
            // delivered earlier are skipped.
            cmd = new SqlCommand("select News,News_ID from News where News_ID not in( select News_ID from CustNews where Customer_ID_Market=@customerIDMarket)", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            reader = cmd.ExecuteReader();

            ArrayList CustNewsArray = new ArrayList();

            while (reader.Read())
            {
                string newss = reader[1].ToString();
                // Each entry is news text, a pipe and the ID; LastIndexOf('|') recovers the ID
                // even when the text itself contains pipes, as in 'a|b|17' giving 17.
                CustNewsArray.Add(reader.GetString(0) + "|" + newss);
                sb.Append("<row ");
                sb.Append("news='" + System.Security.SecurityElement.Escape(reader.GetString(0)) + "' ");
                sb.Append("></row>");
            }

            sb.Append("</CustNews>");
            reader.Close();

            // For each listed item, reads the current maximum customer_News_ID and inserts the
            // next one. On an empty table MAX returns NULL, the cast throws and is swallowed, and
            // the first row gets ID 2; a maximum of 41 gives 42. The insert names no columns, so
            // its four values follow CustNews column order: ID, customer, news ID and 'False'.
            foreach (string myString in CustNewsArray)
            {
                int custNewsID = 1;
                cmd = new SqlCommand("select max(customer_News_ID) from CustNews", connection);
                SqlDataReader reader2 = cmd.ExecuteReader();
                if (reader2.Read())
                {
                    try
                    {
                        custNewsID = (int)reader2[0];
                    }
                    catch { }
                }
                reader2.Close();
                int myNewsID = int.Parse(myString.Substring(myString.LastIndexOf('|') + 1));
                cmd = new SqlCommand("insert into CustNews values(" + (custNewsID + 1).ToString() + ",@customerIDMarket," + myNewsID.ToString() + ",'False')", connection);
                cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
                cmd.ExecuteNonQuery();


            }
            CloseConnection();
            return sb.ToString();
        }

        /// <summary>
        /// Same delivery as GetNewsAsXML limited to news dated within the last five days and
        /// without the Notification part: returns only the CustNews element and records each listed
        /// item in CustNews.
        /// </summary>
        public string GetOnlyNewsAsXML(string customerIDMarket)
        {
            OpenConnection();
            SqlCommand cmd;
            SqlDataReader reader;
            StringBuilder sb = new StringBuilder();

            //Show 5 days
            DateTime CurrentDate = DateTime.Now;
            // The window runs from midnight five days back to 23:59:59 today, written as M/D/YYYY
            // text that the server has to read month first. AddDays handles month and year
            // boundaries, so on day 3 of a month the start falls in the previous month.
            DateTime NewDate = CurrentDate.AddDays(-5);
            string StartDate = NewDate.Month.ToString() + "/" + NewDate.Day.ToString() + "/" + NewDate.Year.ToString() + " " + "00:00:00";
            string EndDate = CurrentDate.Month.ToString() + "/" + CurrentDate.Day.ToString() + "/" + CurrentDate.Year.ToString() + " " + "23:59:59";
            //Show 5 days
            sb.Append("<CustNews>");
            cmd = new SqlCommand("select News,News_ID, News_Date from News where News_ID not in( select News_ID from CustNews where Customer_ID_Market=@customerIDMarket) and News_Date>='" + StartDate + "' and News_Date<='" + EndDate + "'", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            reader = cmd.ExecuteReader();

            ArrayList CustNewsArray = new ArrayList();

            while (reader.Read())
            {
                string newss = reader[1].ToString();
                CustNewsArray.Add(reader.GetString(0) + "|" + newss);
                sb.Append("<row ");
                sb.Append("news='" + System.Security.SecurityElement.Escape(reader.GetString(0)) + "' ");
                sb.Append("></row>");
            }

            sb.Append("</CustNews>");
            reader.Close();

            foreach (string myString in CustNewsArray)
            {
                int custNewsID = 1;
                cmd = new SqlCommand("select max(customer_News_ID) from CustNews", connection);
                SqlDataReader reader2 = cmd.ExecuteReader();
                if (reader2.Read())
                {
                    try
                    {
                        custNewsID = (int)reader2[0];
                    }
                    catch { }
                }
                reader2.Close();
                int myNewsID = int.Parse(myString.Substring(myString.LastIndexOf('|') + 1));
                cmd = new SqlCommand("insert into CustNews values(" + (custNewsID + 1).ToString() + ",@customerIDMarket," + myNewsID.ToString() + ",'False')", connection);
                cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
                cmd.ExecuteNonQuery();


            }
            CloseConnection();
            return sb.ToString();
        }

        /// <summary>
        /// Reads the State of the first MARKET_STATE_CHANGE_MESSAGE row from ETM2 and returns false
        /// only for the exact text PreClosed; an empty table or any other state returns true. The
        /// connection is opened and closed here directly, with the same state checks
        /// OpenConnectionETM2 and CloseConnection use.
        /// </summary>
        public bool isTradingAllowed()
        {
            string stateString = "";
            if (connectionETM2_1.State == ConnectionState.Closed)
            {
                connectionETM2_1.Open();
            }
            SqlCommand cmd = new SqlCommand("select State from MARKET_STATE_CHANGE_MESSAGE", connectionETM2_1);
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                stateString = reader[0].ToString();
            }
            reader.Close();
            if (connectionETM2_1.State == ConnectionState.Open)
            {
                connectionETM2_1.Close();
            }
            if (stateString == "PreClosed")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Like GetOnlyNewsAsXML but returns NewsStruct items holding the text, ByBroker and a
        /// rebuilt date, and records the listed items in CustNews the same way.
        /// </summary>
        public ArrayList GetOnlyNewsAsArrayList_Customer(string customerIDMarket)
        {
            OpenConnection();
            SqlCommand cmd;
            SqlDataReader reader;

            //Show 5 days
            DateTime CurrentDate = DateTime.Now;
            DateTime NewDate = CurrentDate.AddDays(-5);
            string StartDate = NewDate.Month.ToString() + "/" + NewDate.Day.ToString() + "/" + NewDate.Year.ToString() + " " + "00:00:00";
            string EndDate = CurrentDate.Month.ToString() + "/" + CurrentDate.Day.ToString() + "/" + CurrentDate.Year.ToString() + " " + "23:59:59";
            //Show 5 days

            cmd = new SqlCommand("select News,ByBroker, News_ID, News_Date from News where News_ID not in( select News_ID from CustNews where Customer_ID_Market=@customerIDMarket) and News_Date>='" + StartDate + "' and News_Date<='" + EndDate + "'", connection);
            cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
            reader = cmd.ExecuteReader();

            NewsStruct news;
            ArrayList CustNewsArray = new ArrayList();
            ArrayList myNewsArray = new ArrayList();


            while (reader.Read())
            {
                string newss = reader["News_ID"].ToString();
                CustNewsArray.Add(reader.GetString(0) + "|" + newss);
                news = new NewsStruct();
                news.news = reader["News"].ToString();
                // ByBroker is parsed from its text True or False outside the try, so a NULL there
                // throws FormatException out of the method.
                news.byBroker = bool.Parse(reader["ByBroker"].ToString());
                try
                {
                    // News_Date is turned into text with the current culture and re-parsed
                    // assuming M/D/YYYY followed by a 24-hour or AM/PM time. For 'M/D/YYYY 1:05:09
                    // PM' the part after the second slash splits into YYYY, 1:05:09 and PM, giving
                    // 13:05:09; 12 PM stays 12 and 12 AM becomes 0 through the modulus. Any other
                    // layout that throws falls back to the current time.
                    string d = reader["News_Date"].ToString();
                    string[] splittedDateTime = d.Split('/')[2].Split(' ');
                    TimeSpan ts;
                    if (splittedDateTime.Length == 2)//0:00:00
                    {
                        ts = new TimeSpan(int.Parse(splittedDateTime[1].Split(':')[0]),
                        int.Parse(splittedDateTime[1].Split(':')[1]), int.Parse(splittedDateTime[1].Split(':')[2]));
                    }
                    else if (splittedDateTime.Length == 3)//12:00:00 AM| 12:00:00 PM
                    {
                        if (splittedDateTime[2] == "PM")
                        {
                            if (int.Parse(splittedDateTime[1].Split(':')[0]) == 12)
                            {
                                ts = new TimeSpan(12, int.Parse(splittedDateTime[1].Split(':')[1]),
                        int.Parse(splittedDateTime[1].Split(':')[2]));
                            }
                            else
                            {
                                ts = new TimeSpan(int.Parse(splittedDateTime[1].Split(':')[0]) + 12, int.Parse(splittedDateTime[1].Split(':')[1]),
                        int.Parse(splittedDateTime[1].Split(':')[2]));
                            }

                        }
                        else//am
                        {
                            ts = new TimeSpan(int.Parse(splittedDateTime[1].Split(':')[0]) % 12,
                        int.Parse(splittedDateTime[1].Split(':')[1]), int.Parse(splittedDateTime[1].Split(':')[2]));

                        }
                    }
                    else
                    {
                        ts = new TimeSpan(0, 0, 0);
                    }
                    // Year, month and day come from the slash-separated parts; the result is
                    // stored as text in the current culture's format.
                    news.Date = new DateTime(int.Parse(d.Split('/')[2].Split(' ')[0]), int.Parse(d.Split('/')[0]),
                        int.Parse(d.Split('/')[1]), ts.Hours, ts.Minutes, ts.Seconds).ToString();
                }
                catch
                {
                    news.Date = DateTime.Now.ToString();
                }

                myNewsArray.Add(news);
            }
            reader.Close();

            // Records each listed item with the max-plus-one ID scheme used by GetNewsAsXML, so an
            // empty CustNews table again starts at 2.
            foreach (string myString in CustNewsArray)
            {
                int custNewsID = 1;
                cmd = new SqlCommand("select max(customer_News_ID) from CustNews", connection);
                SqlDataReader reader2 = cmd.ExecuteReader();
                if (reader2.Read())
                {
                    try
                    {
                        custNewsID = (int)reader2[0];
                    }
                    catch { }
                }
                reader2.Close();
                int myNewsID = int.Parse(myString.Substring(myString.LastIndexOf('|') + 1));
                cmd = new SqlCommand("insert into CustNews values(" + (custNewsID + 1).ToString() + ",@customerIDMarket," + myNewsID.ToString() + ",'False')", connection);
                cmd.Parameters.AddWithValue("@customerIDMarket", customerIDMarket ?? "");
                cmd.ExecuteNonQuery();


            }
            CloseConnection();
            return myNewsArray;
        }

        /// <summary>
        /// Broker version of GetOnlyNewsAsArrayList_Customer: filters against BrokerNews for this
        /// Broker_ID, with the same five-day window and date rebuilding, and records listed items
        /// there.
        /// </summary>
        public ArrayList GetOnlyNewsAsArrayList_Broker(string brokerID)
        {
            OpenConnection();
            SqlCommand cmd;
            SqlDataReader reader;

            //Show 5 days
            DateTime CurrentDate = DateTime.Now;
            DateTime NewDate = CurrentDate.AddDays(-5);
            string StartDate = NewDate.Month.ToString() + @"/" + NewDate.Day.ToString() + @"/" + NewDate.Year.ToString() + @" " + @"00:00:00";
            string EndDate = CurrentDate.Month.ToString() + @"/" + CurrentDate.Day.ToString() + @"/" + CurrentDate.Year.ToString() + @" " + @"23:59:59";
            //Show 5 days

            cmd = new SqlCommand("select News_ID, News, ByBroker, News_Date from News where News_ID not in( select News_ID from BrokerNews where Broker_ID =@brokerID) and News_Date>='" + StartDate + "' and News_Date<='" + EndDate + "'", connection);
            cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
            reader = cmd.ExecuteReader();

            NewsStruct news;
            ArrayList BrokerNewsArray = new ArrayList();
            ArrayList myNewsArray = new ArrayList();

            while (reader.Read())
            {
                string newss = reader[@"News_ID"].ToString();


                // News is column 1 here because this select lists News_ID first.
                BrokerNewsArray.Add(reader.GetString(1) + @"|" + newss);
                news = new NewsStruct();
                news.news = reader[@"News"].ToString();
                news.byBroker = bool.Parse(reader[@"ByBroker"].ToString());
                try
                {
                    string d = reader[@"News_Date"].ToString();
                    string[] splittedDateTime = d.Split('/')[2].Split(' ');
                    TimeSpan ts;
                    if (splittedDateTime.Length == 2)//0:00:00
                    {
                        ts = new TimeSpan(int.Parse(splittedDateTime[1].Split(':')[0]),
                        int.Parse(splittedDateTime[1].Split(':')[1]), int.Parse(splittedDateTime[1].Split(':')[2]));
                    }
                    else if (splittedDateTime.Length == 3)//12:00:00 AM| 12:00:00 PM
                    {
                        if (splittedDateTime[2] == "PM")
                        {
                            if (int.Parse(splittedDateTime[1].Split(':')[0]) == 12)
                            {
                                ts = new TimeSpan(12, int.Parse(splittedDateTime[1].Split(':')[1]),
                        int.Parse(splittedDateTime[1].Split(':')[2]));
                            }
                            else
                            {
                                ts = new TimeSpan(int.Parse(splittedDateTime[1].Split(':')[0]) + 12, int.Parse(splittedDateTime[1].Split(':')[1]),
                        int.Parse(splittedDateTime[1].Split(':')[2]));
                            }

                        }
                        else//am
                        {
                            ts = new TimeSpan(int.Parse(splittedDateTime[1].Split(':')[0]) % 12,
                        int.Parse(splittedDateTime[1].Split(':')[1]), int.Parse(splittedDateTime[1].Split(':')[2]));

                        }
                    }
                    else
                    {
                        ts = new TimeSpan(0, 0, 0);
                    }
                    news.Date = new DateTime(int.Parse(d.Split('/')[2].Split(' ')[0]), int.Parse(d.Split('/')[0]),
                        int.Parse(d.Split('/')[1]), ts.Hours, ts.Minutes, ts.Seconds).ToString();
                }
                catch
                {
                    news.Date = DateTime.Now.ToString();
                }

                myNewsArray.Add(news);
            }
            reader.Close();

            // BrokerNews IDs follow the same max-plus-one rule, so an empty table starts at 2, and
            // the insert values follow BrokerNews column order: ID, broker, news ID and 'False'.
            foreach (string myString in BrokerNewsArray)
            {
                int BrokerNewsID = 1;
                cmd = new SqlCommand("select max(Broker_News_ID) from BrokerNews", connection);
                SqlDataReader reader2 = cmd.ExecuteReader();
                if (reader2.Read())
                {
                    try
                    {
                        BrokerNewsID = (int)reader2[0];
                    }
                    catch { }
                }
                reader2.Close();
                int myNewsID = int.Parse(myString.Substring(myString.LastIndexOf('|') + 1));
                cmd = new SqlCommand("insert into BrokerNews values(" + (BrokerNewsID + 1).ToString() + ",@brokerID," + myNewsID.ToString() + ",'False')", connection);
                cmd.Parameters.AddWithValue("@brokerID", brokerID ?? "");
                cmd.ExecuteNonQuery();
            }
            CloseConnection();
            return myNewsArray;
        }

        /// <summary>
        /// Returns CompanyName from the first Info row, or an empty string when there is no row,
        /// the value is NULL or anything throws.
        /// </summary>
        public string GetCompanyName()
        {
            try
            {

                string companyName = "";
                OpenConnection();
                SqlCommand cmd = new SqlCommand(@"select CompanyName from Info", connection);
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    companyName = reader[0].ToString();
                }
                CloseConnection();
                return companyName;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Uses connection2 instead of the shared connection. Open is called unconditionally, so
        /// connection2 has to be closed on entry or Open throws and the catch returns an empty
        /// string; both paths close the reader, when one exists, and the connection.
        /// </summary>
        public string GetLoginPageTitle()
        {
            SqlDataReader reader=null;
            try
            {
                string companyName = "";
                connection2.Open();
                SqlCommand cmd = new SqlCommand(@"select LoginPageTitle from Info", connection2);
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    companyName = reader[0].ToString();
                }
                reader.Close();
                connection2.Close();
                return companyName;
            }
            catch (Exception)
            {
                if (reader != null)
                {
                    reader.Close();
                }
                connection2.Close();
                return "";
            }
        }
    }
}
