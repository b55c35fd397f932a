/*
 * Checks that ChartDisplayer keeps each drawn curve's x and y data by index in drawing order, and
 * that removing a curve shifts the later curves down.
 */
using Telerik.Charting;
using Xunit;

namespace Tests
{
    public class ChartDisplayerTests
    {
        [Fact]
        public void DrawnCurvesAreKeptAndReportedInStepWithTheChart()
        {
            using (ChartDisplayer.ChartDisplayer chart = new ChartDisplayer.ChartDisplayer())
            {
                double[] x1 = { 1, 2, 3 }, y1 = { 10, 12, 11 };
                double[] x2 = { 1, 2 }, y2 = { 5, 6 };
                chart.DrawChartXY(x1, y1, new[] { "a", "b", "c" }, x1, "first", 9, 13, 1, 1, true, ChartSeriesType.Line);
                // The first call passes true as the tenth argument and this one passes false, and
                // the test expects the second curve to be kept beside the first.
                chart.DrawChartXY(x2, y2, new[] { "a", "b" }, x2, "second", 4, 7, 1, 1, false, ChartSeriesType.Area);

                Assert.Equal(2, chart.ChartDisplayer_GetAllYaxisData().Count);
                Assert.Equal(y1, chart.ChartDisplayer_GetYaxisData(0));
                Assert.Equal(x2, chart.ChartDisplayer_GetXaxisData(1));

                // Removing index 0 leaves the second curve, which the next check expects at index
                // 0.
                chart.ChartDisplayer_RemoveCurve(0);
                Assert.Equal(y2, chart.ChartDisplayer_GetYaxisData(0));

                // With true again, the one remaining curve is expected to be replaced, so only
                // this curve should be left.
                chart.DrawChartXY(x1, y1, new[] { "a", "b", "c" }, x1, "again", 9, 13, 1, 1, true);
                Assert.Single(chart.ChartDisplayer_GetAllXaxisData());
                Assert.Equal(y1, chart.ChartDisplayer_GetYaxisData(0));
            }
        }
    }
}
