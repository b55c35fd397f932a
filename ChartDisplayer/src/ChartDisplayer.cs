/*
 * A Windows Forms user control wraps a chart and plots curves built from paired X and Y arrays.
 * Each DrawChartXY call turns the arrays into one series and stores them in two parallel lists.
 * Those lists share their order with the chart's series, so calls that take an index refer to the
 * same curve in all three. The first draw clears any series added before it. Changing the skin
 * re-applies the stored title font and the plot-area margins.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.Charting;
using Telerik.Charting.Styles;
namespace ChartDisplayer
{
    public class  ChartDisplayer : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first: it sets the title font that is read here and adds
        /// two series, which are then cleared. Auto-scaling is turned off so that the axis items
        /// and ranges set by DrawChartXY are the ones shown.
        /// </summary>
        public ChartDisplayer()
        {
            InitializeComponent();          
            chartDisplayerDefaultFont = this.radChart1.ChartTitle.TextBlock.Appearance.TextProperties.Font;
            this.radChart1.PlotArea.YAxis.AutoScale = false;
            this.radChart1.PlotArea.XAxis.AutoScale = false;
            yAxisCurveData = new System.Collections.ArrayList();
            xAxisCurveData = new System.Collections.ArrayList();
            this.radChart1.Series.Clear();  
            isXY = false;                 
        }


#region Variables and types declarations
        private RadChart radChart1;
        private IContainer components = null;
        private ChartSeriesType myChartLineType;
        private XAxisViewType myXaxisViewType;
        private ChartSkins myChartSkins; 
        /// <summary>
        /// Holds one Y array per curve added by DrawChartXY, at the same index as its chart series
        /// and its X array in xAxisCurveData.
        /// </summary>
        private ArrayList yAxisCurveData;
        private ArrayList xAxisCurveData;
        /// <summary>
        /// The title font re-applied on every skin change, updated by ChartDisplayer_TitleSettings.
        /// </summary>
        private Font chartDisplayerDefaultFont;
        /// <summary>
        /// Stays false until the first DrawChartXY call, which then clears every existing series
        /// and all stored arrays, even when replaceExist is false.
        /// </summary>
        bool isXY;
      
#endregion 
#region User Controls

        public XAxisViewType ChartDisplayer_SetXaxisViewType
        {
            get  { return myXaxisViewType;}
            set{myXaxisViewType = value;}
        }
        public ChartSkins ChartDisplayer_SetChartSkin
        {
            get { return myChartSkins; }
            
            // The skin is passed to the chart by the enum member's name, for example
            // ChartSkins.Web20 becomes "Web20". The stored title font and the fixed margins are
            // then applied again.
            set
            {
                myChartSkins = value;
                this.radChart1.Skin = myChartSkins.ToString();
                ChartDisplayer_TitleSettings(chartDisplayerDefaultFont);
                ChartDisplayer_ResetPlotAreaSettings();
                this.radChart1.Refresh();
                this.radChart1.Update();                          
            }
           
        }
        public string ChartDisplayer_ChartTitle
        {
            get { return this.radChart1.ChartTitle.TextBlock.Text; }
            set
            {
                this.radChart1.ChartTitle.TextBlock.Text = value;
                this.radChart1.Refresh();
            }
        }      
        public bool ChartDisplayer_SeriesLabels
        {
            set
            {
                for (int i = 0; i < this.radChart1.Series.Count; i++)
                    this.radChart1.Series[i].Appearance.LabelAppearance.Visible = value;
                this.radChart1.Refresh();
            }
        }                                                                  
        /// <summary>
        /// Also stores the font so that later skin changes apply it again.
        /// </summary>
        public void ChartDisplayer_TitleSettings(Font titleFont)
        {
            this.radChart1.ChartTitle.TextBlock.Appearance.TextProperties.Font = titleFont;
            chartDisplayerDefaultFont = titleFont;
        }

        /// <summary>
        /// The margins mix units: 7 pixels on the right, but 7% at the top and 17% at the bottom.
        /// </summary>
        public void ChartDisplayer_ResetPlotAreaSettings()
        {
            this.radChart1.PlotArea.Appearance.Dimensions.Margins.Right = Unit.Parse("7px");
            this.radChart1.PlotArea.Appearance.Dimensions.Margins.Top = Unit.Parse("7%");           
            this.radChart1.PlotArea.Appearance.Dimensions.Margins.Bottom = Unit.Parse("17%");                 
            this.radChart1.Refresh();
        }  


#endregion 
#region User Controls

        /// <summary>
        /// Adds one curve. If replaceExist is true, all earlier curves are dropped first; otherwise
        /// the new curve is appended. yAxisData must be at least as long as xAxisData, because
        /// points are counted from xAxisData. xAxisLabels must be at least as long as
        /// xAxisLabelValues.
        /// </summary>
        public void DrawChartXY(double[] xAxisData, double[] yAxisData, string[] xAxisLabels, double[] xAxisLabelValues, string lable, double yMinValue,
            double yMaxValue, byte xStepLength,byte yStepLength, bool replaceExist, ChartSeriesType seriesViewType)
        {
            if (!isXY)
            {
                this.radChart1.Series.Clear();                
                xAxisCurveData.Clear();
                yAxisCurveData.Clear();                
                isXY = true;
            }

           if (replaceExist)
            {
                this.radChart1.Series.Clear();
                xAxisCurveData.Clear();
                yAxisCurveData.Clear();
            }
 
                int pointCount;
                // The caller's arrays are stored by reference, so the getters later return those
                // same arrays, while the plotted points are built from their values now.
                xAxisCurveData.Add(xAxisData);
                yAxisCurveData.Add(yAxisData);
                pointCount = xAxisData.Length;
                ChartSeriesItem[] items = new ChartSeriesItem[pointCount];
                ChartSeries series = new ChartSeries("Default", seriesViewType);
                series.Appearance.LabelAppearance.Visible = false;
                // Both axes are rebuilt on every call, so labels and the Y range come only from
                // the latest call, even when earlier curves stay on the chart.
                this.radChart1.PlotArea.XAxis.Items.Clear();
                this.radChart1.PlotArea.YAxis.Items.Clear();

                // Each label is placed at its paired value; for example, labels {"a","b"} with
                // values {0,10} put "a" at 0 and "b" at 10.
                for (int i = 0; i < xAxisLabelValues.Length; i++)
                {
                    ChartAxisItem item = new ChartAxisItem(xAxisLabels[i]);
                    // Converting to decimal throws an OverflowException for NaN, infinity or
                    // values outside the decimal range.
                    item.Value = (decimal) xAxisLabelValues[i];
                    this.radChart1.PlotArea.XAxis.Items.Add(item);
                }            
        
                for (int i = 0; i < pointCount; i++)
                {
                    items[i] = new ChartSeriesItem(xAxisData[i], yAxisData[i]);
                    
                }
                
                this.radChart1.PlotArea.XAxis.LabelStep = xStepLength;
                series.AddItem(items);

                // The series is created with the name "Default" and takes the caller's label only
                // here.
                series.Name = lable;
                this.radChart1.Series.Add(series);    
                this.radChart1.PlotArea.YAxis.AddRange(yMinValue, yMaxValue, 1);
                this.radChart1.PlotArea.YAxis.LabelStep = yStepLength ;
                this.radChart1.Refresh(); 
           
        }

         /// <summary>
         /// Works the same way as the overload above, but the series type is fixed to Line.
         /// </summary>
         public void DrawChartXY(double[] xAxisData, double[] yAxisData, string[] xAxisLabels, double[] xAxisLabelValues, string lable, double yMinValue,
            double yMaxValue, byte xStepLength,byte yStepLength, bool replaceExist)
        {
            if (!isXY)
            {
                this.radChart1.Series.Clear();
                xAxisCurveData.Clear();
                yAxisCurveData.Clear();   
               isXY = true;
            }

           if (replaceExist)
            {
                this.radChart1.Series.Clear();
                xAxisCurveData.Clear();
                yAxisCurveData.Clear();
            }
 
                int pointCount;
                xAxisCurveData.Add(xAxisData);
                yAxisCurveData.Add(yAxisData);
                pointCount = xAxisData.Length;
                ChartSeriesItem[] items = new ChartSeriesItem[pointCount];
                ChartSeries series = new ChartSeries("Default", ChartSeriesType.Line);
                series.Appearance.LabelAppearance.Visible = false;
                this.radChart1.PlotArea.XAxis.Items.Clear();
                this.radChart1.PlotArea.YAxis.Items.Clear();

                for (int i = 0; i < xAxisLabelValues.Length; i++)
                {
                    ChartAxisItem item = new ChartAxisItem(xAxisLabels[i]);
                    item.Value = (decimal) xAxisLabelValues[i];
                    this.radChart1.PlotArea.XAxis.Items.Add(item);
                }            
        
                for (int i = 0; i < pointCount; i++)
                {
                    items[i] = new ChartSeriesItem(xAxisData[i], yAxisData[i]);
                    
                }
                
                this.radChart1.PlotArea.XAxis.LabelStep = xStepLength;
                series.AddItem(items);

                series.Name = lable;
                this.radChart1.Series.Add(series);    
                this.radChart1.PlotArea.YAxis.AddRange(yMinValue, yMaxValue, 1);
                this.radChart1.PlotArea.YAxis.LabelStep = yStepLength ;
                this.radChart1.Refresh(); 
           
        }
        public void ChartDisplayer_SetXaxisLabelsAngle(float angle)
        {
            this.radChart1.PlotArea.XAxis.Appearance.LabelAppearance.RotationAngle = angle;
            this.radChart1.Refresh();
        }    
         
        public void ChartDisplayer_SetSeriesPalette(ChartSkins seriesPalette)
        {
            radChart1.SeriesPalette = seriesPalette.ToString();
            this.radChart1.Refresh();
        }     
        /// <summary>
        /// seriesIndex is the position in the chart's series list. With curves drawn only through
        /// DrawChartXY, that is the curve's index.
        /// </summary>
        public void ChartDisplayer_SetSeriesLineType(ChartSeriesType lineType, int seriesIndex)
        {
            this.radChart1.Series[seriesIndex].Type = lineType;
            this.radChart1.Refresh();
        }
        /// <summary>
        /// Removes the entry at the same index from both lists and from the series, so they keep
        /// the same order. Later curves shift down: after removing 1 from curves 0, 1, 2, the
        /// former curve 2 becomes index 1.
        /// </summary>
        public void ChartDisplayer_RemoveCurve(int index)
        {    
            yAxisCurveData.RemoveAt(index);
            xAxisCurveData.RemoveAt(index);
            this.radChart1.Series.RemoveAt(index);
            this.radChart1.Refresh();
        }
        /// <summary>
        /// Returns {min, max}, starting both from the first element; for example, {3, -1, 7} gives
        /// {-1, 7}. An empty array throws at data[0].
        /// </summary>
        private double[] ChartDisplayer_GetMinMaxValues(double[] data)
        {    
            
            double[] two = new double[2];
            two[0] = data[0];
            two[1] = data[0];
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] > two[1])
                {
                    two[1] = data[i];
                }
                if (data[i] < two[0])
                {
                    two[0] = data[i];

                }
            }
            return two;
        }
      
        /// <summary>
        /// Returns the stored list itself, not a copy, so changes made by the caller also change
        /// what RemoveCurve and the index getters work on.
        /// </summary>
        public System.Collections.ArrayList ChartDisplayer_GetAllYaxisData()
        {
            return yAxisCurveData;
        }

        public System.Collections.ArrayList ChartDisplayer_GetAllXaxisData()
        {
            return xAxisCurveData;
        }

        /// <summary>
        /// index must be below the number of stored curves; the element is cast back to the
        /// double[] added by DrawChartXY.
        /// </summary>
        public double[] ChartDisplayer_GetYaxisData(int index)
        {
            double[] yVal = (double[])yAxisCurveData[index];
            return yVal;
        }

        public double[] ChartDisplayer_GetXaxisData(int index)
        {
            double[] xVal = (double[])xAxisCurveData[index];
            return xVal;
        }

        /// <summary>
        /// Only changes visibility; the stored arrays and indexes stay the same.
        /// </summary>
        public void ChartDisplayer_HideShowSeries(int index, bool visible)
        {
            this.radChart1.Series[index].Visible = visible;
        }
#endregion 
#region Events
        /// <summary>
        /// Keeps the chart the same size as the control whenever the control is resized.
        /// </summary>
        private void CharDisplayer_SizeChanged(object sender, EventArgs e)
        {
               this.radChart1.Size = this.Size;
        }

#endregion 
#region Component Designer generated code

        /// <summary>
        /// Disposes the component container only when called with disposing true, then passes the
        /// call to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the chart to fill the control, with a Verdana title, a "Web" palette and two
        /// line series; the constructor removes both series again.
        /// </summary>
        private void InitializeComponent()
        {
            ChartSeries chartSeries1 = new ChartSeries();
            ChartSeries chartSeries2 = new ChartSeries();
            this.radChart1 = new RadChart();
            ((ISupportInitialize)(this.radChart1)).BeginInit();
            this.SuspendLayout();
            // 
            // radChart1
            // 
            this.radChart1.ChartTitle.TextBlock.Appearance.TextProperties.Font = new Font("Verdana", 11.25F);
            this.radChart1.DefaultType = ChartSeriesType.Line;
            this.radChart1.Dock = DockStyle.Fill;
            this.radChart1.Location = new Point(0, 0);
            this.radChart1.Name = "radChart1";
            this.radChart1.PlotArea.Appearance.FillStyle.MainColor = Color.FromArgb(168, 198, 255);
            this.radChart1.PlotArea.Appearance.FillStyle.SecondColor = Color.White;
            this.radChart1.PlotArea.Appearance.SeriesPalette = "Web";
            this.radChart1.PlotArea.Appearance.Shadow.Color = Color.Transparent;
            this.radChart1.PlotArea.Appearance.Shadow.Position = (ShadowPosition)4;
            this.radChart1.PlotArea.XAxis.Appearance.LabelAppearance.Border.Visible = false;
            this.radChart1.PlotArea.XAxis.Appearance.LabelAppearance.CompositionType = (LabelItemsCompositionTypes)3;
            this.radChart1.PlotArea.XAxis.MinValue = 1;
            this.radChart1.PlotArea.YAxis.MaxValue = 100;
            this.radChart1.PlotArea.YAxis.Step = 10;
            chartSeries1.Appearance.LabelAppearance.Visible = false;
            chartSeries1.Name = "Series 1";
            chartSeries1.Type = ChartSeriesType.Line;
            chartSeries2.Name = "Series 2";
            chartSeries2.Type = ChartSeriesType.Line;
            this.radChart1.Series.AddRange(new ChartSeries[] {
            chartSeries1,
            chartSeries2});
            this.radChart1.SeriesPalette = "Web";
            this.radChart1.Size = new Size(570, 340);
            this.radChart1.TabIndex = 0;
            // 
            // ChartDisplayer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.radChart1);
            this.Name = "ChartDisplayer";
            this.Size = new Size(570, 340);
            this.SizeChanged += new EventHandler(this.CharDisplayer_SizeChanged);
            ((ISupportInitialize)(this.radChart1)).EndInit();
            this.ResumeLayout(false);
        }

#endregion 
    


     
    }//endOfClass

    /// <summary>
    /// The chosen value is only stored and returned by ChartDisplayer_SetXaxisViewType.
    /// </summary>
    public enum XAxisViewType { Dates, Digits, Time, Default, Normal }
    /// <summary>
    /// Member names are passed as strings to the chart's Skin and SeriesPalette, so the spelling of
    /// each name is what the chart receives.
    /// </summary>
    public enum ChartSkins
    {
        Default, Blue, Brick, Classic, Colorful, ExcelClassic, Gradient, Green, Pastel,
        Stacked, Web20, Office2007,BabyBlue, BlueStripes,DeepBlue, DeepGreen, DeepRed, DeepGray,  GreenStripes,GrayStripes,
        LightBlue, LightBrown, LightGreen,  UltraGreen, Vista, Black, Default2006
    }
}//endOfNameSpace
