/*
 * Shows the executions of one order in a borderless window and sends the request for them while it
 * is being built. The constructor clears the main form's shared order-details table, binds the
 * grid to it, sends the request, and records the message under the main form's current outgoing
 * sequence number. OrderDetailsRecieved fills one reply row of that table by index with the
 * order's symbol and a reserved value, which GetCommission supplies the fee part of. Load restores
 * the saved layout and FormClosing saves it again. While this window has focus, keyboard shortcuts
 * close it or open the buy and sell windows on the main form.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    /// <summary>
    /// Lists the executions of one order, which the server returns after the request sent from the
    /// constructor.
    /// </summary>
    public class OrderDetails : Form
    {
        /// <summary>
        /// Main form, kept for the whole life of the window: it supplies the language, the shared
        /// tables, the send call and the buy and sell window state that later events use.
        /// </summary>
        private ClientForm clientForm;
        private Client.Client client;
        /// <summary>
        /// Side, price and Symbol belong to the order, not to a reply row; OrderDetailsRecieved
        /// applies the same three values to every row it fills.
        /// </summary>
        private string Side;
        private double price;
        private string Symbol;
        private UltraGrid OrderDetailsGrid;
        private Panel panelDown;
        private Panel panelUp;
        private Label lasttenLbl;
        private PictureBox pictureBoxClose;
        private Panel panelLeft;
        private Panel panelRight;
        private PictureBox pictureBoxMinimize;
        private Panel panelCorner;
        private Panel panelRUp;
        /// <summary>
        /// Copied once from the main form in the constructor, so a later language change on the
        /// main form does not reach an open window.
        /// </summary>
        private string language = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used together by panelUp_MouseDown to start a window drag.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// Returns a region handle that OrderDetails_Load turns into the form's Region.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner... Left Position
            int nTopRect,      // y-coordinate of upper-left corner... Top Positon
            int nRightRect,    // x-coordinate of lower-right corner...Width
            int nBottomRect,   // y-coordinate of lower-right corner...Height
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// The language is read before InitializeComponent so the Arabic caption can replace the
        /// English one. OrderID is only placed in the request and is not stored on the form.
        /// </summary>
        public OrderDetails(ClientForm clientForm, string OrderID, string Side, double Price, string Symbol)
        {
            this.language = clientForm.language;
            TopMost = false;
            // An owned form is never displayed behind its owner and is minimized and closed with
            // it.
            clientForm.AddOwnedForm(this);
            this.InitializeComponent();
            // InitializeComponent has already set the English caption, so the Arabic one is
            // applied after it. ToLower makes the language check ignore case.
            if (language.ToLower() == "arabic")
            {
                this.lasttenLbl.Text = "تفاصيل الطلب";
            }
            this.clientForm = clientForm;
            this.Side = Side;
            price = Price;
            this.Symbol = Symbol;

            // The table is shared with the main form, so earlier rows are cleared before binding.
            // Reply rows for this request then start from an empty table.
            clientForm.OrderDetailsTable.Clear();
            // Binding after Clear means the grid starts empty and shows reply rows as they are
            // added to the shared table.
            this.OrderDetailsGrid.DataSource = this.clientForm.OrderDetailsTable;
            if (language.ToLower() == "arabic")
            {
                // Swapping column x with column j-- reverses the column order for right-to-left
                // reading. With 7 columns, 3 swaps run (0↔6, 1↔5, 2↔4) and column 3 stays in
                // place. An even count leaves no middle column.
                int i = this.OrderDetailsGrid.DisplayLayout.Bands[0].Columns.Count;
                // j starts at the last index and moves left while x moves right, so each pair is
                // swapped once.
                int j = i - 1;
                for (int x = 0; x < i / 2; x++)
                {
                    this.OrderDetailsGrid.DisplayLayout.Bands[0].Columns[x].Swap(this.OrderDetailsGrid.DisplayLayout.Bands[0].Columns[j--]);
                }
                // Captions are looked up by column key rather than position, so they land on the
                // right columns after the swaps.
                this.OrderDetailsGrid.DisplayLayout.Bands[0].Columns["ID"].Header.Caption = "الرقم";
                this.OrderDetailsGrid.DisplayLayout.Bands[0].Columns["Symbol"].Header.Caption = "السهم";
                this.OrderDetailsGrid.DisplayLayout.Bands[0].Columns["Price"].Header.Caption = "السعر";
                this.OrderDetailsGrid.DisplayLayout.Bands[0].Columns["Volume"].Header.Caption = "الحجم";
                this.OrderDetailsGrid.DisplayLayout.Bands[0].Columns["ReservedValue"].Header.Caption = "المحجوز";
                this.OrderDetailsGrid.DisplayLayout.Bands[0].Columns["ActualValue"].Header.Caption = "المفعّل";
                this.OrderDetailsGrid.DisplayLayout.Bands[0].Columns["DateTime"].Header.Caption = "الوقت";
            }
            windowsGenericDLL.WindowsGenericDLL generic = new windowsGenericDLL.WindowsGenericDLL();
            Client.Client client = new Client.Client();
            try
            {
                // The current sequence number goes into the header and is stored with the message.
                // It is incremented only after SendToServer returns, so a failed send neither
                // advances the number nor records the message.
                string Header = generic.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "ODR", ClientForm.serverSocket, ClientForm.AccountNumber);
                string orderDetailsRequest = client.OrderDetailsMessage(Header, OrderID);
                clientForm.SendToServer(orderDetailsRequest, ClientForm.serverSocket);
                windowsGenericDLL.messagesStructure messages = new windowsGenericDLL.messagesStructure();
                messages.message = orderDetailsRequest;
                messages.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                ClientForm.OutGowingMessages.Add(messages);
                ClientForm.OutGowingSequenceNumber += 1;
            }
            catch (Exception ex)
            {
                clientForm.WriteToLogFile("OrdersDetails", ex.ToString());
                // A send failure is logged and shown in a modal message, and the window still
                // opens.
                Message messageForm = new Message(clientForm, "", "Connection with MW Server Fail", false, this.language);
                // ShowDialog blocks the constructor until the message is dismissed, and the window
                // is shown only after that.
                messageForm.ShowDialog();
            }
            //(-------- After all codes, you set the form's theme --------)
            if (clientForm.ApplyTheme)
            {
                this.clientForm.SetFormTheme(this);
            }
        }

        private void OrderDetails_Load(object sender, EventArgs e)
        {
            ClientForm.style.DeSerialisation(this);
            // The corners are clipped with a 20 by 20 ellipse. The size used is the one in effect
            // after DeSerialisation has restored the saved layout, so the two steps keep this
            // order.
            this.Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0, this.Width, this.Height, 20, 20));
            // If the restored state is minimized, the window is shown in its normal state instead.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Fills one reply row of the shared table, identified by index. Volume must parse as a
        /// number or double.Parse throws. Example: price 10 and volume 100 give 1000; a commission
        /// of 5 makes 1005 for a buy and 995 for a sell.
        /// </summary>
        public void OrderDetailsRecieved(int index)
        {
            clientForm.OrderDetailsTable.Rows[index]["Symbol"] = Symbol;
            // The order's own price is used, not the row's Price column. The volume cell is read
            // as text and parsed.
            double val = price * double.Parse(clientForm.OrderDetailsTable.Rows[index]["Volume"].ToString());
            // Both the English and the Arabic side words count as buy. Any other value is handled
            // as a sell.
            if (Side == "Buy" || Side == "شراء")
            {
                clientForm.OrderDetailsTable.Rows[index]["ReservedValue"] = val + GetCommission(Symbol, val);
            }
            else
            {
                clientForm.OrderDetailsTable.Rows[index]["ReservedValue"] = val - GetCommission(Symbol, val);
            }
        }

        /// <summary>
        /// Sums the four fee parts returned for the symbol's share and the traded value. Example:
        /// tax 1.234, fees 2, custom 0.5 and VAT 0.3 sum to 4.034, which is returned as 4.03.
        /// </summary>
        private double GetCommission(string symbol, double value)
        {
            double tax = 0, commissionFees = 0, vat = 0, customFees = 0;

            // The field is replaced with a new instance on each call.
            client = new Client.Client();
            string shareID = client.getShareIDBySymbol(symbol, clientForm.SymbolInfoTable);
            // The four parts come back as out parameters for the share found from the symbol and the
            // traded value, then summed below.
            client.GetRatiosAndVat(out tax, out commissionFees, out customFees, out vat, shareID, value, clientForm.CustomerCommissionTable
              , clientForm.DealCommissionTable, clientForm.SpecialRatioTable, clientForm.SpecialRatioTypesTable, clientForm.CurrenciesInfoTable
              , clientForm.ShamelRatesTable, clientForm.MarketInfoTable, clientForm.SymbolInfoTable);

            double commission = tax + commissionFees + vat + customFees;
            // Only the summed commission is rounded to 2 decimals. The price times volume value is
            // left unrounded.
            commission = Math.Round(commission, 2);
            return commission;
        }

        /// <summary>
        /// The pressed image is set just before the window closes, and FormClosing still runs to
        /// save the layout.
        /// </summary>
        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_dowm;
            this.Close();
        }

        /// <summary>
        /// Entering and leaving swap between the pressed and normal images, so the button looks
        /// pressed while hovered.
        /// </summary>
        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_dowm;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_Normal;
        }

        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the capture and posting a caption click makes Windows drag the
                // borderless form as if its title bar were held.
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// The handler receives keys even when the grid has focus because KeyPreview is set in
        /// InitializeComponent. Escape closes this window only, while F4 and F5 act on the main
        /// form.
        /// </summary>
        private void OrderDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.F4)
            {
                // An open buy window is brought forward instead of opening a second one. The flag
                // marks that one exists.
                if (clientForm.buyFormFlag)
                {
                    clientForm.FormActivation(clientForm.buyOrder);
                }
                else
                {
                    // The flag is set before the window is created, so a second F4 press finds it
                    // already set and only brings the window forward.
                    clientForm.buyFormFlag = true;
                    clientForm.buyOrder = new BuyOrder(clientForm, clientForm.allowGTD);
                    clientForm.buyOrder.Show();
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // The same rule as the buy shortcut applies, using the sell window and its flag.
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

        /// <summary>
        /// Shows the pressed image and minimizes. OrderDetails_Load sets a minimized window back to
        /// normal only when it loads.
        /// </summary>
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

        private void OrderDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the layout that OrderDetails_Load restores on the next opening.
            ClientForm.style.Serialisation(this);
        }

        /// <summary>
        /// Releases components when it was created and then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single-band grid that selects whole rows on click and allows no adding,
        /// deleting, column moving, grouping or filtering. Columns resize to fill the width. Panels
        /// docked on every side give the borderless window its frame. The title panel and its label
        /// both send MouseDown to the drag handler. The form has no border, does not appear in the
        /// taskbar and opens centred on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.OrderDetailsGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelDown = new System.Windows.Forms.Panel();
            this.panelCorner = new System.Windows.Forms.Panel();
            this.panelUp = new System.Windows.Forms.Panel();
            this.pictureBoxMinimize = new System.Windows.Forms.PictureBox();
            this.lasttenLbl = new System.Windows.Forms.Label();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.panelRUp = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.OrderDetailsGrid)).BeginInit();
            this.panelDown.SuspendLayout();
            this.panelUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // OrderDetailsGrid
            // 
            this.OrderDetailsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(26, 55, 92);
            this.OrderDetailsGrid.DisplayLayout.Appearance = appearance1;
            this.OrderDetailsGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeaderLines = 2;
            appearance2.BorderColor3DBase = System.Drawing.Color.FromArgb(26, 55, 92);
            appearance2.ImageBackground = global::ClientWindowsApplication.Properties.Resources.MarketWatchHeader_BG;
            ultraGridBand1.Header.Appearance = appearance2;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.OrderDetailsGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.OrderDetailsGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OrderDetailsGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.OrderDetailsGrid.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.OrderDetailsGrid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.OrderDetailsGrid.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.OrderDetailsGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.OrderDetailsGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.OrderDetailsGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.OrderDetailsGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.OrderDetailsGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.OrderDetailsGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.OrderDetailsGrid.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.FromArgb(58, 87, 124);
            appearance7.ForeColor = System.Drawing.Color.White;
            this.OrderDetailsGrid.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.OrderDetailsGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.OrderDetailsGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.OrderDetailsGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.OrderDetailsGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.OrderDetailsGrid.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.OrderDetailsGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.OrderDetailsGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.OrderDetailsGrid.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            this.OrderDetailsGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BorderColor = System.Drawing.Color.DarkGray;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.OrderDetailsGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.OrderDetailsGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.OrderDetailsGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.OrderDetailsGrid.DisplayLayout.Override.FixedCellAppearance = appearance9;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance10.BorderColor3DBase = System.Drawing.Color.FromArgb(26, 55, 92);
            this.OrderDetailsGrid.DisplayLayout.Override.FixedHeaderAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.OrderDetailsGrid.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            appearance12.BackColor2 = System.Drawing.Color.White;
            appearance12.BorderColor3DBase = System.Drawing.Color.FromArgb(26, 55, 92);
            appearance12.FontData.BoldAsString = "True";
            appearance12.FontData.Name = "Verdana";
            appearance12.ForeColor = System.Drawing.Color.FromArgb(58, 87, 124);
            appearance12.ImageBackgroundOrigin = Infragistics.Win.ImageBackgroundOrigin.Form;
            appearance12.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance12.TextHAlignAsString = "Center";
            appearance12.TextVAlignAsString = "Middle";
            this.OrderDetailsGrid.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.OrderDetailsGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.OrderDetailsGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance13.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            this.OrderDetailsGrid.DisplayLayout.Override.HotTrackHeaderAppearance = appearance13;
            this.OrderDetailsGrid.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.OnlyWhenSorted;
            appearance14.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            this.OrderDetailsGrid.DisplayLayout.Override.RowAlternateAppearance = appearance14;
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.Color.FromArgb(128, 128, 255);
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.OrderDetailsGrid.DisplayLayout.Override.RowAppearance = appearance15;
            this.OrderDetailsGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.Color.FromArgb(58, 87, 124);
            this.OrderDetailsGrid.DisplayLayout.Override.SelectedCellAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.OrderDetailsGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            appearance18.BackColor2 = System.Drawing.SystemColors.GradientActiveCaption;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            scrollBarLook1.Appearance = appearance18;
            this.OrderDetailsGrid.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.OrderDetailsGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.OrderDetailsGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.OrderDetailsGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.OrderDetailsGrid.Location = new System.Drawing.Point(12, 45);
            this.OrderDetailsGrid.Name = "OrderDetailsGrid";
            this.OrderDetailsGrid.Size = new System.Drawing.Size(638, 238);
            this.OrderDetailsGrid.TabIndex = 106;
            this.OrderDetailsGrid.Text = "Market Watch";
            // 
            // panelDown
            // 
            this.panelDown.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelDown.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.BottomsdieBars;
            this.panelDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDown.Controls.Add(this.panelCorner);
            this.panelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDown.Location = new System.Drawing.Point(0, 283);
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new System.Drawing.Size(656, 7);
            this.panelDown.TabIndex = 104;
            // 
            // panelCorner
            // 
            this.panelCorner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCorner.BackColor = System.Drawing.Color.Transparent;
            this.panelCorner.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panelCorner.Location = new System.Drawing.Point(630, -11);
            this.panelCorner.Name = "panelCorner";
            this.panelCorner.Size = new System.Drawing.Size(23, 18);
            this.panelCorner.TabIndex = 131;
            // 
            // panelUp
            // 
            this.panelUp.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.TopBar;
            this.panelUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelUp.Controls.Add(this.pictureBoxMinimize);
            this.panelUp.Controls.Add(this.lasttenLbl);
            this.panelUp.Controls.Add(this.pictureBoxClose);
            this.panelUp.Controls.Add(this.panelRUp);
            this.panelUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUp.Location = new System.Drawing.Point(0, 0);
            this.panelUp.Name = "panelUp";
            this.panelUp.Size = new System.Drawing.Size(656, 46);
            this.panelUp.TabIndex = 107;
            this.panelUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // pictureBoxMinimize
            // 
            this.pictureBoxMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_Normal;
            this.pictureBoxMinimize.Location = new System.Drawing.Point(528, 0);
            this.pictureBoxMinimize.Name = "pictureBoxMinimize";
            this.pictureBoxMinimize.Size = new System.Drawing.Size(46, 25);
            this.pictureBoxMinimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxMinimize.TabIndex = 74;
            this.pictureBoxMinimize.TabStop = false;
            this.pictureBoxMinimize.MouseLeave += new System.EventHandler(this.pictureBoxMinimize_MouseLeave);
            this.pictureBoxMinimize.Click += new System.EventHandler(this.pictureBoxMinimize_Click);
            this.pictureBoxMinimize.MouseEnter += new System.EventHandler(this.pictureBoxMinimize_MouseEnter);
            // 
            // lasttenLbl
            // 
            this.lasttenLbl.AutoSize = true;
            this.lasttenLbl.BackColor = System.Drawing.Color.Transparent;
            this.lasttenLbl.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lasttenLbl.ForeColor = System.Drawing.Color.White;
            this.lasttenLbl.Location = new System.Drawing.Point(25, 15);
            this.lasttenLbl.Name = "lasttenLbl";
            this.lasttenLbl.Size = new System.Drawing.Size(117, 19);
            this.lasttenLbl.TabIndex = 3;
            this.lasttenLbl.Text = "Order Details";
            this.lasttenLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_Normal;
            this.pictureBoxClose.Location = new System.Drawing.Point(574, 0);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(47, 25);
            this.pictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxClose.TabIndex = 17;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.MouseLeave += new System.EventHandler(this.pictureBoxClose_MouseLeave);
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            this.pictureBoxClose.MouseEnter += new System.EventHandler(this.pictureBoxClose_MouseEnter);
            // 
            // panelRUp
            // 
            this.panelRUp.BackColor = System.Drawing.Color.Transparent;
            this.panelRUp.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.panelRUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRUp.Location = new System.Drawing.Point(0, 0);
            this.panelRUp.Name = "panelRUp";
            this.panelRUp.Size = new System.Drawing.Size(656, 5);
            this.panelRUp.TabIndex = 106;
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelLeft.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.blue_left;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 46);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(10, 237);
            this.panelLeft.TabIndex = 108;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelRight.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.blue_right;
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(649, 46);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(7, 237);
            this.panelRight.TabIndex = 109;
            // 
            // OrderDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 290);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelDown);
            this.Controls.Add(this.panelUp);
            this.Controls.Add(this.OrderDetailsGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "OrderDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Order Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderDetails_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderDetails_KeyDown);
            this.Load += new System.EventHandler(this.OrderDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.OrderDetailsGrid)).EndInit();
            this.panelDown.ResumeLayout(false);
            this.panelUp.ResumeLayout(false);
            this.panelUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
