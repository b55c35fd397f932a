/*
 * Shows an account statement for one currency and date range. It sends a request to the server,
 * and the reply's rows arrive in the DataTable given to the constructor, to which the grid is
 * bound. As each row is added, RowChanged adjusts its balance sign and puts a bill arrow on
 * voucher rows. Clicking that arrow sends a bill request and keeps the voucher in otherVoucher.
 * PrintBill must run only after the reply has filled the owner's OneBillTable and
 * BillTicketsTable. Load restores or builds the grid layout and FormClosed saves it, and the
 * borderless window draws its own rounded region, title buttons and caption drag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Telerik.WinControls.UI;
using ClientWindowsApplication.Properties;

namespace ClientWindowsApplication
{
    /// <summary>
    /// The account statement: the movements of one currency (optionally with the other currencies)
    /// over a date range, sent as "ASR" (Client.AccountSheetRequest) and filled into the table
    /// passed in. ShareSheet, ProfitTotal and ProfitDetails are copies of this form.
    /// </summary>
    public partial class AccountSheet : Form
    {
        /// <summary>
        /// Gives a region handle for a rectangle with rounded corners. Load and Resize both call it
        /// with 20 px ellipses to clip the window to its own rounded shape.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);
        /// <summary>
        /// Resize frees the region handle with this after it has built the form's Region from it.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a press on panelUp as a
        /// press on a title bar, so the borderless form can be dragged by that panel.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Used with ReleaseCapture in panelUp_MouseDown: the panel first gives up the mouse
        /// capture, then the caption message starts the system's own window drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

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
        private UltraGrid AccountSheetGrid;
        private Panel panelCorner;
        private Panel panelRUp;
        private PictureBox pictureBoxMaximize;
        private ToolStripMenuItem propertiesToolStripMenuItem;
        private UltraDateTimeEditor radDateTimePickerToDate;
        private UltraDateTimeEditor radDateTimePickerFromDate;
        private IContainer components = null;

        /// <summary>
        /// The table the grid is bound to; its row indexes are used as grid row indexes.
        /// </summary>
        private DataTable ACCTable;
        /// <summary>
        /// The owning main form. It supplies the language, the currency, symbol and bill tables,
        /// the form flags, logging and the send path used here.
        /// </summary>
        private ClientForm clientForm;
        private string language = "";
        /// <summary>
        /// Remembers which state Resize last handled, so the border and title buttons change only
        /// once per switch between maximized and not maximized.
        /// </summary>
        private bool isMaximized = false;
        /// <summary>
        /// Kept between the bill request in AccountSheetGrid_BeforeCellActivate and PrintBill.
        /// </summary>
        private string otherVoucher = "";

        /// <summary>
        /// InitializeComponent must run before the grid is bound and the labels are localized. The
        /// RowChanged handler is attached after binding, so every reply row added later passes
        /// through it. accFormFlag stays true on the owner until FormClosed clears it.
        /// </summary>
        public AccountSheet(ClientForm clientForm, DataTable AccountSheetTable)
        {
            language = clientForm.language;
            TopMost = false;
            clientForm.AddOwnedForm(this);
            InitializeComponent();
            ACCTable = AccountSheetTable;
            AccountSheetGrid.DataSource = AccountSheetTable;
            AccountSheetTable.RowChanged += AccountSheetTable_RowChanged;
            this.clientForm = clientForm;
            clientForm.accFormFlag = true;
            SwichView(language);
            if (clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
        }

        /// <summary>
        /// Returns at once for any language but "arabic" (case ignored), which leaves the
        /// designer's English layout. For Arabic it translates the texts and mirrors the layout
        /// around labels placed at x = 864.
        /// </summary>
        private void SwichView(string language)
        {
            if (language.ToLower() != "arabic")
                return;
            Font font = new Font("Tahoma", 10, FontStyle.Regular);
            label4.Text = "من تاريخ";
            label3.Text = "إلى تاريخ";
            label2.Text = "العملة";
            foreach (Label label in new[] { label4, label3, label2 })
            {
                label.Location = new Point(864, label.Location.Y);
                label.Font = font;
            }
            checkBoxOtherCurrencies.Text = "أظهر الحركات في عملات أُخرى";
            checkBoxOtherCurrencies.Font = font;
            radButtonCalculate.Text = "إحتساب";
            radButtonCalculate.Font = font;
            // Puts Calculate one button width plus 29 px from the left, with Print at 19. If both
            // buttons are 80 px wide, Calculate starts at 109 and Print ends at 99, which leaves a
            // 10 px gap.
            radButtonCalculate.Location = new Point(radButtonCalculate.Width + 29, radButtonCalculate.Location.Y);
            radButtonPrint.Text = "طباعة";
            radButtonPrint.Font = font;
            radButtonPrint.Location = new Point(19, radButtonPrint.Location.Y);
            labelTitle.Text = "كشف الحساب";
            labelTitle.Font = new Font("Tahoma", 12, FontStyle.Bold);
            labelTitle.Size = labelTitle.PreferredSize;
            // Each editor ends 30 px left of the labels at x = 864.
            int x = label4.Location.X;
            // For an editor 150 px wide: 864 - 30 - 150 = 684, so its right edge sits at 834.
            radDateTimePickerFromDate.Location = new Point(x - 30 - radDateTimePickerFromDate.Width, radDateTimePickerFromDate.Location.Y);
            radDateTimePickerToDate.Location = new Point(x - 30 - radDateTimePickerToDate.Width, radDateTimePickerToDate.Location.Y);
            radDateTimePickerFromDate.RightToLeft = RightToLeft.Yes;
            radDateTimePickerToDate.RightToLeft = RightToLeft.Yes;
            radCombCurrency.Location = new Point(x - 30 - radCombCurrency.Width, radCombCurrency.Location.Y);
            // The check box goes 10 px to the left of the currency combo, whose own position was
            // set on the line above.
            checkBoxOtherCurrencies.Location = new Point(radCombCurrency.Location.X - 10 - checkBoxOtherCurrencies.Width, checkBoxOtherCurrencies.Location.Y);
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

        /// <summary>
        /// Assumes the grid rows are in the same order as the table rows, so the table index picks
        /// the grid row. Any exception is swallowed, which leaves the row unchanged: a missing
        /// column, a null cell or a balance that does not parse.
        /// </summary>
        private void AccountSheetTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            int index = ACCTable.Rows.IndexOf(e.Row);
            try
            {
                UltraGridRow row = AccountSheetGrid.Rows[index];
                // Only on Add, so each row is negated once as it arrives. For example, 150.5 is
                // shown as -150.5. Later changes to the row do not flip the sign again.
                if (clientForm.MinusNotation && e.Action == DataRowAction.Add)
                    row.Cells["Balance"].Value = double.Parse(row.Cells["Balance"].Value.ToString()) * -1;
                // Voucher rows that are not total rows get the arrow that opens their bill.
                string voucher = row.Cells["OtherVoucher"].Value.ToString();
                // Rows with no voucher get no arrow, and neither do total rows marked by the
                // English or the Arabic word for total.
                if (voucher != "" && !voucher.Contains("Total") && !voucher.Contains("مجموع"))
                {
                    // The customer-name text is blanked so that the cell shows only the arrow.
                    // BeforeCellActivate reacts to clicks in this column.
                    row.Cells["CustName"].Value = "";
                    row.Cells["CustName"].Appearance.Image = Resources.arrow;
                }
            }
            catch (Exception)
            {
            }
        }

        private void AccountSheet_Load(object sender, EventArgs e)
        {
            ClientForm.style.DeSerialisation(this);
            // The right, bottom, left, upper-right and corner panels act as the edges that
            // ResizeClass works with.
            ResizeClass resize = new ResizeClass(this, panelRight, panelDown, panelLeft, panelRUp, panelCorner);
            Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 20, 20));
            UltraGridBand band = AccountSheetGrid.DisplayLayout.Bands[0];
            // Two header lines are needed because several captions set below contain a line break.
            band.ColHeaderLines = 2;
            try
            {
                // Throws when no layout has been saved for this language yet. The catch then
                // builds the default layout, and FormClosed saves the layout to the same path.
                AccountSheetGrid.DisplayLayout.LoadFromXml(LayoutPath());
            }
            catch
            {
                // No saved layout yet: hide the report-only columns and caption the others. The
                // empty caption marks the bill-arrow column for BeforeCellActivate.
                if (language == "Arabic")
                {
                    // Reverses the column order for right-to-left reading by swapping from both
                    // ends inward. With 6 columns it swaps 0↔5, 1↔4 and 2↔3. With an odd count the
                    // middle column stays in place.
                    int count = band.Columns.Count;
                    int last = count - 1;
                    for (int i = 0; i < count / 2; i++)
                        band.Columns[i].Swap(band.Columns[last--]);
                    // Pairs of column key and Arabic caption. The loop below steps by two, reading
                    // the key at i and the caption at i + 1.
                    string[] captions = { "SerialNumber", "الرقم", "TransactionCode", "رقم الحركة", "TransactionType", "نوع الحركة",
                        "OtherVoucher", "سند مرافق", "Notes", "ملاحظات", "Date", "التاريخ", "Balance", "الرصيد", "Debit", "مدين", "Credit", "دائن" };
                    for (int i = 0; i < captions.Length; i += 2)
                        band.Columns[captions[i]].Header.Caption = captions[i + 1];
                    AccountSheetGrid.Font = new Font("Tahoma", 10, FontStyle.Regular);
                }
                else
                {
                    band.Columns["SerialNumber"].Header.Caption = " #";
                    band.Columns["TransactionCode"].Header.Caption = "Transaction\n   Code";
                    band.Columns["TransactionType"].Header.Caption = "Trans\n Type";
                    band.Columns["OtherVoucher"].Header.Caption = "Other\nVoucher";
                    band.Columns["Notes"].Width = 220;
                    band.Columns["SerialNumber"].Width = 30;
                    band.Columns["CustName"].Width = 30;
                }
                band.Columns["CustName"].Header.Caption = "";
                // The currency and the two dates are still in the table for the report, but they
                // are hidden in the grid because every row repeats them.
                band.Columns["Currency"].Hidden = true;
                band.Columns["FromDate"].Hidden = true;
                band.Columns["ToDate"].Hidden = true;
            }
            try
            {
                // From the first of the current month to today.
                Client.Client c = new Client.Client();
                // Builds "1/month/year" for the first day of the current month and converts it to
                // the user's date format before parsing it. If the conversion or the parse fails,
                // the catch leaves the pickers at their designer values.
                radDateTimePickerFromDate.Value = DateTime.Parse(c.ConvertToDateTimeFormat("1/" + DateTime.Now.Month + "/" + DateTime.Now.Year, clientForm.dateTimeFormat));
                radDateTimePickerToDate.Value = DateTime.Today;
            }
            catch
            {
            }
            FillCurrencyCombo();
            // Makes sure a form restored from saved style as minimized opens in normal size.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Keeps separate saved layouts for Arabic and English, because their column order and
        /// captions differ. Load and FormClosed share this one path.
        /// </summary>
        private string LayoutPath()
        {
            return clientForm.FolderPath + (language == "Arabic" ? "\\Arabic" : "\\English") + "\\AccountSheet.xml";
        }

        /// <summary>
        /// One item per currency: the name in the user's language as text, the symbol as value.
        /// The base currency is preselected.
        /// </summary>
        private void FillCurrencyCombo()
        {
            // Stays 0 when no row matches the base currency, so the first currency is then
            // preselected.
            int baseIndex = 0;
            Client.Client c = new Client.Client();
            string baseCurrency = c.GetBaseCurrency(clientForm.CurrenciesInfoTable);
            for (int i = 0; i < clientForm.CurrenciesInfoTable.Rows.Count; i++)
            {
                DataRow row = clientForm.CurrenciesInfoTable.Rows[i];
                if (row["CurrencySymbol"].ToString() == baseCurrency)
                    baseIndex = i;
                RadComboBoxItem item = new RadComboBoxItem();
                // The visible name follows the language, while the value is always the symbol,
                // which Calculate sends to the server.
                item.Text = row[language.ToLower() == "arabic" ? "ArabicName" : "EnglishName"].ToString();
                item.Value = row["CurrencySymbol"].ToString();
                radCombCurrency.Items.Add(item);
            }
            // With an empty currency table nothing is selected.
            if (radCombCurrency.Items.Count > 0)
                radCombCurrency.SelectedIndex = baseIndex;
        }

        /// <summary>
        /// Parses the value's text and writes it day/month/year without leading zeros. For example,
        /// day 5 of month 3 gives "5/3/" followed by the year. Both the request and the reports use
        /// this form.
        /// </summary>
        private static string DayFirst(object value)
        {
            DateTime date = DateTime.Parse(value.ToString());
            return date.Day + "/" + date.Month + "/" + date.Year;
        }

        /// <summary>
        /// Sends the request; the rows come back into ACCTable. The button stays disabled and the
        /// waiting bar runs until the reply has been handled.
        /// </summary>
        private void radButtonCalculate_Click(object sender, EventArgs e)
        {
            // Old rows are removed first, so the reply's rows are not mixed with those of an
            // earlier request.
            ACCTable.Clear();
            gridWaitingBar.Show();
            gridWaitingBar.StartWaiting();
            string fromDate = DayFirst(radDateTimePickerFromDate.Value);
            string toDate = DayFirst(radDateTimePickerToDate.Value);
            string currency = radCombCurrency.SelectedValue.ToString();
            try
            {
                Client.Client c = new Client.Client();
                windowsGenericDLL.WindowsGenericDLL generic = new windowsGenericDLL.WindowsGenericDLL();
                // The header carries the current outgoing sequence number. The same number is
                // stored with the message below, and only then is it incremented, so the record
                // matches the header that was sent.
                string header = generic.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "ASR", ClientForm.serverSocket, ClientForm.AccountNumber);
                string message = c.AccountSheetRequest(header, fromDate, toDate, checkBoxOtherCurrencies.Checked, currency);
                clientForm.SendToServer(message, ClientForm.serverSocket);
                windowsGenericDLL.messagesStructure sent = new windowsGenericDLL.messagesStructure();
                sent.message = message;
                sent.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                ClientForm.OutGowingMessages.Add(sent);
                ClientForm.OutGowingSequenceNumber++;
                // Disabled only after a successful send. If sending throws, the button stays
                // enabled so the user can retry.
                radButtonCalculate.Enabled = false;
            }
            catch (Exception ex)
            {
                clientForm.WriteToLogFile("AccountSheet:radButtonCalculate_Click", ex.ToString());
                Message msg = new Message(clientForm, "", "Connection with MW Server Fail", false, language);
                msg.ShowDialog();
            }
        }

        private void radButtonPrint_Click(object sender, EventArgs e)
        {
            PrintGrid();
        }

        /// <summary>
        /// Shows the statement report. Columns 9 to 12 of a copy of the table carry the customer
        /// name, the currency and the two dates.
        /// </summary>
        private void PrintGrid()
        {
            try
            {
                // Works on a copy, so filling the report-only columns does not change the table or
                // the grid bound to it.
                DataTable printTable = ACCTable.Copy();
                string currency = ((RadComboBoxItem)radCombCurrency.SelectedItem).Text;
                bool arabic = language.ToLower() == "arabic";
                foreach (DataRow row in printTable.Rows)
                {
                    // Writes by position: columns 9 to 12 must be the customer name, the currency,
                    // the from date and the to date in the table's column order.
                    row[9] = arabic ? clientForm.ArabicCusomerName : clientForm.EnglishCustomerName;
                    row[10] = currency;
                    row[11] = DayFirst(radDateTimePickerFromDate.Value);
                    row[12] = DayFirst(radDateTimePickerToDate.Value);
                }
                // Picks the Arabic or the English report layout to match the language.
                ReportViewer reportViewer = new ReportViewer(arabic ? "AccountSheetArb" : "AccountSheet", printTable);
                reportViewer.Show();
            }
            catch (Exception ex)
            {
                clientForm.WriteToLogFile("AccountSheet:PrintGrid", ex.ToString());
            }
        }

        private void AccountSheet_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The style and layout are saved first, while the grid is still bound. The handler is
            // then removed, because the table came from outside and may outlive this form. Without
            // that, later rows would call into a closed form.
            ClientForm.style.Serialisation(this);
            try
            {
                AccountSheetGrid.DisplayLayout.SaveAsXml(LayoutPath());
            }
            catch
            {
            }
            ACCTable.RowChanged -= AccountSheetTable_RowChanged;
            AccountSheetGrid.DataSource = null;
            clientForm.accFormFlag = false;
        }

        /// <summary>
        /// Any mouse movement over the grid or the form resets the owner's session counter, which
        /// keeps the session alive while the user is working here.
        /// </summary>
        private void radGridViewAccountSheet_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }

        private void AccountSheet_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }

        /// <summary>
        /// Maximized, the window takes a normal border and hides its own title buttons; restored,
        /// it goes back to borderless. The rounded region follows the size.
        /// </summary>
        private void AccountSheet_Resize(object sender, EventArgs e)
        {
            // Acts only on a change of state. Maximized, the window gets a standard border and
            // caption, so its own buttons and title label are hidden and the title text moves to
            // the form's Text.
            if (WindowState == FormWindowState.Maximized && !isMaximized)
            {
                isMaximized = true;
                pictureBoxMaximize.Image = Resources.Restore_Normal;
                pictureBoxMaximize.Visible = pictureBoxClose.Visible = pictureBoxMinimize.Visible = labelTitle.Visible = false;
                Text = labelTitle.Text;
                FormBorderStyle = FormBorderStyle.Fixed3D;
            }
            else if (WindowState != FormWindowState.Maximized && isMaximized)
            {
                isMaximized = false;
                pictureBoxMaximize.Image = Resources.Maximize_Normal;
                FormBorderStyle = FormBorderStyle.None;
                pictureBoxMaximize.Visible = pictureBoxClose.Visible = pictureBoxMinimize.Visible = labelTitle.Visible = true;
            }
            // The rounded region is rebuilt for the new size every time. The handle is deleted
            // once the Region has been made from it.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
            Region = Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
        }

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            // Shows the pressed image before closing. Closing raises FormClosed, which saves the
            // style and layout.
            pictureBoxClose.Image = Resources.Close_dowm;
            Close();
        }

        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxClose.Image = Resources.Close_dowm;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxClose.Image = Resources.Close_Normal;
        }

        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Resources.Minimize_down;
            WindowState = FormWindowState.Minimized;
        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Resources.Minimize_down;
        }

        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Resources.Minimize_Normal;
        }

        private void pictureBoxMaximize_Click(object sender, EventArgs e)
        {
            // Only switches WindowState. Resize then swaps the border, the buttons and the icon.
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void pictureBoxMaximize_MouseEnter(object sender, EventArgs e)
        {
            // The hover image matches the action a click would take: restore when maximized,
            // maximize otherwise.
            pictureBoxMaximize.Image = WindowState == FormWindowState.Maximized ? Resources.Restore_down : Resources.Maximize_down;
        }

        private void pictureBoxMaximize_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxMaximize.Image = WindowState == FormWindowState.Maximized ? Resources.Restore_Normal : Resources.Maximize_Normal;
        }

        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts the drag.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// A click on the arrow of a voucher row asks the server for that bill ("OBR") with its
        /// tickets; PrintBill shows it when the reply is in.
        /// </summary>
        private void AccountSheetGrid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            // Acts only for the arrow column, whose header caption is empty, and only on rows that
            // have both a voucher and a transaction code. Other cells activate as usual.
            if (e.Cell.Column.Header.Caption != "" || e.Cell.Row.Cells["OtherVoucher"].Value.ToString() == ""
                || e.Cell.Row.Cells["TransactionCode"].Value.ToString() == "")
                return;
            // Kept in the field so that PrintBill can later pick this voucher's tickets out of the
            // owner's tickets table.
            otherVoucher = e.Cell.Row.Cells["OtherVoucher"].Value.ToString();
            try
            {
                // Both owner tables are emptied before the request, so PrintBill sees only the
                // reply to this bill.
                clientForm.OneBillTable.Clear();
                clientForm.BillTicketsTable.Clear();
                Client.Client c = new Client.Client();
                windowsGenericDLL.WindowsGenericDLL generic = new windowsGenericDLL.WindowsGenericDLL();
                string header = generic.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "OBR", ClientForm.serverSocket, ClientForm.AccountNumber);
                string message = c.BillRequest(header, otherVoucher, ClientForm.AccountNumber, true);
                clientForm.SendToServer(message, ClientForm.serverSocket);
                windowsGenericDLL.messagesStructure sent = new windowsGenericDLL.messagesStructure();
                sent.message = message;
                sent.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                ClientForm.OutGowingMessages.Add(sent);
                ClientForm.OutGowingSequenceNumber++;
                // The wait cursor stays on until PrintBill resets it, whether that call succeeds
                // or fails.
                UseWaitCursor = true;
            }
            catch
            {
                MessageBox.Show("Connection with MW Server Fail");
            }
        }

        /// <summary>
        /// Prints the bill in OneBillTable: the symbol and currency names, the total in words, the
        /// buy or sell limit, and the tickets of the voucher merged by price.
        /// </summary>
        public void PrintBill()
        {
            try
            {
                DataTable bill = clientForm.OneBillTable.Copy();
                bill.Columns.Add("LimitText");
                bill.Columns.Add("LimitValue");
                bill.Columns.Add("DiscountText");
                DataRow head = bill.Rows[0];
                string engSymbol = head["Symbol"].ToString();
                // Looks up the symbol's Arabic name. The English symbol is kept in engSymbol for
                // the ticket rows.
                string symbol = clientForm.SymbolInfoTable.Select("Symbol='" + engSymbol + "'")[0]["SymbolArabicName"].ToString();
                head["SymbolName"] = symbol;
                DataRow currency = clientForm.CurrenciesInfoTable.Select("CurrencySymbol='" + head["CurrencySymbol"] + "'")[0];
                // Writes the total amount in words from Summation, using the currency's Arabic
                // name and the Arabic name of its division.
                head["TotalSpoken"] = new GetNumberInChar.GetNumber().GetNumberInChar(head["Summation"].ToString(),
                    currency["ArabicName"].ToString(), currency["DivisionArabicName"].ToString());
                // Replaced only after the currency lookup above has used the symbol, so these two
                // steps cannot swap places.
                head["CurrencySymbol"] = currency["ArabicName"].ToString();
                // Only the exact text "Buy" counts as a buy. Any other type is printed as a sell.
                bool buy = head["TransactionType"].ToString() == "Buy";
                head["TransactionType"] = buy ? "شراء" : "بيع";
                head["LimitText"] = buy ? "بحد أعلى" : "بحد أدنى";
                DataTable tickets = clientForm.BillTicketsTable.Clone();
                // A buy reports the highest ticket price and a sell the lowest, so the search
                // starts below or above any expected price. Buy prices 2.5 and 3.1 give 3.1, and
                // sell prices 4 and 3.5 give 3.5. With no tickets, -1 or 999 is printed.
                double limit = buy ? -1 : 999;
                foreach (DataRow ticket in clientForm.BillTicketsTable.Select("OtherVoucher='" + otherVoucher + "'"))
                {
                    // Tickets with the same price are merged into the first row with that price.
                    // Quantities 100 and 50 at price 2.5, with totals 250 and 125, become one row
                    // with quantity 150 and total 375.
                    DataRow[] samePrice = tickets.Select("Price='" + ticket["Price"] + "'");
                    if (samePrice.Length != 0)
                    {
                        samePrice[0]["Quantity"] = double.Parse(samePrice[0]["Quantity"].ToString()) + double.Parse(ticket["Quantity"].ToString());
                        samePrice[0]["Total"] = double.Parse(samePrice[0]["Total"].ToString()) + double.Parse(ticket["Total"].ToString());
                        continue;
                    }
                    double price = double.Parse(ticket["Price"].ToString());
                    if (buy ? price > limit : price < limit)
                        limit = price;
                    // Copies the ticket's values into the new table, then sets the symbol and its
                    // Arabic name on the copy.
                    DataRow added = tickets.Rows.Add(ticket.ItemArray);
                    added["Symbol"] = engSymbol;
                    added["SymbolName"] = symbol;
                }
                head["LimitValue"] = limit;
                // A discount of zero blanks both the label and the value, so the report shows no
                // discount line. A discount that does not parse throws and is logged.
                bool noDiscount = double.Parse(head["Discount"].ToString().Trim()) == 0;
                head["DiscountText"] = noDiscount ? "" : "الخصم";
                if (noDiscount)
                    head["Discount"] = "";
                // The report gets the bill head with its added columns and the tickets merged by
                // price.
                ReportViewer form = new ReportViewer("BillShamel", bill, tickets);
                form.Show();
                UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                UseWaitCursor = false;
                clientForm.WriteToLogFile("AccountSheet:PrintBill", ex.ToString());
            }
        }

        private void autoFitColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The checked state is read before it is flipped at the end. Turning auto-fit on first
            // sizes each column to its content, and turning it off keeps the current widths.
            if (!autoFitColumnToolStripMenuItem.Checked)
            {
                AccountSheetGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                UltraGridBand band = AccountSheetGrid.DisplayLayout.Bands[0];
                for (int i = 0; i < band.Columns.Count; i++)
                    band.Columns[i].Width = band.Columns[i].CalculateAutoResizeWidth(PerformAutoSizeType.None, true);
            }
            else
            {
                AccountSheetGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            }
            autoFitColumnToolStripMenuItem.Checked = !autoFitColumnToolStripMenuItem.Checked;
        }

        private void columnChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clientForm.ShowColumnChooser(AccountSheetGrid);
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clientForm.ExportToExcel(AccountSheetGrid, "AccountSheet.xls");
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string currency = ((RadComboBoxItem)radCombCurrency.SelectedItem).Text;
            string fromDate = DayFirst(radDateTimePickerFromDate.Value);
            string toDate = DayFirst(radDateTimePickerToDate.Value);
            // Only one of the two customer strings is filled, the one for the current language,
            // and the other is passed on empty.
            string title, customerInfo = "", englishCustomerInfo = "";
            if (language == "Arabic")
            {
                title = "تقرير كشف الحساب\n" + toDate + "  من تاريخ  " + fromDate + "  إلى تاريخ   \n العملة:" + currency;
                customerInfo = " أسم الزبون:" + clientForm.ArabicCusomerName + "\n" + ClientForm.AccountNumber + ":رقم الزبون";
            }
            else
            {
                title = "AccountSheet Report\nFrom Date:" + fromDate + "  ToDate:" + toDate + "\nCurrency=" + currency;
                englishCustomerInfo = "Customer Name:" + clientForm.EnglishCustomerName + "\nCustomer ID:" + ClientForm.AccountNumber;
            }
            clientForm.PrintUltraGrid(AccountSheetGrid, title, customerInfo, englishCustomerInfo, true);
        }

        /// <summary>
        /// Escape closes the form and Ctrl+P prints the report. F4 and F5 open the buy or sell
        /// order form, or bring the open one forward. The owner's flags keep a single form of each
        /// kind.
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

        private void largeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Large, medium and small set the grid font to 12, 10 and 8 points.
            AccountSheetGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 12;
        }

        private void mediumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AccountSheetGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 10;
        }

        private void smallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AccountSheetGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 8;
        }

        private void boldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check mark is flipped first, and the grid's bold setting then follows it.
            boldToolStripMenuItem.Checked = !boldToolStripMenuItem.Checked;
            AccountSheetGrid.DisplayLayout.Appearance.FontData.Bold = boldToolStripMenuItem.Checked ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets the grid and the layout file name, "AccountSheet.xml", which is the
            // same name LayoutPath uses.
            GridStyle gridStyle = new GridStyle(clientForm, AccountSheetGrid, "AccountSheet.xml");
            gridStyle.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
