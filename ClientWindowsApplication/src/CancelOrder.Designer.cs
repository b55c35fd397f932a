using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Client;
using ClientWindowsApplication.Properties;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using windowsGenericDLL;

namespace ClientWindowsApplication
{
	public class CancelOrder : Form
	{
		[DllImport("Gdi32.dll")]
		private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);
		[DllImport("Gdi32.dll")]
		private static extern bool DeleteObject(IntPtr hObject);

    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    public static extern bool ReleaseCapture();

    public const int WM_NCLBUTTONDOWN = 161;

    public const int HT_CAPTION = 2;
		
		private ClientForm clientForm;

		public DataTable FinancialBalanceTable;

		public DataTable ShareBalanceTable;

		private string Symbol;

		private string SideID;

		private string Side;

		private DataRow[] SymbolInfo;

		private DataRow[] FinancialInfo;

		private DataRow[] SharedInfo;

		private double MarketLimitUp;

		private double MarketLimitDown;

		private double LimitUp;

		private double LimitDown;
		
		private WindowsGenericDLL wGeneric;

		private Client.Client client;

		private string OrderID;

		private double Evolume;

		private double Rvolume;

		private double newRvolume;

		private double minimumValue;

		private long minimumShares;

		private string minimumSharesCurrency;

		private string CurrencySymbol;

		private string Customer_ID_Market;
		
		private Message m;
		
		private RadDateTimePicker radDateTimePickerUpdate;
		
		private Label buyorderLblDate;
		
		private RadComboBox radComboBoxSymbols;
		
		private RadTextBox radTextBoxValue;
		
		private RadTextBox radTextBoxQuantity;
		
		private RadTextBox radTextBoxPrice;
		
		private RadComboBox radComboBoxValidity;
		
		private RadComboBox radComboBoxPriceType;
    
		private Label buyorderLblValidity;
		
		private Label buyorderLblQuantity;
		
		private Label buyorderLblValue;
		
		private Label buyorderLblPrice;
		
		private Label buyorderLblSymbol;
		
		private Panel panel3;
		
		private RadButton radButtonCancel;
		
		private RadButton radButtonUpdate;
		
		private Panel panelLeft;
		
		private Panel panelRight;
		
		private Panel panelDown;
		
		private Panel panelUp;
		
		private Label buyorderLbl;
		
		private PictureBox pictureBoxClose;
		
		private Panel panelCenter;
		
		private PictureBox pictureBoxMinimize;
		
		private Panel panel4;

    private IContainer components = null;

		public CancelOrder(ClientForm clientForm, string OrderID, string Symbol, string Side, string orderType, long Quantity, double price, string TIF, string GTD, double Rvolume, double Evolume)
		{
			TopMost = false;
			clientForm.AddOwnedForm(this);
			clientForm.CancelOrderFlag = true;
			this.clientForm = clientForm;
			client = new Client.Client();
			wGeneric = new WindowsGenericDLL();
			InitializeComponent();
			this.OrderID = OrderID;
			this.Evolume = Evolume;
			this.Rvolume = Rvolume;
			if (Side == "شراء")
			{
				Side = "Buy";
			}
			else if (Side == "بيع")
			{
				Side = "Sell";
			}
			this.Side = Side;
			this.Symbol = Symbol;
			radComboBoxSymbols.Text = Symbol;
			if (clientForm.ApplyTheme)
			{
				clientForm.SetFormTheme(this);
			}
			if (Side == "Buy")
			{
				panelCenter.BackColor = Color.FromArgb(211, 223, 238);
			}
			else
			{
				panelCenter.BackColor = Color.FromArgb(231, 212, 202);
			}
			radComboBoxSymbols.Enabled = false;
			radComboBoxPriceType.Text = orderType;
			radTextBoxPrice.Text = price.ToString();
			radTextBoxQuantity.Text = Rvolume.ToString();
			radTextBoxValue.Text = (price * (long)Quantity).ToString();
			radComboBoxValidity.Text = TIF;
			if (GTD != "")
			{
				try
				{
					radDateTimePickerUpdate.Value = DateTime.Parse(GTD);
				}
				catch
				{
				}
				radDateTimePickerUpdate.Visible = true;
				buyorderLblDate.Visible = true;
			}
			else
			{
				radDateTimePickerUpdate.Value = DateTime.Today;
				radDateTimePickerUpdate.Visible = false;
			}
			SwitchView(clientForm.language);
		}

