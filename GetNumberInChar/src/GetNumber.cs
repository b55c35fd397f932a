/*
 * Converts a number given as text into Arabic words followed by currency names. GetNumberInChar
 * splits the text at its decimal point and sends the whole part and the fraction through Detrer.
 * It then adds the main currency name after the whole part and the fractional currency name after
 * the fraction. Detrer breaks an integer into three groups of three digits. It hands each nonzero
 * group, with its position, to a Changing.Chang helper, and places the joining word between
 * groups.
 */
using System;
using Changing;

namespace GetNumberInChar
{
    /// <summary>
    /// Class to get number in char
    /// </summary>
    public class GetNumber
    {
        public string Detrer(int number)
        {
            int counter = 0;
            string Stream = "";
            if (number == 0)
                Stream += " صفر ";
            else
            {
                Changing.Chang Arabe = new Changing.Chang();
                int[] nbBy1000 = new int[3];

                // Fills the groups from lowest to highest: index 0 is units, 1 is thousands, 2 is
                // millions, and each group holds 0 to 999. For example, 2000005 becomes {5, 0, 2}.
                for (counter = 0; counter < 3; counter++)
                {
                    nbBy1000[counter] = number % 1000;
                    number -= nbBy1000[counter];
                    number /= 1000;
                }

                // Walks the groups from highest to lowest. For {5, 0, 2}: the millions group 2
                // goes through Under100 and takes a joiner because the units group is nonzero, the
                // thousands group 0 is skipped, and the units group 5 goes through Under100.
                for (counter = 2; counter >= 0; counter--)
                {
                    if (nbBy1000[counter] > 0 && nbBy1000[counter] < 100)
                    {

                        Stream += Arabe.Under100(nbBy1000[counter], counter);
                        // The joiner is added only when a lower group still has words to follow.
                        if (counter == 2 && (nbBy1000[counter - 1] > 0 || nbBy1000[counter - 2] > 0))
                            Stream += " و ";
                        else if (counter == 1 && nbBy1000[counter - 1] > 0)
                            Stream += " و ";
                    }
                    else if (nbBy1000[counter] > 0)
                    {
                        Stream += Arabe.graterThan100(nbBy1000[counter], counter);
                        if (counter == 2 && (nbBy1000[counter - 1] > 0 || nbBy1000[counter - 2] > 0))
                            Stream += " و ";
                        else if (counter == 1 && nbBy1000[counter - 1] > 0)
                            Stream += " و ";
                    }
                    nbBy1000[counter] = 0;
                }
            }

            return Stream;
        }

        public string GetNumberInChar(string Number, string Curr, string DivCurr)
        {
            int counter = 0;
            int Before = 0;
            int After = 0;
            bool NeedConvert = true;
            for (counter = 0; counter < Number.Length; counter++)
            {
                if (Number[counter] == '.')
                {
                    NeedConvert = false;
                    Before = Int32.Parse(Number.Split('.')[0]);
                    // The fraction digits, padded to two, are read as a whole number. For example,
                    // "5296.25" gives After = 25, and "994.3" gives After = 30.
                    After = Int32.Parse(Number.Split('.')[1].PadRight(2, '0'));
                }
            }
            // With no decimal point the whole text is parsed as the integer part, and After stays
            // 0.
            if (NeedConvert)
                Before = Int32.Parse(Number);

            Number = Detrer(Before) + " " + Curr;

            // A zero fraction, such as in "12.00", leaves out the joiner, the fraction words and
            // the fractional currency name.
            if (After > 0)
                Number += " و " + Detrer(After) + " " + DivCurr;

            return Number;
        }

    }

    
}
