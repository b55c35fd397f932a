namespace ClientWindowsApplication
{
    partial class SymbolHistoricalForm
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
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.labelSymbol = new System.Windows.Forms.Label();
            this.radComboBoxSymbolsHist = new Telerik.WinControls.UI.RadComboBox();
            this.labelToDate = new System.Windows.Forms.Label();
            this.labelFromDate = new System.Windows.Forms.Label();
            this.SymbolHistoricalGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelDropDown = new System.Windows.Forms.Panel();
            this.radButtonLastMonth = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButtonLast2Month = new Telerik.WinControls.UI.RadButton();
            this.radButtonYearAgo = new Telerik.WinControls.UI.RadButton();
            this.radButton3Quarter = new Telerik.WinControls.UI.RadButton();
            this.radButton2Quarter = new Telerik.WinControls.UI.RadButton();
            this.radButton1Quarter = new Telerik.WinControls.UI.RadButton();
            this.radButtonToday = new Telerik.WinControls.UI.RadButton();
            this.radButtonWeek = new Telerik.WinControls.UI.RadButton();
            this.radButtonMonth = new Telerik.WinControls.UI.RadButton();
            this.radButtonYear = new Telerik.WinControls.UI.RadButton();
            this.radButtonShow = new Infragistics.Win.Misc.UltraDropDownButton();
            this.PopUpContainerSymHisResult = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelDown = new System.Windows.Forms.Panel();
            this.panelCorner = new System.Windows.Forms.Panel();
            this.panelUp = new System.Windows.Forms.Panel();
            this.pictureBoxMinimize = new System.Windows.Forms.PictureBox();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelRUp = new System.Windows.Forms.Panel();
            this.chartDisplayerSymbolHistorical = new ChartDisplayer.ChartDisplayer();
            this.radDateTimePickerFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.radDateTimePickerToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxSymbolsHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolHistoricalGrid)).BeginInit();
            this.panelDropDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLastMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLast2Month)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonYearAgo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3Quarter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2Quarter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1Quarter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonToday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonYear)).BeginInit();
            this.panelDown.SuspendLayout();
            this.panelUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerToDate)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSymbol
            // 
            this.labelSymbol.AutoSize = true;
            this.labelSymbol.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSymbol.ForeColor = System.Drawing.Color.Black;
            this.labelSymbol.Location = new System.Drawing.Point(25, 62);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(62, 16);
            this.labelSymbol.TabIndex = 1;
            this.labelSymbol.Text = "Symbol";
            // 
            // radComboBoxSymbolsHist
            // 
            this.radComboBoxSymbolsHist.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.radComboBoxSymbolsHist.DropDownHeight = 400;
            this.radComboBoxSymbolsHist.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBoxSymbolsHist.Location = new System.Drawing.Point(93, 61);
            this.radComboBoxSymbolsHist.MaxLength = 32767;
            this.radComboBoxSymbolsHist.Name = "radComboBoxSymbolsHist";
            this.radComboBoxSymbolsHist.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBoxSymbolsHist.Size = new System.Drawing.Size(124, 19);
            this.radComboBoxSymbolsHist.TabIndex = 0;
            // 
            // labelToDate
            // 
            this.labelToDate.AutoSize = true;
            this.labelToDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelToDate.ForeColor = System.Drawing.Color.Black;
            this.labelToDate.Location = new System.Drawing.Point(381, 64);
            this.labelToDate.Name = "labelToDate";
            this.labelToDate.Size = new System.Drawing.Size(25, 16);
            this.labelToDate.TabIndex = 5;
            this.labelToDate.Text = "To";
            // 
            // labelFromDate
            // 
            this.labelFromDate.AutoSize = true;
            this.labelFromDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFromDate.ForeColor = System.Drawing.Color.Black;
            this.labelFromDate.Location = new System.Drawing.Point(223, 64);
            this.labelFromDate.Name = "labelFromDate";
            this.labelFromDate.Size = new System.Drawing.Size(46, 16);
            this.labelFromDate.TabIndex = 6;
            this.labelFromDate.Text = "From";
            // 
            // SymbolHistoricalGrid
            // 
            this.SymbolHistoricalGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.SymbolHistoricalGrid.DisplayLayout.Appearance = appearance1;
            this.SymbolHistoricalGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance2.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            appearance2.ImageBackground = global::ClientWindowsApplication.Properties.Resources.MarketWatchHeader_BG;
            ultraGridBand1.Header.Appearance = appearance2;
            this.SymbolHistoricalGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.SymbolHistoricalGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.SymbolHistoricalGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.SymbolHistoricalGrid.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.SymbolHistoricalGrid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.SymbolHistoricalGrid.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.SymbolHistoricalGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.SymbolHistoricalGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.SymbolHistoricalGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.SymbolHistoricalGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.SymbolHistoricalGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.SymbolHistoricalGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.SymbolHistoricalGrid.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(87)))), ((int)(((byte)(124)))));
            appearance7.ForeColor = System.Drawing.Color.White;
            this.SymbolHistoricalGrid.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.SymbolHistoricalGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.SymbolHistoricalGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.SymbolHistoricalGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.SymbolHistoricalGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.SymbolHistoricalGrid.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.SymbolHistoricalGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.SymbolHistoricalGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.SymbolHistoricalGrid.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            this.SymbolHistoricalGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BorderColor = System.Drawing.Color.DarkGray;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.SymbolHistoricalGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.SymbolHistoricalGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.SymbolHistoricalGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.SymbolHistoricalGrid.DisplayLayout.Override.FixedCellAppearance = appearance9;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance10.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.SymbolHistoricalGrid.DisplayLayout.Override.FixedHeaderAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.SymbolHistoricalGrid.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            appearance12.BackColor2 = System.Drawing.Color.White;
            appearance12.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            appearance12.FontData.BoldAsString = "True";
            appearance12.FontData.Name = "Verdana";
            appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(87)))), ((int)(((byte)(124)))));
            appearance12.ImageBackgroundOrigin = Infragistics.Win.ImageBackgroundOrigin.Form;
            appearance12.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance12.TextHAlignAsString = "Center";
            appearance12.TextVAlignAsString = "Middle";
            this.SymbolHistoricalGrid.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.SymbolHistoricalGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.SymbolHistoricalGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance13.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            this.SymbolHistoricalGrid.DisplayLayout.Override.HotTrackHeaderAppearance = appearance13;
            this.SymbolHistoricalGrid.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.SymbolHistoricalGrid.DisplayLayout.Override.RowAlternateAppearance = appearance14;
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.SymbolHistoricalGrid.DisplayLayout.Override.RowAppearance = appearance15;
            this.SymbolHistoricalGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(87)))), ((int)(((byte)(124)))));
            this.SymbolHistoricalGrid.DisplayLayout.Override.SelectedCellAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.SymbolHistoricalGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            appearance18.BackColor2 = System.Drawing.SystemColors.GradientActiveCaption;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            scrollBarLook1.Appearance = appearance18;
            this.SymbolHistoricalGrid.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.SymbolHistoricalGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.SymbolHistoricalGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.SymbolHistoricalGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.SymbolHistoricalGrid.Location = new System.Drawing.Point(8, 87);
            this.SymbolHistoricalGrid.Name = "SymbolHistoricalGrid";
            this.SymbolHistoricalGrid.Size = new System.Drawing.Size(193, 356);
            this.SymbolHistoricalGrid.TabIndex = 75;
            this.SymbolHistoricalGrid.Text = "Market Watch";
            // 
            // panelDropDown
            // 
            this.panelDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(198)))), ((int)(((byte)(255)))));
            this.panelDropDown.Controls.Add(this.radButtonLastMonth);
            this.panelDropDown.Controls.Add(this.radButton2);
            this.panelDropDown.Controls.Add(this.radButtonLast2Month);
            this.panelDropDown.Controls.Add(this.radButtonYearAgo);
            this.panelDropDown.Controls.Add(this.radButton3Quarter);
            this.panelDropDown.Controls.Add(this.radButton2Quarter);
            this.panelDropDown.Controls.Add(this.radButton1Quarter);
            this.panelDropDown.Controls.Add(this.radButtonToday);
            this.panelDropDown.Controls.Add(this.radButtonWeek);
            this.panelDropDown.Controls.Add(this.radButtonMonth);
            this.panelDropDown.Controls.Add(this.radButtonYear);
            this.panelDropDown.Location = new System.Drawing.Point(529, 81);
            this.panelDropDown.Name = "panelDropDown";
            this.panelDropDown.Size = new System.Drawing.Size(69, 214);
            this.panelDropDown.TabIndex = 105;
            this.panelDropDown.Visible = false;
            // 
            // radButtonLastMonth
            // 
            this.radButtonLastMonth.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonLastMonth.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonLastMonth.Location = new System.Drawing.Point(2, 60);
            this.radButtonLastMonth.Name = "radButtonLastMonth";
            this.radButtonLastMonth.Size = new System.Drawing.Size(65, 18);
            this.radButtonLastMonth.TabIndex = 65;
            this.radButtonLastMonth.Text = "Last Month";
            this.radButtonLastMonth.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonLastMonth.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonLastMonth.Click += new System.EventHandler(this.radButtonLastMonth_Click);
            // 
            // radButton2
            // 
            this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2.Location = new System.Drawing.Point(2, 98);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(65, 18);
            this.radButton2.TabIndex = 64;
            this.radButton2.Text = "Last 3 Month";
            this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton2.Click += new System.EventHandler(this.radButtonLast3Month_Click);
            // 
            // radButtonLast2Month
            // 
            this.radButtonLast2Month.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonLast2Month.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonLast2Month.Location = new System.Drawing.Point(2, 79);
            this.radButtonLast2Month.Name = "radButtonLast2Month";
            this.radButtonLast2Month.Size = new System.Drawing.Size(65, 18);
            this.radButtonLast2Month.TabIndex = 64;
            this.radButtonLast2Month.Text = "Last 2 Month";
            this.radButtonLast2Month.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonLast2Month.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonLast2Month.Click += new System.EventHandler(this.radButtonLast2Month_Click);
            // 
            // radButtonYearAgo
            // 
            this.radButtonYearAgo.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonYearAgo.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonYearAgo.Location = new System.Drawing.Point(2, 193);
            this.radButtonYearAgo.Name = "radButtonYearAgo";
            this.radButtonYearAgo.Size = new System.Drawing.Size(65, 18);
            this.radButtonYearAgo.TabIndex = 63;
            this.radButtonYearAgo.Text = "Year Ago";
            this.radButtonYearAgo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonYearAgo.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonYearAgo.Click += new System.EventHandler(this.radButtonYearAgo_Click);
            // 
            // radButton3Quarter
            // 
            this.radButton3Quarter.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton3Quarter.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton3Quarter.Location = new System.Drawing.Point(2, 174);
            this.radButton3Quarter.Name = "radButton3Quarter";
            this.radButton3Quarter.Size = new System.Drawing.Size(65, 18);
            this.radButton3Quarter.TabIndex = 62;
            this.radButton3Quarter.Text = "3 Quarter";
            this.radButton3Quarter.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton3Quarter.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton3Quarter.Click += new System.EventHandler(this.radButton3Quarter_Click);
            // 
            // radButton2Quarter
            // 
            this.radButton2Quarter.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton2Quarter.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton2Quarter.Location = new System.Drawing.Point(2, 155);
            this.radButton2Quarter.Name = "radButton2Quarter";
            this.radButton2Quarter.Size = new System.Drawing.Size(65, 18);
            this.radButton2Quarter.TabIndex = 61;
            this.radButton2Quarter.Text = "2 Quarter";
            this.radButton2Quarter.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton2Quarter.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton2Quarter.Click += new System.EventHandler(this.radButton2Quarter_Click);
            // 
            // radButton1Quarter
            // 
            this.radButton1Quarter.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButton1Quarter.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButton1Quarter.Location = new System.Drawing.Point(2, 136);
            this.radButton1Quarter.Name = "radButton1Quarter";
            this.radButton1Quarter.Size = new System.Drawing.Size(65, 18);
            this.radButton1Quarter.TabIndex = 60;
            this.radButton1Quarter.Text = "1 Quarter";
            this.radButton1Quarter.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton1Quarter.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButton1Quarter.Click += new System.EventHandler(this.radButton1Quarter_Click);
            // 
            // radButtonToday
            // 
            this.radButtonToday.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonToday.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonToday.Location = new System.Drawing.Point(2, 3);
            this.radButtonToday.Name = "radButtonToday";
            this.radButtonToday.Size = new System.Drawing.Size(65, 18);
            this.radButtonToday.TabIndex = 57;
            this.radButtonToday.Text = "Today";
            this.radButtonToday.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonToday.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonToday.Click += new System.EventHandler(this.radButtonToday_Click);
            // 
            // radButtonWeek
            // 
            this.radButtonWeek.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonWeek.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonWeek.Location = new System.Drawing.Point(2, 22);
            this.radButtonWeek.Name = "radButtonWeek";
            this.radButtonWeek.Size = new System.Drawing.Size(65, 18);
            this.radButtonWeek.TabIndex = 56;
            this.radButtonWeek.Text = "This Week";
            this.radButtonWeek.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonWeek.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonWeek.Click += new System.EventHandler(this.radButtonWeek_Click);
            // 
            // radButtonMonth
            // 
            this.radButtonMonth.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonMonth.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonMonth.Location = new System.Drawing.Point(2, 41);
            this.radButtonMonth.Name = "radButtonMonth";
            this.radButtonMonth.Size = new System.Drawing.Size(65, 18);
            this.radButtonMonth.TabIndex = 58;
            this.radButtonMonth.Text = "This Month";
            this.radButtonMonth.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonMonth.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonMonth.Click += new System.EventHandler(this.radButtonMonth_Click);
            // 
            // radButtonYear
            // 
            this.radButtonYear.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonYear.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonYear.Location = new System.Drawing.Point(2, 117);
            this.radButtonYear.Name = "radButtonYear";
            this.radButtonYear.Size = new System.Drawing.Size(65, 18);
            this.radButtonYear.TabIndex = 59;
            this.radButtonYear.Text = "This Year";
            this.radButtonYear.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonYear.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonYear.Click += new System.EventHandler(this.radButtonYear_Click);
            // 
            // radButtonShow
            // 
            appearance19.FontData.BoldAsString = "True";
            appearance19.ForeColor = System.Drawing.Color.White;
            appearance19.ImageBackground = global::ClientWindowsApplication.Properties.Resources.MarketWatchTitle_BG;
            this.radButtonShow.Appearance = appearance19;
            this.radButtonShow.Location = new System.Drawing.Point(529, 62);
            this.radButtonShow.Name = "radButtonShow";
            this.radButtonShow.PopupItemKey = "panelDropDown";
            this.radButtonShow.PopupItemProvider = this.PopUpContainerSymHisResult;
            this.radButtonShow.Size = new System.Drawing.Size(66, 18);
            this.radButtonShow.TabIndex = 3;
            this.radButtonShow.Text = "Show";
            this.radButtonShow.Click += new System.EventHandler(this.radButtonShow_Click);
            // 
            // PopUpContainerSymHisResult
            // 
            this.PopUpContainerSymHisResult.PopupControl = this.panelDropDown;
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.panelLeft.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.blue_left;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 46);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(7, 403);
            this.panelLeft.TabIndex = 103;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.panelRight.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.blue_right;
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(623, 46);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(7, 403);
            this.panelRight.TabIndex = 104;
            // 
            // panelDown
            // 
            this.panelDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.panelDown.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.BottomsdieBars;
            this.panelDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDown.Controls.Add(this.panelCorner);
            this.panelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDown.Location = new System.Drawing.Point(0, 449);
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new System.Drawing.Size(630, 7);
            this.panelDown.TabIndex = 72;
            // 
            // panelCorner
            // 
            this.panelCorner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCorner.BackColor = System.Drawing.Color.Transparent;
            this.panelCorner.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panelCorner.Location = new System.Drawing.Point(604, -12);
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
            this.panelUp.Size = new System.Drawing.Size(630, 46);
            this.panelUp.TabIndex = 70;
            this.panelUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // pictureBoxMinimize
            // 
            this.pictureBoxMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_Normal;
            this.pictureBoxMinimize.Location = new System.Drawing.Point(502, 0);
            this.pictureBoxMinimize.Name = "pictureBoxMinimize";
            this.pictureBoxMinimize.Size = new System.Drawing.Size(46, 25);
            this.pictureBoxMinimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxMinimize.TabIndex = 78;
            this.pictureBoxMinimize.TabStop = false;
            this.pictureBoxMinimize.MouseLeave += new System.EventHandler(this.pictureBoxMinimize_MouseLeave);
            this.pictureBoxMinimize.Click += new System.EventHandler(this.pictureBoxMinimize_Click);
            this.pictureBoxMinimize.MouseEnter += new System.EventHandler(this.pictureBoxMinimize_MouseEnter);
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_Normal;
            this.pictureBoxClose.Location = new System.Drawing.Point(548, 0);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(47, 25);
            this.pictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxClose.TabIndex = 72;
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
            this.labelTitle.Size = new System.Drawing.Size(156, 18);
            this.labelTitle.TabIndex = 71;
            this.labelTitle.Text = "Symbol Historical";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // panelRUp
            // 
            this.panelRUp.BackColor = System.Drawing.Color.Transparent;
            this.panelRUp.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.panelRUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRUp.Location = new System.Drawing.Point(0, 0);
            this.panelRUp.Name = "panelRUp";
            this.panelRUp.Size = new System.Drawing.Size(630, 5);
            this.panelRUp.TabIndex = 106;
            // 
            // chartDisplayerSymbolHistorical
            // 
            this.chartDisplayerSymbolHistorical.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartDisplayerSymbolHistorical.ChartDisplayer_ChartTitle = "";
            this.chartDisplayerSymbolHistorical.ChartDisplayer_SetChartSkin = ChartDisplayer.ChartSkins.Default;
            this.chartDisplayerSymbolHistorical.ChartDisplayer_SetXaxisViewType = ChartDisplayer.XAxisViewType.Normal;
            this.chartDisplayerSymbolHistorical.Location = new System.Drawing.Point(207, 87);
            this.chartDisplayerSymbolHistorical.Name = "chartDisplayerSymbolHistorical";
            this.chartDisplayerSymbolHistorical.Size = new System.Drawing.Size(410, 356);
            this.chartDisplayerSymbolHistorical.TabIndex = 107;
            // 
            // radDateTimePickerFromDate
            // 
            this.radDateTimePickerFromDate.DateTime = new System.DateTime(2008, 12, 29, 0, 0, 0, 0);
            this.radDateTimePickerFromDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.radDateTimePickerFromDate.Location = new System.Drawing.Point(267, 60);
            this.radDateTimePickerFromDate.Name = "radDateTimePickerFromDate";
            this.radDateTimePickerFromDate.Size = new System.Drawing.Size(109, 22);
            this.radDateTimePickerFromDate.TabIndex = 143;
            this.radDateTimePickerFromDate.Value = new System.DateTime(2008, 12, 29, 0, 0, 0, 0);
            // 
            // radDateTimePickerToDate
            // 
            this.radDateTimePickerToDate.DateTime = new System.DateTime(2008, 12, 29, 0, 0, 0, 0);
            this.radDateTimePickerToDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.radDateTimePickerToDate.Location = new System.Drawing.Point(409, 60);
            this.radDateTimePickerToDate.Name = "radDateTimePickerToDate";
            this.radDateTimePickerToDate.Size = new System.Drawing.Size(109, 22);
            this.radDateTimePickerToDate.TabIndex = 144;
            this.radDateTimePickerToDate.Value = new System.DateTime(2008, 12, 29, 0, 0, 0, 0);
            // 
            // SymbolHistoricalForm
            // 
            this.AcceptButton = this.radButtonShow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(198)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(630, 456);
            this.Controls.Add(this.radDateTimePickerFromDate);
            this.Controls.Add(this.radDateTimePickerToDate);
            this.Controls.Add(this.panelDropDown);
            this.Controls.Add(this.radButtonShow);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.SymbolHistoricalGrid);
            this.Controls.Add(this.panelDown);
            this.Controls.Add(this.panelUp);
            this.Controls.Add(this.labelFromDate);
            this.Controls.Add(this.labelToDate);
            this.Controls.Add(this.radComboBoxSymbolsHist);
            this.Controls.Add(this.labelSymbol);
            this.Controls.Add(this.chartDisplayerSymbolHistorical);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "SymbolHistoricalForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Symbol Historical";
            this.Resize += new System.EventHandler(this.SymbolHistoricalForm_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SymbolHistoricalForm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SymbolHistoricalForm_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SymbolHistoricalForm_KeyDown);
            this.Load += new System.EventHandler(this.SymbolHistoricalForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxSymbolsHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolHistoricalGrid)).EndInit();
            this.panelDropDown.ResumeLayout(false);
            this.panelDropDown.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLastMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLast2Month)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonYearAgo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3Quarter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2Quarter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1Quarter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonToday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonYear)).EndInit();
            this.panelDown.ResumeLayout(false);
            this.panelUp.ResumeLayout(false);
            this.panelUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerToDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelSymbol;
        private Telerik.WinControls.UI.RadComboBox radComboBoxSymbolsHist;
        private System.Windows.Forms.Label labelToDate;
        private System.Windows.Forms.Label labelFromDate;
        private System.Windows.Forms.Panel panelDown;
        private System.Windows.Forms.Panel panelUp;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private System.Windows.Forms.Label labelTitle;
        private Infragistics.Win.UltraWinGrid.UltraGrid SymbolHistoricalGrid;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelDropDown;
        private Telerik.WinControls.UI.RadButton radButtonLastMonth;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadButton radButtonLast2Month;
        private Telerik.WinControls.UI.RadButton radButtonYearAgo;
        private Telerik.WinControls.UI.RadButton radButton3Quarter;
        private Telerik.WinControls.UI.RadButton radButton2Quarter;
        private Telerik.WinControls.UI.RadButton radButton1Quarter;
        private Telerik.WinControls.UI.RadButton radButtonToday;
        private Telerik.WinControls.UI.RadButton radButtonWeek;
        private Telerik.WinControls.UI.RadButton radButtonMonth;
        private Telerik.WinControls.UI.RadButton radButtonYear;
        private Infragistics.Win.Misc.UltraDropDownButton radButtonShow;
        private Infragistics.Win.Misc.UltraPopupControlContainer PopUpContainerSymHisResult;
        private ChartDisplayer.ChartDisplayer chartDisplayerSymbolHistorical;
        private System.Windows.Forms.PictureBox pictureBoxMinimize;
        private System.Windows.Forms.Panel panelCorner;
        private System.Windows.Forms.Panel panelRUp;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor radDateTimePickerFromDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor radDateTimePickerToDate;
    }
}
