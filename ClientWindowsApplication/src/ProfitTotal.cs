using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Client;
using ClientWindowsApplication.Properties;
using GetNumberInChar;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    public partial class ProfitTotal : Form
    {

        /// <summary>
        /// The same table the grid is bound to. Row indexes in this table are used as grid row
        /// indexes.
        /// </summary>
        DataTable ACCTable;
        private ClientForm clientForm;

        private Label labelTitle;
        private Label labelFromDate;
        private Label labelToDate;
        private Label labelCurrency;
        private CheckBox checkBoxOtherCurrencies;
        private RadComboBox radCombCurrency;
        private Panel panelCenter;
        private Label label4;
        private Label label3;
        private Label label2;
        private Panel panelLeft;
        private Panel panelRight;
        private Panel panelDown;
        private Panel panelUp;
        private RadButton radButtonPrint;
        private PictureBox pictureBoxClose;
        public RadButton radButtonCalculate;
        public ContextMenuStrip gridsContextMenuStrip;
        private ToolStripMenuItem autoFitColumnToolStripMenuItem;
        private ToolStripMenuItem columnChooserToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exportToExceltoolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        public RadWaitingBar gridWaitingBar;
        private PictureBox pictureBoxMinimize;
        private ToolStripMenuItem fontToolStripMenuItem;
        private ToolStripMenuItem largeToolStripMenuItem;
        private ToolStripMenuItem mediumToolStripMenuItem;
        private ToolStripMenuItem smallToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem boldToolStripMenuItem;
        private UltraGrid ProfitTotalGrid;
        private Panel panelCorner;
        private Panel panelRUp;
        private PictureBox pictureBoxMaximize;
        private ToolStripMenuItem propertiesToolStripMenuItem;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor radDateTimePickerToDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor radDateTimePickerFromDate;

        private string language = "";
        private bool isMaximized = false;
        /// <summary>
        /// Remembered between the bill request in AccountSheetGrid_BeforeCellActivate and
        /// PrintBill, which filters tickets by it.
        /// </summary>
        private string otherVoucher = "";
        private IContainer components = null;

        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn
        (
              int nLeftRect,
              int nTopRect,
              int nRightRect,
              int nBottomRect,
              int nWidthEllipse,
              int nHeightEllipse
        );
        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd,
                         int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        public ProfitTotal(ClientForm clientForm,  DataTable ProfitTotalTable)
        {            

            this.language = clientForm.language;
            this.TopMost = false;
            // As an owned form it stays above clientForm and is minimized and closed along with
            // it.
            clientForm.AddOwnedForm(this);
            this.InitializeComponent();
            this.ACCTable = ProfitTotalTable;       
            ProfitTotalGrid.DataSource = ProfitTotalTable;
            // The handler reads clientForm and the grid. Nothing here changes rows before
            // clientForm is assigned two lines below, so the order is harmless as long as no row
            // is added inside the constructor.
            ProfitTotalTable.RowChanged += new DataRowChangeEventHandler(AccountSheetTable_RowChanged);

            this.clientForm = clientForm;
            // Set here and cleared in AccountSheet_FormClosed, so the flag is true exactly while
            // this window is open.
            clientForm.profitTotalFormFlag = true;

            SwichView(language);

            if (clientForm.ApplyTheme == true)
                clientForm.SetFormTheme(this);
        }

        /// <summary>
        /// Only Arabic changes anything. For any other language the designer text and layout stay
        /// as they are.
        /// </summary>
        private void SwichView(string language)
        {                        
            if (language.ToLower() == "arabic")
            {
                label4.Text = "من تاريخ";
                this.label4.Location = new Point(864, this.label4.Location.Y);
                this.label4.Font = new Font("Tahoma", 10, FontStyle.Regular);
                label3.Text = "إلى تاريخ";
                this.label3.Location = new Point(864, this.label3.Location.Y);
                this.label3.Font = new Font("Tahoma", 10, FontStyle.Regular);
                label2.Text = "العملة";
                this.label2.Location = new Point(864, this.label2.Location.Y);
                this.label2.Font = new Font("Tahoma", 10, FontStyle.Regular);

                checkBoxOtherCurrencies.Text = "أظهر الحركات في عملات أُخرى";
                this.checkBoxOtherCurrencies.Font = new Font("Tahoma", 10, FontStyle.Regular);
                radButtonCalculate.Text = "إحتساب";
                this.radButtonCalculate.Font = new Font("Tahoma", 10, FontStyle.Regular);
                // Setting RightToLeft does not mirror control positions, so each control is moved
                // by hand to mirror the English layout.
                this.radButtonCalculate.Location = new Point(this.radButtonCalculate.Width + 29, this.radButtonCalculate.Location.Y);
                radButtonPrint.Text = "طباعة";
                this.radButtonPrint.Font = new Font("Tahoma", 10, FontStyle.Regular);
                this.radButtonPrint.Location = new Point(19, this.radButtonPrint.Location.Y);
               labelTitle.Text = "كشف الحساب";
                this.labelTitle.Font = new Font("Tahoma", 12, FontStyle.Bold);
                // Resized to fit the bold 12 pt title so the text is not clipped.
                this.labelTitle.Size = this.labelTitle.PreferredSize;
                

                int x = this.label4.Location.X;
                // Each editor ends 30 px left of its label at x=864. A 120 px wide picker gets x =
                // 864 - 30 - 120 = 714.
                this.radDateTimePickerFromDate.Location = new Point(x - 30 - this.radDateTimePickerFromDate.Width, this.radDateTimePickerFromDate.Location.Y);
                this.radDateTimePickerToDate.Location = new Point(x - 30 - this.radDateTimePickerToDate.Width, this.radDateTimePickerToDate.Location.Y);
                this.radDateTimePickerFromDate.RightToLeft = RightToLeft.Yes;
                this.radDateTimePickerToDate.RightToLeft = RightToLeft.Yes;
                this.radCombCurrency.Location = new Point(x - 30 - this.radCombCurrency.Width, this.radCombCurrency.Location.Y);
                // Placed 10 px left of the currency combo after the combo has been moved, so this
                // line must follow that move.
                this.checkBoxOtherCurrencies.Location = new Point(this.radCombCurrency.Location.X - 10 - this.checkBoxOtherCurrencies.Width, this.checkBoxOtherCurrencies.Location.Y);
               
                this.RightToLeft = RightToLeft.Yes;
              
                this.gridsContextMenuStrip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.autoFitColumnToolStripMenuItem.Text = "ملائمة تلقائية";
                this.columnChooserToolStripMenuItem.Text = "إختيار أعمدة";
                this.printToolStripMenuItem.Text = "طباعة";
                this.exportToExceltoolStripMenuItem.Text = "تصدير إلى إكسل";
                this.propertiesToolStripMenuItem.Text = "خصائص";
                this.fontToolStripMenuItem.Text = "الخط";
                this.largeToolStripMenuItem.Text = "كبير";
                this.mediumToolStripMenuItem.Text = "وسط";
                this.smallToolStripMenuItem.Text = "صغير";
                this.boldToolStripMenuItem.Text = "عريض";
            }
            
        }

        void AccountSheetTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // This assumes the grid shows rows in table order. After sorting or filtering, the
            // index can point to a different grid row.
            int index = ACCTable.Rows.IndexOf(e.Row);
            try
            {
                // This negates the displayed balance once, when the row is added, so later
                // changes to the row do not flip it back.
                if (clientForm.MinusNotation == true && e.Action == DataRowAction.Add)
                    ProfitTotalGrid.Rows[index].Cells["Balance"].Value = double.Parse(ProfitTotalGrid.Rows[index].Cells["Balance"].Value.ToString()) * (-1);

                // Voucher rows that are not total rows, in either language, get an arrow in place
                // of the customer name. That cell lies in the empty-caption column that
                // AccountSheetGrid_BeforeCellActivate treats as a link.
                if (ProfitTotalGrid.Rows[index].Cells["OtherVoucher"].Value.ToString() != "" && (!ProfitTotalGrid.Rows[index].Cells["OtherVoucher"].Value.ToString().Contains("Total") && !ProfitTotalGrid.Rows[index].Cells["OtherVoucher"].Value.ToString().Contains("مجموع")))
                {
                    ProfitTotalGrid.Rows[index].Cells["CustName"].Value = "";
                    ProfitTotalGrid.Rows[index].Cells["CustName"].Appearance.Image = Resources.arrow;                    

                }

                
            }
            catch (Exception)
            {
                
            }
           
        }
        
        private void AccountSheet_Load(object sender, EventArgs e)
        {
            ClientForm.style.DeSerialisation(this);
            ResizeClass r = new ResizeClass(this, panelRight, panelDown, panelLeft, panelRUp, panelCorner);                        

            // Rounded corners with a 20 px ellipse. The region is built from the current size, so
            // it is rebuilt in AccountSheet_Resize.
            this.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, this.Width, this.Height, 20, 20));
            // Two header lines make room for the captions below that contain "\n".
            ProfitTotalGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            try
            {
                string path = "";
                if (language == "Arabic")
                {
                    path = clientForm.FolderPath + "\\Arabic";

                }
                else
                {
                    path = clientForm.FolderPath + "\\English";
                }
                // Restores the layout that AccountSheet_FormClosed saved to the same language
                // folder. If the file is missing or unreadable, the defaults below are applied.
                ProfitTotalGrid.DisplayLayout.LoadFromXml(path + "\\ProfitTotal.xml");
            }
            catch
            {
                if (language == "Arabic")
                {
                    int ColumnsNo = ProfitTotalGrid.DisplayLayout.Bands[0].Columns.Count;
                    int j = ColumnsNo - 1;
                    // This reverses the column order by swapping column i with column
                    // ColumnsNo-1-i for the first half. With 5 columns, 0↔4 and 1↔3 are swapped
                    // and 2 stays put. With 4 columns, 0↔3 and 1↔2 are swapped.
                    for (int i = 0; i < ColumnsNo / 2; i++)
                    {

                        ProfitTotalGrid.DisplayLayout.Bands[0].Columns[i].Swap(ProfitTotalGrid.DisplayLayout.Bands[0].Columns[j--]);
                    }

                    // The empty caption is how AccountSheetGrid_BeforeCellActivate recognizes the
                    // voucher-link column, so it must stay empty.
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["CustName"].Header.Caption = "";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["Currency"].Hidden = true;
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["FromDate"].Hidden = true;
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["ToDate"].Hidden = true;
                    
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Header.Caption = "الرقم";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["TransactionCode"].Header.Caption = "رقم الحركة";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["TransactionType"].Header.Caption = "نوع الحركة";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["OtherVoucher"].Header.Caption = "سند مرافق";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["Notes"].Header.Caption = "ملاحظات";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = "التاريخ";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["Balance"].Header.Caption = "الرصيد";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["Debit"].Header.Caption = "مدين";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["Credit"].Header.Caption = "دائن";
                    
                    ProfitTotalGrid.Font = new System.Drawing.Font("Tahoma", 10, FontStyle.Regular);
                }
                else if (language == "English")
                {

                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["CustName"].Header.Caption = "";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["Currency"].Hidden = true;
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["FromDate"].Hidden = true;
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["ToDate"].Hidden = true;

                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Header.Caption = " #";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["TransactionCode"].Header.Caption = "Transaction\n   Code";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["TransactionType"].Header.Caption = "Trans\n Type";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["OtherVoucher"].Header.Caption = "Other\nVoucher";
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["Notes"].Width = 220;
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Width = 30;
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["TransactionType"].Width = 70;
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["Debit"].Width = 80;
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["Credit"].Width = 80;
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns["CustName"].Width = 30;
                }
            }
            
            
            try
            {
                Client.Client c = new Client.Client();
                // The from date defaults to day 1 of the current month. The string is built
                // day-first before conversion to the user's format. On failure the pickers keep
                // their designer values.
                this.radDateTimePickerFromDate.Value = DateTime.Parse(c.ConvertToDateTimeFormat("1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString(), clientForm.dateTimeFormat));
                this.radDateTimePickerToDate.Value = DateTime.Today;

                 
            }
            catch 
            {
               
            }
            FillCurrencyCombo();
           

            // If the window comes up minimized, it is brought back to normal so it is visible.
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Adds one item per currency row, with the name in the current language as text and the
        /// symbol as value. The base currency is preselected. If no symbol matches, index 0 is
        /// selected.
        /// </summary>
        private void FillCurrencyCombo()
        { 
            int baseIndex = 0;
            String currencyArabicName="";
            string currencySymbol = "";

            Client.Client c = new Client.Client();
            string baseCurrencySymbol = c.GetBaseCurrency(clientForm.CurrenciesInfoTable);
            for (int i = 0; i < clientForm.CurrenciesInfoTable.Rows.Count; i++)
            {
                if (this.language.ToLower() == "arabic")
                { 
                    currencyArabicName = clientForm.CurrenciesInfoTable.Rows[i]["ArabicName"].ToString();
                }
                else
                {
                    currencyArabicName = clientForm.CurrenciesInfoTable.Rows[i]["EnglishName"].ToString();
                }
                currencySymbol = clientForm.CurrenciesInfoTable.Rows[i]["CurrencySymbol"].ToString();
                if (currencySymbol == baseCurrencySymbol)
                    baseIndex = i;
                RadComboBoxItem combItem = new RadComboBoxItem();
                combItem.Text = currencyArabicName;
                combItem.Value = currencySymbol;
                this.radCombCurrency.Items.Add(combItem);
            }
            this.radCombCurrency.SelectedIndex = baseIndex;
        }
              
        /// <summary>
        /// Only sends the request. The table is emptied first, and nothing in this method fills it.
        /// </summary>
        private void radButtonCalculate_Click(object sender, EventArgs e)
        {
            ACCTable.Clear();
            this.gridWaitingBar.Show();
            gridWaitingBar.StartWaiting();
            DateTime dateTimeFromDate = DateTime.Parse(radDateTimePickerFromDate.Value.ToString());
            DateTime dateTimeToDate = DateTime.Parse(radDateTimePickerToDate.Value.ToString());
            // Dates go to the server day-first without zero padding. Day 5 of month 3 becomes
            // "5/3/" followed by the year.
            string strFromDate = dateTimeFromDate.Day.ToString() + "/" + dateTimeFromDate.Month.ToString() + "/" + dateTimeFromDate.Year.ToString();
            string strToDate = dateTimeToDate.Day.ToString() + "/" + dateTimeToDate.Month.ToString() + "/" + dateTimeToDate.Year.ToString();
            // The value is the currency symbol set in FillCurrencyCombo, not the display name.
            string currency = this.radCombCurrency.SelectedValue.ToString();
            bool otherCurrency = this.checkBoxOtherCurrencies.Checked;
            try
            {
                Client.Client c = new Client.Client();
                windowsGenericDLL.WindowsGenericDLL wgDLL = new windowsGenericDLL.WindowsGenericDLL();
                // The header and the stored record must both use the current sequence number
                // before it is incremented. If SendToServer throws, nothing is recorded or
                // incremented.
                string strHeader = wgDLL.GenerateStandardHeader((Int32)ClientForm.OutGowingSequenceNumber, "PTR", ClientForm.serverSocket, ClientForm.AccountNumber);
                string message = c.ProfitTotalRequest(strHeader, strFromDate, strToDate, otherCurrency, currency);
                clientForm.SendToServer(message, ClientForm.serverSocket);

                windowsGenericDLL.messagesStructure MS = new windowsGenericDLL.messagesStructure();
                MS.message = message;
                MS.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                ClientForm.OutGowingMessages.Add(MS);
                ClientForm.OutGowingSequenceNumber++;
                // Disabled only after a successful send. Nothing in this class enables it again.
                this.radButtonCalculate.Enabled = false;  
            }
            catch (Exception ex)
            {
                clientForm.WriteToLogFile("AccountSheet:radButtonCalculate_Click",ex.ToString());
                Message msg = new Message(clientForm,"","Connection with MW Server Fail",false,this.language);
                msg.ShowDialog();
            }

        }

        private void radButtonPrint_Click(object sender, EventArgs e)
        {
            PrintGrid();

        }

        private void PrintGrid()
        {
            try
            {
                ReportViewer reportViewer;
                // Works on a copy so filling the report columns does not change the grid's data.
                DataTable accountSheetDataTable = ACCTable.Copy();
                // The report shows the currency display name, not the symbol sent to the server.
                string currency = ((RadComboBoxItem)this.radCombCurrency.SelectedItem).Text;
                DateTime dateTimeFromDate = DateTime.Parse(radDateTimePickerFromDate.Value.ToString());
                DateTime dateTimeToDate = DateTime.Parse(radDateTimePickerToDate.Value.ToString());
                string strFromDate = dateTimeFromDate.Day.ToString() + "/" + dateTimeFromDate.Month.ToString() + "/" + dateTimeFromDate.Year.ToString();
                string strToDate = dateTimeToDate.Day.ToString() + "/" + dateTimeToDate.Month.ToString() + "/" + dateTimeToDate.Year.ToString();
                if (language.ToLower() == "arabic")
                {
                    for (int i = 0; i < ACCTable.Rows.Count; i++)
                    {
                        // Columns 9 to 12 are addressed by position as customer name, currency,
                        // from date and to date, so the table's column order must not change.
                        accountSheetDataTable.Rows[i][9] = clientForm.ArabicCusomerName;
                        accountSheetDataTable.Rows[i][10] = currency;
                        accountSheetDataTable.Rows[i][11] = strFromDate;
                        accountSheetDataTable.Rows[i][12] = strToDate;
                    }
                    reportViewer = new ReportViewer("ProfitTotalArb", accountSheetDataTable);
                    reportViewer.Show();
                }
                else
                {
                    for (int i = 0; i < ACCTable.Rows.Count; i++)
                    {
                        accountSheetDataTable.Rows[i][9] = clientForm.EnglishCustomerName;
                        accountSheetDataTable.Rows[i][10] = currency;
                        accountSheetDataTable.Rows[i][11] = strFromDate;
                        accountSheetDataTable.Rows[i][12] = strToDate;
                    }
                    reportViewer = new ReportViewer("ProfitTotal", accountSheetDataTable);
                    reportViewer.Show();
                }
            }

            catch (Exception ex)
            {
                clientForm.WriteToLogFile("ProfitTotal:PrintGrid",ex.ToString());
            }

        }

        private void AccountSheet_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClientForm.style.Serialisation(this);
            try
            {
                string path = "";
                if (language == "Arabic")
                {
                    path = clientForm.FolderPath + "\\Arabic";

                }
                else
                {
                    path = clientForm.FolderPath + "\\English";
                }
                // Saved per language so the next load of this window in that language restores it.
                ProfitTotalGrid.DisplayLayout.SaveAsXml(path + "\\ProfitTotal.xml"); 
            }
            catch
            {

            }

            // Unbinds the grid from the table passed to the constructor before the form goes away.
            ProfitTotalGrid.DataSource = null;
            clientForm.profitTotalFormFlag = false;
            
        }
                
        private void radGridViewAccountSheet_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement over the grid resets the session idle counter.
            clientForm.SessionExpiredCounter = 0;
        }

        private void AccountSheet_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }

        private void AccountSheet_Resize(object sender, EventArgs e)
        {
            // isMaximized makes each branch run once per state change. When maximized, the
            // standard border and caption replace the custom title and buttons. Restoring switches
            // back to borderless custom chrome.
            if (WindowState == FormWindowState.Maximized && !isMaximized)
            {
                isMaximized = true;
                this.pictureBoxMaximize.Image = Resources.Restore_Normal;
                this.pictureBoxMaximize.Visible = false;
                this.pictureBoxClose.Visible = false;
                this.pictureBoxMinimize.Visible = false;
                this.Text = labelTitle.Text;
                this.labelTitle.Visible = false;
                FormBorderStyle = FormBorderStyle.Fixed3D;

            }
            else if ((WindowState == FormWindowState.Minimized || WindowState == FormWindowState.Normal) && isMaximized)
            {
                isMaximized = false;
                this.pictureBoxMaximize.Image = Resources.Maximize_Normal;
                this.FormBorderStyle = FormBorderStyle.None;
                this.labelTitle.Visible = true;
                this.pictureBoxMaximize.Visible = true;
                this.pictureBoxClose.Visible = true;
                this.pictureBoxMinimize.Visible = true;
            }
            IntPtr hRgn = CreateRoundRectRgn(0, 0, this.Width, this.Height, 20, 20);
            this.Region = Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
        }

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = Resources.Close_dowm;
            Close();
        }

        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = Resources.Close_dowm;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = Resources.Close_Normal;
        }

        /// <summary>
        /// A click on the empty-caption column of a row with a voucher and a transaction code sends
        /// an "OBR" bill request for that voucher.
        /// </summary>
        private void AccountSheetGrid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if (e.Cell.Column.Header.Caption == "")
            {

                if (e.Cell.Row.Cells["OtherVoucher"].Value.ToString() != "")
                {
                    if (e.Cell.Row.Cells["TransactionCode"].Value.ToString() != "")
                    {
                        otherVoucher = e.Cell.Row.Cells["OtherVoucher"].Value.ToString();
                        try
                        {
                            // Both tables are emptied so the reply is not mixed with an earlier
                            // bill.
                            clientForm.OneBillTable.Clear();
                            clientForm.BillTicketsTable.Clear();
                            Client.Client c = new Client.Client();
                            windowsGenericDLL.WindowsGenericDLL wgDLL = new windowsGenericDLL.WindowsGenericDLL();
                            string strHeader = wgDLL.GenerateStandardHeader((Int32)ClientForm.OutGowingSequenceNumber, "OBR", ClientForm.serverSocket, ClientForm.AccountNumber);
                            bool status = true;
                            string message = c.BillRequest(strHeader, otherVoucher, ClientForm.AccountNumber, status);
                            clientForm.SendToServer(message, ClientForm.serverSocket);

                            windowsGenericDLL.messagesStructure MS = new windowsGenericDLL.messagesStructure();
                            MS.message = message;
                            MS.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                            ClientForm.OutGowingMessages.Add(MS);
                            ClientForm.OutGowingSequenceNumber++;
                            // PrintBill turns the wait cursor off when it ends.
                            this.UseWaitCursor = true;
                        }
                        catch
                        {
                            MessageBox.Show("Connection with MW Server Fail");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a single bill from the first row of OneBillTable plus its tickets and shows it in
        /// the "BillShamel" report. Any error, such as an unknown symbol or currency or an empty
        /// table, is swallowed.
        /// </summary>
        public void PrintBill()
        {
            try
            {

                DataTable BillDataTable = clientForm.OneBillTable.Copy();
                BillDataTable.Columns.Add("LimitText");
                BillDataTable.Columns.Add("LimitValue");
                BillDataTable.Columns.Add("DiscountText");
                string symbolName = "";
                string symbol = "";
                // Only the first matching symbol row is used. The Arabic name goes to both the
                // bill and each ticket row.
                DataRow[] dr = clientForm.SymbolInfoTable.Select("Symbol='" + BillDataTable.Rows[0]["Symbol"].ToString() + "'");
                BillDataTable.Rows[0]["SymbolName"] = symbolName = dr[0]["SymbolArabicName"].ToString();
                symbol = BillDataTable.Rows[0]["Symbol"].ToString();

                //start converting numbers to its characters in Arabic    
                GetNumber getNumber = new GetNumber();
                DataRow[] CH = clientForm.CurrenciesInfoTable.Select("CurrencySymbol='" + BillDataTable.Rows[0]["CurrencySymbol"].ToString() + "'");
                // Spells the total in Arabic words using the currency name and its subdivision
                // name.
                string TotalSpoken = getNumber.GetNumberInChar(BillDataTable.Rows[0]["Summation"].ToString(), CH[0]["ArabicName"].ToString(), CH[0]["DivisionArabicName"].ToString());
                BillDataTable.Rows[0]["TotalSpoken"] = TotalSpoken;
                BillDataTable.Rows[0]["CurrencySymbol"] = CH[0]["ArabicName"].ToString();
                //end
                bool isBuy = true;  // for buy
                // Type "Buy" (AcceptBills' name for side 1) is a buy. Any other value is treated as a sell.
                if (BillDataTable.Rows[0]["TransactionType"].ToString() == "Buy")
                {
                    BillDataTable.Rows[0]["TransactionType"] = "شراء";
                   
                    BillDataTable.Rows[0]["LimitText"] = "بحد أعلى";
                }
                else
                {
                    BillDataTable.Rows[0]["TransactionType"] = "بيع";
                    BillDataTable.Rows[0]["LimitText"] = "بحد أدنى";
                    isBuy = false;
                }
                DataTable cloneDataTable = clientForm.BillTicketsTable.Clone();
                DataRow[] dr2 = clientForm.BillTicketsTable.Select("OtherVoucher='" + otherVoucher + "'");
                double cheapestPrice = -1;
                double mostExpensivePrice = 999;
                // This groups tickets by price. The first row with each price collects the summed
                // Quantity (o[2]) and Total (o[3]) of later rows with the same price, and those
                // later rows are then skipped. Prices 10, 10, 12 with quantities 100, 50, 30 give
                // two rows: 10 with 150 and 12 with 30.
                for (int i = 0; i < dr2.Length; i++)
                {
                    // Positions 1 to 3 of the ticket row are read as Price, Quantity and Total,
                    // which depends on the BillTicketsTable column order.
                    object[] o = dr2[i].ItemArray;
                    DataRow[] x = cloneDataTable.Select("Price='" + o[1].ToString() + "'");
                    if (x.Length != 0)
                    {
                        continue;
                    }
                    else
                    {
                       
                        for (int j = i + 1; j < dr2.Length; j++)
                        {
                            if (o[1].ToString() == dr2[j]["Price"].ToString())
                            {
                                o[2] = double.Parse(o[2].ToString()) + double.Parse(dr2[j]["Quantity"].ToString());
                                o[3] = double.Parse(o[3].ToString()) + double.Parse(dr2[j]["Total"].ToString());
                            }
                        }
                        // For a buy this keeps the highest price seen, starting from -1. For a
                        // sell it keeps the lowest price below 999. Prices 10 and 12 give 12 for a
                        // buy and 10 for a sell.
                        if ((isBuy) && (double.Parse(o[1].ToString()) > cheapestPrice))
                        {
                            cheapestPrice = double.Parse(o[1].ToString());
                            
                        }
                        else
                            if ((double.Parse(o[1].ToString()) < mostExpensivePrice))
                            {                                
                                mostExpensivePrice = double.Parse(o[1].ToString());
                            }
                        cloneDataTable.Rows.Add(o);
                        // The ticket rows get the bill's symbol and name so the report can show
                        // them per line.
                        cloneDataTable.Rows[cloneDataTable.Rows.Count - 1]["Symbol"] = symbol;
                        cloneDataTable.Rows[cloneDataTable.Rows.Count - 1]["SymbolName"] = symbolName;
                    }
                }
                if (isBuy)//buy
                {
                    BillDataTable.Rows[0]["LimitValue"] = cheapestPrice;
                }
                else//sell
                {
                    BillDataTable.Rows[0]["LimitValue"] = mostExpensivePrice;
                }
                // A zero discount blanks both the label and the value so the report prints nothing
                // there. The value must parse as a number.
                if (double.Parse(BillDataTable.Rows[0]["Discount"].ToString().Trim()) == 0)
                {
                    BillDataTable.Rows[0]["DiscountText"] = "";
                    BillDataTable.Rows[0]["Discount"] = "";
                }
                else
                {
                    BillDataTable.Rows[0]["DiscountText"] = "الخصم";
                }
                ReportViewer reportViewer; 
                reportViewer = new ReportViewer("BillShamel", BillDataTable, cloneDataTable);
                    
                    reportViewer.Show();
                this.UseWaitCursor = false;
                
            }
            catch (Exception ex)
            {
                this.UseWaitCursor = false;
                clientForm.WriteToLogFile("ProfitTotal:PrintBill", ex.ToString());
            }
           
        }
        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {                
                // Releasing capture and sending a caption click lets Windows drag the borderless
                // window from this panel.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                
            }
        }

        private void radCalendarToDate_MouseLeave(object sender, EventArgs e)
        {

        }

        private void radCalendarFromDate_MouseLeave(object sender, EventArgs e)
        {

        }

        private void panelCenter_Click(object sender, EventArgs e)
        {
           
        }

        private void radCombFromYear_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        private void autoFitColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.autoFitColumnToolStripMenuItem.Checked)
            {
                // When on, each column is sized to its content, headers included, and the last
                // column takes the leftover width. When off, all columns are stretched to fill the
                // grid.
                this.ProfitTotalGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
                this.autoFitColumnToolStripMenuItem.Checked = true;
                for (int i = 0; i < ProfitTotalGrid.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    ProfitTotalGrid.DisplayLayout.Bands[0].Columns[i].Width = ProfitTotalGrid.DisplayLayout.Bands[0].Columns[i].CalculateAutoResizeWidth(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.None, true);//bol==wil consider header
                }

            }
            else
            {
                this.ProfitTotalGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                this.autoFitColumnToolStripMenuItem.Checked = false;

            }
        }

        private void columnChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clientForm.ShowColumnChooser(this.ProfitTotalGrid);
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clientForm.ExportToExcel(ProfitTotalGrid, "ProfitTotal.xls");
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string currency = ((RadComboBoxItem)this.radCombCurrency.SelectedItem).Text;
            DateTime dateTimeFromDate = DateTime.Parse(radDateTimePickerFromDate.Value.ToString());
            DateTime dateTimeToDate = DateTime.Parse(radDateTimePickerToDate.Value.ToString());
            string strFromDate = dateTimeFromDate.Day.ToString() + "/" + dateTimeFromDate.Month.ToString() + "/" + dateTimeFromDate.Year.ToString();
            string strToDate = dateTimeToDate.Day.ToString() + "/" + dateTimeToDate.Month.ToString() + "/" + dateTimeToDate.Year.ToString();
           string header = "";
           string customerInfo = "";
           string englishCustomerInfo = "";

           if (language == "Arabic")
           {
               header = "تقرير كشف الحساب\n" + strToDate + "  من تاريخ  " + strFromDate + "  إلى تاريخ   \n العملة:" + currency;
               customerInfo = " أسم الزبون:" + clientForm.ArabicCusomerName + "\n" + ClientForm.AccountNumber + ":رقم الزبون";
           }
           else
           {
               englishCustomerInfo = "Customer Name:" + clientForm.EnglishCustomerName + "\nCustomer ID:" + ClientForm.AccountNumber;
               header = "ProfitTotal Report\nFrom Date:" + strFromDate + "  ToDate:" + strToDate + "\nCurrency=" + currency;
           }

           // Only one of customerInfo and englishCustomerInfo is filled, depending on the
           // language.
           clientForm.PrintUltraGrid(this.ProfitTotalGrid, header, customerInfo, englishCustomerInfo, true);
            
           
        }

        private void AccountSheet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
           
            // Ctrl+P opens the report. F4 and F5 focus the existing buy or sell window, or create
            // it and set its flag.
            if (e.KeyCode == Keys.P && e.Control)
            {                
                PrintGrid();
            }
            else if (e.KeyCode == Keys.F4)
            {
                if (clientForm.buyFormFlag)
                    clientForm.FormActivation(clientForm.buyOrder);
                else
                {
                    clientForm.buyFormFlag = true;
                    clientForm.buyOrder = new BuyOrder(clientForm, clientForm.allowGTD);
                    clientForm.buyOrder.Show();
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (clientForm.sellFromFlag)
                    clientForm.FormActivation(clientForm.sellOrder);
                else
                {
                    clientForm.sellFromFlag = true;
                    clientForm.sellOrder = new SellOrder(clientForm, clientForm.allowGTD);
                    clientForm.sellOrder.Show();
                }
            }

        }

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

        private void largeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The font menu sizes are 12, 10 and 8 points.
            this.ProfitTotalGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 12;
        }

        private void mediumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProfitTotalGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 10;
        }

        private void smallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProfitTotalGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 8;
        }

        private void boldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (boldToolStripMenuItem.Checked)
            {
                this.ProfitTotalGrid.DisplayLayout.Appearance.FontData.Bold = DefaultableBoolean.False;
                boldToolStripMenuItem.Checked = false;
            }
            else
            {
                this.ProfitTotalGrid.DisplayLayout.Appearance.FontData.Bold = DefaultableBoolean.True;
                boldToolStripMenuItem.Checked = true;
            }
        }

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

        private void pictureBoxMaximize_MouseEnter(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.pictureBoxMaximize.Image = Resources.Restore_down;
            }
            else
            {
                this.pictureBoxMaximize.Image = Resources.Maximize_down;
            }
        }

        private void pictureBoxMaximize_MouseLeave(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.pictureBoxMaximize.Image = Resources.Restore_Normal;
            }
            else
            {
                this.pictureBoxMaximize.Image = Resources.Maximize_Normal;
            }
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The style dialog works on the same layout file name that is loaded and saved here.
            GridStyle f = new GridStyle(clientForm, this.ProfitTotalGrid, "ProfitTotal.xml");
            f.ShowDialog();
        }

        private void panelCenter_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
