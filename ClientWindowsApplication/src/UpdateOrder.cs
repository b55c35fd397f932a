/*
 * Lets the user change the price and the remaining quantity of an existing order, with the GTD
 * date editable only when the order came with one. The constructor normalizes Arabic side names to
 * "Buy"/"Sell" and maps the price type and validity to their ids. The update handler runs the
 * validity, buying power and share checks, asks for confirmation if the main form requires it,
 * builds and sends the "UO" message, and records it under the outgoing sequence number. The
 * server's answer comes back through ConfirmMessage, which shows it and closes the window.
 * UpdateOrderFlag is true on the main form from construction until closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using windowsGenericDLL;

namespace ClientWindowsApplication
{
    /// <summary>
    /// Changes the price or the remaining quantity (and the GTD date of a GTD order) of an open
    /// order. The new values pass the same checks as a new order (BuyOrder.CheckOrder) and the
    /// part they add must be covered by the buying power (buy) or the shares available (sell).
    /// The change is sent as a "UO" message built by Client.UpdateOrder, whose quantity is the
    /// executed quantity plus the new remaining one. CancelOrder is a copy of this window.
    /// </summary>
    public class UpdateOrder : Form
    {
        private ClientForm clientForm;
        private Client.Client client;
        private WindowsGenericDLL wGeneric;
        private Message m;
        private string OrderID;
        private string Symbol;
        private string Side;
        private string PriceTypeID;
        private string TimeInForceID;
        /// <summary>
        /// Price and remaining quantity of the order as opened; the buy and sell checks compare the
        /// new values against these.
        /// </summary>
        private double price;
        private double Rvolume;
        /// <summary>
        /// Quantity already executed; it is added to the new remaining quantity to form the total
        /// quantity sent.
        /// </summary>
        private double Evolume;
        private Label buyorderLblSymbol;
        private Label buyorderLblPriceType;
        private Label buyorderLblPrice;
        private Label buyorderLblQuantity;
        private Label buyorderLblValue;
        private Label buyorderLblValidity;
        private Label buyorderLblDate;
        private RadTextBox radTextBoxSymbol;
        private RadTextBox radTextBoxPriceType;
        private RadTextBox radTextBoxPrice;
        private RadTextBox radTextBoxQuantity;
        private RadTextBox radTextBoxValue;
        private RadTextBox radTextBoxValidity;
        private RadDateTimePicker radDateTimePickerUpdate;
        private RadButton radButtonUpdate;
        private RadButton radButtonCancel;
        private IContainer components = null;

        public UpdateOrder(ClientForm clientForm, string OrderID, string Symbol, string Side, string orderType, long Quantity, double price, string TIF, string GTD, double Rvolume, double Evolume)
        {
            clientForm.AddOwnedForm(this);
            clientForm.UpdateOrderFlag = true;
            this.clientForm = clientForm;
            client = new Client.Client();
            wGeneric = new WindowsGenericDLL();
            InitializeComponent();
            // Later comparisons test only for "Buy", so an Arabic side name is changed to its
            // English form before it is stored.
            if (Side == "شراء")
                Side = "Buy";
            else if (Side == "بيع")
                Side = "Sell";
            this.OrderID = OrderID;
            this.Symbol = Symbol;
            this.Side = Side;
            this.price = price;
            this.Rvolume = Rvolume;
            this.Evolume = Evolume;
            // The displayed texts may be names, so the ids placed in the update message are looked
            // up here.
            PriceTypeID = FindID(clientForm.PriceTypesTable, orderType);
            TimeInForceID = FindID(clientForm.OrderTypesTable, TIF);
            radTextBoxSymbol.Text = Symbol;
            radTextBoxPriceType.Text = orderType;
            radTextBoxValidity.Text = TIF;
            radTextBoxPrice.Text = price.ToString();
            radTextBoxQuantity.Text = Rvolume.ToString();
            // Every side other than Buy gets a different background colour.
            if (Side != "Buy")
                this.BackColor = Color.FromArgb(231, 212, 202);
            DateTime gtdDate;
            if (GTD != "")
            {
                // A GTD that cannot be parsed, or that lies before today (the picker's MinDate),
                // leaves the picker at its default value, but the date is still shown and will be
                // sent.
                if (DateTime.TryParse(GTD, out gtdDate) && gtdDate >= radDateTimePickerUpdate.MinDate)
                    radDateTimePickerUpdate.Value = gtdDate;
                radDateTimePickerUpdate.Visible = true;
                buyorderLblDate.Visible = true;
            }
            SwitchView(clientForm.language);
            if (clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
        }

        /// <summary>
        /// The order list may hold an id or a name (English or Arabic) of a price type or
        /// validity; this gives the id (column 0) of the row that has it, or the text itself.
        /// </summary>
        private static string FindID(DataTable table, string text)
        {
            // Each table needs at least three columns; the first row that matches in column 0, 1
            // or 2 wins, and unmatched text is returned as it is.
            foreach (DataRow row in table.Rows)
                if (row[0].ToString() == text || row[1].ToString() == text || row[2].ToString() == text)
                    return row[0].ToString();
            return text;
        }

        private void SwitchView(string language)
        {
            if (language == "Arabic")
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                this.Text = "تعديل الطلب";
                buyorderLblSymbol.Text = "السهم";
                buyorderLblPriceType.Text = "نوع السعر";
                buyorderLblPrice.Text = "السعر";
                buyorderLblQuantity.Text = "الكمية المتبقية";
                buyorderLblValue.Text = "القيمة";
                buyorderLblValidity.Text = "الصلاحية";
                buyorderLblDate.Text = "التاريخ";
                radButtonUpdate.Text = "تعديل الطلب";
                radButtonCancel.Text = "خروج";
            }
        }

        /// <summary>
        /// Recomputes Value whenever the price or quantity text changes; 600 at 10.5 shows
        /// "6,300.00", and the box stays blank unless both parse.
        /// </summary>
        private void ShowValue(object sender, EventArgs e)
        {
            long quantity;
            double newPrice;
            radTextBoxValue.Text = "";
            if (long.TryParse(radTextBoxQuantity.Text.Trim(), out quantity) && double.TryParse(radTextBoxPrice.Text.Trim(), out newPrice))
                radTextBoxValue.Text = (quantity * newPrice).ToString("#,0.00");
        }

        private void radButtonUpdate_Click(object sender, EventArgs e)
        {
            bool arabic = clientForm.language == "Arabic";
            long newRvolume;
            double newPrice;
            // A failed parse leaves zero, so an empty or non-numeric quantity is rejected as
            // invalid just below.
            long.TryParse(radTextBoxQuantity.Text.Trim(), out newRvolume);
            double.TryParse(radTextBoxPrice.Text.Trim(), out newPrice);
            // The checks and the message use the whole order size; with 300 executed and a new
            // remaining of 700, quantity is 1000.
            long quantity = (long)Evolume + newRvolume;
            string reason = newRvolume > 0 ? BuyOrder.CheckOrder(clientForm, Symbol, quantity, newPrice) : (arabic ? "الكمية غير صحيحة" : "Invalid Quantity");
            if (reason == "" && Side == "Buy")
            {
                // Only the extra value must be covered: from 500 at 10.00 (5000) to 600 at 10.50
                // (6300), 1300 plus the commission difference is checked against the buying power.
                double addedValue = newPrice * newRvolume - price * Rvolume;
                addedValue += BuyOrder.Commission(clientForm, Symbol, newPrice * newRvolume) - BuyOrder.Commission(clientForm, Symbol, price * Rvolume);
                // The flag stays on the main form until this window closes, where it is reset to
                // false.
                clientForm.isUpdateformNoMoney = addedValue > BuyOrder.BuyingPower(clientForm, Symbol);
                if (clientForm.isUpdateformNoMoney)
                    reason = arabic ? "القدرة الشرائية غير كافية" : "Your Buying Power Is Not Enough";
            }
            // Selling needs shares only for the increase; raising the remaining quantity from 500
            // to 800 needs 300 available shares.
            if (reason == "" && Side != "Buy" && newRvolume - Rvolume > BuyOrder.AvailableShares(clientForm, Symbol))
                reason = arabic ? "لا يوجد لديك أسهم كافية" : "You Do Not Have Enough Shares";
            if (reason != "")
            {
                m = new Message(clientForm, this.Text, reason, false, clientForm.language, MessageTypes.Warning);
                m.ShowDialog();
                return;
            }
            if (clientForm.AllowConfirmation)
            {
                if (arabic)
                    m = new Message(clientForm, "تعديل أمر", "هل أنت متاكد من تعديل هذا الطلب؟", true, clientForm.language, MessageTypes.Warning);
                else
                    m = new Message(clientForm, "Update Order", "Are You Sure You want To Update This Order? ", true, clientForm.language, MessageTypes.Warning);
                // Any answer other than Yes, including closing the dialog, cancels the update.
                if (m.ShowDialog() != DialogResult.Yes)
                    return;
            }
            // A GTD is sent only when the picker was shown, that is when the order came with one,
            // and it is written as dd/MM/yyyy under the invariant culture whatever the machine's
            // culture is.
            string gtd = radDateTimePickerUpdate.Visible ? radDateTimePickerUpdate.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : "";
            try
            {
                // The header carries the current sequence number, and the same number is the key
                // the message is stored under below. The number is increased only after the send
                // and the store, so a failed send leaves it unchanged.
                string header = wGeneric.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "UO", ClientForm.serverSocket, ClientForm.AccountNumber);
                string updateMessage = client.UpdateOrder(header, OrderID, Symbol, Side, PriceTypeID, quantity, newPrice, TimeInForceID, gtd);
                clientForm.SendToServer(updateMessage, ClientForm.serverSocket);
                messagesStructure item = new messagesStructure();
                item.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                item.message = updateMessage;
                ClientForm.OutGowingMessages.Add(item);
                ClientForm.OutGowingSequenceNumber += 1;
            }
            catch (Exception ex)
            {
                // A send failure is logged and reported; the window stays open for another try.
                clientForm.WriteToLogFile("UpdateOrder:radButtonUpdate_Click", ex.ToString());
                m = new Message(clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
                m.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the server's answer to the update and closes the window.
        /// </summary>
        public void ConfirmMessage(string message)
        {
            m = new Message(clientForm, "", message, false, clientForm.language, MessageTypes.Information);
            m.Show();
            Close();
        }

        private void radButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UpdateOrder_Load(object sender, EventArgs e)
        {
            // Paired with Serialisation in the FormClosing handler.
            ClientForm.style.DeSerialisation(this);
            radTextBoxPrice.Focus();
        }

        private void UpdateOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation(this);
            // Both flags on the main form are cleared however the window closes, by Exit, Escape
            // or after ConfirmMessage.
            clientForm.UpdateOrderFlag = false;
            clientForm.isUpdateformNoMoney = false;
        }

        private void UpdateOrder_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse movement over this window resets the main form's session counter to zero.
            clientForm.SessionExpiredCounter = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Price and quantity are the only editable text fields and both run ShowValue on every
        /// change; the GTD picker starts hidden and cannot go earlier than today.
        /// </summary>
        private void InitializeComponent()
        {
            this.buyorderLblSymbol = new Label();
            this.buyorderLblPriceType = new Label();
            this.buyorderLblPrice = new Label();
            this.buyorderLblQuantity = new Label();
            this.buyorderLblValue = new Label();
            this.buyorderLblValidity = new Label();
            this.buyorderLblDate = new Label();
            this.radTextBoxSymbol = new RadTextBox();
            this.radTextBoxPriceType = new RadTextBox();
            this.radTextBoxPrice = new RadTextBox();
            this.radTextBoxQuantity = new RadTextBox();
            this.radTextBoxValue = new RadTextBox();
            this.radTextBoxValidity = new RadTextBox();
            this.radDateTimePickerUpdate = new RadDateTimePicker();
            this.radButtonUpdate = new RadButton();
            this.radButtonCancel = new RadButton();
            this.SuspendLayout();
            this.buyorderLblSymbol.AutoSize = true;
            this.buyorderLblSymbol.Location = new Point(15, 18);
            this.buyorderLblSymbol.Text = "Symbol";
            this.buyorderLblPriceType.AutoSize = true;
            this.buyorderLblPriceType.Location = new Point(15, 48);
            this.buyorderLblPriceType.Text = "Price Type";
            this.buyorderLblPrice.AutoSize = true;
            this.buyorderLblPrice.Location = new Point(15, 78);
            this.buyorderLblPrice.Text = "Price";
            this.buyorderLblQuantity.AutoSize = true;
            this.buyorderLblQuantity.Location = new Point(15, 108);
            this.buyorderLblQuantity.Text = "R.Quantity";
            this.buyorderLblValue.AutoSize = true;
            this.buyorderLblValue.Location = new Point(15, 138);
            this.buyorderLblValue.Text = "Value";
            this.buyorderLblValidity.AutoSize = true;
            this.buyorderLblValidity.Location = new Point(280, 18);
            this.buyorderLblValidity.Text = "Validity";
            this.buyorderLblDate.AutoSize = true;
            this.buyorderLblDate.Location = new Point(280, 48);
            this.buyorderLblDate.Text = "Date";
            this.buyorderLblDate.Visible = false;
            this.radTextBoxSymbol.Location = new Point(100, 15);
            this.radTextBoxSymbol.ReadOnly = true;
            this.radTextBoxSymbol.Size = new Size(150, 20);
            this.radTextBoxSymbol.TabStop = false;
            this.radTextBoxPriceType.Location = new Point(100, 45);
            this.radTextBoxPriceType.ReadOnly = true;
            this.radTextBoxPriceType.Size = new Size(150, 20);
            this.radTextBoxPriceType.TabStop = false;
            this.radTextBoxPrice.Location = new Point(100, 75);
            this.radTextBoxPrice.Size = new Size(150, 20);
            this.radTextBoxPrice.TabIndex = 0;
            this.radTextBoxPrice.TextChanged += new EventHandler(this.ShowValue);
            this.radTextBoxQuantity.Location = new Point(100, 105);
            this.radTextBoxQuantity.Size = new Size(150, 20);
            this.radTextBoxQuantity.TabIndex = 1;
            this.radTextBoxQuantity.TextChanged += new EventHandler(this.ShowValue);
            this.radTextBoxValue.Location = new Point(100, 135);
            this.radTextBoxValue.ReadOnly = true;
            this.radTextBoxValue.Size = new Size(150, 20);
            this.radTextBoxValue.TabStop = false;
            this.radTextBoxValidity.Location = new Point(360, 15);
            this.radTextBoxValidity.ReadOnly = true;
            this.radTextBoxValidity.Size = new Size(150, 20);
            this.radTextBoxValidity.TabStop = false;
            this.radDateTimePickerUpdate.Format = DateTimePickerFormat.Short;
            this.radDateTimePickerUpdate.Location = new Point(360, 45);
            this.radDateTimePickerUpdate.MinDate = DateTime.Today;
            this.radDateTimePickerUpdate.Size = new Size(150, 20);
            this.radDateTimePickerUpdate.TabIndex = 2;
            this.radDateTimePickerUpdate.Visible = false;
            this.radButtonUpdate.Location = new Point(320, 175);
            this.radButtonUpdate.Size = new Size(95, 28);
            this.radButtonUpdate.TabIndex = 3;
            this.radButtonUpdate.Text = "Update Order";
            this.radButtonUpdate.Click += new EventHandler(this.radButtonUpdate_Click);
            this.radButtonCancel.Location = new Point(420, 175);
            this.radButtonCancel.Size = new Size(95, 28);
            this.radButtonCancel.TabIndex = 4;
            this.radButtonCancel.Text = "Exit";
            this.radButtonCancel.Click += new EventHandler(this.radButtonCancel_Click);
            this.AcceptButton = this.radButtonUpdate;
            this.BackColor = Color.FromArgb(211, 223, 238);
            this.CancelButton = this.radButtonCancel;
            this.ClientSize = new Size(535, 220);
            this.Controls.Add(this.buyorderLblSymbol);
            this.Controls.Add(this.buyorderLblPriceType);
            this.Controls.Add(this.buyorderLblPrice);
            this.Controls.Add(this.buyorderLblQuantity);
            this.Controls.Add(this.buyorderLblValue);
            this.Controls.Add(this.buyorderLblValidity);
            this.Controls.Add(this.buyorderLblDate);
            this.Controls.Add(this.radTextBoxSymbol);
            this.Controls.Add(this.radTextBoxPriceType);
            this.Controls.Add(this.radTextBoxPrice);
            this.Controls.Add(this.radTextBoxQuantity);
            this.Controls.Add(this.radTextBoxValue);
            this.Controls.Add(this.radTextBoxValidity);
            this.Controls.Add(this.radDateTimePickerUpdate);
            this.Controls.Add(this.radButtonUpdate);
            this.Controls.Add(this.radButtonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "UpdateOrder";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Update Order";
            this.FormClosing += new FormClosingEventHandler(this.UpdateOrder_FormClosing);
            this.Load += new EventHandler(this.UpdateOrder_Load);
            this.MouseMove += new MouseEventHandler(this.UpdateOrder_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
