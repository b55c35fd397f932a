using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace ClientWindowsApplication
{
    /// <summary>
    /// The news items the server has pushed (ClientForm.NewsTable). A double-click on an item asks
    /// the server for its full text ("NEWsDet", as a click on the news ticker does); the reply
    /// opens NewsDetails. It clears newsFormFlag on close.
    /// </summary>
    public class News : GridForm
    {
        public News(ClientForm clientForm)
            : base(clientForm, clientForm.NewsTable, "News", "News", "الأخبار")
        {
            grid.DoubleClickRow += grid_DoubleClickRow;
        }

        protected override void SetColumns()
        {
            SetCaption("Date", "Date", "التاريخ");
            SetCaption("News", "News", "الخبر");
            SetCaption("Title", "Title", "العنوان");
            HideColumn("Read");
            HideColumn("Expiry");
            HideColumn("IsRotator");
        }

        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The first column identifies the item, as in ClientForm.rotatorNews_ItemClicked.
            string newsId = e.Row.Cells["News"].Value.ToString();
            Client.Client client = new Client.Client();
            SendRequest("NEWsDet", header => client.News_Det_Request(header, newsId));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            clientForm.newsFormFlag = false;
        }
    }
}
