/*
 * The news window is built in code without a designer: the title is docked at the top, the
 * read-only text fills the middle and a Close button sits at the bottom. It is owned by the
 * ClientForm, takes its language from it, and mouse movement resets the session idle counter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    /// <summary>
    /// The full text of one news item, opened when the server answers a "NEWsDet" request (from
    /// the news ticker or the News window).
    /// </summary>
    public class NewsDetails : Form
    {
        private ClientForm clientForm;
        private Label labelTitle = new Label();
        private TextBox textBoxNews = new TextBox();
        private Button buttonClose = new Button();

        public NewsDetails(ClientForm clientForm, string title, string details)
        {
            this.clientForm = clientForm;
            clientForm.AddOwnedForm(this);
            // Lower-casing makes the match case-insensitive, so any casing of "arabic" selects
            // Arabic.
            bool arabic = clientForm.language.ToLower() == "arabic";
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            labelTitle.Height = 30;
            labelTitle.Text = title;
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            textBoxNews.Dock = DockStyle.Fill;
            textBoxNews.Multiline = true;
            textBoxNews.ReadOnly = true;
            textBoxNews.ScrollBars = ScrollBars.Vertical;
            textBoxNews.Text = details;
            buttonClose.Dock = DockStyle.Bottom;
            buttonClose.Text = arabic ? "إغلاق" : "Close";
            buttonClose.Click += (s, e) => Close();
            // Docking is applied from the last-added control back to the first, so the button and
            // title claim their edges before the text box, added first, fills the space left over.
            Controls.Add(textBoxNews);
            Controls.Add(labelTitle);
            Controls.Add(buttonClose);
            BackColor = Color.FromArgb(211, 223, 238);
            // Focus starts on Close, and Escape also closes the window.
            ActiveControl = buttonClose;
            CancelButton = buttonClose;
            ClientSize = new Size(460, 320);
            Name = "NewsDetails";
            // Only the text direction changes; without RightToLeftLayout the window is not
            // mirrored.
            RightToLeft = arabic ? RightToLeft.Yes : RightToLeft.No;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = arabic ? "تفاصيل الخبر" : "News Details";
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
            base.OnMouseMove(e);
        }
    }
}
