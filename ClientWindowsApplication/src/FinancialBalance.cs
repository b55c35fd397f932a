/*
 * Shows a customer's financial balance table in a borderless, round-cornered grid window owned by
 * the main ClientForm, and lets the user size columns, export, print and restyle the grid. The
 * constructor keeps the table and the ClientForm and translates texts; Load then binds the grid,
 * may negate values, sets captions per language, hides three columns, restores a saved layout from
 * a per-language XML file and applies number formats. FormClosing saves the layout to the same
 * path, so both must build it the same way. Activating a row asks the ClientForm for a total
 * balance in that row's currency and shows it in the bottom label. Language, minus notation,
 * open-form flags and the session counter all live on the shared ClientForm.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    public partial class FinancialBalance : Form
    {
        private DataTable financialBalance;
        
        private ClientForm clientForm;
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a click as a press on the
        /// title bar and run its own window drag, which panelUp_MouseDown relies on because the
        /// form has no border.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Returns a GDI region handle with rounded corners; Load and Resize clip the form to it
        /// using 20-pixel corner ellipses.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        /// <summary>
        /// Frees a GDI region handle once Region.FromHrgn has built a managed region from it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Registering as an owned form ties this window to the ClientForm, which minimizes and
        /// closes its owned forms with it. The grid is not bound here; Load does that with the
        /// stored table reference.
        /// </summary>
        public FinancialBalance(DataTable financialBalanceTable, ClientForm clientForm)
        {
            this.TopMost = false;
            clientForm.AddOwnedForm(this);
            InitializeComponent();

            this.financialBalance = new DataTable();
            this.financialBalance = financialBalanceTable;

            this.clientForm = clientForm;

            // Must follow InitializeComponent, because it changes the texts of controls created
            // there.
            SwitchView(clientForm.language);

            if (clientForm.ApplyTheme)
            {
                clientForm.SetFormTheme(this);
            }
        }

        /// <summary>
        /// With minus notation on, binds a copy of the table and writes the negated source value
        /// into cells 0, 1 and 3 of each grid row; column 2 keeps its sign. For a source value of
        /// 1500 the cell shows -1500. Reading from the untouched source table means a second call
        /// still yields -1500, not 1500 again. Each of those cells must parse as a double, or
        /// Double.Parse throws out of Load.
        /// </summary>
        public void ConvertToMinus()
        {
            if (clientForm.MinusNotation)
            {
                DataTable dt = this.financialBalance.Copy();
                this.FinancialBalanceGrid.DataSource = dt;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    this.FinancialBalanceGrid.Rows[i].Cells[0].Value = Double.Parse(this.financialBalance.Rows[i][0].ToString()) * (-1);
                    this.FinancialBalanceGrid.Rows[i].Cells[1].Value = Double.Parse(this.financialBalance.Rows[i][1].ToString()) * (-1);
                    this.FinancialBalanceGrid.Rows[i].Cells[3].Value = Double.Parse(this.financialBalance.Rows[i][3].ToString()) * (-1);
                }
            }
        }

        /// <summary>
        /// This check ignores case, while Load, printing and row activation compare the language
        /// exactly; any other value keeps the designer's English texts.
        /// </summary>
        private void SwitchView(string language)
        {
            if (language.ToLower() == "arabic")
            {
                this.labelTitle.Text = "الرصيد المالي";
                this.labelTitle.Size = this.labelTitle.PreferredSize;
                labelTitle.Font = new Font("Tahoma", 12f, System.Drawing.FontStyle.Bold);

                this.propertiesToolStripMenuItem.Text = "خصائص";
                this.printToolStripMenuItem.Text = "طباعة";
                this.toolStripMenuItem1.Text = "تصدير إلى إكسل";
                this.autoFitColumnToolStripMenuItem.Text = "ملائمة تلقائية";
                this.columnChooserToolStripMenuItem.Text = "إختيار أعمدة";

            }
        }

        /// <summary>
        /// Binding comes first because the band and its columns exist only after a data source is
        /// set; captions and hiding follow, then the saved XML layout may replace them, and the
        /// number formats set after it are what remain.
        /// </summary>
        private void FinancialBalance_Load(object sender, EventArgs e)
        {
            ClientForm.style.DeSerialisation(this);
            // The edge panels and the corner panel, with their sizing cursors, are handed to
            // ResizeClass as grab areas for resizing the borderless form.
            ResizeClass resize = new ResizeClass(this, this.panelRight, this.panelDown, this.panelLeft, this.panelRUp,panelCorner);
            this.Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 20, 20));
            this.FinancialBalanceGrid.DataSource = this.financialBalance;
            ConvertToMinus();

            // Two header lines leave room for the line breaks in the English captions.
            FinancialBalanceGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            if (clientForm.language == "Arabic")
            {
                // Mirrors the column order for right-to-left reading by swapping from both ends
                // inward; with 5 columns n / 2 is 2, so 0 swaps with 4 and 1 with 3, and column 2
                // stays.
                int n = FinancialBalanceGrid.DisplayLayout.Bands[0].Columns.Count;
                int m = n - 1;
                for (int i = 0; i < n / 2; i++)
                {
                    FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[i].Swap(FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[m--]);
                }
                FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[0].Header.Caption = "الرصيد النقدي";
                FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[1].Header.Caption = "القدرة الشرائية";
                FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[2].Header.Caption = "قيد الشراء";
                FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[3].Header.Caption = "تم بيعه";
                FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[4].Header.Caption = "العملة";
                this.FinancialBalanceGrid.Font = new Font("Tahoma", 10F);
                gridsContextMenuStrip.RightToLeft = RightToLeft.Yes;

                this.autoFitColumnToolStripMenuItem.Text = "ملائمة تلقائية";
                this.columnChooserToolStripMenuItem.Text = "إختيار أعمدة";
                this.printToolStripMenuItem.Text = "طباعة";
                this.toolStripMenuItem1.Text = "تصدير إلى إكسل";

            }
            else
            {
                FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[0].Header.Caption = " Financial\n Balance";
                FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[1].Header.Caption = " Buying\n Power";
                FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[2].Header.Caption = " Pending\n  Balance";
                FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[3].Header.Caption = " Filled\n  Balance";
                FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[4].Header.Caption = " Currency";

            }
            // Columns 0, 2 and 3 start hidden; the saved layout or the column chooser can show
            // them again.
            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[0].Hidden = true;
            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[2].Hidden = true;
            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[3].Hidden = true;

            // Per-language folder under FolderPath; FormClosing builds the same path so each
            // language keeps its own layout file.
            string path = "";
            if (this.clientForm.language == "Arabic")
            {
                path = this.clientForm.FolderPath + "\\Arabic";
            }
            else
            {
                path = this.clientForm.FolderPath + "\\English";
            }
            // A missing or unreadable layout file is ignored, leaving the defaults set above.
            try
            {
                FinancialBalanceGrid.DisplayLayout.LoadFromXml(path + "\\FinancialBalance.xml");
            }
            catch
            {}
            // "0,0.#####" groups thousands, shows up to five decimals and at least two integer
            // digits: 1234.5 shows as 1,234.5 and 0.25 as 00.25. Column 4 is left unformatted.
            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[0].Format = "0,0.#####";
            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[1].Format = "0,0.#####";
            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[2].Format = "0,0.#####";
            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[3].Format = "0,0.#####";

            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void FinancialBalance_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        /// <summary>
        /// Mouse movement resets the ClientForm's SessionExpiredCounter to zero.
        /// </summary>
        private void radGridViewFinancialBalance_MouseMove(object sender, MouseEventArgs e)
        {
            this.clientForm.SessionExpiredCounter = 0;
        }

        private void FinancialBalance_MouseMove(object sender, MouseEventArgs e)
        {
            this.clientForm.SessionExpiredCounter = 0;
        }

        /// <summary>
        /// Rebuilds the rounded region for the new size; the handle is deleted after FromHrgn has
        /// made its own region from it.
        /// </summary>
        private void FinancialBalance_Resize(object sender, EventArgs e)
        {
            IntPtr hrgn = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
            this.Region = System.Drawing.Region.FromHrgn(hrgn);
            DeleteObject(hrgn);
        }

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_dowm;
            this.Close();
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
        /// Only the left button starts a drag; capture is released first so Windows can take over
        /// the mouse for the move.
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
        /// Opens a new ExchangeForm, stores it on the ClientForm and disables its financial balance
        /// button.
        /// </summary>
        private void radButtonExchange_Click(object sender, EventArgs e)
        {

            clientForm.exchange = new ExchangeForm(clientForm);
            clientForm.exchange.Show();
            this.clientForm.exchange.radButtonFinancialBalance.Enabled = false;
        }

        /// <summary>
        /// Clears the ClientForm's financialFormFlag when this window has closed.
        /// </summary>
        private void FinancialBalance_FormClosed_1(object sender, FormClosedEventArgs e)
        {
            clientForm.financialFormFlag = false;
        }

        private void columnChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.clientForm.ShowColumnChooser(this.FinancialBalanceGrid);
        }

        /// <summary>
        /// Toggles auto-fit with the menu item's check mark. Turning it on also sets every column's
        /// width from its content; turning it off only resets AutoFitStyle, so current widths stay.
        /// </summary>
        private void autoFitColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!autoFitColumnToolStripMenuItem.Checked)
            {
                FinancialBalanceGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                autoFitColumnToolStripMenuItem.Checked = true;
                for (int i = 0; i < FinancialBalanceGrid.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[i].Width = FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[i].CalculateAutoResizeWidth(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.None, true);
                }
            }
            else
            {
                FinancialBalanceGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
                autoFitColumnToolStripMenuItem.Checked = false;
            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.clientForm.ExportToExcel(this.FinancialBalanceGrid, "FinancialBalance.xls");
        }

        /// <summary>
        /// Arabic output puts the customer name and account number in the header, English output
        /// puts them in the footer; the other part stays empty.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string title = "";
            string header = "";
            string footer = "";
            if (clientForm.language == "Arabic")
            {
                title = "تقرير الأرصدة المالية" + "\n";
                header = " أسم الزبون:" + clientForm.ArabicCusomerName + "\n" + ClientForm.AccountNumber + ":رقم الزبون";
            }
            else
            {
                footer = "Customer Name:" + clientForm.EnglishCustomerName + "\n" + "Customer ID:" + ClientForm.AccountNumber;
                title = "Financial Balance Report" + "\n";
            }
            this.clientForm.PrintUltraGrid(this.FinancialBalanceGrid, title, header, footer,false);
        }

        /// <summary>
        /// Escape closes this window. F4 and F5 bring forward an open buy or sell order form, or
        /// set the ClientForm flag and create and show a new one.
        /// </summary>
        private void FinancialBalance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.F4)
            {
                if (this.clientForm.buyFormFlag)
                {
                    this.clientForm.FormActivation(this.clientForm.buyOrder);
                }
                else
                {
                    this.clientForm.buyFormFlag = true;
                    this.clientForm.buyOrder = new BuyOrder(this.clientForm, this.clientForm.allowGTD);

                    clientForm.buyOrder.Show();
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (this.clientForm.sellFromFlag)
                {
                    this.clientForm.FormActivation(this.clientForm.sellOrder);
                }
                else
                {
                    this.clientForm.sellFromFlag = true;
                    this.clientForm.sellOrder = new SellOrder(this.clientForm, this.clientForm.allowGTD);

                    clientForm.sellOrder.Show();
                }
            }
        }

        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_down;
            this.WindowState = FormWindowState.Minimized;
        }

        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_Normal;
        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_down;
        }

        /// <summary>
        /// Saves the form style and the grid layout to the same per-language file Load reads; a
        /// failed save is ignored so closing goes on.
        /// </summary>
        private void FinancialBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation(this);
            string path = "";
            if (this.clientForm.language == "Arabic")
            {
                path = this.clientForm.FolderPath + "\\Arabic";
            }
            else
            {
                path = this.clientForm.FolderPath + "\\English";
            }
            try
            {
                this.FinancialBalanceGrid.DisplayLayout.SaveAsXml(path + "\\FinancialBalance.xml");
            }
            catch
            { }
        }

        /// <summary>
        /// Opens the grid style dialog modally for this grid, passing the layout file name.
        /// </summary>
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GridStyle gs = new GridStyle(this.clientForm, this.FinancialBalanceGrid,"FinancialBalance.xml");
            gs.ShowDialog();
        }

        /// <summary>
        /// Runs before the row becomes active, so it reads the currency from e.Row, column 4,
        /// rather than ActiveRow. The total comes from the ClientForm and is negated under minus
        /// notation, then shown with three decimals: 2500 gives "2,500.000". Any exception is
        /// swallowed and the label keeps its old text.
        /// </summary>
        private void FinancialBalanceGrid_BeforeRowActivate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            try
            {
                string currency = e.Row.Cells[4].Value.ToString();
                Double evaluatedBalance = this.clientForm.GetTotalBalance(currency);
                if (this.clientForm.MinusNotation)
                {
                    evaluatedBalance = evaluatedBalance * (-1);
                }
                if (this.clientForm.language == "English")
                {
                    labelEvaluated.Text = "Evaluated Buying Power: " + string.Format("{0:0,0.000}", Convert.ToDouble(evaluatedBalance.ToString())) + " " + currency;
                }
                else
                {
                    labelEvaluated.Text = currency + " القدره الشرائية المقيمة " + string.Format("{0:0,0.000}", Convert.ToDouble(evaluatedBalance.ToString()));
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Same calculation for the current ActiveRow, callable from outside the form; with no
        /// active row the access throws, and the error is logged instead of shown.
        /// </summary>
        public void GetEvaluatedBalance()
        {
            try
            {
                string currency = this.FinancialBalanceGrid.ActiveRow.Cells[4].Value.ToString();
                Double evaluatedBalance = this.clientForm.GetTotalBalance(currency);
                if (this.clientForm.MinusNotation)
                {
                    evaluatedBalance = evaluatedBalance * (-1);
                }
                if (this.clientForm.language == "English")
                {
                    labelEvaluated.Text = "Evaluated Buying Power: " + string.Format("{0:0,0.000}", Convert.ToDouble(evaluatedBalance.ToString())) + " " + currency;
                }
                else
                {
                    labelEvaluated.Text = currency + " القدره الشرائية المقيمة " + string.Format("{0:0,0.000}", Convert.ToDouble(evaluatedBalance.ToString()));
                }

            }
            catch (Exception err)
            {
                this.clientForm.WriteToLogFile("GetEvaluatedbalance", err.ToString());
            }
        }
    }
}
