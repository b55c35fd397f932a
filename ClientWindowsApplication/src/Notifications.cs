using System.Windows.Forms;

namespace ClientWindowsApplication
{
    /// <summary>
    /// The notifications the server has pushed (ClientForm.NotificationsTable), newest arriving
    /// as they come. Opened from the notification alert; it clears alertFormFlag on close.
    /// </summary>
    public class Notifications : GridForm
    {
        public Notifications(ClientForm clientForm)
            : base(clientForm, clientForm.NotificationsTable, "Notifications", "Notifications", "التنبيهات")
        {
        }

        protected override void SetColumns()
        {
            SetCaption("Date", "Date", "التاريخ");
            SetCaption("Notification", "Notification", "التنبيه");
            SetCaption("Read", "Type", "النوع");
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            clientForm.alertFormFlag = false;
        }
    }
}
