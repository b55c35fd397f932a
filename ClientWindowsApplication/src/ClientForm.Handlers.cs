/*
 * Opens and fronts the client form's inner windows from the menu, ribbon and Go To handlers, and
 * sets the market watch font. Most handlers pass their stored form field and a factory to
 * ShowInnerForm, which reuses a live instance or builds and shows a new one. Each handler then
 * stores the returned form back in its field, and most also set that window's flag. The depth,
 * notification and news items call other controls' handlers with null event arguments, while the
 * font items change the market watch grid's appearance directly.
 */
using System;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        #region Main menu, ribbon and Go To handlers
        // Each handler serves the English ribbon button, its Arabic twin and the menu items of the
        // same caption (InitializeComponent subscribes them all).

        /// <summary>
        /// Brings the inner form back to the front when it is still open; otherwise creates it with
        /// create and shows it. Returns the form that is now shown.
        /// </summary>
        private T ShowInnerForm<T>(T form, Func<T> create) where T : Form
        {
            // A form shown with Show is disposed when it closes, but the field still holds the
            // reference, so IsDisposed catches a window the user has closed and a new one is
            // built.
            if (form == null || form.IsDisposed)
            {
                // The factory runs only here, so values it captures, such as allowGTD, are read
                // when the form is built; a reused form keeps the values it was created with.
                form = create();
                form.Show();
            }
            else
            {
                // FormActivation restores a minimized form to normal, then shows and activates it.
                FormActivation(form);
            }
            // Callers must assign this back to their field, or every click would build and show
            // another window.
            return form;
        }

        private void menueItemOrdersBtnBuy_Click(object sender, EventArgs e)
        {
            buyOrder = ShowInnerForm(buyOrder, () => new BuyOrder(this, allowGTD));
            // The flag is set on every click, whether the form was just created or only brought to
            // the front.
            buyFormFlag = true;
        }

        private void menueItemOrdersBtnSell_Click(object sender, EventArgs e)
        {
            sellOrder = ShowInnerForm(sellOrder, () => new SellOrder(this, allowGTD));
            sellFromFlag = true;
        }

        private void outstandingOrdersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lastTenOrder = ShowInnerForm(lastTenOrder, () => new LastTenOrders(this));
            lastTenOrdersFormFlag = true;
        }

        private void ordersListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            orderList = ShowInnerForm(orderList, () => new OrdersList(this));
            orderLIstFormFlag = true;
        }

        private void financialBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            financialBalance = ShowInnerForm(financialBalance, () => new FinancialBalance(FinancialBalanceTable, this));
            financialFormFlag = true;
        }

        private void shareBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            shareBalance = ShowInnerForm(shareBalance, () => new ShareBalance(ShareBalanceTable, this));
        }

        private void currencyExchangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exchange = ShowInnerForm(exchange, () => new ExchangeForm(this));
            exchangeFormFlag = true;
        }

        private void menueItemStatisticsBtnSymbol_Click(object sender, EventArgs e)
        {
            symbolHistoricalForm = ShowInnerForm(symbolHistoricalForm, () => new SymbolHistoricalForm(this));
        }

        private void menueItemStatisticsBtnIndex_Click(object sender, EventArgs e)
        {
            indexHistoricalForm = ShowInnerForm(indexHistoricalForm, () => new IndexHistoricalForm(this));
        }

        /// <summary>
        /// A depth window for the symbol selected in the market watch, as a double click opens.
        /// </summary>
        private void menueItemStatisticsBtnDepth_Click(object sender, EventArgs e)
        {
            // The event arguments are null, so the double click handler gets no row information
            // from them.
            MarketWatchGrid_DoubleClickRow(sender, null);
        }

        private void indicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            indiciesFrom = ShowInnerForm(indiciesFrom, () => new IndiciesForm(this));
            indiciesFormFlag = true;
        }

        private void notificationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As with the depth item, the alert handler receives null arguments and only the
            // sender.
            NotificationWindow_DesktopAlertLinkClicked(sender, null);
        }

        private void newsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewsWindow_DesktopAlertLinkClicked(sender, null);
        }

        private void menueItemProfileBtnCustomize_Click(object sender, EventArgs e)
        {
            mwView = ShowInnerForm(mwView, () => new MwView(this));
            myViewFormFlag = true;
        }

        private void menueItemProfileBtnUserID_Click(object sender, EventArgs e)
        {
            changeLogin = ShowInnerForm(changeLogin, () => new ChangeLoginForm(this));
            userSettingsFormFlag = true;
        }

        private void menueItemProfileBtnPassword_Click(object sender, EventArgs e)
        {
            changePassword = ShowInnerForm(changePassword, () => new ChangePasswordForm(this));
            changePassFormFlag = true;
        }

        private void accountSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accountSheetForm = ShowInnerForm(accountSheetForm, () => new AccountSheet(this, AccountSheetTable));
        }

        private void portfolioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            portfolioForm = ShowInnerForm(portfolioForm, () => new Portfolio(this, PortfolioTable));
            prtfolioFormFlag = true;
        }

        private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A second click undoes the first: the FullScreen state chooses the opposite action.
            if (FullScreen)
                DiableFullScreen();
            else
                EnableFullScreen();
        }

        // MW Font: large, medium and small set 12, 10 and 8 points for the market watch, as the
        // other grids' font items do; bold follows the item's check mark.
        private void largeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the grid layout's base appearance changes, so large, medium and small give 12,
            // 10 and 8 points for rows that keep that appearance.
            MarketWatchGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 12F;
        }

        private void mediumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MarketWatchGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 10F;
        }

        private void smallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MarketWatchGrid.DisplayLayout.Appearance.FontData.SizeInPoints = 8F;
        }

        private void boldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check mark flips first and is then read, so the bold setting always matches the
            // mark the user sees.
            boldToolStripMenuItem.Checked = !boldToolStripMenuItem.Checked;
            // An explicit True or False is set instead of Default, so the choice overrides
            // whatever the grid would otherwise inherit.
            MarketWatchGrid.DisplayLayout.Appearance.FontData.Bold = boldToolStripMenuItem.Checked ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
        }
        #endregion
    }
}
