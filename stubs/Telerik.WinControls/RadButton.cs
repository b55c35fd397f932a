// Stand-in for the Telerik WinControls vendor library (namespace Telerik.WinControls.UI): the
// button with its element tree, the button elements of ribbons, and the small control that shows
// one item (a tab header, a ribbon button, a panel-bar group header).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadButtonElement : RadItem
    {
        public bool IsDefault { get; set; }
    }

    public class RadImageButtonElement : RadButtonElement
    {
        private Image imageHovered, imageClicked;
        public Image ImageHovered { get { return imageHovered; } set { imageHovered = value; Changed(); } }
        public Image ImageClicked { get { return imageClicked; } set { imageClicked = value; Changed(); } }
    }

    /// <summary>
    /// A button whose element tree is child 0 a RadButtonElement (the text), whose child 0 is the
    /// FillPrimitive (the gradient) and whose child 1 holds the TextPrimitive (colour and font of
    /// the text) as its child 1.
    /// </summary>
    public class RadButton : RadControl, IButtonControl
    {
        private readonly RadButtonElement element = new RadButtonElement();
        private readonly FillPrimitive fill = new FillPrimitive();
        private readonly TextPrimitive text = new TextPrimitive();
        private bool pressed;

        public RadButton()
        {
            RootElement.AddChild(element);
            element.AddChild(fill);
            RadElement layout = new RadElement();
            element.AddChild(layout);
            layout.AddChild(new RadElement());
            layout.AddChild(text);
            element.TextAlignment = ContentAlignment.MiddleCenter;
            fill.BackColor = Color.FromArgb(250, 252, 255);
            fill.BackColor2 = Color.FromArgb(221, 234, 251);
            fill.BackColor3 = Color.FromArgb(199, 219, 245);
            fill.BackColor4 = Color.FromArgb(233, 241, 252);
            Size = new Size(110, 24);
        }

        public DialogResult DialogResult { get; set; }
        public DisplayStyle DisplayStyle { get { return element.DisplayStyle; } set { element.DisplayStyle = value; } }
        public ContentAlignment ImageAlignment { get { return element.ImageAlignment; } set { element.ImageAlignment = value; } }
        public ContentAlignment TextAlignment { get { return element.TextAlignment; } set { element.TextAlignment = value; Invalidate(); } }
        public TextImageRelation TextImageRelation { get { return element.TextImageRelation; } set { element.TextImageRelation = value; } }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; element.Text = value; }
        }

        public void NotifyDefault(bool value) { }

        public void PerformClick() { if (CanSelect) OnClick(EventArgs.Empty); }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = TextRenderer.MeasureText(element.Text, text.Font ?? Font);
            return new Size(size.Width + 16, Math.Max(size.Height + 8, Height));
        }

        protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space) PerformClick();
            base.OnKeyUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            if (r.Width < 1 || r.Height < 1) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, fill.BackColor, fill.BackColor4, 90f))
            {
                ColorBlend blend = new ColorBlend(4);
                blend.Colors = pressed ? new Color[] { fill.BackColor4, fill.BackColor3, fill.BackColor2, fill.BackColor }
                    : new Color[] { fill.BackColor, fill.BackColor2, fill.BackColor3, fill.BackColor4 };
                blend.Positions = new float[] { 0f, 0.49f, 0.51f, 1f };
                brush.InterpolationColors = blend;
                e.Graphics.FillRectangle(brush, r);
            }
            e.Graphics.DrawRectangle(Focused ? SystemPens.Highlight : SystemPens.ControlDark, r);
            Color fore = !text.ForeColor.IsEmpty ? text.ForeColor : !RootElement.ForeColor.IsEmpty ? RootElement.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, element.Text, text.Font ?? Font, r, Enabled ? fore : SystemColors.GrayText, Align(element.TextAlignment));
        }

        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }
    }

    /// <summary>
    /// Shows one item: its image (hovered and clicked images of an image button) above its text.
    /// A click on it is a click on the item.
    /// </summary>
    internal class ElementHost : Control
    {
        private readonly RadItem item;
        private bool hover, down;

        internal ElementHost(RadItem item)
        {
            this.item = item;
            item.Host = this;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            AutoSize = true;
            Margin = new Padding(1);
        }

        private Font ItemFont { get { return item.Font ?? Font; } }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(item.Text, ItemFont);
            if (item.Image == null) return new Size(text.Width + 14, text.Height + 8);
            return new Size(Math.Max(text.Width, item.Image.Width) + 8, item.Image.Height + (item.Text.Length > 0 ? text.Height : 0) + 8);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TabItem tab = item as TabItem;
            if ((tab != null && tab.IsSelected) || hover)
                using (Brush brush = new SolidBrush(tab != null && tab.IsSelected ? Color.White : Color.FromArgb(70, SystemColors.Highlight)))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            if (tab != null) e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            Image image = item.Image;
            RadImageButtonElement button = item as RadImageButtonElement;
            if (button != null && down && button.ImageClicked != null) image = button.ImageClicked;
            else if (button != null && hover && button.ImageHovered != null) image = button.ImageHovered;
            Rectangle r = ClientRectangle;
            if (image != null)
            {
                e.Graphics.DrawImage(image, (Width - image.Width) / 2, 4, image.Width, image.Height);
                r = Rectangle.FromLTRB(0, image.Height + 4, Width, Height);
            }
            TextRenderer.DrawText(e.Graphics, item.Text, ItemFont, r, item.ForeColor.IsEmpty ? ForeColor : item.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { down = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { down = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            item.PerformClick();
        }
    }
}
