/*
 * Tests of the balance and statement windows, driven through reflection on the client form. Field
 * and Call reach private fields and event handlers. LoggedIn returns a logged-in session whose
 * balance tables are loaded, and it can first sell ABC. Calculate opens a window from its menu
 * handler and waits out one request-and-reply cycle. Row and Cash then read the form's DataTables.
 * ReportLines reads the print preview's Telerik report back as text lines, so most tests check the
 * table values and then the printed ones.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientWindowsApplication;
using Infragistics.Win.UltraWinGrid;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The balance and statement windows against the stand-in server. Trader01 starts with 50,000
    /// USD, 2,000 EUR (rate 1.08) and 1,000 ABC bought at 9.50; selling 100 ABC at the bid of 10.00
    /// costs 5.70 commission, so it brings 994.30 USD and a profit of 44.30.
    /// </summary>
    public class StatementTests
    {
        /// <summary>
        /// Covers public and non-public instance members, so private controls and handlers can be
        /// reached by name.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads an instance field by name and casts it to T; a misspelt name or a wrong T makes
        /// the test fail with an exception.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        /// <summary>
        /// With no arguments, it passes (null, EventArgs.Empty) as the usual sender and event-args
        /// pair, so click handlers can be called directly; arguments that are given are passed as
        /// they are.
        /// </summary>
        static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, Any).Invoke(owner, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// <summary>
        /// The caller owns the returned session and disposes it. The wait needs the form to be
        /// visible, both balance tables to hold two rows and the private LoginEnd flag to be set,
        /// and AllowConfirmation is turned off before any order is placed.
        /// </summary>
        static ClientSession LoggedIn(bool sell, int quantity = 100)
        {
            ClientSession session = new ClientSession();
            session.LogIn("Trader01", "Passw0rd!");
            session.Until(form => form.Visible && form.FinancialBalanceTable.Rows.Count == 2 && form.ShareBalanceTable.Rows.Count == 2 && session.Get<bool>("LoginEnd"));
            session.Do(form => form.AllowConfirmation = false);
            if (sell)
            {
                session.Do(form =>
                {
                    session.Get<Control>("radComboBoxSymbolsSell").Text = "ABC";
                    session.Get<Control>("radTextBoxPriceSell").Text = "10.00";
                    session.Get<Control>("radTextBoxQuantitySell").Text = quantity.ToString();
                });
                // BeginInvoke queues the sell handler on the form's thread and returns at once,
                // unlike Do, so the test thread is not held while the handler runs; the wait below
                // watches for its effect.
                session.Form.BeginInvoke(new Action(() => Call(session.Form, "radButtonSell_Click")));
                // The sale is done once USD rises above its starting 50,000; selling 100 shares
                // credits 994.30, giving 50,994.30.
                session.Until(form => Cash(form, "USD") > 50000);
            }
            return session;
        }

        /// <summary>Opens the window from its menu handler, picks the symbol if it has a symbol list, presses Calculate and waits for the reply's end.</summary>
        static T Calculate<T>(ClientSession session, string menu, string symbol = null) where T : Form
        {
            session.Do(form => Call(form, menu));
            T window = session.OpenForm<T>();
            session.Do(form =>
            {
                // The symbol is chosen by matching item text; if several items match, the last one
                // stays selected, and if none matches, the selection is left as it was.
                if (symbol != null)
                {
                    RadComboBox symbols = Field<RadComboBox>(window, "radCombSymbol");
                    for (int i = 0; i < symbols.Items.Count; i++)
                        if (symbols.Items[i].Text == symbol)
                            symbols.SelectedIndex = i;
                }
                Call(window, "radButtonCalculate_Click");
            });
            // The button is disabled while the reply is awaited, so the code waits for it to be
            // disabled first; waiting only for it to be enabled could pass before the request had
            // started.
            session.Until(form => !Field<Control>(window, "radButtonCalculate").Enabled);
            session.Until(form => Field<Control>(window, "radButtonCalculate").Enabled);
            return window;
        }

        /// <summary>
        /// Returns the first row matching a DataTable.Select filter, or null if no row matches,
        /// read on the form's thread.
        /// </summary>
        static DataRow Row(ClientSession session, string table, string filter)
        {
            return session.Read(form => session.Get<DataTable>(table).Select(filter).FirstOrDefault());
        }

        /// <summary>
        /// A currency with no row counts as 0.
        /// </summary>
        static double Cash(ClientForm form, string currency)
        {
            DataRow[] rows = form.FinancialBalanceTable.Select("CurrencySymbol='" + currency + "'");
            return rows.Length == 0 ? 0 : Number(rows[0]["FinancialBalance"]);
        }

        static double Number(object value)
        {
            // Parses the cell's text with the current culture, so the values must be written in a
            // form that culture accepts.
            return double.Parse(value.ToString());
        }

        /// <summary>
        /// What the report of the window's print preview holds: its header's texts, then one line
        /// per row, the detail cells with their fields filled in, joined by '|'.
        /// </summary>
        static string[] ReportLines(ClientSession session)
        {
            // The viewer opens after the print handler returns, so the test polls for it before
            // reading the report.
            session.Until(form => session.OpenForm<ReportViewer>() != null);
            return session.Read(form =>
            {
                Telerik.Reporting.Report report = PreviewReport(session);
                // Detail TextBoxes are gathered once. A value starting with "=" names a column, so
                // "=Symbol" becomes that row's Symbol; any other value is kept as literal text.
                Telerik.Reporting.TextBox[] cells = report.Items.OfType<Telerik.Reporting.DetailSection>().SelectMany(section => section.Items).OfType<Telerik.Reporting.TextBox>().ToArray();
                return HeaderFields(report).Select(text => text.Value)
                    .Concat(((DataTable)report.DataSource).Rows.Cast<DataRow>().Select(row => string.Join("|", cells.Select(cell => cell.Value.StartsWith("=") ? row[cell.Value.Substring(1)].ToString() : cell.Value))))
                    .ToArray();
            });
        }

        /// <summary>The report of the open print preview (on the window's thread).</summary>
        static Telerik.Reporting.Report PreviewReport(ClientSession session)
        {
            // The report is not exposed by the viewer's print document, so its private "report"
            // field is read by reflection.
            return (Telerik.Reporting.Report)typeof(Telerik.Reporting.ReportPrintDocument).GetField("report", Any).GetValue(session.OpenForm<ReportViewer>().Document);
        }

        static Telerik.Reporting.TextBox[] HeaderFields(Telerik.Reporting.Report report)
        {
            // Returns the page header's TextBoxes in the order the report holds them; ReportLines
            // and the bill test both rely on this order.
            return report.Items.OfType<Telerik.Reporting.PageHeaderSection>().SelectMany(section => section.Items).OfType<Telerik.Reporting.TextBox>().ToArray();
        }

        [Fact]
        public void FinancialBalanceShowsTheTotalInTheChosenCurrency()
        {
            using (ClientSession session = LoggedIn(false))
            {
                session.Do(form => Call(form, "financialBalanceToolStripMenuItem_Click"));
                FinancialBalance window = session.OpenForm<FinancialBalance>();
                string text = session.Read(form =>
                {
                    UltraGrid grid = Field<UltraGrid>(window, "FinancialBalanceGrid");
                    UltraGridRow eur = grid.Rows.Cast<UltraGridRow>().First(r => r.Cells["CurrencySymbol"].Value.ToString() == "EUR");
                    // Calling the grid's BeforeRowActivate handler directly with the EUR row acts
                    // as if that row had been activated, which recomputes the label in EUR.
                    Call(window, "FinancialBalanceGrid_BeforeRowActivate", grid, new RowEventArgs(eur));
                    return Field<Label>(window, "labelEvaluated").Text;
                });
                // The amount is the fourth space-separated word; its commas are stripped and it is
                // compared to one decimal place: 50,000 / 1.08 = 46,296.296, plus 2,000 gives
                // 48,296.296.
                Assert.StartsWith("Evaluated Buying Power: ", text);
                Assert.EndsWith(" EUR", text);
                // 50,000 USD / 1.08 + 2,000 EUR
                Assert.Equal(48296.296, double.Parse(text.Split(' ')[3].Replace(",", "")), 1);
            }
        }

        [Fact]
        public void CurrencyExchangeMovesCashBetweenTheCurrencies()
        {
            using (ClientSession session = LoggedIn(false))
            {
                session.Do(form =>
                {
                    Call(form, "currencyExchangeToolStripMenuItem_Click");
                    // Index 1 of the type combo selects the exchange direction these numbers
                    // assume: USD out, EUR in.
                    Field<RadComboBox>(form.exchange, "radComboBoxType").SelectedIndex = 1;
                    // An amount with two points is not sent.
                    Field<Control>(form.exchange, "radTextBoxCurrencyValue").Text = "1.0.0";
                    Call(form.exchange, "radButtonChange_Click");
                    Field<Control>(form.exchange, "radTextBoxCurrencyValue").Text = "100";
                    Call(form.exchange, "radButtonChange_Click");
                });
                // Exchanging 100 USD leaves 49,900; 100 / 1.08 = 92.59 EUR, added to 2,000, gives
                // 2,092.59. The comparison is exact, so the table must hold exactly that value.
                session.Until(form => Cash(form, "USD") == 49900 && Cash(form, "EUR") == 2092.59);
                // The window shows the server's answer, then closes.
                session.Until(form => session.OpenForm<ClientWindowsApplication.Message>() is Form shown && shown.Visible && shown.Modal);
                Assert.Equal("Currency exchange done", session.Read(form => Field<Label>(session.OpenForm<ClientWindowsApplication.Message>(), "labelText").Text));
                // Closing the modal message with OK is what lets the exchange window close; the
                // wait below then gives it 10 as its limit.
                session.Do(form => Field<RadButton>(session.OpenForm<ClientWindowsApplication.Message>(), "buttonOK").PerformClick());
                session.Until(form => session.OpenForm<ExchangeForm>() == null, 10);
            }
        }

        [Fact]
        public void ShareBalanceShowsTheSharesAfterASale()
        {
            using (ClientSession session = LoggedIn(true))
            {
                session.Do(form => Call(form, "shareBalanceToolStripMenuItem_Click"));
                session.Until(form => session.OpenForm<ShareBalance>() != null);
                // 1,000 ABC minus the 100 sold leaves 900.
                Assert.Equal(900, Number(Row(session, "ShareBalanceTable", "Symbol='ABC'")["ShareBalance"]));
                Assert.Equal(250, Number(Row(session, "ShareBalanceTable", "Symbol='TEL'")["SharesTotal"]));
            }
        }

        [Fact]
        public void PortfolioValuesTheHoldingsAndPrints()
        {
            using (ClientSession session = LoggedIn(true))
            {
                Portfolio window = Calculate<Portfolio>(session, "portfolioToolStripMenuItem_Click");
                DataRow abc = Row(session, "PortfolioTable", "Symbol='ABC'");
                Assert.Equal("900", abc["Volume"].ToString());
                // 900 at the last price of 10.00 against a cost of 9.50
                Assert.Equal(9000, Number(abc["MarketValue"]));
                // 900 × (10.00 − 9.50) = 450 of unrealized profit.
                Assert.Equal(450, Number(abc["ProfitsNotAccessed"]));
                // The "CA" row is cash: 50,000 + 994.30 = 50,994.30, compared to two decimals.
                Assert.Equal(50994.30, Number(Row(session, "PortfolioTable", "SerialNumber='CA'")["MarketValue"]), 2);
                session.Do(form => Call(window, "radButtonPrint_Click"));
                // The printed row shows cost 900 × 9.50 = 8,550.00, market value 9,000.00,
                // unrealized 450.00 and realized 44.30 in the table's formatting.
                Assert.Contains("1|ABC|ABC Bank|900|9.50|8,550.00|58.76|9.50|10.00|9,000.00|58.92|450.00|44.30", ReportLines(session));
            }
        }

        [Fact]
        public void AccountSheetListsTheTradeWithTheBalance()
        {
            using (ClientSession session = LoggedIn(true))
            {
                AccountSheet window = Calculate<AccountSheet>(session, "accountSheetToolStripMenuItem_Click");
                DataRow trade = Row(session, "AccountSheetTable", "TransactionType='Sell'");
                // Credit is 100 × 10.00 − 5.70 commission = 994.30.
                Assert.Equal(994.30, Number(trade["Credit"]), 2);
                // The "T" row carries the closing balance.
                Assert.Equal(50994.30, Number(Row(session, "AccountSheetTable", "SerialNumber='T'")["Balance"]), 2);
                session.Do(form => Call(window, "radButtonPrint_Click"));
                // The printed columns end with debit 0.00, credit 994.30, balance 50,994.30 and
                // the trade's description.
                Assert.Contains(ReportLines(session), line => line.EndsWith("|Sell|1|0.00|994.30|50,994.30|Sell 100 ABC at 10.00"));
            }
        }

        [Fact]
        public void ACurrencyTypedIntoTheAccountSheetIsNotTaken()
        {
            using (ClientSession session = LoggedIn(false))
            {
                session.Do(form => Call(form, "accountSheetToolStripMenuItem_Click"));
                AccountSheet window = session.OpenForm<AccountSheet>();
                RadComboBox currencies = Field<RadComboBox>(window, "radCombCurrency");
                // Clicks into the currency box at (20, 10) and enters "Yen"; the test expects this
                // text not to survive Calculate.
                session.Click(currencies, 20, 10, "Yen");
                session.Do(form => Call(window, "radButtonCalculate_Click"));
                // There is no wait for the button to be disabled first here, so the row count must
                // also be above zero to show the reply has actually arrived.
                session.Until(form => Field<Control>(window, "radButtonCalculate").Enabled && session.Get<DataTable>("AccountSheetTable").Rows.Count > 0);
                // After Calculate, the combo's text must equal one of its own items, so the typed
                // text was replaced rather than used.
                Assert.Contains(session.Read(form => currencies.Text), session.Read(form => currencies.Items.Cast<RadComboBoxItem>().Select(item => item.Text).ToArray()));
            }
        }

        [Fact]
        public void ShareSheetListsTheSoldShares()
        {
            using (ClientSession session = LoggedIn(true))
            {
                ShareSheet window = Calculate<ShareSheet>(session, "shareSheetToolStripMenuItem_Click", "ABC");
                // Share sheet amounts are share counts: 100 sold, leaving a balance of 900.
                Assert.Equal(100, Number(Row(session, "ShareSheetTable", "TransactionType='Sell'")["Credit"]));
                Assert.Equal(900, Number(Row(session, "ShareSheetTable", "SerialNumber='T'")["Balance"]));
                session.Do(form => Call(window, "radButtonPrint_Click"));
                string[] lines = ReportLines(session);
                // The header label reads "Currency:" even when it holds a symbol.
                Assert.Contains("Currency: ABC", lines);
                Assert.Contains(lines, line => line.EndsWith("|Sell|1|0.00|100.00|900.00|Sell 100 ABC at 10.00"));
            }
        }

        [Fact]
        public void ProfitTotalAddsTheRealizedProfit()
        {
            using (ClientSession session = LoggedIn(true))
            {
                ProfitTotal window = Calculate<ProfitTotal>(session, "profitTotalToolStripMenuItem_Click");
                // Realized profit is 994.30 − 100 × 9.50 = 44.30.
                Assert.Equal(44.30, Number(Row(session, "ProfitTotalTable", "SerialNumber='T'")["Balance"]), 2);
                session.Do(form => Call(window, "radButtonPrint_Click"));
                string[] lines = ReportLines(session);
                // The first header text is the report's title.
                Assert.Equal("Profit Total", lines[0]);
                Assert.Contains(lines, line => line.EndsWith("|Sell|1|0.00|44.30|44.30|Sell 100 ABC at 10.00"));
            }
        }

        [Fact]
        public void ProfitDetailsShowTheSaleOfTheSymbol()
        {
            using (ClientSession session = LoggedIn(true))
            {
                ProfitDetails window = Calculate<ProfitDetails>(session, "profitDetailsToolStripMenuItem_Click", "ABC");
                // The sell row credits the same 44.30 of profit.
                Assert.Equal(44.30, Number(Row(session, "ProfitDetailsTable", "TransactionType='Sell'")["Credit"]), 2);
                session.Do(form => Call(window, "radButtonPrint_Click"));
                string[] lines = ReportLines(session);
                Assert.Equal("Profit Details", lines[0]);
                Assert.Contains(lines, line => line.EndsWith("|Sell|1|0.00|44.30|44.30|Sell 100 ABC at 10.00"));
            }
        }

        [Fact]
        public void ABillShowsItsTotalInWords()
        {
            // 200 ABC at 10.00 bring 1,992.16, whose words do not fit half a header line.
            using (ClientSession session = LoggedIn(true, 200))
            {
                AccountSheet window = Calculate<AccountSheet>(session, "accountSheetToolStripMenuItem_Click");
                session.Do(form =>
                {
                    UltraGrid grid = Field<UltraGrid>(window, "AccountSheetGrid");
                    UltraGridRow trade = grid.Rows.Cast<UltraGridRow>().First(r => r.Cells["TransactionType"].Value.ToString() == "Sell");
                    // Calling the grid's BeforeCellActivate handler on the sell row's CustName
                    // cell opens the bill's print preview, which ReportLines then reads.
                    Call(window, "AccountSheetGrid_BeforeCellActivate", grid, new CancelableCellEventArgs(trade.Cells["CustName"]));
                });
                string[] lines = ReportLines(session);
                // 200 × 10.00 = 2,000 less 7.84 commission gives 1,992.16.
                Assert.Contains("Summation: 1992.16", lines);
                // The printed bill row starts with serial 1, price 10.00, quantity 200, value
                // 2000.00 and the symbol.
                Assert.Contains(lines, line => line.StartsWith("1|10.00|200|2000.00|ABC|"));
                DataRow bill = Row(session, "OneBillTable", "Symbol='ABC'");
                Assert.Equal("1992.16", bill["Summation"].ToString());
                // The English words for 1,992 contain "Nine Hundred", matched without regard to
                // case.
                Assert.Contains("Nine Hundred", bill["TotalSpoken"].ToString(), StringComparison.OrdinalIgnoreCase);
                // Opening the bill adds exactly one ticket row.
                Assert.Equal(1, session.Read(form => form.BillTicketsTable.Rows.Count));
                // The printed bill spells the total in Arabic (GetNumberInChar) in its header.
                Assert.Matches("[\u0621-\u064A]", lines.First(line => line.StartsWith("TotalSpoken: ")));
                // As the printer lays it out (grown to its text, in mm), the words' field ends above the header fields below it.
                double[] words = session.Read(form =>
                {
                    // words[0] is the spoken total's top plus the height the print document's
                    // private ItemHeight gives it, measured with the Graphics of a 1×1 bitmap;
                    // words[1] is the top of the nearest header field below it.
                    Telerik.Reporting.TextBox[] fields = HeaderFields(PreviewReport(session));
                    Telerik.Reporting.TextBox spoken = fields.First(field => field.Value.StartsWith("TotalSpoken: "));
                    using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(1, 1))
                    using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
                        return new[] { spoken.Location.Y.Value + (float)typeof(Telerik.Reporting.ReportPrintDocument).GetMethod("ItemHeight", Any).Invoke(session.OpenForm<ReportViewer>().Document, new object[] { graphics, spoken, null }),
                            fields.Where(field => field.Location.Y.Value > spoken.Location.Y.Value).Min(field => field.Location.Y.Value) };
                });
                // The message reports both positions in millimetres when the words overrun the
                // next header line.
                Assert.True(words[0] <= words[1], "The words end at " + words[0] + " mm, the next line starts at " + words[1] + " mm");
            }
        }
    }
}
