/*
 * Shows DailyTraidsTable in a GridForm window. GridForm binds the table and builds the grid menu.
 * SetColumns supplies the default view and runs in GridForm.OnLoad before the saved layout, so a
 * saved layout can override it.
 */
namespace ClientWindowsApplication
{
    /// <summary>
    /// The executions of the day, live from ClientForm.DailyTraidsTable (DT messages): symbol,
    /// order, side, quantity, price, value, commission and net value.
    /// </summary>
    public class DailyTrades : GridForm
    {
        /// <summary>
        /// The name "DailyTrades" also sets the grid name, the layout file name and the Excel
        /// export file name.
        /// </summary>
        public DailyTrades(ClientForm clientForm)
            : base(clientForm, clientForm.DailyTraidsTable, "DailyTrades", "Daily Trades", "الصفقات اليومية")
        {
        }

        protected override void SetColumns()
        {
            // These columns are hidden by default, and the Column Chooser can show them again.
            foreach (string column in new[] { "CustomerID", "BrokerID", "ActualPrice", "Volume", "CustomerName", "BrokerName", "IsFix", "BranchName" })
                HideColumn(column);
            SetCaption("Symbol", "Symbol", "الرمز");
            SetCaption("Date", "Date", "التاريخ");
            SetCaption("OrdersID", "Order ID", "رقم الطلب");
            SetCaption("TicketID", "Trade ID", "رقم الصفقة");
            SetCaption("OrderStatus", "Status", "الحالة");
            SetCaption("OrderSide", "Side", "نوع الطلب");
            SetCaption("EVolume", "E.Volume", "الكمية المنفذة");
            SetCaption("RVolume", "R.Volume", "الكمية المتبقية");
            SetCaption("TicketVolume", "Quantity", "الكمية");
            SetCaption("Price", "Price", "السعر");
            SetCaption("Value", "Value", "القيمة");
            SetCaption("Commition", "Commission", "العمولة");
            SetCaption("NetValue", "Net Value", "صافي القيمة");
            SetCaption("Currency", "Currency", "العملة");
        }
    }
}
