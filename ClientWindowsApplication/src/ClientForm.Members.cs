using System;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using windowsGenericDLL;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        /// <summary>
        /// The notice shown while the session waits for the user to come back; closed when the wait
        /// ends either way.
        /// </summary>
        private Message sessionMessage;

        #region Inner forms
        /// <summary>
        /// Brings an open inner form (buy, sell, news ...) back to the front, restoring it first if
        /// it was minimized.
        /// </summary>
        public void FormActivation(Form form)
        {
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.Show();
            form.Activate();
        }

        /// <summary>
        /// The inner forms register themselves with AddOwnedForm, so the owned forms are the open
        /// inner windows.
        /// </summary>
        public void MinimizeInnerForms()
        {
            foreach (Form form in this.OwnedForms)
                form.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Shows again the inner forms that MinimizeInnerForms put away.
        /// </summary>
        public void ShowActiveForm()
        {
            foreach (Form form in this.OwnedForms)
                if (form.WindowState == FormWindowState.Minimized)
                    form.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Closes every open inner form. Each form clears its own flag when it closes.
        /// </summary>
        public void CloseInnerForms()
        {
            foreach (Form form in this.OwnedForms)
            {
                try
                {
                    form.Close();
                }
                catch (Exception ex)
                {
                    WriteToLogFile("CloseInnerForms()", ex.ToString());
                }
            }
            MarketDepthFormsArray.Clear();
        }
        #endregion

        #region Balances
        /// <summary>
        /// The buying power of every currency balance, converted to the given currency and added
        /// up (the evaluated buying power).
        /// </summary>
        public double GetTotalBalance(string currency)
        {
            totalBalanceInCurrentCurrency = 0;
            foreach (DataRow row in FinancialBalanceTable.Rows)
            {
                double buyingPower = double.Parse(row["BuyingPower"].ToString());
                totalBalanceInCurrentCurrency += client.ConvertToCurrency(row["CurrencySymbol"].ToString(), buyingPower, currency, CurrenciesInfoTable, CurrenciesRatesTable);
            }
            return totalBalanceInCurrentCurrency;
        }

        /// <summary>
        /// The dashboard balance grids show their tables from the start; the rows arrive after
        /// login.
        /// </summary>
        public void DoOnFinancialBalanceStart()
        {
            FinancialBalanceGrid.DataSource = FinancialBalanceTable;
        }

        public void DoOnShareBalanceStart()
        {
            ShareBalanceGrid.DataSource = ShareBalanceTable;
        }
        #endregion

        #region Tables and market watch rows
        /// <summary>
        /// Empties the reference tables the server sends at login, which ClearDataTabels keeps.
        /// </summary>
        public void ClearInfoTabels()
        {
            SymbolInfoTable.Clear();
            MarketInfoTable.Clear();
            SectorInfoTable.Clear();
            CurrenciesInfoTable.Clear();
            CurrenciesRatesTable.Clear();
            ShamelRatesTable.Clear();
            PriceTypesTable.Clear();
            PriceSidesTable.Clear();
            OrderStatusTypesTable.Clear();
            OrderTypesTable.Clear();
            SpecialRatioTable.Clear();
            SpecialRatioTypesTable.Clear();
            ShortcutKeysTable.Clear();
            IndexDataTable.Clear();
            NewsTable.Clear();
            NewsFilterTable.Clear();
            NotificationsTable.Clear();
            DailyTraidsTable.Clear();
            TradesHistoricalTable.Clear();
            OrderDetailsTable.Clear();
            MarketDepthHash.Clear();
        }

        /// <summary>
        /// Shows only the symbols of the current customization (filterRows); the "All" view shows
        /// every row.
        /// </summary>
        public void HideRows()
        {
            bool all = customizationName == "" || customizationName.ToLower() == "all";
            for (int i = 0; i < MarketWatchGrid.Rows.Count; i++)
            {
                MarketWatchGrid.Rows[i].Hidden = !all && !filterRows.Contains(MarketWatchGrid.Rows[i].Cells["Symbol"].Value.ToString().Trim());
            }
        }
        #endregion

        #region Order panels
        public void FillPriceTypeCombo()
        {
            FillCombo(radComboBoxPriceType, PriceTypesTable, "PriceTypeID", "PriceType", "PriceTypeArabicNotation");
        }

        public void FillPriceTypeComboSell()
        {
            FillCombo(radComboBoxPriceTypeSell, PriceTypesTable, "PriceTypeID", "PriceType", "PriceTypeArabicNotation");
        }

        /// <summary>
        /// The validities are the order types (the time in force of an order, as Order_Status reads
        /// them); GTD is offered only when the account allows it.
        /// </summary>
        public void FillValidityCombo()
        {
            FillCombo(radComboBoxValidity, OrderTypesTable, "OrderTypeID", "OrderType", "OrderTypeArabicNotation");
        }

        public void FillValidityComboSell()
        {
            FillCombo(radComboBoxValiditySell, OrderTypesTable, "OrderTypeID", "OrderType", "OrderTypeArabicNotation");
        }

        /// <summary>
        /// One item per row, its text in the user's language and its value the id the server
        /// expects; the first item is selected.
        /// </summary>
        private void FillCombo(RadComboBox combo, DataTable table, string idColumn, string englishColumn, string arabicColumn)
        {
            combo.Items.Clear();
            foreach (DataRow row in table.Rows)
            {
                if (!allowGTD && row[englishColumn].ToString().Trim().ToUpper() == "GTD")
                    continue;
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = language == "Arabic" ? row[arabicColumn].ToString() : row[englishColumn].ToString();
                item.Value = row[idColumn].ToString();
                combo.Items.Add(item);
            }
            if (combo.Items.Count > 0)
                combo.SelectedIndex = 0;
        }

        /// <summary>
        /// Only held shares can be sold, so the sell panel offers the symbols of the share balance.
        /// </summary>
        public void FillSymbolsCombosSell()
        {
            radComboBoxSymbolsSell.Items.Clear();
            foreach (DataRow row in ShareBalanceTable.Rows)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = row["Symbol"].ToString();
                item.Value = row["Symbol"].ToString();
                radComboBoxSymbolsSell.Items.Add(item);
            }
        }

        public void ResetSellTab()
        {
            radComboBoxSymbolsSell.Text = "";
            radTextBoxQuantitySell.Text = "";
            radTextBoxPriceSell.Text = "";
            radTextBoxValueSell.Text = "";
            if (radComboBoxPriceTypeSell.Items.Count > 0)
                radComboBoxPriceTypeSell.SelectedIndex = 0;
            if (radComboBoxValiditySell.Items.Count > 0)
                radComboBoxValiditySell.SelectedIndex = 0;
            radDateTimePicker1Sell.Value = DateTime.Today;
            radComboBoxSymbolsSell.Focus();
        }
        #endregion

        #region Requests
        /// <summary>
        /// Asks for the history of the dashboard's symbol over the dashboard's dates (SHR); the
        /// reply fills SymbolHistoricalTable, which the dashboard grid shows.
        /// </summary>
        public void SymbolHistShow()
        {
            try
            {
                FromDate = radDateTimePickerFromDate.Value.Day + "/" + radDateTimePickerFromDate.Value.Month + "/" + radDateTimePickerFromDate.Value.Year;
                ToDate = radDateTimePickerToDate.Value.Day + "/" + radDateTimePickerToDate.Value.Month + "/" + radDateTimePickerToDate.Value.Year;
                searchDate = "Range";
                string symbol = ((RadComboBoxItem)radComboBoxSymbolsHist.SelectedItem).Text;
                SymbolHistoricalTable.Clear();
                SymbolHistoricalGrid.DataSource = SymbolHistoricalTable;
                string header = generic.GenerateStandardHeader((int)OutGowingSequenceNumber, "SHR", serverSocket, AccountNumber);
                SendAndRecord(client.SymbolHistoryRequest(header, symbol, FromDate, ToDate));
            }
            catch (Exception ex)
            {
                WriteToLogFile("SymbolHistShow()", ex.ToString());
                m = new Message(this, "", "Connection with MW Server Fail", false, language, MessageTypes.Error);
                m.ShowDialog();
            }
        }

        /// <summary>
        /// Tells the server the user leaves (LO), then closes the link; isLogOutClick, set by the
        /// caller, keeps CloseForm from offering to reconnect.
        /// </summary>
        public void LogOut()
        {
            try
            {
                string header = generic.GenerateStandardHeader((int)OutGowingSequenceNumber, "LO", serverSocket, AccountNumber);
                SendAndRecord(generic.Logout(header, userName, Password, "Customer"));
            }
            catch (Exception ex)
            {
                WriteToLogFile("LogOut()", ex.ToString());
            }
            DisconnectFromServer();
        }

        /// <summary>
        /// Sends a built message and records it under its sequence number, as every request does.
        /// </summary>
        private void SendAndRecord(string message)
        {
            SendToServer(message, serverSocket);
            messagesStructure outgoing = new messagesStructure();
            outgoing.message = message;
            outgoing.outcomeSequenceNumber = OutGowingSequenceNumber.ToString();
            OutGowingMessages.Add(outgoing);
            OutGowingSequenceNumber++;
        }

        private void PlayTickerSound()
        {
            try
            {
                System.Media.SystemSounds.Beep.Play();
            }
            catch
            {
            }
        }
        #endregion

        #region Timers
        /// <summary>
        /// One heartbeat (HB) per tick while connected; ConnectToServer starts the timer and
        /// DisconnectFromServer stops it.
        /// </summary>
        private void HeartBeatTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                string header = generic.GenerateStandardHeader((int)OutGowingSequenceNumber, "HB", serverSocket, AccountNumber);
                SendAndRecord(generic.Heartbeat(header, HeartBeatInterval, "N"));
                NumberOfSentHeartBeat++;
            }
            catch (Exception ex)
            {
                WriteToLogFile("HeartBeatTimer_Tick", ex.ToString());
            }
        }

        /// <summary>
        /// Counts idle seconds (any input sets SessionExpiredCounter back to 0). After the market's
        /// session time the user is warned and given the wait time to come back.
        /// </summary>
        private void SessionExpiredTimer_Tick(object sender, EventArgs e)
        {
            SessionExpiredCounter++;
            if (SessionExpiredTime <= 0 || SessionExpiredCounter < SessionExpiredTime)
                return;
            SessionExpiredTimer.Stop();
            SessionWaitCounter = 0;
            // Left at 1 while waiting: input puts it back to 0, which SessionWaitTimer reads.
            SessionExpiredCounter = 1;
            if (language == "Arabic")
                sessionMessage = new Message(this, "", "ستنتهي الجلسة، حرك الفأرة أو اضغط مفتاحاً للبقاء", false, language, MessageTypes.Warning);
            else
                sessionMessage = new Message(this, "", "Your session is about to expire, move the mouse or press a key to stay logged in", false, language, MessageTypes.Warning);
            sessionMessage.Show();
            SessionWaitTimer.Start();
        }

        private void SessionWaitTimer_Tick(object sender, EventArgs e)
        {
            SessionWaitCounter++;
            if (SessionExpiredCounter != 0 && SessionWaitCounter < sessionWaitTime)
                return;
            SessionWaitTimer.Stop();
            try
            {
                sessionMessage.Close();
            }
            catch
            {
            }
            if (SessionExpiredCounter == 0)
                SessionExpiredTimer.Start();
            else
                LogOutTimer.Start();
        }

        /// <summary>
        /// Runs a log out asked for elsewhere (the session expired), once, outside the code that
        /// asked for it.
        /// </summary>
        private void LogOutTimer_Tick(object sender, EventArgs e)
        {
            LogOutTimer.Stop();
            LogOutCounter++;
            DoOnLogOut();
        }

        /// <summary>
        /// Watches the second socket: a started link whose receiving thread has ended is reported
        /// to the server (RSST), as Receiving_Secondary does on an error.
        /// </summary>
        private void WatchTimer_Tick(object sender, EventArgs e)
        {
            if (secondaryThread != null && !secondaryThread.IsAlive && !isLogOutClick && labelSecondSocket.Text == "Connected")
                SendSecondarySocketCheckMsg();
        }
        #endregion
    }
}
