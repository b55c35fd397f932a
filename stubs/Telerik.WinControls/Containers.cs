// Stand-in for the Telerik WinControls vendor library (namespace Telerik.WinControls.UI): tab
// strip, ribbon bar, panel, panel bar and waiting bar, on System.Windows.Forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public enum TabPositions { Top, Bottom, Left, Right }

    public enum TabScrollButtonsPosition { AtRight }

    /// <summary>
    /// A tab: on a tab strip it shows its ContentPanel, on a ribbon bar its Items (chunks).
    /// </summary>
    public class TabItem : RadItem
    {
        private readonly Panel contentPanel = new Panel();
        private readonly RadItemCollection items;
        internal bool selected;

        public TabItem()
        {
            contentPanel.Dock = DockStyle.Fill;
            items = new RadItemCollection(this);
        }

        public Panel ContentPanel { get { return contentPanel; } }
        public RadItemCollection Items { get { return items; } }

        public bool IsSelected
        {
            get { return selected; }
            set
            {
                selected = value;
                if (value && OwnerControl != null) OwnerControl.SelectItem(this);
            }
        }

        internal override void PerformClick()
        {
            IsSelected = true;
            base.PerformClick();
        }
    }

    /// <summary>Tab headers along one side, and the selected tab's ContentPanel in the rest.</summary>
    public class RadTabStrip : RadControl
    {
        private readonly FlowLayoutPanel headers = new FlowLayoutPanel();
        private readonly RadItemCollection items;
        private TabPositions tabsPosition;
        private TabItem selectedTab;

        public RadTabStrip()
        {
            items = new RadItemCollection(RootElement);
            headers.AutoSize = true;
            headers.WrapContents = false;
            headers.BackColor = Color.Transparent;
            Controls.Add(headers);
            TabsPosition = TabPositions.Top;
            Size = new Size(200, 150);
        }

        public RadItemCollection Items { get { return items; } }
        /// <summary>
        /// ItemsOffset, ScrollOffsetStep and TabScrollButtonsPosition are only stored in this stub
        /// and nothing reads them, whereas the library's tab strip uses them to place and scroll
        /// its headers.
        /// </summary>
        public int ItemsOffset { get; set; }
        public int ScrollOffsetStep { get; set; }
        public TabScrollButtonsPosition TabScrollButtonsPosition { get; set; }

        public TabPositions TabsPosition
        {
            get { return tabsPosition; }
            set
            {
                tabsPosition = value;
                headers.Dock = value == TabPositions.Left ? DockStyle.Left : value == TabPositions.Right ? DockStyle.Right
                    : value == TabPositions.Bottom ? DockStyle.Bottom : DockStyle.Top;
                headers.FlowDirection = value == TabPositions.Left || value == TabPositions.Right ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            }
        }

        public RadItem SelectedTab { get { return selectedTab; } set { SelectItem(value); } }

        internal override void SelectItem(RadItem item)
        {
            selectedTab = item as TabItem;
            foreach (TabItem tab in items)
            {
                tab.selected = tab == selectedTab;
                tab.ContentPanel.Visible = tab.selected;
            }
            headers.Invalidate(true);
        }

        protected override void OnItemsChanged()
        {
            if (Initializing) return;
            while (headers.Controls.Count > 0) headers.Controls[0].Dispose();
            for (int i = Controls.Count - 1; i >= 0; i--)
                if (Controls[i] != headers) Controls.RemoveAt(i);
            TabItem selected = null;
            foreach (TabItem tab in items)
            {
                headers.Controls.Add(new ElementHost(tab));
                Controls.Add(tab.ContentPanel);
                if (tab == selectedTab || (selected == null && tab.selected)) selected = tab;
            }
            // The header strip is docked first, so the content panels fill what is left.
            headers.SendToBack();
            SelectItem(selected != null ? selected : items.Count > 0 ? items[0] : null);
        }
    }

    public class RadRibbonBarChunk : RadItem
    {
        private readonly RadItemCollection items;
        public RadRibbonBarChunk() { items = new RadItemCollection(this); }
        public RadItemCollection Items { get { return items; } }
    }

    public class ContextualTabGroup : RadItem
    {
        private readonly RadItemCollection tabItems;
        public ContextualTabGroup() { tabItems = new RadItemCollection(this); }
        public RadItemCollection TabItems { get { return tabItems; } }
    }

    /// <summary>
    /// The tabs of CommandTabs and of the contextual groups along the top; below them the chunks of
    /// the selected tab, each a captioned box of its buttons.
    /// </summary>
    public class RadRibbonBar : RadControl
    {
        private readonly FlowLayoutPanel tabs = new FlowLayoutPanel();
        private readonly FlowLayoutPanel chunks = new FlowLayoutPanel();
        private readonly RadItemCollection commandTabs, contextualTabGroups;
        private TabItem selectedTab;

        public RadRibbonBar()
        {
            commandTabs = new RadItemCollection(RootElement);
            contextualTabGroups = new RadItemCollection(RootElement);
            tabs.Dock = DockStyle.Top;
            tabs.AutoSize = true;
            chunks.Dock = DockStyle.Fill;
            chunks.WrapContents = false;
            Controls.Add(chunks);
            Controls.Add(tabs);
            BackColor = Color.FromArgb(214, 228, 245);
            Size = new Size(600, 130);
        }

        public RadItemCollection CommandTabs { get { return commandTabs; } }
        public RadItemCollection ContextualTabGroups { get { return contextualTabGroups; } }

        internal override void SelectItem(RadItem item)
        {
            selectedTab = item as TabItem;
            foreach (Control header in tabs.Controls) header.Invalidate();
            while (chunks.Controls.Count > 0) chunks.Controls[0].Dispose();
            if (selectedTab == null) return;
            foreach (TabItem tab in AllTabs()) tab.selected = tab == selectedTab;
            foreach (RadItem chunk in selectedTab.Items)
            {
                GroupBox box = new GroupBox();
                box.Text = chunk.Text;
                box.AutoSize = true;
                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.AutoSize = true;
                buttons.WrapContents = false;
                buttons.Dock = DockStyle.Fill;
                RadRibbonBarChunk ribbonChunk = chunk as RadRibbonBarChunk;
                if (ribbonChunk != null)
                    foreach (RadItem button in ribbonChunk.Items) buttons.Controls.Add(new ElementHost(button));
                box.Controls.Add(buttons);
                chunks.Controls.Add(box);
            }
        }

        private System.Collections.ArrayList AllTabs()
        {
            System.Collections.ArrayList all = new System.Collections.ArrayList(commandTabs);
            foreach (ContextualTabGroup group in contextualTabGroups)
                foreach (RadItem tab in group.TabItems)
                    if (!all.Contains(tab)) all.Add(tab);
            return all;
        }

        protected override void OnItemsChanged()
        {
            if (Initializing) return;
            while (tabs.Controls.Count > 0) tabs.Controls[0].Dispose();
            System.Collections.ArrayList all = AllTabs();
            TabItem selected = null;
            foreach (TabItem tab in all)
            {
                tabs.Controls.Add(new ElementHost(tab));
                if (tab == selectedTab || (selected == null && tab.selected)) selected = tab;
            }
            SelectItem(selected != null ? selected : all.Count > 0 ? (TabItem)all[0] : null);
        }
    }

    /// <summary>A panel that shows its Text.</summary>
    public class RadPanel : RadControl
    {
        protected override void OnTextChanged(EventArgs e) { Invalidate(); base.OnTextChanged(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | (RightToLeft == RightToLeft.Yes ? TextFormatFlags.Right : TextFormatFlags.Left));
        }
    }

    /// <summary>A group of a panel bar: a header and, while expanded, its ContentPanel.</summary>
    public class RadPanelBarGroupElement : RadItem
    {
        private readonly Panel contentPanel = new Panel();
        public RadPanelBarGroupElement() { contentPanel.Dock = DockStyle.Top; }
        public Panel ContentPanel { get { return contentPanel; } }

        internal override void PerformClick()
        {
            contentPanel.Visible = !contentPanel.Visible;
            base.PerformClick();
        }
    }

    /// <summary>The groups stacked from the top; a click on a header folds its group.</summary>
    public class RadPanelBar : RadControl
    {
        private readonly RadItemCollection items;

        public RadPanelBar() { items = new RadItemCollection(RootElement); }

        public RadItemCollection Items { get { return items; } }

        protected override void OnItemsChanged()
        {
            if (Initializing) return;
            Controls.Clear();
            // Docked controls stack from the last added, so the groups go in from the bottom up.
            for (int i = items.Count - 1; i >= 0; i--)
            {
                RadPanelBarGroupElement group = items[i] as RadPanelBarGroupElement;
                if (group != null) Controls.Add(group.ContentPanel);
                ElementHost header = new ElementHost(items[i]);
                header.AutoSize = false;
                header.Dock = DockStyle.Top;
                header.Height = header.GetPreferredSize(Size.Empty).Height;
                Controls.Add(header);
            }
        }
    }

    /// <summary>A bar with an indicator that runs back and forth once StartWaiting is called.</summary>
    public class RadWaitingBar : RadControl
    {
        private readonly Timer timer = new Timer();
        private int offset, step = 4;

        public RadWaitingBar()
        {
            timer.Interval = 40;
            timer.Tick += delegate
            {
                if (offset + step < 0 || offset + step > Width - IndicatorWidth) step = -step;
                offset += step;
                Invalidate();
            };
            Size = new Size(130, 24);
        }

        /// <summary>
        /// These settings are only stored: the stub's indicator always moves 4 pixels every 40 ms
        /// across the width, so WaitingSpeed, StepWidth, Orientation and WaitingStyle, which drive
        /// the library's animation, change nothing here.
        /// </summary>
        public int IndicatorsPerStep { get; set; }
        public Orientation Orientation { get; set; }
        public Color PreviousColor3 { get; set; }
        public int StepWidth { get; set; }
        public Size WaitingIndicatorSize { get; set; }
        public int WaitingSpeed { get; set; }
        public WaitingBarStyles WaitingStyle { get; set; }

        private int IndicatorWidth { get { return WaitingIndicatorSize.Width > 0 ? WaitingIndicatorSize.Width : Math.Max(Width / 5, 10); } }

        /// <summary>
        /// Unlike the library's RadWaitingBar, this stub has no StopWaiting, so once started the
        /// timer runs until the control is disposed.
        /// </summary>
        public void StartWaiting() { timer.Start(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (timer.Enabled) e.Graphics.FillRectangle(SystemBrushes.Highlight, offset, 2, IndicatorWidth, Height - 4);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
