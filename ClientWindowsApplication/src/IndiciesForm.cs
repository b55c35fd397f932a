/*
 * Shows a grid of market indices bound to the client form's shared index table, with an up, down
 * or even arrow in each row's DirPic cell chosen from the Direction text and NetChange. The
 * constructor binds the grid, sets arrows for the rows already present with CheckIndexDirection,
 * and subscribes to the table's RowChanged so later edits redraw single rows. It then localizes
 * captions and reorders columns. The form is borderless: a rounded region is rebuilt on load and
 * resize, the top bar drags the window, and the layout is passed to ClientForm.style on closing
 * and again on load. Closing clears the client form's open flag and unsubscribes from the table.
 */
using ClientWindowsApplication.Properties;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    /// <summary>
    /// Reads and writes several ClientForm members: the shared table, language, theme switch, idle
    /// counter, and the open flags and instances of the buy and sell order forms.
    /// </summary>
    public class IndiciesForm : Form
    {
       

        /// <summary>
        /// Assigned once in the constructor. The mouse, key and close handlers also read it.
        /// </summary>
        private ClientForm clientForm;

        /// <summary>
        /// Order matters: the grid is bound and arrows are set before the columns are swapped, and
        /// the Direction/DirPic swap runs after the Arabic reversal so it acts on the final order.
        /// The RowChanged handler reads the clientForm field, which is set further down.
        /// </summary>
        public IndiciesForm(ClientForm clientForm)
        {
            TopMost = false;
            // As an owned form it stays above the client form and is minimized with it.
            clientForm.AddOwnedForm(this);
            InitializeComponent();
            // Binding builds the grid's rows and band columns from the table. Every column lookup
            // by key below therefore needs the table to have columns named NetChange, Direction,
            // DirPic, InitialIndex and the others.
            IndiciesGrid.DataSource = clientForm.IndexDataTable;
            // Must follow the binding, because CheckIndexDirection walks the grid rows, and there
            // are none before a data source is set.
            CheckIndexDirection();
            // Removed again in IndiciesForm_FormClosed.
            clientForm.IndexDataTable.RowChanged += IndexDataTable_RowChanged;
            // Two header lines let the English captions split at their "\n".
            IndiciesGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            if (clientForm.language == "Arabic")
            {

                int colCount = IndiciesGrid.DisplayLayout.Bands[0].Columns.Count;
                // Starts at the last column and steps down by one with each swap, while count
                // steps up.
                int tempCounter = colCount - 1;

                // Reverses column order for right-to-left reading by swapping from both ends
                // inward. With 9 columns this makes 4 swaps (0↔8, 1↔7, 2↔6, 3↔5), and column 4
                // stays put.
                for (int count = 0; count < colCount / 2; count++)
                {
                    IndiciesGrid.DisplayLayout.Bands[0].Columns[count].Swap(IndiciesGrid.DisplayLayout.Bands[0].Columns[tempCounter--]);
                }

                // Captions are looked up by column key, so they land on the right column whatever
                // position the reversal gave it.
                IndiciesGrid.DisplayLayout.Bands[0].Columns["InitialIndex"].Header.Caption = "القيمة الإبتدائية";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["NetChange"].Header.Caption = "التغير الكلي";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["ChangePercent"].Header.Caption = "معدل التغير";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["HighValue"].Header.Caption = "أعلى سعر";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["LowValue"].Header.Caption = "أقل سعر";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = "القيمة";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["Direction"].Header.Caption = "الإتجاه";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["DirPic"].Header.Caption = "الإتجاه";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["Index"].Header.Caption = "المؤشر";

                IndiciesGrid.Font = new Font("Tahoma", 10, FontStyle.Regular);
            }
            else
            {
                // DirPic takes the English caption "Direction" because the Direction text column
                // itself is hidden below.
                IndiciesGrid.DisplayLayout.Bands[0].Columns["DirPic"].Header.Caption = "Direction";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["InitialIndex"].Header.Caption = "Initial\nIndex";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["NetChange"].Header.Caption = "Net\nChange";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["ChangePercent"].Header.Caption = "Change\nPercent";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["HighValue"].Header.Caption = "High\nValue";
                IndiciesGrid.DisplayLayout.Bands[0].Columns["LowValue"].Header.Caption = "Low\nValue";
            }
            // The text Direction column stays hidden. The swap puts the DirPic arrow column where
            // Direction sat.
            IndiciesGrid.DisplayLayout.Bands[0].Columns["Direction"].Hidden = true;
            IndiciesGrid.DisplayLayout.Bands[0].Columns["Direction"].Swap(
                IndiciesGrid.DisplayLayout.Bands[0].Columns["DirPic"]);
            this.clientForm = clientForm;
            SwitchView(clientForm.language);
            if (clientForm.ApplyTheme)
            {
                clientForm.SetFormTheme(this);
            }

        }
        
        private void IndexDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The table row's position is used as the grid row index, so grid rows must stay in
            // table order. Header clicks select rather than sort.
            int index = clientForm.IndexDataTable.Rows.IndexOf(e.Row);
            // Kept at 0 unless the cell holds text, so an empty NetChange can never produce an up
            // or down arrow.
            double netChange = 0;
            // An empty NetChange counts as 0. Any other text must parse as a double in the current
            // culture, or double.Parse throws.
            if (clientForm.IndexDataTable.Rows[index]["NetChange"].ToString() != "")
            {
                netChange = double.Parse(clientForm.IndexDataTable.Rows[index]["NetChange"].ToString());
            }
            // Up and down arrows need both the sign character and a positive NetChange. A zero or
            // empty net change always shows the even arrow, whatever Direction holds.
            if (clientForm.IndexDataTable.Rows[index]["Direction"].ToString() == "+" && netChange > 0)
            {
                IndiciesGrid.Rows[index].Cells["DirPic"].Appearance.Image = Resources.shareUP;
            }
            else if (clientForm.IndexDataTable.Rows[index]["Direction"].ToString() == "-" && netChange > 0)
            {
                // For example, Direction "-" with NetChange "2.5" gives 2.5 > 0 and the down
                // arrow. Direction "-" with "-2.5" fails the test and falls through to the even
                // arrow.
                IndiciesGrid.Rows[index].Cells["DirPic"].Appearance.Image = Resources.shareDOWN;
            }
            else if (clientForm.IndexDataTable.Rows[index]["Direction"].ToString() == "N")
            {
                IndiciesGrid.Rows[index].Cells["DirPic"].Appearance.Image = Resources.shareEven;
            }
            else
            {
                // Direction "N" and any other text, an empty one included, end with the same even
                // arrow.
                IndiciesGrid.Rows[index].Cells["DirPic"].Appearance.Image = Resources.shareEven;
            }
            // Centering is set on every call because the cell's appearance is set per row, not per
            // column.
            IndiciesGrid.Rows[index].Cells["DirPic"].Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
        }

        /// <summary>
        /// Sets arrows for the rows already there when the form opens. Later edits go through
        /// IndexDataTable_RowChanged, which uses the same rules, so change both together.
        /// </summary>
        private void CheckIndexDirection()
        {
            // Reads the grid cells, not the table, so it works on whatever rows the binding has
            // produced so far.
            for (int i = 0; i < IndiciesGrid.Rows.Count; i++)
            {
                double netChange = 0;
                if (IndiciesGrid.Rows[i].Cells["NetChange"].Value.ToString() != "")
                {
                    netChange = double.Parse(IndiciesGrid.Rows[i].Cells["NetChange"].Value.ToString());
                }
                if (IndiciesGrid.Rows[i].Cells["Direction"].Value.ToString() == "+" && netChange > 0)
                {
                    IndiciesGrid.Rows[i].Cells["DirPic"].Appearance.Image = Resources.shareUP;
                }
                else if (IndiciesGrid.Rows[i].Cells["Direction"].Value.ToString() == "-" && netChange > 0)
                {
                    IndiciesGrid.Rows[i].Cells["DirPic"].Appearance.Image = Resources.shareDOWN;
                }
                else if (IndiciesGrid.Rows[i].Cells["Direction"].Value.ToString() == "N")
                {
                    IndiciesGrid.Rows[i].Cells["DirPic"].Appearance.Image = Resources.shareEven;
                }
                else
                {
                    IndiciesGrid.Rows[i].Cells["DirPic"].Appearance.Image = Resources.shareEven;
                }
                IndiciesGrid.Rows[i].Cells["DirPic"].Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            }
        }

        /// <summary>
        /// Changes only the title label. Column captions and the grid font are handled in the
        /// constructor.
        /// </summary>
        private void SwitchView(string language)
        {
            // Any other language keeps the designer title "Indices".
            if (language.ToLower() == "arabic")
            {
                label1.Text = "المؤشرات";
                // Tahoma replaces the designer's Verdana for the Arabic title.
                label1.Font = new Font("Tahoma", 12, FontStyle.Bold);
            }
 
        }
        private void IndiciesForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse movement over the form resets the session idle counter.
            clientForm.SessionExpiredCounter = 0;
        }


        private void IndiciesForm_Load(object sender, EventArgs e)
        {
            // Restores the layout that IndiciesForm_FormClosing saves.
            ClientForm.style.DeSerialisation(this);
            // The edge and corner panels, which carry sizing cursors in the designer, are handed
            // to ResizeClass. The object is not kept in a field.
            ResizeClass resizeClass = new ResizeClass(this, panelRight, panelDown, panelLeft, panelRUp, panelCorner);
            // A region has a fixed size, so it is rebuilt on every resize. The 20 by 20 ellipse
            // gives the corner rounding.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
            Region = System.Drawing.Region.FromHrgn(hRgn);
            // Frees the GDI region handle once the Region has been built from it, so each call
            // leaves no GDI object behind.
            DeleteObject(hRgn);
            // The form is never shown minimized when it loads.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;

            }
        }

        private void IndiciesForm_Resize(object sender, EventArgs e)
        {
            // Same rounding as on load. Without it the old region would clip a larger form or
            // leave a smaller one with square corners.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
            Region = System.Drawing.Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
        }

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            // Shows the pressed image before the form closes.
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

        /// <summary>
        /// Returns a GDI region handle that the caller must release with DeleteObject.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect,      // x-coordinate of upper-left corner
            int nTopRect,       // y-coordinate of upper-left corner
            int nRightRect,     // x-coordinate of lower-right corner
            int nBottomRect,    // y-coordinate of lower-right corner
            int nWidthEllipse,  // width of ellipse
            int nHeightEllipse  // height of ellipse
            );

        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        //form move
        public const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Win32 message and hit-test values for a left button press on a window's non-client
        /// caption area.
        /// </summary>
        public const int HT_CAPTION = 0x2;

        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd,
                         int Msg, int wParam, int lParam);

        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing capture and then sending a caption click lets Windows drag this
                // borderless form as if its title bar were pressed.
                ReleaseCapture();
                // label1 is wired to this handler too, so dragging the title text also moves the
                // form.
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Runs after IndiciesForm_FormClosing has saved the layout.
        /// </summary>
        private void IndiciesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the flag lets the client form open a new indices window.
            clientForm.indiciesFormFlag = false;
            // The table belongs to clientForm and outlives this form, so the handler must be
            // removed or it keeps running against a closed grid.
            clientForm.IndexDataTable.RowChanged -= IndexDataTable_RowChanged;
        }

        /// <summary>
        /// KeyPreview is on, so these keys work even while the grid has focus.
        /// </summary>
        private void IndiciesForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Closing here also runs FormClosing and FormClosed, so the layout is saved and the
            // handler is removed.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.F4)
            {
                // A set flag means the order form is already open, so it is brought forward and no
                // second one is made.
                if (clientForm.buyFormFlag)
                {
                    clientForm.FormActivation(clientForm.buyOrder);
                }
                else
                {
                    clientForm.buyFormFlag = true;
                    // The new order form gets the client form and its allowGTD setting. Its flag
                    // is set before the form is shown, so a second F4 press brings it forward
                    // instead of making another.
                    clientForm.buyOrder = new BuyOrder(clientForm, clientForm.allowGTD);
                    clientForm.buyOrder.Show();
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // Same rule for the sell form.
                if (clientForm.sellFromFlag)
                {
                    clientForm.FormActivation(clientForm.sellOrder);
                }
                else
                {
                    // The flag is set before Show, as for the buy form.
                    clientForm.sellFromFlag = true;
                    clientForm.sellOrder = new SellOrder(clientForm, clientForm.allowGTD);
                    clientForm.sellOrder.Show();
                }
            }
        }

        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Resources.Minimize_down;
            // The pressed image stays until the pointer leaves and pictureBoxMinimize_MouseLeave
            // restores it.
            WindowState = FormWindowState.Minimized;

        }

        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Resources.Minimize_Normal;
        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Resources.Minimize_down;

        }

        private void IndiciesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs while the form and its controls still exist, so their state can be read before
            // disposal.
            ClientForm.style.Serialisation(this);

        }

        /// <summary>
        /// Designer layout for the grid, frame panels and title bar. HeaderClickAction is Select,
        /// so clicking a header does not sort, which keeps grid rows in table order for the
        /// RowChanged handler. Users may move and swap columns within the band, but cells are found
        /// by key, so those moves do not affect the arrow code. Controls are added with the grid
        /// first and panelUp last, so in WinForms docking the edge panels take their sides before
        /// the grid fills the remaining space.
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
            IndiciesGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            panelLeft = new System.Windows.Forms.Panel();
            panelRight = new System.Windows.Forms.Panel();
            panelDown = new System.Windows.Forms.Panel();
            panelCorner = new System.Windows.Forms.Panel();
            panelUp = new System.Windows.Forms.Panel();
            pictureBoxMinimize = new System.Windows.Forms.PictureBox();
            pictureBoxClose = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            panelRUp = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)IndiciesGrid).BeginInit();
            panelDown.SuspendLayout();
            panelUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxMinimize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxClose).BeginInit();
            SuspendLayout();
            // 
            // IndiciesGrid
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(26, 55, 92);
            IndiciesGrid.DisplayLayout.Appearance = appearance1;
            IndiciesGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance2.BorderColor3DBase = System.Drawing.Color.FromArgb(26, 55, 92);
            appearance2.ImageBackground = ClientWindowsApplication.Properties.Resources.MarketWatchHeader_BG;
            ultraGridBand1.Header.Appearance = appearance2;
            IndiciesGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            IndiciesGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            IndiciesGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            IndiciesGrid.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            IndiciesGrid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            IndiciesGrid.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            IndiciesGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            IndiciesGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            IndiciesGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            IndiciesGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            IndiciesGrid.DisplayLayout.MaxColScrollRegions = 1;
            IndiciesGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.ForeColor = System.Drawing.Color.White;
            IndiciesGrid.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.FromArgb(58, 87, 124);
            appearance7.ForeColor = System.Drawing.Color.White;
            IndiciesGrid.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            IndiciesGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            IndiciesGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            IndiciesGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            IndiciesGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            IndiciesGrid.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            IndiciesGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            IndiciesGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            IndiciesGrid.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            IndiciesGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BorderColor = System.Drawing.Color.DarkGray;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            IndiciesGrid.DisplayLayout.Override.CellAppearance = appearance8;
            IndiciesGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            IndiciesGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            IndiciesGrid.DisplayLayout.Override.FixedCellAppearance = appearance9;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance10.BorderColor3DBase = System.Drawing.Color.FromArgb(26, 55, 92);
            IndiciesGrid.DisplayLayout.Override.FixedHeaderAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            IndiciesGrid.DisplayLayout.Override.GroupByRowAppearance = appearance11;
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
            IndiciesGrid.DisplayLayout.Override.HeaderAppearance = appearance12;
            IndiciesGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            IndiciesGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance13.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            IndiciesGrid.DisplayLayout.Override.HotTrackHeaderAppearance = appearance13;
            IndiciesGrid.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance14.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            IndiciesGrid.DisplayLayout.Override.RowAlternateAppearance = appearance14;
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.Color.FromArgb(128, 128, 255);
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.FontData.BoldAsString = "False";
            appearance15.FontData.Name = "Verdana";
            IndiciesGrid.DisplayLayout.Override.RowAppearance = appearance15;
            IndiciesGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.Color.FromArgb(58, 87, 124);
            IndiciesGrid.DisplayLayout.Override.SelectedCellAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            IndiciesGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            appearance18.BackColor2 = System.Drawing.SystemColors.GradientActiveCaption;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            scrollBarLook1.Appearance = appearance18;
            IndiciesGrid.DisplayLayout.ScrollBarLook = scrollBarLook1;
            IndiciesGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            IndiciesGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            IndiciesGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            IndiciesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            IndiciesGrid.Location = new System.Drawing.Point(7, 46);
            IndiciesGrid.Name = "IndiciesGrid";
            IndiciesGrid.Size = new System.Drawing.Size(512, 277);
            IndiciesGrid.TabIndex = 103;
            IndiciesGrid.Text = "Market Watch";
            // 
            // panelLeft
            // 
            panelLeft.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            panelLeft.BackgroundImage = ClientWindowsApplication.Properties.Resources.blue_left;
            panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            panelLeft.Location = new System.Drawing.Point(0, 46);
            panelLeft.Name = "panelLeft";
            panelLeft.Size = new System.Drawing.Size(7, 277);
            panelLeft.TabIndex = 100;
            // 
            // panelRight
            // 
            panelRight.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            panelRight.BackgroundImage = ClientWindowsApplication.Properties.Resources.blue_right;
            panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            panelRight.Location = new System.Drawing.Point(519, 46);
            panelRight.Name = "panelRight";
            panelRight.Size = new System.Drawing.Size(7, 277);
            panelRight.TabIndex = 102;
            // 
            // panelDown
            // 
            panelDown.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            panelDown.BackgroundImage = ClientWindowsApplication.Properties.Resources.BottomsdieBars;
            panelDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panelDown.Controls.Add(panelCorner);
            panelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelDown.Location = new System.Drawing.Point(0, 323);
            panelDown.Name = "panelDown";
            panelDown.Size = new System.Drawing.Size(526, 7);
            panelDown.TabIndex = 101;
            // 
            // panelCorner
            // 
            panelCorner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            panelCorner.BackColor = System.Drawing.Color.Transparent;
            panelCorner.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            panelCorner.Location = new System.Drawing.Point(499, -11);
            panelCorner.Name = "panelCorner";
            panelCorner.Size = new System.Drawing.Size(23, 18);
            panelCorner.TabIndex = 131;
            // 
            // panelUp
            // 
            panelUp.BackgroundImage = ClientWindowsApplication.Properties.Resources.TopBar;
            panelUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panelUp.Controls.Add(pictureBoxMinimize);
            panelUp.Controls.Add(pictureBoxClose);
            panelUp.Controls.Add(label1);
            panelUp.Controls.Add(panelRUp);
            panelUp.Dock = System.Windows.Forms.DockStyle.Top;
            panelUp.Location = new System.Drawing.Point(0, 0);
            panelUp.Name = "panelUp";
            panelUp.Size = new System.Drawing.Size(526, 46);
            panelUp.TabIndex = 99;
            panelUp.MouseDown += panelUp_MouseDown;
            // 
            // pictureBoxMinimize
            // 
            pictureBoxMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            pictureBoxMinimize.Image = ClientWindowsApplication.Properties.Resources.Minimize_Normal;
            pictureBoxMinimize.Location = new System.Drawing.Point(398, 0);
            pictureBoxMinimize.Name = "pictureBoxMinimize";
            pictureBoxMinimize.Size = new System.Drawing.Size(46, 25);
            pictureBoxMinimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMinimize.TabIndex = 74;
            pictureBoxMinimize.TabStop = false;
            pictureBoxMinimize.MouseLeave += pictureBoxMinimize_MouseLeave;
            pictureBoxMinimize.Click += pictureBoxMinimize_Click;
            // 
            // pictureBoxClose
            // 
            pictureBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            pictureBoxClose.Image = ClientWindowsApplication.Properties.Resources.Close_Normal;
            pictureBoxClose.Location = new System.Drawing.Point(444, 0);
            pictureBoxClose.Name = "pictureBoxClose";
            pictureBoxClose.Size = new System.Drawing.Size(47, 25);
            pictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxClose.TabIndex = 17;
            pictureBoxClose.TabStop = false;
            pictureBoxClose.Click += pictureBoxClose_Click;
            pictureBoxClose.MouseLeave += pictureBoxClose_MouseLeave;
            pictureBoxClose.MouseEnter += pictureBoxClose_MouseEnter;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(25, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(71, 18);
            label1.TabIndex = 11;
            label1.Text = "Indices";
            label1.MouseDown += panelUp_MouseDown;
            // 
            // panelRUp
            // 
            panelRUp.BackColor = System.Drawing.Color.Transparent;
            panelRUp.Cursor = System.Windows.Forms.Cursors.SizeNS;
            panelRUp.Dock = System.Windows.Forms.DockStyle.Top;
            panelRUp.Location = new System.Drawing.Point(0, 0);
            panelRUp.Name = "panelRUp";
            panelRUp.Size = new System.Drawing.Size(526, 5);
            panelRUp.TabIndex = 106;
            // 
            // IndiciesForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            ClientSize = new System.Drawing.Size(526, 330);
            Controls.Add(IndiciesGrid);
            Controls.Add(panelLeft);
            Controls.Add(panelRight);
            Controls.Add(panelDown);
            Controls.Add(panelUp);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            MinimumSize = new System.Drawing.Size(100, 100);
            Name = "IndiciesForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Indices";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(IndiciesForm_FormClosed);
            Resize += new System.EventHandler(IndiciesForm_Resize);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(IndiciesForm_FormClosing);
            MouseMove += new System.Windows.Forms.MouseEventHandler(IndiciesForm_MouseMove);
            KeyDown += new System.Windows.Forms.KeyEventHandler(IndiciesForm_KeyDown);
            Load += new System.EventHandler(IndiciesForm_Load);
            ((System.ComponentModel.ISupportInitialize)IndiciesGrid).EndInit();
            panelDown.ResumeLayout(false);
            panelUp.ResumeLayout(false);
            panelUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxMinimize).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxClose).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// Stays null unless components are added to it, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container only on an explicit dispose, then lets the base Form release its
        /// controls and handle.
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
        /// The left, right and bottom panels are 7 pixels wide and form the visible frame of the
        /// borderless window.
        /// </summary>
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelDown;
        private System.Windows.Forms.Panel panelUp;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private System.Windows.Forms.Label label1;
        private UltraGrid IndiciesGrid;
        private System.Windows.Forms.PictureBox pictureBoxMinimize;
        private System.Windows.Forms.Panel panelCorner;
        private System.Windows.Forms.Panel panelRUp;

    }
}
