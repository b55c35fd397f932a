/*
 * Tests news and notifications on a logged-in client: the news window's list, the ticker's
 * headlines and the details window opened from them, and an alert raised when a notification line
 * is added to the session folder's inbox.txt while the client runs. Protected click methods are
 * invoked through reflection to stand in for mouse clicks.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientWindowsApplication;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Tests
{
    /// <summary>
    /// News and notifications against the stand-in server: the data file's two news items (both
    /// on the ticker) and one notification, and one added while the client runs (inbox.txt).
    /// </summary>
    public class NewsTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        const string Title = "ABC Bank announces quarterly results";

        static ClientSession LoggedIn()
        {
            ClientSession session = new ClientSession();
            session.LogIn("Trader01", "Passw0rd!");
            // Unlike the history tests' login, this one leaves AllowConfirmation unchanged.
            session.Until(form => form.Visible && session.Get<bool>("LoginEnd"));
            return session;
        }

        static void Call(object owner, string method)
        {
            // Looks only on the runtime type, whose lookup also returns public or protected
            // handlers inherited from base classes but not private ones.
            owner.GetType().GetMethod(method, Any).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void NewsWindowListsTheServersNews()
        {
            using (ClientSession session = LoggedIn())
            {
                session.Do(form => Call(form, "newsToolStripMenuItem_Click"));
                News window = session.OpenForm<News>();
                // The grid is a field declared on GridForm, so it is read through that type from
                // the News window.
                DataTable shown = session.Read(form => (DataTable)((UltraGrid)typeof(GridForm).GetField("grid", Any).GetValue(window)).DataSource);
                Assert.Equal(new[] { "Demo Exchange opens a new trading session", Title }, session.Read(form => shown.Rows.Cast<DataRow>().Select(r => r["Title"].ToString()).ToArray()));
                // Listing the news opens no details window.
                Assert.Null(session.OpenForm<NewsDetails>());
            }
        }

        [Fact]
        public void TickerShowsTheHeadlinesAndAClickOpensTheDetails()
        {
            using (ClientSession session = LoggedIn())
            {
                Control ticker = session.Get<Control>("rotatorNews");
                // The ticker's labels sit one level down, inside its child panels, so each panel's
                // labels are searched for the title.
                Label headline = session.Read(form => ticker.Controls.Cast<Control>().SelectMany(p => p.Controls.OfType<Label>()).FirstOrDefault(l => l.Text == Title));
                Assert.NotNull(headline);
                // OnClick is protected, so it is invoked through reflection to raise the label's
                // Click.
                session.Do(form => typeof(Control).GetMethod("OnClick", Any).Invoke(headline, new object[] { EventArgs.Empty }));
                session.Until(form => session.OpenForm<NewsDetails>() != null);
                string text = session.Read(form => string.Join("|", session.OpenForm<NewsDetails>().Controls.Cast<Control>().Select(c => c.Text)));
                Assert.Contains(Title, text);
                Assert.Contains("net profit up 12 percent", text);
            }
        }

        [Fact]
        public void NotificationAddedWhileRunningRaisesAnAlertWhoseLinkOpensTheWindow()
        {
            using (ClientSession session = LoggedIn())
            {
                File.AppendAllText(Path.Combine(session.Folder, "inbox.txt"), "notification Market closes early today\n");
                // Two rows: the data file's one notification plus the line just appended.
                session.Until(form => form.NotificationsTable.Rows.Count == 2);
                // The alert's LinkLabel can sit on any open form, so every open form is searched
                // for one showing the new text.
                LinkLabel link = session.Read(form => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<LinkLabel>()).FirstOrDefault(l => l.Text == "Market closes early today"));
                Assert.NotNull(link);
                // Raises LinkClicked with a null link.
                session.Do(form => typeof(LinkLabel).GetMethod("OnLinkClicked", Any).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(null) }));
                session.Until(form => session.OpenForm<Notifications>() != null);
            }
        }
    }
}
