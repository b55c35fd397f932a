// Stand-in for the Telerik WinControls vendor library (namespace Telerik.WinControls.UI): combo
// box, text box and date picker, each wrapping the System.Windows.Forms control of that kind.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum SizingMode { RightBottom = 1, UpDown = 2, UpDownAndRightBottom = 3 }

    /// <summary>
    /// Lets files that import Telerik.WinControls.UI but not Telerik.WinControls write
    /// RadDropDownStyle.DropDownList.
    /// </summary>
    public static class RadDropDownStyle
    {
        public static readonly Telerik.WinControls.RadDropDownStyle DropDown = Telerik.WinControls.RadDropDownStyle.DropDown;
        public static readonly Telerik.WinControls.RadDropDownStyle DropDownList = Telerik.WinControls.RadDropDownStyle.DropDownList;
    }

    public class RadComboBoxItem : RadItem
    {
        public RadComboBoxItem() { }
        public RadComboBoxItem(string text) { Text = text; }
        public object Value { get; set; }
        public override string ToString() { return Text; }
    }

    /// <summary>Settings of a multi-column drop-down; the list here has one column.</summary>
    public class GridViewTemplate
    {
        /// <summary>
        /// This stub reads none of these settings.
        /// </summary>
        public bool AllowArbitraryItemHeight { get; set; }
        public bool AllowColumnHeaderContextMenu { get; set; }
        public bool AllowColumnReorder { get; set; }
        public bool AllowColumnResize { get; set; }
        public bool AllowColumnsContextMenu { get; set; }
        public bool AllowEditRow { get; set; }
        public bool AllowRowResize { get; set; }
        public bool ColumnHeadersVisible { get; set; }
        public int DefaultColumnWidth { get; set; }
        public bool EnableAlternatingRowColor { get; set; }
        public int MinColumnWidth { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowRowHeaderColumn { get; set; }
        public bool ShowScrollbars { get; set; }
    }

    /// <summary>
    /// A combo box whose list holds RadComboBoxItems: those added to Items, or one per element of
    /// DataSource (Text the element's DisplayMember, Value its ValueMember, by default the element).
    /// </summary>
    public class RadComboBox : RadControl
    {
        private readonly ComboBox combo = new ComboBox();
        private readonly RadItemCollection items;
        private readonly GridViewTemplate gridView = new GridViewTemplate();
        private object dataSource;
        private bool syncing, filling, textOnly;

        public RadComboBox()
        {
            items = new RadItemCollection(RootElement);
            combo.Dock = DockStyle.Fill;
            combo.SelectedIndexChanged += delegate(object sender, EventArgs e)
            {
                if (textOnly && combo.SelectedIndex >= 0) { textOnly = false; combo.DropDownStyle = ComboBoxStyle.DropDownList; }
                if (!syncing) OnSelectedIndexChanged(e);
            };
            combo.KeyPress += delegate(object sender, KeyPressEventArgs e) { e.Handled = textOnly; };
            combo.TextChanged += delegate(object sender, EventArgs e) { SelectTyped(); OnTextChanged(e); };
            combo.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
            Controls.Add(combo);
            Size = new Size(125, 21);
        }

        public event EventHandler SelectedIndexChanged;

        public RadItemCollection Items { get { return items; } }
        public GridViewTemplate GridView { get { return gridView; } }
        public AutoCompleteMode AutoCompleteMode
        {
            get { return combo.AutoCompleteMode; }
            set { combo.AutoCompleteSource = AutoCompleteSource.ListItems; combo.AutoCompleteMode = value; }
        }
        /// <summary>
        /// AutoCompleteValueMember, FormatString, DropDownAnimationEnabled, DropDownSizingMode,
        /// EnableKeyMap and ShowScrollBars are only stored and change nothing in this stub.
        /// </summary>
        public string AutoCompleteValueMember { get; set; }
        /// <summary>The fields of DataSource's elements (a DataRowView's columns) that give the items' Text and Value.</summary>
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public string FormatString { get; set; }
        public bool DropDownAnimationEnabled { get; set; }
        public SizingMode DropDownSizingMode { get; set; }
        public bool EnableKeyMap { get; set; }
        public bool ShowScrollBars { get; set; }
        public int DropDownHeight { get { return combo.DropDownHeight; } set { combo.DropDownHeight = value; } }
        public int MaxLength { get { return combo.MaxLength; } set { combo.MaxLength = value; } }
        public int SelectedIndex { get { return combo.SelectedIndex; } set { combo.SelectedIndex = value; } }
        public object SelectedItem { get { return combo.SelectedItem; } }
        public string SelectedText { get { return combo.SelectedText; } set { combo.SelectedText = value; } }

        public object SelectedValue
        {
            get { RadComboBoxItem item = combo.SelectedItem as RadComboBoxItem; return item == null ? null : item.Value; }
        }

        public Telerik.WinControls.RadDropDownStyle DropDownStyle
        {
            get { return combo.DropDownStyle == ComboBoxStyle.DropDownList || textOnly ? Telerik.WinControls.RadDropDownStyle.DropDownList : Telerik.WinControls.RadDropDownStyle.DropDown; }
            set { textOnly = false; combo.DropDownStyle = value == Telerik.WinControls.RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// A drop-down list shows a text that none of its items has as the vendor combo does: its box
        /// takes the text (keys typed into it are dropped) until an item is selected.
        /// </summary>
        public override string Text
        {
            get { return combo.Text; }
            set
            {
                if (combo.DropDownStyle == ComboBoxStyle.DropDownList && !string.IsNullOrEmpty(value) && combo.FindStringExact(value) < 0)
                {
                    combo.DropDownStyle = ComboBoxStyle.DropDown;
                    textOnly = true;
                }
                combo.Text = value;
            }
        }

        /// <summary>The item whose text was typed is selected, as the vendor combo does.</summary>
        private void SelectTyped()
        {
            if (syncing || textOnly || (combo.SelectedItem != null && combo.GetItemText(combo.SelectedItem) == combo.Text)) return;
            for (int index = 0; index < combo.Items.Count; index++)
                if (combo.GetItemText(combo.Items[index]) == combo.Text)
                {
                    combo.SelectedIndex = index;
                    return;
                }
        }

        /// <summary>
        /// The items are built once, when DataSource is set. DisplayMember and ValueMember must be
        /// set before it. Later changes to the source don't reach the list, unlike the vendor
        /// combo's data binding.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                filling = true;
                items.Clear();
                IEnumerable list = value is IListSource ? ((IListSource)value).GetList() : value as IEnumerable;
                if (list != null)
                    foreach (object element in list)
                    {
                        RadComboBoxItem item = new RadComboBoxItem(Convert.ToString(Member(element, DisplayMember)));
                        item.Value = Member(element, ValueMember);
                        items.Add(item);
                    }
                filling = false;
                OnItemsChanged();
                // As with data binding, the first element is the current one.
                if (combo.Items.Count > 0 && combo.SelectedIndex < 0)
                    combo.SelectedIndex = 0;
            }
        }

        /// <summary>The element's field of that name, or the element itself without one.</summary>
        private static object Member(object element, string name)
        {
            PropertyDescriptor field = string.IsNullOrEmpty(name) ? null : TypeDescriptor.GetProperties(element)[name];
            return field == null ? element : field.GetValue(element);
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, e);
        }

        /// <summary>Refills the list, keeping the selected item if it is still there.</summary>
        protected override void OnItemsChanged()
        {
            if (filling) return;
            object selected = combo.SelectedItem;
            syncing = true;
            combo.BeginUpdate();
            combo.Items.Clear();
            foreach (RadItem item in items) combo.Items.Add(item);
            combo.EndUpdate();
            syncing = false;
            int index = selected == null ? -1 : combo.Items.IndexOf(selected);
            if (index >= 0) combo.SelectedIndex = index;
            else if (selected != null) OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e) { combo.Focus(); base.OnGotFocus(e); }

        /// <summary>Typing over the selected item's own text leaves the inner list unselected.</summary>
        protected override void OnLeave(EventArgs e) { SelectTyped(); base.OnLeave(e); }
    }

    public class RadTextBox : RadControl
    {
        private readonly TextBox box = new TextBox();

        public RadTextBox()
        {
            box.Dock = DockStyle.Fill;
            box.TextChanged += delegate(object sender, EventArgs e) { OnTextChanged(e); };
            box.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
            box.KeyPress += delegate(object sender, KeyPressEventArgs e) { OnKeyPress(e); };
            Controls.Add(box);
            Size = new Size(100, 20);
        }

        public override string Text { get { return box.Text; } set { box.Text = value; } }
        /// <summary>
        /// NullText is only stored. The vendor text box shows it as a hint while the box is empty;
        /// this stub shows nothing.
        /// </summary>
        public string NullText { get; set; }
        public bool AcceptsReturn { get { return box.AcceptsReturn; } set { box.AcceptsReturn = value; } }
        public bool AcceptsTab { get { return box.AcceptsTab; } set { box.AcceptsTab = value; } }
        public CharacterCasing CharacterCasing { get { return box.CharacterCasing; } set { box.CharacterCasing = value; } }
        public bool HideSelection { get { return box.HideSelection; } set { box.HideSelection = value; } }
        public int MaxLength { get { return box.MaxLength; } set { box.MaxLength = value; } }
        public bool Modified { get { return box.Modified; } set { box.Modified = value; } }
        public bool Multiline { get { return box.Multiline; } set { box.Multiline = value; } }
        public char PasswordChar { get { return box.PasswordChar; } set { box.PasswordChar = value; } }
        public bool ReadOnly { get { return box.ReadOnly; } set { box.ReadOnly = value; } }
        public ScrollBars ScrollBars { get { return box.ScrollBars; } set { box.ScrollBars = value; } }
        public string SelectedText { get { return box.SelectedText; } set { box.SelectedText = value; } }
        public int SelectionLength { get { return box.SelectionLength; } set { box.SelectionLength = value; } }
        public int SelectionStart { get { return box.SelectionStart; } set { box.SelectionStart = value; } }
        public bool ShortcutsEnabled { get { return box.ShortcutsEnabled; } set { box.ShortcutsEnabled = value; } }
        public HorizontalAlignment TextAlign { get { return box.TextAlign; } set { box.TextAlign = value; } }
        public bool WordWrap { get { return box.WordWrap; } set { box.WordWrap = value; } }

        protected override void OnGotFocus(EventArgs e) { box.Focus(); base.OnGotFocus(e); }
    }

    public class RadDateTimePickerElement : RadItem
    {
        public Size CalendarSize { get; set; }
    }

    public class RadDateTimePicker : RadControl
    {
        private readonly DateTimePicker picker = new DateTimePicker();
        private readonly RadDateTimePickerElement element = new RadDateTimePickerElement();

        public RadDateTimePicker()
        {
            picker.Dock = DockStyle.Fill;
            Controls.Add(picker);
            Size = new Size(164, 20);
        }

        public RadDateTimePickerElement DateTimePickerElement { get { return element; } }
        /// <summary>
        /// Culture is only stored. The inner picker formats the date with the thread's current
        /// culture.
        /// </summary>
        public CultureInfo Culture { get; set; }
        public bool Checked { get { return picker.Checked; } set { picker.Checked = value; } }
        public DateTimePickerFormat Format { get { return picker.Format; } set { picker.Format = value; } }
        public DateTime MaxDate { get { return picker.MaxDate; } set { picker.MaxDate = value; } }
        public DateTime MinDate { get { return picker.MinDate; } set { picker.MinDate = value; } }
        public DateTime Value { get { return picker.Value; } set { picker.Value = value; } }
    }
}