		private void SwitchView(string language)
		{
			if (language.ToLower() == "arabic")
			{
				buyorderLblValidity.Text = "الصلاحية";
				buyorderLblDate.Text = "التاريخ";
				buyorderLblValidity.Font = new Font("Tahoma", 10f, FontStyle.Regular);
				buyorderLblDate.Font = new Font("Tahoma", 10f, FontStyle.Regular);
				buyorderLblValidity.Location = new Point(433, buyorderLblValidity.Location.Y);
				buyorderLblDate.Location = new Point(433, buyorderLblDate.Location.Y);
				radComboBoxValidity.Location = new Point(293, radComboBoxValidity.Location.Y);
				radDateTimePickerUpdate.Location = new Point(293, radDateTimePickerUpdate.Location.Y);
				buyorderLblSymbol.Text = "السهم";
				buyorderLblPrice.Text = "السعر";
				buyorderLblQuantity.Text = "الكمية";
				buyorderLblValue.Text = "القيمة";
				buyorderLblSymbol.Font = new Font("Tahoma", 10f, FontStyle.Regular);
				buyorderLblPrice.Font = new Font("Tahoma", 10f, FontStyle.Regular);
				buyorderLblQuantity.Font = new Font("Tahoma", 10f, FontStyle.Regular);
				buyorderLblValue.Font = new Font("Tahoma", 10f, FontStyle.Regular);
				buyorderLblSymbol.Location = new Point(190, buyorderLblSymbol.Location.Y);
				buyorderLblPrice.Location = new Point(190, buyorderLblPrice.Location.Y);
				buyorderLblQuantity.Location = new Point(190, buyorderLblQuantity.Location.Y);
				buyorderLblValue.Location = new Point(190, buyorderLblValue.Location.Y);
				radComboBoxSymbols.Location = new Point(36, radComboBoxSymbols.Location.Y);
				radTextBoxPrice.Location = new Point(radComboBoxSymbols.Location.X + radComboBoxSymbols.Width - radTextBoxPrice.Width, radTextBoxPrice.Location.Y);
				radComboBoxPriceType.Location = new Point(36, radComboBoxPriceType.Location.Y);
				radTextBoxQuantity.Location = new Point(36, radTextBoxQuantity.Location.Y);
				radTextBoxValue.Location = new Point(36, radTextBoxValue.Location.Y);
				buyorderLbl.Text = "إلغاء الطلب";
				buyorderLbl.Font = new Font("Tahoma", 12f, FontStyle.Bold);
				radButtonCancel.Font = new Font("Tahoma", 12f, FontStyle.Bold);
				radButtonUpdate.Font = new Font("Tahoma", 12f, FontStyle.Bold);
				radButtonUpdate.Text = "إلغاء الطلب";
				radButtonCancel.Text = "إلغاء";
			}
		}

