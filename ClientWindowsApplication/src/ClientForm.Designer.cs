namespace ClientWindowsApplication
{
    partial class ClientForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.ThemeSource themeSource1 = new Telerik.WinControls.ThemeSource();
            Telerik.WinControls.ThemeSource themeSource2 = new Telerik.WinControls.ThemeSource();
            this.panelUp = new System.Windows.Forms.Panel();
            this.pictureBoxMinimize = new System.Windows.Forms.PictureBox();
            this.pictureBoxMaximize = new System.Windows.Forms.PictureBox();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelRUp = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelDown = new System.Windows.Forms.Panel();
            this.panelCorner = new System.Windows.Forms.Panel();
            this.PanelMain = new System.Windows.Forms.Panel();
            this.panelInnerUp = new System.Windows.Forms.Panel();
            this.splitContainerControls = new System.Windows.Forms.SplitContainer();
            this.radRibbonBar1 = new Telerik.WinControls.UI.RadRibbonBar();
            this.menueItemProfile = new Telerik.WinControls.UI.TabItem();
            this.menueItemProfileChunkCustomize = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.menueItemProfileBtnCustomize = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemProfileBtnApplyCustomization = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemProfileChunkAccountInfo = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.menueItemProfileBtnAccountSheet = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemProfileBtnPortfolio = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemProfileChunkLogin = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.menueItemProfileBtnUserID = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemProfileBtnPassword = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radBtnLogOut = new Telerik.WinControls.UI.RadButtonElement();
            this.menueItemProfileChunkLanguage = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radImageButtonElement1 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemOrders = new Telerik.WinControls.UI.TabItem();
            this.menueItemOrdersChunkActions = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.menueItemOrdersBtnBuy = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemOrdersBtnSell = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemOrdersChunkUserOrders = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.menueItemOrdersBtnOutstandingOrders = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemOrdersBtnListAll = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemOrdersBtnDailyTrades = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemOrdersChunkBalances = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.menueItemOrdersBtnFinancisl = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemOrdersBtnShare = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemOrdersBtnMoney = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemStatistics = new Telerik.WinControls.UI.TabItem();
            this.menueItemStatisticsChunkMarket = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.menueItemStatisticsBtnSymbol = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemStatisticsBtnIndex = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemStatisticsChunkStatistics = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.menueItemStatisticsBtnDepth = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemStatisticsBtnIndices = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemStatisticsChunkTools = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.menueItemStatisticsBtnAlerts = new Telerik.WinControls.UI.RadImageButtonElement();
            this.menueItemStatisticsBtnNews = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radRibbonBarChunk11 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radImageButtonElement5 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radRibbonBar2 = new Telerik.WinControls.UI.RadRibbonBar();
            this.tabItem8 = new Telerik.WinControls.UI.TabItem();
            this.profileChunkCustomization = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.profileChunkCustomizationBtnCreate = new Telerik.WinControls.UI.RadImageButtonElement();
            this.profileChunkCustomizationBtnApply = new Telerik.WinControls.UI.RadImageButtonElement();
            this.profileChunkAccountInfo = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.profileChunkAccountInfoBtnAccSheet = new Telerik.WinControls.UI.RadImageButtonElement();
            this.profileChunkAccountInfoBtnPortfolio = new Telerik.WinControls.UI.RadImageButtonElement();
            this.profileChunkLoginInfo = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.profileChunkLoginInfoBtnID = new Telerik.WinControls.UI.RadImageButtonElement();
            this.profileChunkLoginInfoBtnPass = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radBtnLogOutArb = new Telerik.WinControls.UI.RadButtonElement();
            this.profileChunkLanguage = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.profileChunkLanguageBtnLang = new Telerik.WinControls.UI.RadImageButtonElement();
            this.tabItem11 = new Telerik.WinControls.UI.TabItem();
            this.ordersChunkActions = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.ordersChunkActionsBtnBuy = new Telerik.WinControls.UI.RadImageButtonElement();
            this.ordersChunkActionsBtnSell = new Telerik.WinControls.UI.RadImageButtonElement();
            this.ordersChunkUserOrders = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.ordersChunkUserOrdersBtnAll = new Telerik.WinControls.UI.RadImageButtonElement();
            this.ordersChunkBalances = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.ordersChunkBalancesBtnFinancisl = new Telerik.WinControls.UI.RadImageButtonElement();
            this.ordersChunkBalancesBtnShare = new Telerik.WinControls.UI.RadImageButtonElement();
            this.ordersChunkBalancesBtnExchange = new Telerik.WinControls.UI.RadImageButtonElement();
            this.tabItem12 = new Telerik.WinControls.UI.TabItem();
            this.statisticsChunkStatistics = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.statisticsChunkStatBtnSymbol = new Telerik.WinControls.UI.RadImageButtonElement();
            this.statisticsChunkStatBtnIndex = new Telerik.WinControls.UI.RadImageButtonElement();
            this.statisticsChunkMarket = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.statisticsChunkMarketBtnMDepth = new Telerik.WinControls.UI.RadImageButtonElement();
            this.statisticsChunkMarketBtnIndicies = new Telerik.WinControls.UI.RadImageButtonElement();
            this.statisticsChunkTools = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.statisticsChunkToolsBtnAlerts = new Telerik.WinControls.UI.RadImageButtonElement();
            this.statisticsChunkToolsBtnNews = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radRibbonBarChunk12 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radImageButtonElement6 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.ordersPanel = new Telerik.WinControls.UI.RadTabStrip();
            this.ordersPanelBuy = new Telerik.WinControls.UI.TabItem();
            this.ordersPanelBuyLblSymbol = new System.Windows.Forms.Label();
            this.radComboBoxSymbols = new Telerik.WinControls.UI.RadComboBox();
            this.ordersPanelBuyLblValidity = new System.Windows.Forms.Label();
            this.radComboBoxValidity = new Telerik.WinControls.UI.RadComboBox();
            this.ordersPanelBuyLblPrice = new System.Windows.Forms.Label();
            this.radTextBoxPrice = new Telerik.WinControls.UI.RadTextBox();
            this.radComboBoxPriceType = new Telerik.WinControls.UI.RadComboBox();
            this.ordersPanelBuyLblDate = new System.Windows.Forms.Label();
            this.radDateTimePickerBuy = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ordersPanelBuyLblQuantity = new System.Windows.Forms.Label();
            this.radTextBoxQuantity = new Telerik.WinControls.UI.RadTextBox();
            this.ordersPanelBuyLblValue = new System.Windows.Forms.Label();
            this.radTextBoxValue = new Telerik.WinControls.UI.RadTextBox();
            this.radButtonBuy = new Telerik.WinControls.UI.RadButton();
            this.radButtonBuyReset = new Telerik.WinControls.UI.RadButton();
            this.ordersPanelSell = new Telerik.WinControls.UI.TabItem();
            this.ordersPanelSellLblSymbol = new System.Windows.Forms.Label();
            this.radComboBoxSymbolsSell = new Telerik.WinControls.UI.RadComboBox();
            this.ordersPanelSellLblValidity = new System.Windows.Forms.Label();
            this.radComboBoxValiditySell = new Telerik.WinControls.UI.RadComboBox();
            this.ordersPanelSellLblPrice = new System.Windows.Forms.Label();
            this.radTextBoxPriceSell = new Telerik.WinControls.UI.RadTextBox();
            this.radComboBoxPriceTypeSell = new Telerik.WinControls.UI.RadComboBox();
            this.ordersPanelSellLblDate = new System.Windows.Forms.Label();
            this.radDateTimePicker1Sell = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ordersPanelSellLblQuantity = new System.Windows.Forms.Label();
            this.radTextBoxQuantitySell = new Telerik.WinControls.UI.RadTextBox();
            this.ordersPanelSellLblValue = new System.Windows.Forms.Label();
            this.radTextBoxValueSell = new Telerik.WinControls.UI.RadTextBox();
            this.radButtonSell = new Telerik.WinControls.UI.RadButton();
            this.radButtonSellReset = new Telerik.WinControls.UI.RadButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBoxAlvaroConnection = new System.Windows.Forms.PictureBox();
            this.labelAlvaroConnection = new System.Windows.Forms.Label();
            this.pictureBoxMarketConnection = new System.Windows.Forms.PictureBox();
            this.labelMarketConnection = new System.Windows.Forms.Label();
            this.labelSecondSocket = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.rotatorNews = new Rotator.Rotator();
            this.marketWatchRotatorAppend1 = new rotator2.marketWatchRotatorAppend();
            this.panelWaitingBar = new System.Windows.Forms.Panel();
            this.labelDataState = new System.Windows.Forms.Label();
            this.DataRecieveWaitingBar = new Telerik.WinControls.UI.RadWaitingBar();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCancelLogin = new System.Windows.Forms.Label();
            this.splitContainerMarketWatch = new System.Windows.Forms.SplitContainer();
            this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.marketDateTimeLbl = new System.Windows.Forms.Label();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.label14 = new System.Windows.Forms.Label();
            this.marketValueLbl = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.marketVolumeLbl = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.marketTradesLbl = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.marketStatusLbl = new System.Windows.Forms.Label();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.label222 = new System.Windows.Forms.Label();
            this.indexValueLbl = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.indexDirpictureBox = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.indexInitialLbl = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.indexNetChngLbl = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.indexChngPercentLbl = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.indexHighLbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.indexLowLbl = new System.Windows.Forms.Label();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.splitContainerCenter = new System.Windows.Forms.SplitContainer();
            this.ultraExpandableGroupBoxDashBoard = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.splitContainerDashBoard = new System.Windows.Forms.SplitContainer();
            this.groupBoxDashLeft = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.radComboBoxDepthPriceSymbols = new Telerik.WinControls.UI.RadComboBox();
            this.radTabStripDepth = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem13 = new Telerik.WinControls.UI.TabItem();
            this.DepthPriceGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabItem14 = new Telerik.WinControls.UI.TabItem();
            this.DepthOrdersGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBoxDashRight = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.BalancesTab = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem6 = new Telerik.WinControls.UI.TabItem();
            this.FinancialBalanceGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabItem7 = new Telerik.WinControls.UI.TabItem();
            this.ShareBalanceGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ChartsTab = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItemSymbolHistorical = new Telerik.WinControls.UI.TabItem();
            this.label7 = new System.Windows.Forms.Label();
            this.radComboBoxSymbolsHist = new Telerik.WinControls.UI.RadComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.radDateTimePickerFromDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.radDateTimePickerToDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.ShowResultDropDownButton = new Infragistics.Win.Misc.UltraDropDownButton();
            this.panelDropDown = new System.Windows.Forms.Panel();
            this.radButtonToday = new Telerik.WinControls.UI.RadButton();
            this.radButtonWeek = new Telerik.WinControls.UI.RadButton();
            this.radButtonMonth = new Telerik.WinControls.UI.RadButton();
            this.radButtonLastMonth = new Telerik.WinControls.UI.RadButton();
            this.radButtonLast2Month = new Telerik.WinControls.UI.RadButton();
            this.radButtonLast3Month = new Telerik.WinControls.UI.RadButton();
            this.radButtonYear = new Telerik.WinControls.UI.RadButton();
            this.radButton1Quarter = new Telerik.WinControls.UI.RadButton();
            this.radButton2Quarter = new Telerik.WinControls.UI.RadButton();
            this.radButton3Quarter = new Telerik.WinControls.UI.RadButton();
            this.radButtonYearAgo = new Telerik.WinControls.UI.RadButton();
            this.SymbolHistoricalGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.chartDisplayerSymbolHistorical = new ChartDisplayer.ChartDisplayer();
            this.tabItemIndexHistorical = new Telerik.WinControls.UI.TabItem();
            this.label18 = new System.Windows.Forms.Label();
            this.radComboBoxIndex = new Telerik.WinControls.UI.RadComboBox();
            this.IndexHistoricalGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.chartDisplayerIndexHistorical = new ChartDisplayer.ChartDisplayer();
            this.MarketWatchGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.radTabStripMarketWatchstate = new Telerik.WinControls.UI.RadTabStrip();
            this.radPanelMarketWatchHeader = new Telerik.WinControls.UI.RadPanel();
            this.mwContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.buyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portfolioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordersListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyTradesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outstandingOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financialBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shareBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currencyExchangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notificationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.autoFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnChooserToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mWFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.boldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.marketInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financialBoardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highLightChangedSymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.autoFitColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTicker = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.muteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripMainMenu = new System.Windows.Forms.MenuStrip();
            this.OrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.StatisticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tradesHistoricalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preDefinedCustomizationPanel = new System.Windows.Forms.Panel();
            this.preDefinedCustomizationPanelAllCustomizations = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.MessagesTimer = new System.Windows.Forms.Timer(this.components);
            this.MessageTimerSecondSocket = new System.Windows.Forms.Timer(this.components);
            this.timerSecondSocket = new System.Windows.Forms.Timer(this.components);
            this.HeartBeatTimer = new System.Windows.Forms.Timer(this.components);
            this.LogOutTimer = new System.Windows.Forms.Timer(this.components);
            this.SessionExpiredTimer = new System.Windows.Forms.Timer(this.components);
            this.SessionWaitTimer = new System.Windows.Forms.Timer(this.components);
            this.WatchTimer = new System.Windows.Forms.Timer(this.components);
            this.timeTimer = new System.Windows.Forms.Timer(this.components);
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.NotificationWindow = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.NewsWindow = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.UpdateAlert = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.popUpApplyView = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.PopUpColumnChooser = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.PopUpContainerSymHisResult = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.GridColumnChooser = new Infragistics.Win.UltraWinGrid.UltraGridColumnChooser();
            this.saveFileDialogExportToExcel = new System.Windows.Forms.SaveFileDialog();
            this.ultraGridPrintReports = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument();
            this.GridToExcelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
            this.ultraPrintReportsPreviewDialog = new Infragistics.Win.Printing.UltraPrintPreviewDialog();
            this.contextualTabGroup1 = new Telerik.WinControls.UI.ContextualTabGroup();
            this.contextualTabGroup2 = new Telerik.WinControls.UI.ContextualTabGroup();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.radRibbonBarChunk1 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radImageButtonElement2 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radButtonElement3 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement4 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarChunk2 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radButtonElement1 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement2 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarChunk3 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radButtonElement5 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement6 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarChunk4 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radButtonElement7 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement8 = new Telerik.WinControls.UI.RadButtonElement();
            this.tabItem2 = new Telerik.WinControls.UI.TabItem();
            this.radRibbonBarChunk5 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radButtonElement9 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement10 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarChunk7 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radButtonElement11 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement12 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement13 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarChunk8 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radButtonElement14 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement15 = new Telerik.WinControls.UI.RadButtonElement();
            this.tabItem3 = new Telerik.WinControls.UI.TabItem();
            this.radRibbonBarChunk9 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radButtonElement16 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement17 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarChunk10 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radButtonElement18 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement19 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarChunk6 = new Telerik.WinControls.UI.RadRibbonBarChunk();
            this.radButtonElement32 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement33 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement34 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement35 = new Telerik.WinControls.UI.RadButtonElement();
            this.radImageButtonElement3 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.radImageButtonElement4 = new Telerik.WinControls.UI.RadImageButtonElement();
            this.tabItem4 = new Telerik.WinControls.UI.TabItem();
            this.tabItem5 = new Telerik.WinControls.UI.TabItem();
            this.tabItemMarketWatch = new Telerik.WinControls.UI.TabItem();
            this.tabItemTradingWatch = new Telerik.WinControls.UI.TabItem();
            this.radPanelBarMarketWatch = new Telerik.WinControls.UI.RadPanelBar();
            this.radPanelBarGroupElement2 = new Telerik.WinControls.UI.RadPanelBarGroupElement();
            this.radPanelBarGroupElement3 = new Telerik.WinControls.UI.RadPanelBarGroupElement();
            this.radPanelBarGroupElement4 = new Telerik.WinControls.UI.RadPanelBarGroupElement();
            this.radPanelBarGroupElement5 = new Telerik.WinControls.UI.RadPanelBarGroupElement();
            this.radPanelBarGroupElement6 = new Telerik.WinControls.UI.RadPanelBarGroupElement();
            this.radPanelBarGroupElement7 = new Telerik.WinControls.UI.RadPanelBarGroupElement();
            this.radPanelBarGroupElement8 = new Telerik.WinControls.UI.RadPanelBarGroupElement();
            this.radPanelBarGroupElement9 = new Telerik.WinControls.UI.RadPanelBarGroupElement();
            this.panelUp.SuspendLayout();
            this.panelDown.SuspendLayout();
            this.PanelMain.SuspendLayout();
            this.panelInnerUp.SuspendLayout();
            this.splitContainerControls.Panel1.SuspendLayout();
            this.splitContainerControls.Panel2.SuspendLayout();
            this.splitContainerControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersPanel)).BeginInit();
            this.ordersPanelBuy.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxValidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxPriceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonBuyReset)).BeginInit();
            this.ordersPanelSell.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxSymbolsSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxValiditySell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxPriceSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxPriceTypeSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePicker1Sell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxQuantitySell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxValueSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSellReset)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelWaitingBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataRecieveWaitingBar)).BeginInit();
            this.splitContainerMarketWatch.Panel1.SuspendLayout();
            this.splitContainerMarketWatch.Panel2.SuspendLayout();
            this.splitContainerMarketWatch.SuspendLayout();
            this.ultraExpandableGroupBox2.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            this.splitContainerCenter.Panel1.SuspendLayout();
            this.splitContainerCenter.Panel2.SuspendLayout();
            this.splitContainerCenter.SuspendLayout();
            this.ultraExpandableGroupBoxDashBoard.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            this.splitContainerDashBoard.Panel1.SuspendLayout();
            this.splitContainerDashBoard.Panel2.SuspendLayout();
            this.splitContainerDashBoard.SuspendLayout();
            this.groupBoxDashLeft.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxDepthPriceSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStripDepth)).BeginInit();
            this.tabItem13.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DepthPriceGrid)).BeginInit();
            this.tabItem14.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DepthOrdersGrid)).BeginInit();
            this.groupBoxDashRight.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BalancesTab)).BeginInit();
            this.tabItem6.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FinancialBalanceGrid)).BeginInit();
            this.tabItem7.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShareBalanceGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartsTab)).BeginInit();
            this.tabItemSymbolHistorical.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxSymbolsHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerToDate)).BeginInit();
            this.panelDropDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonToday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLastMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLast2Month)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLast3Month)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1Quarter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2Quarter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3Quarter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonYearAgo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolHistoricalGrid)).BeginInit();
            this.tabItemIndexHistorical.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexHistoricalGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStripMarketWatchstate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelMarketWatchHeader)).BeginInit();
            this.mwContextMenu.SuspendLayout();
            this.gridsContextMenuStrip.SuspendLayout();
            this.contextMenuStripTicker.SuspendLayout();
            this.menuStripMainMenu.SuspendLayout();
            this.preDefinedCustomizationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelBarMarketWatch)).BeginInit();
            this.SuspendLayout();
            // 
            // panelUp
            // 
            this.panelUp.Controls.Add(this.pictureBoxMinimize);
            this.panelUp.Controls.Add(this.pictureBoxMaximize);
            this.panelUp.Controls.Add(this.pictureBoxClose);
            this.panelUp.Controls.Add(this.labelTitle);
            this.panelUp.Controls.Add(this.panelRUp);
            this.panelUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUp.Location = new System.Drawing.Point(0, 0);
            this.panelUp.Name = "panelUp";
            this.panelUp.Size = new System.Drawing.Size(1024, 46);
            this.panelUp.TabIndex = 1;
            this.panelUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            this.panelUp.DoubleClick += new System.EventHandler(this.panelUp_DoubleClick);
            this.panelUp.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDoubleClick);
            // 
            // pictureBoxMinimize
            // 
            this.pictureBoxMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_Normal;
            this.pictureBoxMinimize.Location = new System.Drawing.Point(884, 5);
            this.pictureBoxMinimize.Name = "pictureBoxMinimize";
            this.pictureBoxMinimize.Size = new System.Drawing.Size(46, 25);
            this.pictureBoxMinimize.TabIndex = 2;
            this.pictureBoxMinimize.TabStop = false;
            this.pictureBoxMinimize.Click += new System.EventHandler(this.pictureBoxMinimize_Click);
            this.pictureBoxMinimize.MouseEnter += new System.EventHandler(this.pictureBoxMinimize_MouseEnter);
            this.pictureBoxMinimize.MouseLeave += new System.EventHandler(this.pictureBoxMinimize_MouseLeave);
            // 
            // pictureBoxMaximize
            // 
            this.pictureBoxMaximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxMaximize.Image = global::ClientWindowsApplication.Properties.Resources.Maximize_Normal;
            this.pictureBoxMaximize.Location = new System.Drawing.Point(930, 5);
            this.pictureBoxMaximize.Name = "pictureBoxMaximize";
            this.pictureBoxMaximize.Size = new System.Drawing.Size(46, 25);
            this.pictureBoxMaximize.TabIndex = 3;
            this.pictureBoxMaximize.TabStop = false;
            this.pictureBoxMaximize.Click += new System.EventHandler(this.pictureBoxMaximize_Click);
            this.pictureBoxMaximize.MouseEnter += new System.EventHandler(this.pictureBoxMaximize_MouseEnter);
            this.pictureBoxMaximize.MouseLeave += new System.EventHandler(this.pictureBoxMaximize_MouseLeave);
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_Normal;
            this.pictureBoxClose.Location = new System.Drawing.Point(976, 5);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(46, 25);
            this.pictureBoxClose.TabIndex = 4;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            this.pictureBoxClose.MouseEnter += new System.EventHandler(this.pictureBoxClose_MouseEnter);
            this.pictureBoxClose.MouseLeave += new System.EventHandler(this.pictureBoxClose_MouseLeave);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(25, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // panelRUp
            // 
            this.panelRUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRUp.Location = new System.Drawing.Point(0, 0);
            this.panelRUp.Name = "panelRUp";
            this.panelRUp.Size = new System.Drawing.Size(1024, 5);
            this.panelRUp.TabIndex = 6;
            // 
            // panelLeft
            // 
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 46);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(7, 715);
            this.panelLeft.TabIndex = 7;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1017, 46);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(7, 715);
            this.panelRight.TabIndex = 8;
            // 
            // panelDown
            // 
            this.panelDown.Controls.Add(this.panelCorner);
            this.panelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDown.Location = new System.Drawing.Point(0, 761);
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new System.Drawing.Size(1024, 7);
            this.panelDown.TabIndex = 9;
            // 
            // panelCorner
            // 
            this.panelCorner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCorner.Location = new System.Drawing.Point(1001, -11);
            this.panelCorner.Name = "panelCorner";
            this.panelCorner.Size = new System.Drawing.Size(23, 18);
            this.panelCorner.TabIndex = 10;
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.splitContainerMarketWatch);
            this.PanelMain.Controls.Add(this.panelWaitingBar);
            this.PanelMain.Controls.Add(this.marketWatchRotatorAppend1);
            this.PanelMain.Controls.Add(this.rotatorNews);
            this.PanelMain.Controls.Add(this.panel2);
            this.PanelMain.Controls.Add(this.panelInnerUp);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(7, 46);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(1010, 715);
            this.PanelMain.TabIndex = 11;
            // 
            // panelInnerUp
            // 
            this.panelInnerUp.Controls.Add(this.splitContainerControls);
            this.panelInnerUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInnerUp.Location = new System.Drawing.Point(0, 0);
            this.panelInnerUp.Name = "panelInnerUp";
            this.panelInnerUp.Size = new System.Drawing.Size(1010, 135);
            this.panelInnerUp.TabIndex = 12;
            // 
            // splitContainerControls
            // 
            this.splitContainerControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControls.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerControls.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControls.Name = "splitContainerControls";
            // 
            // splitContainerControls.Panel1
            // 
            this.splitContainerControls.Panel1.Controls.Add(this.radRibbonBar1);
            this.splitContainerControls.Panel1.Controls.Add(this.radRibbonBar2);
            // 
            // splitContainerControls.Panel2
            // 
            this.splitContainerControls.Panel2.Controls.Add(this.radPanel1);
            this.splitContainerControls.Size = new System.Drawing.Size(1010, 135);
            this.splitContainerControls.SplitterDistance = 555;
            this.splitContainerControls.TabIndex = 13;
            // 
            // radRibbonBar1
            // 
            this.radRibbonBar1.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemProfile,
            this.menueItemOrders,
            this.menueItemStatistics});
            this.radRibbonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radRibbonBar1.Location = new System.Drawing.Point(0, 0);
            this.radRibbonBar1.Name = "radRibbonBar1";
            this.radRibbonBar1.Size = new System.Drawing.Size(555, 135);
            this.radRibbonBar1.TabIndex = 14;
            // 
            // menueItemProfile
            // 
            this.menueItemProfile.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemProfileChunkCustomize,
            this.menueItemProfileChunkAccountInfo,
            this.menueItemProfileChunkLogin,
            this.menueItemProfileChunkLanguage});
            this.menueItemProfile.Text = "Profile";
            // 
            // menueItemProfileChunkCustomize
            // 
            this.menueItemProfileChunkCustomize.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemProfileBtnCustomize,
            this.menueItemProfileBtnApplyCustomization});
            this.menueItemProfileChunkCustomize.Text = "Customize";
            // 
            // menueItemProfileBtnCustomize
            // 
            this.menueItemProfileBtnCustomize.Text = "Market Watch View";
            this.menueItemProfileBtnCustomize.Click += new System.EventHandler(this.menueItemProfileBtnCustomize_Click);
            // 
            // menueItemProfileBtnApplyCustomization
            // 
            this.menueItemProfileBtnApplyCustomization.Text = "Apply View";
            // 
            // menueItemProfileChunkAccountInfo
            // 
            this.menueItemProfileChunkAccountInfo.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemProfileBtnAccountSheet,
            this.menueItemProfileBtnPortfolio});
            this.menueItemProfileChunkAccountInfo.Text = "Account Info";
            // 
            // menueItemProfileBtnAccountSheet
            // 
            this.menueItemProfileBtnAccountSheet.Text = "Account Sheet";
            this.menueItemProfileBtnAccountSheet.Click += new System.EventHandler(this.accountSheetToolStripMenuItem_Click);
            // 
            // menueItemProfileBtnPortfolio
            // 
            this.menueItemProfileBtnPortfolio.Text = "Portfolio";
            this.menueItemProfileBtnPortfolio.Click += new System.EventHandler(this.portfolioToolStripMenuItem_Click);
            // 
            // menueItemProfileChunkLogin
            // 
            this.menueItemProfileChunkLogin.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemProfileBtnUserID,
            this.menueItemProfileBtnPassword,
            this.radBtnLogOut});
            this.menueItemProfileChunkLogin.Text = "Login Info";
            // 
            // menueItemProfileBtnUserID
            // 
            this.menueItemProfileBtnUserID.Text = "User Settings";
            this.menueItemProfileBtnUserID.Click += new System.EventHandler(this.menueItemProfileBtnUserID_Click);
            // 
            // menueItemProfileBtnPassword
            // 
            this.menueItemProfileBtnPassword.Text = "Password";
            this.menueItemProfileBtnPassword.Click += new System.EventHandler(this.menueItemProfileBtnPassword_Click);
            // 
            // radBtnLogOut
            // 
            this.radBtnLogOut.Text = "Log Out";
            this.radBtnLogOut.Click += new System.EventHandler(this.radBtnLogOut_Click);
            // 
            // menueItemProfileChunkLanguage
            // 
            this.menueItemProfileChunkLanguage.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radImageButtonElement1});
            this.menueItemProfileChunkLanguage.Text = "Language";
            // 
            // radImageButtonElement1
            // 
            this.radImageButtonElement1.Text = "عربي";
            this.radImageButtonElement1.Click += new System.EventHandler(this.radImageButtonElement1_Click_1);
            // 
            // menueItemOrders
            // 
            this.menueItemOrders.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemOrdersChunkActions,
            this.menueItemOrdersChunkUserOrders,
            this.menueItemOrdersChunkBalances});
            this.menueItemOrders.Text = "Orders";
            // 
            // menueItemOrdersChunkActions
            // 
            this.menueItemOrdersChunkActions.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemOrdersBtnBuy,
            this.menueItemOrdersBtnSell});
            this.menueItemOrdersChunkActions.Text = "Actions";
            // 
            // menueItemOrdersBtnBuy
            // 
            this.menueItemOrdersBtnBuy.Text = "Buy";
            this.menueItemOrdersBtnBuy.Click += new System.EventHandler(this.menueItemOrdersBtnBuy_Click);
            // 
            // menueItemOrdersBtnSell
            // 
            this.menueItemOrdersBtnSell.Text = "Sell";
            this.menueItemOrdersBtnSell.Click += new System.EventHandler(this.menueItemOrdersBtnSell_Click);
            // 
            // menueItemOrdersChunkUserOrders
            // 
            this.menueItemOrdersChunkUserOrders.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemOrdersBtnOutstandingOrders,
            this.menueItemOrdersBtnListAll,
            this.menueItemOrdersBtnDailyTrades});
            this.menueItemOrdersChunkUserOrders.Text = "User Orders";
            // 
            // menueItemOrdersBtnOutstandingOrders
            // 
            this.menueItemOrdersBtnOutstandingOrders.Text = "Outstanding";
            this.menueItemOrdersBtnOutstandingOrders.Click += new System.EventHandler(this.outstandingOrdersToolStripMenuItem_Click);
            // 
            // menueItemOrdersBtnListAll
            // 
            this.menueItemOrdersBtnListAll.Text = "Order List";
            this.menueItemOrdersBtnListAll.Click += new System.EventHandler(this.ordersListToolStripMenuItem_Click);
            // 
            // menueItemOrdersBtnDailyTrades
            // 
            this.menueItemOrdersBtnDailyTrades.Text = "Daily Trades";
            this.menueItemOrdersBtnDailyTrades.Click += new System.EventHandler(this.dailyTrades_Click);
            // 
            // menueItemOrdersChunkBalances
            // 
            this.menueItemOrdersChunkBalances.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemOrdersBtnFinancisl,
            this.menueItemOrdersBtnShare,
            this.menueItemOrdersBtnMoney});
            this.menueItemOrdersChunkBalances.Text = "Balances";
            // 
            // menueItemOrdersBtnFinancisl
            // 
            this.menueItemOrdersBtnFinancisl.Text = "Financial";
            this.menueItemOrdersBtnFinancisl.Click += new System.EventHandler(this.financialBalanceToolStripMenuItem_Click);
            // 
            // menueItemOrdersBtnShare
            // 
            this.menueItemOrdersBtnShare.Text = "Shares";
            this.menueItemOrdersBtnShare.Click += new System.EventHandler(this.shareBalanceToolStripMenuItem_Click);
            // 
            // menueItemOrdersBtnMoney
            // 
            this.menueItemOrdersBtnMoney.Text = "Exchange";
            this.menueItemOrdersBtnMoney.Click += new System.EventHandler(this.currencyExchangeToolStripMenuItem_Click);
            // 
            // menueItemStatistics
            // 
            this.menueItemStatistics.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemStatisticsChunkMarket,
            this.menueItemStatisticsChunkStatistics,
            this.menueItemStatisticsChunkTools,
            this.radRibbonBarChunk11});
            this.menueItemStatistics.Text = "Statistics";
            // 
            // menueItemStatisticsChunkMarket
            // 
            this.menueItemStatisticsChunkMarket.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemStatisticsBtnSymbol,
            this.menueItemStatisticsBtnIndex});
            this.menueItemStatisticsChunkMarket.Text = "Statistics";
            // 
            // menueItemStatisticsBtnSymbol
            // 
            this.menueItemStatisticsBtnSymbol.Text = "Symbol";
            this.menueItemStatisticsBtnSymbol.Click += new System.EventHandler(this.menueItemStatisticsBtnSymbol_Click);
            // 
            // menueItemStatisticsBtnIndex
            // 
            this.menueItemStatisticsBtnIndex.Text = "Index";
            this.menueItemStatisticsBtnIndex.Click += new System.EventHandler(this.menueItemStatisticsBtnIndex_Click);
            // 
            // menueItemStatisticsChunkStatistics
            // 
            this.menueItemStatisticsChunkStatistics.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemStatisticsBtnDepth,
            this.menueItemStatisticsBtnIndices});
            this.menueItemStatisticsChunkStatistics.Text = "Market";
            // 
            // menueItemStatisticsBtnDepth
            // 
            this.menueItemStatisticsBtnDepth.Text = "Market Depth";
            this.menueItemStatisticsBtnDepth.Click += new System.EventHandler(this.menueItemStatisticsBtnDepth_Click);
            // 
            // menueItemStatisticsBtnIndices
            // 
            this.menueItemStatisticsBtnIndices.Text = "Indices";
            this.menueItemStatisticsBtnIndices.Click += new System.EventHandler(this.indicesToolStripMenuItem_Click);
            // 
            // menueItemStatisticsChunkTools
            // 
            this.menueItemStatisticsChunkTools.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menueItemStatisticsBtnAlerts,
            this.menueItemStatisticsBtnNews});
            this.menueItemStatisticsChunkTools.Text = "Tools";
            // 
            // menueItemStatisticsBtnAlerts
            // 
            this.menueItemStatisticsBtnAlerts.Text = "Notifications";
            this.menueItemStatisticsBtnAlerts.Click += new System.EventHandler(this.notificationsToolStripMenuItem_Click);
            // 
            // menueItemStatisticsBtnNews
            // 
            this.menueItemStatisticsBtnNews.Text = "News";
            this.menueItemStatisticsBtnNews.Click += new System.EventHandler(this.newsToolStripMenuItem_Click);
            // 
            // radRibbonBarChunk11
            // 
            this.radRibbonBarChunk11.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radImageButtonElement5});
            this.radRibbonBarChunk11.Text = "Trades";
            // 
            // radImageButtonElement5
            // 
            this.radImageButtonElement5.Text = "Trades Historical";
            this.radImageButtonElement5.Click += new System.EventHandler(this.radImageButtonElement5_Click_1);
            // 
            // radRibbonBar2
            // 
            this.radRibbonBar2.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem8,
            this.tabItem11,
            this.tabItem12});
            this.radRibbonBar2.Location = new System.Drawing.Point(0, 0);
            this.radRibbonBar2.Name = "radRibbonBar2";
            this.radRibbonBar2.Size = new System.Drawing.Size(555, 135);
            this.radRibbonBar2.TabIndex = 15;
            this.radRibbonBar2.Visible = false;
            // 
            // tabItem8
            // 
            this.tabItem8.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.profileChunkCustomization,
            this.profileChunkAccountInfo,
            this.profileChunkLoginInfo,
            this.profileChunkLanguage});
            this.tabItem8.Text = "الملف";
            // 
            // profileChunkCustomization
            // 
            this.profileChunkCustomization.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.profileChunkCustomizationBtnCreate,
            this.profileChunkCustomizationBtnApply});
            this.profileChunkCustomization.Text = "العرض";
            // 
            // profileChunkCustomizationBtnCreate
            // 
            this.profileChunkCustomizationBtnCreate.Text = "عرض مراقب التداول";
            this.profileChunkCustomizationBtnCreate.Click += new System.EventHandler(this.menueItemProfileBtnCustomize_Click);
            // 
            // profileChunkCustomizationBtnApply
            // 
            this.profileChunkCustomizationBtnApply.Text = "تطبيق العرض";
            // 
            // profileChunkAccountInfo
            // 
            this.profileChunkAccountInfo.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.profileChunkAccountInfoBtnAccSheet,
            this.profileChunkAccountInfoBtnPortfolio});
            this.profileChunkAccountInfo.Text = "الحساب";
            // 
            // profileChunkAccountInfoBtnAccSheet
            // 
            this.profileChunkAccountInfoBtnAccSheet.Text = "كشف حساب";
            this.profileChunkAccountInfoBtnAccSheet.Click += new System.EventHandler(this.accountSheetToolStripMenuItem_Click);
            // 
            // profileChunkAccountInfoBtnPortfolio
            // 
            this.profileChunkAccountInfoBtnPortfolio.Text = "المحفظة";
            this.profileChunkAccountInfoBtnPortfolio.Click += new System.EventHandler(this.portfolioToolStripMenuItem_Click);
            // 
            // profileChunkLoginInfo
            // 
            this.profileChunkLoginInfo.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.profileChunkLoginInfoBtnID,
            this.profileChunkLoginInfoBtnPass,
            this.radBtnLogOutArb});
            this.profileChunkLoginInfo.Text = "الدخول";
            // 
            // profileChunkLoginInfoBtnID
            // 
            this.profileChunkLoginInfoBtnID.Text = "إعدادات المستخدم";
            this.profileChunkLoginInfoBtnID.Click += new System.EventHandler(this.menueItemProfileBtnUserID_Click);
            // 
            // profileChunkLoginInfoBtnPass
            // 
            this.profileChunkLoginInfoBtnPass.Text = "كلمة المرور";
            this.profileChunkLoginInfoBtnPass.Click += new System.EventHandler(this.menueItemProfileBtnPassword_Click);
            // 
            // radBtnLogOutArb
            // 
            this.radBtnLogOutArb.Text = "تسجيل خروج";
            this.radBtnLogOutArb.Click += new System.EventHandler(this.radBtnLogOut_Click);
            // 
            // profileChunkLanguage
            // 
            this.profileChunkLanguage.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.profileChunkLanguageBtnLang});
            this.profileChunkLanguage.Text = "اللغة";
            // 
            // profileChunkLanguageBtnLang
            // 
            this.profileChunkLanguageBtnLang.Text = "English";
            this.profileChunkLanguageBtnLang.Click += new System.EventHandler(this.radImageButtonElement1_Click_1);
            // 
            // tabItem11
            // 
            this.tabItem11.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.ordersChunkActions,
            this.ordersChunkUserOrders,
            this.ordersChunkBalances});
            this.tabItem11.Text = "الطلبات";
            // 
            // ordersChunkActions
            // 
            this.ordersChunkActions.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.ordersChunkActionsBtnBuy,
            this.ordersChunkActionsBtnSell});
            this.ordersChunkActions.Text = "الأوامر";
            // 
            // ordersChunkActionsBtnBuy
            // 
            this.ordersChunkActionsBtnBuy.Text = "شراء";
            this.ordersChunkActionsBtnBuy.Click += new System.EventHandler(this.menueItemOrdersBtnBuy_Click);
            // 
            // ordersChunkActionsBtnSell
            // 
            this.ordersChunkActionsBtnSell.Text = "بيع";
            this.ordersChunkActionsBtnSell.Click += new System.EventHandler(this.menueItemOrdersBtnSell_Click);
            // 
            // ordersChunkUserOrders
            // 
            this.ordersChunkUserOrders.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.ordersChunkUserOrdersBtnAll});
            this.ordersChunkUserOrders.Text = "طلباتي";
            // 
            // ordersChunkUserOrdersBtnAll
            // 
            this.ordersChunkUserOrdersBtnAll.Text = "عرض الطلبات";
            this.ordersChunkUserOrdersBtnAll.Click += new System.EventHandler(this.ordersListToolStripMenuItem_Click);
            // 
            // ordersChunkBalances
            // 
            this.ordersChunkBalances.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.ordersChunkBalancesBtnFinancisl,
            this.ordersChunkBalancesBtnShare,
            this.ordersChunkBalancesBtnExchange});
            this.ordersChunkBalances.Text = "الأرصدة";
            // 
            // ordersChunkBalancesBtnFinancisl
            // 
            this.ordersChunkBalancesBtnFinancisl.Text = "الرصيد المالي";
            this.ordersChunkBalancesBtnFinancisl.Click += new System.EventHandler(this.financialBalanceToolStripMenuItem_Click);
            // 
            // ordersChunkBalancesBtnShare
            // 
            this.ordersChunkBalancesBtnShare.Text = "رصيد الأسهم";
            this.ordersChunkBalancesBtnShare.Click += new System.EventHandler(this.shareBalanceToolStripMenuItem_Click);
            // 
            // ordersChunkBalancesBtnExchange
            // 
            this.ordersChunkBalancesBtnExchange.Text = "تحويل عملة";
            this.ordersChunkBalancesBtnExchange.Click += new System.EventHandler(this.currencyExchangeToolStripMenuItem_Click);
            // 
            // tabItem12
            // 
            this.tabItem12.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.statisticsChunkStatistics,
            this.statisticsChunkMarket,
            this.statisticsChunkTools,
            this.radRibbonBarChunk12});
            this.tabItem12.Text = "إحصائيات";
            // 
            // statisticsChunkStatistics
            // 
            this.statisticsChunkStatistics.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.statisticsChunkStatBtnSymbol,
            this.statisticsChunkStatBtnIndex});
            this.statisticsChunkStatistics.Text = "الإحصائيات";
            // 
            // statisticsChunkStatBtnSymbol
            // 
            this.statisticsChunkStatBtnSymbol.Text = "الأسهم";
            this.statisticsChunkStatBtnSymbol.Click += new System.EventHandler(this.menueItemStatisticsBtnSymbol_Click);
            // 
            // statisticsChunkStatBtnIndex
            // 
            this.statisticsChunkStatBtnIndex.Text = "المؤشر";
            this.statisticsChunkStatBtnIndex.Click += new System.EventHandler(this.menueItemStatisticsBtnIndex_Click);
            // 
            // statisticsChunkMarket
            // 
            this.statisticsChunkMarket.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.statisticsChunkMarketBtnMDepth,
            this.statisticsChunkMarketBtnIndicies});
            this.statisticsChunkMarket.Text = "السوق";
            // 
            // statisticsChunkMarketBtnMDepth
            // 
            this.statisticsChunkMarketBtnMDepth.Text = "عمق السوق";
            this.statisticsChunkMarketBtnMDepth.Click += new System.EventHandler(this.menueItemStatisticsBtnDepth_Click);
            // 
            // statisticsChunkMarketBtnIndicies
            // 
            this.statisticsChunkMarketBtnIndicies.Text = "المؤشرات";
            this.statisticsChunkMarketBtnIndicies.Click += new System.EventHandler(this.indicesToolStripMenuItem_Click);
            // 
            // statisticsChunkTools
            // 
            this.statisticsChunkTools.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.statisticsChunkToolsBtnAlerts,
            this.statisticsChunkToolsBtnNews});
            this.statisticsChunkTools.Text = "أدوات";
            // 
            // statisticsChunkToolsBtnAlerts
            // 
            this.statisticsChunkToolsBtnAlerts.Text = "تنبيهات";
            this.statisticsChunkToolsBtnAlerts.Click += new System.EventHandler(this.notificationsToolStripMenuItem_Click);
            // 
            // statisticsChunkToolsBtnNews
            // 
            this.statisticsChunkToolsBtnNews.Text = "الأخبار";
            this.statisticsChunkToolsBtnNews.Click += new System.EventHandler(this.newsToolStripMenuItem_Click);
            // 
            // radRibbonBarChunk12
            // 
            this.radRibbonBarChunk12.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radImageButtonElement6});
            this.radRibbonBarChunk12.Text = "الصفقات";
            // 
            // radImageButtonElement6
            // 
            this.radImageButtonElement6.Text = "عرض جميع الصفقات";
            this.radImageButtonElement6.Click += new System.EventHandler(this.radImageButtonElement6_Click_1);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.ordersPanel);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(451, 135);
            this.radPanel1.TabIndex = 16;
            // 
            // ordersPanel
            // 
            this.ordersPanel.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.ordersPanelBuy,
            this.ordersPanelSell});
            this.ordersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ordersPanel.ItemsOffset = 50;
            this.ordersPanel.Location = new System.Drawing.Point(0, 0);
            this.ordersPanel.Name = "ordersPanel";
            this.ordersPanel.Size = new System.Drawing.Size(451, 135);
            this.ordersPanel.TabIndex = 17;
            this.ordersPanel.TabsPosition = Telerik.WinControls.UI.TabPositions.Left;
            // 
            // ordersPanelBuy
            // 
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.ordersPanelBuyLblSymbol);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.radComboBoxSymbols);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.ordersPanelBuyLblValidity);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.radComboBoxValidity);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.ordersPanelBuyLblPrice);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.radTextBoxPrice);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.radComboBoxPriceType);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.ordersPanelBuyLblDate);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.radDateTimePickerBuy);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.ordersPanelBuyLblQuantity);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.radTextBoxQuantity);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.ordersPanelBuyLblValue);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.radTextBoxValue);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.radButtonBuy);
            this.ordersPanelBuy.ContentPanel.Controls.Add(this.radButtonBuyReset);
            this.ordersPanelBuy.Text = "Buy";
            // 
            // ordersPanelBuyLblSymbol
            // 
            this.ordersPanelBuyLblSymbol.AutoSize = true;
            this.ordersPanelBuyLblSymbol.Location = new System.Drawing.Point(8, 11);
            this.ordersPanelBuyLblSymbol.Name = "ordersPanelBuyLblSymbol";
            this.ordersPanelBuyLblSymbol.TabIndex = 18;
            this.ordersPanelBuyLblSymbol.Text = "Symbol";
            // 
            // radComboBoxSymbols
            // 
            this.radComboBoxSymbols.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.radComboBoxSymbols.Location = new System.Drawing.Point(70, 8);
            this.radComboBoxSymbols.Name = "radComboBoxSymbols";
            this.radComboBoxSymbols.Size = new System.Drawing.Size(100, 21);
            this.radComboBoxSymbols.TabIndex = 19;
            this.radComboBoxSymbols.Enter += new System.EventHandler(this.radComboBoxSymbols_Enter);
            this.radComboBoxSymbols.Enter += new System.EventHandler(this.FillSymbolsComboBuy);
            this.radComboBoxSymbols.Leave += new System.EventHandler(this.radComboBoxSymbols_Leave);
            this.radComboBoxSymbols.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radComboBoxSymbols_KeyDown);
            // 
            // ordersPanelBuyLblValidity
            // 
            this.ordersPanelBuyLblValidity.AutoSize = true;
            this.ordersPanelBuyLblValidity.Location = new System.Drawing.Point(185, 11);
            this.ordersPanelBuyLblValidity.Name = "ordersPanelBuyLblValidity";
            this.ordersPanelBuyLblValidity.TabIndex = 20;
            this.ordersPanelBuyLblValidity.Text = "Validity";
            // 
            // radComboBoxValidity
            // 
            this.radComboBoxValidity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBoxValidity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBoxValidity.Location = new System.Drawing.Point(250, 8);
            this.radComboBoxValidity.Name = "radComboBoxValidity";
            this.radComboBoxValidity.Size = new System.Drawing.Size(110, 21);
            this.radComboBoxValidity.TabIndex = 21;
            // 
            // ordersPanelBuyLblPrice
            // 
            this.ordersPanelBuyLblPrice.AutoSize = true;
            this.ordersPanelBuyLblPrice.Location = new System.Drawing.Point(8, 36);
            this.ordersPanelBuyLblPrice.Name = "ordersPanelBuyLblPrice";
            this.ordersPanelBuyLblPrice.TabIndex = 22;
            this.ordersPanelBuyLblPrice.Text = "Price";
            // 
            // radTextBoxPrice
            // 
            this.radTextBoxPrice.Location = new System.Drawing.Point(70, 33);
            this.radTextBoxPrice.Name = "radTextBoxPrice";
            this.radTextBoxPrice.Size = new System.Drawing.Size(50, 20);
            this.radTextBoxPrice.TabIndex = 23;
            this.radTextBoxPrice.TextChanged += new System.EventHandler(this.radTextBoxBuy_TextChanged);
            // 
            // radComboBoxPriceType
            // 
            this.radComboBoxPriceType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBoxPriceType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBoxPriceType.Location = new System.Drawing.Point(122, 33);
            this.radComboBoxPriceType.Name = "radComboBoxPriceType";
            this.radComboBoxPriceType.Size = new System.Drawing.Size(48, 21);
            this.radComboBoxPriceType.TabIndex = 24;
            // 
            // ordersPanelBuyLblDate
            // 
            this.ordersPanelBuyLblDate.AutoSize = true;
            this.ordersPanelBuyLblDate.Location = new System.Drawing.Point(185, 36);
            this.ordersPanelBuyLblDate.Name = "ordersPanelBuyLblDate";
            this.ordersPanelBuyLblDate.TabIndex = 25;
            this.ordersPanelBuyLblDate.Text = "Date";
            // 
            // radDateTimePickerBuy
            // 
            this.radDateTimePickerBuy.Location = new System.Drawing.Point(250, 33);
            this.radDateTimePickerBuy.Name = "radDateTimePickerBuy";
            this.radDateTimePickerBuy.Size = new System.Drawing.Size(110, 21);
            this.radDateTimePickerBuy.TabIndex = 26;
            // 
            // ordersPanelBuyLblQuantity
            // 
            this.ordersPanelBuyLblQuantity.AutoSize = true;
            this.ordersPanelBuyLblQuantity.Location = new System.Drawing.Point(8, 61);
            this.ordersPanelBuyLblQuantity.Name = "ordersPanelBuyLblQuantity";
            this.ordersPanelBuyLblQuantity.TabIndex = 27;
            this.ordersPanelBuyLblQuantity.Text = "Quantity";
            // 
            // radTextBoxQuantity
            // 
            this.radTextBoxQuantity.Location = new System.Drawing.Point(70, 58);
            this.radTextBoxQuantity.Name = "radTextBoxQuantity";
            this.radTextBoxQuantity.Size = new System.Drawing.Size(100, 20);
            this.radTextBoxQuantity.TabIndex = 28;
            this.radTextBoxQuantity.Enter += new System.EventHandler(this.radTextBoxQuantity_Enter);
            this.radTextBoxQuantity.TextChanged += new System.EventHandler(this.radTextBoxBuy_TextChanged);
            // 
            // ordersPanelBuyLblValue
            // 
            this.ordersPanelBuyLblValue.AutoSize = true;
            this.ordersPanelBuyLblValue.Location = new System.Drawing.Point(8, 86);
            this.ordersPanelBuyLblValue.Name = "ordersPanelBuyLblValue";
            this.ordersPanelBuyLblValue.TabIndex = 29;
            this.ordersPanelBuyLblValue.Text = "Value";
            // 
            // radTextBoxValue
            // 
            this.radTextBoxValue.Location = new System.Drawing.Point(70, 83);
            this.radTextBoxValue.Name = "radTextBoxValue";
            this.radTextBoxValue.Size = new System.Drawing.Size(100, 20);
            this.radTextBoxValue.TabIndex = 30;
            // 
            // radButtonBuy
            // 
            this.radButtonBuy.Location = new System.Drawing.Point(185, 82);
            this.radButtonBuy.Name = "radButtonBuy";
            this.radButtonBuy.Size = new System.Drawing.Size(80, 22);
            this.radButtonBuy.TabIndex = 31;
            this.radButtonBuy.Text = "Buy Order";
            this.radButtonBuy.Click += new System.EventHandler(this.radButtonBuy_Click);
            // 
            // radButtonBuyReset
            // 
            this.radButtonBuyReset.Location = new System.Drawing.Point(275, 82);
            this.radButtonBuyReset.Name = "radButtonBuyReset";
            this.radButtonBuyReset.Size = new System.Drawing.Size(60, 22);
            this.radButtonBuyReset.TabIndex = 32;
            this.radButtonBuyReset.Text = "Reset";
            this.radButtonBuyReset.Click += new System.EventHandler(this.radButtonBuyReset_Click);
            // 
            // ordersPanelSell
            // 
            this.ordersPanelSell.ContentPanel.Controls.Add(this.ordersPanelSellLblSymbol);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.radComboBoxSymbolsSell);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.ordersPanelSellLblValidity);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.radComboBoxValiditySell);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.ordersPanelSellLblPrice);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.radTextBoxPriceSell);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.radComboBoxPriceTypeSell);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.ordersPanelSellLblDate);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.radDateTimePicker1Sell);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.ordersPanelSellLblQuantity);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.radTextBoxQuantitySell);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.ordersPanelSellLblValue);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.radTextBoxValueSell);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.radButtonSell);
            this.ordersPanelSell.ContentPanel.Controls.Add(this.radButtonSellReset);
            this.ordersPanelSell.Text = "Sell";
            this.ordersPanelSell.Click += new System.EventHandler(this.ordersPanelSell_Click);
            // 
            // ordersPanelSellLblSymbol
            // 
            this.ordersPanelSellLblSymbol.AutoSize = true;
            this.ordersPanelSellLblSymbol.Location = new System.Drawing.Point(8, 11);
            this.ordersPanelSellLblSymbol.Name = "ordersPanelSellLblSymbol";
            this.ordersPanelSellLblSymbol.TabIndex = 33;
            this.ordersPanelSellLblSymbol.Text = "Symbol";
            // 
            // radComboBoxSymbolsSell
            // 
            this.radComboBoxSymbolsSell.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.radComboBoxSymbolsSell.Location = new System.Drawing.Point(70, 8);
            this.radComboBoxSymbolsSell.Name = "radComboBoxSymbolsSell";
            this.radComboBoxSymbolsSell.Size = new System.Drawing.Size(100, 21);
            this.radComboBoxSymbolsSell.TabIndex = 34;
            this.radComboBoxSymbolsSell.Enter += new System.EventHandler(this.radComboBoxSymbolsSell_Enter);
            this.radComboBoxSymbolsSell.Leave += new System.EventHandler(this.radComboBoxSymbolsSell_Leave);
            this.radComboBoxSymbolsSell.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radComboBoxSymbolsSell_KeyDown);
            // 
            // ordersPanelSellLblValidity
            // 
            this.ordersPanelSellLblValidity.AutoSize = true;
            this.ordersPanelSellLblValidity.Location = new System.Drawing.Point(185, 11);
            this.ordersPanelSellLblValidity.Name = "ordersPanelSellLblValidity";
            this.ordersPanelSellLblValidity.TabIndex = 35;
            this.ordersPanelSellLblValidity.Text = "Validity";
            // 
            // radComboBoxValiditySell
            // 
            this.radComboBoxValiditySell.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBoxValiditySell.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBoxValiditySell.Location = new System.Drawing.Point(250, 8);
            this.radComboBoxValiditySell.Name = "radComboBoxValiditySell";
            this.radComboBoxValiditySell.Size = new System.Drawing.Size(110, 21);
            this.radComboBoxValiditySell.TabIndex = 36;
            // 
            // ordersPanelSellLblPrice
            // 
            this.ordersPanelSellLblPrice.AutoSize = true;
            this.ordersPanelSellLblPrice.Location = new System.Drawing.Point(8, 36);
            this.ordersPanelSellLblPrice.Name = "ordersPanelSellLblPrice";
            this.ordersPanelSellLblPrice.TabIndex = 37;
            this.ordersPanelSellLblPrice.Text = "Price";
            // 
            // radTextBoxPriceSell
            // 
            this.radTextBoxPriceSell.Location = new System.Drawing.Point(70, 33);
            this.radTextBoxPriceSell.Name = "radTextBoxPriceSell";
            this.radTextBoxPriceSell.Size = new System.Drawing.Size(50, 20);
            this.radTextBoxPriceSell.TabIndex = 38;
            this.radTextBoxPriceSell.TextChanged += new System.EventHandler(this.radTextBoxSell_TextChanged);
            // 
            // radComboBoxPriceTypeSell
            // 
            this.radComboBoxPriceTypeSell.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBoxPriceTypeSell.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBoxPriceTypeSell.Location = new System.Drawing.Point(122, 33);
            this.radComboBoxPriceTypeSell.Name = "radComboBoxPriceTypeSell";
            this.radComboBoxPriceTypeSell.Size = new System.Drawing.Size(48, 21);
            this.radComboBoxPriceTypeSell.TabIndex = 39;
            // 
            // ordersPanelSellLblDate
            // 
            this.ordersPanelSellLblDate.AutoSize = true;
            this.ordersPanelSellLblDate.Location = new System.Drawing.Point(185, 36);
            this.ordersPanelSellLblDate.Name = "ordersPanelSellLblDate";
            this.ordersPanelSellLblDate.TabIndex = 40;
            this.ordersPanelSellLblDate.Text = "Date";
            // 
            // radDateTimePicker1Sell
            // 
            this.radDateTimePicker1Sell.Location = new System.Drawing.Point(250, 33);
            this.radDateTimePicker1Sell.Name = "radDateTimePicker1Sell";
            this.radDateTimePicker1Sell.Size = new System.Drawing.Size(110, 21);
            this.radDateTimePicker1Sell.TabIndex = 41;
            // 
            // ordersPanelSellLblQuantity
            // 
            this.ordersPanelSellLblQuantity.AutoSize = true;
            this.ordersPanelSellLblQuantity.Location = new System.Drawing.Point(8, 61);
            this.ordersPanelSellLblQuantity.Name = "ordersPanelSellLblQuantity";
            this.ordersPanelSellLblQuantity.TabIndex = 42;
            this.ordersPanelSellLblQuantity.Text = "Quantity";
            // 
            // radTextBoxQuantitySell
            // 
            this.radTextBoxQuantitySell.Location = new System.Drawing.Point(70, 58);
            this.radTextBoxQuantitySell.Name = "radTextBoxQuantitySell";
            this.radTextBoxQuantitySell.Size = new System.Drawing.Size(100, 20);
            this.radTextBoxQuantitySell.TabIndex = 43;
            this.radTextBoxQuantitySell.TextChanged += new System.EventHandler(this.radTextBoxSell_TextChanged);
            // 
            // ordersPanelSellLblValue
            // 
            this.ordersPanelSellLblValue.AutoSize = true;
            this.ordersPanelSellLblValue.Location = new System.Drawing.Point(8, 86);
            this.ordersPanelSellLblValue.Name = "ordersPanelSellLblValue";
            this.ordersPanelSellLblValue.TabIndex = 44;
            this.ordersPanelSellLblValue.Text = "Value";
            // 
            // radTextBoxValueSell
            // 
            this.radTextBoxValueSell.Location = new System.Drawing.Point(70, 83);
            this.radTextBoxValueSell.Name = "radTextBoxValueSell";
            this.radTextBoxValueSell.Size = new System.Drawing.Size(100, 20);
            this.radTextBoxValueSell.TabIndex = 45;
            // 
            // radButtonSell
            // 
            this.radButtonSell.Location = new System.Drawing.Point(185, 82);
            this.radButtonSell.Name = "radButtonSell";
            this.radButtonSell.Size = new System.Drawing.Size(80, 22);
            this.radButtonSell.TabIndex = 46;
            this.radButtonSell.Text = "Sell Order";
            this.radButtonSell.Click += new System.EventHandler(this.radButtonSell_Click);
            // 
            // radButtonSellReset
            // 
            this.radButtonSellReset.Location = new System.Drawing.Point(275, 82);
            this.radButtonSellReset.Name = "radButtonSellReset";
            this.radButtonSellReset.Size = new System.Drawing.Size(60, 22);
            this.radButtonSellReset.TabIndex = 47;
            this.radButtonSellReset.Text = "Reset";
            this.radButtonSellReset.Click += new System.EventHandler(this.radButtonSellReset_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBoxAlvaroConnection);
            this.panel2.Controls.Add(this.labelAlvaroConnection);
            this.panel2.Controls.Add(this.pictureBoxMarketConnection);
            this.panel2.Controls.Add(this.labelMarketConnection);
            this.panel2.Controls.Add(this.labelSecondSocket);
            this.panel2.Controls.Add(this.labelName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 693);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1010, 22);
            this.panel2.TabIndex = 48;
            // 
            // pictureBoxAlvaroConnection
            // 
            this.pictureBoxAlvaroConnection.Image = global::ClientWindowsApplication.Properties.Resources.Disconnected;
            this.pictureBoxAlvaroConnection.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxAlvaroConnection.Name = "pictureBoxAlvaroConnection";
            this.pictureBoxAlvaroConnection.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxAlvaroConnection.TabIndex = 49;
            this.pictureBoxAlvaroConnection.TabStop = false;
            // 
            // labelAlvaroConnection
            // 
            this.labelAlvaroConnection.AutoSize = true;
            this.labelAlvaroConnection.Location = new System.Drawing.Point(22, 4);
            this.labelAlvaroConnection.Name = "labelAlvaroConnection";
            this.labelAlvaroConnection.TabIndex = 50;
            this.labelAlvaroConnection.Text = "Server";
            // 
            // pictureBoxMarketConnection
            // 
            this.pictureBoxMarketConnection.Image = global::ClientWindowsApplication.Properties.Resources.Disconnected;
            this.pictureBoxMarketConnection.Location = new System.Drawing.Point(80, 3);
            this.pictureBoxMarketConnection.Name = "pictureBoxMarketConnection";
            this.pictureBoxMarketConnection.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxMarketConnection.TabIndex = 51;
            this.pictureBoxMarketConnection.TabStop = false;
            // 
            // labelMarketConnection
            // 
            this.labelMarketConnection.AutoSize = true;
            this.labelMarketConnection.Location = new System.Drawing.Point(99, 4);
            this.labelMarketConnection.Name = "labelMarketConnection";
            this.labelMarketConnection.TabIndex = 52;
            this.labelMarketConnection.Text = "Market";
            // 
            // labelSecondSocket
            // 
            this.labelSecondSocket.AutoSize = true;
            this.labelSecondSocket.Location = new System.Drawing.Point(160, 4);
            this.labelSecondSocket.Name = "labelSecondSocket";
            this.labelSecondSocket.TabIndex = 53;
            this.labelSecondSocket.Text = "Disconnected";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelName.Location = new System.Drawing.Point(1010, 4);
            this.labelName.Name = "labelName";
            this.labelName.TabIndex = 54;
            this.labelName.Text = "";
            // 
            // rotatorNews
            // 
            this.rotatorNews.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rotatorNews.Location = new System.Drawing.Point(0, 668);
            this.rotatorNews.Name = "rotatorNews";
            this.rotatorNews.Size = new System.Drawing.Size(1010, 25);
            this.rotatorNews.TabIndex = 55;
            this.rotatorNews.ItemClicked += new Rotator.Rotator.PanelClick(this.rotatorNews_ItemClicked);
            // 
            // marketWatchRotatorAppend1
            // 
            this.marketWatchRotatorAppend1.ContextMenuStrip = this.contextMenuStripTicker;
            this.marketWatchRotatorAppend1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marketWatchRotatorAppend1.Location = new System.Drawing.Point(0, 638);
            this.marketWatchRotatorAppend1.Name = "marketWatchRotatorAppend1";
            this.marketWatchRotatorAppend1.Size = new System.Drawing.Size(1010, 30);
            this.marketWatchRotatorAppend1.TabIndex = 56;
            // 
            // panelWaitingBar
            // 
            this.panelWaitingBar.Controls.Add(this.labelDataState);
            this.panelWaitingBar.Controls.Add(this.DataRecieveWaitingBar);
            this.panelWaitingBar.Controls.Add(this.label2);
            this.panelWaitingBar.Controls.Add(this.labelCancelLogin);
            this.panelWaitingBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelWaitingBar.Location = new System.Drawing.Point(0, 612);
            this.panelWaitingBar.Name = "panelWaitingBar";
            this.panelWaitingBar.Size = new System.Drawing.Size(1010, 26);
            this.panelWaitingBar.TabIndex = 57;
            this.panelWaitingBar.Visible = false;
            // 
            // labelDataState
            // 
            this.labelDataState.AutoSize = true;
            this.labelDataState.Location = new System.Drawing.Point(3, 6);
            this.labelDataState.Name = "labelDataState";
            this.labelDataState.TabIndex = 58;
            this.labelDataState.Text = "Receiving Data";
            // 
            // DataRecieveWaitingBar
            // 
            this.DataRecieveWaitingBar.Location = new System.Drawing.Point(100, 3);
            this.DataRecieveWaitingBar.Name = "DataRecieveWaitingBar";
            this.DataRecieveWaitingBar.Size = new System.Drawing.Size(130, 20);
            this.DataRecieveWaitingBar.TabIndex = 59;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(240, 6);
            this.label2.Name = "label2";
            this.label2.TabIndex = 60;
            this.label2.Text = "Please wait";
            // 
            // labelCancelLogin
            // 
            this.labelCancelLogin.AutoSize = true;
            this.labelCancelLogin.Location = new System.Drawing.Point(330, 6);
            this.labelCancelLogin.Name = "labelCancelLogin";
            this.labelCancelLogin.TabIndex = 61;
            this.labelCancelLogin.Text = "Cancel Login";
            this.labelCancelLogin.Click += new System.EventHandler(this.labelCancelLogin_Click);
            // 
            // splitContainerMarketWatch
            // 
            this.splitContainerMarketWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMarketWatch.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMarketWatch.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMarketWatch.Name = "splitContainerMarketWatch";
            // 
            // splitContainerMarketWatch.Panel1
            // 
            this.splitContainerMarketWatch.Panel1.Controls.Add(this.ultraExpandableGroupBox2);
            this.splitContainerMarketWatch.Panel1.Controls.Add(this.marketDateTimeLbl);
            this.splitContainerMarketWatch.Panel1MinSize = 0;
            // 
            // splitContainerMarketWatch.Panel2
            // 
            this.splitContainerMarketWatch.Panel2.Controls.Add(this.splitContainerCenter);
            this.splitContainerMarketWatch.Size = new System.Drawing.Size(1010, 503);
            this.splitContainerMarketWatch.SplitterDistance = 156;
            this.splitContainerMarketWatch.TabIndex = 62;
            // 
            // ultraExpandableGroupBox2
            // 
            this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
            this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(156, 478);
            this.ultraExpandableGroupBox2.TabIndex = 63;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraExplorerBar1);
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // marketDateTimeLbl
            // 
            this.marketDateTimeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.marketDateTimeLbl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marketDateTimeLbl.Location = new System.Drawing.Point(0, 478);
            this.marketDateTimeLbl.Name = "marketDateTimeLbl";
            this.marketDateTimeLbl.Size = new System.Drawing.Size(156, 25);
            this.marketDateTimeLbl.TabIndex = 64;
            // 
            // ultraExplorerBar1
            // 
            this.ultraExplorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExplorerBar1.Groups.Add("PSE", this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar1.Groups.Add("Index Info", this.ultraExplorerBarContainerControl2);
            this.ultraExplorerBar1.Groups.Add("My Commands", this.ultraExplorerBarContainerControl3);
            this.ultraExplorerBar1.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.Size = new System.Drawing.Size(156, 478);
            this.ultraExplorerBar1.TabIndex = 138;
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label14);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.marketValueLbl);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label12);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.marketVolumeLbl);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label10);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.marketTradesLbl);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label8);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.marketStatusLbl);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(150, 88);
            this.ultraExplorerBarContainerControl1.TabIndex = 65;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 5);
            this.label14.Name = "label14";
            this.label14.TabIndex = 66;
            this.label14.Text = "Value:";
            // 
            // marketValueLbl
            // 
            this.marketValueLbl.AutoSize = true;
            this.marketValueLbl.Location = new System.Drawing.Point(46, 5);
            this.marketValueLbl.Name = "marketValueLbl";
            this.marketValueLbl.TabIndex = 67;
            this.marketValueLbl.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 25);
            this.label12.Name = "label12";
            this.label12.TabIndex = 68;
            this.label12.Text = "Volume:";
            // 
            // marketVolumeLbl
            // 
            this.marketVolumeLbl.AutoSize = true;
            this.marketVolumeLbl.Location = new System.Drawing.Point(46, 25);
            this.marketVolumeLbl.Name = "marketVolumeLbl";
            this.marketVolumeLbl.TabIndex = 69;
            this.marketVolumeLbl.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 45);
            this.label10.Name = "label10";
            this.label10.TabIndex = 70;
            this.label10.Text = "Trades";
            // 
            // marketTradesLbl
            // 
            this.marketTradesLbl.AutoSize = true;
            this.marketTradesLbl.Location = new System.Drawing.Point(46, 45);
            this.marketTradesLbl.Name = "marketTradesLbl";
            this.marketTradesLbl.TabIndex = 71;
            this.marketTradesLbl.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 65);
            this.label8.Name = "label8";
            this.label8.TabIndex = 72;
            this.label8.Text = "Status";
            // 
            // marketStatusLbl
            // 
            this.marketStatusLbl.AutoSize = true;
            this.marketStatusLbl.Location = new System.Drawing.Point(46, 65);
            this.marketStatusLbl.Name = "marketStatusLbl";
            this.marketStatusLbl.TabIndex = 73;
            this.marketStatusLbl.Text = "0";
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.label222);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.indexValueLbl);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.label22);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.indexDirpictureBox);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.label20);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.indexInitialLbl);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.label24);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.indexNetChngLbl);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.label26);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.indexChngPercentLbl);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.label28);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.indexHighLbl);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.label1);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.indexLowLbl);
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(150, 148);
            this.ultraExplorerBarContainerControl2.TabIndex = 74;
            // 
            // label222
            // 
            this.label222.AutoSize = true;
            this.label222.Location = new System.Drawing.Point(3, 5);
            this.label222.Name = "label222";
            this.label222.TabIndex = 75;
            this.label222.Text = "Index Value:";
            // 
            // indexValueLbl
            // 
            this.indexValueLbl.AutoSize = true;
            this.indexValueLbl.Location = new System.Drawing.Point(71, 5);
            this.indexValueLbl.Name = "indexValueLbl";
            this.indexValueLbl.TabIndex = 76;
            this.indexValueLbl.Text = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(3, 25);
            this.label22.Name = "label22";
            this.label22.TabIndex = 77;
            this.label22.Text = "Direction:";
            // 
            // indexDirpictureBox
            // 
            this.indexDirpictureBox.Location = new System.Drawing.Point(71, 24);
            this.indexDirpictureBox.Name = "indexDirpictureBox";
            this.indexDirpictureBox.Size = new System.Drawing.Size(16, 16);
            this.indexDirpictureBox.TabIndex = 78;
            this.indexDirpictureBox.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 45);
            this.label20.Name = "label20";
            this.label20.TabIndex = 79;
            this.label20.Text = "Initial Value:";
            // 
            // indexInitialLbl
            // 
            this.indexInitialLbl.AutoSize = true;
            this.indexInitialLbl.Location = new System.Drawing.Point(71, 45);
            this.indexInitialLbl.Name = "indexInitialLbl";
            this.indexInitialLbl.TabIndex = 80;
            this.indexInitialLbl.Text = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(3, 65);
            this.label24.Name = "label24";
            this.label24.TabIndex = 81;
            this.label24.Text = "Net Change:";
            // 
            // indexNetChngLbl
            // 
            this.indexNetChngLbl.AutoSize = true;
            this.indexNetChngLbl.Location = new System.Drawing.Point(71, 65);
            this.indexNetChngLbl.Name = "indexNetChngLbl";
            this.indexNetChngLbl.TabIndex = 82;
            this.indexNetChngLbl.Text = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 85);
            this.label26.Name = "label26";
            this.label26.TabIndex = 83;
            this.label26.Text = "Change%";
            // 
            // indexChngPercentLbl
            // 
            this.indexChngPercentLbl.AutoSize = true;
            this.indexChngPercentLbl.Location = new System.Drawing.Point(71, 85);
            this.indexChngPercentLbl.Name = "indexChngPercentLbl";
            this.indexChngPercentLbl.TabIndex = 84;
            this.indexChngPercentLbl.Text = "0";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(3, 105);
            this.label28.Name = "label28";
            this.label28.TabIndex = 85;
            this.label28.Text = "High Index:";
            // 
            // indexHighLbl
            // 
            this.indexHighLbl.AutoSize = true;
            this.indexHighLbl.Location = new System.Drawing.Point(71, 105);
            this.indexHighLbl.Name = "indexHighLbl";
            this.indexHighLbl.TabIndex = 86;
            this.indexHighLbl.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 125);
            this.label1.Name = "label1";
            this.label1.TabIndex = 87;
            this.label1.Text = "Low Index:";
            // 
            // indexLowLbl
            // 
            this.indexLowLbl.AutoSize = true;
            this.indexLowLbl.Location = new System.Drawing.Point(71, 125);
            this.indexLowLbl.Name = "indexLowLbl";
            this.indexLowLbl.TabIndex = 88;
            this.indexLowLbl.Text = "0";
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(150, 8);
            this.ultraExplorerBarContainerControl3.TabIndex = 89;
            // 
            // splitContainerCenter
            // 
            this.splitContainerCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCenter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerCenter.Location = new System.Drawing.Point(0, 0);
            this.splitContainerCenter.Name = "splitContainerCenter";
            this.splitContainerCenter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerCenter.Panel1
            // 
            this.splitContainerCenter.Panel1.Controls.Add(this.ultraExpandableGroupBoxDashBoard);
            this.splitContainerCenter.Panel1MinSize = 0;
            // 
            // splitContainerCenter.Panel2
            // 
            this.splitContainerCenter.Panel2.Controls.Add(this.MarketWatchGrid);
            this.splitContainerCenter.Panel2.Controls.Add(this.radTabStripMarketWatchstate);
            this.splitContainerCenter.Panel2.Controls.Add(this.radPanelMarketWatchHeader);
            this.splitContainerCenter.Size = new System.Drawing.Size(850, 503);
            this.splitContainerCenter.SplitterDistance = 25;
            this.splitContainerCenter.TabIndex = 90;
            // 
            // ultraExpandableGroupBoxDashBoard
            // 
            this.ultraExpandableGroupBoxDashBoard.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            this.ultraExpandableGroupBoxDashBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxDashBoard.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBoxDashBoard.Name = "ultraExpandableGroupBoxDashBoard";
            this.ultraExpandableGroupBoxDashBoard.Size = new System.Drawing.Size(850, 270);
            this.ultraExpandableGroupBoxDashBoard.TabIndex = 91;
            this.ultraExpandableGroupBoxDashBoard.Text = "Financial Info Board";
            this.ultraExpandableGroupBoxDashBoard.Expanded = false;
            this.ultraExpandableGroupBoxDashBoard.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ultraExpandableGroupBoxDashBoard_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.splitContainerDashBoard);
            this.ultraExpandableGroupBoxPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // 
            // splitContainerDashBoard
            // 
            this.splitContainerDashBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDashBoard.Location = new System.Drawing.Point(0, 0);
            this.splitContainerDashBoard.Name = "splitContainerDashBoard";
            // 
            // splitContainerDashBoard.Panel1
            // 
            this.splitContainerDashBoard.Panel1.Controls.Add(this.groupBoxDashLeft);
            // 
            // splitContainerDashBoard.Panel2
            // 
            this.splitContainerDashBoard.Panel2.Controls.Add(this.groupBoxDashRight);
            this.splitContainerDashBoard.Size = new System.Drawing.Size(844, 245);
            this.splitContainerDashBoard.SplitterDistance = 420;
            this.splitContainerDashBoard.TabIndex = 92;
            // 
            // groupBoxDashLeft
            // 
            this.groupBoxDashLeft.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.groupBoxDashLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDashLeft.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDashLeft.Name = "groupBoxDashLeft";
            this.groupBoxDashLeft.Size = new System.Drawing.Size(420, 245);
            this.groupBoxDashLeft.TabIndex = 93;
            this.groupBoxDashLeft.Text = "Market Depth";
            this.groupBoxDashLeft.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.groupBoxDashLeft_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.radTabStripDepth);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.radComboBoxDepthPriceSymbols);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label19);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 6);
            this.label19.Name = "label19";
            this.label19.TabIndex = 94;
            this.label19.Text = "symbol";
            // 
            // radComboBoxDepthPriceSymbols
            // 
            this.radComboBoxDepthPriceSymbols.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.radComboBoxDepthPriceSymbols.Location = new System.Drawing.Point(60, 3);
            this.radComboBoxDepthPriceSymbols.Name = "radComboBoxDepthPriceSymbols";
            this.radComboBoxDepthPriceSymbols.Size = new System.Drawing.Size(120, 21);
            this.radComboBoxDepthPriceSymbols.TabIndex = 95;
            this.radComboBoxDepthPriceSymbols.Enter += new System.EventHandler(this.radComboBoxDepthPriceSymbols_Enter);
            this.radComboBoxDepthPriceSymbols.Leave += new System.EventHandler(this.radComboBoxDepthPriceSymbols_Leave);
            // 
            // radTabStripDepth
            // 
            this.radTabStripDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTabStripDepth.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem13,
            this.tabItem14});
            this.radTabStripDepth.Location = new System.Drawing.Point(3, 28);
            this.radTabStripDepth.Name = "radTabStripDepth";
            this.radTabStripDepth.Size = new System.Drawing.Size(408, 195);
            this.radTabStripDepth.TabIndex = 96;
            // 
            // tabItem13
            // 
            this.tabItem13.ContentPanel.Controls.Add(this.DepthPriceGrid);
            this.tabItem13.Text = "Market By Price";
            // 
            // DepthPriceGrid
            // 
            this.DepthPriceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DepthPriceGrid.Name = "DepthPriceGrid";
            this.DepthPriceGrid.TabIndex = 97;
            this.DepthPriceGrid.Text = "Market By Price";
            // 
            // tabItem14
            // 
            this.tabItem14.ContentPanel.Controls.Add(this.DepthOrdersGrid);
            this.tabItem14.Text = "Market By Orders";
            // 
            // DepthOrdersGrid
            // 
            this.DepthOrdersGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DepthOrdersGrid.Name = "DepthOrdersGrid";
            this.DepthOrdersGrid.TabIndex = 98;
            this.DepthOrdersGrid.Text = "Market By Orders";
            // 
            // groupBoxDashRight
            // 
            this.groupBoxDashRight.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.groupBoxDashRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDashRight.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDashRight.Name = "groupBoxDashRight";
            this.groupBoxDashRight.Size = new System.Drawing.Size(420, 245);
            this.groupBoxDashRight.TabIndex = 99;
            this.groupBoxDashRight.Text = "Statistics";
            this.groupBoxDashRight.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.groupBoxDashRight_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ChartsTab);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.BalancesTab);
            this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // BalancesTab
            // 
            this.BalancesTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BalancesTab.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem6,
            this.tabItem7});
            this.BalancesTab.Location = new System.Drawing.Point(0, 0);
            this.BalancesTab.Name = "BalancesTab";
            this.BalancesTab.Size = new System.Drawing.Size(414, 220);
            this.BalancesTab.TabIndex = 100;
            // 
            // tabItem6
            // 
            this.tabItem6.ContentPanel.Controls.Add(this.FinancialBalanceGrid);
            this.tabItem6.Text = "Financial Balance";
            // 
            // FinancialBalanceGrid
            // 
            this.FinancialBalanceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FinancialBalanceGrid.Name = "FinancialBalanceGrid";
            this.FinancialBalanceGrid.TabIndex = 101;
            this.FinancialBalanceGrid.Text = "Financial Balance";
            // 
            // tabItem7
            // 
            this.tabItem7.ContentPanel.Controls.Add(this.ShareBalanceGrid);
            this.tabItem7.Text = "Share Balance";
            // 
            // ShareBalanceGrid
            // 
            this.ShareBalanceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShareBalanceGrid.Name = "ShareBalanceGrid";
            this.ShareBalanceGrid.TabIndex = 102;
            this.ShareBalanceGrid.Text = "Share Balance";
            // 
            // ChartsTab
            // 
            this.ChartsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartsTab.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItemSymbolHistorical,
            this.tabItemIndexHistorical});
            this.ChartsTab.Location = new System.Drawing.Point(0, 0);
            this.ChartsTab.Name = "ChartsTab";
            this.ChartsTab.Size = new System.Drawing.Size(414, 220);
            this.ChartsTab.TabIndex = 103;
            // 
            // tabItemSymbolHistorical
            // 
            this.tabItemSymbolHistorical.ContentPanel.Controls.Add(this.label7);
            this.tabItemSymbolHistorical.ContentPanel.Controls.Add(this.radComboBoxSymbolsHist);
            this.tabItemSymbolHistorical.ContentPanel.Controls.Add(this.label9);
            this.tabItemSymbolHistorical.ContentPanel.Controls.Add(this.radDateTimePickerFromDate);
            this.tabItemSymbolHistorical.ContentPanel.Controls.Add(this.label17);
            this.tabItemSymbolHistorical.ContentPanel.Controls.Add(this.radDateTimePickerToDate);
            this.tabItemSymbolHistorical.ContentPanel.Controls.Add(this.ShowResultDropDownButton);
            this.tabItemSymbolHistorical.ContentPanel.Controls.Add(this.panelDropDown);
            this.tabItemSymbolHistorical.ContentPanel.Controls.Add(this.SymbolHistoricalGrid);
            this.tabItemSymbolHistorical.ContentPanel.Controls.Add(this.chartDisplayerSymbolHistorical);
            this.tabItemSymbolHistorical.Text = "Symbol Historical";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 6);
            this.label7.Name = "label7";
            this.label7.TabIndex = 104;
            this.label7.Text = "Symbol";
            // 
            // radComboBoxSymbolsHist
            // 
            this.radComboBoxSymbolsHist.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.radComboBoxSymbolsHist.Location = new System.Drawing.Point(48, 3);
            this.radComboBoxSymbolsHist.Name = "radComboBoxSymbolsHist";
            this.radComboBoxSymbolsHist.Size = new System.Drawing.Size(85, 21);
            this.radComboBoxSymbolsHist.TabIndex = 105;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(137, 6);
            this.label9.Name = "label9";
            this.label9.TabIndex = 106;
            this.label9.Text = "From";
            // 
            // radDateTimePickerFromDate
            // 
            this.radDateTimePickerFromDate.Location = new System.Drawing.Point(170, 3);
            this.radDateTimePickerFromDate.Name = "radDateTimePickerFromDate";
            this.radDateTimePickerFromDate.Size = new System.Drawing.Size(90, 20);
            this.radDateTimePickerFromDate.TabIndex = 107;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(264, 6);
            this.label17.Name = "label17";
            this.label17.TabIndex = 108;
            this.label17.Text = "To";
            // 
            // radDateTimePickerToDate
            // 
            this.radDateTimePickerToDate.Location = new System.Drawing.Point(285, 3);
            this.radDateTimePickerToDate.Name = "radDateTimePickerToDate";
            this.radDateTimePickerToDate.Size = new System.Drawing.Size(90, 20);
            this.radDateTimePickerToDate.TabIndex = 109;
            // 
            // ShowResultDropDownButton
            // 
            this.ShowResultDropDownButton.PopupItemKey = "panelDropDown";
            this.ShowResultDropDownButton.PopupItemProvider = this.PopUpContainerSymHisResult;
            this.ShowResultDropDownButton.Location = new System.Drawing.Point(378, 3);
            this.ShowResultDropDownButton.Name = "ShowResultDropDownButton";
            this.ShowResultDropDownButton.Size = new System.Drawing.Size(40, 21);
            this.ShowResultDropDownButton.TabIndex = 110;
            this.ShowResultDropDownButton.Text = "Show";
            // 
            // panelDropDown
            // 
            this.panelDropDown.Controls.Add(this.radButtonToday);
            this.panelDropDown.Controls.Add(this.radButtonWeek);
            this.panelDropDown.Controls.Add(this.radButtonMonth);
            this.panelDropDown.Controls.Add(this.radButtonLastMonth);
            this.panelDropDown.Controls.Add(this.radButtonLast2Month);
            this.panelDropDown.Controls.Add(this.radButtonLast3Month);
            this.panelDropDown.Controls.Add(this.radButtonYear);
            this.panelDropDown.Controls.Add(this.radButton1Quarter);
            this.panelDropDown.Controls.Add(this.radButton2Quarter);
            this.panelDropDown.Controls.Add(this.radButton3Quarter);
            this.panelDropDown.Controls.Add(this.radButtonYearAgo);
            this.panelDropDown.Location = new System.Drawing.Point(340, 25);
            this.panelDropDown.Name = "panelDropDown";
            this.panelDropDown.Size = new System.Drawing.Size(69, 214);
            this.panelDropDown.TabIndex = 111;
            this.panelDropDown.Visible = false;
            // 
            // radButtonToday
            // 
            this.radButtonToday.Location = new System.Drawing.Point(2, 3);
            this.radButtonToday.Name = "radButtonToday";
            this.radButtonToday.Size = new System.Drawing.Size(65, 18);
            this.radButtonToday.TabIndex = 112;
            this.radButtonToday.Text = "Today";
            // 
            // radButtonWeek
            // 
            this.radButtonWeek.Location = new System.Drawing.Point(2, 22);
            this.radButtonWeek.Name = "radButtonWeek";
            this.radButtonWeek.Size = new System.Drawing.Size(65, 18);
            this.radButtonWeek.TabIndex = 113;
            this.radButtonWeek.Text = "This Week";
            // 
            // radButtonMonth
            // 
            this.radButtonMonth.Location = new System.Drawing.Point(2, 41);
            this.radButtonMonth.Name = "radButtonMonth";
            this.radButtonMonth.Size = new System.Drawing.Size(65, 18);
            this.radButtonMonth.TabIndex = 114;
            this.radButtonMonth.Text = "This Month";
            // 
            // radButtonLastMonth
            // 
            this.radButtonLastMonth.Location = new System.Drawing.Point(2, 60);
            this.radButtonLastMonth.Name = "radButtonLastMonth";
            this.radButtonLastMonth.Size = new System.Drawing.Size(65, 18);
            this.radButtonLastMonth.TabIndex = 115;
            this.radButtonLastMonth.Text = "Last Month";
            // 
            // radButtonLast2Month
            // 
            this.radButtonLast2Month.Location = new System.Drawing.Point(2, 79);
            this.radButtonLast2Month.Name = "radButtonLast2Month";
            this.radButtonLast2Month.Size = new System.Drawing.Size(65, 18);
            this.radButtonLast2Month.TabIndex = 116;
            this.radButtonLast2Month.Text = "Last 2 Month";
            // 
            // radButtonLast3Month
            // 
            this.radButtonLast3Month.Location = new System.Drawing.Point(2, 98);
            this.radButtonLast3Month.Name = "radButtonLast3Month";
            this.radButtonLast3Month.Size = new System.Drawing.Size(65, 18);
            this.radButtonLast3Month.TabIndex = 117;
            this.radButtonLast3Month.Text = "Last 3 Month";
            // 
            // radButtonYear
            // 
            this.radButtonYear.Location = new System.Drawing.Point(2, 117);
            this.radButtonYear.Name = "radButtonYear";
            this.radButtonYear.Size = new System.Drawing.Size(65, 18);
            this.radButtonYear.TabIndex = 118;
            this.radButtonYear.Text = "This Year";
            // 
            // radButton1Quarter
            // 
            this.radButton1Quarter.Location = new System.Drawing.Point(2, 136);
            this.radButton1Quarter.Name = "radButton1Quarter";
            this.radButton1Quarter.Size = new System.Drawing.Size(65, 18);
            this.radButton1Quarter.TabIndex = 119;
            this.radButton1Quarter.Text = "1 Quarter";
            // 
            // radButton2Quarter
            // 
            this.radButton2Quarter.Location = new System.Drawing.Point(2, 155);
            this.radButton2Quarter.Name = "radButton2Quarter";
            this.radButton2Quarter.Size = new System.Drawing.Size(65, 18);
            this.radButton2Quarter.TabIndex = 120;
            this.radButton2Quarter.Text = "2 Quarter";
            // 
            // radButton3Quarter
            // 
            this.radButton3Quarter.Location = new System.Drawing.Point(2, 174);
            this.radButton3Quarter.Name = "radButton3Quarter";
            this.radButton3Quarter.Size = new System.Drawing.Size(65, 18);
            this.radButton3Quarter.TabIndex = 121;
            this.radButton3Quarter.Text = "3 Quarter";
            // 
            // radButtonYearAgo
            // 
            this.radButtonYearAgo.Location = new System.Drawing.Point(2, 193);
            this.radButtonYearAgo.Name = "radButtonYearAgo";
            this.radButtonYearAgo.Size = new System.Drawing.Size(65, 18);
            this.radButtonYearAgo.TabIndex = 122;
            this.radButtonYearAgo.Text = "Year Ago";
            // 
            // SymbolHistoricalGrid
            // 
            this.SymbolHistoricalGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.SymbolHistoricalGrid.Location = new System.Drawing.Point(3, 28);
            this.SymbolHistoricalGrid.Name = "SymbolHistoricalGrid";
            this.SymbolHistoricalGrid.Size = new System.Drawing.Size(140, 160);
            this.SymbolHistoricalGrid.TabIndex = 123;
            this.SymbolHistoricalGrid.Text = "Symbol Historical";
            // 
            // chartDisplayerSymbolHistorical
            // 
            this.chartDisplayerSymbolHistorical.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartDisplayerSymbolHistorical.Location = new System.Drawing.Point(146, 28);
            this.chartDisplayerSymbolHistorical.Name = "chartDisplayerSymbolHistorical";
            this.chartDisplayerSymbolHistorical.Size = new System.Drawing.Size(265, 160);
            this.chartDisplayerSymbolHistorical.TabIndex = 124;
            this.chartDisplayerSymbolHistorical.Click += new System.EventHandler(this.chartDisplayerSymbolHistorical_Click);
            // 
            // tabItemIndexHistorical
            // 
            this.tabItemIndexHistorical.ContentPanel.Controls.Add(this.label18);
            this.tabItemIndexHistorical.ContentPanel.Controls.Add(this.radComboBoxIndex);
            this.tabItemIndexHistorical.ContentPanel.Controls.Add(this.IndexHistoricalGrid);
            this.tabItemIndexHistorical.ContentPanel.Controls.Add(this.chartDisplayerIndexHistorical);
            this.tabItemIndexHistorical.Text = "Index Historical";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 6);
            this.label18.Name = "label18";
            this.label18.TabIndex = 125;
            this.label18.Text = "Index";
            // 
            // radComboBoxIndex
            // 
            this.radComboBoxIndex.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBoxIndex.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBoxIndex.Location = new System.Drawing.Point(48, 3);
            this.radComboBoxIndex.Name = "radComboBoxIndex";
            this.radComboBoxIndex.Size = new System.Drawing.Size(120, 21);
            this.radComboBoxIndex.TabIndex = 126;
            // 
            // IndexHistoricalGrid
            // 
            this.IndexHistoricalGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.IndexHistoricalGrid.Location = new System.Drawing.Point(3, 28);
            this.IndexHistoricalGrid.Name = "IndexHistoricalGrid";
            this.IndexHistoricalGrid.Size = new System.Drawing.Size(140, 160);
            this.IndexHistoricalGrid.TabIndex = 127;
            this.IndexHistoricalGrid.Text = "Index Historical";
            // 
            // chartDisplayerIndexHistorical
            // 
            this.chartDisplayerIndexHistorical.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartDisplayerIndexHistorical.Location = new System.Drawing.Point(146, 28);
            this.chartDisplayerIndexHistorical.Name = "chartDisplayerIndexHistorical";
            this.chartDisplayerIndexHistorical.Size = new System.Drawing.Size(265, 160);
            this.chartDisplayerIndexHistorical.TabIndex = 128;
            // 
            // MarketWatchGrid
            // 
            this.MarketWatchGrid.ContextMenuStrip = this.mwContextMenu;
            this.MarketWatchGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MarketWatchGrid.Location = new System.Drawing.Point(0, 48);
            this.MarketWatchGrid.Name = "MarketWatchGrid";
            this.MarketWatchGrid.Size = new System.Drawing.Size(850, 426);
            this.MarketWatchGrid.TabIndex = 129;
            this.MarketWatchGrid.Text = "Market Watch";
            this.MarketWatchGrid.DoubleClickRow += new System.EventHandler<Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs>(this.MarketWatchGrid_DoubleClickRow);
            this.MarketWatchGrid.BeforeSortChange += new System.EventHandler<Infragistics.Win.UltraWinGrid.BeforeSortChangeEventArgs>(this.MarketWatchGrid_BeforeSortChange);
            this.MarketWatchGrid.AfterSortChange += new System.EventHandler<Infragistics.Win.UltraWinGrid.BandEventArgs>(this.MarketWatchGrid_AfterSortChange);
            this.MarketWatchGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MarketWatchGrid_KeyDown);
            // 
            // radTabStripMarketWatchstate
            // 
            this.radTabStripMarketWatchstate.Dock = System.Windows.Forms.DockStyle.Top;
            this.radTabStripMarketWatchstate.Location = new System.Drawing.Point(0, 22);
            this.radTabStripMarketWatchstate.Name = "radTabStripMarketWatchstate";
            this.radTabStripMarketWatchstate.Size = new System.Drawing.Size(850, 26);
            this.radTabStripMarketWatchstate.TabIndex = 130;
            // 
            // radPanelMarketWatchHeader
            // 
            this.radPanelMarketWatchHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanelMarketWatchHeader.Location = new System.Drawing.Point(0, 0);
            this.radPanelMarketWatchHeader.Name = "radPanelMarketWatchHeader";
            this.radPanelMarketWatchHeader.Size = new System.Drawing.Size(850, 22);
            this.radPanelMarketWatchHeader.TabIndex = 131;
            this.radPanelMarketWatchHeader.Text = "Market Watch";
            // 
            // mwContextMenu
            // 
            this.mwContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buyToolStripMenuItem,
            this.sellToolStripMenuItem,
            this.goToToolStripMenuItem,
            new System.Windows.Forms.ToolStripMenuItem("Statistics", null, this.statisticsToolStripMenuItem_Click, "statisticsToolStripMenuItem"),
            new System.Windows.Forms.ToolStripMenuItem("Market Depth", null, this.marketDepthToolStripMenuItem_Click, "marketDepthToolStripMenuItem"),
            this.toolStripSeparator2,
            this.autoFitToolStripMenuItem,
            this.columnChooserToolStripMenuItem1,
            this.showAllColumnsToolStripMenuItem,
            this.exportToExcelToolStripMenuItem,
            this.printToolStripMenuItem1,
            this.toolStripSeparator3,
            this.mWFontToolStripMenuItem,
            this.fullScreenToolStripMenuItem,
            this.toolStripSeparator5,
            this.marketInfoToolStripMenuItem,
            this.financialBoardToolStripMenuItem,
            this.highLightChangedSymbolToolStripMenuItem});
            this.mwContextMenu.Name = "mwContextMenu";
            this.mwContextMenu.Size = new System.Drawing.Size(181, 330);
            // 
            // buyToolStripMenuItem
            // 
            this.buyToolStripMenuItem.Name = "buyToolStripMenuItem";
            this.buyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.buyToolStripMenuItem.Text = "Buy";
            this.buyToolStripMenuItem.Click += new System.EventHandler(this.buyToolStripMenuItem_Click);
            // 
            // sellToolStripMenuItem
            // 
            this.sellToolStripMenuItem.Name = "sellToolStripMenuItem";
            this.sellToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sellToolStripMenuItem.Text = "Sell";
            this.sellToolStripMenuItem.Click += new System.EventHandler(this.sellToolStripMenuItem_Click);
            // 
            // goToToolStripMenuItem
            // 
            this.goToToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountSheetToolStripMenuItem,
            this.portfolioToolStripMenuItem,
            new System.Windows.Forms.ToolStripMenuItem("Share Sheet", null, this.shareSheetToolStripMenuItem_Click, "shareSheetToolStripMenuItem"),
            new System.Windows.Forms.ToolStripMenuItem("Profit Total", null, this.profitTotalToolStripMenuItem_Click, "profitTotalToolStripMenuItem"),
            new System.Windows.Forms.ToolStripMenuItem("Profit Details", null, this.profitDetailsToolStripMenuItem_Click, "profitDetailsToolStripMenuItem"),
            this.ordersListToolStripMenuItem,
            this.dailyTradesToolStripMenuItem,
            this.outstandingOrdersToolStripMenuItem,
            this.financialBalanceToolStripMenuItem,
            this.shareBalanceToolStripMenuItem,
            this.currencyExchangeToolStripMenuItem,
            this.indicesToolStripMenuItem,
            this.notificationsToolStripMenuItem,
            this.newsToolStripMenuItem});
            this.goToToolStripMenuItem.Name = "goToToolStripMenuItem";
            this.goToToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.goToToolStripMenuItem.Text = "Go To";
            // 
            // accountSheetToolStripMenuItem
            // 
            this.accountSheetToolStripMenuItem.Name = "accountSheetToolStripMenuItem";
            this.accountSheetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.accountSheetToolStripMenuItem.Text = "Account Sheet";
            this.accountSheetToolStripMenuItem.Click += new System.EventHandler(this.accountSheetToolStripMenuItem_Click);
            // 
            // portfolioToolStripMenuItem
            // 
            this.portfolioToolStripMenuItem.Name = "portfolioToolStripMenuItem";
            this.portfolioToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.portfolioToolStripMenuItem.Text = "Portfolio";
            this.portfolioToolStripMenuItem.Click += new System.EventHandler(this.portfolioToolStripMenuItem_Click);
            // 
            // ordersListToolStripMenuItem
            // 
            this.ordersListToolStripMenuItem.Name = "ordersListToolStripMenuItem";
            this.ordersListToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ordersListToolStripMenuItem.Text = "Order List";
            this.ordersListToolStripMenuItem.Click += new System.EventHandler(this.ordersListToolStripMenuItem_Click);
            // 
            // dailyTradesToolStripMenuItem
            // 
            this.dailyTradesToolStripMenuItem.Name = "dailyTradesToolStripMenuItem";
            this.dailyTradesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.dailyTradesToolStripMenuItem.Text = "Daily Trades";
            this.dailyTradesToolStripMenuItem.Click += new System.EventHandler(this.dailyTrades_Click);
            // 
            // outstandingOrdersToolStripMenuItem
            // 
            this.outstandingOrdersToolStripMenuItem.Name = "outstandingOrdersToolStripMenuItem";
            this.outstandingOrdersToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.outstandingOrdersToolStripMenuItem.Text = "Outstanding Orders";
            this.outstandingOrdersToolStripMenuItem.Click += new System.EventHandler(this.outstandingOrdersToolStripMenuItem_Click);
            // 
            // financialBalanceToolStripMenuItem
            // 
            this.financialBalanceToolStripMenuItem.Name = "financialBalanceToolStripMenuItem";
            this.financialBalanceToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.financialBalanceToolStripMenuItem.Text = "Financial Balance";
            this.financialBalanceToolStripMenuItem.Click += new System.EventHandler(this.financialBalanceToolStripMenuItem_Click);
            // 
            // shareBalanceToolStripMenuItem
            // 
            this.shareBalanceToolStripMenuItem.Name = "shareBalanceToolStripMenuItem";
            this.shareBalanceToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.shareBalanceToolStripMenuItem.Text = "Share Balance";
            this.shareBalanceToolStripMenuItem.Click += new System.EventHandler(this.shareBalanceToolStripMenuItem_Click);
            // 
            // currencyExchangeToolStripMenuItem
            // 
            this.currencyExchangeToolStripMenuItem.Name = "currencyExchangeToolStripMenuItem";
            this.currencyExchangeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.currencyExchangeToolStripMenuItem.Text = "Currency Exchange";
            this.currencyExchangeToolStripMenuItem.Click += new System.EventHandler(this.currencyExchangeToolStripMenuItem_Click);
            // 
            // indicesToolStripMenuItem
            // 
            this.indicesToolStripMenuItem.Name = "indicesToolStripMenuItem";
            this.indicesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.indicesToolStripMenuItem.Text = "Indices";
            this.indicesToolStripMenuItem.Click += new System.EventHandler(this.indicesToolStripMenuItem_Click);
            // 
            // notificationsToolStripMenuItem
            // 
            this.notificationsToolStripMenuItem.Name = "notificationsToolStripMenuItem";
            this.notificationsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.notificationsToolStripMenuItem.Text = "Notifications";
            this.notificationsToolStripMenuItem.Click += new System.EventHandler(this.notificationsToolStripMenuItem_Click);
            // 
            // newsToolStripMenuItem
            // 
            this.newsToolStripMenuItem.Name = "newsToolStripMenuItem";
            this.newsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.newsToolStripMenuItem.Text = "News";
            this.newsToolStripMenuItem.Click += new System.EventHandler(this.newsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // autoFitToolStripMenuItem
            // 
            this.autoFitToolStripMenuItem.Name = "autoFitToolStripMenuItem";
            this.autoFitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.autoFitToolStripMenuItem.Text = "Auto Fit Columns";
            this.autoFitToolStripMenuItem.Click += new System.EventHandler(this.autoFitColumnsToolStripMenuItem_Click);
            // 
            // columnChooserToolStripMenuItem1
            // 
            this.columnChooserToolStripMenuItem1.Name = "columnChooserToolStripMenuItem1";
            this.columnChooserToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.columnChooserToolStripMenuItem1.Text = "Column Chooser";
            this.columnChooserToolStripMenuItem1.Click += new System.EventHandler(this.columnChooserToolStripMenuItem1_Click);
            // 
            // showAllColumnsToolStripMenuItem
            // 
            this.showAllColumnsToolStripMenuItem.Name = "showAllColumnsToolStripMenuItem";
            this.showAllColumnsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.showAllColumnsToolStripMenuItem.Text = "Show All Columns";
            this.showAllColumnsToolStripMenuItem.Click += new System.EventHandler(this.showAllColumnsToolStripMenuItem_Click);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export To Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem1
            // 
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            this.printToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.printToolStripMenuItem1.Text = "Print";
            this.printToolStripMenuItem1.Click += new System.EventHandler(this.printToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // mWFontToolStripMenuItem
            // 
            this.mWFontToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.largeToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.smallToolStripMenuItem,
            this.toolStripSeparator4,
            this.boldToolStripMenuItem});
            this.mWFontToolStripMenuItem.Name = "mWFontToolStripMenuItem";
            this.mWFontToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.mWFontToolStripMenuItem.Text = "MW Font";
            // 
            // largeToolStripMenuItem
            // 
            this.largeToolStripMenuItem.Name = "largeToolStripMenuItem";
            this.largeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.largeToolStripMenuItem.Text = "Large";
            this.largeToolStripMenuItem.Click += new System.EventHandler(this.largeToolStripMenuItem_Click);
            // 
            // mediumToolStripMenuItem
            // 
            this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
            this.mediumToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.mediumToolStripMenuItem.Text = "Medium";
            this.mediumToolStripMenuItem.Click += new System.EventHandler(this.mediumToolStripMenuItem_Click);
            // 
            // smallToolStripMenuItem
            // 
            this.smallToolStripMenuItem.Name = "smallToolStripMenuItem";
            this.smallToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.smallToolStripMenuItem.Text = "Small";
            this.smallToolStripMenuItem.Click += new System.EventHandler(this.smallToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            // 
            // boldToolStripMenuItem
            // 
            this.boldToolStripMenuItem.Name = "boldToolStripMenuItem";
            this.boldToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.boldToolStripMenuItem.Text = "Bold";
            this.boldToolStripMenuItem.Click += new System.EventHandler(this.boldToolStripMenuItem_Click);
            // 
            // fullScreenToolStripMenuItem
            // 
            this.fullScreenToolStripMenuItem.Name = "fullScreenToolStripMenuItem";
            this.fullScreenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.fullScreenToolStripMenuItem.Text = "Full Screen";
            this.fullScreenToolStripMenuItem.Click += new System.EventHandler(this.fullScreenToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(177, 6);
            // 
            // marketInfoToolStripMenuItem
            // 
            this.marketInfoToolStripMenuItem.Checked = true;
            this.marketInfoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.marketInfoToolStripMenuItem.Name = "marketInfoToolStripMenuItem";
            this.marketInfoToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.marketInfoToolStripMenuItem.Text = "Market Info";
            this.marketInfoToolStripMenuItem.Click += new System.EventHandler(this.marketInfoToolStripMenuItem_Click);
            // 
            // financialBoardToolStripMenuItem
            // 
            this.financialBoardToolStripMenuItem.Checked = true;
            this.financialBoardToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.financialBoardToolStripMenuItem.Name = "financialBoardToolStripMenuItem";
            this.financialBoardToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.financialBoardToolStripMenuItem.Text = "Financial Board";
            this.financialBoardToolStripMenuItem.Click += new System.EventHandler(this.financialBoardToolStripMenuItem_Click);
            // 
            // highLightChangedSymbolToolStripMenuItem
            // 
            this.highLightChangedSymbolToolStripMenuItem.Name = "highLightChangedSymbolToolStripMenuItem";
            this.highLightChangedSymbolToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.highLightChangedSymbolToolStripMenuItem.Text = "High Light Change Row";
            this.highLightChangedSymbolToolStripMenuItem.Click += new System.EventHandler(this.highLightChangedSymbolToolStripMenuItem_Click);
            // 
            // gridsContextMenuStrip
            // 
            this.gridsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoFitColumnToolStripMenuItem,
            this.columnChooserToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItem1,
            this.printToolStripMenuItem});
            this.gridsContextMenuStrip.Name = "gridsContextMenuStrip";
            this.gridsContextMenuStrip.Size = new System.Drawing.Size(181, 98);
            // 
            // autoFitColumnToolStripMenuItem
            // 
            this.autoFitColumnToolStripMenuItem.Name = "autoFitColumnToolStripMenuItem";
            this.autoFitColumnToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.autoFitColumnToolStripMenuItem.Text = "Auto Fit Column";
            // 
            // columnChooserToolStripMenuItem
            // 
            this.columnChooserToolStripMenuItem.Name = "columnChooserToolStripMenuItem";
            this.columnChooserToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.columnChooserToolStripMenuItem.Text = "Column Chooser";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "Export To Excel";
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.printToolStripMenuItem.Text = "Print";
            // 
            // contextMenuStripTicker
            // 
            this.contextMenuStripTicker.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.muteToolStripMenuItem});
            this.contextMenuStripTicker.Name = "contextMenuStripTicker";
            this.contextMenuStripTicker.Size = new System.Drawing.Size(101, 26);
            // 
            // muteToolStripMenuItem
            // 
            this.muteToolStripMenuItem.Name = "muteToolStripMenuItem";
            this.muteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.muteToolStripMenuItem.Text = "Mute";
            // 
            // menuStripMainMenu
            // 
            this.menuStripMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OrdersToolStripMenuItem,
            this.StatisticToolStripMenuItem,
            this.ProfileToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.logOutToolStripMenuItem});
            this.menuStripMainMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuStripMainMenu.Location = new System.Drawing.Point(7, 46);
            this.menuStripMainMenu.Name = "menuStripMainMenu";
            this.menuStripMainMenu.Size = new System.Drawing.Size(1010, 24);
            this.menuStripMainMenu.TabIndex = 132;
            this.menuStripMainMenu.Visible = false;
            // 
            // OrdersToolStripMenuItem
            // 
            this.OrdersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9});
            this.OrdersToolStripMenuItem.Name = "OrdersToolStripMenuItem";
            this.OrdersToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.OrdersToolStripMenuItem.Text = "Orders ";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem2.Text = "Buy";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.menueItemOrdersBtnBuy_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem3.Text = "Sell";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.menueItemOrdersBtnSell_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem4.Text = "Outstanding Orders";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.outstandingOrdersToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem5.Text = "Daily Trades";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.dailyTrades_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem6.Text = "List All Orders";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.ordersListToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem7.Text = "Financial Balance";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.financialBalanceToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem8.Text = "Share Balance";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.shareBalanceToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem9.Text = "Money Exchange";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.currencyExchangeToolStripMenuItem_Click);
            // 
            // StatisticToolStripMenuItem
            // 
            this.StatisticToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripMenuItem17,
            this.toolStripMenuItem11,
            this.toolStripMenuItem10,
            this.tradesHistoricalToolStripMenuItem});
            this.StatisticToolStripMenuItem.Name = "StatisticToolStripMenuItem";
            this.StatisticToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.StatisticToolStripMenuItem.Text = "statistics";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem14.Text = "Symbol Statistics";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.menueItemStatisticsBtnSymbol_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem15.Text = "Index Statistics";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.menueItemStatisticsBtnIndex_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem16.Text = "Market Depth";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.menueItemStatisticsBtnDepth_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem17.Text = "Indices";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.indicesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem11.Text = "Notification";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.notificationsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem10.Text = "News";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.newsToolStripMenuItem_Click);
            // 
            // tradesHistoricalToolStripMenuItem
            // 
            this.tradesHistoricalToolStripMenuItem.Name = "tradesHistoricalToolStripMenuItem";
            this.tradesHistoricalToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.tradesHistoricalToolStripMenuItem.Text = "Trades Historical";
            this.tradesHistoricalToolStripMenuItem.Click += new System.EventHandler(this.radImageButtonElement5_Click_1);
            // 
            // ProfileToolStripMenuItem
            // 
            this.ProfileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem18,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13});
            this.ProfileToolStripMenuItem.Name = "ProfileToolStripMenuItem";
            this.ProfileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ProfileToolStripMenuItem.Text = "Profile";
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem18.Text = "Market Watch View ";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.menueItemProfileBtnCustomize_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem19.Text = "User Settings";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.menueItemProfileBtnUserID_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem20.Text = "Change Password";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.menueItemProfileBtnPassword_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem12.Text = "Account Sheet";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.accountSheetToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem13.Text = "Portfolio";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.portfolioToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkForUpdateToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // checkForUpdateToolStripMenuItem
            // 
            this.checkForUpdateToolStripMenuItem.Name = "checkForUpdateToolStripMenuItem";
            this.checkForUpdateToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.checkForUpdateToolStripMenuItem.Text = "Check For Update";
            this.checkForUpdateToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdateToolStripMenuItem_Click);
            // 
            // logOutToolStripMenuItem
            // 
            this.logOutToolStripMenuItem.Name = "logOutToolStripMenuItem";
            this.logOutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.logOutToolStripMenuItem.Text = "Log Out";
            this.logOutToolStripMenuItem.Click += new System.EventHandler(this.radBtnLogOut_Click);
            // 
            // preDefinedCustomizationPanel
            // 
            this.preDefinedCustomizationPanel.Controls.Add(this.preDefinedCustomizationPanelAllCustomizations);
            this.preDefinedCustomizationPanel.Controls.Add(this.button2);
            this.preDefinedCustomizationPanel.Location = new System.Drawing.Point(400, 200);
            this.preDefinedCustomizationPanel.Name = "preDefinedCustomizationPanel";
            this.preDefinedCustomizationPanel.Size = new System.Drawing.Size(200, 150);
            this.preDefinedCustomizationPanel.TabIndex = 133;
            this.preDefinedCustomizationPanel.Visible = false;
            // 
            // preDefinedCustomizationPanelAllCustomizations
            // 
            this.preDefinedCustomizationPanelAllCustomizations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preDefinedCustomizationPanelAllCustomizations.Location = new System.Drawing.Point(0, 0);
            this.preDefinedCustomizationPanelAllCustomizations.Name = "preDefinedCustomizationPanelAllCustomizations";
            this.preDefinedCustomizationPanelAllCustomizations.Size = new System.Drawing.Size(200, 127);
            this.preDefinedCustomizationPanelAllCustomizations.TabIndex = 134;
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button2.Location = new System.Drawing.Point(0, 127);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(200, 23);
            this.button2.TabIndex = 135;
            this.button2.Text = "OK";
            // 
            // MessagesTimer
            // 
            this.MessagesTimer.Interval = 100;
            this.MessagesTimer.Tick += new System.EventHandler(this.MessagesTimer_Tick);
            // 
            // MessageTimerSecondSocket
            // 
            this.MessageTimerSecondSocket.Interval = 100;
            this.MessageTimerSecondSocket.Tick += new System.EventHandler(this.MessageTimerSecondSocket_Tick);
            // 
            // timerSecondSocket
            // 
            this.timerSecondSocket.Interval = 1000;
            this.timerSecondSocket.Tick += new System.EventHandler(this.timerSecondSocket_Tick);
            // 
            // HeartBeatTimer
            // 
            this.HeartBeatTimer.Interval = 30000;
            this.HeartBeatTimer.Tick += new System.EventHandler(this.HeartBeatTimer_Tick);
            // 
            // LogOutTimer
            // 
            this.LogOutTimer.Interval = 100;
            this.LogOutTimer.Tick += new System.EventHandler(this.LogOutTimer_Tick);
            // 
            // SessionExpiredTimer
            // 
            this.SessionExpiredTimer.Interval = 1000;
            this.SessionExpiredTimer.Tick += new System.EventHandler(this.SessionExpiredTimer_Tick);
            // 
            // SessionWaitTimer
            // 
            this.SessionWaitTimer.Interval = 1000;
            this.SessionWaitTimer.Tick += new System.EventHandler(this.SessionWaitTimer_Tick);
            // 
            // WatchTimer
            // 
            this.WatchTimer.Interval = 5000;
            this.WatchTimer.Tick += new System.EventHandler(this.WatchTimer_Tick);
            // 
            // timeTimer
            // 
            this.timeTimer.Interval = 1000;
            this.timeTimer.Tick += new System.EventHandler(this.timeTimer_Tick);
            // 
            // radThemeManager1
            // 
            this.radThemeManager1.LoadedThemes.Add(themeSource1);
            this.radThemeManager1.LoadedThemes.Add(themeSource2);
            // 
            // NotificationWindow
            // 
            this.NotificationWindow.DesktopAlertLinkClicked += new System.EventHandler<Infragistics.Win.Misc.DesktopAlertLinkClickedEventArgs>(this.NotificationWindow_DesktopAlertLinkClicked);
            // 
            // NewsWindow
            // 
            this.NewsWindow.DesktopAlertLinkClicked += new System.EventHandler<Infragistics.Win.Misc.DesktopAlertLinkClickedEventArgs>(this.NewsWindow_DesktopAlertLinkClicked);
            // 
            // UpdateAlert
            // 
            this.UpdateAlert.DesktopAlertLinkClicked += new System.EventHandler<Infragistics.Win.Misc.DesktopAlertLinkClickedEventArgs>(this.UpdateAlert_DesktopAlertLinkClicked);
            // 
            // popUpApplyView
            // 
            this.popUpApplyView.PopupControl = this.preDefinedCustomizationPanel;
            // 
            // PopUpColumnChooser
            // 
            this.PopUpColumnChooser.PopupControl = this.GridColumnChooser;
            // 
            // PopUpContainerSymHisResult
            // 
            this.PopUpContainerSymHisResult.PopupControl = this.panelDropDown;
            // 
            // GridColumnChooser
            // 
            this.GridColumnChooser.Location = new System.Drawing.Point(0, 0);
            this.GridColumnChooser.Name = "GridColumnChooser";
            this.GridColumnChooser.Size = new System.Drawing.Size(200, 250);
            this.GridColumnChooser.TabIndex = 136;
            // 
            // updateController1
            // 
            this.updateController1.CheckForUpdateCompleted += new System.EventHandler<Kjs.AppLife.Update.Controller.CheckForUpdateCompletedEventArgs>(this.updateController1_CheckForUpdateCompleted);
            this.updateController1.UpdateDialogShowing += new System.EventHandler<Kjs.AppLife.Update.Controller.UpdateDialogShowingEventArgs>(this.updateController1_UpdateDialogShowing);
            this.updateController1.UpdateFound += new System.EventHandler<Kjs.AppLife.Update.Controller.UpdateFoundEventArgs>(this.updateController1_UpdateFound);
            this.updateController1.UpdateStarting += new System.EventHandler<Kjs.AppLife.Update.Controller.UpdateStartingEventArgs>(this.updateController1_UpdateStarting);
            // 
            // ultraGridPrintReports
            // 
            this.ultraGridPrintReports.PagePrinting += new System.EventHandler<Infragistics.Win.Printing.PagePrintingEventArgs>(this.ultraGridPrintReports_PagePrinting);
            // 
            // ultraPrintReportsPreviewDialog
            // 
            this.ultraPrintReportsPreviewDialog.Name = "ultraPrintReportsPreviewDialog";
            // 
            // contextualTabGroup1
            // 
            this.contextualTabGroup1.TabItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1,
            this.tabItem2,
            this.tabItem3});
            // 
            // tabItem1
            // 
            this.tabItem1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk1,
            this.radRibbonBarChunk2,
            this.radRibbonBarChunk3,
            this.radRibbonBarChunk4});
            this.tabItem1.Text = "tabItem1";
            // 
            // radRibbonBarChunk1
            // 
            this.radRibbonBarChunk1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radImageButtonElement2,
            this.radButtonElement3,
            this.radButtonElement4});
            this.radRibbonBarChunk1.Text = "radRibbonBarChunk1";
            // 
            // radImageButtonElement2
            // 
            this.radImageButtonElement2.Text = "radImageButtonElement2";
            // 
            // radButtonElement3
            // 
            this.radButtonElement3.Text = "radButtonElement3";
            // 
            // radButtonElement4
            // 
            this.radButtonElement4.Text = "radButtonElement4";
            // 
            // radRibbonBarChunk2
            // 
            this.radRibbonBarChunk2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement1,
            this.radButtonElement2});
            this.radRibbonBarChunk2.Text = "radRibbonBarChunk2";
            // 
            // radButtonElement1
            // 
            this.radButtonElement1.Text = "radButtonElement1";
            // 
            // radButtonElement2
            // 
            this.radButtonElement2.Text = "radButtonElement2";
            // 
            // radRibbonBarChunk3
            // 
            this.radRibbonBarChunk3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement5,
            this.radButtonElement6});
            this.radRibbonBarChunk3.Text = "radRibbonBarChunk3";
            // 
            // radButtonElement5
            // 
            this.radButtonElement5.Text = "radButtonElement5";
            // 
            // radButtonElement6
            // 
            this.radButtonElement6.Text = "radButtonElement6";
            // 
            // radRibbonBarChunk4
            // 
            this.radRibbonBarChunk4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement7,
            this.radButtonElement8});
            this.radRibbonBarChunk4.Text = "radRibbonBarChunk4";
            // 
            // radButtonElement7
            // 
            this.radButtonElement7.Text = "radButtonElement7";
            // 
            // radButtonElement8
            // 
            this.radButtonElement8.Text = "radButtonElement8";
            // 
            // tabItem2
            // 
            this.tabItem2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk5,
            this.radRibbonBarChunk7,
            this.radRibbonBarChunk8});
            this.tabItem2.Text = "tabItem2";
            // 
            // radRibbonBarChunk5
            // 
            this.radRibbonBarChunk5.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement9,
            this.radButtonElement10});
            this.radRibbonBarChunk5.Text = "radRibbonBarChunk5";
            // 
            // radButtonElement9
            // 
            this.radButtonElement9.Text = "radButtonElement9";
            // 
            // radButtonElement10
            // 
            this.radButtonElement10.Text = "radButtonElement10";
            // 
            // radRibbonBarChunk7
            // 
            this.radRibbonBarChunk7.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement11,
            this.radButtonElement12,
            this.radButtonElement13});
            this.radRibbonBarChunk7.Text = "radRibbonBarChunk7";
            // 
            // radButtonElement11
            // 
            this.radButtonElement11.Text = "radButtonElement11";
            // 
            // radButtonElement12
            // 
            this.radButtonElement12.Text = "radButtonElement12";
            // 
            // radButtonElement13
            // 
            this.radButtonElement13.Text = "radButtonElement13";
            // 
            // radRibbonBarChunk8
            // 
            this.radRibbonBarChunk8.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement14,
            this.radButtonElement15});
            this.radRibbonBarChunk8.Text = "radRibbonBarChunk8";
            // 
            // radButtonElement14
            // 
            this.radButtonElement14.Text = "radButtonElement14";
            // 
            // radButtonElement15
            // 
            this.radButtonElement15.Text = "radButtonElement15";
            // 
            // tabItem3
            // 
            this.tabItem3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarChunk9,
            this.radRibbonBarChunk10,
            this.radRibbonBarChunk6});
            this.tabItem3.Text = "tabItem3";
            // 
            // radRibbonBarChunk9
            // 
            this.radRibbonBarChunk9.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement16,
            this.radButtonElement17});
            this.radRibbonBarChunk9.Text = "radRibbonBarChunk9";
            // 
            // radButtonElement16
            // 
            this.radButtonElement16.Text = "radButtonElement16";
            // 
            // radButtonElement17
            // 
            this.radButtonElement17.Text = "radButtonElement17";
            // 
            // radRibbonBarChunk10
            // 
            this.radRibbonBarChunk10.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement18,
            this.radButtonElement19});
            this.radRibbonBarChunk10.Text = "radRibbonBarChunk10";
            // 
            // radButtonElement18
            // 
            this.radButtonElement18.Text = "radButtonElement18";
            // 
            // radButtonElement19
            // 
            this.radButtonElement19.Text = "radButtonElement19";
            // 
            // radRibbonBarChunk6
            // 
            this.radRibbonBarChunk6.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement32,
            this.radButtonElement33,
            this.radButtonElement34,
            this.radButtonElement35,
            this.radImageButtonElement3,
            this.radImageButtonElement4});
            this.radRibbonBarChunk6.Text = "radRibbonBarChunk6";
            // 
            // radButtonElement32
            // 
            this.radButtonElement32.Text = "radButtonElement32";
            // 
            // radButtonElement33
            // 
            this.radButtonElement33.Text = "radButtonElement33";
            // 
            // radButtonElement34
            // 
            this.radButtonElement34.Text = "radButtonElement34";
            // 
            // radButtonElement35
            // 
            this.radButtonElement35.Text = "radButtonElement35";
            // 
            // radImageButtonElement3
            // 
            this.radImageButtonElement3.Text = "radImageButtonElement3";
            // 
            // radImageButtonElement4
            // 
            this.radImageButtonElement4.Text = "radImageButtonElement4";
            // 
            // tabItem4
            // 
            this.tabItem4.Text = "tabItem4";
            // 
            // tabItem5
            // 
            this.tabItem5.Text = "tabItem5";
            // 
            // tabItemMarketWatch
            // 
            this.tabItemMarketWatch.Text = "tabItemMarketWatch";
            // 
            // tabItemTradingWatch
            // 
            this.tabItemTradingWatch.Text = "tabItemTradingWatch";
            // 
            // radPanelBarMarketWatch
            // 
            this.radPanelBarMarketWatch.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radPanelBarGroupElement2,
            this.radPanelBarGroupElement3,
            this.radPanelBarGroupElement4,
            this.radPanelBarGroupElement5,
            this.radPanelBarGroupElement6,
            this.radPanelBarGroupElement7,
            this.radPanelBarGroupElement8,
            this.radPanelBarGroupElement9});
            this.radPanelBarMarketWatch.Location = new System.Drawing.Point(0, 0);
            this.radPanelBarMarketWatch.Name = "radPanelBarMarketWatch";
            this.radPanelBarMarketWatch.Size = new System.Drawing.Size(150, 300);
            this.radPanelBarMarketWatch.TabIndex = 137;
            // 
            // radPanelBarGroupElement2
            // 
            this.radPanelBarGroupElement2.Text = "radPanelBarGroupElement2";
            // 
            // radPanelBarGroupElement3
            // 
            this.radPanelBarGroupElement3.Text = "radPanelBarGroupElement3";
            // 
            // radPanelBarGroupElement4
            // 
            this.radPanelBarGroupElement4.Text = "radPanelBarGroupElement4";
            // 
            // radPanelBarGroupElement5
            // 
            this.radPanelBarGroupElement5.Text = "radPanelBarGroupElement5";
            // 
            // radPanelBarGroupElement6
            // 
            this.radPanelBarGroupElement6.Text = "radPanelBarGroupElement6";
            // 
            // radPanelBarGroupElement7
            // 
            this.radPanelBarGroupElement7.Text = "radPanelBarGroupElement7";
            // 
            // radPanelBarGroupElement8
            // 
            this.radPanelBarGroupElement8.Text = "radPanelBarGroupElement8";
            // 
            // radPanelBarGroupElement9
            // 
            this.radPanelBarGroupElement9.Text = "radPanelBarGroupElement9";
            // 
            // ClientForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.preDefinedCustomizationPanel);
            this.Controls.Add(this.PanelMain);
            this.Controls.Add(this.menuStripMainMenu);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelDown);
            this.Controls.Add(this.panelUp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.menuStripMainMenu;
            this.Name = "ClientForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ClientForm";
            this.Load += new System.EventHandler(this.Client_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientForm_KeyDown);
            this.KeyPreview = true;
            this.Resize += new System.EventHandler(this.ClientForm_Resize);
            this.panelUp.ResumeLayout(false);
            this.panelUp.PerformLayout();
            this.panelDown.ResumeLayout(false);
            this.panelDown.PerformLayout();
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            this.panelInnerUp.ResumeLayout(false);
            this.panelInnerUp.PerformLayout();
            this.splitContainerControls.Panel1.ResumeLayout(false);
            this.splitContainerControls.Panel2.ResumeLayout(false);
            this.splitContainerControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersPanel)).EndInit();
            this.ordersPanelBuy.ContentPanel.ResumeLayout(false);
            this.ordersPanelBuy.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxValidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxPriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonBuyReset)).EndInit();
            this.ordersPanelSell.ContentPanel.ResumeLayout(false);
            this.ordersPanelSell.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxSymbolsSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxValiditySell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxPriceSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxPriceTypeSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePicker1Sell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxQuantitySell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxValueSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSellReset)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelWaitingBar.ResumeLayout(false);
            this.panelWaitingBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataRecieveWaitingBar)).EndInit();
            this.splitContainerMarketWatch.Panel1.ResumeLayout(false);
            this.splitContainerMarketWatch.Panel2.ResumeLayout(false);
            this.splitContainerMarketWatch.ResumeLayout(false);
            this.ultraExpandableGroupBox2.ResumeLayout(false);
            this.ultraExpandableGroupBox2.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.PerformLayout();
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.PerformLayout();
            this.splitContainerCenter.Panel1.ResumeLayout(false);
            this.splitContainerCenter.Panel2.ResumeLayout(false);
            this.splitContainerCenter.ResumeLayout(false);
            this.ultraExpandableGroupBoxDashBoard.ResumeLayout(false);
            this.ultraExpandableGroupBoxDashBoard.PerformLayout();
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.PerformLayout();
            this.splitContainerDashBoard.Panel1.ResumeLayout(false);
            this.splitContainerDashBoard.Panel2.ResumeLayout(false);
            this.splitContainerDashBoard.ResumeLayout(false);
            this.groupBoxDashLeft.ResumeLayout(false);
            this.groupBoxDashLeft.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxDepthPriceSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStripDepth)).EndInit();
            this.tabItem13.ContentPanel.ResumeLayout(false);
            this.tabItem13.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DepthPriceGrid)).EndInit();
            this.tabItem14.ContentPanel.ResumeLayout(false);
            this.tabItem14.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DepthOrdersGrid)).EndInit();
            this.groupBoxDashRight.ResumeLayout(false);
            this.groupBoxDashRight.PerformLayout();
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BalancesTab)).EndInit();
            this.tabItem6.ContentPanel.ResumeLayout(false);
            this.tabItem6.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FinancialBalanceGrid)).EndInit();
            this.tabItem7.ContentPanel.ResumeLayout(false);
            this.tabItem7.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShareBalanceGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartsTab)).EndInit();
            this.tabItemSymbolHistorical.ContentPanel.ResumeLayout(false);
            this.tabItemSymbolHistorical.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxSymbolsHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerToDate)).EndInit();
            this.panelDropDown.ResumeLayout(false);
            this.panelDropDown.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonToday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLastMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLast2Month)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLast3Month)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1Quarter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2Quarter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3Quarter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonYearAgo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolHistoricalGrid)).EndInit();
            this.tabItemIndexHistorical.ContentPanel.ResumeLayout(false);
            this.tabItemIndexHistorical.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexHistoricalGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStripMarketWatchstate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelMarketWatchHeader)).EndInit();
            this.mwContextMenu.ResumeLayout(false);
            this.gridsContextMenuStrip.ResumeLayout(false);
            this.contextMenuStripTicker.ResumeLayout(false);
            this.menuStripMainMenu.ResumeLayout(false);
            this.menuStripMainMenu.PerformLayout();
            this.preDefinedCustomizationPanel.ResumeLayout(false);
            this.preDefinedCustomizationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelBarMarketWatch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
