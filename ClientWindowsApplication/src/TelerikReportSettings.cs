/*
 * Collects the page settings for printing a grid report in a small dialog whose controls are all
 * built in code, with captions in Arabic or English depending on the main form's language. The
 * constructor lays out two columns of five title boxes and the paper, orientation and font
 * controls. The Print Preview handler copies every value into a new ReportingToolVSComponent
 * through its setters, opens a ReportViewer over a new DynamicTelerikReport and then closes the
 * dialog. Any exception in that handler is written to the main form's log file, and the dialog
 * stays open.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    /// <summary>
    /// The page settings of a grid report. ClientForm.PrintGrid has already given
    /// ReportingToolVSComponent the grid, its table and the report title; here the user sets the
    /// company titles (Arabic and English, five lines each), the paper, the orientation and the
    /// font, and Print Preview builds DynamicTelerikReport from them and shows it in a
    /// ReportViewer, from which it prints.
    /// </summary>
    public class TelerikReportSettings : Form
    {
        /// <summary>
        /// Owner of this dialog; it supplies the language, the company names and the log file.
        /// </summary>
        private ClientForm clientForm;
        /// <summary>
        /// Index i holds title line i + 1, so element 0 goes to setTitle1 and element 4 to
        /// setTitle5; the English array follows the same order.
        /// </summary>
        private RadTextBox[] textBoxTitles = new RadTextBox[5];
        private RadTextBox[] textBoxEngTitles = new RadTextBox[5];
        private RadComboBox comboBoxPaper = new RadComboBox();
        private CheckBox checkBoxLandscape = new CheckBox();
        private RadTextBox textBoxFont = new RadTextBox();
        private NumericUpDown numericFontSize = new NumericUpDown();
        private RadButton buttonPreview = new RadButton();
        private RadButton buttonCancel = new RadButton();

        public TelerikReportSettings(ClientForm clientForm)
        {
            this.clientForm = clientForm;
            clientForm.AddOwnedForm(this);
            // The comparison ignores case, so "Arabic" and "ARABIC" both select the Arabic
            // captions.
            bool arabic = clientForm.language.ToLower() == "arabic";
            AddLabel(arabic ? "العناوين بالعربية" : "Arabic titles", 10, 10);
            AddLabel(arabic ? "العناوين بالإنجليزية" : "English titles", 230, 10);
            // Rows sit 26 pixels apart from y = 30, so the fifth row (i = 4) lands at y = 134,
            // above the paper row at 163. Arabic boxes go in the left column at x = 10 and English
            // boxes at x = 230.
            for (int i = 0; i < 5; i++)
            {
                textBoxTitles[i] = AddTextBox(10, 30 + i * 26);
                // Arabic titles are typed right to left; the English boxes keep the default
                // direction.
                textBoxTitles[i].RightToLeft = RightToLeft.Yes;
                textBoxEngTitles[i] = AddTextBox(230, 30 + i * 26);
            }
            // Only the first line of each column is prefilled, with the company's name in that
            // language; lines two to five start empty.
            textBoxTitles[0].Text = clientForm.CompanyArabicName;
            textBoxEngTitles[0].Text = clientForm.CompanyEnglishName;
            AddLabel(arabic ? "الورق" : "Paper", 10, 166);
            comboBoxPaper.DropDownStyle = RadDropDownStyle.DropDownList;
            // The data source holds the PaperKind values themselves, so SelectedValue can be cast
            // straight back to PaperKind in the Print Preview handler.
            comboBoxPaper.DataSource = new[] { PaperKind.A4, PaperKind.A3, PaperKind.A5, PaperKind.Letter, PaperKind.Legal };
            comboBoxPaper.Location = new Point(90, 163);
            checkBoxLandscape.Location = new Point(230, 163);
            checkBoxLandscape.Text = arabic ? "أفقي" : "Landscape";
            AddLabel(arabic ? "الخط" : "Font", 10, 196);
            textBoxFont.Location = new Point(90, 193);
            textBoxFont.Text = "Tahoma";
            numericFontSize.Location = new Point(230, 193);
            // Font size is limited to 6 through 20 points and starts at 9.
            numericFontSize.Minimum = 6;
            numericFontSize.Maximum = 20;
            numericFontSize.Value = 9;
            numericFontSize.Width = 60;
            buttonPreview.Location = new Point(230, 232);
            buttonPreview.Size = new Size(110, 26);
            buttonPreview.Text = arabic ? "معاينة الطباعة" : "Print Preview";
            buttonPreview.Click += buttonPreview_Click;
            buttonCancel.Location = new Point(350, 232);
            buttonCancel.Size = new Size(80, 26);
            buttonCancel.Text = arabic ? "إلغاء" : "Cancel";
            buttonCancel.Click += (s, e) => Close();
            // Labels and title boxes were already added by AddLabel and AddTextBox; this adds the
            // controls that were set up directly.
            Controls.AddRange(new Control[] { comboBoxPaper, checkBoxLandscape, textBoxFont, numericFontSize, buttonPreview, buttonCancel });
            // Enter runs Print Preview and Escape runs Cancel.
            AcceptButton = buttonPreview;
            CancelButton = buttonCancel;
            BackColor = Color.FromArgb(211, 223, 238);
            ClientSize = new Size(444, 270);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "TelerikReportSettings";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = arabic ? "إعدادات التقرير" : "Report Settings";
        }

        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            Controls.Add(label);
        }

        /// <summary>
        /// Every title box is 200 pixels wide, so the columns at x = 10 and x = 230 leave a 20
        /// pixel gap between them.
        /// </summary>
        private RadTextBox AddTextBox(int x, int y)
        {
            RadTextBox textBox = new RadTextBox();
            textBox.Location = new Point(x, y);
            textBox.Width = 200;
            Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// Copies the dialog's values into a fresh settings component, opens the preview window and
        /// closes this dialog.
        /// </summary>
        private void buttonPreview_Click(object sender, EventArgs e)
        {
            try
            {
                ReportingToolVSComponent settings = new ReportingToolVSComponent();
                settings.setTitle1(textBoxTitles[0].Text);
                settings.setTitle2(textBoxTitles[1].Text);
                settings.setTitle3(textBoxTitles[2].Text);
                settings.setTitle4(textBoxTitles[3].Text);
                settings.setTitle5(textBoxTitles[4].Text);
                settings.setEngTitle1(textBoxEngTitles[0].Text);
                settings.setEngTitle2(textBoxEngTitles[1].Text);
                settings.setEngTitle3(textBoxEngTitles[2].Text);
                settings.setEngTitle4(textBoxEngTitles[3].Text);
                settings.setEngTitle5(textBoxEngTitles[4].Text);
                // If no paper were selected, this cast would throw, and the exception would go to
                // the catch below.
                settings.setPaperType((PaperKind)comboBoxPaper.SelectedValue);
                settings.setPrintType(checkBoxLandscape.Checked);
                // The single font name and size entered here are used for both the detail font and
                // the field font.
                settings.setDetailFontType(textBoxFont.Text);
                settings.setFeildFontType(textBoxFont.Text);
                settings.setDetailFontSize((double)numericFontSize.Value);
                settings.setFeildFontSize((double)numericFontSize.Value);
                // Sends "Arabic" or "English" in exactly that casing, whatever casing the main
                // form's language uses.
                settings.setLanguage(clientForm.language.ToLower() == "arabic" ? "Arabic" : "English");
                ReportViewer viewer = new ReportViewer(new DynamicTelerikReport());
                viewer.Text = settings.getHeaderTitle();
                // The viewer is shown without a modal loop, so this dialog closes at once and the
                // preview stays open on its own.
                viewer.Show();
                Close();
            }
            catch (Exception error)
            {
                // On failure the error is only logged, and the dialog remains open so the user can
                // try again.
                clientForm.WriteToLogFile("TelerikReportSettings:buttonPreview_Click", error.ToString());
            }
        }
    }
}
