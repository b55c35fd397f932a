using System.Data;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    /// <summary>
    /// The share balance per symbol, the counterpart of FinancialBalance: the shares held, the
    /// total, the shares pending sale and the shares bought, live from ClientForm.ShareBalanceTable.
    /// </summary>
    public class ShareBalance : GridForm
    {
        public ShareBalance(DataTable shareBalanceTable, ClientForm clientForm)
            : base(clientForm, shareBalanceTable, "ShareBalance", "Share Balance", "رصيد الأسهم")
        {
            clientForm.ShareFormFlag = true;
        }

        protected override void SetColumns()
        {
            SetCaption("Symbol", "Symbol", "الرمز");
            SetCaption("SymbolName", "Symbol Name", "اسم السهم");
            SetCaption("ShareBalance", "Balance", "الرصيد");
            SetCaption("SharesTotal", "Shares Total", "مجموع الأسهم");
            SetCaption("PendingSell", "Pending Sell", "قيد البيع");
            SetCaption("FilledBuy", "Filled Buy", "تم شراؤه");
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            clientForm.ShareFormFlag = false;
        }
    }
}
