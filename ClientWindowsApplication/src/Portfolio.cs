/*
 * Shows a borderless, rounded-corner window whose grid is bound to a portfolio DataTable handed in
 * by the owning ClientForm, and lets the user request, view, print and export that portfolio. The
 * constructor binds the table, applies the Arabic layout when needed and the theme; Load then
 * restores the saved form style and per-language grid layout (or builds default captions and
 * widths) and fills the currency and market combos from ClientForm's tables. Calculate clears the
 * table, sends a "PR" request through ClientForm's socket, logs it in ClientForm's outgoing
 * message list and bumps the shared sequence number. Closing saves the style and grid layout, and
 * the custom title bar handles dragging, minimize, maximize and close.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Client;
using ClientWindowsApplication.Properties;
using Infragistics.Win.UltraWinGrid;
using Telerik.WinControls.UI;
using windowsGenericDLL;

namespace ClientWindowsApplication
{
    public partial class Portfolio : Form
    {
        /// <summary>
        /// Guards Portfolio_Resize so the swap between the custom title bar and the system border
        /// runs once per transition into or out of the maximized state, not on every Resize event.
        /// </summary>
        bool isMaximized = false;

        /// <summary>
        /// The same DataTable object that is bound to the grid, so Calculate's Clear and
        /// PrintGrid's cell writes show up in the grid directly.
        /// </summary>
        DataTable portfolioTable;
        /// <summary>
        /// Copied from clientForm in the constructor. Load, FormClosing and the print menu compare
        /// it with exactly "Arabic", while SwichView and the combo fillers lowercase it first.
        /// </summary>
        string language = "";
        
        ClientForm clientForm;
        /// <summary>
        /// Sent with HT_CAPTION from panelUp_MouseDown so Windows treats a press on the custom
        /// title panel as a press on a real caption and starts a native window drag.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Returns a GDI region handle for a rounded rectangle; Load and Resize use it to clip the
        /// form to the form size with 20-pixel corner ellipses.
        /// </summary>
        [DllImportAttribute("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr
           CreateRoundRectRgn
           (
               int nLeftRect,     // x-coordinate of upper-left corner
               int nTopRect,      // y-coordinate of upper-left corner
               int nRightRect,    // x-coordinate of lower-right corner
               int nBottomRect,   // y-coordinate of lower-right corner
               int nWidthEllipse, // width of ellipse
               int nHeightEllipse // height of ellipse
           );

        /// <summary>
        /// Resize frees the region handle with this once Region.FromHrgn has built the managed
        /// Region from it.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Used only to post the caption-click message after ReleaseCapture.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool ReleaseCapture();
        
        /// <summary>
        /// The form is added as owned by clientForm, so it minimizes and closes with it.
        /// InitializeComponent must run before the grid binding and SwichView, because both touch
        /// controls it creates.
        /// </summary>
        public Portfolio(ClientForm clientForm, DataTable PortfolioTable)
        {
            language = clientForm.language;
            this.TopMost = false;
            clientForm.AddOwnedForm(this);
            InitializeComponent();

            this.clientForm = clientForm;
            this.portfolioTable = PortfolioTable;
            // Binding builds band 0's columns from the table's columns. Load then addresses
            // columns by name (CustName, Currency, ToDate, SymbolName and others), so the table
            // must contain them or Load throws.
            PortfolioGrid.DataSource = PortfolioTable;

            // Only the Arabic case changes anything; English keeps the designer layout.
            SwichView(language);
            
            // The theme is applied last so it works on controls already relabelled and moved by
            // SwichView.
            if (this.clientForm.ApplyTheme)
            {
                this.clientForm.SetFormTheme(this);
            }
        }

        #region === Portfolio form ===

        /// <summary>
        /// Restores the saved form style, wires the resize helper to the border panels and clips
        /// the form to rounded corners before touching the grid.
        /// </summary>
        private void Portfolio_Load(object sender, EventArgs e)
        {
            // call the form serialization class to select the previous style parameters
            ClientForm.style.DeSerialisation(this);
            // call the resize class
            ResizeClass resize = new ResizeClass(this, panelRight, panelDown, panelLeft, panelRUp, panelCorner);
            // Rounded Corned Code
            this.Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(
               0,          // x-coordinate of upper-left corner
               0,          // y-coordinate of upper-left corner
               Width,      // x-coordinate of lower-right corner
               Height,     // y-coordinate of lower-right corner
               20,         // width of ellipse
               20          // height of ellipse
           ));

            // hide columns
            PortfolioGrid.DisplayLayout.Bands[0].Columns["CustName"].Hidden = true;
            // These three columns stay in the table but are hidden. This runs before the saved
            // layout is loaded, so a saved layout's column settings take over when one exists.
            PortfolioGrid.DisplayLayout.Bands[0].Columns["Currency"].Hidden = true;
            PortfolioGrid.DisplayLayout.Bands[0].Columns["ToDate"].Hidden = true;
            // Two header lines let the English default captions, which contain "\n", show on two
            // rows.
            PortfolioGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;

            // load the last grid layout with its appearance
            try
            {
                // The folder is chosen by language and matches the path FormClosing saves to, so
                // the Arabic and English layouts are kept apart.
                string selectedFolder = "";
                if (language == "Arabic")
                {
                    selectedFolder = clientForm.FolderPath + "\\Arabic";
                }
                else
                {
                    selectedFolder = clientForm.FolderPath + "\\English";
                }
                // Any exception here, such as a missing file on first use, sends control to the
                // catch block, which builds the default layout instead.
                PortfolioGrid.DisplayLayout.LoadFromXml(selectedFolder + "\\Portfolio.xml");
            }
            catch
            {
                // Default layout, used only when no saved layout could be loaded.
                if (language == "Arabic")
                {
                    // Reverses the column order for right-to-left reading by swapping from both
                    // ends inward. With 6 columns the loop runs 6/2 = 3 times: 0↔5, 1↔4, 2↔3. With
                    // an odd count the middle column stays put.
                    int columnNumber = PortfolioGrid.DisplayLayout.Bands[0].Columns.Count;
                    int JJ = columnNumber - 1;
                    for (int i = 0; i < (columnNumber / 2); i++)
                        PortfolioGrid.DisplayLayout.Bands[0].Columns[i].Swap(PortfolioGrid.DisplayLayout.Bands[0].Columns[JJ--]);
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Header.Caption = "#";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["Symbol"].Header.Caption = "رمز السهم";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["SymbolName"].Header.Caption = "اسم السهم";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["AverageCost"].Header.Caption = "متوسط الكلفة";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["TotalCost"].Header.Caption = "الكلفة الكلية";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["CostPercentage"].Header.Caption = "الكلفة%";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["BreakevenPoint"].Header.Caption = "نقطة التعادل";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["MarketPrice"].Header.Caption = "سعر السوق";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["MarketValue"].Header.Caption = "القيمة السوقية";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["ProfitsNotAccessed"].Header.Caption = "ربح غير محقق";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["MarketPercent"].Header.Caption = "%السوقية";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["Volume"].Header.Caption = "الأسهم";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["Profit"].Header.Caption = "الربح";

                    // Hidden columns get Arabic captions too, so they read correctly if the user
                    // shows them through the column chooser.
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["CustName"].Header.Caption = "اسم الزبون";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["Currency"].Header.Caption = "العملة";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["ToDate"].Header.Caption = "إلى تاريخ";

                    PortfolioGrid.Font = new System.Drawing.Font("Tahoma", 10F, FontStyle.Regular);
                }
                else
                {
                    // Only these columns get English captions; the rest keep the header text the
                    // grid took from the table's column names.
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Header.Caption = "#";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["SymbolName"].Header.Caption = "Symbol\n Name";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["AverageCost"].Header.Caption = "Average\n  Cost";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["TotalCost"].Header.Caption = "Total\nCost";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["CostPercentage"].Header.Caption = "Cost %";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["BreakevenPoint"].Header.Caption = "   Break\nEven Point";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["MarketPrice"].Header.Caption = "Market\n Price";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["MarketValue"].Header.Caption = "Market\n Value";
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["ProfitsNotAccessed"].Header.Caption = "Profits Not\n Accessed";                    
                    PortfolioGrid.DisplayLayout.Bands[0].Columns["Volume"].Header.Caption = "Shares";
                }

                // The default widths apply to both languages, but only on this no-saved-layout
                // path.
                PortfolioGrid.DisplayLayout.Bands[0].Columns["SymbolName"].Width = 140;
                PortfolioGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Width = 30;
                PortfolioGrid.DisplayLayout.Bands[0].Columns["CostPercentage"].Width = 50;
                PortfolioGrid.DisplayLayout.Bands[0].Columns["MarketPrice"].Width = 50;
                PortfolioGrid.DisplayLayout.Bands[0].Columns["BreakevenPoint"].Width = 70;
                PortfolioGrid.DisplayLayout.Bands[0].Columns["MarketPercent"].Width = 60;
            }
            
            try
            {
                // Any exception from setting the editor value is swallowed, leaving whatever value
                // the editor had.
                this.radDateTimePickerToDate.Value = DateTime.Today;
            }
            catch { }

            // Both combos read tables held by clientForm, so these calls must come after
            // clientForm has been stored in the constructor.
            FillCurrencyCombo();
            FillMarketCombos();

            // A form that is still minimized here is put back to Normal so it opens visible.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Adds one item per row of CurrenciesInfoTable, with the localized name as text and
        /// CurrencySymbol as value, and preselects the row whose symbol equals the base currency.
        /// If no row matches, index 0 is selected. If several rows match, the last one wins: with
        /// rows A, B, C and base symbol B, index 1 is selected.
        /// </summary>
        private void FillCurrencyCombo()
        {
            this.radCombCurrency.Items.Clear();
            int selectecvalueindex = 0;
            string currencyName = "";

            string baseCurrency = "";
            Client.Client client = new Client.Client();

            // The base currency is found from the same table the loop walks, so the matching row
            // is expected to be among those listed.
            baseCurrency = client.GetBaseCurrency(clientForm.CurrenciesInfoTable);

            for (int i = 0; i < this.clientForm.CurrenciesInfoTable.Rows.Count; i++)
            {
                if (this.language.ToLower() == "arabic")
                    currencyName = this.clientForm.CurrenciesInfoTable.Rows[i]["ArabicName"].ToString();
                else
                    currencyName = this.clientForm.CurrenciesInfoTable.Rows[i]["EnglishName"].ToString();
                
                string currencySymbol = this.clientForm.CurrenciesInfoTable.Rows[i]["CurrencySymbol"].ToString();
                if (currencySymbol == baseCurrency)
                {
                    selectecvalueindex = i;
                }

                RadComboBoxItem currencyWithSymbol = new RadComboBoxItem();
                currencyWithSymbol.Text = currencyName;
                currencyWithSymbol.Value = currencySymbol;
                
                this.radCombCurrency.Items.Add(currencyWithSymbol);
            }
            
            this.radCombCurrency.SelectedIndex = selectecvalueindex;
        }
        /// <summary>
        /// For Arabic, mirrors the filter panel. The labels move to x = 750, each input sits 30 px
        /// to the left of the date label's X, and the buttons move to the left edge. For example, a
        /// 120-px-wide date picker lands at 750 - 30 - 120 = 600; with an 80-px Calculate button,
        /// Print sits at 19 and Calculate at 19 + 80 + 10 = 109.
        /// </summary>
        private void SwichView(string language)
        {
            if (language.ToLower() == "arabic")
            {
                labelToDate.Text = "إلى تاريخ";
                labelToDate.Location = new System.Drawing.Point(750, labelToDate.Location.Y);
                labelToDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);

                labelCurrency.Text = "العملة";
                labelCurrency.Location = new System.Drawing.Point(750, labelCurrency.Location.Y);
                labelCurrency.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);

                labelMarket.Text = "السوق";
                labelMarket.Location = new System.Drawing.Point(750, labelMarket.Location.Y);
                labelMarket.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);

                checkBoxOtherCurrencies.Text = "أظهر الحركات في عملات أُخرى";
                checkBoxOtherCurrencies.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);

                radButtonCalculate.Text = "إحتساب";
                radButtonCalculate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                radButtonCalculate.Location = new System.Drawing.Point(19 + radButtonCalculate.Width + 10, radButtonCalculate.Location.Y);

                radButtonPrint.Text = "طباعة";
                radButtonPrint.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                radButtonPrint.Location = new System.Drawing.Point(19, radButtonPrint.Location.Y);

                labelTitle.Text = "المحفظة الإستثمارية";
                labelTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
                // Resized to its preferred size, because the larger bold Arabic title would
                // otherwise be clipped or ellipsized.
                labelTitle.Size = labelTitle.PreferredSize;

                // Every input is aligned from the date label's new X, so this read must come after
                // that label has been moved.
                int tmp = labelToDate.Location.X;
                radDateTimePickerToDate.Location = new Point(tmp - 30 - radDateTimePickerToDate.Width, radDateTimePickerToDate.Location.Y);
                radDateTimePickerToDate.RightToLeft = RightToLeft.Yes;
                radCombCurrency.Location = new Point(tmp - 30 - radCombCurrency.Width, radCombCurrency.Location.Y);
                // Placed 10 px left of the currency combo, so it must follow the combo's move and
                // read its new X.
                checkBoxOtherCurrencies.Location = new Point(radCombCurrency.Location.X - 10 - checkBoxOtherCurrencies.Width, checkBoxOtherCurrencies.Location.Y);
                radCombMarket.Location = new Point(tmp - 30 - radCombMarket.Width, radCombMarket.Location.Y);

                

                // The context menu strip is not a child control of the form, so it needs its own
                // RightToLeft setting.
                this.RightToLeft = RightToLeft.Yes;
                gridsContextMenuStrip.RightToLeft = RightToLeft.Yes;
                autoFitColumnToolStripMenuItem.Text = "ملائمة تلقائية";
                columnChooserToolStripMenuItem.Text = "إختيار أعمدة";
                printToolStripMenuItem.Text = "طباعة";
                toolStripMenuItem1.Text = "تصدير إلى إكسل";
                propertiesToolStripMenuItem.Text = "خصائص";
                fontToolStripMenuItem.Text = "الخط";
                largeToolStripMenuItem.Text = "كبير";
                mediumToolStripMenuItem.Text = "وسط";
                smallToolStripMenuItem.Text = "صغير";
                boldToolStripMenuItem.Text = "عريض";
            }
        }
        /// <summary>
        /// Adds one item per market with the localized name as text and MarketID as value, then
        /// selects the first. Any exception, such as a missing column, is logged and leaves the
        /// combo as far as it got.
        /// </summary>
        private void FillMarketCombos()
        {
            try
            {
                this.radCombMarket.Items.Clear();
                string tmpMarketName = "";
                string tmpMarketid = "";

                for (int i = 0; i < clientForm.MarketInfoTable.Rows.Count; i++)
                {
                    tmpMarketid = clientForm.MarketInfoTable.Rows[i]["MarketID"].ToString();

                    if (language.ToLower() == "arabic")
                    {
                        tmpMarketName = clientForm.MarketInfoTable.Rows[i]["MarketArabicName"].ToString();
                    }
                    else
                    {
                        tmpMarketName = clientForm.MarketInfoTable.Rows[i]["MarketEnglishName"].ToString();
                    }
                    RadComboBoxItem cmbItems = new RadComboBoxItem();
                    cmbItems.Text = tmpMarketName;
                    cmbItems.Value = tmpMarketid;
                    radCombMarket.Items.Add(cmbItems);
                }
                radCombMarket.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clientForm.WriteToLogFile("portfolio:fillMarketCombo()", ex.ToString());
            }
        }
        /// <summary>
        /// Sends a portfolio request for the chosen date, currency, market and the other-currencies
        /// flag. The reply is not read here; this method only sends and records the request.
        /// </summary>
        private void radButtonCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the bound table empties the grid before the reply arrives, and the
                // waiting bar signals that a reply is pending.
                portfolioTable.Clear();
                gridWaitingBar.Show();
                gridWaitingBar.StartWaiting();
                
                // Round-trips the editor value through a string, then formats it as day/month/year
                // without zero padding. For example, day 5 of month 3 gives "5/3/" followed by the
                // four-digit year.
                DateTime dateTime = DateTime.Parse(this.radDateTimePickerToDate.Value.ToString());
                string portfoliodate = dateTime.Day.ToString() + "/" + dateTime.Month.ToString() + "/" + dateTime.Year.ToString();

                // Uses the stored values (currency symbol and market ID), not the displayed names.
                // With nothing selected, SelectedValue is null and the catch below reports the
                // failure.
                string currencySymbol = this.radCombCurrency.SelectedValue.ToString();
                string marketid = this.radCombMarket.SelectedValue.ToString();
                bool isshowallcurrencies = this.checkBoxOtherCurrencies.Checked;
                Client.Client client = new Client.Client();
                WindowsGenericDLL gstuct = new WindowsGenericDLL();
                // The header carries the current outgoing sequence number, the "PR" code, the
                // socket and the account number.
                string headerPart = gstuct.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "PR",
                                                            ClientForm.serverSocket,
                                                            ClientForm.AccountNumber);
                string portfolioStr = client.PortfolioRequest(headerPart,
                                                              portfoliodate,
                                                              currencySymbol, isshowallcurrencies,
                                                              marketid);

                // The message is sent before it is recorded. If sending throws, it is never added
                // to OutGowingMessages and the sequence number is not advanced.
                clientForm.SendToServer(portfolioStr, ClientForm.serverSocket);

                messagesStructure outGowingMessage;
                outGowingMessage = new messagesStructure();
                outGowingMessage.message = portfolioStr;
                outGowingMessage.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                // The message is stored under the same sequence number placed in its header, and
                // only then is the shared counter incremented, so the stored number and the header
                // always agree.
                ClientForm.OutGowingMessages.Add(outGowingMessage);
                ClientForm.OutGowingSequenceNumber++;

                // The button is disabled only after a successful send. Nothing in this class
                // enables it again.
                radButtonCalculate.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any failure along the way, from parsing to sending, is logged and reported to
                // the user with one generic message.
                clientForm.WriteToLogFile("portfolio:calculate_click", ex.ToString());
                Message msg = new Message(clientForm, "", "Connection with MW Server Fail", false, language);
                msg.ShowDialog();
            }
        }
        private void radButtonPrint_Click(object sender, EventArgs e)
        {
            PrintGrid();
        }
        /// <summary>
        /// Writes the customer's English name, the selected currency's display text and the
        /// formatted date into the columns at positions 13, 14 and 15 of every row, then opens a
        /// "Portfolio" report on the table. The table therefore needs at least 16 columns. Because
        /// the table is bound to the grid, these values also change the grid's data.
        /// </summary>
        private void PrintGrid()
        {
            try
            {
                // Text of the selected item is the currency name shown to the user, not the symbol
                // that Calculate sends.
                string currencyCode = ((RadComboBoxItem)this.radCombCurrency.SelectedItem).Text;

                DateTime dateTime = DateTime.Parse(this.radDateTimePickerToDate.Value.ToString());
                string portfoliodate = dateTime.Day.ToString() + "/" + dateTime.Month.ToString() + "/" + dateTime.Year.ToString();

                for (int i = 0; i < this.portfolioTable.Rows.Count; i++)
                {
                    portfolioTable.Rows[i][13] = clientForm.EnglishCustomerName;
                    portfolioTable.Rows[i][14] = currencyCode;
                    portfolioTable.Rows[i][15] = portfoliodate;
                }
                
                ReportViewer reportViewer = new ReportViewer("Portfolio", portfolioTable);
                reportViewer.Show();
            }
            catch (Exception ex)
            {
                clientForm.WriteToLogFile("portolio:PrintGrid()", ex.ToString());
                Message msg = new Message(clientForm, "", "Connection with MW Server Fail", false, language);
                msg.ShowDialog();
            }
        }
        /// <summary>
        /// Unbinds the grid and clears clientForm's open flag, so clientForm can open a new
        /// Portfolio window later.
        /// </summary>
        private void Portfolio_FormClosed(object sender, FormClosedEventArgs e)
        {
            PortfolioGrid.DataSource = null;
            clientForm.prtfolioFormFlag = false;
        }
        /// <summary>
        /// Any mouse movement over the form resets clientForm's inactivity counter.
        /// </summary>
        private void Portfolio_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }
        private void radGridViewPortfolio_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }
        #endregion
        #region === Resize and Drag form Code ===
        // Rounded corner code
        private void Portfolio_Resize(object sender, EventArgs e)
        {
            // On entering the maximized state, hides the custom title bar pictures and label,
            // moves the title text to the window caption and switches to the system 3D border. On
            // leaving it, restores the borderless custom look. The isMaximized flag keeps each
            // branch from repeating.
            if (this.WindowState == FormWindowState.Maximized && !isMaximized)
            {
                this.isMaximized = true;
                this.pictureBoxMaximize.Image = Resources.Restore_Normal;
                this.pictureBoxMaximize.Visible = false;
                this.pictureBoxClose.Visible = false;
                this.pictureBoxMinimize.Visible = false;
                this.Text = this.labelTitle.Text;
                this.labelTitle.Visible = false;
                this.FormBorderStyle = FormBorderStyle.Fixed3D;
            }
            else if ((this.WindowState == FormWindowState.Minimized ||
                      this.WindowState == FormWindowState.Normal) &&
                       this.isMaximized)
            {
                this.isMaximized = false;
                this.pictureBoxMaximize.Image = Resources.Maximize_Normal;
                this.FormBorderStyle = FormBorderStyle.None;
                this.labelTitle.Visible = true;
                this.pictureBoxMaximize.Visible = true;
                this.pictureBoxClose.Visible = true;
                this.pictureBoxMinimize.Visible = true;
            }
            // Rounded corner
            IntPtr hRgn = CreateRoundRectRgn(
               0,          // x-coordinate of upper-left corner
               0,          // y-coordinate of upper-left corner
               Width,      // x-coordinate of lower-right corner
               Height,     // y-coordinate of lower-right corner
               20,         // width of ellipse
               20          // height of ellipse
           );
            // The rounded region is rebuilt on every resize, because it depends on the current
            // Width and Height.
            this.Region = System.Drawing.Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
        }
        // closing picture box events
        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            // Shows the pressed image, then closes, which runs FormClosing (saving the layout) and
            // then FormClosed.
            this.pictureBoxClose.Image = Resources.Close_dowm;
            this.Close();
        }
        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = Resources.Close_dowm;
        }
        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = Resources.Close_Normal;
        }
        // drag and drop from your head page
        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. Releasing the capture the panel took on mouse
            // down lets the caption message make Windows move the window.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        #endregion

        private void radCalendarToDate_MouseLeave(object sender, EventArgs e)
        {
        }
        private void panelCenter_Click(object sender, EventArgs e)
        {
        }
        private void radCombToMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Column choosing is handled by clientForm for this grid.
        /// </summary>
        private void columnChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clientForm.ShowColumnChooser(PortfolioGrid);
        }

        /// <summary>
        /// Toggles on the menu item's check state. Turning it on sets the fit style and sizes every
        /// band 0 column from its content. Turning it off only resets the style, so the current
        /// widths stay.
        /// </summary>
        private void autoFitColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!autoFitColumnToolStripMenuItem.Checked)
            {
                PortfolioGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                autoFitColumnToolStripMenuItem.Checked = true;
                for (int i=0; i<PortfolioGrid.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    PortfolioGrid.DisplayLayout.Bands[0].Columns[i].Width = PortfolioGrid.DisplayLayout.Bands[0].Columns[i].CalculateAutoResizeWidth(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.None, true);
                }
            }
            else
            {
                PortfolioGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
                autoFitColumnToolStripMenuItem.Checked = false;
            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Export is handled by clientForm with the file name "Portfolio.xls".
            clientForm.ExportToExcel(PortfolioGrid, "Portfolio.xls");
        }

        /// <summary>
        /// Builds localized print texts from the selected currency name and the date. Arabic puts
        /// the customer name and account number in the subheader; English puts them in the footer
        /// and leaves the subheader empty. The check needs exactly "Arabic".
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string currencyCode = ((RadComboBoxItem)this.radCombCurrency.SelectedItem).Text;
            DateTime dateTime = DateTime.Parse(this.radDateTimePickerToDate.Value.ToString());
            string portfoliodate = dateTime.Day.ToString() + "/" + dateTime.Month.ToString() + "/" + dateTime.Year.ToString();

            string headerText = "";
            string subHeaderText = "";
            string footerText = "";
            if (language == "Arabic")
            {
                headerText = "تقرير المحفظة الإستثمارية" + "\n"+ portfoliodate + "  إلى تاريخ   " + "\n العملة:" + currencyCode;
                subHeaderText = " أسم الزبون:" + clientForm.ArabicCusomerName + "\n" + ClientForm.AccountNumber + ":رقم الزبون";
            }
            else
            {
                footerText = "Customer Name:" + clientForm.EnglishCustomerName + "\n" + "Customer ID:" + ClientForm.AccountNumber;
                headerText = "Portfolio Report" + "\n" + " ToDate:" + portfoliodate + "\n" + "Currency=" + currencyCode;
            }
            clientForm.PrintUltraGrid(PortfolioGrid, headerText, subHeaderText, footerText, true);
        }

        /// <summary>
        /// Esc closes the form, Ctrl+P runs the report path (PrintGrid), and F4 and F5 open or
        /// reactivate clientForm's buy or sell order form. The flags on clientForm keep each of
        /// those as a single instance.
        /// </summary>
        private void Portfolio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.P && e.Control)
            {
                PrintGrid();
            }
            else if (e.KeyCode == Keys.F4)
            {
                if (clientForm.buyFormFlag == true)
                {
                    clientForm.FormActivation(clientForm.buyOrder);
                }
                else
                {
                    clientForm.buyFormFlag = true;
                    clientForm.buyOrder = new BuyOrder(clientForm, clientForm.allowGTD);
                    clientForm.buyOrder.Show();
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (clientForm.sellFromFlag == true)
                {
                    clientForm.FormActivation(clientForm.sellOrder);
                }
                else
                {
                    clientForm.sellFromFlag = true;
                    clientForm.sellOrder = new SellOrder(clientForm, clientForm.allowGTD);
                    clientForm.sellOrder.Show();
                }
            }
        }

        /// <summary>
        /// Minimizing triggers Resize, which restores the custom title bar if the form was
        /// maximized.
        /// </summary>
        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
            this.pictureBoxMinimize.Image = Resources.Minimize_down;
            this.WindowState = FormWindowState.Minimized;
        }
        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxMinimize.Image = Resources.Minimize_Normal;
        }
        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBoxMinimize.Image = Resources.Minimize_down;
        }

        /// <summary>
        /// Sets the grid font to 12, 10 or 8 points across these three handlers. The menu check
        /// marks are left unchanged.
        /// </summary>
        private void largeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PortfolioGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 12F;
        }

        private void mediumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PortfolioGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 10F;
        }

        private void smallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PortfolioGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 8F;
        }

        /// <summary>
        /// Toggles bold from the menu item's current check state and keeps the two in step.
        /// </summary>
        private void boldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (boldToolStripMenuItem.Checked)
            {
                PortfolioGrid.DisplayLayout.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                boldToolStripMenuItem.Checked = false;
            }
            else
            {
                PortfolioGrid.DisplayLayout.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                boldToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Only switches the window state; Portfolio_Resize then handles the border and title bar
        /// changes.
        /// </summary>
        private void pictureBoxMaximize_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// The hover image matches the action a click would take: restore when maximized, maximize
        /// otherwise.
        /// </summary>
        private void pictureBoxMaximize_MouseEnter(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                pictureBoxMaximize.Image = Resources.Restore_down;
            }
            else
            {
                pictureBoxMaximize.Image = Resources.Maximize_down;
            }
        }

        private void pictureBoxMaximize_MouseLeave(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                pictureBoxMaximize.Image = Resources.Restore_Normal;
            }
            else
            {
                pictureBoxMaximize.Image = Resources.Maximize_Normal;
            }
        }

        /// <summary>
        /// Saves the form style, then the grid layout, to the same per-language path Load reads.
        /// Save failures are swallowed so closing still goes ahead.
        /// </summary>
        private void Portfolio_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation(this);
            try
            {
                string selectedFolder = "";
                if (language == "Arabic")
                {
                    selectedFolder = clientForm.FolderPath + "\\Arabic";
                }
                else
                {
                    selectedFolder = clientForm.FolderPath + "\\English";
                }
                PortfolioGrid.DisplayLayout.SaveAsXml(selectedFolder + "\\Portfolio.xml");
            }
            catch { }
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the grid style dialog modally for this grid with the layout file name
            // "Portfolio.xml", the same name Load and FormClosing use.
            GridStyle gridStyleform = new GridStyle(clientForm, PortfolioGrid, "Portfolio.xml");
            gridStyleform.ShowDialog();
        }
    }
}
