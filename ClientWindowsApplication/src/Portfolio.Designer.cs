namespace ClientWindowsApplication
{
    partial class Portfolio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Portfolio));
            this.panelCenter = new System.Windows.Forms.Panel();
            this.radDateTimePickerToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelCurrency = new System.Windows.Forms.Label();
            this.radCombCurrency = new Telerik.WinControls.UI.RadComboBox();
            this.checkBoxOtherCurrencies = new System.Windows.Forms.CheckBox();
            this.labelMarket = new System.Windows.Forms.Label();
            this.radCombMarket = new Telerik.WinControls.UI.RadComboBox();
            this.radButtonPrint = new Telerik.WinControls.UI.RadButton();
            this.radButtonCalculate = new Telerik.WinControls.UI.RadButton();
            this.labelToDate = new System.Windows.Forms.Label();
            this.panelDown = new System.Windows.Forms.Panel();
            this.panelUp = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelCorner = new System.Windows.Forms.Panel();
            this.pictureBoxMaximize = new System.Windows.Forms.PictureBox();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.pictureBoxMinimize = new System.Windows.Forms.PictureBox();
            this.panelRUp = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.gridsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.autoFitColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.boldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridWaitingBar = new Telerik.WinControls.UI.RadWaitingBar();
            this.PortfolioGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelCenter.SuspendLayout();
            this.panelUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMaximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).BeginInit();
            this.gridsContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PortfolioGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            resources.ApplyResources(this.panelCenter, "panelCenter");
            this.panelCenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(242)))));
            this.panelCenter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCenter.Controls.Add(this.radDateTimePickerToDate);
            this.panelCenter.Controls.Add(this.labelCurrency);
            this.panelCenter.Controls.Add(this.radCombCurrency);
            this.panelCenter.Controls.Add(this.checkBoxOtherCurrencies);
            this.panelCenter.Controls.Add(this.labelMarket);
            this.panelCenter.Controls.Add(this.radCombMarket);
            this.panelCenter.Controls.Add(this.radButtonPrint);
            this.panelCenter.Controls.Add(this.radButtonCalculate);
            this.panelCenter.Controls.Add(this.labelToDate);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Click += new System.EventHandler(this.panelCenter_Click);
            // 
            // radDateTimePickerToDate
            // 
            resources.ApplyResources(this.radDateTimePickerToDate, "radDateTimePickerToDate");
            this.radDateTimePickerToDate.MaskInput = "dd/mm/yyyy";
            this.radDateTimePickerToDate.Name = "radDateTimePickerToDate";
            // 
            // labelCurrency
            // 
            resources.ApplyResources(this.labelCurrency, "labelCurrency");
            this.labelCurrency.AutoEllipsis = true;
            this.labelCurrency.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrency.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCurrency.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelCurrency.Name = "labelCurrency";
            // 
            // radCombCurrency
            // 
            resources.ApplyResources(this.radCombCurrency, "radCombCurrency");
            this.radCombCurrency.AutoCompleteValueMember = "CurrencySymbol";
            this.radCombCurrency.DropDownAnimationEnabled = true;
            // 
            // 
            // 
            this.radCombCurrency.FormatString = "{0}";
            this.radCombCurrency.GridView.AllowArbitraryItemHeight = true;
            this.radCombCurrency.GridView.AllowColumnHeaderContextMenu = false;
            this.radCombCurrency.GridView.AllowColumnReorder = false;
            this.radCombCurrency.GridView.AllowColumnResize = false;
            this.radCombCurrency.GridView.AllowColumnsContextMenu = false;
            this.radCombCurrency.GridView.AllowEditRow = false;
            this.radCombCurrency.GridView.AllowRowResize = false;
            this.radCombCurrency.GridView.ColumnHeadersVisible = false;
            this.radCombCurrency.GridView.DefaultColumnWidth = 130;
            this.radCombCurrency.GridView.EnableAlternatingRowColor = true;
            this.radCombCurrency.GridView.MinColumnWidth = 130;
            this.radCombCurrency.GridView.ShowGroupPanel = false;
            this.radCombCurrency.GridView.ShowScrollbars = true;
            this.radCombCurrency.Name = "radCombCurrency";
            this.radCombCurrency.ShowScrollBars = true;
            this.radCombCurrency.ValueMember = "CurrencySymbol";
            // 
            // checkBoxOtherCurrencies
            // 
            resources.ApplyResources(this.checkBoxOtherCurrencies, "checkBoxOtherCurrencies");
            this.checkBoxOtherCurrencies.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxOtherCurrencies.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxOtherCurrencies.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.checkBoxOtherCurrencies.Name = "checkBoxOtherCurrencies";
            this.checkBoxOtherCurrencies.UseVisualStyleBackColor = false;
            // 
            // labelMarket
            // 
            resources.ApplyResources(this.labelMarket, "labelMarket");
            this.labelMarket.AutoEllipsis = true;
            this.labelMarket.BackColor = System.Drawing.Color.Transparent;
            this.labelMarket.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelMarket.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelMarket.Name = "labelMarket";
            // 
            // radCombMarket
            // 
            resources.ApplyResources(this.radCombMarket, "radCombMarket");
            this.radCombMarket.AutoCompleteValueMember = "MarketID";
            this.radCombMarket.DropDownAnimationEnabled = true;
            // 
            // 
            // 
            this.radCombMarket.FormatString = "{1}";
            this.radCombMarket.GridView.ColumnHeadersVisible = false;
            this.radCombMarket.GridView.ShowRowHeaderColumn = false;
            this.radCombMarket.Name = "radCombMarket";
            this.radCombMarket.ValueMember = "MarketID";
            // 
            // radButtonPrint
            // 
            resources.ApplyResources(this.radButtonPrint, "radButtonPrint");
            this.radButtonPrint.Name = "radButtonPrint";
            this.radButtonPrint.Click += new System.EventHandler(this.radButtonPrint_Click);
            // 
            // radButtonCalculate
            // 
            resources.ApplyResources(this.radButtonCalculate, "radButtonCalculate");
            this.radButtonCalculate.BackColor = System.Drawing.Color.Transparent;
            this.radButtonCalculate.Name = "radButtonCalculate";
            this.radButtonCalculate.Click += new System.EventHandler(this.radButtonCalculate_Click);
            // 
            // labelToDate
            // 
            resources.ApplyResources(this.labelToDate, "labelToDate");
            this.labelToDate.AutoEllipsis = true;
            this.labelToDate.BackColor = System.Drawing.Color.Transparent;
            this.labelToDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelToDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelToDate.Name = "labelToDate";
            // 
            // panelDown
            // 
            resources.ApplyResources(this.panelDown, "panelDown");
            this.panelDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(62)))), ((int)(((byte)(113)))));
            this.panelDown.Name = "panelDown";
            // 
            // panelUp
            // 
            resources.ApplyResources(this.panelUp, "panelUp");
            this.panelUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(62)))), ((int)(((byte)(113)))));
            this.panelUp.Controls.Add(this.labelTitle);
            this.panelUp.Controls.Add(this.panelCorner);
            this.panelUp.Controls.Add(this.pictureBoxMaximize);
            this.panelUp.Controls.Add(this.pictureBoxClose);
            this.panelUp.Controls.Add(this.pictureBoxMinimize);
            this.panelUp.Name = "panelUp";
            this.panelUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // panelCorner
            // 
            resources.ApplyResources(this.panelCorner, "panelCorner");
            this.panelCorner.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.CornerForms1;
            this.panelCorner.Name = "panelCorner";
            // 
            // pictureBoxMaximize
            // 
            resources.ApplyResources(this.pictureBoxMaximize, "pictureBoxMaximize");
            this.pictureBoxMaximize.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMaximize.Image = global::ClientWindowsApplication.Properties.Resources.Maximize_Normal;
            this.pictureBoxMaximize.Name = "pictureBoxMaximize";
            this.pictureBoxMaximize.TabStop = false;
            this.pictureBoxMaximize.Click += new System.EventHandler(this.pictureBoxMaximize_Click);
            this.pictureBoxMaximize.MouseEnter += new System.EventHandler(this.pictureBoxMaximize_MouseEnter);
            this.pictureBoxMaximize.MouseLeave += new System.EventHandler(this.pictureBoxMaximize_MouseLeave);
            // 
            // pictureBoxClose
            // 
            resources.ApplyResources(this.pictureBoxClose, "pictureBoxClose");
            this.pictureBoxClose.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_Normal;
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            this.pictureBoxClose.MouseEnter += new System.EventHandler(this.pictureBoxClose_MouseEnter);
            this.pictureBoxClose.MouseLeave += new System.EventHandler(this.pictureBoxClose_MouseLeave);
            // 
            // pictureBoxMinimize
            // 
            resources.ApplyResources(this.pictureBoxMinimize, "pictureBoxMinimize");
            this.pictureBoxMinimize.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_Normal;
            this.pictureBoxMinimize.Name = "pictureBoxMinimize";
            this.pictureBoxMinimize.TabStop = false;
            this.pictureBoxMinimize.Click += new System.EventHandler(this.pictureBoxMinimize_Click);
            this.pictureBoxMinimize.MouseEnter += new System.EventHandler(this.pictureBoxMinimize_MouseEnter);
            this.pictureBoxMinimize.MouseLeave += new System.EventHandler(this.pictureBoxMinimize_MouseLeave);
            // 
            // panelRUp
            // 
            resources.ApplyResources(this.panelRUp, "panelRUp");
            this.panelRUp.BackColor = System.Drawing.Color.White;
            this.panelRUp.Name = "panelRUp";
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(62)))), ((int)(((byte)(113)))));
            this.panelLeft.Name = "panelLeft";
            // 
            // panelRight
            // 
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(62)))), ((int)(((byte)(113)))));
            this.panelRight.Name = "panelRight";
            // 
            // gridsContextMenuStrip
            // 
            resources.ApplyResources(this.gridsContextMenuStrip, "gridsContextMenuStrip");
            this.gridsContextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.gridsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoFitColumnToolStripMenuItem,
            this.columnChooserToolStripMenuItem,
            this.toolStripSeparator1,
            this.fontToolStripMenuItem,
            this.toolStripSeparator2,
            this.printToolStripMenuItem,
            this.toolStripMenuItem1,
            this.propertiesToolStripMenuItem});
            this.gridsContextMenuStrip.Name = "gridsContextMenuStrip";
            // 
            // autoFitColumnToolStripMenuItem
            // 
            resources.ApplyResources(this.autoFitColumnToolStripMenuItem, "autoFitColumnToolStripMenuItem");
            this.autoFitColumnToolStripMenuItem.Image = global::ClientWindowsApplication.Properties.Resources.autoFitColumns;
            this.autoFitColumnToolStripMenuItem.Name = "autoFitColumnToolStripMenuItem";
            this.autoFitColumnToolStripMenuItem.Click += new System.EventHandler(this.autoFitColumnsToolStripMenuItem_Click);
            // 
            // columnChooserToolStripMenuItem
            // 
            resources.ApplyResources(this.columnChooserToolStripMenuItem, "columnChooserToolStripMenuItem");
            this.columnChooserToolStripMenuItem.Image = global::ClientWindowsApplication.Properties.Resources.ColumnsChooser;
            this.columnChooserToolStripMenuItem.Name = "columnChooserToolStripMenuItem";
            this.columnChooserToolStripMenuItem.Click += new System.EventHandler(this.columnChooserToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // fontToolStripMenuItem
            // 
            resources.ApplyResources(this.fontToolStripMenuItem, "fontToolStripMenuItem");
            this.fontToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.largeToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.smallToolStripMenuItem});
            this.fontToolStripMenuItem.Name = "fontToolStripMenuItem";
            // 
            // largeToolStripMenuItem
            // 
            resources.ApplyResources(this.largeToolStripMenuItem, "largeToolStripMenuItem");
            this.largeToolStripMenuItem.Name = "largeToolStripMenuItem";
            this.largeToolStripMenuItem.Click += new System.EventHandler(this.largeToolStripMenuItem_Click);
            // 
            // mediumToolStripMenuItem
            // 
            resources.ApplyResources(this.mediumToolStripMenuItem, "mediumToolStripMenuItem");
            this.mediumToolStripMenuItem.Checked = true;
            this.mediumToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
            this.mediumToolStripMenuItem.Click += new System.EventHandler(this.mediumToolStripMenuItem_Click);
            // 
            // smallToolStripMenuItem
            // 
            resources.ApplyResources(this.smallToolStripMenuItem, "smallToolStripMenuItem");
            this.smallToolStripMenuItem.Name = "smallToolStripMenuItem";
            this.smallToolStripMenuItem.Click += new System.EventHandler(this.smallToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // boldToolStripMenuItem
            // 
            resources.ApplyResources(this.boldToolStripMenuItem, "boldToolStripMenuItem");
            this.boldToolStripMenuItem.Name = "boldToolStripMenuItem";
            this.boldToolStripMenuItem.Click += new System.EventHandler(this.boldToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Image = global::ClientWindowsApplication.Properties.Resources.Printer;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Image = global::ClientWindowsApplication.Properties.Resources.Excel;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            this.propertiesToolStripMenuItem.Image = global::ClientWindowsApplication.Properties.Resources.GridProperties;
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // gridWaitingBar
            // 
            resources.ApplyResources(this.gridWaitingBar, "gridWaitingBar");
            this.gridWaitingBar.IndicatorsPerStep = 4;
            this.gridWaitingBar.Name = "gridWaitingBar";
            this.gridWaitingBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.gridWaitingBar.PreviousColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(248)))), ((int)(((byte)(253)))));
            this.gridWaitingBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridWaitingBar.StepWidth = 20;
            this.gridWaitingBar.TabStop = false;
            this.gridWaitingBar.WaitingIndicatorSize = new System.Drawing.Size(30, 50);
            this.gridWaitingBar.WaitingSpeed = 1;
            this.gridWaitingBar.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.Ball;
            // 
            // PortfolioGrid
            // 
            resources.ApplyResources(this.PortfolioGrid, "PortfolioGrid");
            this.PortfolioGrid.CausesValidation = false;
            this.PortfolioGrid.ContextMenuStrip = this.gridsContextMenuStrip;
            this.PortfolioGrid.DisplayLayout.InterBandSpacing = 10;
            this.PortfolioGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.PortfolioGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.PortfolioGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.PortfolioGrid.DisplayLayout.Override.AllowColumnMoving = Infragistics.Win.UltraWinGrid.AllowColumnMoving.WithinBand;
            this.PortfolioGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.PortfolioGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.PortfolioGrid.Name = "PortfolioGrid";
            // 
            // Portfolio
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(234)))), ((int)(((byte)(245)))));
            this.Controls.Add(this.PortfolioGrid);
            this.Controls.Add(this.gridWaitingBar);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.panelDown);
            this.Controls.Add(this.panelUp);
            this.Controls.Add(this.panelRUp);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Portfolio";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Portfolio_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Portfolio_FormClosing);
            this.Load += new System.EventHandler(this.Portfolio_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Portfolio_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Portfolio_MouseMove);
            this.Resize += new System.EventHandler(this.Portfolio_Resize);
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            this.panelUp.ResumeLayout(false);
            this.panelUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMaximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).EndInit();
            this.gridsContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PortfolioGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.Label labelCurrency;
        private Telerik.WinControls.UI.RadComboBox radCombCurrency;
        private System.Windows.Forms.CheckBox checkBoxOtherCurrencies;
        private System.Windows.Forms.Label labelMarket;
        private Telerik.WinControls.UI.RadComboBox radCombMarket;
        private Telerik.WinControls.UI.RadButton radButtonPrint;
        public Telerik.WinControls.UI.RadButton radButtonCalculate;
        private System.Windows.Forms.Label labelToDate;
        private System.Windows.Forms.Panel panelDown;
        private System.Windows.Forms.Panel panelUp;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelCorner;
        private System.Windows.Forms.PictureBox pictureBoxMaximize;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private System.Windows.Forms.PictureBox pictureBoxMinimize;
        private System.Windows.Forms.Panel panelRUp;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        public System.Windows.Forms.ContextMenuStrip gridsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem autoFitColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnChooserToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        public Telerik.WinControls.UI.RadWaitingBar gridWaitingBar;
        private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem largeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smallToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private Infragistics.Win.UltraWinGrid.UltraGrid PortfolioGrid;
        private System.Windows.Forms.ToolStripMenuItem boldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor radDateTimePickerToDate;
    }
}
