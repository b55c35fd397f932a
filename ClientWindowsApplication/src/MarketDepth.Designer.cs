namespace ClientWindowsApplication
{
    partial class MarketDepth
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
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.DepthPriceGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabItem2 = new Telerik.WinControls.UI.TabItem();
            this.DepthOrdersGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.labelSymbol = new System.Windows.Forms.Label();
            this.radComboBoxDepthSymbols = new Telerik.WinControls.UI.RadComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
            this.radTabStrip1.SuspendLayout();
            this.tabItem1.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DepthPriceGrid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabItem2.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DepthOrdersGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxDepthSymbols)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radTabStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(254)))));
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1,
            this.tabItem2});
            this.radTabStrip1.Location = new System.Drawing.Point(-1, 29);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.ScrollOffsetStep = 5;
            this.radTabStrip1.Size = new System.Drawing.Size(491, 187);
            this.radTabStrip1.TabIndex = 0;
            this.radTabStrip1.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.AtRight;
            this.radTabStrip1.Text = "radTabStrip1";
            // 
            // tabItem1
            // 
            this.tabItem1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem1.CanFocus = true;
            this.tabItem1.Class = "TabItem";
            // 
            // tabItem1.ContentPanel
            // 
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem1.ContentPanel.Controls.Add(this.DepthPriceGrid);
            this.tabItem1.ContentPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tabItem1.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem1.ContentPanel.Name = "ContentPanel";
            this.tabItem1.ContentPanel.Size = new System.Drawing.Size(489, 164);
            this.tabItem1.ContentPanel.TabIndex = 0;
            this.tabItem1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabItem1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem1.StretchHorizontally = false;
            this.tabItem1.Text = "Market By Price";
            this.tabItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // DepthPriceGrid
            // 
            this.DepthPriceGrid.ContextMenuStrip = this.contextMenuStrip1;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(198)))), ((int)(((byte)(255)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.DepthPriceGrid.DisplayLayout.Appearance = appearance1;
            this.DepthPriceGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance2.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            appearance2.ImageBackground = global::ClientWindowsApplication.Properties.Resources.MarketWatchHeader_BG;
            ultraGridBand1.Header.Appearance = appearance2;
            this.DepthPriceGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.DepthPriceGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.DepthPriceGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.DepthPriceGrid.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.DepthPriceGrid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.DepthPriceGrid.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.DepthPriceGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.DepthPriceGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.DepthPriceGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.DepthPriceGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.DepthPriceGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.DepthPriceGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.DepthPriceGrid.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(87)))), ((int)(((byte)(124)))));
            appearance7.ForeColor = System.Drawing.Color.White;
            this.DepthPriceGrid.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.DepthPriceGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.DepthPriceGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.DepthPriceGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.DepthPriceGrid.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.DepthPriceGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.DepthPriceGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.BasedOnDataType;
            this.DepthPriceGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.DepthPriceGrid.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.DepthPriceGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance8.BorderColor = System.Drawing.Color.DarkGray;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.DepthPriceGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.DepthPriceGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.DepthPriceGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.DepthPriceGrid.DisplayLayout.Override.FixedCellAppearance = appearance9;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance10.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.DepthPriceGrid.DisplayLayout.Override.FixedHeaderAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.DepthPriceGrid.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            appearance12.BackColor2 = System.Drawing.Color.White;
            appearance12.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            appearance12.FontData.BoldAsString = "True";
            appearance12.FontData.Name = "Verdana";
            appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(87)))), ((int)(((byte)(124)))));
            appearance12.ImageBackgroundOrigin = Infragistics.Win.ImageBackgroundOrigin.Element;
            appearance12.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance12.TextHAlignAsString = "Center";
            appearance12.TextVAlignAsString = "Middle";
            this.DepthPriceGrid.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.DepthPriceGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.DepthPriceGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance13.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            this.DepthPriceGrid.DisplayLayout.Override.HotTrackHeaderAppearance = appearance13;
            this.DepthPriceGrid.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.DepthPriceGrid.DisplayLayout.Override.RowAlternateAppearance = appearance14;
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.FontData.BoldAsString = "False";
            appearance15.FontData.Name = "Verdana";
            this.DepthPriceGrid.DisplayLayout.Override.RowAppearance = appearance15;
            this.DepthPriceGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(87)))), ((int)(((byte)(124)))));
            this.DepthPriceGrid.DisplayLayout.Override.SelectedCellAppearance = appearance16;
            this.DepthPriceGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
            appearance17.FontData.BoldAsString = "True";
            this.DepthPriceGrid.DisplayLayout.Override.SummaryFooterAppearance = appearance17;
            appearance18.FontData.BoldAsString = "True";
            this.DepthPriceGrid.DisplayLayout.Override.SummaryFooterCaptionAppearance = appearance18;
            appearance19.FontData.BoldAsString = "True";
            this.DepthPriceGrid.DisplayLayout.Override.SummaryValueAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.DepthPriceGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            appearance21.BackColor2 = System.Drawing.SystemColors.GradientActiveCaption;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            scrollBarLook1.Appearance = appearance21;
            this.DepthPriceGrid.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.DepthPriceGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.DepthPriceGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.DepthPriceGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.DepthPriceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DepthPriceGrid.Location = new System.Drawing.Point(0, 0);
            this.DepthPriceGrid.Name = "DepthPriceGrid";
            this.DepthPriceGrid.Size = new System.Drawing.Size(489, 164);
            this.DepthPriceGrid.TabIndex = 73;
            this.DepthPriceGrid.Text = "Market Watch";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertiesToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(127, 26);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.propertiesToolStripMenuItem.Text = " Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // tabItem2
            // 
            this.tabItem2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem2.CanFocus = true;
            this.tabItem2.Class = "TabItem";
            // 
            // tabItem2.ContentPanel
            // 
            this.tabItem2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem2.ContentPanel.Controls.Add(this.DepthOrdersGrid);
            this.tabItem2.ContentPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tabItem2.ContentPanel.Location = new System.Drawing.Point(1, 22);
            this.tabItem2.ContentPanel.Name = "ContentPanel";
            this.tabItem2.ContentPanel.Size = new System.Drawing.Size(489, 164);
            this.tabItem2.ContentPanel.TabIndex = 1;
            this.tabItem2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabItem2.IsSelected = true;
            this.tabItem2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem2.StretchHorizontally = false;
            this.tabItem2.Text = "Market By Orders";
            this.tabItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // DepthOrdersGrid
            // 
            this.DepthOrdersGrid.ContextMenuStrip = this.contextMenuStrip1;
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(198)))), ((int)(((byte)(255)))));
            appearance22.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.DepthOrdersGrid.DisplayLayout.Appearance = appearance22;
            this.DepthOrdersGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance23.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            appearance23.ImageBackground = global::ClientWindowsApplication.Properties.Resources.MarketWatchHeader_BG;
            ultraGridBand2.Header.Appearance = appearance23;
            this.DepthOrdersGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.DepthOrdersGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.DepthOrdersGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.DepthOrdersGrid.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.DepthOrdersGrid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.DepthOrdersGrid.DisplayLayout.GroupByBox.Appearance = appearance24;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.DepthOrdersGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance25;
            this.DepthOrdersGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.DepthOrdersGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance26.BackColor2 = System.Drawing.SystemColors.Control;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.DepthOrdersGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance26;
            this.DepthOrdersGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.DepthOrdersGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance27.ForeColor = System.Drawing.Color.White;
            this.DepthOrdersGrid.DisplayLayout.Override.ActiveCellAppearance = appearance27;
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(87)))), ((int)(((byte)(124)))));
            appearance28.ForeColor = System.Drawing.Color.White;
            this.DepthOrdersGrid.DisplayLayout.Override.ActiveRowAppearance = appearance28;
            this.DepthOrdersGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.DepthOrdersGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.DepthOrdersGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.DepthOrdersGrid.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.DepthOrdersGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.DepthOrdersGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.BasedOnDataType;
            this.DepthOrdersGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.DepthOrdersGrid.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.DepthOrdersGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BorderColor = System.Drawing.Color.DarkGray;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.DepthOrdersGrid.DisplayLayout.Override.CellAppearance = appearance29;
            this.DepthOrdersGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.DepthOrdersGrid.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.DepthOrdersGrid.DisplayLayout.Override.FixedCellAppearance = appearance30;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance31.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.DepthOrdersGrid.DisplayLayout.Override.FixedHeaderAppearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.DepthOrdersGrid.DisplayLayout.Override.GroupByRowAppearance = appearance32;
            appearance33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            appearance33.BackColor2 = System.Drawing.Color.White;
            appearance33.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            appearance33.FontData.BoldAsString = "True";
            appearance33.FontData.Name = "Verdana";
            appearance33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(87)))), ((int)(((byte)(124)))));
            appearance33.ImageBackgroundOrigin = Infragistics.Win.ImageBackgroundOrigin.Element;
            appearance33.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance33.TextHAlignAsString = "Center";
            appearance33.TextVAlignAsString = "Middle";
            this.DepthOrdersGrid.DisplayLayout.Override.HeaderAppearance = appearance33;
            this.DepthOrdersGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.DepthOrdersGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance34.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            this.DepthOrdersGrid.DisplayLayout.Override.HotTrackHeaderAppearance = appearance34;
            this.DepthOrdersGrid.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.DepthOrdersGrid.DisplayLayout.Override.RowAlternateAppearance = appearance35;
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance36.BorderColor = System.Drawing.Color.Silver;
            appearance36.FontData.BoldAsString = "False";
            appearance36.FontData.Name = "Verdana";
            this.DepthOrdersGrid.DisplayLayout.Override.RowAppearance = appearance36;
            this.DepthOrdersGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(87)))), ((int)(((byte)(124)))));
            this.DepthOrdersGrid.DisplayLayout.Override.SelectedCellAppearance = appearance37;
            this.DepthOrdersGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
            appearance38.FontData.BoldAsString = "True";
            this.DepthOrdersGrid.DisplayLayout.Override.SummaryFooterAppearance = appearance38;
            appearance39.FontData.BoldAsString = "True";
            this.DepthOrdersGrid.DisplayLayout.Override.SummaryFooterCaptionAppearance = appearance39;
            appearance40.FontData.BoldAsString = "True";
            this.DepthOrdersGrid.DisplayLayout.Override.SummaryValueAppearance = appearance40;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLight;
            this.DepthOrdersGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance41;
            appearance42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            appearance42.BackColor2 = System.Drawing.SystemColors.GradientActiveCaption;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            scrollBarLook2.Appearance = appearance42;
            this.DepthOrdersGrid.DisplayLayout.ScrollBarLook = scrollBarLook2;
            this.DepthOrdersGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.DepthOrdersGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.DepthOrdersGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.DepthOrdersGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DepthOrdersGrid.Location = new System.Drawing.Point(0, 0);
            this.DepthOrdersGrid.Name = "DepthOrdersGrid";
            this.DepthOrdersGrid.Size = new System.Drawing.Size(489, 164);
            this.DepthOrdersGrid.TabIndex = 73;
            this.DepthOrdersGrid.Text = "Market Watch";
            // 
            // labelSymbol
            // 
            this.labelSymbol.AutoSize = true;
            this.labelSymbol.BackColor = System.Drawing.Color.Transparent;
            this.labelSymbol.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.labelSymbol.ForeColor = System.Drawing.Color.Black;
            this.labelSymbol.Location = new System.Drawing.Point(24, 5);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(65, 17);
            this.labelSymbol.TabIndex = 2;
            this.labelSymbol.Text = "Symbol";
            // 
            // radComboBoxDepthSymbols
            // 
            this.radComboBoxDepthSymbols.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.radComboBoxDepthSymbols.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBoxDepthSymbols.Location = new System.Drawing.Point(101, 5);
            this.radComboBoxDepthSymbols.MaxLength = 32767;
            this.radComboBoxDepthSymbols.Name = "radComboBoxDepthSymbols";
            this.radComboBoxDepthSymbols.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBoxDepthSymbols.Size = new System.Drawing.Size(115, 19);
            this.radComboBoxDepthSymbols.TabIndex = 4;
            this.radComboBoxDepthSymbols.Text = "Select";
            this.radComboBoxDepthSymbols.SelectedIndexChanged += new System.EventHandler(this.radComboBox1_SelectedIndexChanged);
            // 
            // MarketDepth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(489, 214);
            this.Controls.Add(this.radComboBoxDepthSymbols);
            this.Controls.Add(this.labelSymbol);
            this.Controls.Add(this.radTabStrip1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "MarketDepth";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Market Depth";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MarketDepth_FormClosed);
            this.Resize += new System.EventHandler(this.MarketDepth_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarketDepth_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MarketDepth_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MarketDepth_KeyDown);
            this.Load += new System.EventHandler(this.MarketDepth_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
            this.radTabStrip1.ResumeLayout(false);
            this.tabItem1.ContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DepthPriceGrid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabItem2.ContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DepthOrdersGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxDepthSymbols)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadTabStrip radTabStrip1;
        private System.Windows.Forms.Label labelSymbol;
        private Telerik.WinControls.UI.TabItem tabItem1;
        public Telerik.WinControls.UI.TabItem tabItem2;
        public Telerik.WinControls.UI.RadComboBox radComboBoxDepthSymbols;
        public Infragistics.Win.UltraWinGrid.UltraGrid DepthPriceGrid;
        public Infragistics.Win.UltraWinGrid.UltraGrid DepthOrdersGrid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
    }
}
