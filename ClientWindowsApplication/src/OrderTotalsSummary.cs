/*
 * Computes a volume-weighted average price for an UltraGrid summary. The grid calls
 * BeginCustomSummary to reset the running sums, then AggregateCustomSummary once per row to add
 * volume and price times volume, then EndCustomSummary to divide them. CalcAVG attaches such a
 * calculator to the first band as the summary named "Total".
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;

namespace ClientWindowsApplication
{
    public class OrderTotalsSummary : Infragistics.Win.UltraWinGrid.ICustomSummaryCalculator
    {
        private decimal total = 0;
        private decimal sumOfVolume = 0;
        private decimal SumprXvol = 0;

        internal OrderTotalsSummary()
        { }

        public void BeginCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings ss, Infragistics.Win.UltraWinGrid.RowsCollection Rows)
        {
            // Resetting here makes each calculation start from zero, so EndCustomSummary adds its
            // ratio to zero.
            total = 0;
            sumOfVolume = 0;
            SumprXvol = 0;
        }

        public void AggregateCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings ss, Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            object temp = row.GetCellValue(ss.SourceColumn.Band.Columns["Price"]);
            object temp2 = row.GetCellValue(ss.SourceColumn.Band.Columns["Volume"]);

            // A row missing either value adds nothing to either sum.
            if (temp is System.DBNull || temp2 is System.DBNull)
            {
                //Price or Volume null
                return;
            }
            else
            {
                // If Convert.ToDecimal rejects a value, nothing from that row has been added yet,
                // and the catch discards the exception.
                try
                {
                    decimal pr = Convert.ToDecimal(temp);
                    decimal vol = Convert.ToDecimal(temp2);
                    sumOfVolume += vol;
                    decimal prXvol = pr * vol;
                    SumprXvol += prXvol;

                }
                catch (Exception)
                {

                }

            }
        }

        public object EndCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings ss, Infragistics.Win.UltraWinGrid.RowsCollection Rows)
        {
            // With no counted volume the result stays 0 instead of dividing by zero. Example:
            // prices 10 and 20 with volumes 2 and 1 give (20 + 20) / 3 = 13.33.
            if (sumOfVolume != 0.00m)
            {
                total = total + (SumprXvol / sumOfVolume);
            }

            return total;
        }

        public void CalcAVG(UltraGrid Grid)
        {

            UltraGridBand band = Grid.DisplayLayout.Bands[0];
            Infragistics.Win.UltraWinGrid.SummarySettings Total = null;


            //need to check the summery is exsit or not 
            if (Grid.DisplayLayout.Bands[0].Summaries.Exists("Total") == false)
            {
                // An existing "Total" summary is reused as is and keeps its own calculator.
                Total = band.Summaries.Add("Total", Infragistics.Win.UltraWinGrid.SummaryType.Custom, new OrderTotalsSummary(), band.Columns["Price"],
                     Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, null);


            }
            else
            {
                Total = band.Summaries["Total"];

            }


            // This runs in both branches, so a reused summary also gets this format.
            Total.DisplayFormat = "Price AVG={0:##,##0.00#}";
        }
    }
}
