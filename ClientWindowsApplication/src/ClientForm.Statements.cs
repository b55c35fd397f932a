/*
 * Statement replies arrive as a series of lines and then one END, both carrying the code of the
 * request. StatementMessage parses each line through the client object into one of ClientForm's
 * tables, and StatementEnd then releases the window that asked. The three menu handlers keep their
 * windows in fields, and StatementEnd reads those fields to find the window to release, so the
 * share sheet, profit total and profit details windows must be opened through them.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        #region Statements
        /// <summary>
        /// The form that ShowInnerForm returns is stored back in the field, which is the reference
        /// StatementEnd later checks for SSR and for bill printing.
        /// </summary>
        private void shareSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            shareSheetForm = ShowInnerForm(shareSheetForm, () => new ShareSheet(this, ShareSheetTable));
        }

        private void profitTotalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            profitTotalForm = ShowInnerForm(profitTotalForm, () => new ProfitTotal(this, ProfitTotalTable));
        }

        private void profitDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            profitDetailsForm = ShowInnerForm(profitDetailsForm, () => new ProfitDetails(this, ProfitDetailsTable));
        }

        /// <summary>
        /// One line of a statement reply, which carries the request's code: PR a portfolio line;
        /// ASR, SSR, PTR and PDR a sheet line; OBR the bill (it has tag 206) or one of its tickets.
        /// </summary>
        private void StatementMessage(string type, string[] fields)
        {
            // A code with no case here is ignored.
            switch (type)
            {
                case "PR":
                    client.AcceptPortfolio(fields, PortfolioTable, SymbolInfoTable, language);
                    break;
                // ASR, SSR, PTR and PDR share one parser and differ only in the target table. An
                // SSR line, for example, lands in ShareSheetTable.
                case "ASR":
                    client.AcceptAccountSheet(fields, AccountSheetTable, dateTimeFormat);
                    break;
                case "SSR":
                    client.AcceptAccountSheet(fields, ShareSheetTable, dateTimeFormat);
                    break;
                case "PTR":
                    client.AcceptAccountSheet(fields, ProfitTotalTable, dateTimeFormat);
                    break;
                case "PDR":
                    client.AcceptAccountSheet(fields, ProfitDetailsTable, dateTimeFormat);
                    break;
                case "OBR":
                    // A bill line is told apart from a ticket line only by a non-empty tag 206.
                    // With 206 present the line goes to OneBillTable, and without it to
                    // BillTicketsTable.
                    if (GetTagValue(fields, "206") != "")
                        client.AcceptBills(fields, OneBillTable, CurrenciesInfoTable, dateTimeFormat);
                    else
                        client.AcceptBillsTickets(fields, BillTicketsTable);
                    break;
            }
        }

        /// <summary>
        /// The END closing a statement reply (248 = its code): the open window stops waiting and
        /// may ask again; a bill is printed by the sheet that asked for it (the one waiting).
        /// </summary>
        private void StatementEnd(string type)
        {
            // Each window field keeps its reference after the window is closed, so every case
            // checks IsDisposed as well as null. A closed window is simply skipped.
            switch (type)
            {
                case "PR":
                    if (portfolioForm != null && !portfolioForm.IsDisposed)
                    {
                        portfolioForm.gridWaitingBar.Hide();
                        // The calculate button is enabled again here, so another request becomes
                        // possible only after the END for the previous one.
                        portfolioForm.radButtonCalculate.Enabled = true;
                    }
                    break;
                case "ASR":
                    if (accountSheetForm != null && !accountSheetForm.IsDisposed)
                    {
                        accountSheetForm.gridWaitingBar.Hide();
                        accountSheetForm.radButtonCalculate.Enabled = true;
                    }
                    break;
                case "SSR":
                    if (shareSheetForm != null && !shareSheetForm.IsDisposed)
                    {
                        shareSheetForm.gridWaitingBar.Hide();
                        shareSheetForm.radButtonCalculate.Enabled = true;
                    }
                    break;
                case "PTR":
                    if (profitTotalForm != null && !profitTotalForm.IsDisposed)
                    {
                        profitTotalForm.gridWaitingBar.Hide();
                        profitTotalForm.radButtonCalculate.Enabled = true;
                    }
                    break;
                case "PDR":
                    if (profitDetailsForm != null && !profitDetailsForm.IsDisposed)
                    {
                        profitDetailsForm.gridWaitingBar.Hide();
                        profitDetailsForm.radButtonCalculate.Enabled = true;
                    }
                    break;
                case "OBR":
                    // If no bill line arrived before the END, nothing is printed and no window is
                    // told.
                    if (OneBillTable.Rows.Count == 0)
                        break;
                    // UseWaitCursor marks the sheet that asked for the bill. If several sheets are
                    // waiting, only the first in this order prints: account sheet, share sheet,
                    // profit total, profit details.
                    if (accountSheetForm != null && !accountSheetForm.IsDisposed && accountSheetForm.UseWaitCursor)
                        accountSheetForm.PrintBill();
                    else if (shareSheetForm != null && !shareSheetForm.IsDisposed && shareSheetForm.UseWaitCursor)
                        shareSheetForm.PrintBill();
                    else if (profitTotalForm != null && !profitTotalForm.IsDisposed && profitTotalForm.UseWaitCursor)
                        profitTotalForm.PrintBill();
                    else if (profitDetailsForm != null && !profitDetailsForm.IsDisposed && profitDetailsForm.UseWaitCursor)
                        profitDetailsForm.PrintBill();
                    break;
            }
        }
        #endregion
    }
}
