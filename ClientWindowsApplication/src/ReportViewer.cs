using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using ReportTextBox = Telerik.Reporting.TextBox;

namespace ClientWindowsApplication
{
    /// <summary>
    /// Shows a statement and prints it: the report is built with the reporting stand-in and shown
    /// in a print preview, whose printer button prints it.
    /// (name, table): the statement (Portfolio, ProfitDetails, ProfitTotal, AccountSheet; "...Arb"
    /// for Arabic), one line per row; the customer, currency and dates that the callers write into
    /// every row go once into the page header.
    /// (name, bill, tickets): the bill ("BillShamel"): the fields of the bill row in the page
    /// header, one line per ticket.
    /// </summary>
    public class ReportViewer : PrintPreviewDialog
    {
        private static readonly string[] HeaderColumns = { "CustName", "Currency", "FromDate", "ToDate" };

        public ReportViewer(string reportName, DataTable table)
            : this(reportName, table, null)
        {
        }

        public ReportViewer(string reportName, DataTable table, DataTable details)
            : this(BuildReport(Title(reportName), reportName.EndsWith("Arb") || details != null, table, details))
        {
        }

        /// <summary>
        /// Shows a report built elsewhere, such as the grid report of TelerikReportSettings.
        /// </summary>
        public ReportViewer(Report report)
        {
            Document = new ReportPrintDocument(report);
            ClientSize = new Size(800, 600);
            ShowInTaskbar = false;
            Text = report.Name;
            // Mono's preview leaves its printer button (tag 0) without an action, and the document
            // keeps the preview's controller: the button prints through the printer's own.
            foreach (Control control in Controls)
                if (control is ToolBar)
                    ((ToolBar)control).ButtonClick += delegate(object sender, ToolBarButtonClickEventArgs e)
                    {
                        if (!Equals(e.Button.Tag, 0))
                            return;
                        PrintController preview = Document.PrintController;
                        Document.PrintController = new StandardPrintController();
                        Document.Print();
                        Document.PrintController = preview;
                    };
        }

        private static string Title(string reportName)
        {
            switch (reportName)
            {
                case "AccountSheetArb": return "كشف الحساب";
                case "ProfitTotalArb": return "إجمالي الأرباح";
                case "ProfitDetailsArb": return "تفاصيل الأرباح";
                case "BillShamel": return "فاتورة";
            }
            // "ProfitDetails" reads "Profit Details".
            return Regex.Replace(reportName, "(\\B[A-Z])", " $1");
        }

        private static ReportTextBox Cell(string value, double x, double y, double width, double height, bool bold)
        {
            ReportTextBox text = new ReportTextBox();
            text.Value = value;
            text.Location = new PointU(new Unit(x, UnitType.Mm), new Unit(y, UnitType.Mm));
            text.Size = new SizeU(new Unit(width, UnitType.Mm), new Unit(height, UnitType.Mm));
            text.CanGrow = true;
            text.Style.Font.Name = "Tahoma";
            text.Style.Font.Size = new Unit(8, UnitType.Point);
            text.Style.Font.Bold = bold;
            return text;
        }

        /// <summary>The size in millimetres of a text in Cell's font, wrapped at the width.</summary>
        private static SizeF TextSize(string text, double width)
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics measure = Graphics.FromImage(bitmap))
            using (Font font = new Font("Tahoma", 8))
            {
                // Measured in pixels (Mono's MeasureString ignores PageUnit), given in millimetres.
                float perMm = measure.DpiX / 25.4f;
                SizeF size = measure.MeasureString(text, font, new SizeF((float)width * perMm, 1e6f));
                return new SizeF(size.Width / perMm, size.Height / perMm);
            }
        }

        private static Report BuildReport(string title, bool rightToLeft, DataTable table, DataTable details)
        {
            DataTable rows = details ?? table;
            Report report = new Report();
            report.Name = title;
            report.PageSettings.Margins.Left = report.PageSettings.Margins.Right = new Unit(10, UnitType.Mm);
            report.PageSettings.Margins.Top = report.PageSettings.Margins.Bottom = new Unit(10, UnitType.Mm);
            double width = report.PageSettings.PaperSize.Width.Value - 20;
            PageHeaderSection header = new PageHeaderSection();
            DetailSection detail = new DetailSection();
            ReportTextBox heading = Cell(title, 0, 0, width, 8, true);
            heading.Style.Font.Size = new Unit(14, UnitType.Point);
            heading.Style.TextAlign = HorizontalAlign.Center;
            header.Items.Add(heading);
            // The header fields, two to a line: every field of the bill, or the statement's
            // customer, currency and dates taken from its first row. A field whose text does not
            // fit half a line takes the whole line; each is as high as its text needs, and the
            // next line starts below the line's highest field.
            double y = 10, next = y;
            bool open = false; // the line holds one half-line field, with room beside it
            foreach (DataColumn column in table.Columns)
            {
                bool headerField = details != null || Array.IndexOf(HeaderColumns, column.ColumnName) >= 0;
                if (!headerField || table.Rows.Count == 0 || table.Rows[0][column].ToString() == "")
                    continue;
                string text = column.ColumnName + ": " + table.Rows[0][column];
                SizeF line = TextSize(text, 1e6);
                bool whole = line.Width > width / 2;
                bool beside = open && !whole;
                if (!beside)
                    y = next;
                double x = !whole && (!beside == rightToLeft) ? width / 2 : 0;
                double fieldWidth = whole ? width : width / 2;
                double height = Math.Max(5, Math.Ceiling(whole ? TextSize(text, width).Height : line.Height));
                header.Items.Add(Cell(text, x, y, fieldWidth, height, false));
                next = Math.Max(next, y + height);
                open = !whole && !beside;
            }
            y = next + 2;
            // One column per field of the rows, right to left for Arabic.
            DataColumn[] columns = new DataColumn[rows.Columns.Count];
            int count = 0;
            foreach (DataColumn column in rows.Columns)
            {
                if (details != null || Array.IndexOf(HeaderColumns, column.ColumnName) < 0)
                    columns[count++] = column;
            }
            double columnWidth = width / Math.Max(count, 1);
            for (int i = 0; i < count; i++)
            {
                double x = rightToLeft ? width - (i + 1) * columnWidth : i * columnWidth;
                ReportTextBox caption = Cell(columns[i].ColumnName, x, y, columnWidth, 6, true);
                caption.Style.BackgroundColor = Color.LightGray;
                header.Items.Add(caption);
                detail.Items.Add(Cell("=" + columns[i].ColumnName, x, 0, columnWidth, 5, false));
            }
            header.Height = new Unit(y + 7, UnitType.Mm);
            detail.Height = new Unit(5, UnitType.Mm);
            report.Items.AddRange(new ReportItemBase[] { header, detail });
            report.DataSource = rows;
            return report;
        }
    }
}
