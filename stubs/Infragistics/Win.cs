// Stand-in for the Infragistics Win vendor library (Appearance, FontData and their enums, the
// scroll-bar look, Shared.SparseCollectionBase): property bags that the grid stand-in maps onto
// System.Windows.Forms styles. Only the members the client calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Shared
{
    public abstract class SparseCollectionBase : IEnumerable
    {
        public abstract int Count { get; }
        public abstract IEnumerator GetEnumerator();
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public class ScrollBarLook
    {
        public Appearance Appearance { get; set; } = new Appearance();
    }
}

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum GradientStyle { None, Vertical, Horizontal }
    public enum UIElementBorderStyle { None, Dotted, InsetSoft, Solid }
    public enum BackHatchStyle { None }
    public enum GradientAlignment { Element }
    public enum HeaderStyle { WindowsVista, WindowsXPCommand }
    public enum ImageBackgroundOrigin { Container, Element, Form }
    public enum ImageBackgroundStyle { Stretched }
    public enum TextTrimming { EllipsisCharacter, Word }
    public enum EmbeddableElementDisplayStyle { Office2007 }
    /// <summary>
    /// HAlign has only Center in this stub. The Infragistics enum also has Default, Left and Right.
    /// </summary>
    public enum HAlign { Center }

    public class ValueListItem
    {
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public object DataValue { get; }
    }

    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public string BoldAsString
        {
            set { Bold = string.Equals(value, "True", StringComparison.OrdinalIgnoreCase) ? DefaultableBoolean.True : string.Equals(value, "False", StringComparison.OrdinalIgnoreCase) ? DefaultableBoolean.False : DefaultableBoolean.Default; }
        }
        public string Name { get; set; }
        public float SizeInPoints { get; set; }

        static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();

        // The font these settings give over a base font (cached, so callers may compare references).
        internal Font Apply(Font baseFont)
        {
            if (Name == null && SizeInPoints <= 0 && Bold == DefaultableBoolean.Default)
                return baseFont;
            string name = string.IsNullOrEmpty(Name) || Name == "Default" ? baseFont.Name : Name;
            float size = SizeInPoints > 0 ? SizeInPoints : baseFont.SizeInPoints;
            FontStyle style = Bold == DefaultableBoolean.True ? baseFont.Style | FontStyle.Bold : Bold == DefaultableBoolean.False ? baseFont.Style & ~FontStyle.Bold : baseFont.Style;
            string key = name + "|" + size + "|" + style;
            lock (fonts)
            {
                Font f;
                if (!fonts.TryGetValue(key, out f))
                    fonts[key] = f = new Font(name, size, style, GraphicsUnit.Point);
                return f;
            }
        }
    }

    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public BackHatchStyle BackHatchStyle { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor3DBase { get; set; }
        public FontData FontData { get; private set; } = new FontData();
        public Color ForeColor { get; set; }
        public object Image { get; set; }
        public System.Drawing.Image ImageBackground { get; set; }
        public ImageBackgroundOrigin ImageBackgroundOrigin { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public HAlign ImageHAlign { get; set; }
        public string TextHAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public string TextVAlignAsString { get; set; }

        public void Reset()
        {
            // Reset leaves the gradient, hatch, image-origin, image-style, image-alignment and
            // trimming settings untouched, whereas the Infragistics Appearance.Reset restores
            // every property to its default.
            BackColor = BackColor2 = BorderColor = BorderColor3DBase = ForeColor = Color.Empty;
            FontData = new FontData();
            Image = ImageBackground = null;
            TextHAlignAsString = TextVAlignAsString = null;
        }

        // What the grid shows of this appearance, to notice changes.
        internal string Signature()
        {
            return BackColor.ToArgb() + "," + ForeColor.ToArgb() + "," + FontData.Name + "," + FontData.SizeInPoints + "," + FontData.Bold + "," + TextHAlignAsString + "," + TextVAlignAsString;
        }
    }
}
