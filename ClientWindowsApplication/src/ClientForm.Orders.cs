/*
 * Handles the order side of the main window: confirmations (CF) and executions (ODR, DT) that
 * ProcessServerMessage hands over, the daily trades window, and the buy and sell panels that
 * price, check and send new orders. Executions are loaded into OrderDetailsTable and
 * DailyTraidsTable by the Client parsers and completed or forwarded here. The panels reuse
 * BuyOrder's static checks (CheckOrder, Commission, AvailableShares, BuyingPower), so a panel
 * order is judged as an order window judges it. SendPanelOrder builds the NBS header from
 * OutGowingSequenceNumber and AccountNumber and sends it through SendAndRecord.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        #region Orders
        /// <summary>
        /// Handed to ShowInnerForm on each click and replaced by what it returns, so the same
        /// window is kept between clicks.
        /// </summary>
        private DailyTrades dailyTrades;

        /// <summary>
        /// CF answering NBS, UO or CO (124): the window that sent the request shows the text (125)
        /// and closes; an order of the main window's panels gets the text on its own.
        /// </summary>
        private void OrderConfirmation(string[] fields)
        {
            string type = GetTagValue(fields, "124"), text = GetTagValue(fields, "125");
            if (type == "NBS")
            {
                bool buyOpen = buyOrder != null && !buyOrder.IsDisposed, sellOpen = sellOrder != null && !sellOrder.IsDisposed;
                // When both order windows are open, the answer goes to the sell window only if it
                // is the active form; otherwise the buy window takes it. With neither open, a
                // non-modal Message is shown, since Show returns at once inside the timer tick.
                if (sellOpen && (!buyOpen || ActiveForm == sellOrder))
                    sellOrder.ConfirmMessage(text);
                else if (buyOpen)
                    buyOrder.ConfirmMessage(text);
                else
                    new Message(this, "", text, false, language, MessageTypes.Information).Show();
            }
            else if (type == "UO" && updateOrder != null && !updateOrder.IsDisposed)
                updateOrder.ConfirmMessage(text);
            else if (type == "CO" && cancelOrder != null && !cancelOrder.IsDisposed)
                cancelOrder.ConfirmMessage(text);
            else if (type == "UO" || type == "CO")
                new Message(this, "", text, false, language, MessageTypes.Information).Show();
        }

        /// <summary>
        /// ODR: one execution of the order whose details window is open.
        /// </summary>
        private void OrderDetailsReceived(string[] fields)
        {
            int index = client.OrderDetails(fields, OrderDetailsTable, dateTimeFormat);
            // The bound check keeps the details window from being handed an index the table does
            // not hold.
            if (orderDetails != null && !orderDetails.IsDisposed && index < OrderDetailsTable.Rows.Count)
                orderDetails.OrderDetailsRecieved(index);
        }

        /// <summary>
        /// DT: one execution of the day. Its value, commission (Client.GetRatiosAndVat, as the
        /// order windows show it) and net value are worked out here, as the parser leaves them empty.
        /// </summary>
        private void DailyTradeReceived(string[] fields)
        {
            // The row count before parsing tells whether the parser added a row; if it did not,
            // nothing is completed.
            int count = DailyTraidsTable.Rows.Count;
            client.Order_Daily_Traids(fields, DailyTraidsTable, SymbolInfoTable, dateTimeFormat);
            if (DailyTraidsTable.Rows.Count == count)
                return;
            // The new row is read at the old count, the position an appended row takes.
            DataRow row = DailyTraidsTable.Rows[count];
            // The casts need double columns; any other type throws, and ProcessServerMessage's
            // catch logs it. Example: 100 shares at 12.5 give 1250; with a commission of 5 the net
            // value is 1255 for a buy and 1245 for a sell.
            double value = (double)row["TicketVolume"] * (double)row["Price"];
            double commission = BuyOrder.Commission(this, row["Symbol"].ToString(), value);
            row["Value"] = value;
            row["Commition"] = commission;
            // The net value is worked out from the English side name before the next line
            // overwrites OrderSide with the name in the user's language; swapping the two lines
            // would compare an Arabic name with "Sell".
            row["NetValue"] = client.getPriceSideName(row["OrderSide"].ToString(), false, PriceSidesTable) == "Sell" ? value - commission : value + commission;
            row["OrderSide"] = client.getPriceSideName(row["OrderSide"].ToString(), language == "Arabic", PriceSidesTable);
            row["OrderStatus"] = client.getOrderStatusType(row["OrderStatus"].ToString(), language == "Arabic", OrderStatusTypesTable);
            // Quotes are doubled so a symbol holding ' does not break the Select filter.
            DataRow[] symbol = SymbolInfoTable.Select("Symbol='" + row["Symbol"].ToString().Replace("'", "''") + "'");
            if (symbol.Length > 0)
                row["Currency"] = symbol[0]["CurrencySymbol"];
        }

        private void dailyTrades_Click(object sender, EventArgs e)
        {
            dailyTrades = ShowInnerForm(dailyTrades, () => new DailyTrades(this));
        }

        private void ClientForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
                menueItemOrdersBtnBuy_Click(sender, e);
            else if (e.KeyCode == Keys.F5)
                menueItemOrdersBtnSell_Click(sender, e);
        }

        private void FillSymbolsComboBuy(object sender, EventArgs e)
        {
            // The list is filled once, on the first call, sorted by symbol; symbols that arrive
            // later are not added.
            if (radComboBoxSymbols.Items.Count > 0)
                return;
            foreach (DataRow row in SymbolInfoTable.Select("", "Symbol"))
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = row["Symbol"].ToString();
                item.Value = row["Symbol"].ToString();
                radComboBoxSymbols.Items.Add(item);
            }
        }

        /// <summary>
        /// The value of a panel's order: price times quantity plus the commission for a buy, less
        /// it for a sell.
        /// </summary>
        private static string PanelValue(ClientForm form, bool sell, RadComboBox symbols, RadTextBox price, RadTextBox quantity)
        {
            long shares;
            double onePrice;
            // Blank or unparsable quantity or price returns "", so the value box empties while the
            // user is still typing.
            if (!long.TryParse(quantity.Text.Trim(), out shares) || !double.TryParse(price.Text.Trim(), out onePrice))
                return "";
            // Example: 200 shares at 3.5 give 700; with a commission of 2 the buy shows "702.00"
            // and the sell "698.00". The format adds group separators in the current culture.
            double value = shares * onePrice, commission = BuyOrder.Commission(form, symbols.Text.Trim(), value);
            return (sell ? value - commission : value + commission).ToString("#,0.00");
        }

        private void radTextBoxBuy_TextChanged(object sender, EventArgs e)
        {
            radTextBoxValue.Text = PanelValue(this, false, radComboBoxSymbols, radTextBoxPrice, radTextBoxQuantity);
        }

        private void radTextBoxSell_TextChanged(object sender, EventArgs e)
        {
            radTextBoxValueSell.Text = PanelValue(this, true, radComboBoxSymbolsSell, radTextBoxPriceSell, radTextBoxQuantitySell);
        }

        private void radButtonBuy_Click(object sender, EventArgs e)
        {
            SendPanelOrder(false, radComboBoxSymbols, radComboBoxPriceType, radTextBoxPrice, radTextBoxQuantity, radComboBoxValidity, radDateTimePickerBuy);
        }

        private void radButtonSell_Click(object sender, EventArgs e)
        {
            SendPanelOrder(true, radComboBoxSymbolsSell, radComboBoxPriceTypeSell, radTextBoxPriceSell, radTextBoxQuantitySell, radComboBoxValiditySell, radDateTimePicker1Sell);
        }

        private void radButtonBuyReset_Click(object sender, EventArgs e)
        {
            // Price type and validity are left as chosen.
            radComboBoxSymbols.Text = radTextBoxQuantity.Text = radTextBoxPrice.Text = radTextBoxValue.Text = "";
            radDateTimePickerBuy.Value = DateTime.Today;
        }

        /// <summary>
        /// An order of the buy or sell panel: checked as the BuyOrder window checks it (symbol,
        /// quantity, price limits, market minimums, buying power or shares), confirmed when
        /// AllowConfirmation is set, and sent as NBS (Client.NewOrder).
        /// </summary>
        private void SendPanelOrder(bool sell, RadComboBox symbols, RadComboBox priceType, RadTextBox priceBox, RadTextBox quantityBox, RadComboBox validity, UltraDateTimeEditor gtdDate)
        {
            bool arabic = language == "Arabic";
            string title = sell ? (arabic ? "أمر بيع" : "Sell Order") : (arabic ? "أمر شراء" : "Buy Order");
            string symbol = symbols.Text.Trim();
            long quantity;
            double price;
            // Unparsable text leaves quantity or price at 0, which CheckOrder then judges with the
            // symbol.
            long.TryParse(quantityBox.Text.Trim(), out quantity);
            double.TryParse(priceBox.Text.Trim(), out price);
            string reason = BuyOrder.CheckOrder(this, symbol, quantity, price);
            // Each check runs only while reason is still empty, so the first failure is the one
            // shown.
            if (reason == "" && (priceType.SelectedValue == null || validity.SelectedValue == null))
                reason = arabic ? "الرجاء إختيار نوع السعر والصلاحية" : "Please Choose Price Type And Validity";
            // isSellformNoMoney and isBuyformNoMoney are set only when their check is reached;
            // when an earlier check fails, they keep their last value.
            if (reason == "" && sell && (isSellformNoMoney = quantity > BuyOrder.AvailableShares(this, symbol)))
                reason = arabic ? "لا يوجد لديك أسهم كافية" : "You Do Not Have Enough Shares";
            // Example: 1000 shares at 2.0 are 2000; with a commission of 10 the buy needs a buying
            // power of at least 2010.
            if (reason == "" && !sell && (isBuyformNoMoney = quantity * price + BuyOrder.Commission(this, symbol, quantity * price) > BuyOrder.BuyingPower(this, symbol)))
                reason = arabic ? "القدرة الشرائية غير كافية" : "Your Buying Power Is Not Enough";
            if (reason != "")
            {
                m = new Message(this, title, reason, false, language, MessageTypes.Warning);
                m.ShowDialog();
                return;
            }
            if (AllowConfirmation)
            {
                m = new Message(this, title, (arabic ? "هل أنت متاكد من " + title + " " : "Are You Sure You Want To Send This " + title + ": ") + quantity + " " + symbol + " @ " + price + " ?", true, language, MessageTypes.Warning);
                if (m.ShowDialog() != DialogResult.Yes)
                    return;
            }
            // The validity combo's value is an OrderTypeID; the date is sent only when that type's
            // name is GTD, as dd/MM/yyyy in the invariant culture, and is empty otherwise.
            string validityID = validity.SelectedValue.ToString();
            DataRow[] orderType = OrderTypesTable.Select("OrderTypeID='" + validityID.Replace("'", "''") + "'");
            string gtd = orderType.Length > 0 && orderType[0]["OrderType"].ToString().Trim().ToUpper() == "GTD" ? Convert.ToDateTime(gtdDate.Value).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : "";
            try
            {
                // A failure while building or sending is logged and reported to the user; the
                // order is not sent again.
                string header = generic.GenerateStandardHeader((int)OutGowingSequenceNumber, "NBS", serverSocket, AccountNumber);
                SendAndRecord(client.NewOrder(header, symbol, sell ? "Sell" : "Buy", priceType.SelectedValue.ToString(), quantity, price, validityID, gtd));
            }
            catch (Exception ex)
            {
                WriteToLogFile("SendPanelOrder", ex.ToString());
                m = new Message(this, "", "Connection with MW Server Fail", false, language, MessageTypes.Error);
                m.ShowDialog();
            }
        }
        #endregion
    }
}
