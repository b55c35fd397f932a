/*
 * Runs one order entry window for a buy or, through the protected constructor, a sell. The
 * constructor fills the symbol, price type and validity lists from clientForm's tables and shows
 * the market watch selection. Edits to price or quantity recompute the value through Commission.
 * The Order button runs CheckOrder, the share or buying power check and an optional confirmation,
 * then sends the message and records it under the current outgoing sequence number. Closing clears
 * that side's flag on clientForm.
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
    /// The buy order window; SellOrder is the same window for the sell side. The user picks a
    /// symbol (SetSymbol takes the one selected in the market watch), price type, price, quantity
    /// and validity, with a GTD date for a good-till-date validity. The order is checked against
    /// the symbol's limits, the market's minimums and the buying power (buy) or share balance
    /// (sell), confirmed when AllowConfirmation is set, and sent as a "NBS" message built by
    /// Client.NewOrder. The window closes when the server's confirmation reaches ConfirmMessage.
    /// </summary>
    public class BuyOrder : Form
    {
        /// <summary>
        /// Validities (OrderTypesTable rows) whose name marks a good-till-date order. They need
        /// the GTD date and are offered only when the account allows GTD.
        /// </summary>
        private const string GTDFilter = "OrderType LIKE '%GTD%' OR OrderType LIKE '%Till Date%'";

        /// <summary>
        /// The owning main form supplies every table, the language and the account settings read
        /// here, and it receives the flags set by the order and closing handlers.
        /// </summary>
        private ClientForm clientForm;
        /// <summary>
        /// Chooses the side throughout: title, colour, which quote price is offered, the balance
        /// shown, whether commission is added or taken off, and which check runs before sending.
        /// </summary>
        private bool isSell;
        private Client.Client client;
        private WindowsGenericDLL wGeneric;
        private Message m;
        private Label buyorderLblSymbol;
        private Label buyorderLblPriceType;
        private Label buyorderLblPrice;
        private Label buyorderLblQuantity;
        private Label buyorderLblValue;
        private Label buyorderLblValidity;
        private Label buyorderLblDate;
        private Label labelSymbolName;
        private Label labelBalance;
        private RadComboBox radComboBoxSymbols;
        private RadComboBox radComboBoxPriceType;
        private RadTextBox radTextBoxPrice;
        private RadTextBox radTextBoxQuantity;
        private RadTextBox radTextBoxValue;
        private RadComboBox radComboBoxValidity;
        private RadDateTimePicker radDateTimePickerGTD;
        private RadButton radButtonOrder;
        private RadButton radButtonReset;
        private RadButton radButtonCancel;
        private IContainer components = null;

        /// <summary>
        /// This public constructor always gives a buy window, since isSell is passed as false.
        /// </summary>
        public BuyOrder(ClientForm clientForm, bool allowGTD)
            : this(clientForm, allowGTD, false)
        {
        }

        protected BuyOrder(ClientForm clientForm, bool allowGTD, bool isSell)
        {
            this.clientForm = clientForm;
            this.isSell = isSell;
            client = new Client.Client();
            wGeneric = new WindowsGenericDLL();
            // As an owned form, the window stays in front of the main form and is minimized and
            // closed with it.
            clientForm.AddOwnedForm(this);
            InitializeComponent();
            bool arabic = clientForm.language == "Arabic";
            // Select with an empty filter and the "Symbol" sort returns every symbol in
            // alphabetical order.
            foreach (DataRow row in clientForm.SymbolInfoTable.Select("", "Symbol"))
                radComboBoxSymbols.Items.Add(row["Symbol"].ToString());
            radComboBoxPriceType.DisplayMember = arabic ? "PriceTypeArabicNotation" : "PriceType";
            radComboBoxPriceType.ValueMember = "PriceTypeID";
            radComboBoxPriceType.DataSource = new DataView(clientForm.PriceTypesTable);
            radComboBoxValidity.DisplayMember = arabic ? "OrderTypeArabicNotation" : "OrderType";
            radComboBoxValidity.ValueMember = "OrderTypeID";
            // When GTD is not allowed, the view keeps only rows that do not match GTDFilter; an
            // empty filter shows every validity.
            radComboBoxValidity.DataSource = new DataView(clientForm.OrderTypesTable, allowGTD ? "" : "NOT (" + GTDFilter + ")", "", DataViewRowState.CurrentRows);
            radDateTimePickerGTD.MinDate = DateTime.Today;
            // Only a positive GTDMaxDays caps the date; 30, for example, allows dates from today
            // up to 30 days ahead. The minimum set above keeps the date from being in the past.
            if (clientForm.GTDMaxDays > 0)
                radDateTimePickerGTD.MaxDate = DateTime.Today.AddDays(clientForm.GTDMaxDays);
            if (isSell)
            {
                // The new Name also appears in the log entry written when sending fails.
                this.Name = "SellOrder";
                this.BackColor = Color.FromArgb(231, 212, 202);
            }
            SwitchView(arabic);
            SetSymbol();
            if (clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
        }

        private void SwitchView(bool arabic)
        {
            // This title is reused as the order button text and as the title and wording of the
            // warning and confirmation dialogs.
            this.Text = isSell ? (arabic ? "أمر بيع" : "Sell Order") : (arabic ? "أمر شراء" : "Buy Order");
            radButtonOrder.Text = this.Text;
            if (arabic)
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                buyorderLblSymbol.Text = "السهم";
                buyorderLblPriceType.Text = "نوع السعر";
                buyorderLblPrice.Text = "السعر";
                buyorderLblQuantity.Text = "الكمية";
                buyorderLblValue.Text = "القيمة";
                buyorderLblValidity.Text = "الصلاحية";
                buyorderLblDate.Text = "التاريخ";
                radButtonReset.Text = "مسح";
                radButtonCancel.Text = "خروج";
            }
        }

        /// <summary>
        /// Takes the symbol selected in the market watch, if any, and shows its name, its quote
        /// price (best offer for a buy, best bid for a sell, else the last trade) and the buying
        /// power or the shares available.
        /// </summary>
        public void SetSymbol()
        {
            // Only the first selected row is taken; with no selection, the combo keeps its current
            // text.
            if (clientForm.MarketWatchGrid.Selected.Rows.Count > 0)
                radComboBoxSymbols.Text = clientForm.MarketWatchGrid.Selected.Rows[0].Cells["Symbol"].Value.ToString();
            ShowSymbolInfo();
        }

        private void ShowSymbolInfo()
        {
            bool arabic = clientForm.language == "Arabic";
            // Apostrophes are doubled so the symbol stays one quoted literal in the DataTable
            // filter, which is reused below for the market watch table.
            string filter = "Symbol='" + radComboBoxSymbols.Text.Trim().Replace("'", "''") + "'";
            DataRow[] symbolInfo = clientForm.SymbolInfoTable.Select(filter);
            labelSymbolName.Text = "";
            labelBalance.Text = "";
            // An unknown symbol leaves both labels blank and the price box unchanged.
            if (symbolInfo.Length == 0)
                return;
            labelSymbolName.Text = symbolInfo[0][arabic ? "SymbolArabicName" : "SymbolEnglishName"].ToString();
            DataRow[] quote = clientForm.MarketWatchGridTable.Select(filter);
            if (quote.Length > 0)
            {
                // An empty ask (buy) or bid (sell) falls back to LastTrade. Setting the price text
                // also fires ShowValue through TextChanged.
                string price = quote[0][isSell ? "BidPrice" : "AskPrice"].ToString();
                radTextBoxPrice.Text = price != "" ? price : quote[0]["LastTrade"].ToString();
            }
            if (isSell)
                labelBalance.Text = (arabic ? "الأسهم المتاحة: " : "Available Shares: ") + AvailableShares(clientForm, radComboBoxSymbols.Text.Trim());
            else
                labelBalance.Text = (arabic ? "القدرة الشرائية: " : "Buying Power: ") + BuyingPower(clientForm, radComboBoxSymbols.Text.Trim()).ToString("#,0.00") + " " + symbolInfo[0]["CurrencySymbol"];
        }

        /// <summary>
        /// The buying power in the symbol's currency (FinancialBalanceTable), plus the debit
        /// balance when the account may go into debit.
        /// </summary>
        internal static double BuyingPower(ClientForm clientForm, string symbol)
        {
            // Starts from DebitBalance only when debit is allowed, so DebitBalance 5000 plus a
            // BuyingPower row of 20000 gives 25000. An unknown symbol returns just this starting
            // amount.
            double buyingPower = clientForm.AllowDebitBalance ? clientForm.DebitBalance : 0;
            DataRow[] symbolInfo = clientForm.SymbolInfoTable.Select("Symbol='" + symbol.Replace("'", "''") + "'");
            if (symbolInfo.Length == 0)
                return buyingPower;
            DataRow[] balance = clientForm.FinancialBalanceTable.Select("CurrencySymbol='" + symbolInfo[0]["CurrencySymbol"].ToString().Replace("'", "''") + "'");
            // Only the first row for the symbol's currency is used, and a null BuyingPower adds
            // nothing.
            if (balance.Length > 0 && balance[0]["BuyingPower"] != DBNull.Value)
                buyingPower += (double)balance[0]["BuyingPower"];
            return buyingPower;
        }

        /// <summary>
        /// The shares of the symbol that may be sold: balance plus filled buys less pending sells.
        /// </summary>
        internal static double AvailableShares(ClientForm clientForm, string symbol)
        {
            DataRow[] balance = clientForm.ShareBalanceTable.Select("Symbol='" + symbol.Replace("'", "''") + "'");
            if (balance.Length > 0 && balance[0]["SharesTotal"] != DBNull.Value)
                return (double)balance[0]["SharesTotal"];
            return 0;
        }

        /// <summary>
        /// Market, authority and broker commission plus VAT for a deal of this value, rounded to
        /// 2 decimals; 0 while the market or currency data needed for it has not arrived.
        /// </summary>
        internal static double Commission(ClientForm clientForm, string symbol, double value)
        {
            // Any exception from the share lookup or from GetRatiosAndVat yields 0, so the value
            // and the buying power check then go on without commission.
            try
            {
                double mRatio, aRatio, bRatio, vat;
                Client.Client client = new Client.Client();
                client.GetRatiosAndVat(out mRatio, out aRatio, out bRatio, out vat, client.getShareIDBySymbol(symbol, clientForm.SymbolInfoTable), value, clientForm.CustomerCommissionTable
                  , clientForm.DealCommissionTable, clientForm.SpecialRatioTable, clientForm.SpecialRatioTypesTable, clientForm.CurrenciesInfoTable
                  , clientForm.ShamelRatesTable, clientForm.MarketInfoTable, clientForm.SymbolInfoTable);
                // The four amounts are summed before rounding, so 1.5 + 0.75 + 10.125 + 1.518 =
                // 13.893 is returned as 13.89.
                return Math.Round(mRatio + aRatio + bRatio + vat, 2);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns why an order for this symbol, quantity and price may not be sent, or "" when
        /// it passes: a known symbol, a quantity from the market's minimum up to maxSharesAllowed,
        /// a positive price inside the symbol's limits, and a value of at least the market's
        /// minimum value (converted into the symbol's currency).
        /// </summary>
        internal static string CheckOrder(ClientForm clientForm, string symbol, long quantity, double price)
        {
            // Checks run in this order and the first failure is returned. A quantity or price that
            // failed to parse arrives as 0 and is rejected here.
            bool arabic = clientForm.language == "Arabic";
            DataRow[] symbolInfo = clientForm.SymbolInfoTable.Select("Symbol='" + symbol.Replace("'", "''") + "'");
            if (symbolInfo.Length == 0)
                return arabic ? "الرجاء إختيار سهم!" : "Please Choose Symbol";
            // maxSharesAllowed is the upper bound for every symbol; the market's minimum quantity
            // is checked further down.
            if (quantity <= 0 || quantity > clientForm.maxSharesAllowed)
                return arabic ? "الكمية غير صحيحة" : "Invalid Quantity";
            if (price <= 0)
                return arabic ? "السعر غير صحيح" : "Invalid Price";
            double limitUp, limitDown;
            // LimitUp counts only when it is positive, and LimitDown whenever it parses; a blank
            // or null limit skips its side. With limits 9.5 and 10.5, a price of 10.6 returns
            // "Price Out Of Limits 9.5 - 10.5".
            if ((double.TryParse(symbolInfo[0]["LimitUp"].ToString(), out limitUp) && limitUp > 0 && price > limitUp)
                || (double.TryParse(symbolInfo[0]["LimitDown"].ToString(), out limitDown) && price < limitDown))
                return (arabic ? "السعر خارج الحدود " : "Price Out Of Limits ") + symbolInfo[0]["LimitDown"] + " - " + symbolInfo[0]["LimitUp"];
            DataRow[] market = clientForm.MarketInfoTable.Select("MarketID='" + symbolInfo[0]["MarketID"].ToString().Replace("'", "''") + "'");
            // With no market row for the symbol's MarketID, both minimum checks are skipped.
            if (market.Length > 0)
            {
                long minimumShares;
                double minimumValue;
                // With MinimumShares 100, a quantity of 50 returns "Minimum Quantity Is 100".
                if (long.TryParse(market[0]["MinimumShares"].ToString(), out minimumShares) && quantity < minimumShares)
                    return (arabic ? "أقل كمية مسموحة " : "Minimum Quantity Is ") + minimumShares;
                if (double.TryParse(market[0]["MinimumValue"].ToString(), out minimumValue) && minimumValue > 0)
                {
                    string currency = symbolInfo[0]["CurrencySymbol"].ToString();
                    try
                    {
                        // If the conversion throws, the minimum is compared using its unconverted
                        // amount.
                        minimumValue = new Client.Client().ConvertToCurrency(market[0]["MinimumCurrency"].ToString(), minimumValue, currency, clientForm.CurrenciesInfoTable, clientForm.CurrenciesRatesTable);
                    }
                    catch
                    {
                    }
                    // With a converted minimum of 1000, 90 shares at 10.5 come to 945, so the
                    // order is refused.
                    if (quantity * price < minimumValue)
                        return (arabic ? "أقل قيمة مسموحة " : "Minimum Value Is ") + minimumValue.ToString("#,0.00") + " " + currency;
                }
            }
            return "";
        }

        private bool IsGTD()
        {
            // The selected OrderTypeID is looked up in the full OrderTypesTable, not in the
            // combo's filtered view; no selection counts as not GTD.
            return radComboBoxValidity.SelectedValue != null
                && clientForm.OrderTypesTable.Select("(" + GTDFilter + ") AND OrderTypeID='" + radComboBoxValidity.SelectedValue.ToString().Replace("'", "''") + "'").Length > 0;
        }

        private void radComboBoxValidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            buyorderLblDate.Visible = IsGTD();
            radDateTimePickerGTD.Visible = buyorderLblDate.Visible;
        }

        /// <summary>
        /// Wired to both SelectedIndexChanged and Leave, so a symbol that is typed in and tabbed
        /// away from also refreshes the name, price and balance.
        /// </summary>
        private void radComboBoxSymbols_Changed(object sender, EventArgs e)
        {
            ShowSymbolInfo();
        }

        /// <summary>
        /// The value shown is what the order reserves: price times quantity plus the commission
        /// for a buy, less it for a sell.
        /// </summary>
        private void ShowValue(object sender, EventArgs e)
        {
            long quantity;
            double price;
            // Cleared first so that input which does not parse leaves the value empty; this runs
            // on each change of the price or quantity text.
            radTextBoxValue.Text = "";
            if (long.TryParse(radTextBoxQuantity.Text.Trim(), out quantity) && double.TryParse(radTextBoxPrice.Text.Trim(), out price))
            {
                // 100 shares at 10.50 with a commission of 7.35 show 1,057.35 for a buy and
                // 1,042.65 for a sell.
                double value = quantity * price;
                double commission = Commission(clientForm, radComboBoxSymbols.Text.Trim(), value);
                radTextBoxValue.Text = (isSell ? value - commission : value + commission).ToString("#,0.00");
            }
        }

        private void radButtonOrder_Click(object sender, EventArgs e)
        {
            bool arabic = clientForm.language == "Arabic";
            string symbol = radComboBoxSymbols.Text.Trim();
            long quantity;
            double price;
            // The parse results are not checked here; a failed parse leaves 0, which CheckOrder
            // rejects.
            long.TryParse(radTextBoxQuantity.Text.Trim(), out quantity);
            double.TryParse(radTextBoxPrice.Text.Trim(), out price);
            string reason = CheckOrder(clientForm, symbol, quantity, price);
            // Each later check runs only while reason is still empty, so only the first problem is
            // shown.
            if (reason == "" && (radComboBoxPriceType.SelectedValue == null || radComboBoxValidity.SelectedValue == null))
                reason = arabic ? "الرجاء إختيار نوع السعر والصلاحية" : "Please Choose Price Type And Validity";
            if (reason == "" && isSell)
            {
                // This flag on clientForm is rewritten on every sell that passes the earlier
                // checks.
                clientForm.isSellformNoMoney = quantity > AvailableShares(clientForm, symbol);
                if (clientForm.isSellformNoMoney)
                    reason = arabic ? "لا يوجد لديك أسهم كافية" : "You Do Not Have Enough Shares";
            }
            if (reason == "" && !isSell)
            {
                // A buy must cover its value plus commission. 100 shares at 10 with a commission
                // of 7 need 1007, so a buying power of 1000 sets the flag and refuses the order.
                clientForm.isBuyformNoMoney = quantity * price + Commission(clientForm, symbol, quantity * price) > BuyingPower(clientForm, symbol);
                if (clientForm.isBuyformNoMoney)
                    reason = arabic ? "القدرة الشرائية غير كافية" : "Your Buying Power Is Not Enough";
            }
            if (reason != "")
            {
                m = new Message(clientForm, this.Text, reason, false, clientForm.language, MessageTypes.Warning);
                m.ShowDialog();
                return;
            }
            // Any answer other than Yes leaves the window open without sending.
            if (clientForm.AllowConfirmation)
            {
                m = new Message(clientForm, this.Text, (arabic ? "هل أنت متاكد من " + this.Text + " " : "Are You Sure You Want To Send This " + this.Text + ": ") + quantity + " " + symbol + " @ " + price + " ?", true, clientForm.language, MessageTypes.Warning);
                if (m.ShowDialog() != DialogResult.Yes)
                    return;
            }
            // The invariant culture keeps '/' as the date separator whatever the machine's locale;
            // validities that are not GTD send an empty date.
            string gtd = IsGTD() ? radDateTimePickerGTD.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : "";
            try
            {
                // The header carries the current outgoing sequence number. The message is stored
                // under that number, and the counter is advanced only after SendToServer returns,
                // so a failed send records nothing and keeps the number.
                string header = wGeneric.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "NBS", ClientForm.serverSocket, ClientForm.AccountNumber);
                string orderMessage = client.NewOrder(header, symbol, isSell ? "Sell" : "Buy", radComboBoxPriceType.SelectedValue.ToString(), quantity, price, radComboBoxValidity.SelectedValue.ToString(), gtd);
                clientForm.SendToServer(orderMessage, ClientForm.serverSocket);
                messagesStructure item = new messagesStructure();
                item.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                item.message = orderMessage;
                ClientForm.OutGowingMessages.Add(item);
                ClientForm.OutGowingSequenceNumber += 1;
            }
            catch (Exception ex)
            {
                // On failure the window stays open, so the order can be sent again.
                clientForm.WriteToLogFile(this.Name + ":radButtonOrder_Click", ex.ToString());
                m = new Message(clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
                m.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the server's answer to the order and closes the window.
        /// </summary>
        public void ConfirmMessage(string message)
        {
            m = new Message(clientForm, "", message, false, clientForm.language, MessageTypes.Information);
            // Show, rather than ShowDialog, lets Close run at once while the server's answer stays
            // on screen.
            m.Show();
            Close();
        }

        private void radButtonReset_Click(object sender, EventArgs e)
        {
            radTextBoxQuantity.Text = "";
            if (radComboBoxValidity.Items.Count > 0)
                radComboBoxValidity.SelectedIndex = 0;
            // ShowSymbolInfo reloads the quote price when the symbol has one; the symbol and price
            // type are kept.
            ShowSymbolInfo();
        }

        private void radButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BuyOrder_Load(object sender, EventArgs e)
        {
            // Paired with Serialisation in FormClosing; focus starts in the quantity box.
            ClientForm.style.DeSerialisation(this);
            radTextBoxQuantity.Focus();
        }

        private void BuyOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation(this);
            if (isSell)
                clientForm.sellFromFlag = false;
            else
                clientForm.buyFormFlag = false;
        }

        private void BuyOrder_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement over the window resets the main form's SessionExpiredCounter.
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
        /// Price and quantity TextChanged events feed ShowValue, Enter triggers the order button
        /// and Escape the exit button. The GTD label and picker start hidden until a GTD validity
        /// is chosen.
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
            this.labelSymbolName = new Label();
            this.labelBalance = new Label();
            this.radComboBoxSymbols = new RadComboBox();
            this.radComboBoxPriceType = new RadComboBox();
            this.radTextBoxPrice = new RadTextBox();
            this.radTextBoxQuantity = new RadTextBox();
            this.radTextBoxValue = new RadTextBox();
            this.radComboBoxValidity = new RadComboBox();
            this.radDateTimePickerGTD = new RadDateTimePicker();
            this.radButtonOrder = new RadButton();
            this.radButtonReset = new RadButton();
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
            this.buyorderLblQuantity.Text = "Quantity";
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
            this.labelSymbolName.AutoSize = true;
            this.labelSymbolName.Location = new Point(280, 78);
            this.labelBalance.AutoSize = true;
            this.labelBalance.Location = new Point(280, 108);
            this.radComboBoxSymbols.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.radComboBoxSymbols.Location = new Point(100, 15);
            this.radComboBoxSymbols.Size = new Size(150, 21);
            this.radComboBoxSymbols.TabIndex = 0;
            this.radComboBoxSymbols.SelectedIndexChanged += new EventHandler(this.radComboBoxSymbols_Changed);
            this.radComboBoxSymbols.Leave += new EventHandler(this.radComboBoxSymbols_Changed);
            this.radComboBoxPriceType.DropDownStyle = RadDropDownStyle.DropDownList;
            this.radComboBoxPriceType.Location = new Point(100, 45);
            this.radComboBoxPriceType.Size = new Size(150, 21);
            this.radComboBoxPriceType.TabIndex = 1;
            this.radTextBoxPrice.Location = new Point(100, 75);
            this.radTextBoxPrice.Size = new Size(150, 20);
            this.radTextBoxPrice.TabIndex = 2;
            this.radTextBoxPrice.TextChanged += new EventHandler(this.ShowValue);
            this.radTextBoxQuantity.Location = new Point(100, 105);
            this.radTextBoxQuantity.Size = new Size(150, 20);
            this.radTextBoxQuantity.TabIndex = 3;
            this.radTextBoxQuantity.TextChanged += new EventHandler(this.ShowValue);
            this.radTextBoxValue.Location = new Point(100, 135);
            this.radTextBoxValue.ReadOnly = true;
            this.radTextBoxValue.Size = new Size(150, 20);
            this.radTextBoxValue.TabStop = false;
            this.radComboBoxValidity.DropDownStyle = RadDropDownStyle.DropDownList;
            this.radComboBoxValidity.Location = new Point(360, 15);
            this.radComboBoxValidity.Size = new Size(150, 21);
            this.radComboBoxValidity.TabIndex = 4;
            this.radComboBoxValidity.SelectedIndexChanged += new EventHandler(this.radComboBoxValidity_SelectedIndexChanged);
            this.radDateTimePickerGTD.Format = DateTimePickerFormat.Short;
            this.radDateTimePickerGTD.Location = new Point(360, 45);
            this.radDateTimePickerGTD.Size = new Size(150, 20);
            this.radDateTimePickerGTD.TabIndex = 5;
            this.radDateTimePickerGTD.Visible = false;
            this.radButtonOrder.Location = new Point(220, 175);
            this.radButtonOrder.Size = new Size(95, 28);
            this.radButtonOrder.TabIndex = 6;
            this.radButtonOrder.Click += new EventHandler(this.radButtonOrder_Click);
            this.radButtonReset.Location = new Point(320, 175);
            this.radButtonReset.Size = new Size(95, 28);
            this.radButtonReset.TabIndex = 7;
            this.radButtonReset.Text = "Reset";
            this.radButtonReset.Click += new EventHandler(this.radButtonReset_Click);
            this.radButtonCancel.Location = new Point(420, 175);
            this.radButtonCancel.Size = new Size(95, 28);
            this.radButtonCancel.TabIndex = 8;
            this.radButtonCancel.Text = "Exit";
            this.radButtonCancel.Click += new EventHandler(this.radButtonCancel_Click);
            this.AcceptButton = this.radButtonOrder;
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
            this.Controls.Add(this.labelSymbolName);
            this.Controls.Add(this.labelBalance);
            this.Controls.Add(this.radComboBoxSymbols);
            this.Controls.Add(this.radComboBoxPriceType);
            this.Controls.Add(this.radTextBoxPrice);
            this.Controls.Add(this.radTextBoxQuantity);
            this.Controls.Add(this.radTextBoxValue);
            this.Controls.Add(this.radComboBoxValidity);
            this.Controls.Add(this.radDateTimePickerGTD);
            this.Controls.Add(this.radButtonOrder);
            this.Controls.Add(this.radButtonReset);
            this.Controls.Add(this.radButtonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "BuyOrder";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.BuyOrder_FormClosing);
            this.Load += new EventHandler(this.BuyOrder_Load);
            this.MouseMove += new MouseEventHandler(this.BuyOrder_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
