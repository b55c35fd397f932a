namespace ClientWindowsApplication
{
    partial class FinancialBalance
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinancialBalance));
            this.FinancialBalanceGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.autoFitColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelEvaluated = new System.Windows.Forms.Label();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelDown = new System.Windows.Forms.Panel();
            this.panelCorner = new System.Windows.Forms.Panel();
            this.panelUp = new System.Windows.Forms.Panel();
            this.pictureBoxMinimize = new System.Windows.Forms.PictureBox();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelRUp = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.FinancialBalanceGrid)).BeginInit();
            this.gridsContextMenuStrip.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelDown.SuspendLayout();
            this.panelUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // FinancialBalanceGrid
            // 
            this.FinancialBalanceGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FinancialBalanceGrid.ContextMenuStrip = this.gridsContextMenuStrip;
            appearance1.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(26, 55, 92);
            this.FinancialBalanceGrid.DisplayLayout.Appearance = appearance1;
            this.FinancialBalanceGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
            appearance2.BorderColor3DBase = System.Drawing.Color.FromArgb(26, 55, 92);
            appearance2.ImageBackground = global::ClientWindowsApplication.Properties.Resources.MarketWatchHeader_BG;
            ultraGridBand1.Header.Appearance = appearance2;
            this.FinancialBalanceGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.FinancialBalanceGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.FinancialBalanceGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.FinancialBalanceGrid.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Always;
            this.FinancialBalanceGrid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.True;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.FinancialBalanceGrid.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.FinancialBalanceGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.FinancialBalanceGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.FinancialBalanceGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.FinancialBalanceGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.FinancialBalanceGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.FinancialBalanceGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.FinancialBalanceGrid.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.FromArgb(58, 87, 124);
            appearance7.ForeColor = System.Drawing.Color.White;
            this.FinancialBalanceGrid.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.FinancialBalanceGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.FinancialBalanceGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.FinancialBalanceGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.FinancialBalanceGrid.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.FinancialBalanceGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.FinancialBalanceGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.FinancialBalanceGrid.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            this.FinancialBalanceGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BorderColor = System.Drawing.Color.DarkGray;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.FinancialBalanceGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.FinancialBalanceGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.FinancialBalanceGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.FinancialBalanceGrid.DisplayLayout.Override.FixedCellAppearance = appearance9;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance10.BorderColor3DBase = System.Drawing.Color.FromArgb(26, 55, 92);
            this.FinancialBalanceGrid.DisplayLayout.Override.FixedHeaderAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.FinancialBalanceGrid.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            appearance12.BackColor2 = System.Drawing.Color.White;
            appearance12.BorderColor3DBase = System.Drawing.Color.FromArgb(26, 55, 92);
            appearance12.FontData.BoldAsString = "True";
            appearance12.FontData.Name = "Verdana";
            appearance12.ForeColor = System.Drawing.Color.FromArgb(58, 87, 124);
            appearance12.ImageBackgroundOrigin = Infragistics.Win.ImageBackgroundOrigin.Container;
            appearance12.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance12.TextHAlignAsString = "Center";
            this.FinancialBalanceGrid.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.FinancialBalanceGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.FinancialBalanceGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance13.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            this.FinancialBalanceGrid.DisplayLayout.Override.HotTrackHeaderAppearance = appearance13;
            this.FinancialBalanceGrid.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.OnlyWhenSorted;
            appearance14.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            this.FinancialBalanceGrid.DisplayLayout.Override.RowAlternateAppearance = appearance14;
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.Color.FromArgb(128, 128, 255);
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.FontData.BoldAsString = "False";
            appearance15.FontData.Name = "Verdana";
            this.FinancialBalanceGrid.DisplayLayout.Override.RowAppearance = appearance15;
            this.FinancialBalanceGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.Color.FromArgb(58, 87, 124);
            this.FinancialBalanceGrid.DisplayLayout.Override.SelectedCellAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.FinancialBalanceGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            appearance18.BackColor2 = System.Drawing.SystemColors.GradientActiveCaption;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            scrollBarLook1.Appearance = appearance18;
            this.FinancialBalanceGrid.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.FinancialBalanceGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.FinancialBalanceGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.FinancialBalanceGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.FinancialBalanceGrid.Location = new System.Drawing.Point(7, 46);
            this.FinancialBalanceGrid.Name = "FinancialBalanceGrid";
            this.FinancialBalanceGrid.Size = new System.Drawing.Size(439, 216);
            this.FinancialBalanceGrid.TabIndex = 103;
            this.FinancialBalanceGrid.Text = "Market Watch";
            this.FinancialBalanceGrid.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.FinancialBalanceGrid_BeforeRowActivate);
            // 
            // gridsContextMenuStrip
            // 
            this.gridsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoFitColumnToolStripMenuItem,
            this.columnChooserToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItem1,
            this.printToolStripMenuItem,
            this.propertiesToolStripMenuItem});
            this.gridsContextMenuStrip.Name = "gridsContextMenuStrip";
            this.gridsContextMenuStrip.Size = new System.Drawing.Size(153, 120);
            // 
            // autoFitColumnToolStripMenuItem
            // 
            this.autoFitColumnToolStripMenuItem.Name = "autoFitColumnToolStripMenuItem";
            this.autoFitColumnToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.autoFitColumnToolStripMenuItem.Text = "Auto Fit Column";
            this.autoFitColumnToolStripMenuItem.Click += new System.EventHandler(this.autoFitColumnsToolStripMenuItem_Click);
            // 
            // columnChooserToolStripMenuItem
            // 
            this.columnChooserToolStripMenuItem.Name = "columnChooserToolStripMenuItem";
            this.columnChooserToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.columnChooserToolStripMenuItem.Text = "Column Chooser";
            this.columnChooserToolStripMenuItem.Click += new System.EventHandler(this.columnChooserToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem1.Text = "Export To Excel";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.Controls.Add(this.labelEvaluated);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(7, 262);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(439, 45);
            this.panel3.TabIndex = 107;
            // 
            // labelEvaluated
            // 
            this.labelEvaluated.AutoSize = true;
            this.labelEvaluated.BackColor = System.Drawing.Color.Transparent;
            this.labelEvaluated.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelEvaluated.Location = new System.Drawing.Point(83, 17);
            this.labelEvaluated.Name = "labelEvaluated";
            this.labelEvaluated.Size = new System.Drawing.Size(10, 13);
            this.labelEvaluated.TabIndex = 13;
            this.labelEvaluated.Text = " ";
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelLeft.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.blue_left;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 46);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(7, 261);
            this.panelLeft.TabIndex = 100;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelRight.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.blue_right;
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(446, 46);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(7, 261);
            this.panelRight.TabIndex = 102;
            // 
            // panelDown
            // 
            this.panelDown.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelDown.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.BottomsdieBars;
            this.panelDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDown.Controls.Add(this.panelCorner);
            this.panelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDown.Location = new System.Drawing.Point(0, 307);
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new System.Drawing.Size(453, 7);
            this.panelDown.TabIndex = 101;
            // 
            // panelCorner
            // 
            this.panelCorner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCorner.BackColor = System.Drawing.Color.Transparent;
            this.panelCorner.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panelCorner.Location = new System.Drawing.Point(429, -6);
            this.panelCorner.Name = "panelCorner";
            this.panelCorner.Size = new System.Drawing.Size(23, 18);
            this.panelCorner.TabIndex = 131;
            // 
            // panelUp
            // 
            this.panelUp.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.TopBar;
            this.panelUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelUp.Controls.Add(this.pictureBoxMinimize);
            this.panelUp.Controls.Add(this.pictureBoxClose);
            this.panelUp.Controls.Add(this.labelTitle);
            this.panelUp.Controls.Add(this.panelRUp);
            this.panelUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUp.Location = new System.Drawing.Point(0, 0);
            this.panelUp.Name = "panelUp";
            this.panelUp.Size = new System.Drawing.Size(453, 46);
            this.panelUp.TabIndex = 99;
            this.panelUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // pictureBoxMinimize
            // 
            this.pictureBoxMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_Normal;
            this.pictureBoxMinimize.Location = new System.Drawing.Point(325, 0);
            this.pictureBoxMinimize.Name = "pictureBoxMinimize";
            this.pictureBoxMinimize.Size = new System.Drawing.Size(46, 25);
            this.pictureBoxMinimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxMinimize.TabIndex = 64;
            this.pictureBoxMinimize.TabStop = false;
            this.pictureBoxMinimize.MouseLeave += new System.EventHandler(this.pictureBoxMinimize_MouseLeave);
            this.pictureBoxMinimize.Click += new System.EventHandler(this.pictureBoxMinimize_Click);
            this.pictureBoxMinimize.MouseEnter += new System.EventHandler(this.pictureBoxMinimize_MouseEnter);
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_Normal;
            this.pictureBoxClose.Location = new System.Drawing.Point(371, 0);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(47, 25);
            this.pictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxClose.TabIndex = 17;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.MouseLeave += new System.EventHandler(this.pictureBoxClose_MouseLeave);
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            this.pictureBoxClose.MouseEnter += new System.EventHandler(this.pictureBoxClose_MouseEnter);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(25, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(157, 18);
            this.labelTitle.TabIndex = 11;
            this.labelTitle.Text = "Financial Balance";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // panelRUp
            // 
            this.panelRUp.BackColor = System.Drawing.Color.Transparent;
            this.panelRUp.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.panelRUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRUp.Location = new System.Drawing.Point(0, 0);
            this.panelRUp.Name = "panelRUp";
            this.panelRUp.Size = new System.Drawing.Size(453, 5);
            this.panelRUp.TabIndex = 106;
            // 
            // FinancialBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            this.ClientSize = new System.Drawing.Size(453, 314);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.FinancialBalanceGrid);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelDown);
            this.Controls.Add(this.panelUp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "FinancialBalance";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Financial Balance";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FinancialBalance_FormClosed_1);
            this.Resize += new System.EventHandler(this.FinancialBalance_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinancialBalance_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FinancialBalance_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FinancialBalance_KeyDown);
            this.Load += new System.EventHandler(this.FinancialBalance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FinancialBalanceGrid)).EndInit();
            this.gridsContextMenuStrip.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelDown.ResumeLayout(false);
            this.panelUp.ResumeLayout(false);
            this.panelUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelDown;
        private System.Windows.Forms.Panel panelUp;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private System.Windows.Forms.Label labelTitle;
        private Infragistics.Win.UltraWinGrid.UltraGrid FinancialBalanceGrid;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.ContextMenuStrip gridsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem autoFitColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnChooserToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBoxMinimize;
        private System.Windows.Forms.Panel panelRUp;
        private System.Windows.Forms.Panel panelCorner;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.Label labelEvaluated;
    }
}
