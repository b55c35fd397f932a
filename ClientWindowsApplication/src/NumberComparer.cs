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
            bool YNumeric = double.TryParse(ValY.Value.ToString(), out Temp1);
            bool XNumeric = double.TryParse(ValX.Value.ToString(), out Temp2);
 
            if (YNumeric && XNumeric)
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
                // Non-numeric cells are equal to each other and sort before numeric cells:
                // 1 is returned when only y is non-numeric, -1 when only x is non-numeric.
                if (YNumeric == XNumeric)
                {
                    return 0;
                }
                if (!YNumeric)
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
