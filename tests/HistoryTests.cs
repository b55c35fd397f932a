/*
 * Drives the logged-in client form through reflection to test its statistics windows: symbol and
 * index history, trades history, market depth and indices. The Field and Call helpers walk up the
 * class chain to reach private controls and event handlers. Select picks a market-watch row before
 * a menu item or double-click handler runs on it. LoggedIn gives each test a session that has
 * finished logging in. Every test then changes the form inside Do, reads it inside Read, and hands
 * Until a condition that ties the window's grid binding to the form's table and its expected row
 * count.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientWindowsApplication;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The statistics windows against the stand-in server: symbol and index history from the data
    /// file's series (ABC has 10 prices within 300 days, DEMO30 5 values plus today's), trades
    /// history of the session, market depth (ABC book: bids 10.00 / 9.95, asks 10.10 / 10.15) and indices.
    /// </summary>
    public class HistoryTests
    {
        /// <summary>
        /// Covers public and private instance members. The helpers add DeclaredOnly so that each
        /// step of the class walk looks only at one class.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Returns the first field named name, starting at the runtime type and moving to each base
        /// class in turn. A name found nowhere ends the loop at a null type and throws
        /// MissingFieldException.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Finds the handler on the most derived class that declares it, so handlers that a form
        /// inherits are reached as well.
        /// </summary>
        static void Call(object owner, string method)
        {
            MethodInfo info = null;
            for (Type type = owner.GetType(); info == null; type = type.BaseType)
                info = type.GetMethod(method, Any | BindingFlags.DeclaredOnly);
            // The handler gets a null sender and EventArgs.Empty, the argument shape of a standard
            // event handler.
            info.Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Selects the symbol's row of the market watch, alone.</summary>
        static void Select(ClientForm form, string symbol)
        {
            // Every row's Selected flag is rewritten, false for all but the match, so a selection
            // left by an earlier step is cleared.
            foreach (UltraGridRow row in form.MarketWatchGrid.Rows)
                row.Selected = row.Cells["Symbol"].Value.ToString() == symbol;
        }

        static ClientSession LoggedIn()
        {
            ClientSession session = new ClientSession();
            session.LogIn("Trader01", "Passw0rd!");
            // LoginEnd is read by name from the form. Visibility alone can come before it is set.
            session.Until(form => form.Visible && session.Get<bool>("LoginEnd"));
            // Set once here, before any test body runs, so the order tests below all start with
            // AllowConfirmation off.
            session.Do(form => form.AllowConfirmation = false);
            return session;
        }

        /// <summary>The symbol history window opened from the ribbon, for a range of dates.</summary>
        static SymbolHistoricalForm SymbolHistory(ClientSession session, DateTime from, DateTime to)
        {
            // Assigned inside the Do lambda and returned after Do finishes.
            SymbolHistoricalForm window = null;
            session.Do(form =>
            {
                Call(form, "menueItemStatisticsBtnSymbol_Click");
                window = session.OpenForm<SymbolHistoricalForm>();
                // Both dates are written into the window's editors before Show is clicked, so the
                // request uses this range and not the window's defaults.
                Field<UltraDateTimeEditor>(window, "radDateTimePickerFromDate").DateTime = from;
                Field<UltraDateTimeEditor>(window, "radDateTimePickerToDate").DateTime = to;
                Call(window, "radButtonShow_Click");
            });
            return window;
        }

        [Fact]
        public void SymbolHistoryShowsTheSeriesOfThePeriodInGridAndChart()
        {
            using (ClientSession session = LoggedIn())
            {
                // 400 days back covers the whole 300-day span of ABC's series.
                SymbolHistoricalForm window = SymbolHistory(session, DateTime.Today.AddDays(-400), DateTime.Today);
                // Both conditions are needed: the count alone could be met before the grid is
                // bound to the table.
                session.Until(form => Field<UltraGrid>(window, "SymbolHistoricalGrid").DataSource == form.SymbolHistoricalTable && form.SymbolHistoricalTable.Rows.Count == 10);
                // Row 0 holds the earliest price and row 9 the latest, so the table is in date
                // order.
                Assert.Equal("8.10", session.Read(form => form.SymbolHistoricalTable.Rows[0]["Price"].ToString()));
                Assert.Equal("10.02", session.Read(form => form.SymbolHistoricalTable.Rows[9]["Price"].ToString()));
                // Series 0 of the chart must match the grid's rows one by one and in the same
                // order.
                Assert.Equal(Prices(session), session.Read(form => Field<ChartDisplayer.ChartDisplayer>(window, "chartDisplayerSymbolHistorical").ChartDisplayer_GetYaxisData(0)));
                // The arrow of the Show button opens the presets; Today shows the day's trade with its quantity.
                Control show = Field<Control>(window, "radButtonShow"), today = Field<Control>(window, "radButtonToday");
                // The click lands 6 pixels in from the right edge, on the drop-down arrow. An
                // 80-pixel-wide button is clicked at x = 74.
                session.Click(show, show.Width - 6, show.Height / 2);
                session.Until(form => Field<Control>(window, "panelDropDown").Visible, 10);
                session.Click(today, today.Width / 2, today.Height / 2);
                UltraGrid grid = Field<UltraGrid>(window, "SymbolHistoricalGrid");
                // Quantity being visible is part of the wait because the ranged view and the Today
                // view differ in that column.
                session.Until(form => form.SymbolHistoricalTable.Rows.Count == 1 && !grid.DisplayLayout.Bands[0].Columns["Quantity"].Hidden, 10);
                Assert.Equal("300", session.Read(form => form.SymbolHistoricalTable.Rows[0]["Quantity"].ToString()));
            }
        }

        /// <summary>The prices of the symbol history's rows, the points its charts should show.</summary>
        static double[] Prices(ClientSession session)
        {
            // Parses each Price cell in table order, so a chart holding the same values in another
            // order fails the comparison.
            return session.Read(form => form.SymbolHistoricalTable.Rows.Cast<DataRow>().Select(row => double.Parse(row["Price"].ToString())).ToArray());
        }

        [Fact]
        public void DashboardChartTabShowsTheHistoryOfTheSelectedSymbol()
        {
            using (ClientSession session = LoggedIn())
            {
                session.Do(form =>
                {
                    // The dashboard's own From date picker is moved back 400 days before the menu
                    // item asks for TEL's history.
                    session.Get<RadDateTimePicker>("radDateTimePickerFromDate").Value = DateTime.Today.AddDays(-400);
                    Select(form, "TEL");
                    MarketWatchMenu(session, "statisticsToolStripMenuItem").PerformClick();
                });
                // TEL's series gives 5 rows for this range.
                session.Until(form => form.SymbolHistoricalTable.Rows.Count == 5 && session.Get<UltraGrid>("SymbolHistoricalGrid").DataSource == form.SymbolHistoricalTable);
                Assert.Equal("TEL", session.Read(form => form.SymbolHistoricalTable.Rows[0]["Symbol"].ToString()));
                Assert.Equal(Prices(session), session.Read(form => session.Get<ChartDisplayer.ChartDisplayer>("chartDisplayerSymbolHistorical").ChartDisplayer_GetYaxisData(0)));
            }
        }

        [Fact]
        public void MarketWatchMenuShowsTheDepthOfTheSelectedSymbolOnTheDashboard()
        {
            using (ClientSession session = LoggedIn())
            {
                session.Do(form =>
                {
                    Select(form, "TEL");
                    MarketWatchMenu(session, "marketDepthToolStripMenuItem").PerformClick();
                });
                // The grid must be bound to the very MarketDepthPrice table held in
                // MarketDepthHash under TEL, not to a copy of its values.
                session.Until(form => session.Get<UltraGrid>("DepthPriceGrid").DataSource == ((Client.MarketDepth)form.MarketDepthHash["TEL"]).MarketDepthPrice);
                // 25.05 is TEL's one bid, so it is the first row of the price view.
                Assert.Equal("25.05", session.Read(form => ((DataTable)session.Get<UltraGrid>("DepthPriceGrid").DataSource).Rows[0]["BidPrice"].ToString()));
            }
        }

        /// <summary>The item of the market watch's right-click menu.</summary>
        static ToolStripItem MarketWatchMenu(ClientSession session, string name)
        {
            return session.Get<ContextMenuStrip>("mwContextMenu").Items[name];
        }

        [Fact]
        public void SymbolHistoryOfAPeriodWithoutDataIsAnEmptyGrid()
        {
            using (ClientSession session = LoggedIn())
            {
                // A range two to three years back lies outside every series in the data, so the
                // server returns no rows.
                SymbolHistoricalForm window = SymbolHistory(session, DateTime.Today.AddYears(-3), DateTime.Today.AddYears(-2));
                session.Until(form => Field<UltraGrid>(window, "SymbolHistoricalGrid").DataSource == form.SymbolHistoricalTable);
                Assert.Equal(0, session.Read(form => form.SymbolHistoricalTable.Rows.Count));
                // An empty result opens no Message window; only the grid is left empty.
                Assert.Null(session.OpenForm<ClientWindowsApplication.Message>());
            }
        }

        [Fact]
        public void IndexHistoryShowsTheIndexSeries()
        {
            using (ClientSession session = LoggedIn())
            {
                // The index window opens already bound to BANKS's history.
                session.Do(form => Call(form, "menueItemStatisticsBtnIndex_Click"));
                IndexHistoricalForm window = session.OpenForm<IndexHistoricalForm>();
                session.Until(form => Field<UltraGrid>(window, "IndexHistoricalGrid").DataSource == form.IndexHistoricalTable && form.IndexHistoricalTable.Rows.Count == 4);
                Assert.Equal("BANKS", session.Read(form => form.IndexHistoricalTable.Rows[0]["Index"].ToString()));
                session.Do(form =>
                {
                    RadComboBox indexes = Field<RadComboBox>(window, "radComboBoxIndex");
                    // The item is found by its text, not by a fixed position, so the order of the
                    // combo's items does not matter.
                    indexes.SelectedIndex = indexes.Items.Cast<RadComboBoxItem>().ToList().FindIndex(i => i.Text == "DEMO30");
                });
                // 6 rows for DEMO30: its five stored values plus today's.
                session.Until(form => Field<UltraGrid>(window, "IndexHistoricalGrid").DataSource == form.IndexHistoricalTable && form.IndexHistoricalTable.Rows.Count == 6);
                // The latest value, 1520.35, is the one the indices window shows as 1,520.35.
                Assert.Equal("1450.25", session.Read(form => form.IndexHistoricalTable.Rows[0]["Value"].ToString()));
                Assert.Equal("1520.35", session.Read(form => form.IndexHistoricalTable.Rows[5]["Value"].ToString()));
            }
        }

        [Fact]
        public void TradesHistoryListsATradeOfTheSession()
        {
            using (ClientSession session = LoggedIn())
            {
                session.Do(form =>
                {
                    Call(form, "menueItemOrdersBtnBuy_Click");
                    RadComboBox symbols = Field<RadComboBox>(form.buyOrder, "radComboBoxSymbols");
                    symbols.Text = "ABC";
                    // After Text is set in code, the test calls the change handler itself so the
                    // buy window takes up ABC.
                    Call(form.buyOrder, "radComboBoxSymbols_Changed");
                    Field<RadTextBox>(form.buyOrder, "radTextBoxPrice").Text = "10.10";
                    Field<RadTextBox>(form.buyOrder, "radTextBoxQuantity").Text = "10";
                    Field<RadButton>(form.buyOrder, "radButtonOrder").PerformClick();
                });
                // A buy at 10.10 meets ABC's best ask of 10.10. The share balance reaching 1010 is
                // the sign the trade was done, so the trades history asked for next has a row to
                // show.
                session.Until(form => form.ShareBalanceTable.Select("Symbol='ABC'").Length == 1 && double.Parse(form.ShareBalanceTable.Select("Symbol='ABC'")[0]["ShareBalance"].ToString()) == 1010);
                session.Do(form =>
                {
                    // This handler opens the TradesHist window that the next line finds.
                    Call(form, "radImageButtonElement5_Click_1");
                    Field<Button>(session.OpenForm<TradesHist>(), "buttonShow").PerformClick();
                });
                session.Until(form => form.TradesHistoricalTable.Rows.Count == 1);
                // Symbol, price and quantity of the one trade are compared as a single object
                // array.
                Assert.Equal(new object[] { "ABC", 10.1, 10 }, session.Read(form => new[] { form.TradesHistoricalTable.Rows[0]["Symbol"], form.TradesHistoricalTable.Rows[0]["Price"], form.TradesHistoricalTable.Rows[0]["Quantity"] }));
            }
        }

        [Fact]
        public void MarketDepthShowsAnOpenOrderUntilItIsCancelled()
        {
            using (ClientSession session = LoggedIn())
            {
                // A double click on the ABC row of the market watch opens its depth window.
                session.Do(form =>
                {
                    Select(form, "ABC");
                    // Both handler arguments are null, so the row picked by Select just before is
                    // all that marks ABC here.
                    form.GetType().GetMethod("MarketWatchGrid_DoubleClickRow", Any).Invoke(form, new object[] { null, null });
                });
                MarketDepth window = session.OpenForm<MarketDepth>();
                // The lambda reads the grid's DataSource on every call, so it sees a table that
                // replaces an earlier one.
                Func<ClientForm, DataTable> byOrder = form => (DataTable)Field<UltraGrid>(window, "DepthOrdersGrid").DataSource;
                // Two rows: ABC's book has two bid levels and two ask levels.
                session.Until(form => byOrder(form) != null && byOrder(form).Rows.Count == 2);
                session.Do(form =>
                {
                    Call(form, "menueItemOrdersBtnBuy_Click");
                    Field<RadComboBox>(form.buyOrder, "radComboBoxSymbols").Text = "ABC";
                    Call(form.buyOrder, "radComboBoxSymbols_Changed");
                    Field<RadTextBox>(form.buyOrder, "radTextBoxPrice").Text = "9.50";
                    Field<RadTextBox>(form.buyOrder, "radTextBoxQuantity").Text = "100";
                    Field<RadButton>(form.buyOrder, "radButtonOrder").PerformClick();
                });
                // The 9.50 entered appears as 9.5 in the order view, which is why the filter uses
                // that text.
                session.Until(form => byOrder(form).Select("BidOrdersPrice='9.5' AND BidOrdersVolume='100'").Length == 1);
                // The best (highest) bid comes first.
                double[] bids = session.Read(form => byOrder(form).Rows.Cast<DataRow>().Where(row => row["BidOrdersPrice"].ToString() != "").Select(row => double.Parse(row["BidOrdersPrice"].ToString())).ToArray());
                Assert.Equal(bids.OrderByDescending(price => price), bids);
                // The same new bid must also reach the price view kept in MarketDepthHash for ABC,
                // not only the order grid of the open window.
                session.Until(form => ((Client.MarketDepth)form.MarketDepthHash["ABC"]).MarketDepthPrice.Select("BidPrice=9.5 AND BidVolume=100").Length == 1);
                session.Do(form =>
                {
                    Call(form, "outstandingOrdersToolStripMenuItem_Click");
                });
                // One row: the 9.50 buy is the only order left open, because the earlier order
                // traded.
                session.Until(form => Field<DataGridView>(session.OpenForm<LastTenOrders>(), "dataGridViewOrders").Rows.Count == 1);
                session.Do(form =>
                {
                    DataGridView grid = Field<DataGridView>(session.OpenForm<LastTenOrders>(), "dataGridViewOrders");
                    // The cancel button is pressed with the first row current, and that row is the
                    // one outstanding order.
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Field<RadButton>(session.OpenForm<LastTenOrders>(), "radButtonCancelOrder").PerformClick();
                });
                // The cancel is then carried through the form's cancelOrder window by its update
                // handler.
                session.Do(form => Call(form.cancelOrder, "radButtonUpdate_Click"));
                // The depth grid no longer lists a 9.5 bid once the cancel is processed.
                session.Until(form => byOrder(form).Select("BidOrdersPrice='9.5'").Length == 0);
            }
        }

        [Fact]
        public void MarketDepthListsEveryAskWhenTheAsksOutnumberTheBids()
        {
            using (ClientSession session = LoggedIn())
            {
                // TEL's book has one bid and one ask; two more asks make three against one.
                foreach (string price in new[] { "25.20", "25.25" })
                {
                    // Each sell goes through the same steps as a buy: open the window, set the
                    // symbol, call the change handler, then set price and quantity.
                    session.Do(form =>
                    {
                        Call(form, "menueItemOrdersBtnSell_Click");
                        Field<RadComboBox>(form.sellOrder, "radComboBoxSymbols").Text = "TEL";
                        Call(form.sellOrder, "radComboBoxSymbols_Changed");
                        Field<RadTextBox>(form.sellOrder, "radTextBoxPrice").Text = price;
                        Field<RadTextBox>(form.sellOrder, "radTextBoxQuantity").Text = "10";
                        Field<RadButton>(form.sellOrder, "radButtonOrder").PerformClick();
                    });
                    // The price goes into the filter unquoted, so it is compared as a number, and
                    // each sell is waited for before the next is placed.
                    session.Until(form => form.OrderBookTable.Select("Symbol='TEL' AND OrderVerb='S' AND Price=" + price).Length == 1);
                }
                session.Do(form =>
                {
                    Select(form, "TEL");
                    form.GetType().GetMethod("MarketWatchGrid_DoubleClickRow", Any).Invoke(form, new object[] { null, null });
                });
                MarketDepth window = session.OpenForm<MarketDepth>();
                Func<ClientForm, DataTable> byOrder = form => (DataTable)Field<UltraGrid>(window, "DepthOrdersGrid").DataSource;
                // Three rows for one bid and three asks: the row count follows the longer side.
                session.Until(form => byOrder(form) != null && byOrder(form).Rows.Count == 3);
                // The asks run from lowest to highest. The 25.20 entered reads back as 25.2.
                Assert.Equal(new[] { "25.15", "25.2", "25.25" }, session.Read(form => byOrder(form).Rows.Cast<DataRow>().Select(row => row["AskOrdersPrice"].ToString()).ToArray()));
            }
        }

        [Fact]
        public void IndicesShowTheFilesValues()
        {
            using (ClientSession session = LoggedIn())
            {
                session.Do(form => Call(form, "indicesToolStripMenuItem_Click"));
                IndiciesForm window = session.OpenForm<IndiciesForm>();
                // The table is read once here and filtered in the calls below.
                DataTable shown = session.Read(form => (DataTable)Field<UltraGrid>(window, "IndiciesGrid").DataSource);
                // The Value column here holds formatted text with a group separator, unlike the
                // plain 1520.35 in the index history table.
                Assert.Equal("1,520.35", session.Read(form => shown.Select("Index='DEMO30'")[0]["Value"].ToString()));
                Assert.Equal("-", session.Read(form => shown.Select("Index='BANKS'")[0]["Direction"].ToString()));
            }
        }
    }
}
