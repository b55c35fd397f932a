// Stand-in for the Infragistics UltraWinGrid vendor library: UltraGrid shows its DataSource
// (DataTable, DataView or the first table of a DataSet) in a virtual-mode DataGridView, with the
// layout model's captions, order, widths, hidden columns, sorting, appearances and a summary
// footer. Rows, cells, selection and the grid events the client handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Imitates the vendor data grid by driving a virtual-mode DataGridView from a DataView.
    /// UltraGrid wraps each data row in an UltraGridRow, orders the rows by the sort indicator of a
    /// column and drops hidden ones, then answers the view's value, formatting and painting
    /// requests from that list. ListChanged notifications either rebuild rows and columns or only
    /// repaint. SyncColumns pushes the layout model's captions, order, widths and sort glyphs to
    /// the view, and a half-second timer reapplies appearances when their combined signature
    /// changes. The GridView subclass raises a user flag while it handles mouse and key input, so
    /// BeforeRowActivate fires only for those or for UltraGridRow.Activate, and BeforeCellActivate
    /// only for user input.
    /// </summary>
    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(UltraGridBand band) { Band = band; }
        public UltraGridBand Band { get; }
    }

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class SortedColumnsCollection
    {
        readonly List<UltraGridColumn> list;
        internal SortedColumnsCollection(params UltraGridColumn[] columns) { list = columns.ToList(); }
        public int Count { get { return list.Count; } }
        public UltraGridColumn this[int index] { get { return list[index]; } }
    }

    public class BeforeSortChangeEventArgs : CancelEventArgs
    {
        public BeforeSortChangeEventArgs(UltraGridBand band, SortedColumnsCollection sortedColumns) { Band = band; SortedColumns = sortedColumns; }
        public UltraGridBand Band { get; }
        public SortedColumnsCollection SortedColumns { get; }
    }

    public class UltraGridCell
    {
        internal Appearance appearance;
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } }
        public object Value
        {
            get { return Row.GetCellValue(Column); }
            // An unchanged value is not written, so a RowChanged handler setting a cell does not raise itself again.
            set { if (!Equals(Row.dataRow[Column.Key], value ?? DBNull.Value)) Row.dataRow[Column.Key] = value ?? DBNull.Value; }
        }
    }

    public class CellsCollection : IEnumerable
    {
        readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public UltraGridCell this[int index] { get { return row.Cell(row.grid.Band0.Columns[index]); } }
        public UltraGridCell this[string key] { get { return row.Cell(row.grid.Band0.Columns[key]); } }
        public IEnumerator GetEnumerator() { return row.grid.Band0.Columns.list.Select(row.Cell).ToList().GetEnumerator(); }
    }

    public class UltraGridRow
    {
        internal readonly UltraGrid grid;
        internal readonly DataRow dataRow;
        readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        bool hidden;

        internal UltraGridRow(UltraGrid grid, DataRow dataRow)
        {
            this.grid = grid;
            this.dataRow = dataRow;
            Cells = new CellsCollection(this);
        }

        public CellsCollection Cells { get; }
        public bool Hidden { get { return hidden; } set { hidden = value; grid.RefreshRows(); } }
        public bool Selected { get { return grid.SelectedRowList().Contains(this); } set { grid.SelectRow(this, value); } }
        public bool Activate() { return grid.ActivateRow(this); }
        public object GetCellValue(UltraGridColumn column) { return dataRow[column.Key]; }

        internal UltraGridCell Cell(UltraGridColumn column)
        {
            UltraGridCell c;
            if (!cells.TryGetValue(column, out c))
                cells[column] = c = new UltraGridCell(this, column);
            return c;
        }

        internal Appearance CellAppearance(UltraGridColumn column)
        {
            UltraGridCell c;
            return cells.TryGetValue(column, out c) ? c.appearance : null;
        }
    }

    public class RowsCollection : IEnumerable
    {
        readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }
        public int Count { get { return grid.Order.Count; } }
        public UltraGridRow this[int index] { get { return grid.Order[index]; } }
        public IEnumerator GetEnumerator() { return grid.Order.ToList().GetEnumerator(); }
    }

    public class SelectedRowsCollection : Infragistics.Shared.SparseCollectionBase
    {
        readonly UltraGrid grid;
        internal SelectedRowsCollection(UltraGrid grid) { this.grid = grid; }
        public override int Count { get { return grid.SelectedRowList().Count; } }
        public UltraGridRow this[int index] { get { return grid.SelectedRowList()[index]; } }
        public void Clear() { grid.view.ClearSelection(); }
        public override IEnumerator GetEnumerator() { return grid.SelectedRowList().GetEnumerator(); }
    }

    public class Selected
    {
        internal Selected(UltraGrid grid) { Rows = new SelectedRowsCollection(grid); }
        public SelectedRowsCollection Rows { get; }
    }

    public class UltraGrid : Control, ISupportInitialize
    {
        // Marks the row and cell changes that come from the user's mouse or keys.
        internal class GridView : DataGridView
        {
            internal bool user;
            public GridView() { DoubleBuffered = true; }
            protected override void OnMouseDown(MouseEventArgs e) { user = true; try { base.OnMouseDown(e); } finally { user = false; } }
            protected override void OnKeyDown(KeyEventArgs e) { user = true; try { base.OnKeyDown(e); } finally { user = false; } }
            protected override bool ProcessDialogKey(Keys keyData) { user = true; try { return base.ProcessDialogKey(keyData); } finally { user = false; } }
            protected override bool ProcessDataGridViewKey(KeyEventArgs e) { user = true; try { return base.ProcessDataGridViewKey(e); } finally { user = false; } }
        }

        internal readonly GridView view = new GridView();
        readonly Panel footer = new Panel { Dock = DockStyle.Bottom, Visible = false };
        readonly Timer timer = new Timer { Interval = 500 };
        object dataSource;
        DataView dv;
        List<UltraGridRow> order = new List<UltraGridRow>();
        List<UltraGridRow> shown = new List<UltraGridRow>();
        Dictionary<DataRow, UltraGridRow> map = new Dictionary<DataRow, UltraGridRow>();
        bool dirty, syncing, repaintPending, activating;
        string signature;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            Selected = new Selected(this);
            view.Dock = DockStyle.Fill;
            view.VirtualMode = true;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.RowHeadersVisible = false;
            view.ReadOnly = true;
            view.RightToLeft = RightToLeft.No;
            view.BorderStyle = BorderStyle.None;
            view.EnableHeadersVisualStyles = false;
            view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.CellValueNeeded += OnCellValueNeeded;
            view.CellValuePushed += (s, e) => { UltraGridRow r = RowAt(e.RowIndex); if (r != null) r.Cell(Col(e.ColumnIndex)).Value = e.Value; };
            view.CellFormatting += OnCellFormatting;
            view.CellPainting += OnCellPainting;
            view.ColumnHeaderMouseClick += OnHeaderClick;
            view.CellDoubleClick += (s, e) => { UltraGridRow r = RowAt(e.RowIndex); if (r != null && DoubleClickRow != null) DoubleClickRow(this, new DoubleClickRowEventArgs(r)); };
            view.RowEnter += (s, e) => { UltraGridRow r = RowAt(e.RowIndex); if (Acting && r != null && BeforeRowActivate != null) BeforeRowActivate(this, new RowEventArgs(r)); };
            // A BeforeCellActivate handler that sets Cancel has no effect in this stub, because
            // the flag is never read afterwards and the cell is entered anyway, whereas in
            // Infragistics cancelling keeps the cell from being activated.
            view.CellEnter += (s, e) => { UltraGridRow r = RowAt(e.RowIndex); if (view.user && r != null && Col(e.ColumnIndex) != null && BeforeCellActivate != null) BeforeCellActivate(this, new CancelableCellEventArgs(r.Cell(Col(e.ColumnIndex)))); };
            view.ColumnDisplayIndexChanged += (s, e) =>
            {
                if (!syncing)
                    foreach (UltraGridColumn c in Band0.Columns.list.Where(c => c.view != null && c.view.DataGridView == view))
                        c.pos = c.view.DisplayIndex;
            };
            view.ColumnWidthChanged += (s, e) =>
            {
                UltraGridColumn c = Col(e.Column.Index);
                if (!syncing && c != null && e.Column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                {
                    syncing = true;
                    c.Width = e.Column.Width;
                    syncing = false;
                }
                footer.Invalidate();
            };
            view.Scroll += (s, e) => footer.Invalidate();
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.KeyUp += (s, e) => OnKeyUp(e);
            view.KeyPress += (s, e) => OnKeyPress(e);
            view.MouseMove += (s, e) => OnMouseMove(e);
            view.MouseDown += (s, e) => OnMouseDown(e);
            view.MouseUp += (s, e) => OnMouseUp(e);
            view.Click += (s, e) => OnClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            footer.Paint += OnFooterPaint;
            timer.Tick += (s, e) => SyncStyles();
            Controls.Add(view);
            Controls.Add(footer);
        }

        public UltraGridLayout DisplayLayout { get; }
        public RowsCollection Rows { get; }
        public Selected Selected { get; }
        public UltraGridRow ActiveRow { get { return view.CurrentCell == null ? null : RowAt(view.CurrentCell.RowIndex); } }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public event RowEventHandler BeforeRowActivate;
        public event EventHandler<DoubleClickRowEventArgs> DoubleClickRow;
        public event EventHandler<BeforeSortChangeEventArgs> BeforeSortChange;
        public event EventHandler<BandEventArgs> AfterSortChange;
        public event EventHandler<CancelableCellEventArgs> BeforeCellActivate;

        public void BeginInit() { }
        public void EndInit() { }

        internal UltraGridBand Band0 { get { return DisplayLayout.Bands[0]; } }

        bool Acting { get { return view.user || activating; } }

        UltraGridColumn Col(int index) { return index >= 0 && index < Band0.Columns.Count ? Band0.Columns[index] : null; }
        UltraGridRow RowAt(int index) { return index >= 0 && index < shown.Count ? shown[index] : null; }

        void Bind()
        {
            if (dv != null)
                dv.ListChanged -= OnListChanged;
            DataSet ds = dataSource as DataSet;
            // This stub shows only a DataTable, a DataView or the first table of a DataSet, and
            // DataSet relations give no child bands, unlike Infragistics, which binds to other
            // IList and IBindingList sources and shows related tables as child bands; any other
            // source leaves this grid with no rows.
            DataTable table = dataSource as DataTable ?? (ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null);
            dv = dataSource as DataView ?? (table != null ? table.DefaultView : null);
            map.Clear();
            dirty = true;
            if (dv != null)
            {
                dv.ListChanged += OnListChanged;
                BuildColumns();
            }
            RefreshRows();
        }

        void BuildColumns()
        {
            if (dv == null)
                return;
            UltraGridBand band = Band0;
            if (band.Columns.list.Select(c => c.Key).SequenceEqual(dv.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) && band.Columns.list.All(c => c.view != null && c.view.DataGridView == view))
                return;
            band.BuildColumns(dv.Table);
            syncing = true;
            try
            {
                if (view.ColumnCount > 0)
                    view.RowCount = 0;
                view.Columns.Clear();
                foreach (UltraGridColumn c in band.Columns)
                {
                    c.view = new DataGridViewTextBoxColumn { Name = c.Key, SortMode = DataGridViewColumnSortMode.Programmatic };
                    view.Columns.Add(c.view);
                }
            }
            finally
            {
                syncing = false;
            }
            shown.Clear();
            SyncColumns();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                if (IsHandleCreated && !repaintPending)
                {
                    repaintPending = true;
                    BeginInvoke((Action)(() => { repaintPending = false; view.Invalidate(); footer.Invalidate(); }));
                }
                return;
            }
            dirty = true;
            if (InvokeRequired)
            {
                BeginInvoke((Action)(() => { BuildColumns(); RefreshRows(); }));
                return;
            }
            BuildColumns();
            RefreshRows();
        }

        // All rows of the source in display (sorted) order, hidden ones included.
        internal List<UltraGridRow> Order
        {
            get
            {
                if (dirty || order.Count != (dv != null ? dv.Count : 0))
                    Rebuild();
                return order;
            }
        }

        void Rebuild()
        {
            dirty = false;
            Dictionary<DataRow, UltraGridRow> m = new Dictionary<DataRow, UltraGridRow>();
            List<UltraGridRow> list = new List<UltraGridRow>();
            if (dv != null)
                foreach (DataRowView drv in dv)
                {
                    UltraGridRow r;
                    if (!map.TryGetValue(drv.Row, out r))
                        r = new UltraGridRow(this, drv.Row);
                    m[drv.Row] = r;
                    list.Add(r);
                }
            map = m;
            // Only the first column that has a sort indicator orders the rows in this stub, unlike
            // Infragistics, where a band can be sorted by several columns at once.
            UltraGridColumn c = Band0.Columns.list.FirstOrDefault(x => x.SortIndicator != SortIndicator.None);
            if (c != null)
            {
                IComparer cmp = c.SortComparer;
                Comparer<UltraGridRow> comparer = Comparer<UltraGridRow>.Create((a, b) => cmp != null ? cmp.Compare(a.Cell(c), b.Cell(c)) : CompareValues(a.GetCellValue(c), b.GetCellValue(c)));
                try
                {
                    list = (c.SortIndicator == SortIndicator.Descending ? list.OrderByDescending(r => r, comparer) : list.OrderBy(r => r, comparer)).ToList();
                }
                catch (InvalidOperationException)
                {
                    // A comparer that throws leaves the source order.
                }
            }
            order = list;
        }

        static int CompareValues(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb)
                return na == nb ? 0 : na ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable)
                return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        internal void Resort()
        {
            dirty = true;
            SyncColumns();
            RefreshRows();
        }

        // Shows the current rows, keeping the selected and the active row.
        internal void RefreshRows()
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action)RefreshRows);
                return;
            }
            List<UltraGridRow> selected = SelectedRowList();
            UltraGridRow active = ActiveRow;
            shown = Order.Where(r => !r.Hidden).ToList();
            if (view.ColumnCount > 0)
            {
                if (view.RowCount != shown.Count)
                    view.RowCount = shown.Count;
                if (active != null && shown.Contains(active))
                    SetCurrent(active);
                view.ClearSelection();
                foreach (UltraGridRow r in selected)
                    SelectRow(r, true);
            }
            view.Invalidate();
            footer.Invalidate();
        }

        internal List<UltraGridRow> SelectedRowList()
        {
            SortedSet<int> rows = new SortedSet<int>();
            foreach (DataGridViewRow r in view.SelectedRows)
                rows.Add(r.Index);
            foreach (DataGridViewCell c in view.SelectedCells)
                rows.Add(c.RowIndex);
            return rows.Select(RowAt).Where(r => r != null).ToList();
        }

        internal void SelectRow(UltraGridRow row, bool value)
        {
            int i = shown.IndexOf(row);
            if (i < 0)
                return;
            if (view.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                view.Rows[i].Selected = value;
            else
                foreach (DataGridViewCell c in view.Rows[i].Cells)
                    if (c.Visible)
                        c.Selected = value;
        }

        internal bool ActivateRow(UltraGridRow row)
        {
            activating = true;
            try
            {
                return SetCurrent(row);
            }
            finally
            {
                activating = false;
            }
        }

        bool SetCurrent(UltraGridRow row)
        {
            int i = shown.IndexOf(row);
            UltraGridColumn c = Band0.VisibleColumns().FirstOrDefault();
            if (i < 0 || c == null || c.view == null || c.view.DataGridView != view)
                return false;
            view.CurrentCell = view.Rows[i].Cells[c.view.Index];
            return true;
        }

        CellClickAction ClickAction
        {
            get { return Band0.Override.CellClickAction != CellClickAction.Default ? Band0.Override.CellClickAction : DisplayLayout.Override.CellClickAction; }
        }

        // Pushes captions, order, widths, visibility, sort glyphs and header height to the view.
        internal void SyncColumns()
        {
            if (syncing)
                return;
            syncing = true;
            try
            {
                UltraGridBand band = Band0;
                AutoFitStyle fit = DisplayLayout.AutoFitStyle;
                UltraGridColumn last = band.VisibleColumns().LastOrDefault();
                int lines = band.ColHeaderLines, k = 0;
                foreach (UltraGridColumn c in band.Columns.list.OrderBy(x => x.pos))
                {
                    DataGridViewColumn v = c.view;
                    if (v == null || v.DataGridView != view)
                        continue;
                    lines = Math.Max(lines, c.Header.Caption.Split('\n').Length);
                    v.HeaderText = c.Header.Caption;
                    v.Visible = !c.Hidden;
                    v.DisplayIndex = k++;
                    bool fill = fit == AutoFitStyle.ResizeAllColumns || (fit == AutoFitStyle.ExtendLastColumn && c == last);
                    v.AutoSizeMode = fill ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None;
                    if (fill)
                        v.FillWeight = Math.Min(c.Width, 1000);
                    else
                        v.Width = c.Width;
                    v.HeaderCell.SortGlyphDirection = c.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending : c.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
                }
                view.ColumnHeadersHeight = lines * (DisplayLayout.Override.HeaderAppearance.FontData.Apply(Font).Height + 1) + 8;
                DataGridViewSelectionMode mode = ClickAction == CellClickAction.CellSelect || ClickAction == CellClickAction.EditAndSelectText ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                if (view.SelectionMode != mode)
                    view.SelectionMode = mode;
                view.ReadOnly = !(ClickAction == CellClickAction.EditAndSelectText || DisplayLayout.Override.AllowUpdate == DefaultableBoolean.True);
                view.AllowUserToOrderColumns = DisplayLayout.Override.AllowColMoving != AllowColMoving.NotAllowed;
                footer.Height = Font.Height + 8;
                footer.Visible = band.Summaries.Count > 0;
            }
            finally
            {
                syncing = false;
            }
            footer.Invalidate();
        }

        // Applies the header and selection appearances when any appearance has changed.
        void SyncStyles()
        {
            UltraGridOverride o = DisplayLayout.Override;
            string sig = Font.ToString() + DisplayLayout.Appearance.Signature() + o.HeaderAppearance.Signature() + o.RowAppearance.Signature() + o.RowAlternateAppearance.Signature()
                + o.CellAppearance.Signature() + o.ActiveRowAppearance.Signature() + o.SelectedCellAppearance.Signature()
                + string.Concat(Band0.Columns.list.Select(c => c.CellAppearance.Signature() + c.Header.Appearance.Signature()));
            if (sig == signature)
                return;
            signature = sig;
            Color back = DisplayLayout.Appearance.BackColor;
            if (!back.IsEmpty && back.A == 255)
                view.BackgroundColor = back;
            DataGridViewCellStyle hs = new DataGridViewCellStyle { WrapMode = DataGridViewTriState.True, BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText, Alignment = DataGridViewContentAlignment.MiddleLeft };
            Font hf = Font;
            Apply(hs, o.HeaderAppearance, ref hf);
            hs.Font = hf;
            view.ColumnHeadersDefaultCellStyle = hs;
            foreach (UltraGridColumn c in Band0.Columns.list.Where(c => c.view != null && c.view.DataGridView == view))
            {
                DataGridViewCellStyle cs = new DataGridViewCellStyle(hs);
                Font cf = hf;
                Apply(cs, c.Header.Appearance, ref cf);
                cs.Font = cf;
                c.view.HeaderCell.Style = cs;
            }
            Appearance sel = ClickAction == CellClickAction.CellSelect ? o.SelectedCellAppearance : o.ActiveRowAppearance;
            view.DefaultCellStyle.SelectionBackColor = sel.BackColor.IsEmpty || sel.BackColor.A < 255 ? SystemColors.Highlight : sel.BackColor;
            view.DefaultCellStyle.SelectionForeColor = sel.ForeColor.IsEmpty ? SystemColors.HighlightText : sel.ForeColor;
            SyncColumns();
            view.Invalidate();
        }

        static void Apply(DataGridViewCellStyle style, Appearance a, ref Font font)
        {
            if (a == null)
                return;
            if (!a.BackColor.IsEmpty && a.BackColor.A == 255)
                style.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty)
                style.ForeColor = a.ForeColor;
            font = a.FontData.Apply(font);
            if (a.TextHAlignAsString != null || a.TextVAlignAsString != null)
            {
                string h = a.TextHAlignAsString ?? "Left", v = a.TextVAlignAsString ?? "Middle";
                int hi = h == "Center" ? 1 : h == "Right" ? 2 : 0, vi = v == "Top" ? 0 : v == "Bottom" ? 2 : 1;
                style.Alignment = (DataGridViewContentAlignment)(1 << (vi * 4 + hi));
            }
        }

        void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            UltraGridRow r = RowAt(e.RowIndex);
            UltraGridColumn c = Col(e.ColumnIndex);
            if (r == null || c == null)
                return;
            try
            {
                e.Value = c.FormatValue(r.GetCellValue(c));
            }
            catch (Exception)
            {
                // A row removed from its table while painting shows empty.
            }
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridRow r = RowAt(e.RowIndex);
            UltraGridColumn c = Col(e.ColumnIndex);
            if (r == null || c == null)
                return;
            UltraGridOverride o = DisplayLayout.Override;
            Font f = Font;
            Apply(e.CellStyle, DisplayLayout.Appearance, ref f);
            Apply(e.CellStyle, o.RowAppearance, ref f);
            if (e.RowIndex % 2 == 1)
                Apply(e.CellStyle, o.RowAlternateAppearance, ref f);
            Apply(e.CellStyle, o.CellAppearance, ref f);
            Apply(e.CellStyle, c.CellAppearance, ref f);
            Apply(e.CellStyle, r.CellAppearance(c), ref f);
            e.CellStyle.Font = f;
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // Headers are drawn here so that their alignment is kept.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                int align = (int)e.CellStyle.Alignment;
                TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis
                    | ((align & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : (align & 0x444) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left)
                    | ((align & 0x700) != 0 ? TextFormatFlags.Bottom : (align & 0x7) != 0 ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter);
                Rectangle b = e.CellBounds;
                SortOrder sort = view.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection;
                int glyph = sort != SortOrder.None ? 12 : 0, gx = b.Right - 11, gy = b.Y + b.Height / 2;
                using (SolidBrush brush = new SolidBrush(e.CellStyle.ForeColor))
                    if (sort != SortOrder.None)
                        e.Graphics.FillPolygon(brush, sort == SortOrder.Ascending ? new[] { new Point(gx, gy + 2), new Point(gx + 8, gy + 2), new Point(gx + 4, gy - 2) } : new[] { new Point(gx, gy - 2), new Point(gx + 8, gy - 2), new Point(gx + 4, gy + 2) });
                TextRenderer.DrawText(e.Graphics, view.Columns[e.ColumnIndex].HeaderText, e.CellStyle.Font, new Rectangle(b.X + 3, b.Y + 2, b.Width - 6 - glyph, b.Height - 4), e.CellStyle.ForeColor, flags);
                e.Handled = true;
                return;
            }
            UltraGridRow r = RowAt(e.RowIndex);
            UltraGridColumn c = Col(e.ColumnIndex);
            Appearance a = r != null && c != null ? r.CellAppearance(c) : null;
            Image img = a != null ? a.Image as Image : null;
            if (img == null)
                return;
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            int h = Math.Min(img.Height, e.CellBounds.Height - 2), w = img.Height > 0 ? img.Width * h / img.Height : 0;
            e.Graphics.DrawImage(img, e.CellBounds.X + (e.CellBounds.Width - w) / 2, e.CellBounds.Y + (e.CellBounds.Height - h) / 2, w, h);
            e.Handled = true;
        }

        void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            HeaderClickAction action = Band0.Override.HeaderClickAction != HeaderClickAction.Default ? Band0.Override.HeaderClickAction : DisplayLayout.Override.HeaderClickAction;
            UltraGridColumn c = Col(e.ColumnIndex);
            if (e.Button != MouseButtons.Left || action == HeaderClickAction.Select || c == null)
                return;
            BeforeSortChangeEventArgs args = new BeforeSortChangeEventArgs(Band0, new SortedColumnsCollection(c));
            if (BeforeSortChange != null)
                BeforeSortChange(this, args);
            if (args.Cancel)
                return;
            c.SortIndicator = c.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
            if (AfterSortChange != null)
                AfterSortChange(this, new BandEventArgs(Band0));
        }

        void OnFooterPaint(object sender, PaintEventArgs e)
        {
            Font f = DisplayLayout.Override.SummaryValueAppearance.FontData.Apply(Font);
            foreach (SummarySettings s in Band0.Summaries.list)
            {
                UltraGridColumn c = s.position;
                if (c == null || c.Hidden || c.view == null || c.view.DataGridView != view)
                    continue;
                Rectangle r = view.GetColumnDisplayRectangle(c.view.Index, false);
                if (r.Width <= 0)
                    continue;
                string text;
                try
                {
                    text = s.Text(this);
                }
                catch (Exception)
                {
                    text = "";
                }
                int w = Math.Max(r.Width, TextRenderer.MeasureText(text, f).Width + 4);
                TextRenderer.DrawText(e.Graphics, text, f, new Rectangle(r.Right - w, 0, w, footer.Height), ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            SyncStyles();
            timer.Start();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            timer.Stop();
            base.OnHandleDestroyed(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            SyncColumns();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            view.ContextMenuStrip = ContextMenuStrip;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
