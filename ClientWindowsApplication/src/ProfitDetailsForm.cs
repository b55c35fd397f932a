/*
 * Shows one customer's profit detail rows in a grid, sends the server a request for a symbol and
 * date range, and opens an Arabic bill report for a voucher row the user clicks. The grid is bound
 * to a DataTable handed in by the owning ClientForm, and that form fills it. Every row change
 * passes through AccountSheetTable_RowChanged, which adjusts the balance sign and marks rows that
 * link to a bill. Each outgoing request takes ClientForm's shared static sequence number, is sent,
 * is recorded in OutGowingMessages and then bumps the number. The grid layout is read from a
 * per-language XML file on load and written back on close, and profitDetailsFormFlag stays true on
 * ClientForm while the form is open.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Client;
using windowsGenericDLL;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    public partial class ProfitDetails : System.Windows.Forms.Form
    {
        /// <summary>
        /// The same DataTable the grid is bound to. Calculate clears it, PrintGrid copies it, and
        /// RowChanged reads its row order.
        /// </summary>
        DataTable ACCTable;
        private ClientForm clientForm;
        /// <summary>
        /// Copied from ClientForm at construction. SwichView and PrintGrid compare it without
        /// regard to case, but Load, FormClosed and the print menu item need the exact text
        /// "Arabic" or "English".
        /// </summary>
        string language = "";
        #region Border
        /// <summary>
        /// Builds an elliptic-corner region. With 20 and 20 as the ellipse size the borderless
        /// window gets rounded corners that match its current Width and Height.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,
            int nTopRect,
            int nRightRect,
            int nBottomRect,
            int nWidthEllipse,
            int nHeightEllipse
        );
        /// <summary>
        /// Releases the GDI region handle that Resize creates, once a Region has been built from
        /// it.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        #endregion
        #region Mouse Down in the form
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION tells Windows the caption was pressed, so
        /// dragging panelUp moves the borderless form.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1; 
        public const int HT_CAPTION = 0x2; 

        [DllImport("user32.dll")] 
        public static extern int SendMessage( 
        IntPtr hWnd, 
        int Msg, 
        int wParam, 
        int lParam); 

        [DllImport("user32.dll")] 
        public static extern bool ReleaseCapture(); 
        #endregion
        #region Fileds
        /// <summary>
        /// Records which set of window chrome is showing, so Resize swaps the chrome only once for
        /// each change between maximized and not maximized.
        /// </summary>
        bool isMaximized = false;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelFromDate;
        private System.Windows.Forms.Label labelToDate;
        private System.Windows.Forms.Label labelCurrency;
        private Telerik.WinControls.UI.RadComboBox radCombSymbol;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelDown;
        private System.Windows.Forms.Panel panelUp;
        private Telerik.WinControls.UI.RadButton radButtonPrint;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        public Telerik.WinControls.UI.RadButton radButtonCalculate;
        public ContextMenuStrip gridsContextMenuStrip;
        private ToolStripMenuItem autoFitColumnToolStripMenuItem;
        private ToolStripMenuItem columnChooserToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exportToExceltoolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        public Telerik.WinControls.UI.RadWaitingBar gridWaitingBar;
      
        private PictureBox pictureBoxMinimize;
        private ToolStripMenuItem fontToolStripMenuItem;
        private ToolStripMenuItem largeToolStripMenuItem;
        private ToolStripMenuItem mediumToolStripMenuItem;
        private ToolStripMenuItem smallToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem boldToolStripMenuItem;
        private Infragistics.Win.UltraWinGrid.UltraGrid ProfitDetailsGrid;
        private System.Windows.Forms.Panel panelCorner;
        private System.Windows.Forms.Panel panelRUp;
        private PictureBox pictureBoxMaximize;
        private ToolStripMenuItem propertiesToolStripMenuItem;
		System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor radDateTimePickerToDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor radDateTimePickerFromDate;
        /// <summary>
        /// Voucher of the row whose bill was last requested. PrintBill uses it to pick that bill's
        /// ticket rows.
        /// </summary>
        string otherVoucher = "";
        #endregion

      

        /// <summary>
        /// InitializeComponent has to run before the grid binding and SwichView, because both use
        /// the designer controls. The form is owned by clientForm, so it minimizes and closes along
        /// with it. Binding the grid to the passed table lets rows that ClientForm adds later
        /// appear without any code here.
        /// </summary>
        public ProfitDetails(ClientForm clientForm, DataTable ProfitDetailsTable)
        {
            this.language = clientForm.language;
            TopMost = false;
            clientForm.AddOwnedForm(this);
            InitializeComponent();
            this.ACCTable = ProfitDetailsTable;

            this.ProfitDetailsGrid.DataSource = ProfitDetailsTable;
            // Subscribed for the life of the table. Each added or changed row then gets the sign
            // and link marking done in AccountSheetTable_RowChanged.
            ProfitDetailsTable.RowChanged += new DataRowChangeEventHandler(AccountSheetTable_RowChanged);
            this.clientForm = clientForm;
            // ClientForm reads this flag to know the form exists. FormClosed sets it back to
            // false.
            clientForm.profitDetailsFormFlag = true;
            SwichView(language);            
            if (clientForm.ApplyTheme)
            {
                clientForm.SetFormTheme(this);
            }
        }

        /// <summary>
        /// Changes the layout only when the language is "arabic" in any case. Any other value keeps
        /// the designer's English texts and positions. The three labels move to X 864, and each
        /// picker and the symbol combo are placed so their right edge sits 30 px left of that X.
        /// For example, a 150 px wide picker lands at 864 - 30 - 150 = 684.
        /// </summary>
        private void SwichView(string language)
        {

            if (language.ToLower() == "arabic")
            {
                label4.Text = "من تاريخ";
                label4.Location = new System.Drawing.Point(864, label4.Location.Y);
                label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                label3.Text = "إلى تاريخ";
                label3.Location = new System.Drawing.Point(864, label3.Location.Y);
                label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                label2.Text = "السهم";
                label2.Location = new System.Drawing.Point(864, label2.Location.Y);
                label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                radButtonCalculate.Text = "إحتساب";
                radButtonCalculate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                // Moves the buttons to the left side to suit the mirrored layout. A 100 px wide
                // Calculate button goes to X 129, just right of the Print button at X 19.
                radButtonCalculate.Location = new System.Drawing.Point(radButtonCalculate.Width + 29, this.radButtonCalculate.Location.Y);
                radButtonPrint.Text = "طباعة";
                radButtonPrint.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                radButtonPrint.Location = new System.Drawing.Point(19, this.radButtonPrint.Location.Y);
                labelTitle.Text = "كشف الحساب";
                labelTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
                // Resizes the label to fit the new bold 12 pt Arabic title so the title is not
                // clipped.
                labelTitle.Size = labelTitle.PreferredSize;
                int labelFromRightSide = label4.Location.X;
                radDateTimePickerFromDate.Location = new System.Drawing.Point(labelFromRightSide - 30 - radDateTimePickerFromDate.Width, this.radDateTimePickerFromDate.Location.Y);
                radDateTimePickerToDate.Location = new System.Drawing.Point(labelFromRightSide - 30 - radDateTimePickerToDate.Width, this.radDateTimePickerToDate.Location.Y);
                radDateTimePickerFromDate.RightToLeft = RightToLeft.Yes;
                radDateTimePickerToDate.RightToLeft = RightToLeft.Yes;
                radCombSymbol.Location = new System.Drawing.Point(labelFromRightSide - 30 - radCombSymbol.Width, this.radCombSymbol.Location.Y);
                // Mirrors the whole form. The context menu is set separately because it is not a
                // child control of the form.
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;            
                gridsContextMenuStrip.RightToLeft = RightToLeft.Yes;
                autoFitColumnToolStripMenuItem.Text = "ملائمة تلقائية";
                columnChooserToolStripMenuItem.Text = "إختيار أعمدة";
                printToolStripMenuItem.Text = "طباعة";
                exportToExceltoolStripMenuItem.Text = "تصدير إلى إكسل";
                propertiesToolStripMenuItem.Text = "خصائص";
                fontToolStripMenuItem.Text = "الخط";
                largeToolStripMenuItem.Text = "كبير";
                mediumToolStripMenuItem.Text = "وسط";
                smallToolStripMenuItem.Text = "صغير";
                boldToolStripMenuItem.Text = "عريض";
            }

        }    

        #region PropertyChange
        /// <summary>
        /// Takes the row's position in ACCTable and uses it as the grid row index. This holds only
        /// while the grid shows rows in table order. Any error, such as a row not found (index -1),
        /// a missing column or a null cell, is swallowed, and the row stays as received.
        /// </summary>
        private void AccountSheetTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            int rowIndex = ACCTable.Rows.IndexOf(e.Row);
            try
            {
                // Negates the balance only when a row is added, so a later edit does not flip the
                // sign back. For example, 250 becomes -250 when ClientForm.MinusNotation is set.
                if (clientForm.MinusNotation == true && e.Action == DataRowAction.Add)
                {
                    ProfitDetailsGrid.Rows[rowIndex].Cells["Balance"].Value = (double.Parse(ProfitDetailsGrid.Rows[rowIndex].Cells["Balance"].Value.ToString()) * (-1));
                }

                // Marks rows that have a voucher and are not total rows, that is rows whose
                // OtherVoucher holds neither "Total" nor the Arabic total word. Their CustName
                // text is blanked and an arrow image is shown instead.
                // AccountSheetGrid_BeforeCellActivate reacts to clicks in the blank-caption column
                // to request that voucher's bill.
                if (ProfitDetailsGrid.Rows[rowIndex].Cells["OtherVoucher"].Value.ToString() != "" &&
                    !ProfitDetailsGrid.Rows[rowIndex].Cells["OtherVoucher"].Value.ToString().Contains("Total") &
                     !ProfitDetailsGrid.Rows[rowIndex].Cells["OtherVoucher"].Value.ToString().Contains("مجموع"))
                {
                    ProfitDetailsGrid.Rows[rowIndex].Cells["CustName"].Value = "";
                    ProfitDetailsGrid.Rows[rowIndex].Cells["CustName"].Appearance.Image = Properties.Resources.arrow;
                }
            }
            catch (Exception)
            {

            }

        }

        #endregion

        /// <summary>
        /// Restores the saved form style, cuts the rounded region and then sets up the grid layout.
        /// The date pickers and the symbol list are filled after that.
        /// </summary>
        private void AccountSheet_Load(object sender, EventArgs e)
        {
            ClientForm.style.DeSerialisation(this);

            ResizeClass resize = new ResizeClass(this, panelRight, panelDown, panelLeft, panelRUp, panelCorner);
            Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 20, 20));
            // Two header lines let the English fallback captions that contain "\n" show on two
            // rows.
            ProfitDetailsGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            string langPath="";
            try
            {
                if (language == "Arabic")
                {
                    langPath = clientForm.FolderPath + "\\Arabic";
                }
                else
                {
                    langPath = clientForm.FolderPath + "\\English";
                }
                // Uses the layout saved by FormClosed. Any failure here, such as no saved file
                // yet, falls through to the built-in layout in the catch block.
                this.ProfitDetailsGrid.DisplayLayout.LoadFromXml(langPath + "\\ProfitDetails.xml");

            }
            catch
            {
                if (language == "Arabic")
                {
                    // Reverses the column order for right-to-left reading by swapping column i
                    // with column count-1-i over the first half. With 13 columns it swaps 0↔12
                    // through 5↔7 and leaves column 6 in place.
                    int columnsCount = this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns.Count;
                    int CountingColumnIndex = columnsCount - 1;
                    for (int i = 0; i < columnsCount / 2; i++)
                    {

                        this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns[i].Swap(this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns[CountingColumnIndex--]);
                    }
                    // An empty caption makes CustName the column that
                    // AccountSheetGrid_BeforeCellActivate treats as the bill link.
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["CustName"].Header.Caption = "";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["Currency"].Hidden = true;
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["FromDate"].Hidden = true;
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["ToDate"].Hidden = true;

                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Header.Caption = "الرقم";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["TransactionCode"].Header.Caption = "رقم الحركة";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["TransactionType"].Header.Caption = "نوع الحركة";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["OtherVoucher"].Header.Caption = "سند مرافق";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["Notes"].Header.Caption = "ملاحظات";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = "التاريخ";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["Balance"].Header.Caption = "الرصيد";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["Debit"].Header.Caption = "مدين";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["Credit"].Header.Caption = "دائن";
                    this.ProfitDetailsGrid.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                }
                else if (language == "English")
                {
                    // The English fallback keeps the column order and hides the same three
                    // columns. If the language is neither exact value, no fallback layout is
                    // applied at all.
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["CustName"].Header.Caption = "";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["Currency"].Hidden = true;
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["FromDate"].Hidden = true;
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["ToDate"].Hidden = true;

                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Header.Caption = " #";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["TransactionCode"].Header.Caption = "Transaction\n   Code";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["TransactionType"].Header.Caption = "Trans\n Type";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["OtherVoucher"].Header.Caption = "Other\nVoucher";
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["Notes"].Width = 220;
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Width = 30;
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["TransactionType"].Width = 70;
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["Debit"].Width = 80;
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["Credit"].Width = 80;
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns["CustName"].Width = 30;                    
                }
            }
            try
            {
                Client.Client client = new Client.Client();

                // Builds day 1 of the current month as "1/M/YYYY", then has Client convert it to
                // the user's dateTimeFormat before parsing. If anything fails, both pickers keep
                // their designer values.
                radDateTimePickerFromDate.Value = DateTime.Parse(client.ConvertToDateTimeFormat("1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString(), clientForm.dateTimeFormat));
                radDateTimePickerToDate.Value = DateTime.Today;
            }
            catch
            {
            }
            FillSymbolsCombos();

            // Shows the form in a normal window if it was created minimized.
            if (this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Lists the Symbol field of every row in ClientForm.readySymbolRows, in order.
        /// SelectedIndex 0 makes the first symbol the starting choice.
        /// </summary>
        private void FillSymbolsCombos()
        {
            ArrayList symbols = new ArrayList();
            for (int i = 0; i < clientForm.readySymbolRows.Length; i++)
            {
                symbols.Add(clientForm.readySymbolRows[i]["Symbol"].ToString());
            }
            radCombSymbol.DataSource = symbols;
            radCombSymbol.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears the old rows first so the server's reply replaces them instead of being appended.
        /// Dates are sent as unpadded day/month/year, for example day 5 of month 3 becomes "5/3/"
        /// followed by the year.
        /// </summary>
        private void radButtonCalculate_Click(object sender, EventArgs e)
        {
            ACCTable.Clear();
            gridWaitingBar.Show();
            gridWaitingBar.StartWaiting();
            DateTime FDate = DateTime.Parse(radDateTimePickerFromDate.Value.ToString());
            DateTime TDate = DateTime.Parse(radDateTimePickerToDate.Value.ToString());
            string fromDate = FDate.Day.ToString() + "/" + FDate.Month.ToString() + "/" + FDate.Year.ToString();
            string toDate = TDate.Day.ToString() + "/" + TDate.Month.ToString() + "/" + TDate.Year.ToString();
            string symbol = (radCombSymbol.SelectedValue).ToString();

            try
            {
                Client.Client client = new Client.Client();
                WindowsGenericDLL winGener = new WindowsGenericDLL();
                // The header carries the current sequence number and the "PDR" message code. The
                // same number is stored with the message below, before it is increased.
                string guid = winGener.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "PDR", ClientForm.serverSocket, ClientForm.AccountNumber);
                string str = client.ProfitDetailsRequest(guid, fromDate, toDate, symbol);
                // If building or sending the message throws, the catch logs the error and shows a
                // connection failure message. The waiting bar started above keeps running in that
                // case.
                clientForm.SendToServer(str, ClientForm.serverSocket);
                messagesStructure parsedMsg = new messagesStructure();


                parsedMsg.message = str;
                parsedMsg.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                ClientForm.OutGowingMessages.Add(parsedMsg);
                // Increasing the number only after recording it keeps each stored message paired
                // with the number in its header.
                ClientForm.OutGowingSequenceNumber++;
                // Disabled after a successful send. Nothing in this form turns it back on.
                radButtonCalculate.Enabled = false;
            }
            catch (Exception error)
            {
                clientForm.WriteToLogFile("AccountSheet:radButtonCalculate_Click",error.ToString());
                Message message = new Message(clientForm, "", "Connection with MW Server Fail",false,this.language);
                message.ShowDialog();
            }
        }

        private void radButtonPrint_Click(object sender, EventArgs e)
        {
            PrintGrid();            
        }
        /// <summary>
        /// Works on a copy so that writing columns 9 to 12 does not change the bound table or the
        /// grid. Every row gets the customer name in the form's language, the selected symbol text
        /// and the two dates as unpadded day/month/year. Arabic uses the ProfitDetailsArb report
        /// and every other language uses ProfitDetails. Errors are only logged.
        /// </summary>
        private void PrintGrid()
        {
            try
            {
                DataTable dataTable1 = ACCTable.Copy();
                // Reads the symbol from the selected item's text, while Calculate uses
                // SelectedValue.
                string symbol = ((RadComboBoxItem)radCombSymbol.SelectedItem).Text;
                DateTime FDate = DateTime.Parse(radDateTimePickerFromDate.Value.ToString());
                DateTime TDate = DateTime.Parse(radDateTimePickerToDate.Value.ToString());
                string fromDate = FDate.Day.ToString() + "/" + FDate.Month.ToString() + "/" + FDate.Year.ToString();
                string toDate = TDate.Day.ToString() + "/" + TDate.Month.ToString() + "/" + TDate.Year.ToString();
                if (language.ToLower() == "arabic")
                {
                    for (int i = 0; i < ACCTable.Rows.Count; i++)
                    {
                    dataTable1.Rows[i][9] = clientForm.ArabicCusomerName;
                    dataTable1.Rows[i][10] = symbol;
                    dataTable1.Rows[i][11] = fromDate;
                    dataTable1.Rows[i][12] = toDate;
                    }
                    ReportViewer rv = new ReportViewer("ProfitDetailsArb", dataTable1);
                    rv.Show();
                }
                else
                {
                    for (int i = 0; i < ACCTable.Rows.Count; i++)
                    {
                        dataTable1.Rows[i][9] = clientForm.EnglishCustomerName;
                        dataTable1.Rows[i][10] = symbol;
                        dataTable1.Rows[i][11] = fromDate;
                        dataTable1.Rows[i][12] = toDate;
                    }                
                    ReportViewer rv = new ReportViewer("ProfitDetails", dataTable1);
                    rv.Show();
                }
            }
            catch (Exception ex)
            {
                clientForm.WriteToLogFile("ProfitDetails:PrintGrid", ex.ToString());
            }
        }

        /// <summary>
        /// Saves the form style and the grid layout to the same per-language path that Load reads.
        /// A failed save is ignored. Unbinding the grid and clearing the flag come after the save
        /// so they still happen when saving fails.
        /// </summary>
        private void AccountSheet_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClientForm.style.Serialisation(this);
            string langPath = "";
            try
            {
                if (language == "Arabic")
                {
                    langPath = clientForm.FolderPath + "\\Arabic";
                }
                else
                {
                    langPath = clientForm.FolderPath + "\\English";
                }
                this.ProfitDetailsGrid.DisplayLayout.SaveAsXml(langPath + "\\ProfitDetails.xml");
            }
            catch 
            {
            }              
            ProfitDetailsGrid.DataSource = null;
            clientForm.profitDetailsFormFlag = false;
        }
        /// <summary>
        /// Any mouse movement over the grid counts as activity and resets ClientForm's session
        /// expiry counter to zero.
        /// </summary>
        private void radGridViewAccountSheet_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }

        /// <summary>
        /// Same as the grid handler, for mouse movement over the form itself.
        /// </summary>
        private void AccountSheet_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }

        /// <summary>
        /// When maximized, the form hides its custom caption buttons and title label, puts the
        /// title in Text and uses a Fixed3D border so Windows draws the caption. Minimizing or
        /// restoring brings back the borderless look and the custom buttons. The region is rebuilt
        /// after every resize so the rounded corners follow the new size.
        /// </summary>
        private void AccountSheet_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized && isMaximized == false)
            {
                isMaximized = true;
                pictureBoxMaximize.Image = Properties.Resources.Restore_Normal;
                pictureBoxMaximize.Visible = false;
                pictureBoxClose.Visible = false;
                pictureBoxMinimize.Visible = false;
                this.Text = this.labelTitle.Text;
                this.labelTitle.Visible = false;
                this.FormBorderStyle = FormBorderStyle.Fixed3D;
            }
            else if ((this.WindowState == FormWindowState.Minimized || this.WindowState == FormWindowState.Normal) && isMaximized == true)
            {
                isMaximized = false;
                this.pictureBoxMaximize.Image = Properties.Resources.Maximize_Normal;
                this.FormBorderStyle = FormBorderStyle.None;
                this.labelTitle.Visible = true;
                this.pictureBoxMaximize.Visible = true;
                this.pictureBoxClose.Visible = true;
                this.pictureBoxMinimize.Visible = true;
            }
            IntPtr hRgn = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
            Region = System.Drawing.Region.FromHrgn(hRgn);
            // The handle is freed here after Region.FromHrgn has built the Region from it.
            DeleteObject(hRgn);
        }

        /// <summary>
        /// Shows the pressed image and then closes, which runs AccountSheet_FormClosed.
        /// </summary>
        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = Properties.Resources.Close_dowm;
            this.Close();
        }

        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = Properties.Resources.Close_dowm;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = Properties.Resources.Close_Normal;
        }        

        /// <summary>
        /// Acts only on the blank-caption column, and only for rows that have both a voucher and a
        /// transaction code. Total rows and plain rows therefore send nothing.
        /// </summary>
        private void AccountSheetGrid_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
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
                            // Both bill tables are emptied before the request, so PrintBill reads
                            // only the reply to this voucher.
                            clientForm.OneBillTable.Clear();
                            clientForm.BillTicketsTable.Clear();
                            Client.Client client = new Client.Client();
                            WindowsGenericDLL winGener = new WindowsGenericDLL();
                            // Uses the "OBR" code and the same sequence steps as Calculate:
                            // header, send, record, then increment.
                            string guid = winGener.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "OBR", ClientForm.serverSocket, ClientForm.AccountNumber);
                            bool showTickets = true;
                            // Passing true asks for the bill's ticket rows, which PrintBill merges
                            // into the tickets table.
                            string str = client.BillRequest(guid, otherVoucher, ClientForm.AccountNumber,showTickets);
                            clientForm.SendToServer(str, ClientForm.serverSocket);
                            messagesStructure parsedMsg = new messagesStructure();


                            parsedMsg.message = str;
                            parsedMsg.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                            ClientForm.OutGowingMessages.Add(parsedMsg);
                            ClientForm.OutGowingSequenceNumber++;
                            // PrintBill turns the wait cursor off when it ends, whether or not
                            // it shows the report.
                            this.UseWaitCursor = true;
                        }
                        catch
                        {
                            // Any exception, including one from clearing the tables, shows this
                            // text and leaves the wait cursor as it was.
                            MessageBox.Show("Connection with MW Server Fail");
                        }
                    }
                }

            }
        }
        public void PrintBill()
        {
            try
            {
                // Uses only the first bill row and expects matching rows in SymbolInfoTable and
                // CurrenciesInfoTable. Any exception skips the report and is logged.
                DataTable dtBill = clientForm.OneBillTable.Copy();
                // Extra columns the BillShamel report reads. They are filled below from the bill
                // type, the ticket prices and the discount.
                dtBill.Columns.Add("LimitText");
                dtBill.Columns.Add("LimitValue");
                dtBill.Columns.Add("DiscountText");
                string SymArbName = "";
                string symbol = "";
                DataRow[] symbolRows = clientForm.SymbolInfoTable.Select("Symbol='" + dtBill.Rows[0]["Symbol"].ToString() + "'");
                dtBill.Rows[0]["SymbolName"] = SymArbName = symbolRows[0]["SymbolArabicName"].ToString();
                symbol = dtBill.Rows[0]["Symbol"].ToString();

                GetNumberInChar.GetNumber getNumber = new GetNumberInChar.GetNumber();
                DataRow[] currencyRows = clientForm.CurrenciesInfoTable.Select("CurrencySymbol='" + dtBill.Rows[0]["CurrencySymbol"].ToString() + "'");
                // Spells out the Summation amount in words, using the currency's Arabic name and
                // the Arabic name of its division.
                dtBill.Rows[0]["TotalSpoken"] = getNumber.GetNumberInChar(dtBill.Rows[0]["Summation"].ToString(), currencyRows[0]["ArabicName"].ToString(), currencyRows[0]["DivisionArabicName"].ToString());
                dtBill.Rows[0]["CurrencySymbol"] = currencyRows[0]["ArabicName"].ToString();

                // True for a buy, where the limit shown is the highest ticket price. False for a
                // sell, where it is the lowest ticket price.
                bool Limitvalue = true;
                // AcceptBills turned side 1 into "Buy". Every other value is printed as a sell.
                if (dtBill.Rows[0]["TransactionType"].ToString() == "Buy")
                {
                    dtBill.Rows[0]["TransactionType"] = "شراء";

                    dtBill.Rows[0]["LimitText"] = "بحد أعلى";

                }
                else
                {
                    dtBill.Rows[0]["TransactionType"] = "بيع";
                    dtBill.Rows[0]["LimitText"] = "بحد أدنى";
                    Limitvalue = false;
                }
                // Clone copies only the schema. The rows added below are the merged tickets of
                // this voucher.
                DataTable dtTickets = clientForm.BillTicketsTable.Clone();
                DataRow[] ticketsRows = clientForm.BillTicketsTable.Select("OtherVoucher='" + otherVoucher + "'");
                Double maxPrice = -1;
                Double minPrice = 999;
                int j = 0, z = 0;
                // Merges tickets that share a price, so each price appears once, with item 1 as
                // price, item 2 as quantity and item 3 as total. For example, prices 10, 10 and 12
                // with quantities 100, 50 and 30 give two rows: 10 with 150 and 12 with 30. A
                // price already in dtTickets is skipped because its later duplicates were summed
                // when it was first seen.
                while (j < ticketsRows.Length)
                {
                    object[] obj = ticketsRows[j].ItemArray;
                    DataRow[] oBjRows = dtTickets.Select("Price='" + obj[1].ToString() + "'");
                    if (oBjRows.Length == 0)
                    {
                        for (int k = j + 1; k < ticketsRows.Length; k++)
                        {
                            if (obj[1].ToString() == ticketsRows[k]["Price"].ToString())
                            {
                                obj[2] = Double.Parse(obj[2].ToString()) + Double.Parse(ticketsRows[k]["Quantity"].ToString());
                                obj[3] = Double.Parse(obj[3].ToString()) + Double.Parse(ticketsRows[k]["Total"].ToString());
                                }
                        }
                        // For a buy, a higher price raises maxPrice and a lower one can still
                        // lower minPrice. For a sell only minPrice changes, so sell prices 12 and
                        // 10 give 10. With no ticket rows, LimitValue keeps the starting value, -1
                        // for a buy or 999 for a sell.
                        if (Limitvalue && Double.Parse(obj[1].ToString()) > maxPrice)
                            maxPrice = Double.Parse(obj[1].ToString());
                        else if (Double.Parse(obj[1].ToString()) < minPrice)
                            minPrice = Double.Parse(obj[1].ToString());
                        dtTickets.Rows.Add(obj);
                        // z is the index of the row just added, so the symbol and its Arabic name
                        // are written onto that merged row.
                        dtTickets.Rows[z]["Symbol"] = symbol;
                        dtTickets.Rows[z++]["SymbolName"] = SymArbName;
                        }
                    j++;
                    }
                    if (Limitvalue)
                    dtBill.Rows[0]["LimitValue"] = maxPrice;
                else
                    dtBill.Rows[0]["LimitValue"] = minPrice;

                // A zero discount blanks both the caption and the value so the report prints
                // nothing for it. An empty or non-numeric Discount makes Parse throw, and the
                // report is then skipped by the catch.
                if (Double.Parse((dtBill.Rows[0]["Discount"].ToString()).Trim()) == 0.00)
                {
                    dtBill.Rows[0]["DiscountText"] = "";
                    dtBill.Rows[0]["Discount"] = "";
                }
                else
                    dtBill.Rows[0]["DiscountText"] = "الخصم";

                ReportViewer rv = new ReportViewer("BillShamel", dtBill, dtTickets);
                rv.Show();
                this.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                this.UseWaitCursor = false;
                clientForm.WriteToLogFile("ProfitDetails:PrintBill", ex.ToString());
            }
        }
        

        /// <summary>
        /// Only the left button starts a drag. Releasing the mouse capture first lets the faked
        /// caption press take over the drag.
        /// </summary>
        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {                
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
        #region GridContextMenuStrip
        /// <summary>
        /// Switching on fits all columns to the grid width and sizes each column from its content
        /// over all rows. Switching off stops the fitting but keeps the current widths.
        /// </summary>
        private void autoFitColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (autoFitColumnToolStripMenuItem.Checked == false)
            {
                this.ProfitDetailsGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                autoFitColumnToolStripMenuItem.Checked = true;
                for (int i = 0; i < this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns[i].Width
    = this.ProfitDetailsGrid.DisplayLayout.Bands[0].Columns[i].CalculateAutoResizeWidth(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.None, true);
                }
            }
            else
            {
                this.ProfitDetailsGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
                autoFitColumnToolStripMenuItem.Checked = false;
            }
        }

        private void columnChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ClientForm shows the chooser for this grid.
            clientForm.ShowColumnChooser(ProfitDetailsGrid);
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ClientForm exports this grid to a file named ProfitDetails.xls.
            clientForm.ExportToExcel(ProfitDetailsGrid, "ProfitDetails.xls");
        }

        /// <summary>
        /// Builds the report header from the selected symbol, the unpadded dates and the customer
        /// details. Only one of companyTitle and companyTitle2 is filled, depending on whether
        /// language is exactly "Arabic". The other is passed empty to ClientForm.PrintUltraGrid.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string symbol = ((RadComboBoxItem)radCombSymbol.SelectedItem).Text;
            DateTime FDate = DateTime.Parse(radDateTimePickerFromDate.Value.ToString());
            DateTime TDate = DateTime.Parse(radDateTimePickerToDate.Value.ToString());
            string fromDate = FDate.Day.ToString() + "/" + FDate.Month.ToString() + "/" + FDate.Year.ToString();
            string toDate = TDate.Day.ToString() + "/" + TDate.Month.ToString() + "/" + TDate.Year.ToString();
            string reportTitle = "", companyTitle = "", companyTitle2 = "";
            if (language == "Arabic")
            {
                reportTitle = "تقرير كشف الحساب\n" + toDate + "  من تاريخ  " + fromDate + "  إلى تاريخ   \n العملة:" + symbol;
                companyTitle = " أسم الزبون:" + clientForm.ArabicCusomerName + "\n" + ClientForm.AccountNumber + ":رقم الزبون";
            }
            else
            {
                companyTitle2 = "Customer Name:" + clientForm.EnglishCustomerName + "\nCustomer ID:" + ClientForm.AccountNumber;
                reportTitle = "ProfitDetails Report\nFrom Date:" + fromDate + "  ToDate:" + toDate + "\nCurrency=" + symbol;               
            }
            clientForm.PrintUltraGrid(ProfitDetailsGrid, reportTitle, companyTitle,companyTitle2,true);
        }

        #endregion
        /// <summary>
        /// Escape closes the form and Ctrl+P opens the report view through PrintGrid. F4 and F5
        /// bring forward an existing buy or sell order form when ClientForm's flag says one is
        /// open. Otherwise they set the flag and create a new one.
        /// </summary>
        private void AccountSheet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.P && e.Control == true)
            {
                PrintGrid();
            }
            else if (e.KeyCode == Keys.F4)
            {
                if (clientForm.buyFormFlag == true)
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
                if (clientForm.sellFromFlag == true)
                    clientForm.FormActivation(clientForm.sellOrder);
                else
                {
                    clientForm.sellFromFlag = true;
                    clientForm.sellOrder = new SellOrder(clientForm, clientForm.allowGTD);
                    clientForm.sellOrder.Show();
                }
            }
        }

        /// <summary>
        /// Shows the pressed image and minimizes. Resize then restores the normal chrome if the
        /// form was maximized.
        /// </summary>
        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
            this.pictureBoxMinimize.Image = Properties.Resources.Minimize_down;
            this.WindowState = FormWindowState.Minimized;
        }

        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxMinimize.Image = Properties.Resources.Minimize_Normal;

        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBoxMinimize.Image = Properties.Resources.Minimize_down;

        }

        private void largeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The font menu sets the grid font to 12, 10 or 8 points for large, medium and small.
            ProfitDetailsGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 12;
        }

        private void mediumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProfitDetailsGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 10;
        }

        private void smallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProfitDetailsGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 8;
        }

        /// <summary>
        /// Toggles bold on the grid font and keeps the menu check mark in step with it.
        /// </summary>
        private void boldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (boldToolStripMenuItem.Checked == true)
            {
                ProfitDetailsGrid.DisplayLayout.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                boldToolStripMenuItem.Checked = false;
            }
            else
            {
                ProfitDetailsGrid.DisplayLayout.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                boldToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Only switches the window state. AccountSheet_Resize swaps the images and the chrome.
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

        private void pictureBoxMaximize_MouseEnter(object sender, EventArgs e)
        {
            // The hover image shows restore while maximized and maximize otherwise.
            if (this.WindowState == FormWindowState.Maximized) this.pictureBoxMaximize.Image = Properties.Resources.Restore_down; else this.pictureBoxMaximize.Image = Properties.Resources.Maximize_down;

        }

        private void pictureBoxMaximize_MouseLeave(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized) this.pictureBoxMaximize.Image = Properties.Resources.Restore_Normal; else this.pictureBoxMaximize.Image = Properties.Resources.Maximize_Normal;

        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the grid style dialog for the same ProfitDetails.xml name that Load and
            // FormClosed use.
            GridStyle gridStyle = new GridStyle(clientForm,ProfitDetailsGrid,"ProfitDetails.xml");
            gridStyle.ShowDialog();
        }

        private void panelCenter_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer components container when one exists, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
