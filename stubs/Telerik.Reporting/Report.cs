// Stand-in for the Telerik Reporting vendor library (namespace Telerik.Reporting): the report object
// model that DynamicTelerikReport builds in code (report, page settings, sections, text boxes,
// shapes, panels). ReportPrintDocument puts such a report on paper.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using Telerik.Reporting.Drawing;
using Telerik.Reporting.Drawing.Shapes;

namespace Telerik.Reporting
{
    public abstract class ReportItemBase
    {
        public class ItemCollection : Collection<ReportItemBase>
        {
            public void AddRange(ReportItemBase[] items)
            {
                foreach (ReportItemBase item in items)
                {
                    Add(item);
                }
            }
        }

        public string Name { get; set; }

        public Style Style { get; } = new Style();

        public ItemCollection Items { get; } = new ItemCollection();

        /// <summary>Relative to the section or panel holding the item.</summary>
        public PointU Location { get; set; }

        public SizeU Size { get; set; }

        public Unit Width
        {
            get { return Size.Width; }
            set { Size = new SizeU(value, Size.Height); }
        }

        public Unit Height
        {
            get { return Size.Height; }
            set { Size = new SizeU(Size.Width, value); }
        }
    }

    public class TextBox : ReportItemBase
    {
        /// <summary>Text, or "=Field" for the field of the current data row.</summary>
        public string Value { get; set; }

        public bool CanGrow { get; set; }

        public bool CanShrink { get; set; }
    }

    public class Shape : ReportItemBase
    {
        public IShapeType ShapeType { get; set; }
    }

    public class Panel : ReportItemBase { }

    /// <summary>Printed at the top of every page.</summary>
    public class PageHeaderSection : ReportItemBase { }

    /// <summary>Printed once per row of the data source.</summary>
    public class DetailSection : ReportItemBase
    {
        public Unit ColumnSpacing { get; set; }
    }

    /// <summary>Printed at the bottom of every page.</summary>
    public class PageFooterSection : ReportItemBase { }

    public class PageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.A4;

        public bool Landscape { get; set; }

        public MarginsU Margins { get; } = new MarginsU();

        /// <summary>The paper in millimetres, width and height swapped for landscape. Kinds other than
        /// A2-A5, Letter and Legal are taken as A4.</summary>
        public SizeU PaperSize
        {
            get
            {
                double w = 210, h = 297;
                switch (PaperKind)
                {
                    case PaperKind.A2: w = 420; h = 594; break;
                    case PaperKind.A3: w = 297; h = 420; break;
                    case PaperKind.A5: w = 148; h = 210; break;
                    case PaperKind.Letter: w = 215.9; h = 279.4; break;
                    case PaperKind.Legal: w = 215.9; h = 355.6; break;
                }
                return Landscape ? new SizeU(new Unit(h, UnitType.Mm), new Unit(w, UnitType.Mm))
                    : new SizeU(new Unit(w, UnitType.Mm), new Unit(h, UnitType.Mm));
            }
        }
    }

    public class Report : ReportItemBase, ISupportInitialize
    {
        public PageSettings PageSettings { get; } = new PageSettings();

        /// <summary>A DataSet (its first table is used) or a DataTable.</summary>
        public object DataSource { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}
