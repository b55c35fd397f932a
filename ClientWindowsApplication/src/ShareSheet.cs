/*
 * Shows a statement grid for one share symbol over a chosen date range, bound to a DataTable that
 * the owning ClientForm passes in and keeps filling. The constructor binds the table, hooks its
 * RowChanged event and translates the window for Arabic. Load restores the saved grid layout or
 * builds a default one, presets the dates and fills the symbol list. Calculate clears the table
 * and sends an "SSR" request through ClientForm's socket, while RowChanged restyles rows as they
 * arrive. Clicking the blank-caption cell of a voucher row sends an "OBR" bill request, whose
 * reply is turned into a report by the public PrintBill, and closing saves the layout and clears
 * ClientForm's open flag.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Telerik.WinControls.UI;
using Control = System.Windows.Forms.Control;
using ReportViewer = ClientWindowsApplication.ReportViewer;

namespace ClientWindowsApplication
{
    public partial class ShareSheet : Form
    {
        #region Best Rectangle

        /// <summary>
        /// GDI call that builds a rounded-rectangle region; Load and Resize pass the form's full
        /// size and a 20 by 20 corner ellipse so the borderless window gets rounded corners.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect, // x-coordinate of upper-left corner
            int nTopRect, // y-coordinate of upper-left corner
            int nRightRect, // x-coordinate of lower-right corner
            int nBottomRect, // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
            );

        /// <summary>
        /// Frees a GDI object handle; Resize calls it on the region handle once Region.FromHrgn has
        /// built the form's Region from it.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Sent together with HT_CAPTION in panelUp_MouseDown, this makes Windows treat a press on
        /// the top panel as a press on the title bar, so the borderless form can be dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Used only to send the WM_NCLBUTTONDOWN message to this form's own handle.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd,
            int Msg, int wParam, int lParam);

        /// <summary>
        /// Called just before SendMessage so the mouse capture the panel took on the press is
        /// released and Windows can run its own window-drag loop.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        #endregion

        private Label labelTitle;
        private Label labelFromDate;
        private Label labelToDate;
        private Label labelCurrency;
        /// <summary>
        /// The same DataTable instance the caller passed in and the grid is bound to; Calculate
        /// clears it, PrintGrid copies it, and RowChanged maps its row positions to grid row
        /// positions.
        /// </summary>
        private DataTable ACCTable;
        private RadComboBox radCombSymbol;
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
        private UltraGrid ShareSheetGrid;
        private UltraDateTimeEditor radDateTimePickerToDate;
        private UltraDateTimeEditor radDateTimePickerFromDate;
        private Panel panelCorner;
        private Panel panelRUp;
        private PictureBox pictureBoxMaximize;
        private ToolStripMenuItem propertiesToolStripMenuItem;
        /// <summary>
        /// Copied from the owner; SwichView and PrintGrid compare it without regard to case, while
        /// Load, FormClosed and the print menu compare it exactly with "Arabic" or "English".
        /// </summary>
        private string language = "";
        /// <summary>
        /// Records whether Resize has already switched to the maximized chrome, so each branch in
        /// Resize runs once per change of window state rather than on every resize.
        /// </summary>
        private bool isMaximized = false;
        /// <summary>
        /// Voucher number of the row last clicked in BeforeCellActivate; PrintBill filters the
        /// ticket table by it, so it must not change between the request and PrintBill.
        /// </summary>
        private string otherVoucher = "";
        private ClientForm clientForm;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="clientForm"></param>
        public ShareSheet(ClientForm clientForm, DataTable AccountSheetTable)
        {
            // Read first because SwichView, called below, depends on it.
            language = clientForm.language;
            TopMost = false;

            // Makes this form an owned window of the main form, so Windows keeps it above its
            // owner and minimizes it along with the owner.
            clientForm.AddOwnedForm(this);
            InitializeComponent();
            ACCTable = AccountSheetTable;
            // Binding happens after InitializeComponent, since the grid control does not exist
            // before it.
            ShareSheetGrid.DataSource = AccountSheetTable;
            // From here on every row the owner adds to or changes in this table passes through
            // AccountSheetTable_RowChanged.
            AccountSheetTable.RowChanged += AccountSheetTable_RowChanged;
            this.clientForm = clientForm;
            // Set back to false in FormClosed.
            clientForm.shareSheetFormFlag = true;
            // Runs after InitializeComponent because it moves and relabels designer controls.
            SwichView(language);
            if (clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
        }
        /// <summary>
        /// Only an "arabic" language, in any case, changes anything; every other value keeps the
        /// designer's English layout. It mirrors the form: labels move to x = 864 on the right and
        /// their input controls are placed to the left of them.
        /// </summary>
        private void SwichView(string language)
        {
            if (language.ToLower() == "arabic")
            {
                label4.Text = "من تاريخ";
                label4.Location = new Point(864, label4.Location.Y);
                label4.Font = new Font("Tahoma", 10, FontStyle.Regular);

                label3.Text = "إلى تاريخ";
                label3.Location = new Point(864, label3.Location.Y);
                label3.Font = new Font("Tahoma", 10, FontStyle.Regular);

                label2.Text = "السهم";
                label2.Location = new Point(864, label2.Location.Y);
                label2.Font = new Font("Tahoma", 10, FontStyle.Regular);

                radButtonCalculate.Text = "إحتساب";
                radButtonCalculate.Font = new Font("Tahoma", 10, FontStyle.Regular);
                // The calculate and print buttons swap sides; the calculate button's x equals its
                // own width plus 29 and the print button sits at x = 19.
                radButtonCalculate.Location = new Point(radButtonCalculate.Width + 29, radButtonCalculate.Location.Y);
                radButtonPrint.Text = "طباعة";
                radButtonPrint.Font = new Font("Tahoma", 10, FontStyle.Regular);
                radButtonPrint.Location = new Point(19, radButtonPrint.Location.Y);

                labelTitle.Text = "كشف الحساب";
                labelTitle.Font = new Font("Tahoma", 12, FontStyle.Bold);
                // Resizes the title label to fit the bolder, larger Arabic font so the text is not
                // clipped.
                labelTitle.Size = labelTitle.PreferredSize;

                // Each picker or combo is placed so its right edge is 30 pixels left of the
                // labels' x; a 150-pixel-wide picker gets x = 864 - 30 - 150 = 684.
                int x = label4.Location.X;
                radDateTimePickerFromDate.Location = new Point(x - 30 - radDateTimePickerFromDate.Width,
                    radDateTimePickerFromDate.Location.Y);
                radDateTimePickerToDate.Location = new Point(x - 30 - radDateTimePickerToDate.Width,
                    radDateTimePickerToDate.Location.Y);
                radDateTimePickerFromDate.RightToLeft = RightToLeft.Yes;
                radDateTimePickerToDate.RightToLeft = RightToLeft.Yes;

                radCombSymbol.Location = new Point(x - 30 - radCombSymbol.Width, radCombSymbol.Location.Y);
                // Setting RightToLeft on the form is inherited by child controls that do not set
                // their own value.
                RightToLeft = RightToLeft.Yes;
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

        /// <summary>
        /// The table row's position is used directly as the grid row index, which works only while
        /// the grid shows rows in table order. Any failure, such as a row not in the table (IndexOf
        /// gives -1) or a missing column, is swallowed so a bad row never interrupts loading.
        /// </summary>
        private void AccountSheetTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            int index = ACCTable.Rows.IndexOf(e.Row);
            try
            {
                // With MinusNotation on, Balance is negated once when a row is added, so 150 shows
                // as -150; limiting this to the Add action keeps later change events on the same
                // row from flipping the sign back.
                if (clientForm.MinusNotation && e.Action == DataRowAction.Add)
                    ShareSheetGrid.Rows[index].Cells["Balance"].Value =
                        double.Parse(ShareSheetGrid.Rows[index].Cells["Balance"].Value.ToString())*-1;

                // A row with a voucher that is not a total row (its text holds neither the English
                // nor the Arabic total word) has CustName blanked and given an arrow image. This
                // marks the cell that BeforeCellActivate treats as a link to the bill.
                if ((ShareSheetGrid.Rows[index].Cells["OtherVoucher"].Value.ToString() != "") &&
                    (!ShareSheetGrid.Rows[index].Cells["OtherVoucher"].Value.ToString().Contains("Total") &&
                     !ShareSheetGrid.Rows[index].Cells["OtherVoucher"].Value.ToString().Contains("مجموع")))
                {
                    ShareSheetGrid.Rows[index].Cells["CustName"].Value = "";
                    ShareSheetGrid.Rows[index].Cells["CustName"].Appearance.Image = Properties.Resources.arrow;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// After load the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AccountSheet_Load(object sender, EventArgs e)
        {
            // Restores the form's saved style; FormClosed writes it back through Serialisation.
            ClientForm.style.DeSerialisation(this);
            // Hooks edge and corner panels up for resizing the borderless form.
            var resize = new ResizeClass(this, panelRight, panelDown, panelLeft, panelRUp, panelCorner);
            // Applies the rounded shape once at load; Resize rebuilds it whenever the size
            // changes.
            Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 20, 20));
            // Two header lines leave room for the captions below that contain a line break.
            ShareSheetGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            // 1. Loading and setting Grid Layout for "from Xml File"
            try
            {
                // Layout files are kept per language under the owner's folder; any value other
                // than exactly "Arabic" uses the English folder.
                string path = "";
                if (language == "Arabic")
                    path = clientForm.FolderPath + @"\Arabic";
                else path = clientForm.FolderPath + @"\English";
                // A missing or unreadable layout file, as on first use, throws and sends control
                // to the default layout built in the catch block.
                ShareSheetGrid.DisplayLayout.LoadFromXml(path + @"\AccountSheet.xml");
            }
            catch
            {
                if (language == "Arabic")
                {
                    // Reverses the column order for right-to-left reading by swapping column i
                    // with column count-1-i; with 13 columns, pairs 0-12 through 5-7 swap and
                    // column 6 stays put.
                    int count = ShareSheetGrid.DisplayLayout.Bands[0].Columns.Count;
                    var ind = count - 1;
                    for (int i = 0; i < count/2; i++)
                    {
                        ShareSheetGrid.DisplayLayout.Bands[0].Columns[i].Swap(
                            ShareSheetGrid.DisplayLayout.Bands[0].Columns[ind--]);
                    }
                    // The blank caption is what BeforeCellActivate checks to recognise the
                    // voucher-link column.
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["CustName"].Header.Caption = "";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["Currency"].Hidden = true;
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["FromDate"].Hidden = true;
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["ToDate"].Hidden = true;
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Header.Caption = "الرقم";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["TransactionCode"].Header.Caption = "رقم الحركة";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["TransactionType"].Header.Caption = "نوع الحركة";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["OtherVoucher"].Header.Caption = "سند مرافق";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["Notes"].Header.Caption = "ملاحظات";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = "التاريخ";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["Balance"].Header.Caption = "الرصيد";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["Debit"].Header.Caption = "مدين";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["Credit"].Header.Caption = "دائن";
                    ShareSheetGrid.Font = new Font("Tahoma", 10, FontStyle.Regular);
                }
                else if (language == "English")
                {
                    // Default layout for English; a language that is neither "Arabic" nor
                    // "English" gets no default captions or widths.
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["CustName"].Header.Caption = "";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["Currency"].Hidden = true;
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["FromDate"].Hidden = true;
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["ToDate"].Hidden = true;
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Header.Caption = " #";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["TransactionCode"].Header.Caption =
                       "Transaction\n   Code";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["TransactionType"].Header.Caption = "Trans\n Type";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["OtherVoucher"].Header.Caption = "Other\nVoucher";
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["Notes"].Width = 220;

                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["SerialNumber"].Width = 30;
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["TransactionType"].Width = 70;
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["Debit"].Width = 80;
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["Credit"].Width = 80;
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns["CustName"].Width = 30;
                }
            }
            // set the dates of the dateTimePickers
            try
            {
                // Sets the from date to the first day of the current month, built as
                // "1/month/year", converted to the owner's date format, then parsed. If either
                // step throws, both pickers keep their designer values.
                Client.Client c = new Client.Client();
                radDateTimePickerFromDate.Value =
                    DateTime.Parse(
                        c.ConvertToDateTimeFormat(
                            "1" + @"/" + DateTime.Now.Month.ToString() + @"/" + DateTime.Now.Year.ToString(),
                            clientForm.dateTimeFormat));
                radDateTimePickerToDate.Value = DateTime.Today;
            }
            catch
            {
            }
            // The symbol list is filled last so a layout or date failure above does not leave the
            // combo empty.
            FillSymbolsCombos();
            // Makes the form appear even if it was created minimized.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Fill Symbols combos with symbols
        /// </summary>
        private void FillSymbolsCombos()
        {
            // Takes the Symbol column of the owner's ready symbol rows in their order and
            // preselects the first entry.
            var list = new ArrayList();
            for (int i = 0; i < clientForm.readySymbolRows.Length; i++)
            {
                list.Add(clientForm.readySymbolRows[i]["Symbol"].ToString());
            }
            radCombSymbol.DataSource = list;
            radCombSymbol.SelectedIndex = 0;
        }

        /// <summary>
        /// Button calculate clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radButtonCalculate_Click(object sender, EventArgs e)
        {
            // Clearing first means the reply rows replace the previous statement instead of being
            // appended to it; each cleared row no longer raises the add handling.
            ACCTable.Clear();
            // The waiting bar is started here and left running while the reply is awaited.
            gridWaitingBar.Show();
            gridWaitingBar.StartWaiting();

            //get the dates from the form 
            DateTime startdate = DateTime.Parse(radDateTimePickerFromDate.Value.ToString());
            DateTime endate = DateTime.Parse(radDateTimePickerToDate.Value.ToString());
            // Dates are sent as day/month/year without zero padding, so the fifth of March becomes
            // "5/3/" followed by the year, whatever the picker's display format.
            var start = startdate.Day + "/" +
                startdate.Month + "/" +
                startdate.Year;
            var end = endate.Day + "/" +
                endate.Month + "/" +
                endate.Year;

            var symbol = radCombSymbol.SelectedValue.ToString();
            try
            {
                Client.Client clientObject = new Client.Client();
                windowsGenericDLL.WindowsGenericDLL genericDll = new windowsGenericDLL.WindowsGenericDLL();
                // The header carries the current outgoing sequence number and the "SSR" request
                // code.
                string header = genericDll.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "SSR",
                    ClientForm.serverSocket, ClientForm.AccountNumber);
                string message = clientObject.ShareSheetRequest(header, start, end, symbol);
                // Send, record, then increment: the record stores the number used in the header,
                // and the increment after it gives the next message a new number. If sending
                // throws, nothing is recorded and the number is not advanced.
                clientForm.SendToServer(message, ClientForm.serverSocket);
                windowsGenericDLL.messagesStructure sentSMS = new windowsGenericDLL.messagesStructure();
                sentSMS.message = message;
                sentSMS.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                ClientForm.OutGowingMessages.Add(sentSMS);
                ClientForm.OutGowingSequenceNumber++;
                // Disabled only after a successful send; the button is public, so it can be
                // re-enabled from outside this form.
                radButtonCalculate.Enabled = false;
            }
            catch (Exception error)
            {
                // Logs the full exception and shows the user a connection failure message.
                clientForm.WriteToLogFile("AccountSheet:radButtonCalculate_Click", error.ToString());
                Message messageForm = new Message(clientForm, "", "Connection with MW Server Fail", false, language);
                messageForm.ShowDialog();
            }
        }

        /// <summary>
        /// Print
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radButtonPrint_Click(object sender, EventArgs e)
        {
            PrintGrid();
        }

        private void PrintGrid()
        {
            try
            {
                // Works on a copy so the report columns can be filled without changing the table
                // the grid is bound to.
                DataTable PrintAccountTable = ACCTable.Copy();
                var symbol = ((RadComboBoxItem)radCombSymbol.SelectedItem).Text;
                DateTime startdate = DateTime.Parse(radDateTimePickerFromDate.Value.ToString());
                DateTime endate = DateTime.Parse(radDateTimePickerToDate.Value.ToString());
                var start = startdate.Day + "/" +
                    startdate.Month + "/" +
                    startdate.Year;
                var end = endate.Day + "/" +
                    endate.Month + "/" +
                    endate.Year;
                if (language.ToLower() == "arabic")
                {
                    // Columns 9 to 12 are addressed by position and overwritten in every row with
                    // the customer name, the symbol and the two dates; the copy has the same row
                    // count as ACCTable, which bounds the loop.
                    for (int i = 0; i < ACCTable.Rows.Count; i++)
                    {
                        PrintAccountTable.Rows[i][9] = clientForm.ArabicCusomerName;
                        PrintAccountTable.Rows[i][10] = symbol;
                        PrintAccountTable.Rows[i][11] = start;
                        PrintAccountTable.Rows[i][12] = end;
                    }
                    // The Arabic report gets the Arabic customer name and its own report name;
                    // every other language uses the English ones.
                    var form = new ReportViewer("AccountSheetArb", PrintAccountTable);
                    form.Show();
                }
                else
                {
                    for (int i = 0; i < ACCTable.Rows.Count; i++)
                    {
                        PrintAccountTable.Rows[i][9] = clientForm.EnglishCustomerName;
                        PrintAccountTable.Rows[i][10] = symbol;
                        PrintAccountTable.Rows[i][11] = start;
                        PrintAccountTable.Rows[i][12] = end;
                    }
                    var form = new ReportViewer("AccountSheet", PrintAccountTable);
                    form.Show();
                }
            }
            catch (Exception error)
            {
                // Any failure, such as no symbol selected, is only logged; the user sees no report
                // and no message.
                clientForm.WriteToLogFile("AccountSheet:PrintGrid", error.ToString());
            }
        }

        /// <summary>
        /// Vanish the form from the memory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AccountSheet_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Serializing the style of the form and Save it in xml file
            ClientForm.style.Serialisation(this);
            //Serializing the gridLayout and Save it in xml file
            try
            {
                string path = "";
                if (language == "Arabic")
                    path = clientForm.FolderPath + @"\Arabic";
                else path = clientForm.FolderPath + @"\English";
                // Saves to the same per-language path Load reads, so column changes persist; a
                // failure is ignored and the form still closes.
                ShareSheetGrid.DisplayLayout.SaveAsXml(path + @"\AccountSheet.xml");
            }
            catch
            {
            }
            // Detaches the grid from the shared table so the closed form no longer displays its
            // rows.
            ShareSheetGrid.DataSource = null;
            // Lets the owner know this form is no longer open.
            clientForm.shareSheetFormFlag = false;
        }

        #region Close The leasFrequency

        /// <summary>
        /// Any mouse movement over the grid resets the owner's inactivity counter, keeping the
        /// session alive while the user works here.
        /// </summary>
        private void radGridViewAccountSheet_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }

        private void AccountSheet_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }

        #endregion Close The leasFrequency

        /// <summary>
        /// When maximized, the form takes a normal 3D frame, hides its custom buttons and title
        /// label, and copies the title into Text so the system caption shows it. Going back to
        /// normal or minimized restores the borderless look, and isMaximized makes each switch
        /// happen once.
        /// </summary>
        private void AccountSheet_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized && !isMaximized)
            {
                isMaximized = true;
                pictureBoxMaximize.Image = Properties.Resources.Restore_Normal;
                pictureBoxMaximize.Visible = false;
                pictureBoxClose.Visible = false;
                pictureBoxMinimize.Visible = false;
                Text = labelTitle.Text;
                labelTitle.Visible = false;
                FormBorderStyle = FormBorderStyle.Fixed3D;
            }
            else if ((WindowState == FormWindowState.Minimized || WindowState == FormWindowState.Normal) && isMaximized)
            {
                isMaximized = false;
                pictureBoxMaximize.Image = Properties.Resources.Maximize_Normal;
                FormBorderStyle = FormBorderStyle.None;
                labelTitle.Visible = true;
                pictureBoxMaximize.Visible = true;
                pictureBoxClose.Visible = true;
                pictureBoxMinimize.Visible = true;
            }
            // The region must be rebuilt at the new size or the window would stay clipped to its
            // old rounded shape; the GDI handle is deleted after the Region is built from it.
            IntPtr hrgn = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
            Region = Region.FromHrgn(hrgn);
            DeleteObject(hrgn);
        }

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            // Shows the pressed image before closing.
            pictureBoxClose.Image = Properties.Resources.Close_dowm;
            Close();
        }

        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxClose.Image = Properties.Resources.Close_dowm;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxClose.Image = Properties.Resources.Close_Normal;
        }

        /// <summary>
        /// Reacts only to the blank-caption column on rows with both a voucher and a transaction
        /// code, so total rows and plain rows do nothing. Activation is never cancelled.
        /// </summary>
        private void AccountSheetGrid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if (e.Cell.Column.Header.Caption == "")
            {
                if (e.Cell.Row.Cells["OtherVoucher"].Value.ToString() != "")
                {
                    if (e.Cell.Row.Cells["TransactionCode"].Value.ToString() != "")
                    {
                        // Remembered for PrintBill, which selects this voucher's tickets when the
                        // reply arrives.
                        otherVoucher = e.Cell.Row.Cells["OtherVoucher"].Value.ToString();
                        try
                        {
                            // Both bill tables are cleared before the request so the reply fills
                            // them fresh rather than mixing with an earlier bill.
                            clientForm.OneBillTable.Clear();
                            clientForm.BillTicketsTable.Clear();
                            Client.Client clientObject = new Client.Client();
                            windowsGenericDLL.WindowsGenericDLL genericDll = new windowsGenericDLL.WindowsGenericDLL();
                            // Same header, send, record and increment sequence as Calculate, with
                            // the "OBR" request code and tickets requested.
                            string header = genericDll.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "OBR",
                                ClientForm.serverSocket, ClientForm.AccountNumber);
                            bool withTickets = true;
                            string message = clientObject.BillRequest(header, otherVoucher, ClientForm.AccountNumber, withTickets);
                            clientForm.SendToServer(message, ClientForm.serverSocket);
                            windowsGenericDLL.messagesStructure sentSMS = new windowsGenericDLL.messagesStructure();
                            sentSMS.message = message;
                            sentSMS.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                            ClientForm.OutGowingMessages.Add(sentSMS);
                            ClientForm.OutGowingSequenceNumber++;
                            // The wait cursor is turned off when a PrintBill run ends, whether
                            // or not it succeeds.
                            UseWaitCursor = true;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("Connection with MW Server Fail");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns the bill reply in the owner's OneBillTable and BillTicketsTable into an Arabic
        /// bill report, and works only on row 0 of the bill. A symbol or currency with no matching
        /// info row, or any other failure, is logged and the wait cursor cleared.
        /// </summary>
        public void PrintBill()
        {
            try
            {
                DataTable PrintBillTable = clientForm.OneBillTable.Copy();
                // Report-only columns that the source bill table does not carry.
                PrintBillTable.Columns.Add("LimitText");
                PrintBillTable.Columns.Add("LimitValue");
                PrintBillTable.Columns.Add("DiscountText");
                string symbol = "";
                string engSymbol = "";
                DataRow[] symbolRow =
                    clientForm.SymbolInfoTable.Select("Symbol='" + PrintBillTable.Rows[0]["Symbol"].ToString() +
                                                      "'");
                // Chained assignment: the Arabic symbol name goes into the bill row and is also
                // kept in symbol for the ticket rows below.
                PrintBillTable.Rows[0]["SymbolName"] = symbol = symbolRow[0]["SymbolArabicName"].ToString();
                engSymbol = PrintBillTable.Rows[0]["Symbol"].ToString();
                GetNumberInChar.GetNumber getText = new GetNumberInChar.GetNumber();
                DataRow[] curencyName =
                    clientForm.CurrenciesInfoTable.Select("CurrencySymbol='" +
                                                          PrintBillTable.Rows[0]["CurrencySymbol"].ToString() +
                                                          "'");
                // The spoken total is built while CurrencySymbol still holds the code; the next
                // line then replaces it with the Arabic currency name.
                PrintBillTable.Rows[0]["TotalSpoken"] = getText.GetNumberInChar(
                    PrintBillTable.Rows[0]["Summation"].ToString(),
                    curencyName[0]["ArabicName"].ToString(), curencyName[0]["DivisionArabicName"].ToString());
                PrintBillTable.Rows[0]["CurrencySymbol"] = curencyName[0]["ArabicName"].ToString();
                bool buyFlag = true;
                // Only "Buy" is treated as a buy. Every other value prints as a sell with a lower
                // limit.
                if (PrintBillTable.Rows[0]["TransactionType"].ToString() == "Buy")
                {
                    PrintBillTable.Rows[0]["TransactionType"] = "شراء";
                    PrintBillTable.Rows[0]["LimitText"] = "بحد أعلى";
                }
                else
                {
                    PrintBillTable.Rows[0]["TransactionType"] = "بيع";
                    PrintBillTable.Rows[0]["LimitText"] = "بحد أدنى";
                    buyFlag = false;
                }
                // Clone copies only the schema, so the ticket table starts empty and insertedRows
                // matches each new row's index.
                DataTable PrintTicketTable = clientForm.BillTicketsTable.Clone();
                DataRow[] billTicketRows = clientForm.BillTicketsTable.Select("OtherVoucher='" + otherVoucher + "'");
                double buyLimit = -1;
                // Starting values for the running maximum and minimum; with no tickets, LimitValue
                // ends as -1 for a buy or 999 for a sell.
                double sellLimit = 999;
                int insertedRows = 0;
                // Merges tickets of equal price into one row: item 1 is the price, 2 the quantity,
                // 3 the total. Prices 10, 12, 10 with quantities 100, 50, 30 give a row for 10
                // with 130 and one for 12 with 50, and the third ticket is skipped as its price is
                // already in the table.
                for (int i = 0; i < billTicketRows.Length; i++)
                {
                    object[] rowItems = billTicketRows[i].ItemArray;
                    DataRow[] findPrice = PrintTicketTable.Select("Price='" + rowItems[1].ToString() + "'");
                    if (findPrice.Length != 0)
                        continue;
                    for (int j = i + 1; j < billTicketRows.Length; j++)
                    {
                        // Prices are matched as text, so only identical strings are merged.
                        if (rowItems[1].ToString() == billTicketRows[j]["Price"].ToString())
                        {
                            rowItems[2] = double.Parse(rowItems[2].ToString()) +
                                          double.Parse(billTicketRows[j]["Quantity"].ToString());
                            rowItems[3] = double.Parse(rowItems[3].ToString()) +
                                          double.Parse(billTicketRows[j]["Total"].ToString());
                        }
                    }
                    // A buy reports the highest price as its upper limit and a sell the lowest as
                    // its lower limit; buy prices 10 and 12 give 12.
                    if (buyFlag)
                    {
                        if (double.Parse(rowItems[1].ToString()) > buyLimit)
                            buyLimit = double.Parse(rowItems[1].ToString());
                    }
                    else if (double.Parse(rowItems[1].ToString()) < sellLimit)
                    {
                        sellLimit = double.Parse(rowItems[1].ToString());
                    }
                    PrintTicketTable.Rows.Add(rowItems);
                    // The English symbol code goes in Symbol and the Arabic name in SymbolName of
                    // the row just added.
                    PrintTicketTable.Rows[insertedRows]["Symbol"] = engSymbol;
                    PrintTicketTable.Rows[insertedRows]["SymbolName"] = symbol;
                    insertedRows++;
                }
                if (buyFlag)
                {
                    PrintBillTable.Rows[0]["LimitValue"] = buyLimit;
                }
                else
                {
                    PrintBillTable.Rows[0]["LimitValue"] = sellLimit;
                }
                // A zero discount blanks both the label and the value. A discount that does not
                // parse as a number makes the whole print fail, and the error is logged.
                if (double.Parse(PrintBillTable.Rows[0]["Discount"].ToString().Trim()) == 0)
                {
                    PrintBillTable.Rows[0]["DiscountText"] = "";
                    PrintBillTable.Rows[0]["Discount"] = "";
                }
                else
                {
                    PrintBillTable.Rows[0]["DiscountText"] = "الخصم";
                }
                // The report gets the bill row and the merged ticket rows; the wait cursor set
                // when the request was sent is cleared here.
                var form = new ReportViewer("BillShamel", PrintBillTable, PrintTicketTable);
                form.Show();
                UseWaitCursor = false;
            }
            catch (Exception error)
            {
                UseWaitCursor = false;
                clientForm.WriteToLogFile("AccountSheet:PrintBill", error.ToString());
            }
        }

        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; other buttons fall through.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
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
            // Turning auto-fit on sets the grid to resize all columns and sizes each column with
            // the grid's own auto-resize width; turning it off stops auto-fitting but keeps the
            // current widths.
            if (!autoFitColumnToolStripMenuItem.Checked)
            {
                ShareSheetGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                autoFitColumnToolStripMenuItem.Checked = true;
                for (int i = 0; i < ShareSheetGrid.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    ShareSheetGrid.DisplayLayout.Bands[0].Columns[i].Width =
                        ShareSheetGrid.DisplayLayout.Bands[0].Columns[i].CalculateAutoResizeWidth(
                            PerformAutoSizeType.None, true);
                }
            }
            else
            {
                ShareSheetGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
                autoFitColumnToolStripMenuItem.Checked = false;
            }
        }

        private void columnChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The column chooser, Excel export and grid printing are all run by the owner form
            // against this grid.
            clientForm.ShowColumnChooser(ShareSheetGrid);
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clientForm.ExportToExcel(ShareSheetGrid, "AccountSheet.xls");
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds a title and customer block for the owner's grid printer: Arabic text goes in
            // inFoTble, English text in inFoTble2, and the other stays empty. Dates use the same
            // unpadded day/month/year form as Calculate.
            string start = "";
            string end = "";
            string symbol = ((RadComboBoxItem)radCombSymbol.SelectedItem).Text;
            DateTime startdate = DateTime.Parse(radDateTimePickerFromDate.Value.ToString());
            DateTime endate = DateTime.Parse(radDateTimePickerToDate.Value.ToString());
            start = startdate.Day + "/" +
                                         startdate.Month + "/" + startdate.Year;
            end = endate.Day + "/" + endate.Month + "/" +
                  endate.Year;
            var title = "";
            string inFoTble = "";
            string inFoTble2 = "";
            if (language == "Arabic")
            {
                title = "تقرير كشف الحساب" + "\n" + end + "  من تاريخ  " + start + "  إلى تاريخ   " + "\n" + " العملة:" +
                        symbol;
                inFoTble = " أسم الزبون:" + clientForm.ArabicCusomerName + "\n" + ClientForm.AccountNumber + ":رقم الزبون";
            }
            else
            {
                inFoTble2 = "Customer Name:" + clientForm.EnglishCustomerName + "\nCustomer ID:" + ClientForm.AccountNumber;
                title = "AccountSheet Report" + "\n" + "From Date:" + start + "  ToDate:" + end + "\n" + "Currency=" + symbol;
            }

            clientForm.PrintUltraGrid(ShareSheetGrid, title, inFoTble, inFoTble2, true);
        }

        /// <summary>
        /// Esc closes and Ctrl+P prints the report. F4 and F5 open the buy or sell order form, or
        /// bring the existing one forward when the owner's flag says it is already open, so only
        /// one of each is created.
        /// </summary>
        private void AccountSheet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.P && e.Control)
            {
                PrintGrid();
            }
            else if (e.KeyCode == Keys.F4)
            {
                if (clientForm.buyFormFlag)
                {
                    clientForm.FormActivation(clientForm.buyOrder);
                }
                else
                {
                    // The flag is set before the form is shown so a second F4 activates this
                    // instance instead of creating another.
                    clientForm.buyFormFlag = true;
                    clientForm.buyOrder = new BuyOrder(clientForm, clientForm.allowGTD);
                    clientForm.buyOrder.Show();
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (clientForm.sellFromFlag)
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

        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
            // Shows the pressed image, then minimizes; Resize restores the custom chrome if the
            // form was maximized.
            pictureBoxMinimize.Image = Properties.Resources.Minimize_down;
            WindowState = FormWindowState.Minimized;
        }

        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Properties.Resources.Minimize_Normal;
        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Properties.Resources.Minimize_down;
        }

        private void largeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid's base font size in points: 12 for large, 10 for medium, 8 for small.
            ShareSheetGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 12;
        }

        private void mediumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShareSheetGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 10;
        }

        private void smallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShareSheetGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 8;
        }

        private void boldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's check mark holds the current bold state, and each click flips both
            // it and the grid font.
            if (boldToolStripMenuItem.Checked == true)
            {
                ShareSheetGrid.DisplayLayout.Appearance.FontData.Bold = DefaultableBoolean.False;
                boldToolStripMenuItem.Checked = false;
            }
            else
            {
                ShareSheetGrid.DisplayLayout.Appearance.FontData.Bold = DefaultableBoolean.True;
                boldToolStripMenuItem.Checked = true;
            }
        }

        private void pictureBoxMaximize_Click(object sender, EventArgs e)
        {
            // Only the window state changes here; Resize then swaps the chrome and rebuilds the
            // region.
            if (WindowState == FormWindowState.Maximized)
                WindowState = FormWindowState.Normal;
            else
                WindowState = FormWindowState.Maximized;
        }

        private void pictureBoxMaximize_MouseEnter(object sender, EventArgs e)
        {
            // Hover images follow the window state: a restore image while maximized, a maximize
            // image otherwise.
            if (WindowState == FormWindowState.Maximized)
                pictureBoxMaximize.Image = Properties.Resources.Restore_down;
            else
                pictureBoxMaximize.Image = Properties.Resources.Maximize_down;
        }

        private void pictureBoxMaximize_MouseLeave(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
                pictureBoxMaximize.Image = Properties.Resources.Restore_Normal;
            else
                pictureBoxMaximize.Image = Properties.Resources.Maximize_Normal;
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the owner's grid style dialog for this grid with the same layout file name
            // that Load and FormClosed use.
            GridStyle gridStyle = new GridStyle(clientForm, ShareSheetGrid, "AccountSheet.xml");
            gridStyle.ShowDialog();
        }

        private void panelCenter_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose, then lets
            // the base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
