/*
 * Builds the empty DataTable schemas that the form's market, account, order, news and reference
 * data go into, and binds the market watch table to MarketWatchGrid. BuildDataTable creates each
 * table, adds its columns, and sets the grid's header captions, cell colours, one hidden column
 * and sort comparers. Three static helpers add a shared column set to the sheet, commission and
 * news tables, so tables built by the same helper always have matching layouts. BuildDataTable has
 * to run before anything adds rows to or reads these fields, because it is where they get their
 * tables. Reactivated resets SessionExpiredCounter to zero when its event fires.
 */
using System;
using System.Net.Sockets;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.Sql;
using Client;
using System.Xml.Serialization;
using System.Deployment.Application;
using ClientWindowsApplication;
using FormStayle;
using Infragistics.Win.UltraWinGrid;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using System.Drawing.Drawing2D;
using Telerik.WinControls.UI;
using Infragistics.Win.UltraWinEditors;
using ConnectionClassDLL;
using GetNumberInChar;
using System.Runtime.Serialization.Formatters.Binary;
using UserInactivityMonitoring;
using Infragistics.Win.UltraWinExplorerBar;
using ChartDisplayer;
using Kjs.AppLife.Update.Controller;
using Rotator;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using BlowfishRSAEncr;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        #region Data Members and Properties
        #region DataTables
       
               #region MarketWatchGridTable
        /// <summary>
        /// MarketWatchGridTable
        /// </summary>
        public void BuildDataTable()
        {
            // Each call makes a new empty table and assigns it to the field. Calling the method
            // again therefore discards earlier rows, and any code still holding the old table
            // keeps a table that is no longer bound to the grid. A column added with only a name
            // is of type string, so every market watch column holds text.
            this.MarketWatchGridTable = new DataTable();
            // The column names double as the keys used further down in Bands[0].Columns[...], so
            // renaming one here means renaming it in every caption, colour and comparer line as
            // well.
            this.MarketWatchGridTable.Columns.Add("Symbol");
            this.MarketWatchGridTable.Columns.Add("SymbolState");
            this.MarketWatchGridTable.Columns.Add("BidVol");
            this.MarketWatchGridTable.Columns.Add("BidPrice");
            this.MarketWatchGridTable.Columns.Add("AskVol");
            this.MarketWatchGridTable.Columns.Add("AskPrice");
            this.MarketWatchGridTable.Columns.Add("LastTrade");
            this.MarketWatchGridTable.Columns.Add("Direction");
            this.MarketWatchGridTable.Columns.Add("NetChange");
            this.MarketWatchGridTable.Columns.Add("Change%");
            this.MarketWatchGridTable.Columns.Add("Trades");
            this.MarketWatchGridTable.Columns.Add("Volume");
            this.MarketWatchGridTable.Columns.Add("Value");
            this.MarketWatchGridTable.Columns.Add("LastClose");
            this.MarketWatchGridTable.Columns.Add("High");
            this.MarketWatchGridTable.Columns.Add("Low");
            this.MarketWatchGridTable.Columns.Add("PERatio");
            this.MarketWatchGridTable.Columns.Add("Wk50High");
            this.MarketWatchGridTable.Columns.Add("Wk50Low");
            this.MarketWatchGridTable.Columns.Add("LastTradeVolume");
            this.MarketWatchGridTable.Columns.Add("LimitUp");
            this.MarketWatchGridTable.Columns.Add("LimitDown");
            this.MarketWatchGridTable.Columns.Add("SymbolName");
            // The grid is hidden here and this method never shows it again.
            MarketWatchGrid.Visible = false;
            // Binding has to come before the band setup below, because the grid takes its Bands[0]
            // columns from the bound table. Configuring them before DataSource is set would find
            // no matching columns.
            MarketWatchGrid.DataSource = this.MarketWatchGridTable;
            // A "\n" inside a caption splits the header over two lines. For example, "Bid\nVol" is
            // shown as "Bid" above "Vol". SymbolName gets no caption here.
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Symbol"].Header.Caption = "Symbol";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidVol"].Header.Caption = "Bid\nVol";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidPrice"].Header.Caption = "Best\nBid";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskVol"].Header.Caption = "Offer\nVol";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskPrice"].Header.Caption = "Best\nOffer";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTrade"].Header.Caption = "Last\nTrade";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Direction"].Header.Caption = "Dir.";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["NetChange"].Header.Caption = "Net\nChg";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Change%"].Header.Caption = "Chg%";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].Header.Caption = "Trades\nCount";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"].Header.Caption = "Total\nVolume";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = "Total\nValue (USD)";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastClose"].Header.Caption = "Previous\nClose";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["High"].Header.Caption = "High\nPrice";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Low"].Header.Caption = "Low\nPrice";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["PERatio"].Header.Caption = "P/E\nRatio";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50High"].Header.Caption = "52W\nHigh";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50Low"].Header.Caption = "52W\nLow";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTradeVolume"].Header.Caption = "Last Trade\nVolume";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["SymbolState"].Header.Caption = "State";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitUp"].Header.Caption = "Limit\nUP";
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitDown"].Header.Caption = "Limit\nDown";
            // Both offer columns share one background colour and both bid columns share another,
            // so the two sides of the book can be told apart at a glance.
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskVol"].CellAppearance.BackColor = Color.FromArgb(231, 212, 202);
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskPrice"].CellAppearance.BackColor = Color.FromArgb(231, 212, 202);
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidVol"].CellAppearance.BackColor = Color.FromArgb(211, 223, 238);
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidPrice"].CellAppearance.BackColor = Color.FromArgb(211, 223, 238);
            // LastTradeVolume stays in the table and can be filled and read from code, but the
            // grid does not display it.
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTradeVolume"].Hidden = true;
            // One comparer instance is shared by every numeric-looking column. The cells are
            // strings, so the default string ordering would put "10" before "9". Sorting these
            // columns uses this comparer instead. Symbol, SymbolState, Direction and SymbolName
            // keep the default ordering.
            NumberComparer comparer = new NumberComparer();
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidVol"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidPrice"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskVol"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskPrice"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTrade"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["NetChange"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Change%"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Value"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastClose"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["High"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Low"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["PERatio"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50High"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50Low"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitUp"].SortComparer = comparer;
            this.MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitDown"].SortComparer = comparer;
            // Unlike the other tables here, this one is given a table name. DataTable XML writing
            // needs that name.
            customerCustomizationTable = new DataTable("customization");
            customerCustomizationTable.Columns.Add("Name");
            customerCustomizationTable.Columns.Add("String");
            customerCustomizationTable.Columns.Add("Symbols");
            customerCustomizationTable.Columns.Add("IsDefault");
            // With Name as primary key, adding a second row with an existing Name throws a
            // ConstraintException. It also lets Rows.Find locate a saved customization by its
            // name.
            customerCustomizationTable.PrimaryKey = new DataColumn[] { customerCustomizationTable.Columns["Name"] };
            // This table is created with no columns. Whatever uses it has to give it a schema or
            // load one.
            CopyMarketWatchGridTable = new DataTable();

            ShareBalanceTable = new DataTable();
            ShareBalanceTable.Columns.Add("Symbol");
            ShareBalanceTable.Columns.Add("ShareBalance");
            // SharesTotal is typed as double, so assigned values must convert to a number, and
            // Select/Compute and sorting on it compare numbers rather than text. The other share
            // balance columns stay strings.
            ShareBalanceTable.Columns.Add("SharesTotal", typeof(double));
            ShareBalanceTable.Columns.Add("PendingSell");
            ShareBalanceTable.Columns.Add("FilledBuy");
            ShareBalanceTable.Columns.Add("SymbolName");

            // This table holds the cash side of the account. Like SharesTotal, BuyingPower is the
            // only numeric-typed column in its table.
            FinancialBalanceTable = new DataTable();
            FinancialBalanceTable.Columns.Add("FinancialBalance");
            FinancialBalanceTable.Columns.Add("BuyingPower", typeof(double));
            FinancialBalanceTable.Columns.Add("PendingBuy");
            FinancialBalanceTable.Columns.Add("FilledSell");
            FinancialBalanceTable.Columns.Add("CurrencySymbol");

            // The account sheet, share sheet and both profit tables share the thirteen columns
            // from AddSheetColumns. Rows or merges can move between them without remapping
            // columns.
            AccountSheetTable = new DataTable();
            AddSheetColumns(AccountSheetTable);

            ShareSheetTable = new DataTable();
            AddSheetColumns(ShareSheetTable);

            ProfitTotalTable = new DataTable();
            AddSheetColumns(ProfitTotalTable);

            ProfitDetailsTable = new DataTable();
            AddSheetColumns(ProfitDetailsTable);

            // Portfolio columns are all strings. Cost, value and profit figures are stored as
            // text, and any arithmetic has to parse them first.
            PortfolioTable = new DataTable();
            PortfolioTable.Columns.Add("SerialNumber");
            PortfolioTable.Columns.Add("Symbol");
            PortfolioTable.Columns.Add("SymbolName");
            PortfolioTable.Columns.Add("Volume");
            PortfolioTable.Columns.Add("AverageCost");
            PortfolioTable.Columns.Add("TotalCost");
            PortfolioTable.Columns.Add("CostPercentage");
            PortfolioTable.Columns.Add("BreakevenPoint");
            PortfolioTable.Columns.Add("MarketPrice");
            PortfolioTable.Columns.Add("MarketValue");
            PortfolioTable.Columns.Add("MarketPercent");
            PortfolioTable.Columns.Add("ProfitsNotAccessed");
            PortfolioTable.Columns.Add("Profit");
            PortfolioTable.Columns.Add("CustName");
            PortfolioTable.Columns.Add("Currency");
            PortfolioTable.Columns.Add("ToDate");

            // This table holds printable bill fields, including branch address details and a
            // spelled-out total (TotalSpoken) alongside the numeric Total. The names are kept
            // exactly as spelled, because code that reads these columns uses the same strings.
            BillTable = new DataTable();
            BillTable.Columns.Add("OtherVoucher");
            BillTable.Columns.Add("VATNumber");
            BillTable.Columns.Add("TransactionType");
            BillTable.Columns.Add("Date");
            BillTable.Columns.Add("CurrencySymbol");
            BillTable.Columns.Add("StackHolderNumber");
            BillTable.Columns.Add("AccountNumber");
            BillTable.Columns.Add("StackholderName");
            BillTable.Columns.Add("SymbolName");
            BillTable.Columns.Add("Symbol");
            BillTable.Columns.Add("MarketName");
            BillTable.Columns.Add("Quantity");
            BillTable.Columns.Add("Price");
            BillTable.Columns.Add("Total");
            BillTable.Columns.Add("MarketCommition");
            BillTable.Columns.Add("AuthorityCommtion");
            BillTable.Columns.Add("BrokerCommition");
            BillTable.Columns.Add("Discount");
            BillTable.Columns.Add("VAT");
            BillTable.Columns.Add("Summation");
            BillTable.Columns.Add("TotalSpoken");
            BillTable.Columns.Add("Notes");
            BillTable.Columns.Add("EnglishBranchName");
            BillTable.Columns.Add("ArabicBranchName");
            BillTable.Columns.Add("City");
            BillTable.Columns.Add("BOBOX");
            BillTable.Columns.Add("Street");
            BillTable.Columns.Add("Fax");
            // Clone copies only the column structure. OneBillTable starts empty, has the same
            // columns as BillTable, and rows added to either table do not appear in the other.
            OneBillTable = BillTable.Clone();

            // This table holds the ticket lines of a bill. OtherVoucher also appears in BillTable,
            // so the voucher number is the common field between the two tables.
            BillTicketsTable = new DataTable();
            BillTicketsTable.Columns.Add("OtherVoucher");
            BillTicketsTable.Columns.Add("Price");
            BillTicketsTable.Columns.Add("Quantity");
            BillTicketsTable.Columns.Add("Total");
            BillTicketsTable.Columns.Add("Symbol");
            BillTicketsTable.Columns.Add("SymbolName");

            // Price, Date, Volume, RVolume and EVolume are typed, so the order grid sorts and
            // filters them as numbers and dates. GTDDate stays a string and sorts as text.
            OrderListTable = new DataTable();
            OrderListTable.Columns.Add("Orders");
            OrderListTable.Columns.Add("ShareName");
            OrderListTable.Columns.Add("OrderStatus");
            OrderListTable.Columns.Add("OrderSide");
            OrderListTable.Columns.Add("OrderType");
            OrderListTable.Columns.Add("OrderPriceType");
            OrderListTable.Columns.Add("Price", typeof(double));
            OrderListTable.Columns.Add("Date", typeof(DateTime));
            OrderListTable.Columns.Add("GTDDate");
            OrderListTable.Columns.Add("Volume", typeof(double));
            OrderListTable.Columns.Add("RVolume", typeof(double));
            OrderListTable.Columns.Add("EVolume", typeof(double));
            OrderListTable.Columns.Add("State");
            // Copy takes both schema and rows, but OrderListTable has no rows yet at this point.
            // The historical table therefore starts as an empty twin with the same typed columns,
            // and the two tables are independent from here on.
            OrderListHistoricalTable = OrderListTable.Copy();

            // The customer and deal commission tables share one layout: a From_Rule/To_Rule range
            // plus the IDs of a special ratio and its type, and the ratio value.
            CustomerCommissionTable = new DataTable();
            AddCommissionColumns(CustomerCommissionTable);

            DealCommissionTable = new DataTable();
            AddCommissionColumns(DealCommissionTable);

            // These two tables are ID/name lookups whose IDs match the Special_Ratio_ID and
            // Special_Ratio_Type_ID columns of the commission tables.
            SpecialRatioTable = new DataTable();
            SpecialRatioTable.Columns.Add("Special_Ratio_ID");
            SpecialRatioTable.Columns.Add("Special_Ratio");

            SpecialRatioTypesTable = new DataTable();
            SpecialRatioTypesTable.Columns.Add("Special_Ratio_Type_ID");
            SpecialRatioTypesTable.Columns.Add("Special_Ratio_Type");

            // Index values and changes are stored as text. DirPic is a column like the others and
            // is typed string here too.
            IndexDataTable = new DataTable();
            IndexDataTable.Columns.Add("Index");
            IndexDataTable.Columns.Add("Value");
            IndexDataTable.Columns.Add("InitialIndex");
            IndexDataTable.Columns.Add("Direction");
            IndexDataTable.Columns.Add("NetChange");
            IndexDataTable.Columns.Add("ChangePercent");
            IndexDataTable.Columns.Add("HighValue");
            IndexDataTable.Columns.Add("LowValue");
            IndexDataTable.Columns.Add("DirPic");

            // IndexHistoricalTable and SymbolHistoricalTable keep every column as a string, so
            // sorting them by Date or Value is a text ordering.
            IndexHistoricalTable = new DataTable();
            IndexHistoricalTable.Columns.Add("Index");
            IndexHistoricalTable.Columns.Add("Date");
            IndexHistoricalTable.Columns.Add("Value");

            SymbolHistoricalTable = new DataTable();
            SymbolHistoricalTable.Columns.Add("Symbol");
            SymbolHistoricalTable.Columns.Add("Date");
            SymbolHistoricalTable.Columns.Add("Price");
            SymbolHistoricalTable.Columns.Add("Quantity");

            // Unlike SymbolHistoricalTable, trades history has a typed DateTime date, a double
            // price and an int quantity. A quantity that does not fit in an int is rejected when
            // it is assigned.
            TradesHistoricalTable = new DataTable();
            TradesHistoricalTable.Columns.Add("Symbol");
            TradesHistoricalTable.Columns.Add("Date", typeof(DateTime));
            TradesHistoricalTable.Columns.Add("Price", typeof(double));
            TradesHistoricalTable.Columns.Add("Quantity", typeof(int));

            // Date is typed DateTime so notifications can be sorted in time order. Read is a plain
            // string column.
            NotificationsTable = new DataTable();
            NotificationsTable.Columns.Add("Notification");
            NotificationsTable.Columns.Add("Read");
            NotificationsTable.Columns.Add("Date", typeof(DateTime));

            // NewsTable and NewsFilterTable come from the same helper, so filtered rows can be
            // imported into the filter table with no column mapping.
            NewsTable = new DataTable();
            AddNewsColumns(NewsTable);

            NewsFilterTable = new DataTable();
            AddNewsColumns(NewsFilterTable);

            // This table keeps an English and an Arabic theme name per row.
            ThemesTable = new DataTable();
            ThemesTable.Columns.Add("ThemeEnglish");
            ThemesTable.Columns.Add("ThemeArabic");

            // Currency reference data: names in both languages, the names of the currency's
            // subdivision, and DecimalsNumber, held as a string.
            CurrenciesInfoTable = new DataTable();
            CurrenciesInfoTable.Columns.Add("CurrencySymbol");
            CurrenciesInfoTable.Columns.Add("Position");
            CurrenciesInfoTable.Columns.Add("ArabicName");
            CurrenciesInfoTable.Columns.Add("EnglishName");
            CurrenciesInfoTable.Columns.Add("DivisionArabicName");
            CurrenciesInfoTable.Columns.Add("DivisionEnglishName");
            CurrenciesInfoTable.Columns.Add("DecimalsNumber");

            // CurrenciesRatesTable and ShamelRatesTable have the same three columns (currency,
            // date, rate) but are separate tables.
            CurrenciesRatesTable = new DataTable();
            CurrenciesRatesTable.Columns.Add("CurrencySymbol");
            CurrenciesRatesTable.Columns.Add("Date");
            CurrenciesRatesTable.Columns.Add("Rate");

            // Per-market settings. These include commission ratios, VAT, price limits, minimum
            // order rules and session timing values, all stored as strings.
            MarketInfoTable = new DataTable();
            MarketInfoTable.Columns.Add("MarketID");
            MarketInfoTable.Columns.Add("Country");
            MarketInfoTable.Columns.Add("MarketArabicName");
            MarketInfoTable.Columns.Add("MarketEnglishName");
            MarketInfoTable.Columns.Add("MarketRatio");
            MarketInfoTable.Columns.Add("AuthorityRatio");
            MarketInfoTable.Columns.Add("BrokerRatio");
            MarketInfoTable.Columns.Add("VAT");
            MarketInfoTable.Columns.Add("UpLimit");
            MarketInfoTable.Columns.Add("DownLimit");
            MarketInfoTable.Columns.Add("MinimumRatio");
            MarketInfoTable.Columns.Add("MinimumRatioCurrency");
            MarketInfoTable.Columns.Add("MinimumShares");
            MarketInfoTable.Columns.Add("MinimumValue");
            MarketInfoTable.Columns.Add("MinimumCurrency");
            MarketInfoTable.Columns.Add("AllOrNone");
            MarketInfoTable.Columns.Add("SessionExpiredTime");
            MarketInfoTable.Columns.Add("SessionWaitTime");

            // The four lookup tables from here on each pair an ID with an English name and an
            // Arabic notation, so one value can be shown in either language.
            OrderStatusTypesTable = new DataTable();
            OrderStatusTypesTable.Columns.Add("StatusID");
            OrderStatusTypesTable.Columns.Add("StatusName");
            OrderStatusTypesTable.Columns.Add("StatusTypeArabicNotation");

            OrderTypesTable = new DataTable();
            OrderTypesTable.Columns.Add("OrderTypeID");
            OrderTypesTable.Columns.Add("OrderType");
            OrderTypesTable.Columns.Add("OrderTypeArabicNotation");

            PriceSidesTable = new DataTable();
            PriceSidesTable.Columns.Add("SideID");
            PriceSidesTable.Columns.Add("SideType");
            PriceSidesTable.Columns.Add("SideTypeArabicNotation");

            PriceTypesTable = new DataTable();
            PriceTypesTable.Columns.Add("PriceTypeID");
            PriceTypesTable.Columns.Add("PriceType");
            PriceTypesTable.Columns.Add("PriceTypeArabicNotation");

            // Sector lookup. SectorID matches the SectorID column of SymbolInfoTable.
            SectorInfoTable = new DataTable();
            SectorInfoTable.Columns.Add("SectorID");
            SectorInfoTable.Columns.Add("SectorArabicName");
            SectorInfoTable.Columns.Add("SectorEnglishName");

            ShamelRatesTable = new DataTable();
            ShamelRatesTable.Columns.Add("CurrencySymbol");
            ShamelRatesTable.Columns.Add("Date");
            ShamelRatesTable.Columns.Add("Rate");

            // Symbol reference data links each symbol to a market and a sector through MarketID
            // and SectorID, and carries its own State and price limits.
            SymbolInfoTable = new DataTable();
            SymbolInfoTable.Columns.Add("ShareID");
            SymbolInfoTable.Columns.Add("Symbol");
            SymbolInfoTable.Columns.Add("SymbolArabicName");
            SymbolInfoTable.Columns.Add("SymbolEnglishName");
            SymbolInfoTable.Columns.Add("CurrencySymbol");
            SymbolInfoTable.Columns.Add("MarketID");
            SymbolInfoTable.Columns.Add("SectorID");
            SymbolInfoTable.Columns.Add("State");
            SymbolInfoTable.Columns.Add("LimitUp");
            SymbolInfoTable.Columns.Add("LimitDown");
            // With Symbol as primary key, each symbol can appear only once, and Rows.Find can look
            // a symbol up directly. A duplicate Symbol on add throws a ConstraintException.
            SymbolInfoTable.PrimaryKey = new DataColumn[] { SymbolInfoTable.Columns["Symbol"] };

            // This table holds shortcut definitions as ID, key and display name, all strings.
            ShortcutKeysTable = new DataTable();
            ShortcutKeysTable.Columns.Add("ShortcutID");
            ShortcutKeysTable.Columns.Add("ShortcutKey");
            ShortcutKeysTable.Columns.Add("ShortcutName");

            // Order details keep both ReservedValue and ActualValue per order, all as strings.
            OrderDetailsTable = new DataTable();
            OrderDetailsTable.Columns.Add("ID");
            OrderDetailsTable.Columns.Add("Symbol");
            OrderDetailsTable.Columns.Add("Price");
            OrderDetailsTable.Columns.Add("Volume");
            OrderDetailsTable.Columns.Add("ReservedValue");
            OrderDetailsTable.Columns.Add("ActualValue");
            OrderDetailsTable.Columns.Add("DateTime");

            // The quantity, price, value, commission and net columns are double, so totals over
            // them can be computed with DataTable.Compute without parsing. The identifiers, names
            // and flags stay strings.
            DailyTraidsTable = new DataTable();
            DailyTraidsTable.Columns.Add("Symbol");
            DailyTraidsTable.Columns.Add("CustomerID");
            DailyTraidsTable.Columns.Add("BrokerID");
            DailyTraidsTable.Columns.Add("Date");
            DailyTraidsTable.Columns.Add("OrdersID");
            DailyTraidsTable.Columns.Add("TicketID");
            DailyTraidsTable.Columns.Add("OrderStatus");
            DailyTraidsTable.Columns.Add("OrderSide");
            DailyTraidsTable.Columns.Add("EVolume", typeof(double));
            DailyTraidsTable.Columns.Add("RVolume", typeof(double));
            DailyTraidsTable.Columns.Add("TicketVolume", typeof(double));
            DailyTraidsTable.Columns.Add("Volume", typeof(double));
            DailyTraidsTable.Columns.Add("Price", typeof(double));
            DailyTraidsTable.Columns.Add("ActualPrice", typeof(double));
            DailyTraidsTable.Columns.Add("Value", typeof(double));
            DailyTraidsTable.Columns.Add("Commition", typeof(double));
            DailyTraidsTable.Columns.Add("NetValue", typeof(double));
            DailyTraidsTable.Columns.Add("CustomerName");
            DailyTraidsTable.Columns.Add("BrokerName");
            DailyTraidsTable.Columns.Add("Currency");
            DailyTraidsTable.Columns.Add("IsFix");
            DailyTraidsTable.Columns.Add("BranchName");

            // Only Price is typed in the order book. Quantity and OrderTime are strings and sort
            // as text.
            OrderBookTable = new DataTable();
            OrderBookTable.Columns.Add("OrderTime");
            OrderBookTable.Columns.Add("OrderBookID");
            OrderBookTable.Columns.Add("OrderNumber");
            OrderBookTable.Columns.Add("OrderVerb");
            OrderBookTable.Columns.Add("Quantity");
            OrderBookTable.Columns.Add("Price", typeof(double));
            OrderBookTable.Columns.Add("Symbol");
        }

        /// <summary>
        /// This helper adds the same thirteen columns to whichever table it is given. A change here
        /// alters the account sheet, share sheet, profit total and profit details tables together.
        /// Passing a table that already has one of these column names throws a
        /// DuplicateNameException.
        /// </summary>
        static void AddSheetColumns(DataTable table)
        {
            table.Columns.Add("SerialNumber");
            table.Columns.Add("Date");
            table.Columns.Add("TransactionCode");
            table.Columns.Add("TransactionType");
            table.Columns.Add("OtherVoucher");
            table.Columns.Add("Debit");
            table.Columns.Add("Credit");
            table.Columns.Add("Balance");
            table.Columns.Add("Notes");
            table.Columns.Add("CustName");
            table.Columns.Add("Currency");
            table.Columns.Add("FromDate");
            table.Columns.Add("ToDate");
        }

        /// <summary>
        /// This helper is shared by CustomerCommissionTable and DealCommissionTable, so both always
        /// have identical rule columns.
        /// </summary>
        static void AddCommissionColumns(DataTable table)
        {
            table.Columns.Add("From_Rule");
            table.Columns.Add("To_Rule");
            table.Columns.Add("Special_Ratio_ID");
            table.Columns.Add("Special_Ratio_Type_ID");
            table.Columns.Add("Ratio_Value");
        }

        /// <summary>
        /// Date is the only typed column, so news can be ordered by time. Expiry and IsRotator are
        /// strings and have to be parsed wherever they are compared.
        /// </summary>
        static void AddNewsColumns(DataTable table)
        {
            table.Columns.Add("News");
            table.Columns.Add("Read");
            table.Columns.Add("Date", typeof(DateTime));
            table.Columns.Add("Title");
            table.Columns.Add("Expiry");
            table.Columns.Add("IsRotator");
        }
        #endregion

        #region ShareBalanceTable


        #endregion

        #region FinancialBalanceTable


        #endregion

        #region AccountSheetTable


        #endregion

        #region ShareSheetTable


        #endregion

        #region ProfitTotalTable


        #endregion

        #region ProfitDetailsTable


        #endregion

        #region PortfolioTable


        #endregion

        #region BillTable



        #endregion

        #region BillTicketsTable


        #endregion

        #region CustomerCommissionTable


        #endregion

        #region DealCommissionTable


        #endregion

        #region OrderListTable

      
        #endregion

        #region SpecialRatioTable


        #endregion

        #region SpecialRatioTypesTable


        #endregion

        #region IndexDataTable


        #endregion

        #region IndexHistoricalTable



        #endregion

        #region SymbolHistoricalTable


        #endregion

        #region TradesHistoricalTable


        #endregion

        #region NotificationsTable


        #endregion

        #region NewsTable


        #endregion

        #region NewsFilterTable


        #endregion

        #region ThemesTable


        #endregion

        #region CurrenciesInfoTable


        #endregion

        #region CurrenciesRatesTable


        #endregion

        #region MarketInfoTable


        #endregion

        #region OrderStatusTypesTable


        #endregion

        #region OrderTypesTable


        #endregion

        #region PriceSidesTable


        #endregion

        #region PriceTypesTable


        #endregion

        #region SectorInfoTable


        #endregion

        #region ShamelRatesTable


        #endregion

        #region SymbolInfoTable


        #endregion

        #region ShortcutKeysTable


        #endregion

        #region OrderDetailsTable


        #endregion

        #region Daily Traids Table


        #endregion

        #region OrderBookTable


        #endregion
        #endregion

        #region Events Methods
        /// <summary>
        /// This handler is wired to an event elsewhere. Each time it fires, SessionExpiredCounter
        /// goes back to zero, so any count built up in that field starts again.
        /// </summary>
        void Reactivated(object sender, EventArgs e)
        {
            // Any exception thrown while resetting the counter is caught and ignored, so the
            // handler never raises an error to the code that fired the event.
            try
            {
                SessionExpiredCounter = 0;
            }
            catch (Exception ex)
            {

            }

        }


        #endregion
        #endregion



        #region Impacts incoming messages from the server 

        #endregion
    }
}
