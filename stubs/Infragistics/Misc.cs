// Stand-in for the Infragistics Misc vendor library: the expandable group box, the drop-down
// button with its popup container, and the desktop alert, built on System.Windows.Forms. Only the
// members the client calls, plus what shows them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxCaptionAlignment { Near, Far }
    public enum GroupBoxExpansionIndicator { Near, Far }

    public class UltraExpandableGroupBoxPanel : Panel
    {
        public UltraExpandableGroupBoxPanel() { Dock = DockStyle.Fill; }
    }

    // A box with a caption bar; clicking the bar collapses or expands it.
    public class UltraExpandableGroupBox : Control, ISupportInitialize
    {
        const int CaptionHeight = 20;
        bool expanded = true;
        int expandedHeight;
        GroupBoxCaptionAlignment captionAlignment;
        GroupBoxExpansionIndicator indicator;

        public UltraExpandableGroupBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Padding = new Padding(2, CaptionHeight, 2, 2);
        }

        public event CancelEventHandler ExpandedStateChanging;

        public GroupBoxCaptionAlignment CaptionAlignment { get { return captionAlignment; } set { captionAlignment = value; Invalidate(); } }
        public GroupBoxExpansionIndicator ExpansionIndicator { get { return indicator; } set { indicator = value; Invalidate(); } }

        /// <summary>
        /// This stub raises only ExpandedStateChanging, which a handler can cancel. The vendor
        /// control also raises ExpandedStateChanged after the change, and this stub has no such
        /// event.
        /// </summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded)
                    return;
                CancelEventArgs e = new CancelEventArgs();
                if (ExpandedStateChanging != null)
                    ExpandedStateChanging(this, e);
                if (e.Cancel)
                    return;
                expanded = value;
                if (!value)
                    expandedHeight = Height;
                foreach (Control c in Controls)
                    c.Visible = value;
                Height = value ? Math.Max(expandedHeight, CaptionHeight) : CaptionHeight;
                Invalidate();
            }
        }

        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < CaptionHeight)
                Expanded = !Expanded;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = new Rectangle(0, 0, Width - 1, CaptionHeight - 1);
            using (SolidBrush b = new SolidBrush(SystemColors.ControlLight))
                e.Graphics.FillRectangle(b, bar);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            Rectangle mark = new Rectangle(indicator == GroupBoxExpansionIndicator.Near ? 2 : Width - 18, 2, 16, CaptionHeight - 4);
            TextRenderer.DrawText(e.Graphics, expanded ? "\u25B2" : "\u25BC", Font, mark, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            Rectangle text = new Rectangle(20, 0, Width - 40, CaptionHeight);
            TextFormatFlags align = captionAlignment == GroupBoxCaptionAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, Text, Font, text, ForeColor, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    // Shows a control in a drop-down under a button or at the mouse.
    public class UltraPopupControlContainer : Component
    {
        ToolStripDropDown drop;

        public UltraPopupControlContainer() { }
        public UltraPopupControlContainer(IContainer container) { if (container != null) container.Add(this); }

        public Control PopupControl { get; set; }

        public void Show() { Show(null); }

        internal void Show(Control owner)
        {
            if (PopupControl == null)
                return;
            if (drop == null)
            {
                drop = new ToolStripDropDown { Padding = Padding.Empty };
                drop.Items.Add(new ToolStripControlHost(PopupControl) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = PopupControl.Size });
            }
            // The control fills the popup from its origin, wherever the designer put it.
            PopupControl.Bounds = new Rectangle(Point.Empty, drop.Items[0].Size);
            PopupControl.Visible = true;
            if (owner != null)
                drop.Show(owner, new Point(0, owner.Height));
            else
                drop.Show(Cursor.Position);
        }

        public void Close()
        {
            if (drop != null)
                drop.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && drop != null)
                drop.Dispose();
            base.Dispose(disposing);
        }
    }

    // A button whose arrow part opens the popup of its PopupItemProvider; the rest raises Click.
    public class UltraDropDownButton : Button, ISupportInitialize
    {
        const int ArrowWidth = 16;
        bool arrowPressed;

        public Appearance Appearance { get; set; } = new Appearance();
        public string PopupItemKey { get; set; }
        public UltraPopupControlContainer PopupItemProvider { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            arrowPressed = PopupItemProvider != null && e.X >= Width - ArrowWidth;
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (arrowPressed)
            {
                arrowPressed = false;
                PopupItemProvider.Show(this);
                return;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - ArrowWidth, y = Height / 2;
            pevent.Graphics.DrawLine(SystemPens.ControlDark, x, 3, x, Height - 4);
            pevent.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x + 4, y - 2), new Point(x + 12, y - 2), new Point(x + 8, y + 2) });
        }
    }

    /// <summary>
    /// These arguments carry no data, unlike the vendor class, whose arguments tell which link of
    /// which alert window was clicked.
    /// </summary>
    public class DesktopAlertLinkClickedEventArgs : EventArgs
    {
    }

    class AlertForm : Form
    {
        protected override bool ShowWithoutActivation { get { return true; } }
    }

    // Shows a small window at the bottom right of the screen; its link raises DesktopAlertLinkClicked.
    public class UltraDesktopAlert : Component
    {
        public UltraDesktopAlert() { }
        public UltraDesktopAlert(IContainer container) { if (container != null) container.Add(this); }

        public event EventHandler<DesktopAlertLinkClickedEventArgs> DesktopAlertLinkClicked;

        public void Show(string caption, string text)
        {
            Form f = new AlertForm { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Size = new Size(280, 110), Text = caption };
            LinkLabel link = new LinkLabel { Text = text, Location = new Point(10, 10), Size = new Size(250, 60) };
            Timer timer = new Timer { Interval = 8000 };
            link.LinkClicked += (s, e) =>
            {
                f.Close();
                if (DesktopAlertLinkClicked != null)
                    DesktopAlertLinkClicked(this, new DesktopAlertLinkClickedEventArgs());
            };
            timer.Tick += (s, e) => f.Close();
            f.FormClosed += (s, e) => timer.Dispose();
            f.Controls.Add(link);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(area.Right - f.Width - 8, area.Bottom - f.Height - 8);
            f.Show();
            timer.Start();
        }
    }
}
