using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace ClientWindowsApplication
{
    // Implements the manual sorting of items by columns.
    public class NumberComparer : IComparer
    {
       
        public int Compare(object x, object y)
        {
            double Temp1; double Temp2;
            UltraGridCell ValY = (UltraGridCell)y;
            UltraGridCell ValX = (UltraGridCell)x;
 
            if (double.TryParse(ValY.Value.ToString(), out Temp1) && double.TryParse(ValX.Value.ToString(), out Temp2))
            {
                double Num1 = double.Parse(ValY.Value.ToString());
                double Num2 = double.Parse(ValX.Value.ToString());
                // The sign follows y against x: y = 5 and x = 3 gives -1.
                if (Num1 > Num2)
                {
                    return -1;
                }
                if (Num1 < Num2)
                {
                    return 1;
                }
                return 0;
            }
            else
            {
                // Temp1 holds y's value, not x's, because TryParse leaves 0 when it fails. So 1 is
                // returned when y is non-numeric or reads as zero, and -1 when only x fails to
                // parse.
                if (Temp1 == 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
    }
}
