/*
 * Drives the client's order screens from xUnit facts. Each fact logs in through LoggedIn, then
 * places, changes or cancels orders by calling the same handlers and button clicks a user would
 * trigger. It then waits on the client's data tables until the server's answer shows up there.
 * Private controls and handlers are reached by reflection through Field and Call, which search the
 * runtime type first and then its base types. Each UI step goes through the session's Do, Read or
 * Until, or through BeginInvoke when the step opens a modal message that would otherwise hold the
 * test. Expected balances follow from the account's opening figures and the commission.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientWindowsApplication;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The order jobs through the client's order windows, lists and panels against the stand-in
    /// server (Trader01: 50,000 USD, 1,000 ABC; ABC bid 10.00, ask 10.10, limits 9.00-11.00; the
    /// commission of a deal below 1,428 USD is the market minimum of 5 plus 14% VAT = 5.70).
    /// </summary>
    public class OrderTests
    {
        /// <summary>
        /// Reaches public and private instance members. The helpers add DeclaredOnly, so each class
        /// in the hierarchy is searched on its own.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static T Field<T>(object owner, string name)
        {
            // A type's GetField does not return private fields declared by its base classes, so
            // the loop climbs the hierarchy itself. A field declared in a base form is found on a
            // later pass.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            // Reached only when no class in the chain, up to object, declares the field.
            throw new MissingFieldException(name);
        }

        static void Call(object owner, string method)
        {
            MethodInfo info = null;
            // Climbs from the runtime type until some class declares the handler, so handlers
            // inherited from a base form are found too.
            for (Type type = owner.GetType(); info == null; type = type.BaseType)
                info = type.GetMethod(method, Any | BindingFlags.DeclaredOnly);
            // The handler is invoked with a null sender and empty event arguments.
            info.Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        static ClientSession LoggedIn()
        {
            ClientSession session = new ClientSession();
            session.LogIn("Trader01", "Passw0rd!");
            // The tests compare balances and the market watch, so the login waits for these loads
            // to finish. It needs four market-watch rows, two rows in each balance table and the
            // window's shown flag.
            session.Until(form => form.MarketWatchGridTable.Rows.Count == 4 && form.FinancialBalanceTable.Rows.Count == 2 && form.ShareBalanceTable.Rows.Count == 2 && session.Get<bool>("mainWindowShown"));
            // Set once per session, before any order is placed.
            session.Do(form => form.AllowConfirmation = false);
            return session;
        }

        static double Cell(ClientSession session, DataTable table, string filter, string column)
        {
            // Returns NaN when the filter matches no row. NaN equals no number, so an Until that
            // compares against a figure keeps waiting instead of throwing. The first matching row
            // wins, the cell is parsed through its string form, and an empty filter matches every
            // row.
            return session.Read(form => { DataRow[] rows = table.Select(filter); return rows.Length == 0 ? double.NaN : double.Parse(rows[0][column].ToString()); });
        }

        /// <summary>Fills the BuyOrder (or SellOrder) window opened from the ribbon and presses its order button.</summary>
        static void Order(ClientSession session, bool sell, string symbol, string quantity, string price)
        {
            session.Do(form =>
            {
                // Opens the order window from the ribbon handler. The sell window is kept in
                // sellOrder but has the same BuyOrder type.
                Call(form, sell ? "menueItemOrdersBtnSell_Click" : "menueItemOrdersBtnBuy_Click");
                BuyOrder window = sell ? form.sellOrder : form.buyOrder;
                RadComboBox symbols = Field<RadComboBox>(window, "radComboBoxSymbols");
                symbols.Text = symbol;
                // The symbol handler runs after the text is set, so the window takes the chosen
                // symbol before price and quantity are filled in.
                Call(window, "radComboBoxSymbols_Changed");
                // A null price leaves the price the window put there itself. The market-priced buy
                // tests fill at 10.10, which shows that this price is the ask.
                if (price != null)
                    Field<RadTextBox>(window, "radTextBoxPrice").Text = price;
                Field<RadTextBox>(window, "radTextBoxQuantity").Text = quantity;
                Field<RadButton>(window, "radButtonOrder").PerformClick();
            });
        }

        /// <summary>Selects the only order of the outstanding orders window and presses one of its buttons.</summary>
        static void OnOpenOrder(ClientSession session, string button)
        {
            session.Do(form => Call(form, "outstandingOrdersToolStripMenuItem_Click"));
            // The wait asks for exactly one row, so this helper works only when a single order is
            // outstanding.
            session.Until(form => session.OpenForm<LastTenOrders>() != null && Field<DataGridView>(session.OpenForm<LastTenOrders>(), "dataGridViewOrders").Rows.Count == 1);
            session.Do(form =>
            {
                DataGridView grid = Field<DataGridView>(session.OpenForm<LastTenOrders>(), "dataGridViewOrders");
                // Setting CurrentCell selects the row that the window's buttons act on.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Field<RadButton>(session.OpenForm<LastTenOrders>(), button).PerformClick();
            });
        }

        [Fact]
        public void BuyReachingTheAskIsExecuted()
        {
            using (ClientSession session = LoggedIn())
            {
                // A market-priced buy of 100 ABC. The window's price is the 10.10 ask, so the
                // order fills in full.
                Order(session, false, "ABC", "100", null);
                DataTable orders = session.Get<DataTable>("OrderListTable");
                // Status '3' with nothing remaining and all 100 executed is the state after a full
                // fill.
                session.Until(form => orders.Select("OrderStatus='3' AND RVolume=0 AND EVolume=100").Length == 1);
                // 100 x 10.10 = 1,010, plus 5.70 commission, is 1,015.70. 50,000 - 1,015.70 =
                // 48,984.30.
                session.Until(form => Cell(session, form.FinancialBalanceTable, "CurrencySymbol='USD'", "FinancialBalance") == 48984.30);
                // 1,000 shares held plus the 100 bought.
                Assert.Equal(1100, Cell(session, session.Form.ShareBalanceTable, "Symbol='ABC'", "ShareBalance"));
                Assert.Equal(10.10, Cell(session, orders, "", "Price"));
                // The fill also moves the market watch's last trade to the execution price.
                Assert.Equal("10.10", session.Read(form => form.MarketWatchGridTable.Rows.Find("ABC")["LastTrade"].ToString()));
            }
        }

        [Fact]
        public void OpenOrderIsUpdated()
        {
            using (ClientSession session = LoggedIn())
            {
                // A limit of 9.90 is below the 10.10 ask, so the order stays open with all 100
                // remaining.
                Order(session, false, "ABC", "100", "9.90");
                DataTable orders = session.Get<DataTable>("OrderListTable");
                session.Until(form => orders.Select("OrderStatus='1' AND RVolume=100").Length == 1);
                OnOpenOrder(session, "radButtonUpdate");
                session.Do(form =>
                {
                    Field<RadTextBox>(form.updateOrder, "radTextBoxQuantity").Text = "200";
                    Field<RadTextBox>(form.updateOrder, "radTextBoxPrice").Text = "9.95";
                    Field<RadButton>(form.updateOrder, "radButtonUpdate").PerformClick();
                });
                // The new quantity and price must appear in the same single row, not as a second
                // order.
                session.Until(form => orders.Select("OrderStatus='1' AND RVolume=200 AND Volume=200 AND Price=9.95").Length == 1);
                // 200 x 9.95 = 1,990 reserved with its commission (7.80).
                session.Until(form => Cell(session, form.FinancialBalanceTable, "CurrencySymbol='USD'", "PendingBuy") == 1997.80);
            }
        }

        [Fact]
        public void OpenOrderIsCancelledAndItsAmountReleased()
        {
            using (ClientSession session = LoggedIn())
            {
                // 100 x 9.90 = 990, plus 5.70 commission, is the 995.70 that the wait below
                // expects as PendingBuy.
                Order(session, false, "ABC", "100", "9.90");
                DataTable orders = session.Get<DataTable>("OrderListTable");
                session.Until(form => Cell(session, form.FinancialBalanceTable, "CurrencySymbol='USD'", "PendingBuy") == 995.70);
                OnOpenOrder(session, "radButtonCancelOrder");
                // The cancel window's confirming handler is called directly rather than through
                // its button.
                session.Do(form => Call(form.cancelOrder, "radButtonUpdate_Click"));
                // Status '4' with nothing remaining marks the cancelled order.
                session.Until(form => orders.Select("OrderStatus='4' AND RVolume=0").Length == 1);
                session.Until(form => Cell(session, form.FinancialBalanceTable, "CurrencySymbol='USD'", "PendingBuy") == 0);
                // With nothing pending, buying power is back to the full 50,000.
                Assert.Equal(50000, Cell(session, session.Form.FinancialBalanceTable, "CurrencySymbol='USD'", "BuyingPower"));
            }
        }

        [Fact]
        public void SellFromTheMainWindowsPanelReducesTheShares()
        {
            using (ClientSession session = LoggedIn())
            {
                session.Do(form =>
                {
                    // This is the main window's own sell panel, not the SellOrder window; its
                    // controls are reached by name through the session.
                    session.Get<Control>("radComboBoxSymbolsSell").Text = "ABC";
                    session.Get<Control>("radTextBoxPriceSell").Text = "10.00";
                    session.Get<Control>("radTextBoxQuantitySell").Text = "100";
                });
                // Posted, so the test is not held by the answer box that the panel opens.
                session.Form.BeginInvoke(new Action(() => Call(session.Form, "radButtonSell_Click")));
                // 1,000 held less the 100 sold.
                session.Until(form => Cell(session, form.ShareBalanceTable, "Symbol='ABC'", "ShareBalance") == 900);
                // 100 x 10.00 = 1,000, less 5.70 commission, credits 994.30.
                session.Until(form => Cell(session, form.FinancialBalanceTable, "CurrencySymbol='USD'", "FinancialBalance") == 50994.30);
                Assert.Single(session.Get<DataTable>("OrderListTable").Select("OrderStatus='3' AND EVolume=100"));
                // The panel's answer box is opened with Show, and its OK closes it.
                session.Until(form => session.OpenForm<ClientWindowsApplication.Message>() != null);
                // Pressing OK closes the answer box; the wait below then expects no open Message
                // form.
                session.Do(form => Field<RadButton>(session.OpenForm<ClientWindowsApplication.Message>(), "buttonOK").PerformClick());
                session.Until(form => session.OpenForm<ClientWindowsApplication.Message>() == null, 10);
            }
        }

        [Fact]
        public void SymbolTypedIntoThePanelIsSelected()
        {
            using (ClientSession session = LoggedIn())
            {
                // Typed as a user types, into the symbol box, which is then left for the quantity.
                session.Click(session.Get<Control>("radComboBoxSymbols"), 20, 10, "ABC");
                // Waits until the box shows the symbol that was typed.
                session.Until(form => session.Get<Control>("radComboBoxSymbols").Text == "ABC", 10);
                // Focus moves on to the quantity box as a user's would, and the symbol must still
                // be there afterwards.
                session.Do(form => session.Get<Control>("radTextBoxQuantity").Focus());
                Assert.Equal("ABC", session.Read(form => session.Get<Control>("radComboBoxSymbols").Text));
                // SymbolBuy is checked apart from the box's text.
                Assert.Equal("ABC", session.Read(form => session.Get<string>("SymbolBuy")));
            }
        }

        [Fact]
        public void OrderDetailsListTheExecution()
        {
            using (ClientSession session = LoggedIn())
            {
                // Two orders, so that the second one's trade (ID 2) is not the details' first row.
                Order(session, false, "ABC", "100", null);
                DataTable orders = session.Get<DataTable>("OrderListTable");
                // The second order is placed only after the first has filled.
                session.Until(form => orders.Select("OrderStatus='3'").Length == 1);
                Order(session, false, "ABC", "100", null);
                session.Until(form => orders.Select("OrderStatus='3'").Length == 2);
                session.Do(form => Call(form, "ordersListToolStripMenuItem_Click"));
                session.Until(form => session.OpenForm<OrdersList>() != null && Field<DataGridView>(session.OpenForm<OrdersList>(), "dataGridViewOrders").Rows.Count == 2);
                session.Do(form =>
                {
                    DataGridView grid = Field<DataGridView>(session.OpenForm<OrdersList>(), "dataGridViewOrders");
                    // Picks the row whose first cell holds 2 by its value rather than by its
                    // position.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(row => row.Cells[0].Value.ToString() == "2").Cells[0];
                    Field<RadButton>(session.OpenForm<OrdersList>(), "radButtonDetails").PerformClick();
                });
                // ReservedValue may still be empty when the row appears, so the wait covers both.
                session.Until(form => form.OrderDetailsTable.Rows.Count == 1 && form.OrderDetailsTable.Rows[0]["ReservedValue"].ToString() != "");
                DataRow execution = session.Read(form => form.OrderDetailsTable.Rows[0]);
                Assert.Equal("2", execution["ID"].ToString());
                Assert.Equal("100", execution["Volume"].ToString());
                Assert.Equal(10.10, double.Parse(execution["Price"].ToString()));
                // 1,010 value plus 5.70 commission. The last argument compares to two decimal
                // places.
                Assert.Equal(1015.70, double.Parse(execution["ReservedValue"].ToString()), 2);
                Assert.Equal(1015.70, double.Parse(execution["ActualValue"].ToString()), 2);
            }
        }

        [Fact]
        public void DailyTradesShowTheDaysExecutions()
        {
            using (ClientSession session = LoggedIn())
            {
                Order(session, false, "ABC", "100", null);
                session.Do(form => Call(form, "dailyTrades_Click"));
                // Waits for the window and for the day's single trade in its table.
                session.Until(form => session.OpenForm<DailyTrades>() != null && form.DailyTraidsTable.Rows.Count == 1);
                DataRow trade = session.Read(form => form.DailyTraidsTable.Rows[0]);
                Assert.Equal("ABC", trade["Symbol"]);
                Assert.Equal("Buy", trade["OrderSide"]);
                // The volume is held as a double, so the expected value is written 100.0 for Equal
                // to match types.
                Assert.Equal(100.0, trade["TicketVolume"]);
                // 100 x 10.10 = 1,010, the 5.70 commission, and 1,015.70 net.
                Assert.Equal(1010.0, (double)trade["Value"], 2);
                Assert.Equal(5.70, (double)trade["Commition"], 2);
                Assert.Equal(1015.70, (double)trade["NetValue"], 2);
            }
        }

        [Fact]
        public void BuyWithAnEmptyQuantityIsRefusedAndNotSent()
        {
            using (ClientSession session = LoggedIn())
            {
                // The refusal is a modal message, so the click is posted rather than awaited.
                session.Form.BeginInvoke(new Action(() => Order(session, false, "ABC", "", "10.10")));
                session.Until(form => session.OpenForm<ClientWindowsApplication.Message>() != null);
                ClientWindowsApplication.Message message = session.OpenForm<ClientWindowsApplication.Message>();
                Assert.Contains("Invalid Quantity", session.Read(form => Field<Label>(message, "labelText").Text));
                // Each queued outgoing message is checked for 3=NBS, and none may hold it.
                Assert.DoesNotContain(ClientForm.OutGowingMessages.Cast<windowsGenericDLL.messagesStructure>().ToArray(), sent => sent.message.Contains("3=NBS"));
                // The order list stays empty.
                Assert.Equal(0, session.Read(form => session.Get<DataTable>("OrderListTable").Rows.Count));
            }
        }
    }
}
