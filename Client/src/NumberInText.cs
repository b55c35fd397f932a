/*
 * Spells a decimal amount in English words. The whole part and the hundredths are each spelled by
 * Words, which splits the number into three-digit groups from the right and has Under1000 spell
 * each group before its scale word. The currency name follows the whole part and the sub-unit name
 * follows the hundredths.
 */
using System;
using System.Globalization;

namespace NumberInText
{
    /// <summary>
    /// Writes an amount in English words with the currency and sub-unit names, the English
    /// counterpart of GetNumberInChar's Arabic words. The fraction is read as hundredths.
    /// </summary>
    public class NumberInText
    {
        private static readonly string[] ones = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };
        private static readonly string[] scales = { "", " Thousand", " Million", " Billion", " Trillion" };

        public string GetStringNumberInEnglish(string number, string currencyName, string divisionName)
        {
            decimal amount;
            // NumberStyles.Number with the invariant culture accepts a sign, a '.' decimal point
            // and ',' group separators; any other input returns an empty string.
            if (!decimal.TryParse(number, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                return "";
            string sign = amount < 0 ? "Minus " : "";
            // Rounding first keeps the fraction in whole hundredths: "-1,250.5" gives sign "Minus
            // ", whole 1250 and fraction 50, so the text is "Minus One Thousand Two Hundred
            // Fifty", the currency, "and Fifty" and the sub-unit.
            amount = Math.Round(Math.Abs(amount), 2);
            long whole = (long)Math.Truncate(amount);
            int fraction = (int)((amount - whole) * 100);

            string text = sign + Words(whole) + " " + currencyName;
            // An amount ending in .00 gets no fraction part, and a whole part of 0 still reads
            // "Zero".
            if (fraction > 0)
                text += " and " + Words(fraction) + " " + divisionName;
            return text.Trim();
        }

        private string Words(long number)
        {
            if (number == 0)
                return ones[0];
            string text = "";
            for (int scale = 0; number > 0; scale++, number /= 1000)
            {
                // Zero groups are skipped, so 1000005 gives "Five" and then "One Million Five".
                int group = (int)(number % 1000);
                if (group != 0)
                    text = (Under1000(group) + scales[scale] + " " + text).Trim();
            }
            return text;
        }

        private string Under1000(int number)
        {
            string text = number >= 100 ? ones[number / 100] + " Hundred" : "";
            number %= 100;
            if (number == 0)
                return text;
            if (text != "")
                text += " ";
            if (number < 20)
                return text + ones[number];
            // 42 gives "Forty-Two", 305 gives "Three Hundred Five", and 200 has already returned
            // above as "Two Hundred".
            return text + tens[number / 10] + (number % 10 != 0 ? "-" + ones[number % 10] : "");
        }
    }
}
