/*
 * Runs the main trading window's shell: it picks one of two ribbon bars and themes by language,
 * swaps ribbon button images to the Arabic set, and resizes the center split as the dashboard
 * group boxes expand or collapse. It also drives the custom title bar (minimize, maximize or
 * restore, close, drag), and sends the market-watch selection into the buy, sell, statistics and
 * depth views. It usually does this by finding the selected symbol's row index in SymbolInfoTable
 * and using that number as a combo-box SelectedIndex, so those combos are expected to list symbols
 * in the table's row order. Logout and disconnect follow a similar sequence: clear the shared
 * DataTables, hide the form, then block on the modal login dialog, building a new one if showing
 * the old one throws. Errors from several handlers are appended to a daily log file through
 * WriteToLogFile.
 */
using System;
using System.Text;
using Infragistics.Win.Misc;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Threading;
using System.Collections;
using Infragistics.Win;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Diagnostics;
using ConnectionClassDLL;
using windowsGenericDLL;
using UserInactivityMonitoring;
using System.Runtime.CompilerServices;
using GetNumberInChar;
using System.Management;
using ClientWindowsApplication.Properties;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Telerik.Reporting;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        #region MainMenue Radio Button Settings

        /// <summary>
        /// Shows exactly one ribbon bar: loaded theme 0 goes with radRibbonBar1 for "English", and
        /// theme 1 with radRibbonBar2 for "Arabic". The bar being hidden is undocked before the
        /// other is docked at the bottom, so only one bar holds the bottom edge. Any other language
        /// value leaves both bars as they were.
        /// </summary>
        private void SetRibbonBar()
        {
            if (language == "English")
            {
                radThemeManager1.LoadedThemes[0].ReloadThemeFromStorage();
                radRibbonBar2.Visible = false;
                radRibbonBar2.Dock = DockStyle.None;
                radRibbonBar1.Dock = DockStyle.Bottom;
                radRibbonBar1.Visible = true;
            }

            else if (language == "Arabic")
            {
                radThemeManager1.LoadedThemes[1].ReloadThemeFromStorage();
                radRibbonBar1.Visible = false;
                radRibbonBar1.Dock = DockStyle.None;
                radRibbonBar2.Dock = DockStyle.Bottom;
                radRibbonBar2.Visible = true;
            }
        }

        /// <summary>
        /// Gives the profile, orders and statistics ribbon buttons their _AR resource images. Every
        /// button gets three images, and the hovered and clicked states share the same "2" variant
        /// while the normal state uses the "1" variant.
        /// </summary>
        private void InitializeArabicRebbonBar()
        {
            #region Profile-Account info
            profileChunkAccountInfoBtnAccSheet.Image = global::ClientWindowsApplication.Properties.Resources.AccountSheet1_AR;
            profileChunkAccountInfoBtnAccSheet.ImageHovered = global::ClientWindowsApplication.Properties.Resources.AccountSheet2_AR;
            profileChunkAccountInfoBtnAccSheet.ImageClicked = global::ClientWindowsApplication.Properties.Resources.AccountSheet2_AR;

            profileChunkCustomizationBtnApply.Image = global::ClientWindowsApplication.Properties.Resources.mwViewApply1_AR;
            profileChunkCustomizationBtnApply.ImageHovered = global::ClientWindowsApplication.Properties.Resources.mwViewApply2_AR;
            profileChunkCustomizationBtnApply.ImageClicked = global::ClientWindowsApplication.Properties.Resources.mwViewApply2_AR;

            profileChunkCustomizationBtnCreate.Image = global::ClientWindowsApplication.Properties.Resources.mwView1_AR;
            profileChunkCustomizationBtnCreate.ImageHovered = global::ClientWindowsApplication.Properties.Resources.mwView2_AR;
            profileChunkCustomizationBtnCreate.ImageClicked = global::ClientWindowsApplication.Properties.Resources.mwView2_AR;
            #endregion

            #region Profile-Login Info

            profileChunkAccountInfoBtnPortfolio.Image = global::ClientWindowsApplication.Properties.Resources.Portfolio1_AR;
            profileChunkAccountInfoBtnPortfolio.ImageHovered = global::ClientWindowsApplication.Properties.Resources.Portfolio2_AR;
            profileChunkAccountInfoBtnPortfolio.ImageClicked = global::ClientWindowsApplication.Properties.Resources.Portfolio2_AR;

            profileChunkLoginInfoBtnPass.Image = global::ClientWindowsApplication.Properties.Resources.Password1_AR;
            profileChunkLoginInfoBtnPass.ImageHovered = global::ClientWindowsApplication.Properties.Resources.Password2_AR;
            profileChunkLoginInfoBtnPass.ImageClicked = global::ClientWindowsApplication.Properties.Resources.Password2_AR;

            profileChunkLoginInfoBtnID.Image = global::ClientWindowsApplication.Properties.Resources.Blue_userSettings1_ar;
            profileChunkLoginInfoBtnID.ImageHovered = global::ClientWindowsApplication.Properties.Resources.Blue_userSettings2_ar;
            profileChunkLoginInfoBtnID.ImageClicked = global::ClientWindowsApplication.Properties.Resources.Blue_userSettings2_ar;
            #endregion

            #region Orders-Actions
            ordersChunkActionsBtnBuy.Image = global::ClientWindowsApplication.Properties.Resources.Buy1_AR;
            ordersChunkActionsBtnBuy.ImageHovered = global::ClientWindowsApplication.Properties.Resources.Buy2_AR;
            ordersChunkActionsBtnBuy.ImageClicked = global::ClientWindowsApplication.Properties.Resources.Buy2_AR;

            ordersChunkActionsBtnSell.Image = global::ClientWindowsApplication.Properties.Resources.sell1_AR;
            ordersChunkActionsBtnSell.ImageHovered = global::ClientWindowsApplication.Properties.Resources.sell2_AR;
            ordersChunkActionsBtnSell.ImageClicked = global::ClientWindowsApplication.Properties.Resources.sell2_AR;

            ordersChunkUserOrdersBtnAll.Image = global::ClientWindowsApplication.Properties.Resources.listAll1_AR;
            ordersChunkUserOrdersBtnAll.ImageHovered = global::ClientWindowsApplication.Properties.Resources.listAll2_AR;
            ordersChunkUserOrdersBtnAll.ImageClicked = global::ClientWindowsApplication.Properties.Resources.listAll2_AR;
            #endregion

            #region Order - Balances
            ordersChunkBalancesBtnFinancisl.Image = global::ClientWindowsApplication.Properties.Resources.Financial_Balance1_AR;
            ordersChunkBalancesBtnFinancisl.ImageHovered = global::ClientWindowsApplication.Properties.Resources.Financial_Balance2_AR;
            ordersChunkBalancesBtnFinancisl.ImageClicked = global::ClientWindowsApplication.Properties.Resources.Financial_Balance2_AR;

            ordersChunkBalancesBtnShare.Image = global::ClientWindowsApplication.Properties.Resources.Share_Balance1_AR;
            ordersChunkBalancesBtnShare.ImageHovered = global::ClientWindowsApplication.Properties.Resources.Share_Balance2_AR;
            ordersChunkBalancesBtnShare.ImageClicked = global::ClientWindowsApplication.Properties.Resources.Share_Balance2_AR;

            ordersChunkBalancesBtnExchange.Image = global::ClientWindowsApplication.Properties.Resources.MoneyExchange1_AR;
            ordersChunkBalancesBtnExchange.ImageHovered = global::ClientWindowsApplication.Properties.Resources.MoneyExchange2_AR;
            ordersChunkBalancesBtnExchange.ImageClicked = global::ClientWindowsApplication.Properties.Resources.MoneyExchange2_AR;
            #endregion

            #region Market Statistics

            //Statistics
            statisticsChunkStatBtnSymbol.Image = global::ClientWindowsApplication.Properties.Resources.SymbolStatistics1_AR;
            statisticsChunkStatBtnSymbol.ImageHovered = global::ClientWindowsApplication.Properties.Resources.SymbolStatistics2_AR;
            statisticsChunkStatBtnSymbol.ImageClicked = global::ClientWindowsApplication.Properties.Resources.SymbolStatistics2_AR;

            statisticsChunkStatBtnIndex.Image = global::ClientWindowsApplication.Properties.Resources.IndexStatistics1_AR;
            statisticsChunkStatBtnIndex.ImageHovered = global::ClientWindowsApplication.Properties.Resources.IndexStatistics2_AR;
            statisticsChunkStatBtnIndex.ImageClicked = global::ClientWindowsApplication.Properties.Resources.IndexStatistics2_AR;


            //Market Tools
            // Market Tools Chunk
            statisticsChunkMarketBtnMDepth.Image = global::ClientWindowsApplication.Properties.Resources.MarketDepth1_AR;
            statisticsChunkMarketBtnMDepth.ImageHovered = global::ClientWindowsApplication.Properties.Resources.MarketDepth2_AR;
            statisticsChunkMarketBtnMDepth.ImageClicked = global::ClientWindowsApplication.Properties.Resources.MarketDepth2_AR;

            statisticsChunkMarketBtnIndicies.Image = global::ClientWindowsApplication.Properties.Resources.Indices1_AR;
            statisticsChunkMarketBtnIndicies.ImageHovered = global::ClientWindowsApplication.Properties.Resources.Indices2_AR;
            statisticsChunkMarketBtnIndicies.ImageClicked = global::ClientWindowsApplication.Properties.Resources.Indices2_AR;
            // Tools Chunk

            statisticsChunkToolsBtnAlerts.Image = global::ClientWindowsApplication.Properties.Resources.Alerts1_AR;
            statisticsChunkToolsBtnAlerts.ImageHovered = global::ClientWindowsApplication.Properties.Resources.Alerts2_AR;
            statisticsChunkToolsBtnAlerts.ImageClicked = global::ClientWindowsApplication.Properties.Resources.Alerts2_AR;

            statisticsChunkToolsBtnNews.Image = global::ClientWindowsApplication.Properties.Resources.News1_AR;
            statisticsChunkToolsBtnNews.ImageHovered = global::ClientWindowsApplication.Properties.Resources.News2_AR;
            statisticsChunkToolsBtnNews.ImageClicked = global::ClientWindowsApplication.Properties.Resources.News2_AR;
            #endregion
        }

        #endregion

        #region DashBoard Event Handling
        /// <summary>
        /// Runs before the toggle, so Expanded still holds the old state. True means the box is
        /// collapsing, so the splitter shrinks to 25. False means it is expanding, so the splitter
        /// grows to 270 and the depth-price combo is synced to the market-watch selection.
        /// </summary>
        private void ultraExpandableGroupBoxDashBoard_ExpandedStateChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ultraExpandableGroupBoxDashBoard.Expanded)
            {
                splitContainerCenter.SplitterDistance = 25;
            }
            else
            {
                splitContainerCenter.SplitterDistance = 270;
                try
                {
                    if (dashBoardFirstTime)
                    {
                        dashBoardFirstTime = false;
                    }
                    // If no row is selected or the cell is empty, this line throws. The catch
                    // below logs the error and leaves the combo as it was.
                    string dashBoardSymbol = MarketWatchGrid.Selected.Rows[0].Cells["Symbol"].Value.ToString();
                    int index = 0;
                    // The index stays 0 for an empty symbol or one missing from SymbolInfoTable.
                    // Example: a symbol on row 3 of the table selects combo item 3.
                    if (dashBoardSymbol != "")
                    {
                        // Single quotes are doubled for the DataTable filter syntax, so O'X is
                        // matched as 'O''X'.
                        DataRow[] rs = SymbolInfoTable.Select("Symbol='" + dashBoardSymbol.Replace("'", "''") + "'");
                        if (rs.Length != 0)
                        {
                            index = SymbolInfoTable.Rows.IndexOf(rs[0]);
                        }
                    }                   
                    radComboBoxDepthPriceSymbols.SelectedIndex = index;
                }
                catch (Exception E)
                {
                    WriteToLogFile("ultraExpandableGroupBoxDashBoard_ExpandedStateChanging()", E.ToString());
                }
            }
        }
        #endregion

        #region Main Menu Options

        #region Title Elements

        /// <summary>
        /// Shows the pressed image, minimizes this form, then also minimizes the inner forms
        /// through MinimizeInnerForms.
        /// </summary>
        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_down;                        
            WindowState = FormWindowState.Minimized;
            MinimizeInnerForms();
        }

        /// <summary>
        /// Hover shows the _down image and leaving shows the _Normal image, the same pattern the
        /// close button uses.
        /// </summary>
        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_Normal;
        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_down;
        }

        /// <summary>
        /// Toggles between maximized and normal. style.Serialisation(this) runs while the form is
        /// still in its old state, before maximizing. style.DeSerialisation(this) runs only after
        /// the form is back in Normal, so the two calls bracket each maximized period.
        /// </summary>
        private void pictureBoxMaximize_Click(object sender, EventArgs e)
        {
            
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                style.DeSerialisation(this);
            }
            else
            {
                style.Serialisation(this);
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// The hover image follows the current state: Restore icons while maximized, Maximize icons
        /// otherwise.
        /// </summary>
        private void pictureBoxMaximize_MouseEnter(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                pictureBoxMaximize.Image = global::ClientWindowsApplication.Properties.Resources.Restore_down;
            }
            else
            {
                pictureBoxMaximize.Image = global::ClientWindowsApplication.Properties.Resources.Maximize_down;
            }
        }

        /// <summary>
        /// Puts back the non-hover image that matches the current state, like the MouseEnter
        /// handler above.
        /// </summary>
        private void pictureBoxMaximize_MouseLeave(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                pictureBoxMaximize.Image = global::ClientWindowsApplication.Properties.Resources.Restore_Normal;
            }
            else
            {
                pictureBoxMaximize.Image = global::ClientWindowsApplication.Properties.Resources.Maximize_Normal;
            }
        }

        /// <summary>
        /// SetViewSettings runs before Close, while the form and its controls still exist.
        /// </summary>
        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_dowm;
            SetViewSettings();
            Close();
        }

        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_dowm;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_Normal;
        }

        /// <summary>
        /// Lets the borderless window be dragged by this panel. ReleaseCapture drops the panel's
        /// mouse capture. WM_NCLBUTTONDOWN with HT_CAPTION then makes Windows treat the press as a
        /// title-bar click and start its own move loop. Only the left button does this.
        /// </summary>
        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);            
            }
        }

        /// <summary>
        /// Unlike the maximize button, restoring here sets a fixed 1024x768 size and does not call
        /// style.DeSerialisation.
        /// </summary>
        private void panelUp_DoubleClick(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                
                WindowState = FormWindowState.Normal;
                this.Size = new System.Drawing.Size(1024, 768);
            }
            else
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        #endregion

        #region Dashboard
        /// <summary>
        /// Collapsing the left box shrinks the splitter to 60 only when the right box is already
        /// collapsed. Expanding either box sets 270. Example: with both boxes open, collapsing the
        /// left one leaves the distance unchanged; collapsing the right one afterwards sets 60.
        /// </summary>
        private void groupBoxDashLeft_ExpandedStateChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (groupBoxDashLeft.Expanded)
            {
                if (!groupBoxDashRight.Expanded)
                {
                    splitContainerCenter.SplitterDistance = 60;
                }
            }
            else
            {
                splitContainerCenter.SplitterDistance = 270;
            }
        }

        /// <summary>
        /// Mirror of the left-box handler with the two boxes' roles swapped.
        /// </summary>
        private void groupBoxDashRight_ExpandedStateChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (groupBoxDashRight.Expanded)
            {
                if (!groupBoxDashLeft.Expanded)
                {
                    splitContainerCenter.SplitterDistance = 60;
                }
            }
            else
            {
                splitContainerCenter.SplitterDistance = 270;
            }
        }
        #endregion

        #region Symbol Historical
        /// <summary>
        /// Each click builds a new SymbolHistoricalForm, sets SymbolHistoricalFormFlag and calls
        /// DrawChart only after the form is shown.
        /// </summary>
        private void chartDisplayerSymbolHistorical_Click(object sender, EventArgs e)
        {
            SymbolHistoricalFormFlag = true;
            symbolHistoricalForm = new SymbolHistoricalForm(this);
            symbolHistoricalForm.Show();
            symbolHistoricalForm.DrawChart();
        }

        #endregion

        #region Buy Section
        /// <summary>
        /// Stores the chosen symbol in SymbolBuy. With no item selected, reading Text on the null
        /// item throws and the typed text is cleared. KeyPreview goes back to true after the Enter
        /// handler turned it off.
        /// </summary>
        private void radComboBoxSymbols_Leave(object sender, EventArgs e)
        {
            try
            {
                SymbolBuy = ((RadComboBoxItem)radComboBoxSymbols.SelectedItem).Text;
            }
            catch
            {
                radComboBoxSymbols.Text = "";
            }
            KeyPreview = true;
        }
        #endregion

        #region Sell Section
        /// <summary>
        /// Any exception while resolving the selected item's share ID, including when no item is
        /// selected, clears the typed text. An empty item list skips the lookup.
        /// </summary>
        private void radComboBoxSymbolsSell_Leave(object sender, EventArgs e)
        {
            try
            {
                if (radComboBoxSymbolsSell.Items.Count != 0)
                {
                   string shareID = client.getShareIDBySymbol(((RadComboBoxItem)radComboBoxSymbolsSell.SelectedItem).Text, SymbolInfoTable);
                }
            }

            catch
            {
                radComboBoxSymbolsSell.Text = "";
            }
            KeyPreview = true;
        }
        #endregion

        #region Depth Level Section
        /// <summary>
        /// The symbol combos turn KeyPreview off while they have focus, so the form does not get
        /// their keystrokes first. Each matching Leave handler turns it back on.
        /// </summary>
        private void radComboBoxSymbols_Enter(object sender, EventArgs e)
        {
            KeyPreview = false;
        }

        private void radComboBoxSymbolsSell_Enter(object sender, EventArgs e)
        {
            KeyPreview = false;
        }

        private void radComboBoxDepthPriceSymbols_Enter(object sender, EventArgs e)
        {
            KeyPreview = false;
        }

        private void radComboBoxDepthPriceSymbols_Leave(object sender, EventArgs e)
        {
            KeyPreview = true;
        }

        #endregion

        #region Account Info
        /// <summary>
        /// The log-out button goes through DoOnLogOut, which can also be called from outside this
        /// form.
        /// </summary>
        private void radBtnLogOut_Click(object sender, EventArgs e)
        {
            DoOnLogOut();
        }

        #region DoOnLogOut
        /// <summary>
        /// Order matters here: view settings are saved and LogOut runs before the data tables are
        /// cleared and the form is hidden. If LoginEnd is false, reLogin goes back to false and the
        /// info tables are cleared as well. The call then blocks on the modal login dialog. If
        /// showing it throws, a new LogIn is created and shown instead.
        /// </summary>
        public void DoOnLogOut()
        {

            isLogOutClick = true;
                SetViewSettings();
                LogOut();
                reLogin = true;
                ClearDataTabels();
                radTabStripMarketWatchstate.Items.Clear();
                PanelMain.Visible = false;
                ApplyTheme = false;
                this.Hide();
                if (!LoginEnd)
                {
                    reLogin = false;                   
                        ClearInfoTabels();
                }
                try
                {
                    login.ShowDialog();
                }
                catch
                {
                    login = new LogIn(this);
                    login.ShowDialog();
                }
        }
        #endregion

        #region ClearDataTabels
        /// <summary>
        /// DataTable.Clear removes every row but keeps the columns, so the tables can be refilled
        /// with the same schema. MarketWatchFirstTimeFlag is set back to true along with the
        /// clearing.
        /// </summary>
        private void ClearDataTabels()
        {
            MarketWatchFirstTimeFlag = true;
            MarketWatchGridTable.Clear();
            CopyMarketWatchGridTable.Clear();
            FinancialBalanceTable.Clear();
            ShareBalanceTable.Clear();
            SymbolHistoricalTable.Clear();
            IndexHistoricalTable.Clear();
            OrderListTable.Clear();
            OrderListHistoricalTable.Clear();
            CustomerCommissionTable.Clear();
            customerCustomizationTable.Clear();
            DealCommissionTable.Clear();
            ThemesTable.Clear();
            OrderBookTable.Clear();
        }
        #endregion

        #endregion

        #region Statistics
        /// <summary>
        /// Acts only on a left double-click: a maximized window stays maximized, and any other
        /// state is minimized.
        /// </summary>
        private void panelUp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    WindowState = FormWindowState.Maximized;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
        }
        #endregion
        #endregion

        #region Alert And News

        /// <summary>
        /// Keeps at most one Notifications form from this handler. alertFormFlag marks it as
        /// created, and later link clicks bring the existing form forward through FormActivation.
        /// </summary>
        private void NotificationWindow_DesktopAlertLinkClicked(object sender, DesktopAlertLinkClickedEventArgs e)
        {
            if (!alertFormFlag)
            {
                notification = new Notifications(this);
                notification.Show();
                alertFormFlag = true;
            }
            else
            {
                FormActivation(notification);
            }
        }

        #region Write To Log File
        /// <summary>
        /// Appends "Location : MessageError" as one line to a file under Logfiles in the process's
        /// current directory, which may differ from the executable's folder. The file name comes
        /// from DateTime.Now formatted with the pattern below, so each calendar day writes to its
        /// own file.
        /// </summary>
        public void WriteToLogFile(string Location, string MessageError)
        {
            StreamWriter strt = null;
            try
            {
                string path = System.Environment.CurrentDirectory + "\\Logfiles\\";
                path += DateTime.Now.ToString("clientError_dd_MM_yyyy") + ".txt";
                // The true argument appends to the file instead of overwriting it. Failures such
                // as a missing Logfiles directory are swallowed by the empty catch, and the
                // finally closes the writer whenever it was opened.
                strt = new StreamWriter(path, true);
                strt.WriteLine(Location + " : " + MessageError);
            }
            catch
            {

            }
            finally
            {
                if (strt!=null)
                    strt.Close();
            }
        }
        #endregion

        /// <summary>
        /// Same single-instance pattern as the alert handler, using newsFormFlag and the News form.
        /// </summary>
        private void NewsWindow_DesktopAlertLinkClicked(object sender, DesktopAlertLinkClickedEventArgs e)
        {
            if (!newsFormFlag)
            {
                news = new News(this);
                news.Show();
                newsFormFlag = true;
            }
            else
            {
                FormActivation(news);
            }
        }

        #endregion

        #region Exception
        /// <summary>
        /// Splits the message on '\x2' into segments, then splits each segment on '\x1' and passes
        /// the first two parts to bra.Decrypt. The DecryptedMessage results are joined in order.
        /// Example: "A\x1B\x2C\x1D" gives Decrypt(A,B) and then Decrypt(C,D). A segment with no
        /// '\x1' throws at enString[1].
        /// </summary>
        private string DecryptMessage(string message)
        {
            StringBuilder s = new StringBuilder();
            BlowfishRSAEncr.BlowfishAndRsa bra = new BlowfishRSAEncr.BlowfishAndRsa();
            string[] messages = message.Split('\x2');
            for (int i = 0; i < messages.Length; i++)
            {
                string[] enString = messages[i].Split('\x1');
                bra.Decrypt(enString[0], enString[1]);
                s.Append(bra.DecryptedMessage);
            }
            return s.ToString();
        }

        #region DoOnDisconnect
        /// <summary>
        /// Unlike DoOnLogOut, this does not save view settings or call LogOut. It disconnects,
        /// closes the inner forms, resets both reLogin and LoginEnd, clears the data and info
        /// tables and the news rotator, then hides the form.
        /// </summary>
        public void DoOnDisconnect()
        {
            DisconnectFromServer();
            CloseInnerForms();
            reLogin = false;
            LoginEnd = false;
            ClearDataTabels();
            ClearInfoTabels();
            PanelMain.Visible = false;
            radTabStripMarketWatchstate.Items.Clear();
            rotatorNews.Rotator_ClearItems();
            this.Hide();
            try
            {
                login.ShowDialog();
            }
            catch
            {
                // Tries to close the old login dialog and ignores any error from that, then
                // creates and shows a new one.
                try
                {
                    login.Close();
                }
                catch
                {
                }
                login = new LogIn(this);
                login.ShowDialog();
            }
        }
        #endregion
        #endregion

        #region Telerik Print
        /// <summary>
        /// Sets up a ReportingToolVSComponent from the grid and the table, passes it the visible
        /// band-0 columns as comma-separated indexes, the page title and the header option, then
        /// opens a TelerikReportSettings form.
        /// </summary>
        public void PrintGrid(UltraGrid grid, DataTable dt, string PageTitle, string HeaderOption)
        {
            ReportingToolVSComponent reportingToolVSComponent1 = new ReportingToolVSComponent();
            reportingToolVSComponent1.setMaxText(reportingToolVSComponent1.getMaxText(dt), grid);
            reportingToolVSComponent1.setDataGrid(grid);
            reportingToolVSComponent1.setDataSet(dt);                                                                       //Sets the data Source to the Report
            ArrayList captions = new ArrayList();
            for (int i = 0; i < grid.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (!grid.DisplayLayout.Bands[0].Columns[i].Hidden)
                {
                    captions.Add(grid.DisplayLayout.Bands[0].Columns[i].Header.Caption.ToString());
                }
            }

            ArrayList _ParametersIndex = new ArrayList();     //hold the parameters index
            string s = "";
            // Example: five columns with columns 1 and 3 hidden give the indexes 0, 2 and 4, and
            // the loop below builds s as "0,2,4".
            for (int j = 0; j < grid.DisplayLayout.Bands[0].Columns.Count; j++)
            {
                if (!grid.DisplayLayout.Bands[0].Columns[j].Hidden) //Check for columns.Hidden
                {
                    _ParametersIndex.Add(j);
                }
            }
            for (int i = 0; i < _ParametersIndex.Count; i++)             //convert the array values to comma separated string s
            {
                if (i == 0)
                    s = s + _ParametersIndex[i].ToString();
                else
                    s = s + "," + _ParametersIndex[i].ToString();
            }

            reportingToolVSComponent1.hideShowUltraGridColumn(s);    //apply the hide columns visible r not
            reportingToolVSComponent1.setDataTableGrid(grid);                                               //it sets the DataTable path in the ReportingTool
            reportingToolVSComponent1.setHeaderTitle(PageTitle);                                    //sets header title of the Report
            string headeroption = string.Empty;
            headeroption = HeaderOption;                                             //Sets the Header Radio option
            reportingToolVSComponent1.setReportOptions(headeroption);                                       //Sets the Report options	
            TelerikReportSettings telerikView = new TelerikReportSettings(this);
            telerikView.Show();
        }
        #endregion

        #region Export To Excel
        /// <summary>
        /// Exports only when the save dialog returns OK. It then asks, in the current language,
        /// whether to open the file. On Yes, Process.Start opens the path with its associated
        /// program.
        /// </summary>
        public void ExportToExcel(UltraGrid GridToExport, string filename)
        {
            saveFileDialogExportToExcel.FileName = filename;
            saveFileDialogExportToExcel.Filter = "(*.XLS)|*.xls";
            if (saveFileDialogExportToExcel.ShowDialog() == DialogResult.OK)
            {
                string path = saveFileDialogExportToExcel.FileName;
                this.GridToExcelExporter.Export(GridToExport, path);

                if (language == "Arabic")
                {
                    m = new Message(this, "", "نم التصدير بنجاح، هل تريد فتح الملف؟", true, language, MessageTypes.Warning);
                }
                else
                {
                    m = new Message(this, "", "Export To Excel done ,Would you like to open the file?", true, language, MessageTypes.Warning);
                }

                if (m.ShowDialog() == DialogResult.Yes)
                {                   
                    Process.Start(path);
                }
            }
        }
        #endregion

        #region Show Column Chooser
        /// <summary>
        /// SourceGrid is set before the popup is shown, so the chooser lists the columns of the
        /// grid passed in.
        /// </summary>
        public void ShowColumnChooser(UltraGrid grid)
        {
            this.GridColumnChooser.SourceGrid = grid;
            this.PopUpColumnChooser.Show();
        }
        #endregion

        #region Key Down Events
        #region Buy Section

        /// <summary>
        /// Return moves focus to the quantity box. F6 selects the first price type and moves focus
        /// to the Buy button.
        /// </summary>
        private void radComboBoxSymbols_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    radTextBoxQuantity.Focus();
                    break;

                case Keys.F6:                   
                    radComboBoxPriceType.SelectedIndex = 0;
                    radButtonBuy.Focus();
                    break;
            }
        }
        #endregion

        #region Sell Section
        /// <summary>
        /// Sell-side mirror of the buy combo keys, using the sell quantity box, the sell price type
        /// and the Sell button.
        /// </summary>
        private void radComboBoxSymbolsSell_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    radTextBoxQuantitySell.Focus();
                    break;

                case Keys.F6:
                    radComboBoxPriceTypeSell.SelectedIndex = 0;
                    radButtonSell.Focus();
                    break;
            }
        }
        #endregion
        #endregion      
      
        #region Sell

        /// <summary>
        /// The reset button hands off to ResetSellTab.
        /// </summary>
        private void radButtonSellReset_Click(object sender, EventArgs e)
        {
            ResetSellTab();
        }  
        #endregion

        #region Tool Strip Menu

        /// <summary>
        /// Needs a selected market-watch row. If buyFormFlag says a buy form already exists, that
        /// form refreshes its symbol and is brought forward. Otherwise a new BuyOrder is created
        /// with allowGTD. With no selection, a localized prompt asks the user to pick a symbol.
        /// </summary>
        private void buyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (((UltraGrid)MarketWatchGrid).Selected.Rows.Count > 0)//if user has selected a symbol
            {
                if (buyFormFlag)//There is a buying form open
                {
                    buyOrder.SetSymbol();
                    FormActivation(buyOrder);
                }
                else
                {
                    buyFormFlag = true;
                    buyOrder = new BuyOrder(this, allowGTD);
                    buyOrder.Show();
                }
            }
            else
            {
                if (language == "Arabic")
                {
                    m = new Message(this, "", "الرجاء إختيار سهم!", false, language);
                }
                else
                {
                    m = new Message(this, "", "Please Choose Symbol", false, language);
                }
                m.ShowDialog();
            }
        }

        /// <summary>
        /// Sell-side mirror of the buy menu item, tracked by sellFromFlag and sellOrder.
        /// </summary>
        private void sellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (((UltraGrid)MarketWatchGrid).Selected.Rows.Count > 0)//if user has selected a symbol
            {
                if (sellFromFlag)//There is a selling form open
                {
                    sellOrder.SetSymbol();
                    FormActivation(sellOrder);
                }
                else
                {
                    sellFromFlag = true;
                    sellOrder = new SellOrder(this, allowGTD);
                    sellOrder.Show();
                }
            }
            else
            {
                if (language == "Arabic")
                {
                    m = new Message(this, "", "الرجاء إختيار سهم!", false, language);
                }
                else
                {
                    m = new Message(this, "", "Please Choose Symbol", false, language);
                }
                m.ShowDialog();
            }
        }

        /// <summary>
        /// Resolves the selected symbol's row index in SymbolInfoTable, expands the dashboard and
        /// its right box, and selects the symbol-historical tab. It then puts the symbol in
        /// radComboBoxSymbolsHist by index before SymbolHistShow runs.
        /// </summary>
        private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (((UltraGrid)MarketWatchGrid).Selected.Rows.Count > 0)
            {
                string dashBoardSymbol = MarketWatchGrid.Selected.Rows[0].Cells["Symbol"].Value.ToString();
                int index = 0;
                if (dashBoardSymbol != "")
                {
                    DataRow[] rs = SymbolInfoTable.Select("Symbol='" + dashBoardSymbol.Replace("'", "''") + "'");
                    index = SymbolInfoTable.Rows.IndexOf(rs[0]);
                }
                ultraExpandableGroupBoxDashBoard.Expanded = true;
                groupBoxDashRight.Expanded = true;
                tabItemSymbolHistorical.IsSelected = true;
                // The combo text is cleared first, then filled with the symbol, and SelectedIndex
                // then picks the item at the table's row index.
                radComboBoxSymbolsHist.Text = "";
                radComboBoxSymbolsHist.SelectedText = dashBoardSymbol;
                radComboBoxSymbolsHist.SelectedIndex = index;
                SymbolHistShow();
            }
            else
            {
                if (language == "Arabic")
                {
                    m = new Message(this, "", "الرجاء إختيار سهم!", false, language);
                }
                else
                {
                    m = new Message(this, "", "Please Choose Symbol", false, language);
                }
                m.ShowDialog();
            }
        }

        /// <summary>
        /// Same lookup as the statistics item, but it expands the left box and points the
        /// depth-price combo at the selected symbol without switching tabs.
        /// </summary>
        private void marketDepthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (((UltraGrid)MarketWatchGrid).Selected.Rows.Count > 0)
            {
                string dashBoardSymbol = MarketWatchGrid.Selected.Rows[0].Cells["Symbol"].Value.ToString();

                int index = 0;
                if (dashBoardSymbol != "")
                {
                    DataRow[] rs = SymbolInfoTable.Select("Symbol='" + dashBoardSymbol.Replace("'", "''") + "'");
                    index = SymbolInfoTable.Rows.IndexOf(rs[0]);
                }
                ultraExpandableGroupBoxDashBoard.Expanded = true;
                groupBoxDashLeft.Expanded = true;
                radComboBoxDepthPriceSymbols.Text = "";
                radComboBoxDepthPriceSymbols.SelectedText = dashBoardSymbol;
                radComboBoxDepthPriceSymbols.SelectedIndex = index;

            }
            else
            {
                if (language == "Arabic")
                {
                    m = new Message(this, "", "الرجاء إختيار سهم!", false, language);
                }
                else
                {
                    m = new Message(this, "", "Please Choose Symbol", false, language);
                }
                m.ShowDialog();
            }
        }
        #endregion

        #region QuantityText Box
        private void radTextBoxQuantity_Enter(object sender, EventArgs e)
        {
            if (radTextBoxPrice.Text == "")
            {

            }
        }
        #endregion

        #region Timer
        /// <summary>
        /// Moves serverTime forward by one second on each tick, whatever the timer's real interval
        /// is. The label therefore follows server time only while ticks arrive once a second.
        /// </summary>
        private void timeTimer_Tick(object sender, EventArgs e)
        {
            serverTime = serverTime.AddSeconds(1);
            marketDateTimeLbl.Text = serverTime.ToLongTimeString();
        }
        #endregion

        #region Auto Fit Colomn
        /// <summary>
        /// The menu item's check mark holds the mode. When turning auto-fit on, every band-0 column
        /// is sized to CalculateAutoResizeWidth over all rows (true) and the last column is
        /// stretched. Turning it off goes back to ResizeAllColumns.
        /// </summary>
        private void autoFitColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!autoFitToolStripMenuItem.Checked)
            {
                ((UltraGrid)MarketWatchGrid).DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                autoFitToolStripMenuItem.Checked = true;
                for (int i = 0; i < ((UltraGrid)MarketWatchGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    ((UltraGrid)MarketWatchGrid).DisplayLayout.Bands[0].Columns[i].Width =
                        ((UltraGrid)MarketWatchGrid).DisplayLayout.Bands[0].Columns[i].CalculateAutoResizeWidth
                        (PerformAutoSizeType.None, true);
                }
            }
            else
            {
                ((UltraGrid)MarketWatchGrid).DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                autoFitToolStripMenuItem.Checked = false;
            }
        }
        #endregion

        #region MarketDepth

        /// <summary>
        /// Every double-click adds a new MarketDepth form to MarketDepthFormsArray and shows that
        /// last entry. With no selection, the symbol passed in is an empty string.
        /// </summary>
        private void MarketWatchGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            string s = "";
            if (((UltraGrid)MarketWatchGrid).Selected.Rows.Count > 0)
            {
                s = MarketWatchGrid.Selected.Rows[0].Cells["Symbol"].Value.ToString();
            }
            MarketDepthFormsArray.Add(new MarketDepth(MarketDepthHash, this, s));
            ((MarketDepth)MarketDepthFormsArray[MarketDepthFormsArray.Count - 1]).Show();

        }
        #endregion
    }
}
