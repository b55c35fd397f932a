namespace ClientWindowsApplication
{
    using Client;
    using ConnectionClassDLL;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinGrid;
    using Kjs.AppLife.Update.Controller;
    using Microsoft.Win32;
    using Rotator;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using Telerik.Charting;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;
    using Telerik.WinControls.UI;
    using UserInactivityMonitoring;

    public partial class ClientForm : System.Windows.Forms.Form
    {
        private double totalBalanceInCurrentCurrency = 0;
        public bool cancelLogin = false;
        public bool TradesHistoricalFormFlag = false;
        public string EnglishCustomerName = "";
        public string ArabicCusomerName = "";
        private bool IsDefaultCustomizeExists = false;

        /// <summary>
        /// Client_Load sets this to 100 again.
        /// </summary>
        int HeartBeatInterval = 100;
        /// <summary>
        /// Holds the unfinished trailing fragment of the secondary socket's last read. It is
        /// prefixed to the next read so that a message split across two reads is rebuilt.
        /// </summary>
        private string RecentMessageSecondSocket = "";

        public string CompanyEnglishName = "";
        public string CompanyArabicName = "";
        public string Company = "";
        private bool shareNotFirstTime = false;
        public bool isReconnect = false;
        public bool CancelOrderFlag = false;
        public long maxSharesAllowed = 100000000;
        private int effectRow = 0;
        private int effectGridRow = 0;
        private int lastRow = 0;
        public bool isDemoAccount = false;
        public bool lastTenFlag = false;
        private bool MarketWatchFirstTimeFlag = true;
        private bool MarketWatchState = false;
        public bool IndexHistoricalFormFlag = false;
        public bool SymbolHistoricalFormFlag = false;
        bool isSellKeyPress = false;
        bool isBuyKeyPress = false;
        public bool isSellformNoMoney = false;
        public bool isBuyformNoMoney = false;
        public bool isUpdateformNoMoney = false;
        public bool isLastTenRequest = false;
        public string language = "";
        public int LogOutCounter = 0;
        public bool reLogin = false;
        public bool switchToEng = false;
        bool FullScreen = false;
        bool soundOff = false;
        public bool myViewFormFlag = false;
        public bool applyViewFormFlag = false;
        public bool accFormFlag = false;
        public bool prtfolioFormFlag = false;
        public bool userSettingsFormFlag = false;
        public bool changePassFormFlag = false;
        public bool buyFormFlag = false;
        public bool sellFromFlag = false;
        public bool lastTenOrdersFormFlag = false;
        public bool orderLIstFormFlag = false;
        public bool financialFormFlag = false;
        public bool ShareFormFlag = false;
        public bool exchangeFormFlag = false;
        public bool UpdateOrderFlag = false;
        public bool indiciesFormFlag = false;
        public bool marketDepthFormFlag = false;
        public bool alertFormFlag = false;
        public bool newsFormFlag = false;
        public bool profitDetailsFormFlag = false;
        public bool profitTotalFormFlag = false;
        public bool shareSheetFormFlag = false;
        private bool ArabicLanguage = false;
        private bool isLogOutClick = false;
        private bool dashBoardFirstTime = true;
        private bool MarketPriceFirstTime = true;
        private bool sendTickerOnLoginFlag = true;
        /// <summary>
        /// Filled by the date probe in Client_Load and passed to client.ConvertToDateTimeFormat
        /// when the date pickers are set.
        /// </summary>
        public string dateTimeFormat = "";
        private bool OSFirstTime = true;
        private bool TickerInLogin = true;
        private bool LoginEnd = false;
        public double DebitBalance = 0;
        public bool AllowDebitBalance = false;
        public int CurrencyExchangeMode = -1;
        /// <summary>
        /// Base folder for Settings.xml and UpdateSettings.xml, and the parent of the Arabic and
        /// English folders the constructor creates.
        /// </summary>
        public string FolderPath = Application.StartupPath + "\\xml";
        public bool ApplyTheme = false;
        public bool MinusNotation = false;
        public bool allowGTD = false;
        public bool accSheetInMultiCurr = false;
        public int GTDMaxDays = 0;
        /// <summary>
        /// Filled in Client_Load from GetPageContents("").
        /// </summary>
        string SourceIP = "";
        int customizationsCount = 0;
        UserInactivityMonitoring.IInactivityMonitor inactivityMonitor = null;
        /// <summary>
        /// Shared by two methods: Receiving_Secondary increments it to show a read count on
        /// labelSecondSocket, and UpdateMarketDepthOrderbook sets it to 0 and uses it as its loop
        /// counter over sell orders.
        /// </summary>
        int counter = 0;
        /// <summary>
        /// AddMarketTicker parses this as the fallback price when a ticker message has no price or
        /// a zero price; a parse failure there is caught and logged.
        /// </summary>
        private string lastTicketprice = "";
        string IP = "";
        string Port = "";
        string SecondPort = "";
        string DNS = "";
        private bool closeWithoutMessage = false;
        private double NetValue = 0;
        bool ISToday = false;
        private bool marketDepthFirstTime = true;
        string customizationName = "";
        private bool isMaximized = false;
        public string ColKey = "";
        private bool isColSorted = false;
        private int startIndex = 0;
        private string searchLetter = "";
        string newsDetail = "";
        string itemDataText = "";
        private System.ComponentModel.IContainer components = null;

        public ClientForm()
        {
            // Looks for another running process with the same product name (case ignored) but a
            // different id. When one is found, its window is brought forward and this process
            // kills itself, so the new start ends and the running copy stays.
            System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process proc in procs)
            {
                if (proc.ProcessName.ToLower() == System.Windows.Forms.Application.ProductName.ToLower())
                {
                    if (proc.Id != System.Diagnostics.Process.GetCurrentProcess().Id)
                    {
                        // The full executable path must also match, so a copy of the program
                        // started from a different folder is not stopped.
                        if (proc.MainModule.FileName == System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName)
                        {
                            SetForegroundWindow(proc.MainWindowHandle);
                            System.Diagnostics.Process.GetCurrentProcess().Kill();
                        }
                    }
                }
            }
            this.selectedCustomization = "All";
            // Both queues are filled by ReceivedFromServer and ReceivedFromServerSecondSocket and
            // emptied by the two message timers. All of these run on the UI thread, so the queues
            // need no locking.
            this.RecievedMessagesQueue = new Queue();
            this.RecievedMessagesQueueSecondSocket = new Queue();
            this.LoadUpdateSettings();
            // StartLoad shows a modal loading dialog on its own thread while InitializeComponent
            // builds the controls on this thread. That thread is then interrupted and aborted, and
            // any exception from doing so is ignored.
            Thread mThread = new Thread(StartLoad);
            mThread.Start();
            this.InitializeComponent();
            try
            {
                mThread.Interrupt();
                mThread.Abort();
            }
            catch
            {
            }
            // With true, CheckUpdate reloads UpdateSettings.xml itself and shows no "no update"
            // message when nothing is found.
            this.CheckUpdate(true);
            
            this.PanelMain.Visible = true;
            this.client = new global::Client.Client();
            this.generic = new windowsGenericDLL.WindowsGenericDLL();
            // Incoming and outgoing sequence numbers both start at 1 for a new session.
            this.IncomingSequenceNumber = 1L;
            OutGowingSequenceNumber = 1L;
            OutGowingMessages = new ArrayList();
            this.MarketDepthHash = new Hashtable();
            this.BuildDataTable();
            isSecondClose = false;
            RecentMessage = "";
            SessionExpiredTimerFlag = true;
            SessionWaitTimerFlag = true;
            customizationSymbolsCheckBoxes = new ArrayList();
            filterColumns = new ArrayList();
            filterRows = new ArrayList();
            // The connection object gets the startup path. Its newLog event goes to
            // conClassDLL_newLog, which is where authenticated is set and where authentication is
            // sent again.
            conClassDLL = new ConnectionClassDLL.ConnectionClass(Application.StartupPath);
            conClassDLL.newLog += new ConnectionClassDLL.loggerDelegate(conClassDLL_newLog);
            // Creates each language folder under FolderPath if it is missing. CreateDirectory also
            // creates the xml folder itself when it does not exist yet.
            if (!Directory.Exists(this.FolderPath + @"\Arabic"))
            {
                Directory.CreateDirectory(this.FolderPath + @"\Arabic");
            }
            if (!Directory.Exists(this.FolderPath + @"\English"))
            {
                Directory.CreateDirectory(this.FolderPath + @"\English");
            }
        }

        /// <summary>
        /// Checks on each tick until conClassDLL_newLog has set authenticated. The timer then stops
        /// itself before the secondary socket is started, so that startup runs only once.
        /// </summary>
        private void timerSecondSocket_Tick(object sender, EventArgs e)
        {
            if (authenticated)
            {
                timerSecondSocket.Stop();
                startSecondarySockets();
            }
        }

        /// <summary>
        /// Log texts are tested in order: the connection lost, disconnected and S_ERROR cases do
        /// nothing else. Any other log has its tagged entries read as tag=value pairs, and only the
        /// SR tag acts: STATUS_F sets authenticated, which lets timerSecondSocket start the
        /// secondary socket, and STATUS_K or STATUS_I send authentication again with the stored
        /// account number, user name and password.
        /// </summary>
        private void conClassDLL_newLog(string log, string[] tagedMessage)
        {
            if (log.Contains("CONSTAT|LOST"))
            {
            }

            else if (log.Contains("CONSTAT|DISCONNECTE"))
            {
            }
            else if (log.Contains("S_ERROR"))
            {
                string message =log.Split('|')[1];
            }
            else
                for (int i = 0; i < tagedMessage.Length; i++)
                {
                    if (tagedMessage[i] != "")
                    {
                        // An entry such as "SR=STATUS_F" gives tag "SR" and data "STATUS_F".
                        // Entries that are empty strings are skipped before this split.
                        string tag = tagedMessage[i].Split('=')[0];
                        string data = tagedMessage[i].Split('=')[1];
                        switch (tag)
                        {
                            case "SR":
                                switch (data)
                                {
                                    case "STATUS_F":
                                        authenticated = true;
                                        break;
                                    case "STATUS_K":
                                        conClassDLL.TIMW_Authinticate_CustomerUse(AccountNumber, userName, Password); // send authenticat msg
                                        break;
                                    case "STATUS_I":
                                        conClassDLL.TIMW_Authinticate_CustomerUse(AccountNumber, userName, Password); // send authenticat msg
                                        break;
                                }
                                break;
                        }
                    }
                }

        }

        /// <summary>
        /// Sends authentication and then takes the socket that the connection object holds through
        /// GetMySocket. Receiving_Secondary reads that socket in a loop on a new thread.
        /// </summary>
        private void startSecondarySockets()
        {
            conClassDLL.TIMW_Authinticate_CustomerUse(AccountNumber, userName, Password);
            secondarySocket = conClassDLL.GetMySocket();
            secondaryTStart = new ThreadStart(Receiving_Secondary);
            secondaryThread = new Thread(secondaryTStart);
            secondaryThread.Start();
            labelSecondSocket.Text = "Connected";
        }
        /// <summary>
        /// Runs on the helper thread started by the constructor. The style is applied to the form
        /// first, and then ShowDialog blocks this thread until the loading dialog closes or the
        /// thread is ended.
        /// </summary>
        private void StartLoad()
        {

            style.DeSerialisation(this);
            loadingDialog = new LoadingDialog(this, "Loading..");
            loadingDialog.ShowDialog();

        }
        /// <summary>
        /// A parameterless wrapper around CheckUpdate(true), so it matches the ThreadStart shape.
        /// </summary>
        private void StarUpdate()
        {
            this.CheckUpdate(true);
        }
        private void Client_Load(object sender, System.EventArgs e)
        {
            ResizeClass cls = new ResizeClass(this, this.panelRight, this.panelDown, this.panelLeft, this.panelRUp, this.panelCorner);
            
            // Finds the date order of the current culture. "30/3/2008" parses only when the day
            // comes first; if it fails, "3/30/2008" is tried for month first; if both fail, year
            // first is assumed.
            try
            {
                DateTime.Parse("30/3/2008");
                this.dateTimeFormat = "dd/mm/yyyy";
            }
            catch
            {
                try
                {
                    DateTime.Parse("3/30/2008");
                    this.dateTimeFormat = "mm/dd/yyyy";
                }
                catch
                {
                    this.dateTimeFormat = "yyyy/mm/dd";
                }
            }
            // The receive threads use this delegate to close the form on the UI thread after a
            // socket error.
            this.closeDelegateObject = new CloseFormDelegate(this.CloseForm);
            this.marketInfoFlag = false;
            this.PanelMain.Visible = false;
            this.HeartBeatInterval = 100;
            // Starting MessagesTimer here begins draining the primary receive queue, before any
            // login has taken place.
            this.MessagesTimer.Enabled = true;
            this.MessagesTimer.Start();
            this.lastRow = 0;
            this.DoOnFinancialBalanceStart();
            this.DoOnShareBalanceStart();
            this.BalancesTab.Visible = false;
            this.chartDisplayerIndexHistorical.ChartDisplayer_ResetPlotAreaSettings();
            this.chartDisplayerSymbolHistorical.ChartDisplayer_ResetPlotAreaSettings();
            this.ordersPanelBuy.IsSelected = true;
            this.ultraExplorerBar1.Cursor = Cursors.Hand;
            try
            {
                // The From date becomes the first day of the current month, built as
                // "1/<month>/<year>" and converted to dateTimeFormat. The other pickers get
                // today's date. A parse failure is only logged, and the pickers keep their
                // designer values.
                this.radDateTimePickerFromDate.Value = DateTime.Parse(this.client.ConvertToDateTimeFormat(("1/" + DateTime.Now.Month.ToString()) + "/" + DateTime.Now.Year.ToString(), this.dateTimeFormat));
                this.radDateTimePickerToDate.Value = DateTime.Today;
                this.radDateTimePicker1Sell.Value = DateTime.Today;
                this.radDateTimePickerBuy.Value = DateTime.Today;
            }
            catch (Exception ex)
            {
                this.WriteToLogFile("ClientForm Load", "Parse not Done " + ex.ToString());
            }
            // A hook-based monitor watches both mouse and keyboard input and raises Reactivated
            // when input starts again after it counts as idle.
            inactivityMonitor = MonitorCreator.CreateInstance(MonitorType.RegisterHook);
            inactivityMonitor.MonitorMouseEvents = true;
            inactivityMonitor.MonitorKeyboardEvents = true;
            inactivityMonitor.Interval = 1;
            inactivityMonitor.Reactivated += new EventHandler(this.Reactivated);
            inactivityMonitor.Enabled = true;
            MarketDepthFormsArray = new ArrayList();
            marketWatchRotatorAppend1.ItemsSpacing_Horizontal = 40;
            marketWatchRotatorAppend1.ItemsInnserSpacing = 7;
            marketWatchRotatorAppend1.Rotator_SetRotationDirection = rotator2.Rotator_RotationDirection.Up;
            // GetSettings must run before labelTitle is set, because it is what fills
            // CompanyEnglishName from Settings.xml.
            this.GetSettings();
            labelTitle.Text = CompanyEnglishName;
            SourceIP = this.GetPageContents("");
            // ShowDialog is modal, so the tab and rotator changes below run only after the login
            // dialog has closed.
            login = new LogIn(this);
            login.ShowDialog();
            this.BalancesTab.Visible = true;
            this.ChartsTab.Visible = false;
            rotatorNews.SpacesBetweenItems = 30;
            rotatorNews.TopMargine = 5;
        }

        /// <summary>
        /// Does nothing unless UpdateLocation is set and not blank. The installed version and the
        /// available version are compared on their first two parts. If either part of the installed
        /// version is lower, the update is mandatory: declining it kills the process. Otherwise the
        /// update is optional and may be declined. Errors, for example from a version without a
        /// minor part, are written to the error log.
        /// </summary>
        public void CheckUpdate(bool OnLogin)
        {
            try
            {

                if (this.updateController1.UpdateLocation != null)
                    if (this.updateController1.UpdateLocation.Trim() != "")
                    {
                        this.LoadUpdateSettings();
                        if (this.updateController1.CheckForUpdate())
                        {
                            string[] thisString = updateController1.Version.ToString().Split('.');
                            string[] thisupdateString = updateController1.CurrentUpdate.Version.ToString().Split('.');
                            // Example: installed 1.4 and available 1.6 gives 4 < 6, so the update
                            // is mandatory. Installed 1.4 and available 1.4.2 match on both parts,
                            // so the optional prompt appears.
                            if (int.Parse(thisString[0]) < int.Parse(thisupdateString[0]) || int.Parse(thisString[1]) < int.Parse(thisupdateString[1]))
                            {
                                m = new Message(this, "Update", "In Order To Login You must Update to the last version,Would you like to Update Now ?", true, "English");
                                if (m.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                                {
                                    this.updateController1.UpdateInteractive();
                                }
                                else
                                {
                                    Process.GetCurrentProcess().Kill();
                                }
                            }
                            else
                            {
                                m = new Message(this, "Update", "There is an Update Found,Would you like to Update Now ?", true, "English");
                                if (m.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                                {
                                    this.updateController1.UpdateInteractive();
                                }
                            }
                        }
                        else
                        {
                            // The "no update" notice appears only for a manual check. A check made
                            // at startup stays silent.
                            if (!OnLogin)
                            {
                                m = new Message(this, "Update", "No Update Founds", false, "Enlish", MessageTypes.Information);
                                m.ShowDialog();
                            }

                        }
                    }
            }
            catch (Exception e)
            {
                WriteErrorToLogFile(e.ToString());
            }
        }

        private void mUpdateController_DownloadUpdateProgressChanged(object sender, DownloadUpdateProgressChangedEventArgs e)
        {

        }
        /// <summary>
        /// Runs when the update download finishes: the loading dialog is closed first, and then the
        /// update is applied.
        /// </summary>
        private void updateController1_DownloadUpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            loadingDialog.Close();
            // Exit application and let the re-launcher update the application
            this.updateController1.ApplyUpdate();
        }

        /// <summary>
        /// Reads UpdateSettings.xml and copies each known child element of every top-level node
        /// onto the update controller; unknown names are ignored. publicKey takes InnerXml, so any
        /// markup inside it is kept. ProxyAddress is set only when it is not empty. Any failure,
        /// such as a missing file or a bad Version or Guid, is swallowed, and the assignments made
        /// before the failure stay in place.
        /// </summary>
        private void LoadUpdateSettings()
        {
            try
            {
                FileStream fileStream = new FileStream(FolderPath + "\\UpdateSettings.xml", FileMode.Open);
                System.Xml.XmlDocument doc = new XmlDocument();
                doc.Load(fileStream);
                fileStream.Close();
                foreach (XmlNode node in doc)
                {
                    foreach (XmlNode node2 in node)
                    {
                        switch (node2.Name)
                        {
                            case "Version":
                                this.updateController1.Version = new Version(node2.InnerText);
                                break;
                            case "applicationId":
                                this.updateController1.ApplicationId = new Guid(node2.InnerText);
                                break;
                            case "updateLocation":
                                this.updateController1.UpdateLocation = node2.InnerText;
                                break;
                            case "publicKey":
                                this.updateController1.PublicKeyToken = node2.InnerXml;
                                break;
                            case "UpdateLocationDomain":
                                this.updateController1.UpdateLocationDomain = node2.InnerText;
                                break;
                            case "UpdateLocationUserName":
                                this.updateController1.UpdateLocationUserName = node2.InnerText;
                                break;
                            case "UpdateLocationPassword":
                                this.updateController1.UpdateLocationPassword = node2.InnerText;
                                break;
                            case "ProxyDomain":
                                this.updateController1.ProxyDomain = node2.InnerText;
                                break;
                            case "ProxyAddress":
                                if (node2.InnerText != "")
                                    this.updateController1.ProxyAddress = new Uri(node2.InnerText);
                                break;
                            case "ProxyUserName":
                                this.updateController1.ProxyUserName = node2.InnerText;
                                break;
                            case "ProxyPassword":
                                this.updateController1.ProxyPassword = node2.InnerText;
                                break;
                        }

                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Reads the EnglishName, ArabicName and Company attributes from every element under each
        /// top-level node of Settings.xml. If there are several elements, the last one read wins. A
        /// missing file or a missing attribute throws, and the error is logged under "Connect To
        /// Server".
        /// </summary>
        private void GetSettings()
        {
            try
            {
                FileStream fileStream = new FileStream(FolderPath + "\\Settings.xml", FileMode.Open);
                System.Xml.XmlDocument doc = new XmlDocument();
                doc.Load(fileStream);
                fileStream.Close();
                foreach (XmlNode node in doc)
                {
                    foreach (XmlElement el in node)
                    {
                        CompanyEnglishName = el.Attributes["EnglishName"].Value;
                        CompanyArabicName = el.Attributes["ArabicName"].Value;
                        Company = el.Attributes["Company"].Value;
                    }
                }
            }
            catch (Exception e)
            {
                this.WriteToLogFile("Connect To Server", e.ToString());
            }
        }

        /// <summary>
        /// Blocking read loop for the primary socket, run on a background thread. Each read goes
        /// into a new 64 KB buffer, and the whole buffer is decoded, so the unused tail becomes
        /// '\0' characters that ReceivedFromServer trims off. Invoke is synchronous, so reads reach
        /// the UI thread in the order they arrived. A SocketException, including the one raised for
        /// a zero-byte read, closes the form. Any other exception is logged and ends the loop.
        /// </summary>
        public void Receiving()
        {
            try
            {
                while (true)
                {
                    byte[] buffer1 = new byte[0x10000];
                    // No bytes means the server closed the link.
                    if (serverSocket.Receive(buffer1) == 0)
                        throw new SocketException((int)SocketError.ConnectionReset);
                    string message = Encoding.UTF8.GetString(buffer1);
                    if (base.InvokeRequired)
                    {
                        base.Invoke(this.receivingDelegateObject, new object[] { message });
                    }
                    else
                    {
                        this.ReceivedFromServer(message);
                    }
                }
            }
            catch (SocketException)
            {
                try
                {
                    if (base.InvokeRequired)
                    {
                        base.Invoke(this.closeDelegateObject);
                    }
                    else
                    {
                        this.CloseForm();
                    }
                }
                catch
                {
                }
            }
            catch (Exception thrownException)
            {
                this.WriteToLogFile("Receiving", thrownException.ToString());
            }
        }

        /// <summary>
        /// Same read loop for the secondary socket, and each read also updates the read count shown
        /// on labelSecondSocket. The count is incremented on this background thread before the call
        /// is invoked on the UI thread.
        /// </summary>
        public void Receiving_Secondary()
        {
            try
            {
                while (true)
                {
                    byte[] buffer1 = new byte[0x10000];
                    // No bytes means the server closed the link, as on the first socket.
                    if (this.secondarySocket.Receive(buffer1) == 0)
                        throw new SocketException((int)SocketError.ConnectionReset);
                    string message = Encoding.UTF8.GetString(buffer1);
                    if (base.InvokeRequired)
                    {
                        base.Invoke(this.receivingSSocketLabelDelegateObject, new object[] { counter++.ToString() });
                    }
                    else
                    {
                        this.ChangeReceivingLabelSecondSocket((counter++).ToString());
                    }
                    if (base.InvokeRequired)
                    {
                        base.Invoke(this.receivingDelegateSecondSocketObject, new object[] { message });
                    }
                    else
                    {
                        this.ReceivedFromServerSecondSocket(message);
                    }
                }
            }
            catch (SocketException)
            {
                try
                {
                    if (base.InvokeRequired)
                    {
                        if (isLogOutClick)
                            base.Invoke(this.closeDelegateObject);
                        else
                            base.Invoke(this.checkSecondSocketDelegate);
                    }
                    else
                    {
                        if (isLogOutClick)
                            this.CloseForm();
                        else
                            this.SendSecondarySocketCheckMsg();
                    }
                }
                catch
                {
                }
            }
            catch (Exception)
            {
                try
                {
                    if (base.InvokeRequired)
                    {
                        base.Invoke(this.receivingSSocketLabelDelegateObject, new object[] { "Diconnected" });
                    }
                    else
                    {
                        this.ChangeReceivingLabelSecondSocket("Diconnected");
                    }
                }
                catch
                {
                }
                try
                {
                    if (isLogOutClick)
                    {
                        if (base.InvokeRequired)
                        {
                            base.Invoke(this.closeDelegateObject);
                        }
                        else
                        {
                            this.CloseForm();
                        }
                    }

                    else
                    {
                        if (base.InvokeRequired)
                        {
                            base.Invoke(this.checkSecondSocketDelegate);
                        }
                        else
                        {
                            this.SendSecondarySocketCheckMsg();
                        }
                    }
                }
                catch
                {
                }
            }
        }

        public void ReceivedFromServer(string message)
        {
            message = message.Trim('\0');
            string[] cMessage = message.Split('\u0002');
            string tMessage = this.RecentMessage;
            if (tMessage.Trim('\0') != "")
            {
                cMessage[0] = this.RecentMessage + cMessage[0];
            }
            this.RecentMessage = cMessage[cMessage.Length - 1];
            this.RecentMessage = this.RecentMessage.Trim(new char[] { '\u0002' });
            for (int i = 0; i < (cMessage.Length - 1); i++)
            {
                this.RecievedMessagesQueue.Enqueue(cMessage[i]);
            }
        }

        /// <summary>
        /// Same framing as ReceivedFromServer, with its own carry-over fragment and its own queue,
        /// so the two sockets never mix partial messages.
        /// </summary>
        public void ReceivedFromServerSecondSocket(string message)
        {
            message = message.Trim('\0');
            string[] cMessage = message.Split('\u0002');
            string tMessage = this.RecentMessageSecondSocket;
            if (tMessage.Trim('\0') != "")
            {
                cMessage[0] = this.RecentMessageSecondSocket + cMessage[0];
            }
            this.RecentMessageSecondSocket = cMessage[cMessage.Length - 1];
            this.RecentMessageSecondSocket = this.RecentMessageSecondSocket.Trim(new char[] { '\u0002' });
            for (int i = 0; i < (cMessage.Length - 1); i++)
            {
                this.RecievedMessagesQueueSecondSocket.Enqueue(cMessage[i]);
            }
        }

        private void MessagesTimer_Tick(object sender, System.EventArgs e)
        {
            this.MessagesTimer.Stop();
            while (this.RecievedMessagesQueue.Count != 0)
            {
                string message = this.RecievedMessagesQueue.Dequeue().ToString();
                if (!(message.Contains("247=TIC")))
                {
                    message = this.DecryptMessage(message);
                }
                string[] messageProcess = message.Split('\u0002');
                string[] mProcess = new string[messageProcess.Length];
                Array.Copy(messageProcess, mProcess, messageProcess.Length);
                for (int i = 0; i < mProcess.Length; i++)
                {
                    string s = mProcess[i].Trim('\0');
                    if (s != "")
                    {
                        this.MessageProcess(mProcess[i]);
                    }
                }
            }
            this.MessagesTimer.Start();

        }

        /// <summary>
        /// Same drain for the secondary queue, dispatching to MessageProcessSecondSocket. An empty
        /// message is also passed on without decryption.
        /// </summary>
        private void MessageTimerSecondSocket_Tick(object sender, System.EventArgs e)
        {
            MessageTimerSecondSocket.Stop();
            while (this.RecievedMessagesQueueSecondSocket.Count != 0)
            {
                string message = this.RecievedMessagesQueueSecondSocket.Dequeue().ToString();
                if (!(message.Contains("247=TIC") || message == ""))
                {
                    message = this.DecryptMessage(message);
                }
                string[] messageProcess = message.Split('\u0002');
                string[] mProcess = new string[messageProcess.Length];
                Array.Copy(messageProcess, mProcess, messageProcess.Length);
                for (int i = 0; i < mProcess.Length; i++)
                {
                    string s = mProcess[i].Trim('\0');
                    if (s != "")
                    {
                        this.MessageProcessSecondSocket(mProcess[i]);
                    }

                }
            }
            MessageTimerSecondSocket.Start();

        }

        /// <summary>
        /// Returns at once when no market depth window is open. Otherwise it finds the best price
        /// level on each side of OrderBookTable for the symbol and adds up the quantity at that
        /// level. It then calls the combo handler of every open MarketDepth window whose selected
        /// symbol matches, so that window reloads itself.
        /// </summary>
        public void UpdateMarketDepthOrderbook(string symbol, bool isexecute, string[] DataToProcess)
        {
            int sellRange = 0;
            int BuyRange = 0;
            double lastBidsPrice = 0;
            double lastAskPrice = 0;
            try
            {
                if (MarketDepthFormsArray.Count == 0)
                    return;
                int j = 0;
                double lastPrice = 0;
                for (int row = 0; row < MarketWatchGridTable.Rows.Count; row++)
                {
                    if (MarketWatchGridTable.Rows[row]["Symbol"].ToString().Trim() == symbol)
                    {
                        j = row;
                        double.TryParse(MarketWatchGridTable.Rows[j]["LastTrade"].ToString(), out lastPrice);
                        break;
                    }
                }
                // Single quotes are doubled so the symbol stays a valid string literal in the
                // DataTable.Select filter; O'X becomes 'O''X'.
                string filterSymbol = (symbol ?? "").Replace("'", "''");
                // Buy orders are sorted from the highest price down, and rows are added only while
                // their price text matches the first row. Example: rows 10.5/100, 10.5/50 and
                // 10.4/200 give BuyRange 150 and lastBidsPrice 10.5. With no rows, the price stays
                // at 0.0. Blank quantities are skipped; a quantity that is not a number throws,
                // and the error is logged.
                DataRow[] found = OrderBookTable.Select("Symbol='" + filterSymbol + "' and OrderVerb='B'", "Price DESC");
                if (found != null)
                {
                    int count = 0;
                    string previous = "0.0";
                    foreach (DataRow dr in found)
                    {
                        if (count == 0)
                        {
                            previous = dr["Price"].ToString();
                            if (dr["Quantity"].ToString() != "")
                                BuyRange += int.Parse(dr["Quantity"].ToString());
                        }
                        else if (previous == dr["Price"].ToString())
                        {
                            if (dr["Quantity"].ToString() != "")
                                BuyRange += int.Parse(dr["Quantity"].ToString());
                        }
                        else
                        {
                            break;
                        }
                        count++;
                    }
                    if (BuyRange < 0)
                        BuyRange = 0;
                    lastBidsPrice = double.Parse(previous);
                }
                // Sell orders are sorted from the lowest price up and use the same rule for the
                // best level, with the shared counter field as the loop counter.
                found = OrderBookTable.Select("Symbol='" + filterSymbol + "' and OrderVerb='S'", "Price ASC");
                counter = 0;
                if (found != null)
                {
                    string previous = "0.0";
                    foreach (DataRow dr in found)
                    {
                        if (counter == 0)
                        {
                            previous = dr["Price"].ToString();
                            if (dr["Quantity"].ToString() != "")
                                sellRange += int.Parse(dr["Quantity"].ToString());
                        }
                        else if (previous == dr["Price"].ToString())
                        {
                            if (dr["Quantity"].ToString() != "")
                                sellRange += int.Parse(dr["Quantity"].ToString());
                        }
                        else
                            break;
                        counter++;
                    }
                    lastAskPrice = double.Parse(previous);
                    if (sellRange < 0)
                        sellRange = 0;
                }

                for (int i = 0; i < MarketDepthFormsArray.Count; i++)
                {
                    if (((RadComboBoxItem)((MarketDepth)MarketDepthFormsArray[i]).radComboBoxDepthSymbols.SelectedItem).Text == symbol)
                    {
                        global::Client.MarketDepth depth = new global::Client.MarketDepth();
                        depth = (global::Client.MarketDepth)MarketDepthHash[(((RadComboBoxItem)((MarketDepth)MarketDepthFormsArray[i]).radComboBoxDepthSymbols.SelectedItem).Text)];

                        ((MarketDepth)MarketDepthFormsArray[i]).radComboBox1_SelectedIndexChanged(null, null);

                    }
                }
            }
            catch (Exception ex)
            {
                WriteErrorToLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Reads tag 100 as the description, 101 as the volume and 102 as the price. When the price
        /// is 0 it falls back to lastTicketprice. The price is compared with the symbol's LastTrade
        /// in MarketWatchGridTable: higher adds a green up item, lower a red down item, and equal
        /// an orange even item to the rotator. The add goes through Invoke when this runs off the
        /// UI thread.
        /// </summary>
        public void AddMarketTicker(string symbol, string[] DataToProcess)
        {

            try
            {
                string[] dataMessage = new string[2];
                string description = "";
                int volume = 0;
                double price = 0;
                for (int i = 0; i < DataToProcess.Length; i++)
                {
                    dataMessage = DataToProcess[i].Split('=');
                    switch (dataMessage[0])
                    {

                        case "100":
                            description = dataMessage[1];
                            break;
                        case "101": volume = int.Parse(dataMessage[1]); break;
                        case "102":
                            price = double.Parse(dataMessage[1]);
                            break;
                    }
                }
                if (price == 0)
                    price = double.Parse(lastTicketprice);
                // If the symbol is not in the grid, or its LastTrade does not parse, lastPrice
                // stays 0. Any positive price is then shown as a rise; for example, a last trade
                // of 5.2 and a price of 5.3 also show green.
                int j = 0;
                double lastPrice = 0;
                for (int counter = 0; counter < MarketWatchGridTable.Rows.Count; counter++)
                {
                    if (MarketWatchGridTable.Rows[counter]["Symbol"].ToString().Trim() == symbol)
                    {
                        j = counter;
                        double.TryParse(MarketWatchGridTable.Rows[j]["LastTrade"].ToString(), out lastPrice);
                        break;
                    }
                }

                // The ticker sound plays on a new thread unless sound is turned off, so the item
                // is added without waiting for the sound.
                if (!soundOff)
                {
                    TickerSoundThread = new Thread(PlayTickerSound);
                    TickerSoundThread.Start();
                }

                FontFamily font = new System.Drawing.FontFamily("Times New Roman");
                if (price > lastPrice)
                {
                    AddItem del = new AddItem(marketWatchRotatorAppend1.Rotator_AddNewItem);
                    if (this.InvokeRequired) this.Invoke(del, new object[] { symbol, volume.ToString(), Color.Black, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), price.ToString(), Color.Green, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), 13, System.Windows.Forms.Application.StartupPath + "\\shareUP.png", 15, 15, 5, ImageLayout.Stretch, font, Color.Black, FontStyle.Bold, 12 }); else del(symbol, volume.ToString(), Color.Black, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), price.ToString(), Color.Green, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), 13, System.Windows.Forms.Application.StartupPath + "\\shareUP.png", 15, 15, 5, ImageLayout.Stretch, font, Color.Black, FontStyle.Bold, 12);
                }
                else
                    if (price < lastPrice)
                    {
                        AddItem del = new AddItem(marketWatchRotatorAppend1.Rotator_AddNewItem);
                        if (this.InvokeRequired) this.Invoke(del, new object[] { symbol, volume.ToString(), Color.Black, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), price.ToString(), Color.Red, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), 13, System.Windows.Forms.Application.StartupPath + "\\shareDOWN.png", 15, 15, 5, ImageLayout.Stretch, font, Color.Black, FontStyle.Bold, 12 }); else del(symbol, volume.ToString(), Color.Black, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), price.ToString(), Color.Red, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), 13, System.Windows.Forms.Application.StartupPath + "\\shareDOWN.png", 15, 15, 5, ImageLayout.Stretch, font, Color.Black, FontStyle.Bold, 12);
                    }
                    else
                    {
                        AddItem del = new AddItem(marketWatchRotatorAppend1.Rotator_AddNewItem);
                        if (this.InvokeRequired) this.Invoke(del, new object[] { symbol, volume.ToString(), Color.Black, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), price.ToString(), Color.Orange, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), 13, System.Windows.Forms.Application.StartupPath + "\\shareEven.png", 15, 15, 5, ImageLayout.Stretch, font, Color.Black, FontStyle.Bold, 12 }); else del(symbol, volume.ToString(), Color.Black, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), price.ToString(), Color.Orange, new System.Drawing.Font(font, 12f, System.Drawing.FontStyle.Regular), 13, System.Windows.Forms.Application.StartupPath + "\\shareEven.png", 15, 15, 5, ImageLayout.Stretch, font, Color.Black, FontStyle.Bold, 12);
                    }

            }
            catch (Exception ex)
            {
                WriteErrorToLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Appends one line to Logfiles\dd_MM_yyyy.txt under the startup folder, so each day gets
        /// its own file. The error text follows the timestamp with no separator. Append creates the
        /// file but not the Logfiles folder. Any failure is swallowed after a try to close the
        /// streams, and that close is itself guarded in case they were never opened.
        /// </summary>
        public void WriteErrorToLogFile(string err)
        {
            FileStream fileStream = null;
            StreamWriter Swriter = null;
            try
            {
                string logPath = Application.StartupPath + "\\Logfiles\\";
                logPath = logPath + (DateTime.Now.ToString("dd_MM_yyyy") + ".txt");
                fileStream = new FileStream(logPath, FileMode.Append);
                Swriter = new StreamWriter(fileStream);
                Swriter.WriteLine("Date&Time=" + DateTime.Now.ToString() + err);
                Swriter.Close();
                fileStream.Close();
            }
            catch (Exception)
            {
                try
                {
                    Swriter.Close();
                    fileStream.Close();
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Must run on the UI thread; the receive thread reaches it through
        /// receivingSSocketLabelDelegateObject. Refresh repaints the label at once instead of
        /// waiting for the next paint.
        /// </summary>
        private void ChangeReceivingLabelSecondSocket(string Text)
        {
            this.labelSecondSocket.Text = Text;
            this.labelSecondSocket.Refresh();
        }

        /// <summary>
        /// Reads the session limits from the fixed market row in MarketInfoTable and multiplies
        /// each by 60, so 15 becomes 900. It then clears both counters and starts
        /// SessionExpiredTimer. If the row is missing, the timers are left untouched.
        /// </summary>
        private void GetSessionTimers()
        {
            DataRow[] markets = MarketInfoTable.Select("MarketID='" + "00000001" + "'");
            if (markets.Length != 0)
            {
                SessionExpiredTime = int.Parse(markets[0]["SessionExpiredTime"].ToString());
                SessionExpiredTime = SessionExpiredTime * 60;
                sessionWaitTime = int.Parse(markets[0]["SessionWaitTime"].ToString());
                sessionWaitTime = sessionWaitTime * 60;
                SessionWaitCounter = 0; SessionExpiredCounter = 0;
                SessionExpiredTimer.Enabled = true;
                this.SessionExpiredTimer.Start();
            }
        }
    }
}
