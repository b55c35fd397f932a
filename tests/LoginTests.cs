/*
 * Logs the client in through the session and checks what the server sends back. A correct password
 * fills the market watch, the balances and the account number. A wrong one opens a Message window
 * that gives the server's reason, leaves the market watch empty and keeps the login window open.
 */
using System.Data;
using System.Linq;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginFillsTheMarketWatchAndTheBalances()
        {
            using (ClientSession session = new ClientSession())
            {
                session.LogIn("Trader01", "Passw0rd!");
                // Four symbols and two currencies are what the data holds for this login.
                session.Until(form => form.MarketWatchGridTable.Rows.Count == 4 && form.FinancialBalanceTable.Rows.Count == 2);
                string[] symbols = session.Read(form => form.MarketWatchGridTable.Rows.Cast<DataRow>().Select(row => row["Symbol"].ToString()).OrderBy(s => s).ToArray());
                Assert.Equal(new[] { "ABC", "EUB", "RLE", "TEL" }, symbols);
                // TEL closed at 25.40 and last traded at 25.10.
                Assert.Equal("-0.30", session.Read(form => form.MarketWatchGridTable.Rows.Find("TEL")["NetChange"].ToString()));
                double usd = session.Read(form => double.Parse(form.FinancialBalanceTable.Select("CurrencySymbol='USD'")[0]["FinancialBalance"].ToString()));
                Assert.Equal(50000.0, usd);
                // AccountNumber is static on ClientForm, so it is read from the class and not from
                // this session's form.
                Assert.Equal("100200", ClientWindowsApplication.ClientForm.AccountNumber);
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedWithTheServersReason()
        {
            using (ClientSession session = new ClientSession())
            {
                session.LogIn("Trader01", "Wrong0ne!");
                session.Until(form => session.OpenForm<ClientWindowsApplication.Message>() != null);
                ClientWindowsApplication.Message message = session.OpenForm<ClientWindowsApplication.Message>();
                // The message text is taken from the window's private label through reflection.
                string text = session.Read(form => ((System.Windows.Forms.Label)typeof(ClientWindowsApplication.Message)
                    .GetField("labelText", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(message)).Text);
                Assert.Contains("Invalid login name or password", text);
                Assert.Equal(0, session.Read(form => form.MarketWatchGridTable.Rows.Count));
                // The login window stays open after the refusal, so the user can try again.
                Assert.NotNull(session.OpenForm<ClientWindowsApplication.LogIn>());
            }
        }
    }
}
