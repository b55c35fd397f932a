// Stand-in for the Telerik Reporting vendor library (namespaces Telerik.Reporting.Drawing and
// .Drawing.Shapes): units, sizes, margins and styles as DynamicTelerikReport sets them. No type here
// may share a name with a System.Drawing / System.Windows.Forms type (Font, Size, Color, ...).
using System.Drawing;

namespace Telerik.Reporting.Drawing
{
    public enum UnitType { Pixel, Point, Inch, Mm, Cm }

    /// <summary>A length; new Unit(value) without a type is in points.</summary>
    public struct Unit
    {
        public Unit(double value) : this(value, UnitType.Point) { }

        public Unit(double value, UnitType type)
        {
            Value = value;
            Type = type;
        }

        public double Value { get; }

        public UnitType Type { get; }

        /// <summary>The length in millimetres (pixels at 96 per inch).</summary>
        internal float Mm
        {
            get
            {
                switch (Type)
                {
                    case UnitType.Pixel: return (float)(Value * 25.4 / 96);
                    case UnitType.Point: return (float)(Value * 25.4 / 72);
                    case UnitType.Inch: return (float)(Value * 25.4);
                    case UnitType.Cm: return (float)(Value * 10);
                    default: return (float)Value;
                }
            }
        }
    }

    public struct SizeU
    {
        public SizeU(Unit width, Unit height)
        {
            Width = width;
            Height = height;
        }

        public Unit Width { get; set; }

        public Unit Height { get; set; }
    }

    public struct PointU
    {
        public PointU(Unit x, Unit y)
        {
            X = x;
            Y = y;
        }

        public Unit X { get; set; }

        public Unit Y { get; set; }
    }

    public class MarginsU
    {
        public Unit Left { get; set; }
        public Unit Right { get; set; }
        public Unit Top { get; set; }
        public Unit Bottom { get; set; }
    }

    /// <summary>Kept only: without a border style no border is drawn.</summary>
    public class BorderWidth
    {
        public Unit Default { get; set; }
        public Unit Left { get; set; }
        public Unit Right { get; set; }
        public Unit Top { get; set; }
        public Unit Bottom { get; set; }
    }

    public enum HorizontalAlign { Left, Center, Right }

    public enum VerticalAlign { Top, Middle, Bottom }

    public class StyleFont
    {
        public string Name { get; set; }

        public Unit Size { get; set; } = new Unit(10, UnitType.Point);

        public FontStyle Style { get; set; }

        public bool Bold
        {
            get { return (Style & FontStyle.Bold) != 0; }
            set { Style = value ? Style | FontStyle.Bold : Style & ~FontStyle.Bold; }
        }
    }

    public class Style
    {
        /// <summary>Color.Empty (the default) and transparent colours paint nothing.</summary>
        public Color BackgroundColor { get; set; }

        /// <summary>Text colour; Color.Empty means black.</summary>
        public Color Color { get; set; }

        public StyleFont Font { get; } = new StyleFont();

        public HorizontalAlign TextAlign { get; set; }

        public VerticalAlign VerticalAlign { get; set; }

        public BorderWidth BorderWidth { get; } = new BorderWidth();
    }
}

namespace Telerik.Reporting.Drawing.Shapes
{
    public interface IShapeType { }

    public enum LineDirection { EW, NS }

    public class LineShape : IShapeType
    {
        public LineShape(LineDirection direction)
        {
            Direction = direction;
        }

        public LineDirection Direction { get; }
    }
}
