/*
 * Builds four framed server messages with the server library's MarketWatch builders and passes
 * each one to the client form's MessageProcess. It then checks which table each message reached:
 * the symbol record in SymbolInfoTable, the cash balance in FinancialBalanceTable and the share
 * balance in ShareBalanceTable. The fourth message has its text changed after framing, so its
 * frame no longer matches its body.
 */
using windowsGenericServerDLL;
using Xunit;

namespace Tests
{
    public class DispatcherTests
    {
        [Fact]
        public void FramedServerMessagesLandInTheirTables()
        {
            WindowsGenericServerDLL server = new WindowsGenericServerDLL();
            // Each body is wrapped by MarketWatch_FinalRecord with its own leading number and type
            // code. The wrapped record ends in char 2, which the loop below trims.
            string symbol = server.MarketWatch_FinalRecord(1, "SYM", server.MarketWatch_SymbolInfo(
                new[] { "2001", "XYZ", "اكس", "XYZ Company", "USD", "00000001", "01", "Ready", "11.00", "9.00" }));
            string cash = server.MarketWatch_FinalRecord(2, "FB", server.MarketWatch_FinancialBalance(new[] { "USD", "700.50", "100", "0" }));
            string shares = server.MarketWatch_FinalRecord(3, "SB", server.MarketWatch_ShareBalance(new[] { "XYZ", "40", "5", "0" }));
            // The replacement runs after FinalRecord has framed the EUR body, so the frame carries
            // values computed over the unchanged text.
            string corrupted = server.MarketWatch_FinalRecord(4, "FB", server.MarketWatch_FinancialBalance(new[] { "EUR", "9", "0", "0" }))
                .Replace("EUR", "GBP");

            using (ClientSession session = new ClientSession())
            {
                session.Do(form =>
                {
                    // Frames reach MessageProcess split on char 2, as ReceivedFromServer splits them.
                    foreach (string message in new[] { symbol, cash, shares, corrupted })
                        form.MessageProcess(message.TrimEnd('\u0002'));
                });
                Assert.Equal("XYZ Company", session.Read(form => form.SymbolInfoTable.Rows.Find("XYZ")["SymbolEnglishName"]));
                // The expected buying power of 600.5 is 100 below the 700.50 sent, and 100 is the
                // third field of that balance.
                Assert.Equal(600.5, session.Read(form => (double)form.FinancialBalanceTable.Select("CurrencySymbol='USD'")[0]["BuyingPower"]));
                Assert.Equal("40", session.Read(form => form.ShareBalanceTable.Select("Symbol='XYZ'")[0]["ShareBalance"].ToString()));
                // A message whose checksum does not match is dropped.
                Assert.Empty(session.Read(form => form.FinancialBalanceTable.Select("CurrencySymbol='GBP'")));
            }
        }
    }
}
