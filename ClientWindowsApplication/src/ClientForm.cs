/*
 * Holds the state of the main window form as fields: network state (a static socket, a receiving
 * thread, a secondary thread and socket, two received-message queues, sequence counters and an
 * outgoing list), many DataTables and a Hashtable of data, child form references, Windows Forms
 * timers, theme values and the form's controls. Static members are shared by every instance and
 * reachable from other classes; the rest belong to one form. Field initializers run before any
 * constructor body, so the server address and port, the outgoing list and the update controller
 * exist first. Imported GDI and user32 calls make rounded regions, free GDI objects, release
 * capture, send messages and raise a window.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Client;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Kjs.AppLife.Update.Controller;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Size = System.Drawing.Size;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Label = System.Windows.Forms.Label;
using PictureBox = System.Windows.Forms.PictureBox;
using Panel = System.Windows.Forms.Panel;
using Button = System.Windows.Forms.Button;
using TextBox = System.Windows.Forms.TextBox;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;
using FileMode = System.IO.FileMode;
using TabControl = System.Windows.Forms.TabControl;
using ConnectionClassDLL;

#endregion

namespace ClientWindowsApplication {
    public partial class ClientForm : System.Windows.Forms.Form {
        #region variables
        private Client.Client client;
        private windowsGenericDLL.WindowsGenericDLL generic;
        /// <summary>
        /// These delegate fields use delegate types nested in ClientForm. Windows Forms controls
        /// may only be touched on the thread that created them, so code running on a background
        /// Thread has to reach them through Control.Invoke or BeginInvoke with a delegate.
        /// </summary>
        private ClientForm.receivingSSocketLabelDelegate receivingSSocketLabelDelegateObject;
        private ClientForm.receivingDelegateSecondSocket receivingDelegateSecondSocketObject;
        private ClientForm.CheckSecondSocketDelegate checkSecondSocketDelegate;
        private ConnectionClassDLL.ConnectionClass conClassDLL;
        private StreamingDataClass receivingStream;
        /// <summary>
        /// Static, so one socket is shared by every ClientForm and can be read or replaced from any
        /// class; a second form assigning it would replace the socket the first form uses.
        /// Socket.Send and Receive block the calling thread unless the socket is set to
        /// non-blocking.
        /// </summary>
        public static Socket serverSocket;
        /// <summary>
        /// A Thread is a foreground thread unless IsBackground is set to true, and a foreground
        /// thread still running keeps the process alive after the last form has closed.
        /// </summary>
        private Thread receivingThread;
        private receivingDelegate receivingDelegateObject;
        private CloseFormDelegate closeDelegateObject;
        /// <summary>
        /// IPAddress.Parse runs in the field initializer, before any constructor code, so a literal
        /// it could not parse would throw FormatException while the form object is being built. The
        /// address and portNumber are plain instance fields and can be reassigned before a
        /// connection is made.
        /// </summary>
        private IPAddress serverIPAddress = IPAddress.Parse("203.0.113.10");
        /// <summary>
        /// A TCP or UDP port must lie between 0 and 65535; IPEndPoint throws
        /// ArgumentOutOfRangeException for a value outside that range.
        /// </summary>
        private int portNumber = 18080;
        /// <summary>
        /// A non-generic Queue stores object, so each item needs a cast on Dequeue, and Dequeue or
        /// Peek on an empty queue throws InvalidOperationException unless Count is checked first.
        /// Queue has no locking of its own, so a writer and a reader on different threads need a
        /// lock or a Queue.Synchronized wrapper.
        /// </summary>
        private Queue RecievedMessagesQueue;
        /// <summary>
        /// A separate Queue instance: each queue keeps its own first-in, first-out order, but
        /// nothing orders items across the two. The same empty-queue and threading rules apply.
        /// </summary>
        private Queue RecievedMessagesQueueSecondSocket;
        /// <summary>
        /// Public DataTable fields can be read, replaced or edited by any class holding the form. A
        /// DataTable is not thread-safe for writes, and its change events fire on the thread making
        /// the change, so edits to a table bound to a grid belong on the UI thread.
        /// </summary>
        public DataTable MarketWatchGridTable;
        /// <summary>
        /// Assigning one DataTable reference to another makes both names point at the same table;
        /// only a table made with Copy(), which copies schema and rows, or Clone(), which copies
        /// schema only, changes independently of the first.
        /// </summary>
        public DataTable CopyMarketWatchGridTable;
        private DataTable MarketDataTable;
        public DataTable IndexDataTable;
        public DataTable ShareBalanceTable;
        public DataTable FinancialBalanceTable;
        private DataTable AccountSheetTable;
        private DataTable ShareSheetTable;
        private DataTable ProfitTotalTable;
        private DataTable ProfitDetailsTable;
        private DataTable PortfolioTable;
        public DataTable BillTable;
        public DataTable OneBillTable;
        public DataTable BillTicketsTable;
        public DataTable OrderListTable;
        public DataTable OrderListHistoricalTable;

        public DataTable customerCustomizationTable;
        /// <summary>
        /// ArrayList holds object, so items are cast when read, and a wrong cast fails with
        /// InvalidCastException at run time rather than at compile time. All three lists are null
        /// until created.
        /// </summary>
        ArrayList customizationSymbolsCheckBoxes;
        ArrayList filterRows;
        ArrayList filterColumns;
        /// <summary>
        /// These strings are null until assigned; string concatenation treats null as empty, but
        /// reading Length or calling a method such as Split on a null string throws
        /// NullReferenceException.
        /// </summary>
        public string selectedCustomization;
        public string createdCustomizationString;
        public string createdCustomizationSymbols;
        public string createdCustomizationName;

        public DataTable DealCommissionTable;
        public DataTable CustomerCommissionTable;
        public DataTable SpecialRatioTable;
        public DataTable SpecialRatioTypesTable;

        /// <summary>
        /// The Hashtable indexer returns null for a missing key rather than throwing, and keys
        /// match by Equals and GetHashCode, so string keys match by value. Add with a key already
        /// present throws ArgumentException, while assigning through the indexer overwrites the old
        /// entry.
        /// </summary>
        public Hashtable MarketDepthHash;

        public DataTable IndexHistoricalTable;
        public DataTable SymbolHistoricalTable;
        public DataTable TradesHistoricalTable;
        public DataTable NotificationsTable;
        public DataTable NewsTable;
        public DataTable NewsFilterTable;
        public DataTable ThemesTable;
        public DataTable CurrenciesInfoTable;
        public DataTable CurrenciesRatesTable;
        public DataTable MarketInfoTable;
        public DataTable OrderStatusTypesTable;
        public DataTable OrderTypesTable;
        public DataTable PriceSidesTable;
        public DataTable PriceTypesTable;
        public DataTable SectorInfoTable;
        public DataTable ShamelRatesTable;
        public DataTable SymbolInfoTable;
        public DataTable ShortcutKeysTable;
        public DataTable OrderDetailsTable;
        public DataTable DailyTraidsTable;
        public DataTable OrderBookTable;
        /// <summary>
        /// Per-form counter, zero when the form is built. A long reaches 9,223,372,036,854,775,807
        /// before ++ wraps to a negative value in an unchecked context.
        /// </summary>
        private long IncomingSequenceNumber = 0;
        /// <summary>
        /// Static, so one counter is shared by all forms and keeps its value when a form is closed
        /// and another opened in the same process. ++ on a long is a separate read, add and write,
        /// not atomic when two threads do it at once; Interlocked.Increment is the atomic form.
        /// </summary>
        public static long OutGowingSequenceNumber = 0;
        /// <summary>
        /// Static and null until assigned; any class can read or set it, and it keeps its value
        /// after the form is disposed.
        /// </summary>
        public static string AccountNumber;
        /// <summary>
        /// Created once, when ClientForm's static fields are first initialized, and kept for the
        /// whole process; disposing a form does not clear a static list, so items stay until
        /// removed. ArrayList has no built-in locking for use from several threads.
        /// </summary>
        public static ArrayList OutGowingMessages = new ArrayList();
        public string userName;
        public string Password;
        public string ThemeName;
        /// <summary>
        /// The heartbeat counters start at zero as int fields; an int ++ past 2,147,483,647 wraps
        /// to a negative value in an unchecked context.
        /// </summary>
        int HeartBeatCounter;
        int sendHeartBeatCounter;
        int NumberOfSentHeartBeat;
        bool isSecondClose = false;
        public string MarketState;
        public string openForm;
        /// <summary>
        /// Child form references start null. A form shown with Show is disposed when it closes, but
        /// the field still refers to it until reassigned, and calling Show on a disposed form
        /// throws ObjectDisposedException; IsDisposed tells the two states apart.
        /// </summary>
        private LogIn login;
        private ChangeLoginForm changeLogin;
        private ChangePasswordForm changePassword;
        #region Order Forms
        public ExchangeForm exchange;
        public UpdateOrder updateOrder;
        public SellOrder sellOrder;
        public BuyOrder buyOrder;
        private OrdersList orderList;
        private LastTenOrders lastTenOrder;
        #endregion
        private TradesHist tradesHisForm;
        private IndexHistoricalForm indexHistoricalForm;
        private SymbolHistoricalForm symbolHistoricalForm;
        private VerifyLogin verifyLogin;
        private AccountSheet accountSheetForm;
        private Portfolio portfolioForm;
        private ProfitDetails profitDetailsForm;
        private ProfitTotal profitTotalForm;
        private ShareSheet shareSheetForm;
        private FinancialBalance financialBalance;
        private ShareBalance shareBalance;
        private News news;
        private Notifications notification;
        private MarketDepth marketDepth;
        private IndiciesForm indiciesFrom;
        private MwView mwView;
        public OrderDetails orderDetails;
        public CancelOrder cancelOrder;
        string RecentMessage;
        /// <summary>
        /// Public, so other forms can set it; false until changed.
        /// </summary>
        public bool AllowConfirmation = false;
        /// <summary>
        /// The session time values and counters start at zero; the two public counters can be read
        /// or changed by any class holding the form.
        /// </summary>
        int SessionExpiredTime;
        int sessionWaitTime;
        public int SessionExpiredCounter;
        public int SessionWaitCounter;
        /// <summary>
        /// Only marketInfoFlag starts true among the form's bool fields; isSecondClose,
        /// AllowConfirmation, SessionExpiredTimerFlag, SessionWaitTimerFlag and authenticated start
        /// false.
        /// </summary>
        private bool marketInfoFlag = true;
        private bool SessionExpiredTimerFlag = false;
        private bool SessionWaitTimerFlag = false;
        private Message m;

        /// <summary>
        /// Created with the form as an empty list, not null, so entries can be added at once; it
        /// holds object, so entries are cast when read.
        /// </summary>
        public ArrayList MarketDepthFormsArray = new ArrayList();
        /// <summary>
        /// A DateTime field is DateTime.MinValue until assigned, which compares earlier than any
        /// real time.
        /// </summary>
        private DateTime serverTime;
        /// <summary>
        /// Null until assigned. An array of DataRow keeps references to rows, so a row deleted from
        /// its table after the array was filled stays in the array, and reading fields of a deleted
        /// row not yet accepted throws DeletedRowInaccessibleException.
        /// </summary>
        public DataRow[] readySymbolRows;
        /// <summary>
        /// Like every Thread object, each sound thread can be started only once; calling Start
        /// again throws ThreadStateException, so each further run needs a new Thread.
        /// </summary>
        private Thread TickerSoundThread;
        private Thread MarketSoundThread;
        private Thread MessageSoundThread;
        public LoadingDialog loadingDialog;
        private bool authenticated;
        private Thread secondaryThread;
        /// <summary>
        /// A Socket held by this form alone, separate from the static serverSocket; closing one has
        /// no effect on the other.
        /// </summary>
        private Socket secondarySocket;
        /// <summary>
        /// A ThreadStart only names the method a Thread runs; the same delegate can be handed to
        /// several Thread objects, each of which can be started once.
        /// </summary>
        private ThreadStart secondaryTStart;

        public GridTheme gridMain;
        public GridTheme gridHeader;
        public GridTheme gridActiveRow;
        public GridTheme gridOddRow;
        public GridTheme gridEvenRow;
        public GridTheme gridGroupBox;
        public GridTheme gridScrollBar;
        public ButtonStyle buttonStyle;

        /// <summary>
        /// Color is a struct, so these start as Color.Empty; a control given Color.Empty as
        /// BackColor or ForeColor falls back to its default or inherited color.
        /// </summary>
        public Color panelOneColor;
        public Color panelTwoColor;
        public Color labelTitleColor;
        public Color labelNormalColor;

        /// <summary>
        /// Standard Win32 values: WM_NCLBUTTONDOWN is a left button press in the non-client area,
        /// WM_MOUSEMOVE a pointer move, HT_CAPTION the title-bar hit-test code. Sending
        /// WM_NCLBUTTONDOWN with HT_CAPTION after ReleaseCapture makes Windows start its own move
        /// loop, as if the title bar were being dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int HT_CAPTION = 0x0002;
        #endregion

        #region Symbols' Info Variables
        /// <summary>
        /// The DataRow arrays start null, which differs from an empty array: indexing [0] on null
        /// throws NullReferenceException, on an empty array IndexOutOfRangeException.
        /// </summary>
        private string SymbolBuy;
        private DataRow[] SymbolInfoBuy;
        private DataRow[] SymbolInfoSell;
        private DataRow[] FinancialInfo;
        private DataRow[] SharedInfo;
        #region Buy Order
        /// <summary>
        /// Prices and limits are doubles starting at 0.0; binary floating point stores a value such
        /// as 0.1 only approximately, so a price equal to a limit in decimal text can compare a
        /// tiny amount above or below it.
        /// </summary>
        private double MarketLimitUp;
        private double MarketLimitDown;
        private double LimitUp;
        private double LimitDown;
        private double minimumValue;
        private long minimumShares;
        private string minimumSharesCurrency;
        private string CurrencySymbol;
        #endregion
        #region Sell Order
        private string SymbolSell;
        private double LimitUpSell;
        private double LimitDownSell;

        #endregion
        #endregion
        #region Symbol Historical Data Variables
        /// <summary>
        /// Dates held as strings compare character by character, so string order matches date order
        /// only for a fixed-width, year-first format.
        /// </summary>
        private string FromDate;
        private string ToDate;
        private string searchDate;
        #endregion
        private NewsDetails newsDetails;
        #region Historical Charts
        private RadComboBox radComboBoxSymbolsHist;
        private RadButton radButtonYear;
        private RadDateTimePicker radDateTimePickerFromDate;
        private RadDateTimePicker radDateTimePickerToDate;
        private Label label7;
        private RadButton radButtonWeek;
        private Label label17;
        private RadButton radButtonMonth;
        private RadButton radButtonToday;
        private Label label9;
        private RadComboBox radComboBoxIndex;
        private Label label18;
        #endregion
        private RadRibbonBarChunk menueItemProfileChunkCustomize;
        private RadImageButtonElement menueItemProfileBtnCustomize;
        private RadImageButtonElement menueItemProfileBtnApplyCustomization;
        private RadRibbonBarChunk menueItemProfileChunkAccountInfo;
        private RadImageButtonElement menueItemProfileBtnAccountSheet;
        private RadImageButtonElement menueItemProfileBtnPortfolio;
        private RadRibbonBarChunk menueItemProfileChunkLogin;
        private RadImageButtonElement menueItemProfileBtnUserID;
        private RadImageButtonElement menueItemProfileBtnPassword;
        private RadRibbonBarChunk menueItemProfileChunkLanguage;
        private RadImageButtonElement radImageButtonElement1;
        private TabItem menueItemProfile;
        private RadRibbonBarChunk menueItemOrdersChunkActions;
        private RadImageButtonElement menueItemOrdersBtnBuy;
        private RadImageButtonElement menueItemOrdersBtnSell;
        private RadRibbonBarChunk menueItemOrdersChunkUserOrders;
        private RadImageButtonElement menueItemOrdersBtnOutstandingOrders;
        private RadImageButtonElement menueItemOrdersBtnListAll;
        private RadRibbonBarChunk menueItemOrdersChunkBalances;
        private RadImageButtonElement menueItemOrdersBtnFinancisl;
        private RadImageButtonElement menueItemOrdersBtnShare;
        private RadImageButtonElement menueItemOrdersBtnMoney;
        private TabItem menueItemOrders;
        private RadRibbonBarChunk menueItemStatisticsChunkMarket;
        private RadImageButtonElement menueItemStatisticsBtnSymbol;
        private RadImageButtonElement menueItemStatisticsBtnIndex;
        private RadRibbonBarChunk menueItemStatisticsChunkStatistics;
        private RadImageButtonElement menueItemStatisticsBtnDepth;
        private RadImageButtonElement menueItemStatisticsBtnIndices;
        private RadRibbonBarChunk menueItemStatisticsChunkTools;
        private RadImageButtonElement menueItemStatisticsBtnAlerts;
        private RadImageButtonElement menueItemStatisticsBtnNews;
        private TabItem menueItemStatistics;
        private RadRibbonBarChunk radRibbonBarChunk1;
        private RadImageButtonElement radImageButtonElement2;
        private RadButtonElement radButtonElement3;
        private RadButtonElement radButtonElement4;
        private RadRibbonBarChunk radRibbonBarChunk2;
        private RadButtonElement radButtonElement1;
        private RadButtonElement radButtonElement2;
        private RadRibbonBarChunk radRibbonBarChunk3;
        private RadButtonElement radButtonElement5;
        private RadButtonElement radButtonElement6;
        private RadRibbonBarChunk radRibbonBarChunk4;
        private RadButtonElement radButtonElement7;
        private RadButtonElement radButtonElement8;
        private RadRibbonBarChunk radRibbonBarChunk5;
        private RadButtonElement radButtonElement9;
        private RadButtonElement radButtonElement10;
        private RadRibbonBarChunk radRibbonBarChunk7;
        private RadButtonElement radButtonElement11;
        private RadButtonElement radButtonElement12;
        private RadButtonElement radButtonElement13;
        private RadRibbonBarChunk radRibbonBarChunk8;
        private RadButtonElement radButtonElement14;
        private RadButtonElement radButtonElement15;
        private RadRibbonBarChunk radRibbonBarChunk9;
        private RadButtonElement radButtonElement16;
        private RadButtonElement radButtonElement17;
        private RadRibbonBarChunk radRibbonBarChunk10;
        private RadButtonElement radButtonElement18;
        private RadButtonElement radButtonElement19;
        /// <summary>
        /// A SplitContainer keeps its two panels apart with a movable splitter; setting
        /// SplitterDistance outside the range allowed by Panel1MinSize and Panel2MinSize throws.
        /// </summary>
        private Panel PanelMain;
        private SplitContainer splitContainerMarketWatch;
        private SplitContainer splitContainerCenter;
        private UltraExpandableGroupBox ultraExpandableGroupBoxDashBoard;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private SplitContainer splitContainerDashBoard;
        private UltraExpandableGroupBox groupBoxDashLeft;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private RadTabStrip radTabStripDepth;
        private TabItem tabItem13;
        private TabItem tabItem14;
        private RadComboBox radComboBoxDepthPriceSymbols;
        private Label label19;
        private UltraExpandableGroupBox groupBoxDashRight;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private RadPanel radPanelMarketWatchHeader;
        private Panel panelInnerUp;
        private SplitContainer splitContainerControls;
        private RadRibbonBar radRibbonBar1;
        private RadPanel radPanel1;
        private RadTabStrip ordersPanel;
        private TabItem ordersPanelSell;
        private RadButton radButtonSellReset;
        private RadButton radButtonSell;
        private RadComboBox radComboBoxSymbolsSell;
        /// <summary>
        /// Each RadTextBox holds raw text; double.Parse or long.Parse throws FormatException on
        /// empty or non-numeric text, while TryParse returns false and leaves the output at zero.
        /// </summary>
        private RadTextBox radTextBoxValueSell;
        private RadTextBox radTextBoxQuantitySell;
        private RadTextBox radTextBoxPriceSell;
        private RadComboBox radComboBoxValiditySell;
        private RadComboBox radComboBoxPriceTypeSell;
        private Label ordersPanelSellLblValidity;
        private Label ordersPanelSellLblQuantity;
        private Label ordersPanelSellLblValue;
        private Label ordersPanelSellLblPrice;
        private Label ordersPanelSellLblSymbol;
        private TabItem ordersPanelBuy;
        private RadButton radButtonBuyReset;
        private Label ordersPanelBuyLblDate;
        private RadComboBox radComboBoxValidity;
        private Label ordersPanelBuyLblValidity;
        private Label ordersPanelBuyLblQuantity;
        private Label ordersPanelBuyLblValue;
        private Label ordersPanelBuyLblPrice;
        private Label ordersPanelBuyLblSymbol;
        private RadComboBox radComboBoxSymbols;
        private RadTextBox radTextBoxValue;
        private RadTextBox radTextBoxQuantity;
        private RadTextBox radTextBoxPrice;
        private RadComboBox radComboBoxPriceType;
        private Panel preDefinedCustomizationPanel;
        private Button button2;
        private TabItem tabItem4;
        private TabItem tabItem5;
        private TabItem tabItemMarketWatch;
        private TabItem tabItemTradingWatch;
        /// <summary>
        /// System.Windows.Forms timers raise Tick on the UI thread through the message loop, so
        /// handlers may touch controls directly, but a Tick waits while that thread is busy and
        /// never runs alongside other UI code. LogOutTimer is public, so other forms can start or
        /// stop it.
        /// </summary>
        public System.Windows.Forms.Timer LogOutTimer;
        private System.Windows.Forms.Timer HeartBeatTimer;
        private System.Windows.Forms.Timer MessagesTimer;
        private System.Windows.Forms.Timer SessionExpiredTimer;
        private System.Windows.Forms.Timer SessionWaitTimer;
        private RadPanelBarGroupElement radPanelBarGroupElement2;
        private RadPanelBarGroupElement radPanelBarGroupElement6;
        private RadPanelBarGroupElement radPanelBarGroupElement7;
        private RadPanelBar radPanelBarMarketWatch;
        private RadPanelBarGroupElement radPanelBarGroupElement3;
        private RadPanelBarGroupElement radPanelBarGroupElement4;
        private RadPanelBarGroupElement radPanelBarGroupElement5;
        private RadPanelBarGroupElement radPanelBarGroupElement8;
        private RadPanelBarGroupElement radPanelBarGroupElement9;
        private RadRibbonBarChunk radRibbonBarChunk6;
        private RadButtonElement radButtonElement32;
        private RadButtonElement radButtonElement33;
        private RadButtonElement radButtonElement34;
        private RadButtonElement radButtonElement35;
        private TabItem tabItem3;
        private TabItem tabItem2;
        private TabItem tabItem1;
        private Panel panel2;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        private Infragistics.Win.Misc.UltraDesktopAlert NotificationWindow;
        private Infragistics.Win.Misc.UltraPopupControlContainer popUpApplyView;
        private UltraExpandableGroupBox ultraExpandableGroupBox2;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Panel panelLeft;
        private Panel panelRight;
        private Panel panelDown;
        private Panel panelUp;
        private UltraGrid DepthOrdersGrid;
        private UltraGrid DepthPriceGrid;
        private UltraGrid SymbolHistoricalGrid;
        private UltraGrid IndexHistoricalGrid;
        private UltraGrid FinancialBalanceGrid;
        private UltraGrid ShareBalanceGrid;
        private RadTabStrip BalancesTab;
        private TabItem tabItem6;
        private TabItem tabItem7;
        private RadTabStrip ChartsTab;
        private TabItem tabItemSymbolHistorical;
        private TabItem tabItemIndexHistorical;
        private PictureBox pictureBoxMaximize;
        private PictureBox pictureBoxMinimize;
        private PictureBox pictureBoxClose;
        private RadButton radButtonBuy;
        private Panel panelDropDown;
        private UltraDropDownButton ShowResultDropDownButton;
        private UltraPopupControlContainer PopUpContainerSymHisResult;
        private RadButton radButtonYearAgo;
        private RadButton radButton3Quarter;
        private RadButton radButton2Quarter;
        private RadButton radButton1Quarter;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Label marketValueLbl;
        private Label label8;
        private Label marketStatusLbl;
        private Label label14;
        private Label marketVolumeLbl;
        private Label label12;
        private Label marketDateTimeLbl;
        private Label marketTradesLbl;
        private Label label10;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private Label label1;
        private Label indexLowLbl;
        private Label indexHighLbl;
        private Label label26;
        private Label label28;
        private Label indexChngPercentLbl;
        private Label indexNetChngLbl;
        private Label label24;
        private Label indexInitialLbl;
        private Label label20;
        private Label label22;
        private Label label222;
        private Label indexValueLbl;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private RadButton radButtonLast3Month;
        private RadButton radButtonLast2Month;
        private RadButton radButtonLastMonth;
        private RadRibbonBar radRibbonBar2;
        private TabItem tabItem8;
        private TabItem tabItem11;
        private TabItem tabItem12;
        private RadRibbonBarChunk profileChunkCustomization;
        private RadRibbonBarChunk profileChunkAccountInfo;
        private RadRibbonBarChunk profileChunkLoginInfo;
        private RadRibbonBarChunk profileChunkLanguage;
        private RadImageButtonElement profileChunkCustomizationBtnCreate;
        private RadImageButtonElement profileChunkCustomizationBtnApply;
        private RadImageButtonElement profileChunkAccountInfoBtnAccSheet;
        private RadImageButtonElement profileChunkAccountInfoBtnPortfolio;
        private RadImageButtonElement profileChunkLoginInfoBtnID;
        private RadImageButtonElement profileChunkLoginInfoBtnPass;
        private RadImageButtonElement profileChunkLanguageBtnLang;
        private RadRibbonBarChunk ordersChunkActions;
        private RadRibbonBarChunk ordersChunkUserOrders;
        private RadRibbonBarChunk ordersChunkBalances;
        private RadImageButtonElement ordersChunkActionsBtnBuy;
        private RadImageButtonElement ordersChunkActionsBtnSell;
        private RadImageButtonElement ordersChunkUserOrdersBtnAll;
        private RadImageButtonElement ordersChunkBalancesBtnFinancisl;
        private RadImageButtonElement ordersChunkBalancesBtnShare;
        private RadImageButtonElement ordersChunkBalancesBtnExchange;
        private RadRibbonBarChunk statisticsChunkMarket;
        private RadImageButtonElement statisticsChunkMarketBtnIndicies;
        private RadImageButtonElement statisticsChunkMarketBtnMDepth;
        private RadRibbonBarChunk statisticsChunkStatistics;
        private RadRibbonBarChunk statisticsChunkTools;
        private RadImageButtonElement statisticsChunkStatBtnIndex;
        private RadImageButtonElement statisticsChunkStatBtnSymbol;
        private RadImageButtonElement statisticsChunkToolsBtnNews;
        private RadImageButtonElement statisticsChunkToolsBtnAlerts;
        private Label labelTitle;
        private Label ordersPanelSellLblDate;
        private ChartDisplayer.ChartDisplayer chartDisplayerIndexHistorical;
        private ChartDisplayer.ChartDisplayer chartDisplayerSymbolHistorical;
        private RadButtonElement radBtnLogOut;
        
        private Panel preDefinedCustomizationPanelAllCustomizations;
        private ContextMenuStrip mwContextMenu;
        private ToolStripMenuItem buyToolStripMenuItem;
        private ToolStripMenuItem sellToolStripMenuItem;
        private ContextualTabGroup contextualTabGroup1;
        private ContextualTabGroup contextualTabGroup2;
        private RadButtonElement radBtnLogOutArb;
        private Panel panelWaitingBar;
        private Label labelDataState;
        private Label label2;
        private RadWaitingBar DataRecieveWaitingBar;
        private Label labelName;
        private Infragistics.Win.Misc.UltraDesktopAlert NewsWindow;
        private ToolStripMenuItem autoFitColumnToolStripMenuItem;
        private ToolStripMenuItem columnChooserToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem printToolStripMenuItem;
        /// <summary>
        /// Public, so any class holding the form can reach this menu and attach it to a control.
        /// </summary>
        public ContextMenuStrip gridsContextMenuStrip;
        private UltraGridColumnChooser GridColumnChooser;
        private UltraGridExcelExporter GridToExcelExporter;
        private Infragistics.Win.Misc.UltraPopupControlContainer PopUpColumnChooser;
        /// <summary>
        /// SaveFileDialog.ShowDialog returns DialogResult.OK only when a file was chosen, so
        /// FileName is meaningful only after that result.
        /// </summary>
        private SaveFileDialog saveFileDialogExportToExcel;

        public Label labelAlvaroConnection;
        public PictureBox pictureBoxAlvaroConnection;
        private Label labelCancelLogin;

        /// <summary>
        /// Like the other Windows Forms timers, these tick only while Enabled is true, and stopping
        /// one does not cut short a Tick handler already running.
        /// </summary>
        private System.Windows.Forms.Timer MessageTimerSecondSocket;
        private System.Windows.Forms.Timer timerSecondSocket;
        private Label labelSecondSocket;
        private System.Windows.Forms.Timer WatchTimer;

        private PictureBox pictureBoxMarketConnection;
        private ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Timer timeTimer;
        rotator2.marketWatchRotatorAppend marketWatchRotatorAppend1;
        Label labelMarketConnection;
        PictureBox indexDirpictureBox;
        private ToolStripMenuItem autoFitToolStripMenuItem;

        /// <summary>
        /// Public, so other classes can read, rebind or restyle the main grid directly.
        /// </summary>
        public UltraGrid MarketWatchGrid;
        private RadImageButtonElement menueItemOrdersBtnDailyTrades;
        private RadImageButtonElement radImageButtonElement3;
        private RadImageButtonElement radImageButtonElement4;
        private ToolStripMenuItem fullScreenToolStripMenuItem;
        private ToolStripMenuItem mWFontToolStripMenuItem;
        private ToolStripMenuItem largeToolStripMenuItem;
        private ToolStripMenuItem mediumToolStripMenuItem;
        private ToolStripMenuItem smallToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem boldToolStripMenuItem;
        private ToolStripMenuItem goToToolStripMenuItem;
        private ToolStripMenuItem accountSheetToolStripMenuItem;
        private ToolStripMenuItem portfolioToolStripMenuItem;
        private ToolStripMenuItem ordersListToolStripMenuItem;
        private ToolStripMenuItem dailyTradesToolStripMenuItem;
        private ToolStripMenuItem outstandingOrdersToolStripMenuItem;
        private ToolStripMenuItem financialBalanceToolStripMenuItem;
        private ToolStripMenuItem shareBalanceToolStripMenuItem;
        private ToolStripMenuItem currencyExchangeToolStripMenuItem;
        private ToolStripMenuItem indicesToolStripMenuItem;
        private ToolStripMenuItem notificationsToolStripMenuItem;
        private ToolStripMenuItem newsToolStripMenuItem;
        private ContextMenuStrip contextMenuStripTicker;
        private ToolStripMenuItem muteToolStripMenuItem;
        private Panel panelCorner;
        private Panel panelRUp;
        public RadTabStrip radTabStripMarketWatchstate;
        private ToolStripMenuItem columnChooserToolStripMenuItem1;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        private MenuStrip menuStripMainMenu;
        private ToolStripMenuItem OrdersToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem StatisticToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem tradesHistoricalToolStripMenuItem;
        private ToolStripMenuItem ProfileToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem toolStripMenuItem20;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private RadRibbonBarChunk radRibbonBarChunk11;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem marketInfoToolStripMenuItem;
        private ToolStripMenuItem financialBoardToolStripMenuItem;
        private ToolStripMenuItem highLightChangedSymbolToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator5;
        private RadImageButtonElement radImageButtonElement5;
        private RadRibbonBarChunk radRibbonBarChunk12;
        private RadImageButtonElement radImageButtonElement6;
        private ToolStripMenuItem showAllColumnsToolStripMenuItem;
        /// <summary>
        /// UltraDateTimeEditor.Value is typed object, so reading it as a date needs a cast to
        /// DateTime.
        /// </summary>
        private UltraDateTimeEditor radDateTimePicker1Sell;
        private UltraDateTimeEditor radDateTimePickerBuy;
        // Made with the form, so that LoadUpdateSettings, called before InitializeComponent, sets it.
        private UpdateController updateController1 = new UpdateController();
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem checkForUpdateToolStripMenuItem;
        private Infragistics.Win.Misc.UltraDesktopAlert UpdateAlert;
        private ToolStripMenuItem logOutToolStripMenuItem;
        /// <summary>
        /// UltraGridPrintDocument is a PrintDocument that lays out a grid's rows, and the preview
        /// dialog shows such a document before it goes to a printer.
        /// </summary>
        private UltraGridPrintDocument ultraGridPrintReports;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintReportsPreviewDialog;
        private ToolStripMenuItem printToolStripMenuItem1;
        private Rotator.Rotator rotatorNews;
        #region Form Border
        /// <summary>
        /// Returns a GDI region handle, or IntPtr.Zero on failure. The caller owns the handle. If
        /// it is not handed to the window through SetWindowRgn, it leaks unless it is released;
        /// Region.FromHrgn only copies it. The ellipse width and height set how much each corner is
        /// rounded.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn
           (
               int nLeftRect, int nTopRect, int nRightRect,
               int nBottomRect, int nWidthEllipse, int nHeightEllipse
           );
        /// <summary>
        /// Frees a GDI object such as a region from CreateRoundRectRgn and returns false if the
        /// handle is not valid. A region already given to a window through SetWindowRgn belongs to
        /// the system from then on and must not be freed.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// Synchronous: it returns only after the target window's procedure has handled the
        /// message, so sending to a window owned by the calling thread runs that handler at once.
        /// Public, so other classes can call it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Releases mouse capture held by a window on the calling thread; otherwise a control that
        /// captured the mouse on button-down would keep receiving the moves instead of the system
        /// move loop started by a caption message.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion
        /// <summary>
        /// Windows limits which process may bring a window to the front; when the request is
        /// refused the call returns false, and the window's taskbar button may flash instead.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

    }
}