		private void UpdateOrder_Load(object sender, EventArgs e)
		{
			ClientForm.style.DeSerialisation(this);
			base.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, base.Width, base.Height, 20, 20));
			radDateTimePickerUpdate.DateTimePickerElement.CalendarSize = new Size(250, 250);
			radComboBoxPriceType.Focus();
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}
		}
    
		private void radButtonCancel_Click(object sender, EventArgs e)
		{
			clientForm.CancelOrderFlag = false;
			Close();
		}

		public void ConfirmMessage(string message)
		{
			m = new Message(clientForm, "", message, false, clientForm.language, MessageTypes.Information);
			m.Show();
			Close();
		}

		private void UpdateOrder_MouseMove(object sender, MouseEventArgs e)
		{
			clientForm.SessionExpiredCounter = 0;
		}

		private void UpdateOrder_Resize(object sender, EventArgs e)
    {
      IntPtr hRgn = CreateRoundRectRgn(0, 0, base.Width, base.Height, 20, 20);
      Region = Region.FromHrgn(hRgn);
      DeleteObject(hRgn);
		}

		private void pictureBoxClose_Click(object sender, EventArgs e)
		{
			clientForm.isUpdateformNoMoney = false;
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

		private void panelUp_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        ReleaseCapture();
        SendMessage(base.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
      }
		}

		private void UpdateOrder_FormClosing(object sender, FormClosingEventArgs e)
		{
			ClientForm.style.Serialisation(this);
			clientForm.CancelOrderFlag = false;
		}

		private void pictureBoxMinimize_Click(object sender, EventArgs e)
		{
			pictureBoxMinimize.Image = Resources.Minimize_down;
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

    private bool tt = true;

    private bool ff = true;

    private double netValue = 0.0;

    private bool isKeyPress = false;
    private void radButtonUpdate_Click(object sender, EventArgs e)
		{
			string header = "";
			string cancelMessage = "";
			if (clientForm.language == "Arabic")
			{
				m = new Message(clientForm, "إلغاء أمر", "هل أنت متاكد من إلغاء هذا الطلب؟", true, clientForm.language, MessageTypes.Warning);
			}
			else
			{
				m = new Message(clientForm, "Cancel Order", "Are You Sure You want To Cancel This Order? ", true, clientForm.language, MessageTypes.Warning);
			}
			if (!clientForm.AllowConfirmation)
			{
				try
				{
					header = wGeneric.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "CO", ClientForm.serverSocket, ClientForm.AccountNumber);
					cancelMessage = client.CancelOrder(header, OrderID, Symbol, Side);
					clientForm.SendToServer(cancelMessage, ClientForm.serverSocket);
					messagesStructure item = default(messagesStructure);
					item.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
					item.message = cancelMessage;
					ClientForm.OutGowingMessages.Add(item);
					ClientForm.OutGowingSequenceNumber += 1L;
				}
				catch (Exception ex)
				{
					clientForm.WriteToLogFile("CancelOrder:radButtonUpdate_Click", ex.ToString());
					m = new Message(clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
					m.ShowDialog();
				}
			}
			else if (m.ShowDialog() == DialogResult.Yes)
			{
				try
				{
					header = wGeneric.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "CO", ClientForm.serverSocket, ClientForm.AccountNumber);
					cancelMessage = client.CancelOrder(header, OrderID, Symbol, Side);
					clientForm.SendToServer(cancelMessage, ClientForm.serverSocket);
					messagesStructure item2 = default(messagesStructure);
					item2.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
					item2.message = cancelMessage;
					ClientForm.OutGowingMessages.Add(item2);
					ClientForm.OutGowingSequenceNumber += 1L;
				}
				catch (Exception ex2)
				{
					clientForm.WriteToLogFile("CancelOrder:radButtonUpdate_Click", ex2.ToString());
					m = new Message(clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
					m.ShowDialog();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			radDateTimePickerUpdate = new RadDateTimePicker();
			buyorderLblDate = new Label();
			radComboBoxSymbols = new RadComboBox();
			radTextBoxValue = new RadTextBox();
			radTextBoxQuantity = new RadTextBox();
			radTextBoxPrice = new RadTextBox();
			radComboBoxValidity = new RadComboBox();
			radComboBoxPriceType = new RadComboBox();
			buyorderLblValidity = new Label();
			buyorderLblQuantity = new Label();
			buyorderLblValue = new Label();
			buyorderLblPrice = new Label();
			buyorderLblSymbol = new Label();
			panelCenter = new Panel();
			panel3 = new Panel();
			radButtonCancel = new RadButton();
			radButtonUpdate = new RadButton();
			panelLeft = new Panel();
			panelRight = new Panel();
			panelDown = new Panel();
			panelUp = new Panel();
			pictureBoxMinimize = new PictureBox();
			buyorderLbl = new Label();
			pictureBoxClose = new PictureBox();
			panel4 = new Panel();
			((ISupportInitialize)radDateTimePickerUpdate).BeginInit();
			((ISupportInitialize)radComboBoxSymbols).BeginInit();
			((ISupportInitialize)radTextBoxValue).BeginInit();
			((ISupportInitialize)radTextBoxQuantity).BeginInit();
			((ISupportInitialize)radTextBoxPrice).BeginInit();
			((ISupportInitialize)radComboBoxValidity).BeginInit();
			((ISupportInitialize)radComboBoxPriceType).BeginInit();
			panelCenter.SuspendLayout();
			panel3.SuspendLayout();
			((ISupportInitialize)radButtonCancel).BeginInit();
			((ISupportInitialize)radButtonUpdate).BeginInit();
			panelUp.SuspendLayout();
			((ISupportInitialize)pictureBoxMinimize).BeginInit();
			((ISupportInitialize)pictureBoxClose).BeginInit();
			SuspendLayout();
			radDateTimePickerUpdate.AutoSize = true;
			radDateTimePickerUpdate.BackColor = Color.Transparent;
			radDateTimePickerUpdate.Checked = true;
			radDateTimePickerUpdate.Culture = new System.Globalization.CultureInfo("ar-JO");
			radDateTimePickerUpdate.Format = DateTimePickerFormat.Short;
			radDateTimePickerUpdate.Location = new Point(422, 43);
			radDateTimePickerUpdate.MaxDate = new DateTime(9998, 12, 31, 0, 0, 0, 0);
			radDateTimePickerUpdate.MinDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
			radDateTimePickerUpdate.Name = "radDateTimePickerUpdate";
			radDateTimePickerUpdate.Size = new Size(127, 18);
			radDateTimePickerUpdate.TabIndex = 8;
			radDateTimePickerUpdate.Text = "radDateTimePicker1";
			radDateTimePickerUpdate.Value = new DateTime(2008, 3, 8, 0, 0, 0, 0);
			buyorderLblDate.AutoSize = true;
			buyorderLblDate.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			buyorderLblDate.ForeColor = Color.Black;
			buyorderLblDate.Location = new Point(312, 44);
			buyorderLblDate.Name = "buyorderLblDate";
			buyorderLblDate.Size = new Size(42, 16);
			buyorderLblDate.TabIndex = 103;
			buyorderLblDate.Text = "Date";
			buyorderLblDate.Visible = false;
			radComboBoxSymbols.AutoCompleteMode = AutoCompleteMode.None;
			radComboBoxSymbols.DropDownSizingMode = (SizingMode.RightBottom | SizingMode.UpDown);
			radComboBoxSymbols.Location = new Point(130, 17);
			radComboBoxSymbols.MaxLength = 32767;
			radComboBoxSymbols.Name = "radComboBoxSymbols";
			radComboBoxSymbols.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			radComboBoxSymbols.Size = new Size(147, 19);
			radComboBoxSymbols.TabIndex = 0;
			radTextBoxValue.AcceptsReturn = false;
			radTextBoxValue.AcceptsTab = false;
			radTextBoxValue.BackColor = Color.Transparent;
			radTextBoxValue.CharacterCasing = CharacterCasing.Normal;
			radTextBoxValue.HideSelection = true;
			radTextBoxValue.Location = new Point(130, 97);
			radTextBoxValue.MaxLength = 32767;
			radTextBoxValue.Modified = false;
			radTextBoxValue.Multiline = false;
			radTextBoxValue.Name = "radTextBoxValue";
			radTextBoxValue.NullText = "";
			radTextBoxValue.Padding = new Padding(2, 2, 2, 3);
			radTextBoxValue.PasswordChar = '\0';
			radTextBoxValue.ReadOnly = true;
			radTextBoxValue.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			radTextBoxValue.ScrollBars = ScrollBars.None;
			radTextBoxValue.SelectedText = "";
			radTextBoxValue.SelectionLength = 0;
			radTextBoxValue.SelectionStart = 0;
			radTextBoxValue.ShortcutsEnabled = true;
			radTextBoxValue.Size = new Size(147, 20);
			radTextBoxValue.TabIndex = 4;
			radTextBoxValue.TextAlign = HorizontalAlignment.Left;
			radTextBoxValue.WordWrap = true;
			radTextBoxQuantity.AcceptsReturn = false;
			radTextBoxQuantity.AcceptsTab = false;
			radTextBoxQuantity.BackColor = Color.Transparent;
			radTextBoxQuantity.CharacterCasing = CharacterCasing.Normal;
			radTextBoxQuantity.HideSelection = true;
			radTextBoxQuantity.Location = new Point(130, 70);
			radTextBoxQuantity.MaxLength = 32767;
			radTextBoxQuantity.Modified = false;
			radTextBoxQuantity.Multiline = false;
			radTextBoxQuantity.Name = "radTextBoxQuantity";
			radTextBoxQuantity.NullText = "";
			radTextBoxQuantity.Padding = new Padding(2, 2, 2, 3);
			radTextBoxQuantity.PasswordChar = '\0';
			radTextBoxQuantity.ReadOnly = true;
			radTextBoxQuantity.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			radTextBoxQuantity.ScrollBars = ScrollBars.None;
			radTextBoxQuantity.SelectedText = "";
			radTextBoxQuantity.SelectionLength = 0;
			radTextBoxQuantity.SelectionStart = 0;
			radTextBoxQuantity.ShortcutsEnabled = true;
			radTextBoxQuantity.Size = new Size(147, 20);
			radTextBoxQuantity.TabIndex = 3;
			radTextBoxQuantity.TextAlign = HorizontalAlignment.Left;
			radTextBoxQuantity.WordWrap = true;
			radTextBoxPrice.AcceptsReturn = false;
			radTextBoxPrice.AcceptsTab = false;
			radTextBoxPrice.BackColor = Color.Transparent;
			radTextBoxPrice.CharacterCasing = CharacterCasing.Normal;
			radTextBoxPrice.HideSelection = true;
			radTextBoxPrice.Location = new Point(130, 43);
			radTextBoxPrice.MaxLength = 32767;
			radTextBoxPrice.Modified = false;
			radTextBoxPrice.Multiline = false;
			radTextBoxPrice.Name = "radTextBoxPrice";
			radTextBoxPrice.NullText = "";
			radTextBoxPrice.Padding = new Padding(2, 2, 2, 3);
			radTextBoxPrice.PasswordChar = '\0';
			radTextBoxPrice.ReadOnly = true;
			radTextBoxPrice.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			radTextBoxPrice.ScrollBars = ScrollBars.None;
			radTextBoxPrice.SelectedText = "";
			radTextBoxPrice.SelectionLength = 0;
			radTextBoxPrice.SelectionStart = 0;
			radTextBoxPrice.ShortcutsEnabled = true;
			radTextBoxPrice.Size = new Size(57, 20);
			radTextBoxPrice.TabIndex = 2;
			radTextBoxPrice.TextAlign = HorizontalAlignment.Left;
			radTextBoxPrice.WordWrap = true;
			radComboBoxValidity.AutoCompleteMode = AutoCompleteMode.None;
			radComboBoxValidity.DropDownSizingMode = (SizingMode.RightBottom | SizingMode.UpDown);
			radComboBoxValidity.DropDownStyle = RadDropDownStyle.DropDownList;
			radComboBoxValidity.EnableKeyMap = true;
			radComboBoxValidity.Location = new Point(422, 17);
			radComboBoxValidity.MaxLength = 32767;
			radComboBoxValidity.Name = "radComboBoxValidity";
			radComboBoxValidity.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			radComboBoxValidity.Size = new Size(127, 19);
			radComboBoxValidity.TabIndex = 7;
			radComboBoxPriceType.AutoCompleteMode = AutoCompleteMode.None;
			radComboBoxPriceType.DropDownSizingMode = (SizingMode.RightBottom | SizingMode.UpDown);
			radComboBoxPriceType.DropDownStyle = RadDropDownStyle.DropDownList;
			radComboBoxPriceType.Location = new Point(193, 43);
			radComboBoxPriceType.MaxLength = 32767;
			radComboBoxPriceType.Name = "radComboBoxPriceType";
			radComboBoxPriceType.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			radComboBoxPriceType.Size = new Size(84, 19);
			radComboBoxPriceType.TabIndex = 1;
			buyorderLblValidity.AutoSize = true;
			buyorderLblValidity.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			buyorderLblValidity.ForeColor = Color.Black;
			buyorderLblValidity.Location = new Point(312, 18);
			buyorderLblValidity.Name = "buyorderLblValidity";
			buyorderLblValidity.Size = new Size(63, 16);
			buyorderLblValidity.TabIndex = 87;
			buyorderLblValidity.Text = "Validity";
			buyorderLblQuantity.AutoSize = true;
			buyorderLblQuantity.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			buyorderLblQuantity.ForeColor = Color.Black;
			buyorderLblQuantity.Location = new Point(22, 76);
			buyorderLblQuantity.Name = "buyorderLblQuantity";
			buyorderLblQuantity.Size = new Size(85, 16);
			buyorderLblQuantity.TabIndex = 84;
			buyorderLblQuantity.Text = "R.Quantity";
			buyorderLblValue.AutoSize = true;
			buyorderLblValue.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			buyorderLblValue.ForeColor = Color.Black;
			buyorderLblValue.Location = new Point(22, 102);
			buyorderLblValue.Name = "buyorderLblValue";
			buyorderLblValue.Size = new Size(49, 16);
			buyorderLblValue.TabIndex = 83;
			buyorderLblValue.Text = "Value";
			buyorderLblPrice.AutoSize = true;
			buyorderLblPrice.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			buyorderLblPrice.ForeColor = Color.Black;
			buyorderLblPrice.Location = new Point(22, 50);
			buyorderLblPrice.Name = "buyorderLblPrice";
			buyorderLblPrice.Size = new Size(44, 16);
			buyorderLblPrice.TabIndex = 82;
			buyorderLblPrice.Text = "Price";
			buyorderLblSymbol.AutoSize = true;
			buyorderLblSymbol.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			buyorderLblSymbol.ForeColor = Color.Black;
			buyorderLblSymbol.Location = new Point(22, 24);
			buyorderLblSymbol.Name = "buyorderLblSymbol";
			buyorderLblSymbol.Size = new Size(62, 16);
			buyorderLblSymbol.TabIndex = 81;
			buyorderLblSymbol.Text = "Symbol";
			panelCenter.BackColor = Color.FromArgb(211, 223, 238);
			panelCenter.Controls.Add(radComboBoxSymbols);
			panelCenter.Controls.Add(buyorderLblSymbol);
			panelCenter.Controls.Add(buyorderLblPrice);
			panelCenter.Controls.Add(buyorderLblValue);
			panelCenter.Controls.Add(buyorderLblQuantity);
			panelCenter.Controls.Add(radDateTimePickerUpdate);
			panelCenter.Controls.Add(buyorderLblValidity);
			panelCenter.Controls.Add(buyorderLblDate);
			panelCenter.Controls.Add(radComboBoxPriceType);
			panelCenter.Controls.Add(radComboBoxValidity);
			panelCenter.Controls.Add(radTextBoxPrice);
			panelCenter.Controls.Add(radTextBoxQuantity);
			panelCenter.Controls.Add(radTextBoxValue);
			panelCenter.Location = new Point(7, 77);
			panelCenter.Name = "panelCenter";
			panelCenter.Size = new Size(578, 137);
			panelCenter.TabIndex = 113;
			panel3.BackgroundImage = Resources.footer_bg1;
			panel3.Controls.Add(radButtonCancel);
			panel3.Controls.Add(radButtonUpdate);
			panel3.Dock = DockStyle.Bottom;
			panel3.Location = new Point(7, 213);
			panel3.Name = "panel3";
			panel3.Size = new Size(578, 45);
			panel3.TabIndex = 111;
			radButtonCancel.DialogResult = DialogResult.Cancel;
			radButtonCancel.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			radButtonCancel.Font = new Font("Verdana", 8f);
			radButtonCancel.ForeColor = Color.White;
			radButtonCancel.ImageAlignment = ContentAlignment.MiddleLeft;
			radButtonCancel.Location = new Point(460, 6);
			radButtonCancel.Name = "radButtonCancel";
			radButtonCancel.RootElement.ForeColor = Color.White;
			radButtonCancel.Size = new Size(89, 23);
			radButtonCancel.TabIndex = 1;
			radButtonCancel.Text = "Exit";
			radButtonCancel.TextAlignment = ContentAlignment.MiddleCenter;
			radButtonCancel.TextImageRelation = TextImageRelation.Overlay;
			radButtonCancel.Click += new EventHandler(radButtonCancel_Click);
			((RadButtonElement)radButtonCancel.GetChildAt(0)).Text = "Exit";
			((RadButtonElement)radButtonCancel.GetChildAt(0)).ImageAlignment = ContentAlignment.MiddleLeft;
			((RadButtonElement)radButtonCancel.GetChildAt(0)).TextImageRelation = TextImageRelation.Overlay;
			((RadButtonElement)radButtonCancel.GetChildAt(0)).DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			((RadButtonElement)radButtonCancel.GetChildAt(0)).TextAlignment = ContentAlignment.MiddleCenter;
			((FillPrimitive)radButtonCancel.GetChildAt(0).GetChildAt(0)).BackColor4 = Color.FromArgb(168, 198, 255);
			((FillPrimitive)radButtonCancel.GetChildAt(0).GetChildAt(0)).BackColor3 = Color.FromArgb(92, 128, 176);
			((FillPrimitive)radButtonCancel.GetChildAt(0).GetChildAt(0)).BackColor = Color.FromArgb(168, 198, 255);
			((FillPrimitive)radButtonCancel.GetChildAt(0).GetChildAt(0)).BackColor2 = Color.FromArgb(92, 128, 176);
			((TextPrimitive)radButtonCancel.GetChildAt(0).GetChildAt(1).GetChildAt(1)).ForeColor = Color.White;
			((TextPrimitive)radButtonCancel.GetChildAt(0).GetChildAt(1).GetChildAt(1)).Font = new Font("Tahoma", 8f, FontStyle.Bold);
			radButtonUpdate.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			radButtonUpdate.Font = new Font("Verdana", 8f);
			radButtonUpdate.ForeColor = Color.White;
			radButtonUpdate.ImageAlignment = ContentAlignment.MiddleLeft;
			radButtonUpdate.Location = new Point(362, 6);
			radButtonUpdate.Name = "radButtonUpdate";
			radButtonUpdate.RootElement.ForeColor = Color.White;
			radButtonUpdate.Size = new Size(92, 23);
			radButtonUpdate.TabIndex = 0;
			radButtonUpdate.Text = "Cancel Order";
			radButtonUpdate.TextAlignment = ContentAlignment.MiddleCenter;
			radButtonUpdate.TextImageRelation = TextImageRelation.Overlay;
			radButtonUpdate.Click += new EventHandler(radButtonUpdate_Click);
			((RadButtonElement)radButtonUpdate.GetChildAt(0)).Text = "Cancel Order";
			((RadButtonElement)radButtonUpdate.GetChildAt(0)).ImageAlignment = ContentAlignment.MiddleLeft;
			((RadButtonElement)radButtonUpdate.GetChildAt(0)).TextImageRelation = TextImageRelation.Overlay;
			((RadButtonElement)radButtonUpdate.GetChildAt(0)).IsDefault = true;
			((RadButtonElement)radButtonUpdate.GetChildAt(0)).DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			((RadButtonElement)radButtonUpdate.GetChildAt(0)).TextAlignment = ContentAlignment.MiddleCenter;
			((FillPrimitive)radButtonUpdate.GetChildAt(0).GetChildAt(0)).BackColor4 = Color.FromArgb(168, 198, 255);
			((FillPrimitive)radButtonUpdate.GetChildAt(0).GetChildAt(0)).BackColor3 = Color.FromArgb(92, 128, 176);
			((FillPrimitive)radButtonUpdate.GetChildAt(0).GetChildAt(0)).BackColor = Color.FromArgb(168, 198, 255);
			((FillPrimitive)radButtonUpdate.GetChildAt(0).GetChildAt(0)).BackColor2 = Color.FromArgb(92, 128, 176);
			((TextPrimitive)radButtonUpdate.GetChildAt(0).GetChildAt(1).GetChildAt(1)).ForeColor = Color.White;
			((TextPrimitive)radButtonUpdate.GetChildAt(0).GetChildAt(1).GetChildAt(1)).Font = new Font("Tahoma", 8f, FontStyle.Bold);
			panelLeft.BackColor = Color.FromArgb(128, 128, 255);
			panelLeft.BackgroundImage = Resources.blue_left;
			panelLeft.Dock = DockStyle.Left;
			panelLeft.Location = new Point(0, 46);
			panelLeft.Name = "panelLeft";
			panelLeft.Size = new Size(7, 212);
			panelLeft.TabIndex = 108;
			panelRight.BackColor = Color.FromArgb(128, 128, 255);
			panelRight.BackgroundImage = Resources.blue_right;
			panelRight.Dock = DockStyle.Right;
			panelRight.Location = new Point(585, 46);
			panelRight.Name = "panelRight";
			panelRight.Size = new Size(7, 212);
			panelRight.TabIndex = 110;
			panelDown.BackColor = Color.FromArgb(128, 128, 255);
			panelDown.BackgroundImage = Resources.BottomsdieBars;
			panelDown.BackgroundImageLayout = ImageLayout.Stretch;
			panelDown.Dock = DockStyle.Bottom;
			panelDown.Location = new Point(0, 258);
			panelDown.Name = "panelDown";
			panelDown.Size = new Size(592, 7);
			panelDown.TabIndex = 109;
			panelUp.BackgroundImage = Resources.TopBar;
			panelUp.BackgroundImageLayout = ImageLayout.Stretch;
			panelUp.Controls.Add(pictureBoxMinimize);
			panelUp.Controls.Add(buyorderLbl);
			panelUp.Controls.Add(pictureBoxClose);
			panelUp.Dock = DockStyle.Top;
			panelUp.Location = new Point(0, 0);
			panelUp.Name = "panelUp";
			panelUp.Size = new Size(592, 46);
			panelUp.TabIndex = 107;
			panelUp.MouseDown += new MouseEventHandler(panelUp_MouseDown);
			pictureBoxMinimize.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			pictureBoxMinimize.Image = Resources.Minimize_Normal;
			pictureBoxMinimize.Location = new Point(464, 0);
			pictureBoxMinimize.Name = "pictureBoxMinimize";
			pictureBoxMinimize.Size = new Size(46, 25);
			pictureBoxMinimize.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureBoxMinimize.TabIndex = 23;
			pictureBoxMinimize.TabStop = false;
			pictureBoxMinimize.MouseLeave += new EventHandler(pictureBoxMinimize_MouseLeave);
			pictureBoxMinimize.Click += new EventHandler(pictureBoxMinimize_Click);
			pictureBoxMinimize.MouseEnter += new EventHandler(pictureBoxMinimize_MouseEnter);
			buyorderLbl.AutoSize = true;
			buyorderLbl.BackColor = Color.Transparent;
			buyorderLbl.Font = new Font("Verdana", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			buyorderLbl.ForeColor = Color.White;
			buyorderLbl.Location = new Point(25, 15);
			buyorderLbl.Name = "buyorderLbl";
			buyorderLbl.Size = new Size(128, 18);
			buyorderLbl.TabIndex = 18;
			buyorderLbl.Text = " Cancel Order";
			buyorderLbl.MouseDown += new MouseEventHandler(panelUp_MouseDown);
			pictureBoxClose.Image = Resources.Close_Normal;
			pictureBoxClose.Location = new Point(510, 0);
			pictureBoxClose.Name = "pictureBoxClose";
			pictureBoxClose.Size = new Size(47, 25);
			pictureBoxClose.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureBoxClose.TabIndex = 17;
			pictureBoxClose.TabStop = false;
			pictureBoxClose.Click += new EventHandler(pictureBoxClose_Click);
			pictureBoxClose.MouseLeave += new EventHandler(pictureBoxClose_MouseLeave);
			pictureBoxClose.MouseEnter += new EventHandler(pictureBoxClose_MouseEnter);
			panel4.BackgroundImage = Resources.mw_3;
			panel4.Dock = DockStyle.Top;
			panel4.Location = new Point(7, 46);
			panel4.Name = "panel4";
			panel4.Size = new Size(578, 37);
			panel4.TabIndex = 181;
			base.AcceptButton = radButtonUpdate;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(168, 198, 255);
			base.CancelButton = radButtonCancel;
			ClientSize = new Size(592, 265);
			Controls.Add(panelCenter);
			Controls.Add(panel4);
			Controls.Add(panel3);
			Controls.Add(panelLeft);
			Controls.Add(panelRight);
			Controls.Add(panelDown);
			Controls.Add(panelUp);
			FormBorderStyle = FormBorderStyle.None;
			MinimumSize = new Size(100, 100);
			Name = "CancelOrder";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Cancel Order";
			Resize += new EventHandler(UpdateOrder_Resize);
			FormClosing += new FormClosingEventHandler(UpdateOrder_FormClosing);
			MouseMove += new MouseEventHandler(UpdateOrder_MouseMove);
			Load += new EventHandler(UpdateOrder_Load);
			((ISupportInitialize)radDateTimePickerUpdate).EndInit();
			((ISupportInitialize)radComboBoxSymbols).EndInit();
			((ISupportInitialize)radTextBoxValue).EndInit();
			((ISupportInitialize)radTextBoxQuantity).EndInit();
			((ISupportInitialize)radTextBoxPrice).EndInit();
			((ISupportInitialize)radComboBoxValidity).EndInit();
			((ISupportInitialize)radComboBoxPriceType).EndInit();
			panelCenter.ResumeLayout(false);
			panelCenter.PerformLayout();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			((ISupportInitialize)radButtonCancel).EndInit();
			((ISupportInitialize)radButtonUpdate).EndInit();
			panelUp.ResumeLayout(false);
			panelUp.PerformLayout();
			((ISupportInitialize)pictureBoxMinimize).EndInit();
			((ISupportInitialize)pictureBoxClose).EndInit();
			ResumeLayout(false);
		}
	}
}
