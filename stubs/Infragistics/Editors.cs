// Stand-in for the Infragistics UltraWinEditors and UltraWinExplorerBar vendor libraries: a
// date editor, a colour picker, a font-name editor and an explorer bar of groups with container
// controls, built on System.Windows.Forms. Only the members the client calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        public UltraDateTimeEditor() { Format = DateTimePickerFormat.Short; }

        public new object Value
        {
            get { return base.Value; }
            // A null or DBNull value is ignored here and the previous date stays shown, whereas
            // the Infragistics editor can hold a null value and show it as empty.
            set { if (value != null && !(value is DBNull)) base.Value = Convert.ToDateTime(value); }
        }

        public System.DateTime DateTime { get { return base.Value; } set { base.Value = value; } }

        // The mask's "mm" is the month.
        public string MaskInput
        {
            get { return CustomFormat; }
            set { Format = DateTimePickerFormat.Custom; CustomFormat = value.Replace("mm", "MM"); }
        }

        /// <summary>
        /// This stub only stores DisplayStyle, which changes nothing on screen; in Infragistics it
        /// selects how the editor is drawn.
        /// </summary>
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // Shows a swatch and the colour's name; a click opens the colour dialog.
    public class UltraColorPicker : Control, ISupportInitialize
    {
        Color color;

        public UltraColorPicker()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
        }

        public Color Color
        {
            get { return color.IsEmpty ? DefaultColor : color; }
            set { color = value; base.Text = value.IsKnownColor ? value.Name : value.R + ", " + value.G + ", " + value.B; Invalidate(); }
        }

        public Color DefaultColor { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Color c = Color.FromName(value ?? "");
                if (c.IsKnownColor)
                    color = c;
                Invalidate();
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog d = new ColorDialog { Color = Color })
                if (d.ShowDialog(FindForm()) == DialogResult.OK)
                    Color = d.Color;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle swatch = new Rectangle(3, 3, Height - 7, Height - 7);
            using (SolidBrush b = new SolidBrush(Color))
                e.Graphics.FillRectangle(b, swatch);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, swatch);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(Height, 0, Width - Height, Height), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    // A combo box of the installed font names.
    public class UltraFontNameEditor : ComboBox, ISupportInitialize
    {
        public UltraFontNameEditor()
        {
            foreach (FontFamily f in FontFamily.Families)
                Items.Add(f.Name);
        }

        public bool AlwaysInEditMode { get; set; }
        public bool SyncWithCurrencyManager { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public bool AutoComplete
        {
            get { return AutoCompleteMode != AutoCompleteMode.None; }
            set { AutoCompleteSource = AutoCompleteSource.ListItems; AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None; }
        }

        public new ValueListItem SelectedItem
        {
            get
            {
                object v = base.SelectedItem ?? Items.Cast<object>().FirstOrDefault(i => string.Equals(i.ToString(), Text, StringComparison.OrdinalIgnoreCase));
                return v != null ? new ValueListItem(v) : Text != "" ? new ValueListItem(Text) : null;
            }
        }

        public new string SelectedText { get { return Text; } set { Text = value; } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarContainerControl : Panel
    {
    }

    public class UltraExplorerBarGroup
    {
        string text;
        internal UltraExplorerBar bar;
        internal UltraExplorerBarContainerControl container;
        internal Rectangle header;

        public string Text { get { return text; } set { text = value; if (bar != null) bar.Invalidate(); } }
    }

    public class UltraExplorerBarGroupsCollection
    {
        readonly UltraExplorerBar bar;
        internal readonly List<UltraExplorerBarGroup> list = new List<UltraExplorerBarGroup>();
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }

        public int Count { get { return list.Count; } }
        public UltraExplorerBarGroup this[int index] { get { return list[index]; } }

        public UltraExplorerBarGroup Add(string text, UltraExplorerBarContainerControl container)
        {
            UltraExplorerBarGroup g = new UltraExplorerBarGroup { bar = bar, container = container };
            g.Text = text;
            list.Add(g);
            if (container != null)
                bar.Controls.Add(container);
            bar.PerformLayout();
            return g;
        }
    }

    // Groups stacked top to bottom, each a caption bar over its container; a click on a caption
    // shows or hides the container.
    public class UltraExplorerBar : Control, ISupportInitialize
    {
        const int HeaderHeight = 24;

        public UltraExplorerBar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Groups = new UltraExplorerBarGroupsCollection(this);
        }

        public UltraExplorerBarGroupsCollection Groups { get; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int y = 2;
            foreach (UltraExplorerBarGroup g in Groups.list)
            {
                g.header = new Rectangle(2, y, Width - 4, HeaderHeight);
                y += HeaderHeight + 2;
                if (g.container != null && g.container.Visible)
                {
                    g.container.SetBounds(4, y, Width - 8, g.container.Height);
                    y += g.container.Height + 4;
                }
            }
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            UltraExplorerBarGroup g = Groups.list.FirstOrDefault(x => x.header.Contains(e.Location));
            if (g != null && g.container != null)
            {
                g.container.Visible = !g.container.Visible;
                PerformLayout();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextFormatFlags align = RightToLeft == RightToLeft.Yes ? TextFormatFlags.Right : TextFormatFlags.Left;
            foreach (UltraExplorerBarGroup g in Groups.list)
            {
                using (SolidBrush b = new SolidBrush(SystemColors.ActiveCaption))
                    e.Graphics.FillRectangle(b, g.header);
                Rectangle text = new Rectangle(g.header.X + 6, g.header.Y, g.header.Width - 12, g.header.Height);
                TextRenderer.DrawText(e.Graphics, g.Text, Font, text, SystemColors.ActiveCaptionText, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
