using System;
using System.Data;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        #region Impacts incoming messages from the server
        /// <summary>
        /// Set once the main window has come up after a login. A later login follows a log out or
        /// a lost link, which hid the window, so it is shown again.
        /// </summary>
        private bool mainWindowShown = false;

        /// <summary>
        /// One decrypted message of the primary socket (or a clear 247=TIC ticker frame).
        /// </summary>
        public void MessageProcess(string message)
        {
            ProcessServerMessage(message);
        }

        /// <summary>
        /// The second socket carries the same messages as the primary one.
        /// </summary>
        public void MessageProcessSecondSocket(string message)
        {
            ProcessServerMessage(message);
        }

        /// <summary>
        /// Splits the message on char 1 and hands it, by its type (tag 3, codes as listed in the
        /// README), to the Client parser that loads it into its table. Runs inside the messages
        /// timer, so nothing may escape: an error is logged and the message dropped. A message whose
        /// checksum does not match is dropped too. Unknown types are ignored.
        /// </summary>
        private void ProcessServerMessage(string message)
        {
            try
            {
                // Pieces without '=' (the empty one after the last char 1) are dropped, because the
                // verify methods throw on them.
                string[] fields = Array.FindAll(message.Trim('\0').Split('\u0001'), field => field.Contains("="));
                string calculatedChecksum, incomingChecksum;
                if (!message.Contains("247=TIC") && !generic.VerifyChecksum(fields, out calculatedChecksum, out incomingChecksum))
                {
                    WriteToLogFile("MessageProcess", "Checksum " + incomingChecksum + " instead of " + calculatedChecksum + ": " + message);
                    return;
                }
                // The checksum (7) closes the frame, not the record: the parsers get the record's
                // own fields, so one that reads its last field (OrderDetails' 265) finds it there.
                fields = Array.FindAll(fields, field => !field.StartsWith("7="));
                switch (GetTagValue(fields, "3"))
                {
                    case "LA":
                        LoginAccepted(fields);
                        break;
                    case "LR":
                        LoginRejected(fields);
                        break;
                    case "CI":
                        client.CurrenciesInfo(fields, CurrenciesInfoTable);
                        break;
                    case "CR":
                        client.CurrenciesRates(fields, CurrenciesRatesTable, ShamelRatesTable, false, dateTimeFormat);
                        break;
                    case "CRS":
                        client.CurrenciesRates(fields, CurrenciesRatesTable, ShamelRatesTable, true, dateTimeFormat);
                        break;
                    case "MI":
                        client.MarketInfo(fields, MarketInfoTable);
                        break;
                    case "SEC":
                        client.SectorInfo(fields, SectorInfoTable);
                        break;
                    case "SYM":
                        client.SymbolInfo(fields, SymbolInfoTable);
                        break;
                    case "PT":
                        client.PriceTypes(fields, PriceTypesTable);
                        break;
                    case "PS":
                        client.PriceSides(fields, PriceSidesTable);
                        break;
                    case "OT":
                        client.OrderTypes(fields, OrderTypesTable);
                        break;
                    case "OST":
                        client.OrderStatusTypes(fields, OrderStatusTypesTable);
                        break;
                    case "CC":
                        client.CustomerCommissions(fields, CustomerCommissionTable);
                        break;
                    case "DC":
                        client.DealsCommissions(fields, DealCommissionTable);
                        break;
                    case "SR":
                        client.SpecialRatios(fields, SpecialRatioTable);
                        break;
                    case "SRT":
                        client.SpecialRatioTypes(fields, SpecialRatioTypesTable);
                        break;
                    case "SK":
                        client.ShortCutKeys(fields, ShortcutKeysTable);
                        break;
                    case "STC":
                        StateChangedMessage(fields);
                        break;
                    case "MW":
                        MarketWatchMessage(fields);
                        break;
                    case "TIC":
                        // The ticker is added before the grid row changes, because it compares
                        // its price with the row's last trade.
                        AddMarketTicker(GetTagValue(fields, "14"), fields);
                        client.TickerDetails(fields, MarketWatchGridTable);
                        break;
                    case "FB":
                        client.Financial_Balance(fields, FinancialBalanceTable);
                        // An open balance window shows a negated copy under minus notation.
                        if (financialBalance != null && !financialBalance.IsDisposed)
                            financialBalance.ConvertToMinus();
                        break;
                    case "SB":
                        string symbol = client.Share_Balance(fields, ShareBalanceTable);
                        DataRow shareRow = ShareBalanceTable.Rows.Find(symbol);
                        if (shareRow != null)
                            shareRow["SymbolName"] = client.getSymbolName(symbol, SymbolInfoTable, language);
                        break;
                    case "CF":
                        OrderConfirmation(fields);
                        ProfileConfirmation(fields);
                        break;
                    case "OS":
                        client.Order_Status(fields, OrderListTable, SymbolInfoTable, dateTimeFormat);
                        break;
                    case "DT":
                        DailyTradeReceived(fields);
                        break;
                    case "ODR":
                        OrderDetailsReceived(fields);
                        break;
                    case "NCUST":
                    case "CUST":
                        CustomizationReceived(fields, GetTagValue(fields, "3") == "CUST");
                        break;
                    case "HB":
                        HeartBeatCounter = 0;
                        NumberOfSentHeartBeat = 0;
                        break;
                    case "RSST":
                        if (GetTagValue(fields, "262") != "1")
                            ChangeReceivingLabelSecondSocket("Disconnected");
                        break;
                    case "END":
                        // 248 lists the types of the batch that just ended; the login batch starts
                        // with LA.
                        BatchEnded(GetTagValue(fields, "248"));
                        if (Array.IndexOf(GetTagValue(fields, "248").Split(','), "LA") >= 0)
                            LoginCompleted();
                        else
                            StatementEnd(GetTagValue(fields, "248"));
                        break;
                    case "SHR":
                        client.SymbolHistorcal(fields, SymbolHistoricalTable, dateTimeFormat);
                        break;
                    case "IHR":
                        client.IndexHistorcal(fields, IndexHistoricalTable, dateTimeFormat);
                        break;
                    case "THR":
                        client.TradesHistorcal(fields, TradesHistoricalTable, dateTimeFormat);
                        break;
                    case "DBO":
                    case "DBP":
                        DepthMessage(fields, GetTagValue(fields, "3") == "DBP");
                        break;
                    case "NW":
                        NewsMessage(fields);
                        break;
                    case "NT":
                        NotificationMessage(fields);
                        break;
                    case "NEWsDet":
                        NewsDetailsReply(fields);
                        break;
                    case "PR":
                    case "ASR":
                    case "SSR":
                    case "PTR":
                    case "PDR":
                    case "OBR":
                        StatementMessage(GetTagValue(fields, "3"), fields);
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteToLogFile("MessageProcess", ex.ToString());
            }
        }

        /// <summary>
        /// The value of the first field with this tag, or "" when the message has none. Only the
        /// first '=' splits, so values may hold '='.
        /// </summary>
        private static string GetTagValue(string[] fields, string tag)
        {
            foreach (string field in fields)
            {
                if (field.StartsWith(tag + "="))
                    return field.Substring(tag.Length + 1);
            }
            return "";
        }

        /// <summary>
        /// The account number (tag 6) goes into every later request. 283, 400, 419 and 420 are the
        /// general settings: demo account, GTD allowed, GTD maximum days, confirmations on.
        /// </summary>
        private void LoginAccepted(string[] fields)
        {
            AccountNumber = GetTagValue(fields, "6");
            EnglishCustomerName = GetTagValue(fields, "246");
            ArabicCusomerName = GetTagValue(fields, "259");
            if (GetTagValue(fields, "12") != "")
                language = GetTagValue(fields, "12");
            isDemoAccount = GetTagValue(fields, "283") == "True";
            allowGTD = GetTagValue(fields, "400") == "True";
            int.TryParse(GetTagValue(fields, "419"), out GTDMaxDays);
            AllowConfirmation = GetTagValue(fields, "420") == "True";
        }

        /// <summary>
        /// The link is closed (the next try connects again) and the server's reason is shown over
        /// the login window, which is made ready for another try.
        /// </summary>
        private void LoginRejected(string[] fields)
        {
            DisconnectFromServer();
            m = new Message(this, "", GetTagValue(fields, "58"), false, language, MessageTypes.Error);
            m.ShowDialog();
            login.radTextBoxPassword.Text = "";
            login.radTextBoxPassword.Focus();
            login.radButtonLogin.Enabled = true;
            // A login again after a lost link is refused while the login window is closed: it is
            // shown, as after a log out, once this tick of the messages timer has ended (the
            // timer does not tick again inside its own tick, and the next login's answers need it).
            if (!login.Visible)
                BeginInvoke(new MethodInvoker(delegate
                {
                    Hide();
                    login.ShowDialog();
                }));
        }

        /// <summary>
        /// The login batch has arrived: the main window is laid out for the language and the
        /// chosen market-watch view, the session timers start, and the login window closes.
        /// </summary>
        private void LoginCompleted()
        {
            LoginEnd = true;
            isLogOutClick = false;
            MarketWatchFirstTimeFlag = false;
            // The view chosen before a log out stays only if this login brought it back.
            if (customerCustomizationTable.Rows.Find(selectedCustomization) == null)
                selectedCustomization = "All";
            FillCustomizationTabs();
            SetCustomization(selectedCustomization);
            // SetLanguageInterface mirrors the grids on every call, so it runs only when the layout
            // is in the other language. switchToEng tells it which way the market watch is turned,
            // as the language button sets it.
            bool arabicLayout = RightToLeft == RightToLeft.Yes;
            if (arabicLayout != (language == "Arabic"))
            {
                switchToEng = arabicLayout;
                SetLanguageInterface();
            }
            else
            {
                if (language == "Arabic")
                    labelName.Text = isDemoAccount ? ArabicCusomerName : AccountNumber + "/" + ArabicCusomerName;
                else
                    labelName.Text = isDemoAccount ? EnglishCustomerName : EnglishCustomerName + "/" + AccountNumber;
                SetRibbonBar();
                FillPriceTypeCombo();
                FillPriceTypeComboSell();
                FillValidityCombo();
                FillValidityComboSell();
                PanelMain.Visible = true;
            }
            MarketWatchGrid.Visible = true;
            GetViewSettings();
            GetSessionTimers();
            login.Close();
            if (mainWindowShown)
                Show();
            mainWindowShown = true;
            ConnectSecondChannel();
        }

        /// <summary>
        /// 13=1 is a symbol row of the market watch, 13=3 an index, 13=2 the market's trades,
        /// volume and value.
        /// </summary>
        private void MarketWatchMessage(string[] fields)
        {
            switch (GetTagValue(fields, "13"))
            {
                case "1":
                    int index = client.Market_Record(fields, MarketWatchGridTable);
                    // The record carries no limits or name; they come from the symbol's info.
                    DataRow row = MarketWatchGridTable.Rows[index];
                    DataRow symbolInfo = SymbolInfoTable.Rows.Find(row["Symbol"]);
                    if (symbolInfo != null)
                    {
                        row["LimitUp"] = symbolInfo["LimitUp"];
                        row["LimitDown"] = symbolInfo["LimitDown"];
                        row["SymbolName"] = client.getSymbolName(row["Symbol"].ToString(), SymbolInfoTable, language);
                    }
                    break;
                case "3":
                    client.Market_Record(fields, IndexDataTable);
                    ShowIndex(IndexDataTable.Rows[0]);
                    break;
                case "2":
                    if (MarketDataTable == null)
                    {
                        MarketDataTable = new DataTable();
                        MarketDataTable.Columns.Add("Trades");
                        MarketDataTable.Columns.Add("Volume");
                        MarketDataTable.Columns.Add("Value");
                    }
                    // Keyed on the trades count by the parser, so the one row is replaced.
                    MarketDataTable.Clear();
                    client.Market_Record(fields, MarketDataTable);
                    marketTradesLbl.Text = MarketDataTable.Rows[0]["Trades"].ToString();
                    marketVolumeLbl.Text = MarketDataTable.Rows[0]["Volume"].ToString();
                    marketValueLbl.Text = MarketDataTable.Rows[0]["Value"].ToString();
                    break;
            }
        }

        /// <summary>
        /// The dashboard's index panel shows the first index.
        /// </summary>
        private void ShowIndex(DataRow index)
        {
            indexValueLbl.Text = index["Value"].ToString();
            indexInitialLbl.Text = index["InitialIndex"].ToString();
            indexNetChngLbl.Text = index["NetChange"].ToString();
            indexChngPercentLbl.Text = index["ChangePercent"].ToString();
            indexHighLbl.Text = index["HighValue"].ToString();
            indexLowLbl.Text = index["LowValue"].ToString();
            if (index["Direction"].ToString() == "+")
                indexDirpictureBox.Image = Properties.Resources.shareUP;
            else if (index["Direction"].ToString() == "-")
                indexDirpictureBox.Image = Properties.Resources.shareDOWN;
            else
                indexDirpictureBox.Image = Properties.Resources.shareEven;
        }

        /// <summary>
        /// A market state sets the status label and the server time the clock runs on; a symbol
        /// state goes to the symbol's info and its market-watch row.
        /// </summary>
        private void StateChangedMessage(string[] fields)
        {
            string[] state = client.StateChanged(fields, dateTimeFormat);
            if (state[0] == "market")
            {
                MarketState = state[1];
                marketStatusLbl.Text = state[1];
                DateTime time;
                if (DateTime.TryParse(state[2], out time))
                {
                    serverTime = time;
                    timeTimer.Start();
                }
            }
            else
            {
                DataRow symbolInfo = SymbolInfoTable.Rows.Find(state[3]);
                if (symbolInfo != null)
                    symbolInfo["State"] = state[1];
                foreach (DataRow row in MarketWatchGridTable.Select("Symbol='" + state[3].Replace("'", "''") + "'"))
                    row["SymbolState"] = state[1] == "Ready" ? "" : state[1];
            }
        }
        #endregion
    }
}
