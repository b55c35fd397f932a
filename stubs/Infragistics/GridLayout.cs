// Stand-in for the Infragistics UltraWinGrid vendor library: the layout model (layout, bands,
// columns, headers, overrides, summaries, enums) of the UltraGrid stand-in, with its own XML
// format for SaveAsXml/LoadFromXml. Only the members the client calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum AllowColSwapping { NotAllowed, WithinBand }
    public enum AllowColMoving { Default, NotAllowed, WithinBand }
    public enum AllowColumnMoving { WithinBand }
    public enum CellClickAction { Default, CellSelect, EditAndSelectText, RowSelect }
    public enum PerformAutoSizeType { None }
    public enum AllowAddNew { No }
    public enum CellHottrackInvalidationStyle { Always, Never }
    public enum HeaderClickAction { Default, Select }
    public enum MergedCellStyle { Always, OnlyWhenSorted }
    public enum ScrollBounds { ScrollToFill, ScrollToLastItem }
    public enum ScrollStyle { Immediate }
    public enum ViewStyle { SingleBand }
    public enum PropertyCategories { All }
    public enum SummaryType { Sum, Custom }
    public enum AllowRowSummaries { BasedOnDataType }
    public enum SortIndicator { None, Ascending, Descending }
    public enum SummaryDisplayAreas { InGroupByRows }
    public enum SummaryPosition { UseSummaryPositionColumn }

    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public AllowAddNew AllowAddNew { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public AllowColumnMoving AllowColumnMoving { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CellAppearance { get; set; } = new Appearance();
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public Appearance FixedCellAppearance { get; set; } = new Appearance();
        public Appearance FixedHeaderAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance HotTrackHeaderAppearance { get; set; } = new Appearance();
        public MergedCellStyle MergedCellStyle { get; set; }
        public Appearance RowAlternateAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public DefaultableBoolean RowSelectors { get; set; }
        public Appearance SelectedCellAppearance { get; set; } = new Appearance();
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public Appearance SummaryFooterAppearance { get; set; } = new Appearance();
        public Appearance SummaryFooterCaptionAppearance { get; set; } = new Appearance();
        public Appearance SummaryValueAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
        public Appearance PromptAppearance { get; set; } = new Appearance();
    }

    public class BandHeader
    {
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public class ColumnHeader
    {
        readonly UltraGridColumn column;
        string caption;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        public Appearance Appearance { get; set; } = new Appearance();
        public string Caption
        {
            get { return caption ?? column.Key; }
            set { caption = value; column.Changed(); }
        }
        public int VisiblePosition
        {
            get { return column.Band.Columns.Cast<UltraGridColumn>().OrderBy(c => c.pos).ToList().IndexOf(column); }
            set { column.pos = value - 0.5; column.Band.Renumber(); column.Changed(); }
        }
        public override string ToString() { return Caption; }
    }

    public class UltraGridColumn
    {
        internal double pos;
        internal DataGridViewColumn view;
        bool hidden;
        int width = 100;
        SortIndicator sort;

        internal UltraGridColumn(UltraGridBand band, string key)
        {
            Band = band;
            Key = key;
            Header = new ColumnHeader(this);
        }

        public UltraGridBand Band { get; }
        public string Key { get; }
        public int Index { get { return Band.Columns.IndexOf(this); } }
        public Appearance CellAppearance { get; set; } = new Appearance();
        public string Format { get; set; }
        public ColumnHeader Header { get; }
        public bool Hidden { get { return hidden; } set { hidden = value; Changed(); } }
        public int Width { get { return width; } set { width = Math.Max(1, value); Changed(); } }
        public IComparer SortComparer { get; set; }
        public SortIndicator SortIndicator
        {
            get { return sort; }
            set
            {
                foreach (UltraGridColumn c in Band.Columns)
                    c.sort = SortIndicator.None;
                sort = value;
                Band.Grid?.Resort();
            }
        }

        internal void SetSort(SortIndicator value) { sort = value; }

        internal void Changed() { Band.Grid?.SyncColumns(); }

        internal string FormatValue(object value)
        {
            if (value == null || value is DBNull)
                return "";
            IFormattable f = value as IFormattable;
            if (f != null && !string.IsNullOrEmpty(Format))
                return f.ToString(Format, CultureInfo.CurrentCulture);
            return value.ToString();
        }

        /// <summary>
        /// The type and allRows arguments are ignored here, unlike the vendor method, which uses
        /// them to choose which rows to measure. This stub always measures every caption line and
        /// every row's formatted value in the grid's font, then adds 12.
        /// </summary>
        public int CalculateAutoResizeWidth(PerformAutoSizeType type, bool allRows)
        {
            UltraGrid grid = Band.Grid;
            Font font = grid != null ? grid.Font : Control.DefaultFont;
            int w = 0;
            foreach (string line in Header.Caption.Split('\n'))
                w = Math.Max(w, TextRenderer.MeasureText(line, Header.Appearance.FontData.Apply(font)).Width);
            if (grid != null)
                foreach (UltraGridRow r in grid.Rows)
                    w = Math.Max(w, TextRenderer.MeasureText(FormatValue(r.GetCellValue(this)), CellAppearance.FontData.Apply(font)).Width);
            return w + 12;
        }

        // Swaps the places of the two columns on screen; their indexes stay.
        public void Swap(UltraGridColumn other)
        {
            double p = pos;
            pos = other.pos;
            other.pos = p;
            Changed();
        }

        public override string ToString() { return Key; }
    }

    public class ColumnsCollection : IEnumerable
    {
        internal readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
        public int Count { get { return list.Count; } }
        public UltraGridColumn this[int index] { get { return list[index]; } }
        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn c = list.FirstOrDefault(x => x.Key == key);
                if (c == null)
                    throw new ArgumentException("Key not found: " + key, "key");
                return c;
            }
        }
        internal int IndexOf(UltraGridColumn c) { return list.IndexOf(c); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public interface ICustomSummaryCalculator
    {
        void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows);
        void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row);
        object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows);
    }

    public class SummarySettings
    {
        internal string key;
        internal SummaryType type;
        internal ICustomSummaryCalculator calculator;
        internal UltraGridColumn position;
        public string DisplayFormat { get; set; }
        public UltraGridColumn SourceColumn { get; internal set; }

        internal string Text(UltraGrid grid)
        {
            object value;
            if (type == SummaryType.Custom)
            {
                calculator.BeginCustomSummary(this, grid.Rows);
                foreach (UltraGridRow r in grid.Rows)
                    if (!r.Hidden)
                        calculator.AggregateCustomSummary(this, r);
                value = calculator.EndCustomSummary(this, grid.Rows);
            }
            else
            {
                decimal sum = 0, d;
                foreach (UltraGridRow r in grid.Rows)
                    if (!r.Hidden && decimal.TryParse(Convert.ToString(r.GetCellValue(SourceColumn)), NumberStyles.Any, CultureInfo.CurrentCulture, out d))
                        sum += d;
                value = sum;
            }
            return string.Format(DisplayFormat ?? "Sum = {0}", value);
        }
    }

    public class SummarySettingsCollection
    {
        internal readonly List<SummarySettings> list = new List<SummarySettings>();
        public int Count { get { return list.Count; } }
        public SummarySettings this[int index] { get { return list[index]; } }
        public SummarySettings this[string key] { get { return list.First(s => s.key == key); } }
        public bool Exists(string key) { return list.Any(s => s.key == key); }

        public SummarySettings Add(SummaryType type, UltraGridColumn sourceColumn)
        {
            return Add(null, type, null, sourceColumn, SummaryPosition.UseSummaryPositionColumn, null);
        }

        public SummarySettings Add(string key, SummaryType type, ICustomSummaryCalculator calculator, UltraGridColumn sourceColumn, SummaryPosition position, UltraGridColumn positionColumn)
        {
            SummarySettings s = new SummarySettings { key = key, type = type, calculator = calculator, SourceColumn = sourceColumn, position = positionColumn ?? sourceColumn };
            list.Add(s);
            sourceColumn.Band.Grid?.SyncColumns();
            return s;
        }
    }

    public class UltraGridBand
    {
        int headerLines = 1;
        internal UltraGridLayout layout;
        internal readonly Dictionary<string, XmlElement> pending = new Dictionary<string, XmlElement>();

        /// <summary>
        /// This stub ignores key and parentIndex, so the band keeps no key or parent as the vendor
        /// band does. It is only tied to a layout when BandsCollection.Add is called.
        /// </summary>
        public UltraGridBand(string key, int parentIndex) { }

        internal UltraGrid Grid { get { return layout?.grid; } }
        public int ColHeaderLines { get { return headerLines; } set { headerLines = value; Grid?.SyncColumns(); } }
        public ColumnsCollection Columns { get; } = new ColumnsCollection();
        public BandHeader Header { get; } = new BandHeader();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public SummarySettingsCollection Summaries { get; } = new SummarySettingsCollection();

        internal IEnumerable<UltraGridColumn> VisibleColumns()
        {
            return Columns.list.Where(c => !c.Hidden).OrderBy(c => c.pos);
        }

        internal void Renumber()
        {
            int i = 0;
            foreach (UltraGridColumn c in Columns.list.OrderBy(c => c.pos).ToList())
                c.pos = i++;
        }

        // Makes the columns those of the table, keeping the settings of columns whose key stays.
        internal void BuildColumns(DataTable table)
        {
            List<UltraGridColumn> old = Columns.list.ToList();
            Columns.list.Clear();
            foreach (DataColumn dc in table.Columns)
            {
                UltraGridColumn c = old.FirstOrDefault(x => x.Key == dc.ColumnName);
                if (c == null)
                {
                    c = new UltraGridColumn(this, dc.ColumnName) { pos = 10000 + Columns.Count };
                    XmlElement saved;
                    if (pending.TryGetValue(c.Key, out saved))
                        UltraGridLayout.ReadColumn(c, saved);
                }
                Columns.list.Add(c);
            }
            Renumber();
        }
    }

    public class BandsCollection
    {
        readonly UltraGridLayout layout;
        internal readonly List<UltraGridBand> list = new List<UltraGridBand>();
        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
        public UltraGridBand this[int index]
        {
            get
            {
                if (index == 0 && list.Count == 0)
                {
                    Add(new UltraGridBand("", -1));
                    implicitBand = true;
                }
                return list[index];
            }
        }

        bool implicitBand;

        // A band added by the designer takes the place of one made only because band 0 was read.
        internal void Add(UltraGridBand band)
        {
            if (implicitBand && list.Count == 1 && list[0].Columns.Count == 0)
                list.Clear();
            implicitBand = false;
            band.layout = layout;
            list.Add(band);
        }
    }

    public class BandsSerializer
    {
        readonly BandsCollection bands;
        internal BandsSerializer(BandsCollection bands) { this.bands = bands; }
        public void Add(UltraGridBand band) { bands.Add(band); }
    }

    public class UltraGridLayout
    {
        internal readonly UltraGrid grid;
        AutoFitStyle autoFit;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            Bands = new BandsCollection(this);
            BandsSerializer = new BandsSerializer(Bands);
        }

        public Appearance Appearance { get; set; } = new Appearance();
        public AutoFitStyle AutoFitStyle { get { return autoFit; } set { autoFit = value; grid?.SyncColumns(); } }
        public BandsCollection Bands { get; }
        public BandsSerializer BandsSerializer { get; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public CellHottrackInvalidationStyle CellHottrackInvalidationStyle { get; set; }
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public int InterBandSpacing { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; set; } = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }

        // The stand-in's own layout file: column order, captions, widths, hidden state, sort and
        // the appearances the client's style dialog edits.
        public void SaveAsXml(string path) { SaveAsXml(path, PropertyCategories.All); }

        /// <summary>
        /// The categories argument is ignored here, unlike the vendor method, which saves the
        /// chosen property categories. The file uses this stub's own XML rather than the vendor's
        /// serialized layout, and holds only the attributes and appearances written below.
        /// </summary>
        public void SaveAsXml(string path, PropertyCategories categories)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("GridLayout");
            doc.AppendChild(root);
            root.SetAttribute("autoFit", AutoFitStyle.ToString());
            WriteAppearance(root, "Appearance", Appearance);
            WriteAppearance(root, "HeaderAppearance", Override.HeaderAppearance);
            WriteAppearance(root, "RowAppearance", Override.RowAppearance);
            WriteAppearance(root, "RowAlternateAppearance", Override.RowAlternateAppearance);
            WriteAppearance(root, "ActiveRowAppearance", Override.ActiveRowAppearance);
            foreach (UltraGridBand band in Bands.list)
            {
                XmlElement b = doc.CreateElement("Band");
                root.AppendChild(b);
                b.SetAttribute("colHeaderLines", band.ColHeaderLines.ToString());
                foreach (UltraGridColumn c in band.Columns)
                {
                    XmlElement e = doc.CreateElement("Column");
                    b.AppendChild(e);
                    e.SetAttribute("key", c.Key);
                    e.SetAttribute("caption", c.Header.Caption);
                    e.SetAttribute("position", c.Header.VisiblePosition.ToString());
                    e.SetAttribute("width", c.Width.ToString());
                    e.SetAttribute("hidden", c.Hidden.ToString());
                    e.SetAttribute("sort", c.SortIndicator.ToString());
                    WriteAppearance(e, "CellAppearance", c.CellAppearance);
                    WriteAppearance(e, "HeaderAppearance", c.Header.Appearance);
                }
            }
            using (FileStream fs = new FileStream(path, FileMode.Create))
                doc.Save(fs);
        }

        public void LoadFromXml(string path) { LoadFromXml(path, PropertyCategories.All); }

        /// <summary>
        /// The categories argument is ignored here. Only a root named GridLayout is accepted; any
        /// other root throws XmlException. A column not yet in the band is parked in pending until
        /// BuildColumns creates it. Bands after the first are read only if they already exist.
        /// </summary>
        public void LoadFromXml(string path, PropertyCategories categories)
        {
            XmlDocument doc = new XmlDocument();
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                doc.Load(fs);
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "GridLayout")
                throw new XmlException("Not a grid layout file: " + path);
            ReadAppearance(root, "Appearance", Appearance);
            ReadAppearance(root, "HeaderAppearance", Override.HeaderAppearance);
            ReadAppearance(root, "RowAppearance", Override.RowAppearance);
            ReadAppearance(root, "RowAlternateAppearance", Override.RowAlternateAppearance);
            ReadAppearance(root, "ActiveRowAppearance", Override.ActiveRowAppearance);
            XmlNodeList bands = root.SelectNodes("Band");
            for (int i = 0; i < bands.Count && (i == 0 || i < Bands.list.Count); i++)
            {
                XmlElement b = (XmlElement)bands[i];
                UltraGridBand band = Bands[i];
                band.ColHeaderLines = int.Parse(b.GetAttribute("colHeaderLines"));
                foreach (XmlElement e in b.SelectNodes("Column"))
                {
                    UltraGridColumn c = band.Columns.list.FirstOrDefault(x => x.Key == e.GetAttribute("key"));
                    if (c != null)
                        ReadColumn(c, e);
                    else
                        band.pending[e.GetAttribute("key")] = e;
                }
                band.Renumber();
            }
            AutoFitStyle = (AutoFitStyle)Enum.Parse(typeof(AutoFitStyle), root.GetAttribute("autoFit"));
            grid?.Resort();
        }

        internal static void ReadColumn(UltraGridColumn c, XmlElement e)
        {
            c.Header.Caption = e.GetAttribute("caption");
            c.pos = int.Parse(e.GetAttribute("position")) - 0.5;
            c.Width = int.Parse(e.GetAttribute("width"));
            c.Hidden = bool.Parse(e.GetAttribute("hidden"));
            c.SetSort((SortIndicator)Enum.Parse(typeof(SortIndicator), e.GetAttribute("sort")));
            ReadAppearance(e, "CellAppearance", c.CellAppearance);
            ReadAppearance(e, "HeaderAppearance", c.Header.Appearance);
        }

        static void WriteAppearance(XmlElement parent, string name, Appearance a)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(e);
            if (!a.BackColor.IsEmpty) e.SetAttribute("back", a.BackColor.ToArgb().ToString());
            if (!a.ForeColor.IsEmpty) e.SetAttribute("fore", a.ForeColor.ToArgb().ToString());
            if (a.FontData.Name != null) e.SetAttribute("font", a.FontData.Name);
            e.SetAttribute("size", a.FontData.SizeInPoints.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("bold", a.FontData.Bold.ToString());
        }

        static void ReadAppearance(XmlElement parent, string name, Appearance a)
        {
            XmlElement e = parent[name];
            if (e == null)
                return;
            if (e.HasAttribute("back")) a.BackColor = Color.FromArgb(int.Parse(e.GetAttribute("back")));
            if (e.HasAttribute("fore")) a.ForeColor = Color.FromArgb(int.Parse(e.GetAttribute("fore")));
            if (e.HasAttribute("font")) a.FontData.Name = e.GetAttribute("font");
            a.FontData.SizeInPoints = float.Parse(e.GetAttribute("size"), CultureInfo.InvariantCulture);
            a.FontData.Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), e.GetAttribute("bold"));
        }
    }
}
