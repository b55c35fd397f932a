// Stand-in for the Telerik RadChart vendor library's data model (namespaces Telerik.Charting and
// Telerik.Charting.Styles): series, axes, title and the style settings that RadChart draws from.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using Telerik.Charting.Styles;

namespace Telerik.Charting
{
    public enum ChartSeriesType { Line, Area }

    public class ChartSeriesItem
    {
        internal readonly double X, Y;
        public ChartSeriesItem(double x, double y) { X = x; Y = y; }
    }

    public class ChartSeries
    {
        internal readonly ArrayList Items = new ArrayList();
        private readonly StyleSeries appearance = new StyleSeries();

        public ChartSeries() { Visible = true; }
        public ChartSeries(string name, ChartSeriesType type) : this() { Name = name; Type = type; }

        public string Name { get; set; }
        public ChartSeriesType Type { get; set; }
        public bool Visible { get; set; }
        public StyleSeries Appearance { get { return appearance; } }

        public void AddItem(ChartSeriesItem[] items) { Items.AddRange(items); }
    }

    public class ChartSeriesCollection : CollectionBase
    {
        public ChartSeries this[int index] { get { return (ChartSeries)List[index]; } }
        public void Add(ChartSeries series) { List.Add(series); }
        public void AddRange(ChartSeries[] series) { foreach (ChartSeries s in series) List.Add(s); }
    }

    /// <summary>A label of an axis, shown at Value.</summary>
    public class ChartAxisItem
    {
        internal readonly string Text;
        public ChartAxisItem(string text) { Text = text; }
        public decimal Value { get; set; }
    }

    public class ChartAxisItemsCollection : CollectionBase
    {
        internal ChartAxisItem this[int index] { get { return (ChartAxisItem)List[index]; } }
        public void Add(ChartAxisItem item) { List.Add(item); }
    }

    /// <summary>
    /// With AutoScale off the range is MinValue to MaxValue; the labels are every LabelStep-th
    /// item, or every LabelStep-th Step of the range when there are no items.
    /// </summary>
    public class ChartAxis
    {
        private readonly StyleAxis appearance = new StyleAxis();
        private readonly ChartAxisItemsCollection items = new ChartAxisItemsCollection();

        public ChartAxis() { AutoScale = true; LabelStep = 1; Step = 1; }

        public StyleAxis Appearance { get { return appearance; } }
        public ChartAxisItemsCollection Items { get { return items; } }
        public bool AutoScale { get; set; }
        public int LabelStep { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double Step { get; set; }

        public void AddRange(double minValue, double maxValue, double step)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Step = step;
        }
    }

    public class ChartXAxis : ChartAxis { }

    public class ChartYAxis : ChartAxis { }

    public class ChartPlotArea
    {
        private readonly StylePlotArea appearance = new StylePlotArea();
        private readonly ChartXAxis xAxis = new ChartXAxis();
        private readonly ChartYAxis yAxis = new ChartYAxis();
        public StylePlotArea Appearance { get { return appearance; } }
        public ChartXAxis XAxis { get { return xAxis; } }
        public ChartYAxis YAxis { get { return yAxis; } }
    }

    public class TextBlock
    {
        private readonly StyleTextBlock appearance = new StyleTextBlock();
        public TextBlock() { Text = ""; }
        public string Text { get; set; }
        public StyleTextBlock Appearance { get { return appearance; } }
    }

    public class ChartTitle
    {
        private readonly TextBlock textBlock = new TextBlock();
        public TextBlock TextBlock { get { return textBlock; } }
    }
}

namespace Telerik.Charting.Styles
{
    /// <summary>
    /// This stub's enum has no members, unlike the library's, so only the default zero value can be
    /// set.
    /// </summary>
    public enum ShadowPosition { }

    public enum LabelItemsCompositionTypes { }

    /// <summary>A length in pixels, or in percent of the chart's size.</summary>
    public struct Unit
    {
        private readonly double value;
        private readonly bool percent;

        internal Unit(double value, bool percent) { this.value = value; this.percent = percent; }

        /// <summary>"7px", "7" or "7%".</summary>
        public static Unit Parse(string text)
        {
            text = text.Trim();
            bool percent = text.EndsWith("%");
            return new Unit(double.Parse(text.TrimEnd('%', 'p', 'x'), CultureInfo.InvariantCulture), percent);
        }

        internal int ToPixels(int length) { return (int)(percent ? length * value / 100 : value); }
    }

    public class StyleFill
    {
        public Color MainColor { get; set; }
        public Color SecondColor { get; set; }
    }

    public class StyleShadow
    {
        public Color Color { get; set; }
        public ShadowPosition Position { get; set; }
    }

    /// <summary>
    /// Left is an internal field fixed at 60 pixels in this stub, where the library's StyleMargins
    /// lets Left be set like Top, Right and Bottom.
    /// </summary>
    public class StyleMargins
    {
        /// <summary>Room for the labels of the Y axis.</summary>
        internal Unit Left = new Unit(60, false);

        public StyleMargins()
        {
            Top = new Unit(10, true);
            Right = new Unit(10, false);
            Bottom = new Unit(15, true);
        }

        public Unit Top { get; set; }
        public Unit Right { get; set; }
        public Unit Bottom { get; set; }
    }

    public class StyleDimensions
    {
        private readonly StyleMargins margins = new StyleMargins();
        public StyleMargins Margins { get { return margins; } }
    }

    public class StylePlotArea
    {
        private readonly StyleDimensions dimensions = new StyleDimensions();
        private readonly StyleFill fillStyle = new StyleFill();
        private readonly StyleShadow shadow = new StyleShadow();

        public StylePlotArea()
        {
            fillStyle.MainColor = Color.White;
            fillStyle.SecondColor = Color.White;
        }

        public StyleDimensions Dimensions { get { return dimensions; } }
        public StyleFill FillStyle { get { return fillStyle; } }
        public StyleShadow Shadow { get { return shadow; } }
        public string SeriesPalette { get; set; }
    }

    public class StyleSeriesItemLabel
    {
        public StyleSeriesItemLabel() { Visible = true; }
        public bool Visible { get; set; }
    }

    public class StyleSeries
    {
        private readonly StyleSeriesItemLabel labelAppearance = new StyleSeriesItemLabel();
        public StyleSeriesItemLabel LabelAppearance { get { return labelAppearance; } }
    }

    public class StyleBorder
    {
        public bool Visible { get; set; }
    }

    public class StyleAxisLabel
    {
        private readonly StyleBorder border = new StyleBorder();
        public StyleBorder Border { get { return border; } }
        public LabelItemsCompositionTypes CompositionType { get; set; }
        public float RotationAngle { get; set; }
    }

    public class StyleAxis
    {
        private readonly StyleAxisLabel labelAppearance = new StyleAxisLabel();
        public StyleAxisLabel LabelAppearance { get { return labelAppearance; } }
    }

    public class StyleTextProperties
    {
        public Font Font { get; set; }
    }

    public class StyleTextBlock
    {
        private readonly StyleTextProperties textProperties = new StyleTextProperties();
        public StyleTextProperties TextProperties { get { return textProperties; } }
    }
}
