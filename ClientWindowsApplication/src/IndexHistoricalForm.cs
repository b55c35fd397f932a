/*
 * Shows the past values of one index, chosen in a combo box, as a grid and a line chart in a
 * borderless window with rounded corners. Load fills the combo box from ClientForm's
 * IndexDataTable, and each selection clears ClientForm's IndexHistoricalTable and sends a history
 * request to the server under the current outgoing sequence number. DrawChart binds the grid to
 * that shared table and plots whatever rows it holds when called. The window also reads and sets
 * ClientForm state: the history flag, the buy and sell window flags, the session expiry counter,
 * the language and the theme. Layout is saved on closing and restored on load, and the rounded
 * region is rebuilt on every resize.
 */
namespace ClientWindowsApplication
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Telerik.WinControls.UI;
    using Appearance = Infragistics.Win.Appearance;

    /// <summary>
    /// Borderless, rounded window showing one index's past values in a grid and a line chart, owned
    /// by the ClientForm whose shared tables and flags it reads and sets.
    /// </summary>
    public class IndexHistoricalForm : Form
    {
        // Fields
        private ClientForm clientForm;
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Returns a GDI region handle for a rectangle whose corners are cut by an ellipse of the
        /// given width and height. Resize pairs it with DeleteObject.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// ReleaseCapture and SendMessage are used together in panelUp_MouseDown to let the top bar
        /// drag the window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// The message and hit-test codes that panelUp_MouseDown sends so a press counts as a
        /// title-bar press.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xa1;
        public const int HT_CAPTION = 2;
        private RadComboBox radComboBoxIndex;
        private Label labelIndex;
        private Panel panelDown;
        private Panel panelUp;
        private Label labelTitle;
        private UltraGrid IndexHistoricalGrid;
        private PictureBox pictureBoxClose;
        private Panel panelLeft;
        private Panel panelRight;
        private ChartDisplayer.ChartDisplayer chartDisplayerIndexHistorical;
        private PictureBox pictureBoxMinimize;
        private Panel panelCorner;
        private Panel panelRUp;
        /// <summary>
        /// The owning ClientForm must already have its language set, because SwitchView reads it
        /// before the window is shown.
        /// </summary>
        public IndexHistoricalForm(ClientForm clientForm)
        {
            this.TopMost = false;
            // The owned window stays above ClientForm and is minimized and closed with it.
            clientForm.AddOwnedForm(this);
            this.clientForm = clientForm;
            this.InitializeComponent();
            // Must follow InitializeComponent, because SwitchView moves controls created there and
            // reads the form width set there.
            this.SwitchView(clientForm.language);
            // The theme is applied after SwitchView, so it styles the controls in their final
            // positions.
            if (clientForm.ApplyTheme)
            {
                clientForm.SetFormTheme(this);
            }
        }
        // Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads the value from column 2 and the date from column 1 by position. The grid refers to
        /// the same columns by the names Index, Date and Value.
        /// </summary>
        public void DrawChart()
        {
            this.IndexHistoricalGrid.DataSource = this.clientForm.IndexHistoricalTable;
            this.IndexHistoricalGrid.DisplayLayout.Bands[0].Columns["Index"].Hidden = true;
            // An empty table leaves the grid bound but draws no chart.
            int count = this.clientForm.IndexHistoricalTable.Rows.Count;
            if (count > 0)
            {
                // Start at the opposite extremes so the first row sets both bounds.
                double maximum = double.MinValue;
                double minimum = double.MaxValue;
                // Holds one entry per row, so all three arrays share the row index i.
                double[] dataArrayY = new double[count];
                double[] dataArrayX = new double[count];
                string[] dateLabels = new string[count];
                for (int i = 0; i < count; i++)
                {
                    // Column 2 holds the value and column 1 the date. double.Parse uses the
                    // current culture and throws on an empty or non-numeric cell.
                    double value = double.Parse(this.clientForm.IndexHistoricalTable.Rows[i][2].ToString());
                    // X is the row position, not the date; the dates reach the axis only as
                    // labels.
                    dataArrayX[i] = i;
                    // Splitting "a b c" gives three parts, and only "b" becomes the label.
                    string[] dateParts = this.clientForm.IndexHistoricalTable.Rows[i][1].ToString().Split(new char[] { ' ' });
                    // Takes the text after the first space of the date cell. A date without a
                    // space throws IndexOutOfRangeException.
                    dateLabels[i] = dateParts[1];
                    if (value < minimum)
                    {
                        minimum = value;
                    }
                    if (value > maximum)
                    {
                        maximum = value;
                    }
                    dataArrayY[i] = value;
                }
                // This is an exact, case-sensitive match. SwitchView lowercases the language
                // first.
                if (this.clientForm.language == "Arabic")
                {
                    // With 4 columns, j runs over 0 and 1, so 0 swaps with 3 and 1 swaps with 2.
                    int columnCount = this.IndexHistoricalGrid.DisplayLayout.Bands[0].Columns.Count;
                    int index = columnCount - 1;
                    // Mirrors the column order by swapping j with its counterpart from the right.
                    // With 3 columns, 0 and 2 swap and column 1 stays.
                    for (int j = 0; j < (columnCount / 2); j++)
                    {
                        this.IndexHistoricalGrid.DisplayLayout.Bands[0].Columns[j].Swap(this.IndexHistoricalGrid.DisplayLayout.Bands[0].Columns[index--]);
                    }
                    // Captions are set by column key, so each one follows its column to its new
                    // position after the swap.
                    this.IndexHistoricalGrid.DisplayLayout.Bands[0].Columns["Index"].Header.Caption = "المؤشر";
                    this.IndexHistoricalGrid.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = "التاريخ";
                    this.IndexHistoricalGrid.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = "القيمة";
                    this.IndexHistoricalGrid.Font = new Font("Tahoma", 10f, FontStyle.Regular);
                }
                // Pads the Y range by 1 on each side. Values from 980 to 1020 give an axis of 979
                // to 1021.
                this.chartDisplayerIndexHistorical.DrawChartXY(dataArrayX, dataArrayY, dateLabels, dataArrayX, "", minimum - 1.0, maximum + 1.0, 100, 2, true, Telerik.Charting.ChartSeriesType.Line);
                this.chartDisplayerIndexHistorical.ChartDisplayer_SeriesLabels = false;
                this.chartDisplayerIndexHistorical.ChartDisplayer_SetXaxisLabelsAngle(315f);
            }
        }

        /// <summary>
        /// Clears the flag that SelectedIndexChanged sets, which tells ClientForm this window no
        /// longer exists.
        /// </summary>
        private void IndexHistoricalForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.clientForm.IndexHistoricalFormFlag = false;
            // Unbinds the grid from the table that ClientForm keeps after this window is gone.
            this.IndexHistoricalGrid.DataSource = null;
        }

        /// <summary>
        /// Runs before FormClosed, while the controls still have their current size and position.
        /// </summary>
        private void IndexHistoricalForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the layout that Load restores.
            ClientForm.style.Serialisation(this);
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even when the
        /// grid or combo box has focus.
        /// </summary>
        private void IndexHistoricalForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F4)
            {
                // The flags keep a single buy window and a single sell window. An open one is
                // activated instead of a second one being created.
                if (this.clientForm.buyFormFlag)
                {
                    this.clientForm.FormActivation(this.clientForm.buyOrder);
                }
                else
                {
                    this.clientForm.buyFormFlag = true;
                    this.clientForm.buyOrder = new BuyOrder(this.clientForm, this.clientForm.allowGTD);
                    this.clientForm.buyOrder.Show();
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // Follows the same activate-or-create pattern as F4, using the sell flag and the
                // sell window.
                if (this.clientForm.sellFromFlag)
                {
                    this.clientForm.FormActivation(this.clientForm.sellOrder);
                }
                else
                {
                    this.clientForm.sellFromFlag = true;
                    this.clientForm.sellOrder = new SellOrder(this.clientForm, this.clientForm.allowGTD);
                    this.clientForm.sellOrder.Show();
                }
            }
        }

        /// <summary>
        /// The combo box fill comes last, because its selection sends the first request.
        /// </summary>
        private void IndexHistoricalForm_Load(object sender, EventArgs e)
        {
            // Restores the saved layout before the region is built, so the rounded shape matches
            // the restored size.
            ClientForm.style.DeSerialisation(this);
            ResizeClass resizer = new ResizeClass(this, this.panelRight, this.panelDown, this.panelLeft, this.panelRUp, this.panelCorner);
            // A region is fixed to the size it was made for, so Resize rebuilds it.
            this.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, base.Width, base.Height, 20, 20));
            ArrayList list = new ArrayList();
            // Fills the list from the last row to the first, so item 0 is the last row of
            // IndexDataTable.
            for (int i = this.clientForm.IndexDataTable.Rows.Count; i > 0; i--)
            {
                list.Add(this.clientForm.IndexDataTable.Rows[i - 1]["Index"].ToString());
            }
            this.radComboBoxIndex.DataSource = list;
            // Selecting an item raises SelectedIndexChanged, which sends the first history
            // request.
            this.radComboBoxIndex.SelectedIndex = 0;
            // The window always opens in the Normal state, even if it is minimized at this point.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Fires only over the form's own surface, not over child controls such as the grid or
        /// chart.
        /// </summary>
        private void IndexHistoricalForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement over the form resets the session expiry count.
            this.clientForm.SessionExpiredCounter = 0;
        }

        private void IndexHistoricalForm_Resize(object sender, EventArgs e)
        {
            // A 630 by 420 window gives the rectangle from 0,0 to 630,420 with corners cut by a 20
            // by 20 ellipse.
            IntPtr hrgn = CreateRoundRectRgn(0, 0, base.Width, base.Height, 20, 20);
            this.Region = Region.FromHrgn(hrgn);
            // The Region built from the handle does not keep it, so the GDI handle is freed here.
            DeleteObject(hrgn);
        }

        /// <summary>
        /// Builds and styles every control with layout suspended and wires all event handlers. It
        /// must run before anything reads these controls. Controls are added in an order that
        /// affects how the docked edge panels share the border.
        /// </summary>
        private void InitializeComponent()
        {
            Appearance appearance = new Appearance();
            UltraGridBand band = new UltraGridBand("", -1);
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance10 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            Appearance appearance13 = new Appearance();
            Appearance appearance14 = new Appearance();
            Appearance appearance15 = new Appearance();
            Appearance appearance16 = new Appearance();
            Appearance appearance17 = new Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook look = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Appearance appearance18 = new Appearance();
            this.radComboBoxIndex = new RadComboBox();
            this.labelIndex = new Label();
            this.IndexHistoricalGrid = new UltraGrid();
            this.panelDown = new Panel();
            this.panelCorner = new Panel();
            this.panelUp = new Panel();
            this.pictureBoxMinimize = new PictureBox();
            this.pictureBoxClose = new PictureBox();
            this.labelTitle = new Label();
            this.panelRUp = new Panel();
            this.panelLeft = new Panel();
            this.panelRight = new Panel();
            this.chartDisplayerIndexHistorical = new ChartDisplayer.ChartDisplayer();
            this.radComboBoxIndex.BeginInit();
            this.IndexHistoricalGrid.BeginInit();
            this.panelDown.SuspendLayout();
            this.panelUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxMinimize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxClose).BeginInit();
            base.SuspendLayout();
            this.radComboBoxIndex.AutoCompleteMode = AutoCompleteMode.None;
            this.radComboBoxIndex.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBoxIndex.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBoxIndex.ForeColor = SystemColors.ControlDarkDark;
            this.radComboBoxIndex.Location = new Point(0x4e, 0x3a);
            this.radComboBoxIndex.MaxLength = 0x7fff;
            this.radComboBoxIndex.Name = "radComboBoxIndex";
            this.radComboBoxIndex.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBoxIndex.RootElement.ForeColor = SystemColors.ControlDarkDark;
            this.radComboBoxIndex.Size = new Size(0x7b, 0x13);
            this.radComboBoxIndex.TabIndex = 1;
            this.radComboBoxIndex.SelectedIndexChanged += new EventHandler(this.radComboBoxIndex_SelectedIndexChanged);
            this.labelIndex.AutoSize = true;
            this.labelIndex.Font = new Font("Verdana", 10f, FontStyle.Bold);
            this.labelIndex.ForeColor = Color.Black;
            this.labelIndex.Location = new Point(0x10, 0x3a);
            this.labelIndex.Name = "labelIndex";
            this.labelIndex.Size = new Size(0x36, 0x11);
            this.labelIndex.TabIndex = 2;
            this.labelIndex.Text = "Index";
            this.IndexHistoricalGrid.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Top);
            appearance.BackColor = Color.FromArgb(0xd3, 0xdf, 0xee);
            appearance.BorderColor = Color.FromArgb(0x1a, 0x37, 0x5c);
            this.IndexHistoricalGrid.DisplayLayout.Appearance = appearance;
            this.IndexHistoricalGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            appearance2.BorderColor3DBase = Color.FromArgb(0x1a, 0x37, 0x5c);
            appearance2.ImageBackground = Properties.Resources.MarketWatchHeader_BG;
            band.Header.Appearance = appearance2;
            this.IndexHistoricalGrid.DisplayLayout.BandsSerializer.Add(band);
            this.IndexHistoricalGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.None;
            this.IndexHistoricalGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.IndexHistoricalGrid.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Always;
            this.IndexHistoricalGrid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = SystemColors.ActiveBorder;
            appearance3.BackColor2 = SystemColors.ControlDark;
            appearance3.BackGradientStyle = GradientStyle.Vertical;
            appearance3.BorderColor = SystemColors.Window;
            this.IndexHistoricalGrid.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = SystemColors.GrayText;
            this.IndexHistoricalGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.IndexHistoricalGrid.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.IndexHistoricalGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = SystemColors.ControlLightLight;
            appearance5.BackColor2 = SystemColors.Control;
            appearance5.BackGradientStyle = GradientStyle.Horizontal;
            appearance5.ForeColor = SystemColors.GrayText;
            this.IndexHistoricalGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.IndexHistoricalGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.IndexHistoricalGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.ForeColor = Color.White;
            this.IndexHistoricalGrid.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = Color.FromArgb(0x3a, 0x57, 0x7c);
            appearance7.ForeColor = Color.White;
            this.IndexHistoricalGrid.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.IndexHistoricalGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.IndexHistoricalGrid.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.IndexHistoricalGrid.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.IndexHistoricalGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.IndexHistoricalGrid.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.IndexHistoricalGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.IndexHistoricalGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.IndexHistoricalGrid.DisplayLayout.Override.BorderStyleHeader = UIElementBorderStyle.Solid;
            this.IndexHistoricalGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance8.BorderColor = Color.DarkGray;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.IndexHistoricalGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.IndexHistoricalGrid.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
            this.IndexHistoricalGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = Color.FromArgb(0xff, 0x80, 0x80);
            this.IndexHistoricalGrid.DisplayLayout.Override.FixedCellAppearance = appearance9;
            appearance10.BackGradientStyle = GradientStyle.None;
            appearance10.BorderColor3DBase = Color.FromArgb(0x1a, 0x37, 0x5c);
            this.IndexHistoricalGrid.DisplayLayout.Override.FixedHeaderAppearance = appearance10;
            appearance11.BackColor = SystemColors.Control;
            appearance11.BackColor2 = SystemColors.ControlDark;
            appearance11.BackGradientAlignment = GradientAlignment.Element;
            appearance11.BackGradientStyle = GradientStyle.Horizontal;
            appearance11.BorderColor = SystemColors.Window;
            this.IndexHistoricalGrid.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.BackColor = Color.FromArgb(0xd3, 0xdf, 0xee);
            appearance12.BackColor2 = Color.White;
            appearance12.BorderColor3DBase = Color.FromArgb(0x1a, 0x37, 0x5c);
            appearance12.FontData.BoldAsString = "True";
            appearance12.FontData.Name = "Verdana";
            appearance12.ForeColor = Color.FromArgb(0x3a, 0x57, 0x7c);
            appearance12.ImageBackgroundOrigin = ImageBackgroundOrigin.Form;
            appearance12.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            appearance12.TextHAlignAsString = "Center";
            appearance12.TextVAlignAsString = "Middle";
            this.IndexHistoricalGrid.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.IndexHistoricalGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
            this.IndexHistoricalGrid.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsVista;
            appearance13.BackGradientStyle = GradientStyle.None;
            appearance13.BackHatchStyle = BackHatchStyle.None;
            this.IndexHistoricalGrid.DisplayLayout.Override.HotTrackHeaderAppearance = appearance13;
            this.IndexHistoricalGrid.DisplayLayout.Override.MergedCellStyle = MergedCellStyle.Always;
            appearance14.BackColor = Color.FromArgb(0xd3, 0xdf, 0xee);
            this.IndexHistoricalGrid.DisplayLayout.Override.RowAlternateAppearance = appearance14;
            appearance15.BackColor = Color.White;
            appearance15.BackColor2 = Color.FromArgb(0x80, 0x80, 0xff);
            appearance15.BorderColor = Color.Silver;
            this.IndexHistoricalGrid.DisplayLayout.Override.RowAppearance = appearance15;
            this.IndexHistoricalGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = Color.FromArgb(0x3a, 0x57, 0x7c);
            this.IndexHistoricalGrid.DisplayLayout.Override.SelectedCellAppearance = appearance16;
            appearance17.BackColor = SystemColors.ControlLight;
            this.IndexHistoricalGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            appearance18.BackColor = Color.FromArgb(0xd3, 0xdf, 0xee);
            appearance18.BackColor2 = SystemColors.GradientActiveCaption;
            appearance18.BackGradientStyle = GradientStyle.Horizontal;
            look.Appearance = appearance18;
            this.IndexHistoricalGrid.DisplayLayout.ScrollBarLook = look;
            this.IndexHistoricalGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.IndexHistoricalGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.IndexHistoricalGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.IndexHistoricalGrid.Location = new Point(8, 0x59);
            this.IndexHistoricalGrid.Name = "IndexHistoricalGrid";
            this.IndexHistoricalGrid.Size = new Size(0xc1, 320);
            this.IndexHistoricalGrid.TabIndex = 0x4a;
            this.IndexHistoricalGrid.Text = "Market Watch";
            this.panelDown.BackColor = Color.FromArgb(0x80, 0x80, 0xff);
            this.panelDown.BackgroundImage = Properties.Resources.BottomsdieBars;
            this.panelDown.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelDown.Controls.Add(this.panelCorner);
            this.panelDown.Dock = DockStyle.Bottom;
            this.panelDown.Location = new Point(0, 0x19d);
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new Size(630, 7);
            this.panelDown.TabIndex = 0x44;
            this.panelCorner.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.panelCorner.BackColor = Color.Transparent;
            this.panelCorner.Cursor = Cursors.SizeNWSE;
            this.panelCorner.Location = new Point(0x25d, -12);
            this.panelCorner.Name = "panelCorner";
            this.panelCorner.Size = new Size(0x17, 0x12);
            this.panelCorner.TabIndex = 0x83;
            this.panelUp.BackgroundImage = Properties.Resources.TopBar;
            this.panelUp.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelUp.Controls.Add(this.pictureBoxMinimize);
            this.panelUp.Controls.Add(this.pictureBoxClose);
            this.panelUp.Controls.Add(this.labelTitle);
            this.panelUp.Controls.Add(this.panelRUp);
            this.panelUp.Dock = DockStyle.Top;
            this.panelUp.Location = new Point(0, 0);
            this.panelUp.Name = "panelUp";
            this.panelUp.Size = new Size(630, 0x2e);
            this.panelUp.TabIndex = 0x42;
            this.panelUp.MouseDown += new MouseEventHandler(this.panelUp_MouseDown);
            this.pictureBoxMinimize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBoxMinimize.Image = Properties.Resources.Minimize_Normal;
            this.pictureBoxMinimize.Location = new Point(0x1f6, 0);
            this.pictureBoxMinimize.Name = "pictureBoxMinimize";
            this.pictureBoxMinimize.Size = new Size(0x2e, 0x19);
            this.pictureBoxMinimize.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxMinimize.TabIndex = 0x49;
            this.pictureBoxMinimize.TabStop = false;
            this.pictureBoxMinimize.MouseLeave += new EventHandler(this.pictureBoxMinimize_MouseLeave);
            this.pictureBoxMinimize.Click += new EventHandler(this.pictureBoxMinimize_Click);
            this.pictureBoxMinimize.MouseEnter += new EventHandler(this.pictureBoxMinimize_MouseEnter);
            this.pictureBoxClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBoxClose.Image = Properties.Resources.Close_Normal;
            this.pictureBoxClose.Location = new Point(0x224, 0);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new Size(0x2f, 0x19);
            this.pictureBoxClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxClose.TabIndex = 0x48;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.MouseLeave += new EventHandler(this.pictureBoxClose_MouseLeave);
            this.pictureBoxClose.Click += new EventHandler(this.pictureBoxClose_Click);
            this.pictureBoxClose.MouseEnter += new EventHandler(this.pictureBoxClose_MouseEnter);
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = Color.Transparent;
            this.labelTitle.Font = new Font("Verdana", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelTitle.ForeColor = Color.White;
            this.labelTitle.Location = new Point(0x19, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(0x91, 0x12);
            this.labelTitle.TabIndex = 0x47;
            this.labelTitle.Text = "Index Historical";
            this.labelTitle.MouseDown += new MouseEventHandler(this.panelUp_MouseDown);
            this.panelRUp.BackColor = Color.Transparent;
            this.panelRUp.Cursor = Cursors.SizeNS;
            this.panelRUp.Dock = DockStyle.Top;
            this.panelRUp.Location = new Point(0, 0);
            this.panelRUp.Name = "panelRUp";
            this.panelRUp.Size = new Size(630, 5);
            this.panelRUp.TabIndex = 0x6a;
            this.panelLeft.BackColor = Color.FromArgb(0x80, 0x80, 0xff);
            this.panelLeft.BackgroundImage = Properties.Resources.blue_left;
            this.panelLeft.Dock = DockStyle.Left;
            this.panelLeft.Location = new Point(0, 0x2e);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new Size(7, 0x16f);
            this.panelLeft.TabIndex = 0x67;
            this.panelRight.BackColor = Color.FromArgb(0x80, 0x80, 0xff);
            this.panelRight.BackgroundImage = Properties.Resources.blue_right;
            this.panelRight.Dock = DockStyle.Right;
            this.panelRight.Location = new Point(0x26f, 0x2e);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new Size(7, 0x16f);
            this.panelRight.TabIndex = 0x68;
            this.chartDisplayerIndexHistorical.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right);
            this.chartDisplayerIndexHistorical.ChartDisplayer_ChartTitle = "";
            this.chartDisplayerIndexHistorical.ChartDisplayer_SetChartSkin = ChartDisplayer.ChartSkins.Default;
            this.chartDisplayerIndexHistorical.ChartDisplayer_SetXaxisViewType = ChartDisplayer.XAxisViewType.Default;
            this.chartDisplayerIndexHistorical.Location = new Point(0xcf, 0x59);
            this.chartDisplayerIndexHistorical.Name = "chartDisplayerIndexHistorical";
            this.chartDisplayerIndexHistorical.Size = new Size(0x19b, 320);
            this.chartDisplayerIndexHistorical.TabIndex = 0x69;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xa8, 0xc6, 0xff);
            base.ClientSize = new Size(630, 420);
            base.Controls.Add(this.chartDisplayerIndexHistorical);
            base.Controls.Add(this.panelLeft);
            base.Controls.Add(this.panelRight);
            base.Controls.Add(this.IndexHistoricalGrid);
            base.Controls.Add(this.panelDown);
            base.Controls.Add(this.panelUp);
            base.Controls.Add(this.labelIndex);
            base.Controls.Add(this.radComboBoxIndex);
            this.ForeColor = SystemColors.ControlDarkDark;
            base.FormBorderStyle = FormBorderStyle.None;
            base.KeyPreview = true;
            base.MinimumSize = new Size(100, 100);
            base.Name = "IndexHistoricalForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Index Historical";
            base.FormClosed += new FormClosedEventHandler(this.IndexHistoricalForm_FormClosed);
            base.Resize += new EventHandler(this.IndexHistoricalForm_Resize);
            base.FormClosing += new FormClosingEventHandler(this.IndexHistoricalForm_FormClosing);
            base.MouseMove += new MouseEventHandler(this.IndexHistoricalForm_MouseMove);
            base.KeyDown += new KeyEventHandler(this.IndexHistoricalForm_KeyDown);
            base.Load += new EventHandler(this.IndexHistoricalForm_Load);
            this.radComboBoxIndex.EndInit();
            this.IndexHistoricalGrid.EndInit();
            this.panelDown.ResumeLayout(false);
            this.panelUp.ResumeLayout(false);
            this.panelUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxMinimize).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxClose).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Also wired to labelTitle's MouseDown, so dragging the title text moves the window too.
        /// </summary>
        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                // WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat the press as a title-bar
                // press and drag the borderless window. Capture is released first so the pressed
                // control does not keep the mouse.
                SendMessage(base.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Close raises FormClosing and then FormClosed, which save the layout and clear the
        /// history flag.
        /// </summary>
        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = Properties.Resources.Close_dowm;
            this.Close();
        }

        /// <summary>
        /// Shows the pressed image on hover, and MouseLeave restores the normal one.
        /// </summary>
        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = Properties.Resources.Close_dowm;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = Properties.Resources.Close_Normal;
        }

        /// <summary>
        /// Minimizes only this window. Because it is owned, it also follows ClientForm's own
        /// minimize and restore.
        /// </summary>
        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
            this.pictureBoxMinimize.Image = Properties.Resources.Minimize_down;
            this.WindowState = FormWindowState.Minimized;
        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBoxMinimize.Image = Properties.Resources.Minimize_down;
        }

        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxMinimize.Image = Properties.Resources.Minimize_Normal;
        }

        /// <summary>
        /// Runs at the first selection in Load and again at each later choice, sending one request
        /// per selection.
        /// </summary>
        private void radComboBoxIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Set before the request goes out and cleared again in FormClosed.
                this.clientForm.IndexHistoricalFormFlag = true;
                // The grid is unbound and the shared table cleared before the request, so the
                // reply fills an empty table.
                this.IndexHistoricalGrid.DataSource = null;
                this.clientForm.IndexHistoricalTable.Clear();
                windowsGenericDLL.WindowsGenericDLL dll = new windowsGenericDLL.WindowsGenericDLL();
                Client.Client client = new Client.Client();
                // The displayed item text is the index name sent to the server.
                string indexname = ((RadComboBoxItem) this.radComboBoxIndex.SelectedItem).Text;
                // The header carries the current sequence number cast to int and the message type
                // code IHR.
                string header = dll.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "IHR", ClientForm.serverSocket, ClientForm.AccountNumber);
                string message = client.IndexHistoryRequest(header, indexname);
                this.clientForm.SendToServer(message, ClientForm.serverSocket);
                windowsGenericDLL.messagesStructure structure = new windowsGenericDLL.messagesStructure
                {
                    message = message,
                    outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString()
                };
                ClientForm.OutGowingMessages.Add(structure);
                // Incremented only after the header and the stored record both used the current
                // number. If sending throws, the number stays and nothing is recorded.
                ClientForm.OutGowingSequenceNumber++;
            }
            catch (Exception exception)
            {
                this.clientForm.WriteToLogFile("indexHistorical:radComboBoxIndex_SelectedIndexChanged", exception.ToString());
                // Any failure shows the same modal error dialog, including one raised while
                // building the request rather than sending it. The shared table is left cleared
                // and the grid unbound.
                Message errorMessage = new Message(this.clientForm, "", "Connection with MW Server Fail", false, this.clientForm.language, MessageTypes.Error);
                errorMessage.ShowDialog();
            }
        }

        /// <summary>
        /// Only Arabic, matched case-insensitively, changes anything. Any other language keeps the
        /// designer layout.
        /// </summary>
        private void SwitchView(string language)
        {
            if (language.ToLower() == "arabic")
            {
                this.labelTitle.Text = "قراءات المؤشرات";
                this.labelTitle.Font = new Font("Tahoma", 12f, FontStyle.Bold);
                // Resized to fit the new text and font, because AutoSize alone would not update
                // Size before later reads.
                this.labelTitle.Size = this.labelTitle.PreferredSize;
                this.labelIndex.Text = "المؤشر";
                this.labelIndex.Font = new Font("Tahoma", 10f, FontStyle.Regular);
                // Mirrors the layout from the right edge. With Width 630 and a 54-wide label, X is
                // 546, and the combo box goes 15 pixels left of the label.
                this.labelIndex.Location = new Point(base.Width - 30 - this.labelIndex.Width, this.labelIndex.Location.Y);
                this.radComboBoxIndex.Location = new Point((this.labelIndex.Location.X - this.radComboBoxIndex.Width) - 15, this.radComboBoxIndex.Location.Y);
                this.radComboBoxIndex.RightToLeft = RightToLeft.Yes;
                // The grid moves to 9 pixels from the right edge and the chart to 9 from the left.
                this.IndexHistoricalGrid.Location = new Point((base.Width - this.IndexHistoricalGrid.Width) - 9, this.IndexHistoricalGrid.Location.Y);
                this.chartDisplayerIndexHistorical.Location = new Point(9, this.chartDisplayerIndexHistorical.Location.Y);
            }
        }
    }
}
