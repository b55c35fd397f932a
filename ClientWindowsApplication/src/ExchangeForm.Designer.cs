namespace ClientWindowsApplication
{
    partial class ExchangeForm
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
            this.labelValue = new System.Windows.Forms.Label();
            this.radComboBoxFomCurrency = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxType = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxToCurrency = new Telerik.WinControls.UI.RadComboBox();
            this.radTextBoxCurrencyValue = new Telerik.WinControls.UI.RadTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radButtonFinancialBalance = new Telerik.WinControls.UI.RadButton();
            this.radButtonCancel = new Telerik.WinControls.UI.RadButton();
            this.radButtonChange = new Telerik.WinControls.UI.RadButton();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelDown = new System.Windows.Forms.Panel();
            this.panelUp = new System.Windows.Forms.Panel();
            this.pictureBoxMinimize = new System.Windows.Forms.PictureBox();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxFomCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxToCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxCurrencyValue)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonFinancialBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonChange)).BeginInit();
            this.panelUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.labelValue.ForeColor = System.Drawing.Color.Black;
            this.labelValue.Location = new System.Drawing.Point(14, 71);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(70, 17);
            this.labelValue.TabIndex = 0;
            this.labelValue.Text = "Convert";
            // 
            // radComboBoxFomCurrency
            // 
            this.radComboBoxFomCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBoxFomCurrency.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBoxFomCurrency.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBoxFomCurrency.Location = new System.Drawing.Point(200, 71);
            this.radComboBoxFomCurrency.MaxLength = 32767;
            this.radComboBoxFomCurrency.Name = "radComboBoxFomCurrency";
            this.radComboBoxFomCurrency.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBoxFomCurrency.Size = new System.Drawing.Size(75, 19);
            this.radComboBoxFomCurrency.TabIndex = 1;
            this.radComboBoxFomCurrency.SelectedIndexChanged += new System.EventHandler(this.radComboBoxFomCurrency_SelectedIndexChanged);
            // 
            // radComboBoxType
            // 
            this.radComboBoxType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBoxType.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBoxType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBoxType.Location = new System.Drawing.Point(284, 71);
            this.radComboBoxType.MaxLength = 32767;
            this.radComboBoxType.Name = "radComboBoxType";
            this.radComboBoxType.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBoxType.Size = new System.Drawing.Size(80, 19);
            this.radComboBoxType.TabIndex = 2;
            // 
            // radComboBoxToCurrency
            // 
            this.radComboBoxToCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radComboBoxToCurrency.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBoxToCurrency.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBoxToCurrency.Location = new System.Drawing.Point(371, 71);
            this.radComboBoxToCurrency.MaxLength = 32767;
            this.radComboBoxToCurrency.Name = "radComboBoxToCurrency";
            this.radComboBoxToCurrency.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radComboBoxToCurrency.Size = new System.Drawing.Size(74, 19);
            this.radComboBoxToCurrency.TabIndex = 3;
            this.radComboBoxToCurrency.SelectedIndexChanged += new System.EventHandler(this.radComboBoxToCurrency_SelectedIndexChanged);
            // 
            // radTextBoxCurrencyValue
            // 
            this.radTextBoxCurrencyValue.AcceptsReturn = false;
            this.radTextBoxCurrencyValue.AcceptsTab = false;
            this.radTextBoxCurrencyValue.BackColor = System.Drawing.Color.White;
            this.radTextBoxCurrencyValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.radTextBoxCurrencyValue.HideSelection = true;
            this.radTextBoxCurrencyValue.Location = new System.Drawing.Point(89, 70);
            this.radTextBoxCurrencyValue.MaxLength = 32767;
            this.radTextBoxCurrencyValue.Modified = false;
            this.radTextBoxCurrencyValue.Multiline = false;
            this.radTextBoxCurrencyValue.Name = "radTextBoxCurrencyValue";
            this.radTextBoxCurrencyValue.NullText = "";
            this.radTextBoxCurrencyValue.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            this.radTextBoxCurrencyValue.PasswordChar = '\0';
            this.radTextBoxCurrencyValue.ReadOnly = false;
            this.radTextBoxCurrencyValue.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radTextBoxCurrencyValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.radTextBoxCurrencyValue.SelectedText = "";
            this.radTextBoxCurrencyValue.SelectionLength = 0;
            this.radTextBoxCurrencyValue.SelectionStart = 0;
            this.radTextBoxCurrencyValue.ShortcutsEnabled = true;
            this.radTextBoxCurrencyValue.Size = new System.Drawing.Size(100, 20);
            this.radTextBoxCurrencyValue.TabIndex = 0;
            this.radTextBoxCurrencyValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTextBoxCurrencyValue.WordWrap = true;
            this.radTextBoxCurrencyValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTextBoxCurrencyValue_KeyPress);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.footer_bg1;
            this.panel1.Controls.Add(this.radButtonFinancialBalance);
            this.panel1.Controls.Add(this.radButtonCancel);
            this.panel1.Controls.Add(this.radButtonChange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(7, 116);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(458, 45);
            this.panel1.TabIndex = 116;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // radButtonFinancialBalance
            // 
            this.radButtonFinancialBalance.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonFinancialBalance.Font = new System.Drawing.Font("Verdana", 8F);
            this.radButtonFinancialBalance.ForeColor = System.Drawing.Color.White;
            this.radButtonFinancialBalance.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonFinancialBalance.Location = new System.Drawing.Point(21, 7);
            this.radButtonFinancialBalance.Name = "radButtonFinancialBalance";
            this.radButtonFinancialBalance.RootElement.ForeColor = System.Drawing.Color.White;
            this.radButtonFinancialBalance.Size = new System.Drawing.Size(136, 23);
            this.radButtonFinancialBalance.TabIndex = 2;
            this.radButtonFinancialBalance.Text = "Financial Balance";
            this.radButtonFinancialBalance.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonFinancialBalance.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonFinancialBalance.Click += new System.EventHandler(this.radButtonFinancialBalance_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonFinancialBalance.GetChildAt(0))).Text = "Financial Balance";
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonFinancialBalance.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonFinancialBalance.GetChildAt(0))).TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonFinancialBalance.GetChildAt(0))).DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonFinancialBalance.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonFinancialBalance.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonFinancialBalance.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonFinancialBalance.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonFinancialBalance.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonFinancialBalance.GetChildAt(0).GetChildAt(1).GetChildAt(1))).ForeColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonFinancialBalance.GetChildAt(0).GetChildAt(1).GetChildAt(1))).Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            // 
            // radButtonCancel
            // 
            this.radButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.radButtonCancel.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonCancel.Font = new System.Drawing.Font("Verdana", 8F);
            this.radButtonCancel.ForeColor = System.Drawing.Color.White;
            this.radButtonCancel.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonCancel.Location = new System.Drawing.Point(347, 7);
            this.radButtonCancel.Name = "radButtonCancel";
            this.radButtonCancel.RootElement.ForeColor = System.Drawing.Color.White;
            this.radButtonCancel.Size = new System.Drawing.Size(92, 23);
            this.radButtonCancel.TabIndex = 1;
            this.radButtonCancel.Text = "Cancel";
            this.radButtonCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonCancel.Click += new System.EventHandler(this.radButtonCancel_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonCancel.GetChildAt(0))).Text = "Cancel";
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonCancel.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonCancel.GetChildAt(0))).TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonCancel.GetChildAt(0))).DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonCancel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(1).GetChildAt(1))).ForeColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(1).GetChildAt(1))).Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            // 
            // radButtonChange
            // 
            this.radButtonChange.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonChange.Font = new System.Drawing.Font("Verdana", 8F);
            this.radButtonChange.ForeColor = System.Drawing.Color.White;
            this.radButtonChange.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonChange.Location = new System.Drawing.Point(266, 7);
            this.radButtonChange.Name = "radButtonChange";
            this.radButtonChange.RootElement.ForeColor = System.Drawing.Color.White;
            this.radButtonChange.Size = new System.Drawing.Size(75, 23);
            this.radButtonChange.TabIndex = 0;
            this.radButtonChange.Text = "Change";
            this.radButtonChange.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonChange.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonChange.Click += new System.EventHandler(this.radButtonChange_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonChange.GetChildAt(0))).Text = "Change";
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonChange.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonChange.GetChildAt(0))).TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonChange.GetChildAt(0))).IsDefault = true;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonChange.GetChildAt(0))).DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonChange.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonChange.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonChange.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonChange.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonChange.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonChange.GetChildAt(0).GetChildAt(1).GetChildAt(1))).ForeColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonChange.GetChildAt(0).GetChildAt(1).GetChildAt(1))).Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelLeft.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.blue_left;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 46);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(7, 115);
            this.panelLeft.TabIndex = 113;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelRight.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.blue_right;
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(465, 46);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(7, 115);
            this.panelRight.TabIndex = 115;
            // 
            // panelDown
            // 
            this.panelDown.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelDown.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.BottomsdieBars;
            this.panelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDown.Location = new System.Drawing.Point(0, 161);
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new System.Drawing.Size(472, 7);
            this.panelDown.TabIndex = 114;
            // 
            // panelUp
            // 
            this.panelUp.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.TopBar;
            this.panelUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelUp.Controls.Add(this.pictureBoxMinimize);
            this.panelUp.Controls.Add(this.pictureBoxClose);
            this.panelUp.Controls.Add(this.labelTitle);
            this.panelUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUp.Location = new System.Drawing.Point(0, 0);
            this.panelUp.Name = "panelUp";
            this.panelUp.Size = new System.Drawing.Size(472, 46);
            this.panelUp.TabIndex = 112;
            this.panelUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // pictureBoxMinimize
            // 
            this.pictureBoxMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxMinimize.Image = global::ClientWindowsApplication.Properties.Resources.Minimize_Normal;
            this.pictureBoxMinimize.Location = new System.Drawing.Point(344, 0);
            this.pictureBoxMinimize.Name = "pictureBoxMinimize";
            this.pictureBoxMinimize.Size = new System.Drawing.Size(46, 25);
            this.pictureBoxMinimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxMinimize.TabIndex = 63;
            this.pictureBoxMinimize.TabStop = false;
            this.pictureBoxMinimize.MouseLeave += new System.EventHandler(this.pictureBoxMinimize_MouseLeave);
            this.pictureBoxMinimize.Click += new System.EventHandler(this.pictureBoxMinimize_Click);
            this.pictureBoxMinimize.MouseEnter += new System.EventHandler(this.pictureBoxMinimize_MouseEnter);
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Image = global::ClientWindowsApplication.Properties.Resources.Close_Normal;
            this.pictureBoxClose.Location = new System.Drawing.Point(390, 0);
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
            this.labelTitle.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(25, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(139, 17);
            this.labelTitle.TabIndex = 62;
            this.labelTitle.Text = "Money Exchange";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // ExchangeForm
            // 
            this.AcceptButton = this.radButtonChange;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(168, 198, 255);
            this.CancelButton = this.radButtonCancel;
            this.ClientSize = new System.Drawing.Size(472, 168);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelDown);
            this.Controls.Add(this.panelUp);
            this.Controls.Add(this.radTextBoxCurrencyValue);
            this.Controls.Add(this.radComboBoxType);
            this.Controls.Add(this.radComboBoxToCurrency);
            this.Controls.Add(this.radComboBoxFomCurrency);
            this.Controls.Add(this.labelValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "ExchangeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Currency Exchange";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExchangeForm_FormClosed);
            this.Resize += new System.EventHandler(this.ExchangeForm_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExchangeForm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExchangeForm_MouseMove);
            this.Load += new System.EventHandler(this.ExchangeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxFomCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxToCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxCurrencyValue)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonFinancialBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonChange)).EndInit();
            this.panelUp.ResumeLayout(false);
            this.panelUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelValue;
        private Telerik.WinControls.UI.RadComboBox radComboBoxFomCurrency;
        private Telerik.WinControls.UI.RadComboBox radComboBoxType;
        private Telerik.WinControls.UI.RadComboBox radComboBoxToCurrency;
        private Telerik.WinControls.UI.RadTextBox radTextBoxCurrencyValue;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelDown;
        private System.Windows.Forms.Panel panelUp;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadButton radButtonCancel;
        private Telerik.WinControls.UI.RadButton radButtonChange;
        public Telerik.WinControls.UI.RadButton radButtonFinancialBalance;
        private System.Windows.Forms.PictureBox pictureBoxMinimize;
    }
}
