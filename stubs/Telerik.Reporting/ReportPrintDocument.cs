// Stand-in for the Telerik Reporting vendor library's printing: a PrintDocument that draws a Report
// page by page (page header, one detail band per row of the data source, page footer). Each page is
// drawn on a bitmap first: the Mono GDI+ printer surface misplaces text.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using Telerik.Reporting.Drawing;
using Telerik.Reporting.Drawing.Shapes;

namespace Telerik.Reporting
{
    public class ReportPrintDocument : PrintDocument
    {
        private readonly Report report;
        private DataTable table;
        private int row;
        private const float PerMm = 200 / 25.4f; // pixels per millimetre of the page bitmaps (200 dpi)

        public ReportPrintDocument(Report report)
        {
            this.report = report;
            PageSettings settings = report.PageSettings;
            SizeU paper = new PageSettings { PaperKind = settings.PaperKind }.PaperSize;
            DefaultPageSettings.PaperSize = new PaperSize(settings.PaperKind.ToString(), Inch100(paper.Width), Inch100(paper.Height));
            DefaultPageSettings.Landscape = settings.Landscape;
            DefaultPageSettings.Margins = new Margins(Inch100(settings.Margins.Left), Inch100(settings.Margins.Right),
                Inch100(settings.Margins.Top), Inch100(settings.Margins.Bottom));
        }

