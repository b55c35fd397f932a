// Stand-in for the Telerik WinControls vendor library (namespaces Telerik.WinControls,
// .Primitives and .Enumerations): the element tree that the forms navigate with GetChildAt, the
// item collection, the control base and the theme manager, on System.Windows.Forms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum DisplayStyle { ImageAndText }

    public enum RadAutoSizeMode { FitToAvailableSize, WrapAroundChildren }

    public enum RadDropDownStyle { DropDown, DropDownList }

    /// <summary>
    /// A node of a control's element tree. A change of a visible property repaints the control
    /// that shows the element.
    /// </summary>
    public class RadElement
    {
        private readonly ArrayList children = new ArrayList();
        private Color backColor, foreColor;
        private Font font;
        internal RadElement Parent;
        /// <summary>The control that draws this element on its own, if any.</summary>
        internal Control Host;

        public RadElement GetChildAt(int index) { return (RadElement)children[index]; }

        internal void AddChild(RadElement child)
        {
            child.Parent = this;
            children.Add(child);
        }

        public Color BackColor { get { return backColor; } set { backColor = value; Changed(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed(); } }
        public Font Font { get { return font; } set { font = value; Changed(); } }
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public ContentAlignment Alignment { get; set; }
        public bool CanFocus { get; set; }
        public string Class { get; set; }
        public Padding Margin { get; set; }
        public bool StretchHorizontally { get; set; }

        public event EventHandler Click;

        internal virtual void PerformClick()
        {
            if (Click != null) Click(this, EventArgs.Empty);
        }

        internal virtual RadControl OwnerControl { get { return Parent == null ? null : Parent.OwnerControl; } }

        internal void Changed()
        {
            if (Host != null)
            {
                Host.Invalidate();
                if (Host.Parent != null) Host.Parent.PerformLayout();
            }
            else if (OwnerControl != null) OwnerControl.Invalidate(true);
        }
    }

    public class RootRadElement : RadElement
    {
        private readonly RadControl owner;
        internal RootRadElement(RadControl owner) { this.owner = owner; }
        internal override RadControl OwnerControl { get { return owner; } }
    }

    public class RadItem : RadElement
    {
        private string text = "";
        private Image image;

        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public Image Image { get { return image; } set { image = value; Changed(); } }
        public ContentAlignment TextAlignment { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public TextImageRelation TextImageRelation { get; set; }
        public DisplayStyle DisplayStyle { get; set; }
    }

    /// <summary>
    /// Items of a control or of an element; adding or removing one tells the control that owns the
    /// tree.
    /// </summary>
    public class RadItemCollection : CollectionBase
    {
        private readonly RadElement owner;
        internal RadItemCollection(RadElement owner) { this.owner = owner; }

        public RadItem this[int index] { get { return (RadItem)List[index]; } }
        public void Add(RadItem item) { List.Add(item); }
        /// <summary>A text added to a combo's items becomes an item with that text.</summary>
        public void Add(string text) { List.Add(new UI.RadComboBoxItem(text)); }
        public void AddRange(RadItem[] items) { foreach (RadItem item in items) List.Add(item); }

        protected override void OnInsertComplete(int index, object value)
        {
            ((RadItem)value).Parent = owner;
            Notify();
        }
        protected override void OnRemoveComplete(int index, object value) { Notify(); }
        protected override void OnClearComplete() { Notify(); }

        private void Notify()
        {
            RadControl control = owner.OwnerControl;
            if (control != null) control.ItemsChanged();
        }
    }

    /// <summary>
    /// Base of the controls: owns the element tree, takes transparent back colours and paints
    /// itself.
    /// </summary>
    public class RadControl : Control, ISupportInitialize
    {
        private int initializing;

        public RadControl()
        {
            RootElement = new RootRadElement(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public RootRadElement RootElement { get; private set; }
        public string ThemeName { get; set; }

        public RadElement GetChildAt(int index) { return RootElement.GetChildAt(index); }

        public void BeginInit() { initializing++; }

        public void EndInit()
        {
            if (initializing > 0 && --initializing == 0) OnItemsChanged();
        }

        /// <summary>Between BeginInit and EndInit; controls that rebuild on item changes wait for EndInit.</summary>
        protected bool Initializing { get { return initializing > 0; } }

        internal void ItemsChanged() { OnItemsChanged(); }

        /// <summary>Items were added or removed somewhere in the tree.</summary>
        protected virtual void OnItemsChanged() { Invalidate(true); }

        /// <summary>Called when a tab of this control is selected.</summary>
        internal virtual void SelectItem(RadItem item) { }

        internal static TextFormatFlags Align(ContentAlignment alignment)
        {
            int a = (int)alignment;
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if ((a & 0x444) != 0) flags |= TextFormatFlags.Right;
            else if ((a & 0x222) != 0) flags |= TextFormatFlags.HorizontalCenter;
            if ((a & 0x700) != 0) flags |= TextFormatFlags.Bottom;
            else if ((a & 0x070) != 0) flags |= TextFormatFlags.VerticalCenter;
            return flags;
        }
    }

    public class ThemeSource
    {
        /// <summary>Themes are not drawn by this stand-in, so there is nothing to reload.</summary>
        public void ReloadThemeFromStorage() { }
    }

    public class ThemeSourceCollection : CollectionBase
    {
        public ThemeSource this[int index] { get { return (ThemeSource)List[index]; } }
        public void Add(ThemeSource theme) { List.Add(theme); }
    }

    public class RadThemeManager : Component
    {
        private readonly ThemeSourceCollection loadedThemes = new ThemeSourceCollection();
        public ThemeSourceCollection LoadedThemes { get { return loadedThemes; } }
    }
}

namespace Telerik.WinControls.Primitives
{
    /// <summary>The four colours of a gradient, from top to bottom.</summary>
    public class FillPrimitive : RadElement
    {
        private Color backColor2, backColor3, backColor4;
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; Changed(); } }
        public Color BackColor3 { get { return backColor3; } set { backColor3 = value; Changed(); } }
        public Color BackColor4 { get { return backColor4; } set { backColor4 = value; Changed(); } }
    }

    public class TextPrimitive : RadElement { }
}

namespace Telerik.WinControls.Enumerations
{
    public enum WaitingBarStyles { Ball }
}
