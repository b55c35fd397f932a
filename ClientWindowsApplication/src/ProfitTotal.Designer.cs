using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    partial class ProfitTotal
    {
        /// <summary>
        /// Lays out the borderless sheet window: title bar, filter panel (from date, to date,
        /// currency with other currencies, Calculate, Print), the grid with its context menu,
        /// and the edge panels that ResizeClass drags. SwichView moves the filter controls for
        /// Arabic.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelUp = new Panel();
            this.panelRUp = new Panel();
            this.labelTitle = new Label();
            this.pictureBoxMinimize = new PictureBox();
            this.pictureBoxMaximize = new PictureBox();
            this.pictureBoxClose = new PictureBox();
            this.panelCenter = new Panel();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.labelFromDate = new Label();
            this.labelToDate = new Label();
            this.labelCurrency = new Label();
            this.radDateTimePickerFromDate = new UltraDateTimeEditor();
            this.radDateTimePickerToDate = new UltraDateTimeEditor();
            this.radCombCurrency = new RadComboBox();
            this.checkBoxOtherCurrencies = new CheckBox();
            this.radButtonCalculate = new RadButton();
            this.radButtonPrint = new RadButton();
            this.panelLeft = new Panel();
            this.panelRight = new Panel();
            this.panelDown = new Panel();
            this.panelCorner = new Panel();
            this.gridWaitingBar = new RadWaitingBar();
            this.ProfitTotalGrid = new UltraGrid();
            this.gridsContextMenuStrip = new ContextMenuStrip(this.components);
            this.autoFitColumnToolStripMenuItem = new ToolStripMenuItem();
            this.columnChooserToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.fontToolStripMenuItem = new ToolStripMenuItem();
            this.largeToolStripMenuItem = new ToolStripMenuItem();
            this.mediumToolStripMenuItem = new ToolStripMenuItem();
            this.smallToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.boldToolStripMenuItem = new ToolStripMenuItem();
            this.printToolStripMenuItem = new ToolStripMenuItem();
            this.exportToExceltoolStripMenuItem = new ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)(this.ProfitTotalGrid)).BeginInit();
            this.panelUp.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.panelDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUp
            // 
            this.panelUp.BackColor = Color.FromArgb(5, 62, 113);
            this.panelUp.Controls.Add(this.labelTitle);
            this.panelUp.Controls.Add(this.pictureBoxMinimize);
            this.panelUp.Controls.Add(this.pictureBoxMaximize);
            this.panelUp.Controls.Add(this.pictureBoxClose);
            this.panelUp.Controls.Add(this.panelRUp);
            this.panelUp.Dock = DockStyle.Top;
            this.panelUp.Size = new Size(1000, 46);
            this.panelUp.MouseDown += this.panelUp_MouseDown;
            this.panelRUp.Dock = DockStyle.Top;
            this.panelRUp.Size = new Size(1000, 4);
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = Color.Transparent;
            this.labelTitle.Font = new Font("Verdana", 12F, FontStyle.Bold);
            this.labelTitle.ForeColor = Color.White;
            this.labelTitle.Location = new Point(25, 15);
            this.labelTitle.Text = "Profit Total";
            this.labelTitle.MouseDown += this.panelUp_MouseDown;
            this.pictureBoxMinimize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBoxMinimize.Image = Properties.Resources.Minimize_Normal;
            this.pictureBoxMinimize.Location = new Point(860, 4);
            this.pictureBoxMinimize.Size = new Size(46, 25);
            this.pictureBoxMinimize.Click += this.pictureBoxMinimize_Click;
            this.pictureBoxMinimize.MouseEnter += this.pictureBoxMinimize_MouseEnter;
            this.pictureBoxMinimize.MouseLeave += this.pictureBoxMinimize_MouseLeave;
            this.pictureBoxMaximize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBoxMaximize.Image = Properties.Resources.Maximize_Normal;
            this.pictureBoxMaximize.Location = new Point(906, 4);
            this.pictureBoxMaximize.Size = new Size(46, 25);
            this.pictureBoxMaximize.Click += this.pictureBoxMaximize_Click;
            this.pictureBoxMaximize.MouseEnter += this.pictureBoxMaximize_MouseEnter;
            this.pictureBoxMaximize.MouseLeave += this.pictureBoxMaximize_MouseLeave;
            this.pictureBoxClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBoxClose.Image = Properties.Resources.Close_Normal;
            this.pictureBoxClose.Location = new Point(952, 4);
            this.pictureBoxClose.Size = new Size(47, 25);
            this.pictureBoxClose.Click += this.pictureBoxClose_Click;
            this.pictureBoxClose.MouseEnter += this.pictureBoxClose_MouseEnter;
            this.pictureBoxClose.MouseLeave += this.pictureBoxClose_MouseLeave;
            // 
            // panelCenter: label4/label3/label2 name the from date, to date and currency.
            // 
            this.panelCenter.Controls.Add(this.label4);
            this.panelCenter.Controls.Add(this.radDateTimePickerFromDate);
            this.panelCenter.Controls.Add(this.label3);
            this.panelCenter.Controls.Add(this.radDateTimePickerToDate);
            this.panelCenter.Controls.Add(this.label2);
            this.panelCenter.Controls.Add(this.radCombCurrency);
            this.panelCenter.Controls.Add(this.checkBoxOtherCurrencies);
            this.panelCenter.Controls.Add(this.radButtonCalculate);
            this.panelCenter.Controls.Add(this.radButtonPrint);
            this.panelCenter.Dock = DockStyle.Top;
            this.panelCenter.Size = new Size(986, 95);
            this.panelCenter.Click += this.panelCenter_Click;
            this.panelCenter.Paint += this.panelCenter_Paint;
            this.label4.Location = new Point(20, 14);
            this.label4.Size = new Size(90, 17);
            this.label4.Text = "From Date";
            this.radDateTimePickerFromDate.Location = new Point(120, 12);
            this.radDateTimePickerFromDate.Size = new Size(150, 21);
            this.radDateTimePickerFromDate.MouseLeave += this.radCalendarFromDate_MouseLeave;
            this.label3.Location = new Point(20, 41);
            this.label3.Size = new Size(90, 17);
            this.label3.Text = "To Date";
            this.radDateTimePickerToDate.Location = new Point(120, 39);
            this.radDateTimePickerToDate.Size = new Size(150, 21);
            this.radDateTimePickerToDate.MouseLeave += this.radCalendarToDate_MouseLeave;
            this.label2.Location = new Point(20, 68);
            this.label2.Size = new Size(90, 17);
            this.label2.Text = "Currency";
            this.radCombCurrency.Location = new Point(120, 66);
            this.radCombCurrency.Size = new Size(150, 20);
            this.radCombCurrency.DropDownStyle = RadDropDownStyle.DropDownList;
            this.checkBoxOtherCurrencies.Location = new Point(280, 66);
            this.checkBoxOtherCurrencies.Size = new Size(260, 20);
            this.checkBoxOtherCurrencies.Text = "Show transactions in other currencies";
            this.radButtonCalculate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.radButtonCalculate.Location = new Point(767, 36);
            this.radButtonCalculate.Size = new Size(100, 24);
            this.radButtonCalculate.Text = "Calculate";
            this.radButtonCalculate.Click += this.radButtonCalculate_Click;
            this.radButtonPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.radButtonPrint.Location = new Point(877, 36);
            this.radButtonPrint.Size = new Size(100, 24);
            this.radButtonPrint.Text = "Print";
            this.radButtonPrint.Click += this.radButtonPrint_Click;
            // 
            // edge panels: ResizeClass sizes the window from these.
            // 
            this.panelLeft.BackColor = Color.FromArgb(5, 62, 113);
            this.panelLeft.Dock = DockStyle.Left;
            this.panelLeft.Size = new Size(7, 600);
            this.panelRight.BackColor = Color.FromArgb(5, 62, 113);
            this.panelRight.Dock = DockStyle.Right;
            this.panelRight.Size = new Size(7, 600);
            this.panelDown.BackColor = Color.FromArgb(5, 62, 113);
            this.panelDown.Controls.Add(this.panelCorner);
            this.panelDown.Dock = DockStyle.Bottom;
            this.panelDown.Size = new Size(1000, 7);
            this.panelCorner.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.panelCorner.Location = new Point(980, 0);
            this.panelCorner.Size = new Size(20, 7);
            // 
            // gridWaitingBar: shown by Calculate until the reply has come in.
            // 
            this.gridWaitingBar.Anchor = AnchorStyles.None;
            this.gridWaitingBar.Location = new Point(400, 330);
            this.gridWaitingBar.Size = new Size(200, 20);
            this.gridWaitingBar.Visible = false;
            // 
            // ProfitTotalGrid
            // 
            this.ProfitTotalGrid.ContextMenuStrip = this.gridsContextMenuStrip;
            this.ProfitTotalGrid.Dock = DockStyle.Fill;
            this.ProfitTotalGrid.Text = "Profit Total";
            this.ProfitTotalGrid.BeforeCellActivate += this.AccountSheetGrid_BeforeCellActivate;
            this.ProfitTotalGrid.MouseMove += this.radGridViewAccountSheet_MouseMove;
            // 
            // gridsContextMenuStrip
            // 
            this.gridsContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.autoFitColumnToolStripMenuItem,
            this.columnChooserToolStripMenuItem,
            this.toolStripSeparator1,
            this.fontToolStripMenuItem,
            this.printToolStripMenuItem,
            this.exportToExceltoolStripMenuItem,
            this.propertiesToolStripMenuItem});
            this.autoFitColumnToolStripMenuItem.Text = "Auto Fit Column";
            this.autoFitColumnToolStripMenuItem.Click += this.autoFitColumnsToolStripMenuItem_Click;
            this.columnChooserToolStripMenuItem.Text = "Column Chooser";
            this.columnChooserToolStripMenuItem.Click += this.columnChooserToolStripMenuItem_Click;
            this.fontToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.largeToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.smallToolStripMenuItem,
            this.toolStripSeparator2,
            this.boldToolStripMenuItem});
            this.fontToolStripMenuItem.Text = "Font";
            this.largeToolStripMenuItem.Text = "Large";
            this.largeToolStripMenuItem.Click += this.largeToolStripMenuItem_Click;
            this.mediumToolStripMenuItem.Text = "Medium";
            this.mediumToolStripMenuItem.Click += this.mediumToolStripMenuItem_Click;
            this.smallToolStripMenuItem.Text = "Small";
            this.smallToolStripMenuItem.Click += this.smallToolStripMenuItem_Click;
            this.boldToolStripMenuItem.Text = "Bold";
            this.boldToolStripMenuItem.Click += this.boldToolStripMenuItem_Click;
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += this.printToolStripMenuItem_Click;
            this.exportToExceltoolStripMenuItem.Text = "Export To Excel";
            this.exportToExceltoolStripMenuItem.Click += this.exportToExcelToolStripMenuItem_Click;
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += this.propertiesToolStripMenuItem_Click;
            // 
            // ProfitTotal: the grid fills what the docked panels leave.
            // 
            this.BackColor = Color.FromArgb(211, 223, 238);
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.gridWaitingBar);
            this.Controls.Add(this.ProfitTotalGrid);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelDown);
            this.Controls.Add(this.panelUp);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MinimumSize = new Size(300, 200);
            this.Name = "ProfitTotal";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Profit Total";
            this.FormClosed += this.AccountSheet_FormClosed;
            this.KeyDown += this.AccountSheet_KeyDown;
            this.Load += this.AccountSheet_Load;
            this.MouseMove += this.AccountSheet_MouseMove;
            this.Resize += this.AccountSheet_Resize;
            ((ISupportInitialize)(this.ProfitTotalGrid)).EndInit();
            this.panelUp.ResumeLayout(false);
            this.panelUp.PerformLayout();
            this.panelCenter.ResumeLayout(false);
            this.panelDown.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