        private static int Inch100(Unit unit)
        {
            return (int)Math.Round(unit.Mm / 0.254);
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            DataSet set = report.DataSource as DataSet;
            // Only a DataSet, through its first table, or a DataTable supplies rows here; Telerik
            // Reporting also binds other data sources, such as lists of objects, which in this
            // stub leave table null so no detail band prints.
            table = set != null ? (set.Tables.Count > 0 ? set.Tables[0] : null) : report.DataSource as DataTable;
            row = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            SizeU paper = report.PageSettings.PaperSize;
            using (Bitmap page = new Bitmap((int)(paper.Width.Mm * PerMm), (int)(paper.Height.Mm * PerMm)))
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Pixel;
                    e.HasMorePages = DrawPage(g, paper);
                }
                e.Graphics.DrawImage(page, new Rectangle(0, 0, Inch100(paper.Width), Inch100(paper.Height)));
            }
        }

        /// <summary>Draws the next page in millimetres times PerMm; true while rows are left.</summary>
        private bool DrawPage(Graphics g, SizeU paper)
        {
            MarginsU margins = report.PageSettings.Margins;
            float left = margins.Left.Mm, width = paper.Width.Mm - left - margins.Right.Mm;
            float y = margins.Top.Mm, bottom = paper.Height.Mm - margins.Bottom.Mm;
            DetailSection detail = null;
            foreach (ReportItemBase section in report.Items)
            {
                detail = detail ?? section as DetailSection;
                if (section is DetailSection)
                    continue;
                float height = BandHeight(g, section, null);
                bool footer = section is PageFooterSection;
                DrawBand(g, section, null, left, footer ? bottom - height : y, width, height);
                if (footer)
                    bottom -= height;
                else
                    y += height;
            }
            bool first = true;
            while (detail != null && table != null && row < table.Rows.Count)
            {
                DataRow data = table.Rows[row];
                float height = BandHeight(g, detail, data);
                if (!first && y + height > bottom)
                    return true;
                DrawBand(g, detail, data, left, y, width, height);
                y += height;
                first = false;
                row++;
            }
            return false;
        }

        private void DrawBand(Graphics g, ReportItemBase section, DataRow data, float x, float y, float width, float height)
        {
            Fill(g, section.Style, new RectangleF(x, y, width, height));
            DrawItems(g, section, data, x, y);
        }

        private void DrawItems(Graphics g, ReportItemBase parent, DataRow data, float x, float y)
        {
            foreach (ReportItemBase item in parent.Items)
            {
                RectangleF rect = new RectangleF(x + item.Location.X.Mm, y + item.Location.Y.Mm, item.Width.Mm, ItemHeight(g, item, data));
                Fill(g, item.Style, rect);
                RectangleF dots = Dots(rect);
                TextBox text = item as TextBox;
                // Only a LineShape is drawn; other shape types, which Telerik Reporting renders,
                // show nothing here beyond the background fill from the step above.
                LineShape line = (item as Shape)?.ShapeType as LineShape;
                if (text != null)
                {
                    using (Font font = CreateFont(item.Style))
                    using (Brush brush = new SolidBrush(item.Style.Color.IsEmpty ? Color.Black : item.Style.Color))
                    using (StringFormat format = CreateFormat(item.Style))
                    {
                        g.DrawString(Evaluate(text.Value, data), font, brush, dots, format);
                    }
                }
                else if (line != null)
                {
                    using (Pen pen = new Pen(item.Style.Color.IsEmpty ? Color.Black : item.Style.Color, 0.3f * PerMm))
                    {
                        if (line.Direction == LineDirection.EW)
                            g.DrawLine(pen, dots.Left, dots.Top + dots.Height / 2, dots.Right, dots.Top + dots.Height / 2);
                        else
                            g.DrawLine(pen, dots.Left + dots.Width / 2, dots.Top, dots.Left + dots.Width / 2, dots.Bottom);
                    }
                }
                DrawItems(g, item, data, rect.X, rect.Y);
            }
        }

        /// <summary>The section's height, or more where its items reach further down.</summary>
        private float BandHeight(Graphics g, ReportItemBase section, DataRow data)
        {
            float height = section.Height.Mm;
            foreach (ReportItemBase item in section.Items)
            {
                height = Math.Max(height, item.Location.Y.Mm + ItemHeight(g, item, data));
            }
            return height;
        }

        /// <summary>A text box that can grow or shrink takes the height of its text.</summary>
        private float ItemHeight(Graphics g, ReportItemBase item, DataRow data)
        {
            float height = item.Height.Mm;
            TextBox text = item as TextBox;
            if (text != null && (text.CanGrow || text.CanShrink))
            {
                using (Font font = CreateFont(item.Style))
                using (StringFormat format = CreateFormat(item.Style))
                {
                    float needed = g.MeasureString(Evaluate(text.Value, data), font, new SizeF(Math.Max(item.Width.Mm, 1) * PerMm, 1e6f), format).Height / PerMm;
                    if ((needed > height && text.CanGrow) || (needed < height && text.CanShrink))
                        height = needed;
                }
            }
            return height;
        }

        /// <summary>"=Field" gives the field's value in the current row; other text is printed as it is.</summary>
        private string Evaluate(string value, DataRow data)
        {
            // Only "=" followed by a bare column name is looked up; Telerik Reporting evaluates
            // full expressions such as =Fields.Name, for which this stub finds no column and
            // prints the text as it stands.
            if (value != null && value.StartsWith("="))
            {
                string field = value.Substring(1).Trim();
                if (data != null && data.Table.Columns.Contains(field))
                    return Convert.ToString(data[field]);
            }
            return value ?? "";
        }

        private RectangleF Dots(RectangleF mm)
        {
            return new RectangleF(mm.X * PerMm, mm.Y * PerMm, mm.Width * PerMm, mm.Height * PerMm);
        }

        private void Fill(Graphics g, Style style, RectangleF rect)
        {
            if (style.BackgroundColor.A > 0)
            {
                using (Brush brush = new SolidBrush(style.BackgroundColor))
                {
                    g.FillRectangle(brush, Dots(rect));
                }
            }
        }

        private static Font CreateFont(Style style)
        {
            float pixels = Math.Max(style.Font.Size.Mm * PerMm, 1);
            return new Font(style.Font.Name ?? FontFamily.GenericSansSerif.Name, pixels, style.Font.Style, GraphicsUnit.Pixel);
        }

        private static StringFormat CreateFormat(Style style)
        {
            StringFormat format = new StringFormat();
            format.Alignment = style.TextAlign == HorizontalAlign.Center ? StringAlignment.Center
                : style.TextAlign == HorizontalAlign.Right ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = style.VerticalAlign == VerticalAlign.Middle ? StringAlignment.Center
                : style.VerticalAlign == VerticalAlign.Bottom ? StringAlignment.Far : StringAlignment.Near;
            return format;
        }
    }
}
