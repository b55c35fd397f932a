/*
 * Runs the database jobs of GenericCore, WindowsGenericServerDLL and ConnectionClass against the
 * seed data. Results are checked either through return values or by reading rows back with Query,
 * which opens its own SqlConnection from the connection string ConnectionDLL.Connection gives for
 * a database name and binds one parameter, @p. Each test builds fresh objects from ServerPath.
 * Tests that write rows add a Unique suffix so searches find only their own data, and the
 * constructor and Dispose clear ConnectionDLL's cached settings around every test.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using GenericCoreDLL;
using windowsGenericServerDLL;
using Xunit;

// ConnectionDLL keeps the settings text it first reads in a static field for the whole process,
// and other tests write settings of their own, so the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // The database jobs of GenericCoreDLL, windowsGenericServerDLL and ConnectionClassDLL, run on
    // the seed data through the SQL Server stand-in that stubs/SqlServer/ci.sh starts; its settings
    // files are in <temp>/SqlServer/Bin.
    public class SqlServerJobsTests : IDisposable
    {
        /// <summary>
        /// Every GenericCore, WindowsGenericServerDLL, ConnectionClass and Connection in these
        /// tests is built from this folder.
        /// </summary>
        static readonly string ServerPath = Path.Combine(Path.GetTempPath(), "SqlServer", "Bin");

        /// <summary>
        /// xUnit creates a new instance for each test, so clearing in both the constructor and
        /// Dispose brackets every test.
        /// </summary>
        public SqlServerJobsTests() { ForgetSettings(); }
        public void Dispose() { ForgetSettings(); }

        static void ForgetSettings()
        {
            // Overwrites the private static field that holds the settings text ConnectionDLL first
            // read, so text cached by another test does not carry into this one.
            typeof(ConnectionDLL.Connection).GetField("connectionStringOnFailer1", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
        }

        static GenericCore Core() { return new GenericCore(ServerPath); }

        /// <summary>
        /// The first 8 hex digits of a new Guid, used as a suffix so rows written by one run do not
        /// match rows left by earlier runs.
        /// </summary>
        static string Unique() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        [Fact]
        public void LoginIsCheckedRightAndWrong()
        {
            GenericCore core = Core();
            Assert.Equal(LoginValidationResult.Valid, core.CheckLogIn("C100", "c100", "secret1", LoggedinUserType.CUSTOMER));
            Assert.Equal(LoginValidationResult.Invalid, core.CheckLogIn("C100", "c100", "wrong", LoggedinUserType.CUSTOMER));
            Assert.Equal(LoginValidationResult.Valid, core.CheckLogIn("B1", "broker1", "secret2", LoggedinUserType.BROKER));
            // CheckCustomerLogIn returns numeric codes: 2 for a wrong password on a known customer
            // and 3 for an unknown ID.
            Assert.Equal(2, core.CheckCustomerLogIn("C100", "wrong"));
            Assert.Equal(3, core.CheckCustomerLogIn("NOBODY", "secret1"));
            // Unlocking one customer leaves another's lock.
            core.BlockCustomerAccount("C100");
            core.UnlockCustomer("NOBODY");
            Assert.NotEqual(0, Convert.ToInt32(Query("OMS", "select Login_Attempts from Customers where Customer_ID_Market = @p", "C100")));
            // Only unlocking C100 itself sets its Login_Attempts back to 0.
            core.UnlockCustomer("C100");
            Assert.Equal(0, Convert.ToInt32(Query("OMS", "select Login_Attempts from Customers where Customer_ID_Market = @p", "C100")));
        }

        [Fact]
        public void CustomerSettingIsChangedAndReadBack()
        {
            GenericCore core = Core();
            // Next(1000, 90000) gives 1000 to 89999, so the value read back must come from this
            // save and not from an earlier run.
            double maxShares = new Random().Next(1000, 90000);
            Struct_CustomerSettings settings = core.GetCustomerTradingSettings("C100");
            settings.maxShares = maxShares;
            // The whole struct read from the database is saved back with one field changed, so the
            // other fields round-trip as read.
            Assert.True(core.SetCustomerTradingSettings(settings));
            Assert.Equal(maxShares, core.GetCustomerTradingSettings("C100").maxShares);
            // The seed does not let C100 buy in debt, and reading then saving the settings keeps that.
            Assert.False(core.GetCustomerTradingSettings("C100").allowBuyInDebt);
            Assert.Equal("Ahmad Samir", core.GetCustomerName("C100", "English"));
            Assert.Equal("Sami Broker", core.GetBrokerName("B1"));
        }

        [Fact]
        public void BuyOrderIsAllowedOnlyWithinBothBrokerLimits()
        {
            // B1 takes up to 10000 shares and 35000 dinars an order.
            GenericCore core = Core();
            // 100 × 5 = 500 fits both limits; 12000 × 2 = 24000 breaks only the share limit; 5000
            // × 10 = 50000 breaks only the money limit; 20000 × 5 = 100000 breaks both and yields
            // NotAllowed rather than either single overflow.
            Assert.Equal(BrokerOrderLimitations.Allowed, core.Check_Buy_Order_Broker_Limitations("B1", "ARBK", 100, 5, "1"));
            Assert.Equal(BrokerOrderLimitations.SharesQuantityOverFlow, core.Check_Buy_Order_Broker_Limitations("B1", "ARBK", 12000, 2, "1"));
            Assert.Equal(BrokerOrderLimitations.PriceTotalOverFlow, core.Check_Buy_Order_Broker_Limitations("B1", "ARBK", 5000, 10, "1"));
            Assert.Equal(BrokerOrderLimitations.NotAllowed, core.Check_Buy_Order_Broker_Limitations("B1", "ARBK", 20000, 5, "1"));
        }

        [Fact]
        public void NewsIsAddedAndListed()
        {
            GenericCore core = Core();
            // The fresh key makes the ByText Contains search match only the news added here, so
            // Assert.Single holds.
            string key = Unique();
            core.AddNews("Shares of ARBK are suspended " + key, "Suspension", 3, 1, false);
            DataTable found = core.GetNews(key, NewsSearchType.ByText, SearchFilter.Contains, DateTime.Today, DateTime.Today, NewsSpecialFilter.All, NewsRotatorFilter.Both);
            Assert.Equal("Suspension", ((DataRow)Assert.Single(found.Rows))["Title"]);
            // Expired is a text column; just-added news reads "Not Yet".
            Assert.Equal("Not Yet", found.Rows[0]["Expired"]);
            // This overload takes no date range and filters to suspended, non-rotator news. The
            // new row is found by its second column ending with the key.
            DataTable suspended = core.GetNews(key, NewsSearchType.ByText, SearchFilter.Contains, NewsSpecialFilter.Suspended, NewsRotatorFilter.NonRotatorUse);
            Assert.Contains(suspended.Select(), r => r[1].ToString().EndsWith(key));
            // A new expiry date counts its days from the posting date: posted 10 days ago and
            // expiring 5 days ahead gives 15.
            string text = "Shares of ARBK are suspended " + key;
            Query("OMS", "update News set News_Date = GetDate() - 10 where News = @p", text);
            // The ID is looked up by the unique news text and passed to UpdateNews as a string.
            core.UpdateNews(Query("OMS", "select News_ID from News where News = @p", text).ToString(), text, "Suspension", DateTime.Today.AddDays(5), 2, false);
            Assert.Equal(15, Convert.ToInt32(Query("OMS", "select Expiry_Date from News where News = @p", text)));
        }

        [Fact]
        public void NewsDatesAreReadMonthFirstWithTheirTime()
        {
            GenericCore core = Core();
            string text = "Dividends of ARBK " + Unique();
            core.AddNews(text, "Dividends", 0, 2, true);
            // The posting time is forced to a fixed value with nonzero seconds, so both readers'
            // Date strings can be compared exactly.
            Query("OMS", "update News set News_Date = '2024-03-05 14:07:09' where News = @p", text);
            string id = Query("OMS", "select News_ID from News where News = @p", text).ToString();
            // The expected text is DateTime.ToString in the current culture, so each reader must
            // parse the stored date month first and keep its time of day.
            string posted = new DateTime(2024, 3, 5, 14, 7, 9).ToString();
            // Both lists are searched by ID, and Single fails if the item is missing or listed
            // twice.
            Assert.Equal(posted, core.GetRotatorNews().Cast<NewsStruct>().Single(n => n.NewsID == id).Date);
            Assert.Equal(posted, core.GetNewsAsArrayList_Customers("C100").Cast<NewsAndNotificationsStruct>().Single(n => n.newsID == id).Date);
        }

        [Fact]
        public void SettingsAreUpdated()
        {
            GenericCore core = Core();
            // Next(3, 9) gives 3 to 8, so the checks below show that this save took effect.
            int maxTries = new Random().Next(3, 9);
            // Saved on a machine whose culture writes a decimal comma.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE, 0.5 is written as "0,5". The value is read back below with the
            // invariant culture, so the save has to store it independently of the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                core.UpdateApplicationSettings("10:00", "14:00", 1, 100, "JOD", 0.5f, maxTries, 30, 5, false, "127.0.0.1", "127.0.0.1", "1", new TimeSpan(9, 30, 0), "Sun,Mon,Tue,Wed,Thu", false, true, 5, false, true, false, false, "90", true, 0, false, 30);
            }
            finally
            {
                // Restores the culture even if the update throws, so later tests on this thread do
                // not run under de-DE.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // The settings come back by position: index 5 is the value passed as 0.5f and index 6
            // is the maximum tries.
            ArrayList values = core.GetApplicationSettings();
            Assert.Equal(0.5, double.Parse(values[5].ToString(), CultureInfo.InvariantCulture));
            Assert.Equal(maxTries.ToString(), values[6]);
            // One attempt below the limit reads Active and reaching the limit reads Blocked, so
            // GetStatus compares against the maximum just saved.
            Assert.Equal("Active", core.GetStatus(maxTries - 1, "C100"));
            Assert.Equal("Blocked", core.GetStatus(maxTries, "C100"));
        }

        [Fact]
        public void LanguageAndThemeAreSet()
        {
            GenericCore core = Core();
            core.UpdateLanguagePreference("C100", "2");
            Assert.Equal("2", core.GetPreferenceLanguageId("C100"));
            Assert.True(core.UpdateTheme("C100", "Black"));
            // GetTheme is expected to return "2" after Black and "1" after Blue. The language
            // preference is set to the same value before each check.
            Assert.Equal("2", core.GetTheme("C100"));
            core.UpdateLanguagePreference("C100", "1");
            Assert.True(core.UpdateTheme("C100", "Blue"));
            Assert.Equal("1", core.GetTheme("C100"));
        }

        [Fact]
        public void CustomizationIsCreatedAndSetDefault()
        {
            GenericCore core = Core();
            // The unique names keep CreateCustomerCustomization from meeting names saved by an
            // earlier run.
            string first = "Banks " + Unique(), second = "All banks " + Unique();
            Assert.Equal(CustomizationRequest.DoneSuccessfully, core.CreateCustomerCustomization("C100", first, new[] { "ARBK" }, "1,2"));
            Assert.Equal(CustomizationRequest.DoneSuccessfully, core.CreateCustomerCustomization("C100", second, new[] { "ARBK", "JOKB" }, "1,2,3"));
            Assert.Equal(CustomizationRequest.DoneSuccessfully, core.CustomerCustomizationSetDefault("C100", first));
            foreach (Customization c in core.GetCustomerCustomization("C100"))
            {
                // Making one customization the default must clear the flag on every other
                // customization of C100, including those left by earlier runs.
                Assert.Equal(c.customizationName == first, c.isDefault);
                if (c.customizationName == second) Assert.Equal(2, c.customizationSymbols.Count);
            }
        }

        [Fact]
        public void CurrencyIsExchangedAtTheLatestRate()
        {
            GenericCore core = Core();
            Assert.Equal("JOD", core.baseCurrency);
            // The expected value divides the amount by 0.71: 100 / 0.71 ≈ 140.845070, compared to
            // 6 decimal places.
            Assert.Equal(100 / 0.71, core.CurrencyExchange("JOD", "USD", 100), 6);
        }

        [Fact]
        public void ReferenceDataIsListed()
        {
            GenericCore core = Core();
            Market market = (Market)Assert.Single(core.GetMarkets("ALL"));
            Assert.Equal("Amman Stock Exchange", market.MarketEName);
            // A float compared with a float literal, so the stored value must convert to exactly
            // 0.16f.
            Assert.Equal(0.16f, market.Vat);
            Assert.Equal(2, core.GetOrderPriceType("ALL").Count);
            Assert.True(core.GetShareIsMarginInvestment("ARBK"));
            // Trim strips padding around the stored state text before it is compared.
            Assert.Equal("Delisted", core.GetSymbolState("JOKB").Trim());
        }

        [Fact]
        public void OrderBookIsRead()
        {
            DataTable book = Core().GetOrderBook();
            Assert.Equal(2, book.Rows.Count);
            Assert.Equal("Arab Bank", book.Rows[0]["SymbolName"]);
            // The boxed value must be a long; an int 1000 would not equal a boxed long under
            // Assert.Equal.
            Assert.Equal(1000L, book.Rows[0]["Quantity"]);
        }

        [Fact]
        public void IndexHistoryIsRead()
        {
            ArrayList list = new WindowsGenericServerDLL(ServerPath).GetIndexHistorical("ASE100");
            Assert.Equal(2, list.Count);
            // indexValue is a string, so the value is compared as text.
            Assert.Equal("2461.25", ((IndexHistoricalData)list[1]).indexValue);
        }

        [Fact]
        public void SymbolHistoryKeepsTheLastTradeOfEachDay()
        {
            // Dates are passed as day/month/year strings. Each of the 3 entries is one day, and
            // the first one holds that day's last trade: 300 shares at 4.15.
            ArrayList list = new WindowsGenericServerDLL(ServerPath).GetSymbolHistorical("01/06/2024", "30/06/2024", "ARBK");
            Assert.Equal(3, list.Count);
            Assert.Equal("300", ((SymbolHistoricalData)list[0]).quantitiy);
            Assert.Equal("4.15", ((SymbolHistoricalData)list[0]).price);
        }

        [Fact]
        public void MarketStateIsRead()
        {
            Assert.Equal("Open", new WindowsGenericServerDLL(ServerPath).GetMarketState());
        }

        [Fact]
        public void InsiderTradesAreRead()
        {
            // InsiderTransVolume is a decimal, and InsiderTransTime keeps the time of day of the
            // trade.
            InsiderInfoDetails d = (InsiderInfoDetails)Assert.Single(new WindowsGenericServerDLL(ServerPath).GetInsiderInfo(new DateTime(2024, 6, 1), new DateTime(2024, 6, 30), "ARBK"));
            Assert.Equal(2000m, d.InsiderTransVolume);
            Assert.Equal(new DateTime(2024, 6, 2, 11, 30, 0), d.InsiderTransTime);
        }

        [Fact]
        public void TransactionHistoryJoinsPastAndToday()
        {
            // The range ends today, so the list holds past records followed by today's trade as
            // the last of 3 entries.
            ArrayList list = new WindowsGenericServerDLL(ServerPath).GetTransactionHistorical("ARBK", new DateTime(2024, 6, 1), DateTime.Today);
            Assert.Equal(3, list.Count);
            Assert.Equal(DateTime.Today, ((TransactionsDetails)list[2]).date.Date);
        }

        [Fact]
        public void CustomerCurrencyExchangeIsRecorded()
        {
            WindowsGenericServerDLL server = new WindowsGenericServerDLL(ServerPath);
            double before = Balance("JOD");
            // Returns 0 when the exchange is recorded and -1 for an unknown customer. The 1-unit
            // JOD debit is checked against the balance to 3 decimals.
            Assert.Equal(0, server.CustomerCurrencyExchange("C100", "JOD", "USD", 1f, 0.71f, 1f, 1.4f, ""));
            Assert.Equal(before - 1, Balance("JOD"), 3);
            Assert.Equal(-1, server.CustomerCurrencyExchange("NOBODY", "JOD", "USD", 1f, 0.71f, 1f, 1.4f, ""));
        }

        [Fact]
        public void MailMessageIsSaved()
        {
            string name = "Lina " + Unique();
            ConnectionClassDLL.ConnectionClass connection = new ConnectionClassDLL.ConnectionClass(ServerPath);
            Assert.Equal(ConnectionClassDLL.SendToServerStatus.SentSuccessfully, connection.WEB_SaveMailMessage_Rejected(name, "lina@example.com"));
            // The Data column is read from the DEMO-ETRADE database by the unique recipient name
            // and compared with the exact text built from the name and address.
            Assert.Equal("D_REJECTED\u0001UN\u0002" + name + "\u0001TO\u0002lina@example.com\u0001", Query("DEMO-ETRADE", "select Data from Mail_Log where ToName = @p", name));
        }

        static double Balance(string currency)
        {
            // Casts the boxed result straight to double, so Financial_Balance must come back as a
            // SQL float; a decimal column would throw InvalidCastException when unboxed.
            return (double)Query("OMS", "select Financial_Balance from Balances where Customer_ID_Market = 'C100' and Currency_ID = @p", currency);
        }

        static object Query(string database, string sql, string p)
        {
            // A new connection is opened for each query, and the using block closes it even when
            // the query throws.
            using (SqlConnection c = new SqlConnection(new ConnectionDLL.Connection(ServerPath).GetConnectionString(database)))
            {
                c.Open();
                SqlCommand cmd = new SqlCommand(sql, c);
                cmd.Parameters.AddWithValue("@p", p);
                // ExecuteScalar returns null when there are no rows and DBNull.Value for a SQL
                // NULL.
                return cmd.ExecuteScalar();
            }
        }
    }
}
