/*
 * Drives the market-watch grid and the controls around it: header captions and widths per
 * language, named layout customizations shown as tabs, panel and full-screen toggles, saved view
 * settings, update download and a reset of the secondary socket. Switching a customization,
 * whether by clicking a tab, through AddToCustomizationTabs or when settings are restored, first
 * saves the grid's current layout as XML under a language folder, in a file named after the
 * customization still selected. It then sends a CUST message to the server. Every outgoing message
 * follows one pattern: build a standard header with OutGowingSequenceNumber, send it on
 * serverSocket, append a messagesStructure to OutGowingMessages, then increment the counter.
 * selectedCustomization is shared state: it names the file the layout is saved to, and it changes
 * only after a send succeeds.
 */
#region Using directives

using System;
using System.ComponentModel;
using Kjs.AppLife.Update.Controller;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Client;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using UserInactivityMonitoring;
using windowsGenericDLL;
using Telerik.WinControls;
using Size = System.Drawing.Size;
using Telerik.WinControls.UI;

#endregion

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        /// <summary>
        /// Sets captions, and a few widths, on band 0 by column key, so every key named here must
        /// exist in that band or the indexer throws. In Arabic the columns listed in filterColumns
        /// are also mirrored before the captions are set.
        /// </summary>
        public void SetMarketWatchGridHeaders()
        {
            if (language == "Arabic")
            {
                // filterColumns holds column indexes stored as objects and parsed from their
                // string form. Pairs are taken from both ends inward: with 5 entries, i runs over
                // 0 and 1, pairing entry 0 with 4 and entry 1 with 3, and the middle entry 2 is
                // not touched.
                int j = filterColumns.Count;
                int fromindex = j - 1;
                for (int i = 0; i < filterColumns.Count / 2; i++)
                {
                    // fromindex is decremented inside the call, so each pass pairs the next entry
                    // from the front with the next from the back.
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns[int.Parse(filterColumns[i].ToString())].Swap(MarketWatchGrid.DisplayLayout.Bands[0].Columns[int.Parse(filterColumns[fromindex--].ToString())]);
                }
                // A "\n" in a caption splits the header over two lines.
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Symbol"].Header.Caption = "السهم";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidVol"].Header.Caption = "أفضل \nطلب"; //BidVol
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidPrice"].Header.Caption = "سعر\n الطلب";//"BidPrice";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskVol"].Header.Caption = "أفضل\nعرض";//"AskVol";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskPrice"].Header.Caption = "سعر\n العرض";//"AskPrice";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTrade"].Header.Caption = "آخر\n صفقة";//"LastTrade";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Direction"].Header.Caption = "الإتجاه";//"Dir.";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["NetChange"].Header.Caption = "التغير";  //"NetChg";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Change%"].Header.Caption = "التغير\n%"; //"Chg%";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].Header.Caption = "عدد \nالصفقات"; //TradesCount;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"].Header.Caption = "حجم \nالتداول"; //TotalVolume";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = "قيمة(USD) \nالتداول";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastClose"].Header.Caption = "الإغلاق \nالسابق";// = "Previous close
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["High"].Header.Caption = "الأعلى";// = "High Price";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Low"].Header.Caption = "الأدنى";//"Low Price";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["PERatio"].Header.Caption = "الكلفة\n/الربح";//"P/E";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50High"].Header.Caption = "أعلى \n52WK";//"52Wk High"
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50Low"].Header.Caption = "أدنى \n52WK";//"52Wk Low"
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTradeVolume"].Header.Caption = "حجم آخر\nتعديل";//"Last Trade Volume"
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["SymbolState"].Header.Caption = "وقت آخر\n تعديل"; //"LastUpdateTime";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["SymbolState"].Header.Caption = "حالة\nالسهم"; //"Symbol State";

                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitUp"].Header.Caption = "الحد\nالأعلى"; //Limit Up
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitDown"].Header.Caption = "الحد\nالأدنى"; //"Limit Down
                // Arabic widths are in pixels, and set only for the columns named here.
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Symbol"].Width = 60;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Direction"].Width = 45;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].Width = 50;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"].Width = 70;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Value"].Width = 80;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].Width = 60;
            }
            else
            {
                // Captions mix "\r\n" and "\n" as line breaks; both split the header over two
                // lines.
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Symbol"].Header.Caption = "Symbol";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidVol"].Header.Caption = "Bid\r\nVol";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidPrice"].Header.Caption = "Bid\r\nPrice";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskVol"].Header.Caption = "Ask\r\nVol";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskPrice"].Header.Caption = "Best\nOffer";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTrade"].Header.Caption = "Last\nTrade";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Direction"].Header.Caption = "Dir.";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["NetChange"].Header.Caption = "Net\r\nChg";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Change%"].Header.Caption = "Chg%";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].Header.Caption = "Trades\r\nCount";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"].Header.Caption = "Total\r\nVolume";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = "Total\nValue(USD)";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastClose"].Header.Caption = "Previous\nClose";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["High"].Header.Caption = "High\nPrice";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Low"].Header.Caption = "Low\nPrice";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["PERatio"].Header.Caption = "P/E\nRatio";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50High"].Header.Caption = "52W\nHigh";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50Low"].Header.Caption = "52W\nLow";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTradeVolume"].Header.Caption = "Last Trade\nVolume";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["SymbolState"].Header.Caption = "State";

                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitUp"].Header.Caption = "Limit\nUp";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitDown"].Header.Caption = "Limit\nDown";
                // Unlike the Arabic branch, no columns are reordered here, so the English layout
                // keeps the band's own column order.
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Direction"].Width = 30;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].Width = 50;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"].Width = 70;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Value"].Width = 80;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Symbol"].Width = 60;
            }

        }

        /// <summary>
        /// Saves the current layout, then asks the server to switch to nameOfCustomization and
        /// records the request; customizationTab_Click runs the same steps for a clicked tab.
        /// </summary>
        public void ActiveCustomizationTab(string nameOfCustomization)
        {
            // A failed save is ignored without logging, for example when the language folder is
            // missing, so the switch to the new customization still goes ahead.
            try
            {
                string folderPath = "";
                if (language == "Arabic")
                    folderPath = FolderPath + "\\Arabic";
                else
                    folderPath = FolderPath + "\\English";
                // The file is named after selectedCustomization before it is reassigned further
                // down, so the layout of the customization being left is what gets written.
                MarketWatchGrid.DisplayLayout.SaveAsXml(folderPath + "\\" + selectedCustomization + ".xml", PropertyCategories.All);
            }
            catch
            {
                
            }
            string realNameOfCustomization = nameOfCustomization;

            // An empty name and the Arabic caption of the first tab both become "All", the same
            // name the English caption carries, so the server and selectedCustomization see one
            // name whatever the UI language is.
            if (realNameOfCustomization == "" || realNameOfCustomization == "الكل")
                realNameOfCustomization = "All";

            try
            {
                // The header carries the current sequence number cast to int and the message type
                // "CUST".
                string customizationMessage = generic.Default_Customization_Message(generic.GenerateStandardHeader((int)OutGowingSequenceNumber, "CUST", serverSocket, AccountNumber), realNameOfCustomization);

                SendToServer(customizationMessage, serverSocket);

                // Assigned only after SendToServer returns without throwing; if the send fails,
                // the old name stays and the next layout save still writes to the old file.
                selectedCustomization = realNameOfCustomization;

                // The message is stored under the sequence number used in its header, and the
                // counter is incremented only afterwards, so the two stay in step.
                messagesStructure msg = new messagesStructure();
                msg.message = customizationMessage;
                msg.outcomeSequenceNumber = OutGowingSequenceNumber.ToString();
                OutGowingMessages.Add(msg);
                OutGowingSequenceNumber++;
            }
            catch (Exception ex)
            {
                // A failed send is logged, then a modal error dialog blocks until the user closes
                // it.
                WriteToLogFile("ActiveCustomizationTab()", ex.ToString());
                m = new Message(this, "", "Connection with MW Server Fail", false, language, MessageTypes.Error);
                m.ShowDialog();
            }
        }

        /// <summary>
        /// Selects the tab whose text equals CustName exactly, appending a new tab when none
        /// matches, and in both cases activates that customization on the server. Only the first
        /// matching tab is used.
        /// </summary>
        private void AddToCustomizationTabs(string CustName)
        {
            bool found = false;
            TabItem tItem;
            for (int i = 0; i < radTabStripMarketWatchstate.Items.Count; i++)
            {
                tItem = (TabItem)radTabStripMarketWatchstate.Items[i];
                if (tItem.Text == CustName)
                {
                    radTabStripMarketWatchstate.SelectedTab = tItem;
                    ActiveCustomizationTab(CustName);
                    return;
                }
            }
            tItem = new TabItem();
            // New tabs get the same click handler as the tabs built by FillCustomizationTabs.
            tItem.Click += new EventHandler(customizationTab_Click);
            tItem.Text = CustName;
            radTabStripMarketWatchstate.Items.Add(tItem);
            radTabStripMarketWatchstate.SelectedTab = tItem;
            ActiveCustomizationTab(CustName);
        }

        /// <summary>
        /// Drops tabs whose text equals CustName; it neither changes the selection nor sends
        /// anything to the server.
        /// </summary>
        private void RemoveFromCustomizationTabs(string CustName)
        {
            TabItem tItem;
            for (int i = 0; i < radTabStripMarketWatchstate.Items.Count; i++)
            {
                tItem = (TabItem)radTabStripMarketWatchstate.Items[i];
                if (tItem.Text == CustName)
                {
                    radTabStripMarketWatchstate.Items.RemoveAt(i);
                    continue;
                }
            }
        }

        /// <summary>
        /// Rebuilds the tab strip from scratch: a leading tab for all symbols, then one tab per row
        /// of customerCustomizationTable, using column 0 as the text. The tab matching
        /// selectedCustomization is selected. Nothing is saved and nothing is sent to the server
        /// here.
        /// </summary>
        public void FillCustomizationTabs()
        {
            radTabStripMarketWatchstate.Items.Clear();
            TabItem tItem = new TabItem();
            tItem.Click += new EventHandler(customizationTab_Click);
            radTabStripMarketWatchstate.Items.Add(tItem);
            // When language is neither "Arabic" nor "English", the first tab's text is left as
            // TabItem constructs it.
            if (language == "Arabic")
                tItem.Text = "الكل";
            else if (language == "English")
                tItem.Text = "All";
            // selectedCustomization holds "All" even in Arabic, because of the mapping in
            // ActiveCustomizationTab, so it is compared with "All" rather than with the caption.
            if (selectedCustomization == "All")
                radTabStripMarketWatchstate.SelectedTab = tItem;
            for (int i = 0; i < customerCustomizationTable.Rows.Count; i++)
            {
                tItem = new TabItem();
                tItem.Click += new EventHandler(customizationTab_Click);
                radTabStripMarketWatchstate.Items.Add(tItem);
                tItem.Text = customerCustomizationTable.Rows[i][0].ToString();
                if (selectedCustomization == tItem.Text)
                {
                    radTabStripMarketWatchstate.SelectedTab = tItem;
                }
            }
        }

        /// <summary>
        /// Runs the same steps as ActiveCustomizationTab for the clicked tab, except that a failed
        /// layout save is logged rather than ignored.
        /// </summary>
        private void customizationTab_Click(object sender, EventArgs e)
        {
            try
            {
                string folderPath = "";
                if (language == "Arabic")
                    folderPath = FolderPath + "\\Arabic";
                else
                    folderPath = FolderPath + "\\English";
                MarketWatchGrid.DisplayLayout.SaveAsXml(folderPath + "\\" + selectedCustomization + ".xml", PropertyCategories.All);
            }
            catch (Exception ex)
            {
                WriteToLogFile("customizationTab_Click()", ex.ToString());
            }
            // The cast holds because this handler is attached only to TabItem objects in this
            // class.
            TabItem temp = (TabItem)sender;
            string realNameOfCustomization = temp.Text;

            if (realNameOfCustomization == "" || realNameOfCustomization == "الكل")
                realNameOfCustomization = "All";
            try
            {

                string customizationMessage = generic.Default_Customization_Message(generic.GenerateStandardHeader((int)OutGowingSequenceNumber, "CUST", serverSocket, AccountNumber), realNameOfCustomization);

                SendToServer(customizationMessage, serverSocket);

                selectedCustomization = realNameOfCustomization;

                messagesStructure msg = new messagesStructure();
                msg.message = customizationMessage;
                msg.outcomeSequenceNumber = OutGowingSequenceNumber.ToString();
                OutGowingMessages.Add(msg);
                OutGowingSequenceNumber++;
            }
            catch (Exception ex)
            {
                WriteToLogFile("customizationTab_Click", ex.ToString());
                m = new Message(this, "", "Connection with MW Server Fail", false, language, MessageTypes.Error);
                m.ShowDialog();
            }

        }

        private void columnChooserToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ShowColumnChooser(MarketWatchGrid);
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToExcel(MarketWatchGrid, "MarketWatch.xls");
        }


        /// <summary>
        /// Moves splitContainerCenter out of its panel onto the form itself, at a fixed position
        /// and size, shows the main menu docked at the top, and moves the market date label onto
        /// the tab strip. DiableFullScreen moves them back.
        /// </summary>
        public void EnableFullScreen()
        {
            menuStripMainMenu.Visible = true;
            menuStripMainMenu.Dock = DockStyle.Top;
            menuStripMainMenu.BringToFront();
            splitContainerCenter.Parent = this;
            splitContainerCenter.BringToFront();
            splitContainerCenter.Location = new Point(7, 47);
            splitContainerCenter.Size = new System.Drawing.Size(1012, 700);
            marketDateTimeLbl.Parent = radTabStripMarketWatchstate;
            marketDateTimeLbl.Dock = DockStyle.None;
            // In Arabic the label sits at the strip's left edge; otherwise it sits 150 pixels left
            // of the right edge, so a strip 800 wide puts it at x = 650. The top-right anchor
            // keeps it there when the strip is resized.
            if (language == "Arabic")
                marketDateTimeLbl.Location = new Point(2, -1);
            else
                marketDateTimeLbl.Location = new Point((radTabStripMarketWatchstate.Size.Width - 150), -1);
            marketDateTimeLbl.Anchor = (AnchorStyles.Top | AnchorStyles.Right);

            // Full screen uses a 13-point regular font; the normal layout restores 14-point bold.
            marketDateTimeLbl.Font = new Font(marketDateTimeLbl.Font.FontFamily, 13, FontStyle.Regular);
            fullScreenToolStripMenuItem.Checked = true;
            this.WindowState = FormWindowState.Maximized;
            // SetViewSettings writes this flag, and GetViewSettings calls EnableFullScreen when it
            // reads back "True".
            FullScreen = true;
        }

        /// <summary>
        /// Controls.Add moves splitContainerCenter back into Panel2 and the label back into Panel1,
        /// with the sizes of the normal layout, and hides the main menu again.
        /// </summary>
        public void DiableFullScreen()
        {
            splitContainerMarketWatch.Panel2.Controls.Add(splitContainerCenter);
            splitContainerCenter.Location = new Point(0, 0);
            splitContainerCenter.Size = new System.Drawing.Size(854, 549);
            marketDateTimeLbl.Parent = splitContainerMarketWatch.Panel1;
            marketDateTimeLbl.Dock = DockStyle.Bottom;
            marketDateTimeLbl.Font = new Font(marketDateTimeLbl.Font.FontFamily, 14, FontStyle.Bold);
            fullScreenToolStripMenuItem.Checked = false;
            FullScreen = false;
            menuStripMainMenu.Visible = false;

        }

        /// <summary>
        /// Hides the market info panel by setting the splitter distance to 0, and shows it again at
        /// 156; SetViewSettings saves the check state.
        /// </summary>
        private void marketInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (marketInfoToolStripMenuItem.Checked)
            {
                marketInfoToolStripMenuItem.Checked = false;
                splitContainerMarketWatch.SplitterDistance = 0;
            }
            else
            {
                marketInfoToolStripMenuItem.Checked = true;
                splitContainerMarketWatch.SplitterDistance = 156;
            }

        }

        /// <summary>
        /// Same toggle for the financial board, using a splitter distance of 25 when it is shown.
        /// </summary>
        private void financialBoardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (financialBoardToolStripMenuItem.Checked)
            {
                financialBoardToolStripMenuItem.Checked = false;
                splitContainerCenter.SplitterDistance = 0;
            }
            else
            {
                financialBoardToolStripMenuItem.Checked = true;
                splitContainerCenter.SplitterDistance = 25;
            }

        }

        /// <summary>
        /// Keeps MarketWatchState equal to the menu check state.
        /// </summary>
        private void highLightChangedSymbolToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (highLightChangedSymbolToolStripMenuItem.Checked)
            {
                highLightChangedSymbolToolStripMenuItem.Checked = false;
                MarketWatchState = false;
            }
            else
            {
                highLightChangedSymbolToolStripMenuItem.Checked = true;
                MarketWatchState = true;
            }

        }

        /// <summary>
        /// Activates the trades history form when TradesHistoricalFormFlag is set; otherwise it
        /// creates and shows a new one. The handler below does the same.
        /// </summary>
        private void radImageButtonElement5_Click_1(object sender, EventArgs e)
        {
            if (TradesHistoricalFormFlag)
                tradesHisForm.Activate();
            else
            {
                tradesHisForm = new TradesHist(this);
                tradesHisForm.Show();
            }
        }

        private void radImageButtonElement6_Click_1(object sender, EventArgs e)
        {
            if (TradesHistoricalFormFlag)
                tradesHisForm.Activate();
            else
            {
                tradesHisForm = new TradesHist(this);
                tradesHisForm.Show();
            }
        }

        /// <summary>
        /// Remembers the key of the first sorted column in ColKey so that AfterSortChange knows
        /// which column's indicator to check.
        /// </summary>
        private void MarketWatchGrid_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            if (e.SortedColumns.Count > 0)
            {
                if (ColKey != e.SortedColumns[0].Key)
                    ColKey = e.SortedColumns[0].Key;
            }
        }
        /// <summary>
        /// Adds a third, unsorted step to the column sort. Clicking Volume sorts it ascending, and
        /// nothing happens here. A second click sorts it descending, which sets isColSorted. A
        /// third sort change clears the flag, sets the indicator to None and calls HideRows, and
        /// because the indicator is now None the flag stays false.
        /// </summary>
        private void MarketWatchGrid_AfterSortChange(object sender, BandEventArgs e)
        {
            if (isColSorted == true)
            {
                isColSorted = false;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns[ColKey].SortIndicator = SortIndicator.None;
                HideRows();
            }
            if (MarketWatchGrid.DisplayLayout.Bands[0].Columns[ColKey].SortIndicator == SortIndicator.Descending)
            {
                isColSorted = true;
            }
        }

        /// <summary>
        /// Unhides every column in band 0 and sizes each to its computed content width;
        /// ExtendLastColumn lets the last column take up any remaining width.
        /// </summary>
        private void showAllColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MarketWatchGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            for (int i = 0; i < MarketWatchGrid.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                MarketWatchGrid.DisplayLayout.Bands[0].Columns[i].Hidden = false;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns[i].Width = MarketWatchGrid.DisplayLayout.Bands[0].Columns[i].CalculateAutoResizeWidth(PerformAutoSizeType.None, true);
            }
        }

        /// <summary>
        /// Overwrites ViewSettings.xml (FileMode.Create) with one View element. Booleans are
        /// written through ToString, giving "True" or "False", which are the exact strings
        /// GetViewSettings compares. Any exception, such as having no selected tab, leaves the
        /// method silently.
        /// </summary>
        private void SetViewSettings()
        {
            try
            {
                FileStream fsSettings = new FileStream(FolderPath + "\\ViewSettings.xml", FileMode.Create);
                StreamWriter sw = new StreamWriter(fsSettings);
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                sw.WriteLine("<View>");
                sw.WriteLine("<FullScreen>" + FullScreen.ToString() + "</FullScreen>");
                sw.WriteLine("<MarketInfo>" + marketInfoToolStripMenuItem.Checked.ToString() + "</MarketInfo>");
                sw.WriteLine("<FinancialBoard>" + financialBoardToolStripMenuItem.Checked.ToString() + "</FinancialBoard>");
                // Stores the tab's displayed text, which is the Arabic caption for the first tab
                // in Arabic; GetViewSettings matches it against tab text in the same way.
                sw.WriteLine("<SelectedStyle>" + ((TabItem)radTabStripMarketWatchstate.SelectedTab).Text + "</SelectedStyle>");
                sw.WriteLine("</View>");

                sw.Close();
                fsSettings.Close();
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Reads ViewSettings.xml back through DataSet.ReadXml, which turns the View element's
        /// child elements into the columns of a row. A missing or unreadable file returns without
        /// changing anything. Only "False" changes the panel menus and splitters; "True" leaves
        /// them as they are.
        /// </summary>
        private void GetViewSettings()
        {
            DataSet ds = new DataSet();
            try
            {
                ds.ReadXml(FolderPath + "\\ViewSettings.xml");
            }
            catch
            {
                return;
            }
            DataRow dr;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Each row has its own try block, so a missing column throws and skips the rest of
                // that row without stopping the loop.
                try
                {
                    dr = ds.Tables[0].Rows[i];
                    if (dr["FullScreen"].ToString() == "True")
                        EnableFullScreen();
                    if (dr["MarketInfo"].ToString() == "False")
                    {
                        marketInfoToolStripMenuItem.Checked = false;
                        splitContainerMarketWatch.SplitterDistance = 0;
                    }

                    if (dr["FinancialBoard"].ToString() == "False")
                    {
                        financialBoardToolStripMenuItem.Checked = false;
                        splitContainerCenter.SplitterDistance = 0;
                    }

                    // Matches only tabs already in the strip. Selecting a match also calls
                    // ActiveCustomizationTab, so restoring the settings sends a CUST message to
                    // the server.
                    foreach (TabItem item in radTabStripMarketWatchstate.Items)
                    {
                        if (item.Text == dr["SelectedStyle"].ToString())
                        {
                            radTabStripMarketWatchstate.SelectedTab = item;
                            ActiveCustomizationTab(item.Text);
                            break;
                        }
                    }
                }
                catch
                { }
            }
        }


        private void checkForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckUpdate(false);
        }

        /// <summary>
        /// Attaches the completion and progress handlers before DownloadUpdateAsync starts, so
        /// events raised by the download reach them.
        /// </summary>
        private void UpdateAlert_DesktopAlertLinkClicked(object sender, DesktopAlertLinkClickedEventArgs e)
        {
           
            updateController1.DownloadUpdateCompleted += new System.ComponentModel.AsyncCompletedEventHandler(updateController1_DownloadUpdateCompleted);
            updateController1.DownloadUpdateProgressChanged += new DownloadUpdateProgressChangedEventHandler(mUpdateController_DownloadUpdateProgressChanged);
            updateController1.DownloadUpdateAsync();

        }

        /// <summary>
        /// Closes the current secondary socket then sends a secondary socket status request to the server
        /// </summary>
        private void SendSecondarySocketCheckMsg()
        {
            // Any exception in the whole sequence is swallowed without logging, so the caller gets
            // no sign that the request was not sent.
            try
            {
                // Each teardown step has its own empty catch, so a thread that has already ended
                // or a socket that is already closed does not stop the following steps.
                try
                {
                    secondaryThread.Abort();
                }
                catch
                {

                }
                try
                {
                    secondarySocket.Shutdown(SocketShutdown.Both);
                }
                catch
                { }
                try
                {
                    secondarySocket.Close();
                }
                catch
                {
                }
                // Updates the second socket's status label before the request goes out, whether or
                // not the teardown steps succeeded.
                ChangeReceivingLabelSecondSocket("Disconnected");

                // This local instance shadows the generic used by the other methods in this class.
                WindowsGenericDLL generic = new WindowsGenericDLL();
                Client.Client c = new Client.Client();

                // The header for the "RSST" request uses the current sequence number, and the
                // request is sent on the primary serverSocket, since the secondary socket has just
                // been closed.
                string msg = generic.GenerateStandardHeader((int)OutGowingSequenceNumber, "RSST", serverSocket, AccountNumber);
                string requestSecSocket = generic.Request_SecondarySocketStatus_Message(msg);
                SendToServer(requestSecSocket, serverSocket);

                // Recorded and counted the same way as the CUST messages, so the sequence numbers
                // stay continuous across message types.
                messagesStructure mm = new messagesStructure();
                mm.message = requestSecSocket;
                mm.outcomeSequenceNumber = OutGowingSequenceNumber.ToString();
                OutGowingMessages.Add(mm);
                OutGowingSequenceNumber++;
            }
            catch (Exception)
            {
            }
        }
    }
}
