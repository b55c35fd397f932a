// Stand-in for the Infragistics grid printing, print preview, Excel export and column chooser
// vendor components: a PrintDocument that prints a grid's visible columns and rows with header
// and footer texts, a preview dialog, an exporter that writes the grid through NPOI, and a
// checked list that hides or shows a grid's columns. Only the members the client calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Printing;

namespace Infragistics.Win.Printing
{
    public class HeaderFooterInfo
    {
        public Appearance Appearance { get; } = new Appearance();
        public int Height { get; set; }
        public string TextCenter { get; set; }
        public string TextLeft { get; set; }
        public string TextRight { get; set; }
    }

    public class PagePrintingEventArgs : EventArgs
    {
    }

    // Shows the pages of a grid print document as pictures (no printer needed); Print sends the
    // document to the printer.
    public class UltraPrintPreviewDialog : Form
    {
        readonly Panel pages = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.DimGray };

        public UltraPrintPreviewDialog()
        {
            Text = "Print Preview";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;
            ToolStrip bar = new ToolStrip();
            bar.Items.Add("Print", null, (s, e) =>
            {
                try
                {
                    Document.Print();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text);
                }
            });
            bar.Items.Add("Close", null, (s, e) => Close());
            Controls.Add(pages);
            Controls.Add(bar);
        }

        public PrintDocument Document { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
                return;
            foreach (PictureBox c in pages.Controls.Cast<PictureBox>().ToList())
            {
                c.Image.Dispose();
                c.Dispose();
            }
            pages.AutoScrollPosition = Point.Empty;
            int y = 10;
            UltraWinGrid.UltraGridPrintDocument grid = Document as UltraWinGrid.UltraGridPrintDocument;
            // Pages appear only for an UltraGridPrintDocument. Any other PrintDocument gives an
            // empty preview in this stub, whereas the Infragistics dialog previews any
            // PrintDocument.
            foreach (Bitmap b in grid != null ? grid.RenderPages() : new List<Bitmap>())
            {
                PictureBox p = new PictureBox { Image = b, SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(10, y), Size = new Size(b.Width * 3 / 4, b.Height * 3 / 4), BackColor = Color.White };
                pages.Controls.Add(p);
                y += p.Height + 10;
            }
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridPrintDocument : PrintDocument
    {
        int next;

        public UltraGrid Grid { get; set; }
        public HeaderFooterInfo Header { get; } = new HeaderFooterInfo();
        public HeaderFooterInfo Footer { get; } = new HeaderFooterInfo();
        public int PageNumber { get; private set; }

        public event EventHandler<PagePrintingEventArgs> PagePrinting;

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            PageNumber = 0;
            next = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            PageNumber++;
            if (PagePrinting != null)
                PagePrinting(this, new PagePrintingEventArgs());
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            Font font = Grid != null ? Grid.Font : Control.DefaultFont;
            float top = m.Top + Block(g, Header, m, font, true) + 4;
            float bottom = m.Bottom - Block(g, Footer, m, font, false) - 4;
            if (Grid == null)
                return;
            // Only the first band's rows are printed, with no child rows, unlike Infragistics grid
            // printing, which also prints child bands.
            UltraGridBand band = Grid.DisplayLayout.Bands[0];
            List<UltraGridColumn> cols = band.VisibleColumns().ToList();
            List<UltraGridRow> rows = Grid.Rows.Cast<UltraGridRow>().Where(r => !r.Hidden).ToList();
            float scale = m.Width / (float)Math.Max(1, cols.Sum(c => c.Width)), lh = font.GetHeight(g);
            int lines = cols.Select(c => c.Header.Caption.Split('\n').Length).DefaultIfEmpty(1).Max();
            float y = top, hh = Math.Max(lines, band.ColHeaderLines) * lh + 4, rh = lh + 4;
            using (Font bold = new Font(font, FontStyle.Bold))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            using (StringFormat cell = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                Row(g, cols, scale, m.Left, y, hh, c => c.Header.Caption, bold, center, Brushes.Gainsboro);
                y += hh;
                for (; next < rows.Count && y + rh <= bottom; next++, y += rh)
                {
                    UltraGridRow r = rows[next];
                    Row(g, cols, scale, m.Left, y, rh, c => c.FormatValue(r.GetCellValue(c)), font, cell, null);
                }
            }
            e.HasMorePages = next < rows.Count;
        }

        // Draws every page on A4 bitmaps of 100 dots per inch, the unit of page bounds, without a
        // printer (Mono's page settings need one).
        internal List<Bitmap> RenderPages()
        {
            bool landscape;
            try
            {
                landscape = DefaultPageSettings.Landscape;
            }
            catch (InvalidPrinterException)
            {
                landscape = DefaultPageSettings.Bounds.Width > DefaultPageSettings.Bounds.Height;
            }
            // The paper size in DefaultPageSettings is ignored, so a Letter or A3 setting still
            // previews as A4-sized pages, unlike the Infragistics preview, which follows the page
            // settings.
            Rectangle page = landscape ? new Rectangle(0, 0, 1169, 827) : new Rectangle(0, 0, 827, 1169);
            List<Bitmap> pages = new List<Bitmap>();
            PrintPageEventArgs e;
            OnBeginPrint(new PrintEventArgs());
            do
            {
                Bitmap b = new Bitmap(page.Width, page.Height);
                b.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.White);
                    e = new PrintPageEventArgs(g, Rectangle.Inflate(page, -50, -50), page, null);
                    OnPrintPage(e);
                }
                pages.Add(b);
            }
            while (e.HasMorePages && pages.Count < 1000);
            OnEndPrint(new PrintEventArgs());
            return pages;
        }

        static void Row(Graphics g, List<UltraGridColumn> cols, float scale, float x, float y, float h, Func<UltraGridColumn, string> text, Font font, StringFormat format, Brush back)
        {
            foreach (UltraGridColumn c in cols)
            {
                RectangleF r = new RectangleF(x, y, c.Width * scale, h);
                if (back != null)
                    g.FillRectangle(back, r);
                g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                g.DrawString(text(c), font, Brushes.Black, new RectangleF(r.X + 2, r.Y, r.Width - 4, r.Height), format);
                x += r.Width;
            }
        }

        // Draws the left, centre and right texts at the top or bottom of the margins; returns the height used.
        static float Block(Graphics g, HeaderFooterInfo info, Rectangle m, Font font, bool atTop)
        {
            string[] texts = { info.TextLeft ?? "", info.TextCenter ?? "", info.TextRight ?? "" };
            // Of the header or footer Appearance, only FontData.Bold is used. Its colours, font
            // name, size and alignment settings are ignored, unlike Infragistics, which applies
            // the whole appearance.
            using (Font f = info.Appearance.FontData.Bold == DefaultableBoolean.True ? new Font(font, FontStyle.Bold) : new Font(font, font.Style))
            {
                float h = Math.Max(info.Height, texts.Max(t => t == "" ? 0 : g.MeasureString(t, f, m.Width).Height));
                RectangleF r = new RectangleF(m.Left, atTop ? m.Top : m.Bottom - h, m.Width, h);
                StringAlignment[] align = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
                for (int i = 0; i < 3; i++)
                    using (StringFormat sf = new StringFormat { Alignment = align[i] })
                        g.DrawString(texts[i], f, Brushes.Black, r, sf);
                return h;
            }
        }
    }

    // Lists the source grid's columns; unchecking one hides it.
    public class UltraGridColumnChooser : CheckedListBox
    {
        UltraGrid grid;
        bool filling;

        class Item
        {
            internal UltraGridColumn column;
            public override string ToString() { return column.Header.Caption.Replace('\n', ' '); }
        }

        public UltraGridColumnChooser() { CheckOnClick = true; }

        public UltraGrid SourceGrid { get { return grid; } set { grid = value; Fill(); } }

        void Fill()
        {
            filling = true;
            Items.Clear();
            if (grid != null)
                foreach (UltraGridColumn c in grid.DisplayLayout.Bands[0].Columns)
                    Items.Add(new Item { column = c }, !c.Hidden);
            filling = false;
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (!filling)
                ((Item)Items[ice.Index]).column.Hidden = ice.NewValue != CheckState.Checked;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                Fill();
        }
    }
}

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;
    using NPOI.XSSF.UserModel;

    // Writes the grid's visible columns and rows to a workbook: .xlsx as Office Open XML, any other
    // name as an Excel 97 (.xls) file.
    public class UltraGridExcelExporter : Component
    {
        public void Export(UltraGrid grid, string fileName)
        {
            IWorkbook book = fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            // Only the first band's visible columns and rows are exported, with no cell colours or
            // fonts beyond the bold header. The Infragistics exporter also writes child bands and
            // the grid's appearances.
            List<UltraGridColumn> cols = grid.DisplayLayout.Bands[0].VisibleColumns().ToList();
            ICellStyle bold = book.CreateCellStyle();
            IFont font = book.CreateFont();
            font.IsBold = true;
            bold.SetFont(font);
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < cols.Count; i++)
            {
                ICell c = header.CreateCell(i);
                c.SetCellValue(cols[i].Header.Caption.Replace('\n', ' '));
                c.CellStyle = bold;
                sheet.SetColumnWidth(i, Math.Min(255, cols[i].Width / 7 + 2) * 256);
            }
            int n = 1;
            foreach (UltraGridRow r in grid.Rows)
            {
                if (r.Hidden)
                    continue;
                IRow row = sheet.CreateRow(n++);
                for (int i = 0; i < cols.Count; i++)
                {
                    object v = r.GetCellValue(cols[i]);
                    TypeCode t = v == null ? TypeCode.Empty : Type.GetTypeCode(v.GetType());
                    if (t >= TypeCode.SByte && t <= TypeCode.Decimal)
                        row.CreateCell(i).SetCellValue(Convert.ToDouble(v));
                    else
                        row.CreateCell(i).SetCellValue(cols[i].FormatValue(v));
                }
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                book.Write(fs);
        }
    }
}
