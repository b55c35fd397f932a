/*
 * Builds Arabic number words for values below a thousand, with a scale index i that picks an
 * appended scale word from ألاساسيات or, for some small counts, from اساسيات_مفرده. Under100
 * covers 0–99 and graterThan100 covers 100–999, handing the tail of 100–299 to one_Handred_Two.
 * Each call builds a fresh string and only reads the word arrays, which are never modified here,
 * so calls need no order. An i outside 0–2 throws on the array index.
 */
namespace Changing
{
    #region Main Class
    public class Chang
    {

        /// <summary>
        /// Indexes 0–10 are used directly as digit words; 11 and 12 are prefixes joined with index
        /// 13, which also follows 3–9 to form 13–19.
        /// </summary>
        private string[] آحاد = { "صفر", "واحد", "إثنان", "ثلاثة", "أربعة", "خمسة", "ستة", "سبعة", "ثمانية", "تسعة", "عشرة", "أحد", "إثنا", "عشر" };
        private string[] عشرات = { "عشرون", "ثلاثون", "أربعون", "خمسون", "ستون", "سبعون", "ثمانون", "تسعون" };
        /// <summary>
        /// Indexed by i: position 0 adds only spaces, while 1 and 2 add the thousand and million
        /// words.
        /// </summary>
        private string[] ألاساسيات = { "  ", " ألف ", " مليون " };
        /// <summary>
        /// Used instead of ألاساسيات only for counts 0 and 3–10 in Under100.
        /// </summary>
        private string[] اساسيات_مفرده = { " ", " أللآف ", " ملايين " };
        #region Digits LessThan 100

        public string Under100(int SubNum, int i)
        {
            string movietxt = "";
            // Values of 100 and above match no inner branch and yield an empty string; negatives
            // fall to the final else and throw on آحاد.
            if (SubNum >= 13)//13 - 99
            {
                if (SubNum < 20)//13 - 19
                    movietxt += آحاد[SubNum % 10] + " " + آحاد[13] + " " + ألاساسيات[i];
                else if (SubNum < 100)// 20  - 99
                {
                    // Example: 47 gives آحاد[7], then و, then عشرات[47/10-2], which is عشرات[2].
                    if (SubNum % 10 == 0)//20, 30, 40, ...90
                        movietxt += عشرات[SubNum / 10 - 2] + " " + ألاساسيات[i];
                    else//21,22,23, ...99
                        movietxt += آحاد[SubNum % 10] + " و " + عشرات[SubNum / 10 - 2] + " " + ألاساسيات[i];
                }
            }
            else//0 - 12
                if (SubNum == 11)//update for 11
                movietxt += آحاد[SubNum] + "" + آحاد[13] + " " + ألاساسيات[i];
            else if (SubNum == 12)//update for 12
                movietxt += آحاد[SubNum] + "" + آحاد[13] + " " + ألاساسيات[i];
            else if ((SubNum == 1) && ((i == 1) || (i == 2)))//update for  الف مليون
                movietxt += ألاساسيات[i];
            else if ((SubNum == 2) && ((i == 1) || (i == 2)))//update for  الفين مليونين
            {
                // The dual forms are literal words, so no scale word from the arrays is appended
                // after them.
                if (i == 1) movietxt += "الفين"; else movietxt += "مليونين";
            }
            else movietxt += " " + آحاد[SubNum] + " " + اساسيات_مفرده[i];

            return movietxt;
        }
        #endregion

        #region Digits Between 100 and 999
        /// <summary>
        /// Expects 100–999: the hundreds word is built first, then the remainder, then
        /// ألاساسيات[i]; from 1400 upward the hundreds index passes the end of آحاد and throws.
        /// </summary>
        public string graterThan100(int subnumb, int i)
        {
            string movietxt = "";
            if (subnumb < 200)//100-199
            {
                movietxt += " مئه ";
                movietxt += one_Handred_Two(subnumb) + " " + ألاساسيات[i] + " ";
            }
            else if (subnumb < 300)
            {
                // Only exactly 200 with a scale (i of 1 or 2) takes the second form; every other
                // value from 200 to 299 takes the first.
                if (subnumb % 100 != 0)//when kasra in entry 200 -299
                    movietxt += " مئتين ";
                else
                    if (i == 0)//when fath made things going strange
                    movietxt += " مئتين ";
                else
                    movietxt += " مئتي ";
                movietxt += one_Handred_Two(subnumb) + " " + ألاساسيات[i] + " ";

            }
            else
            {
                // Example: 345 gives آحاد[3] and the hundred word, then the remainder 45 leads to
                // آحاد[5], و, عشرات[2].
                movietxt = movietxt + " " + آحاد[(subnumb / 100)] + " مئه ";
                if (subnumb % 100 != 0)//if  not divisible by 100    300 400 ...900
                {
                    if (subnumb % 10 == 0)//310 320 ...990
                    {
                        // A remainder of exactly 10 uses آحاد[10], since عشرات starts at twenty.
                        if (subnumb % 100 == 10)//610 510 ...
                            movietxt = movietxt + " و " + آحاد[10] + " ";//610 510 together
                        else movietxt = movietxt + " و " + عشرات[subnumb % 100 / 10 - 2];//610 510 in defferent places
                    }
                    else if (subnumb - ((subnumb / 100) * 100) < 10)//301 302 303
                        movietxt = movietxt + "  و " + آحاد[(subnumb % 10)] + " ";
                    else if (subnumb - ((subnumb / 100) * 100) == 11 || subnumb - ((subnumb / 100) * 100) == 12)//311 312
                        movietxt = movietxt + " و " + آحاد[subnumb % 100] + " " + آحاد[13];
                    else if (subnumb - ((subnumb / 100) * 100) >= 13)//313 314 315 ...319
                    {
                        if (subnumb - ((subnumb / 100) * 100) < 20)//there is - so  >=13 must preform first
                            movietxt = movietxt + " و " + آحاد[(subnumb % 10)] + " " + آحاد[13];
                        else movietxt = movietxt + " و " + آحاد[(subnumb % 10)] + " و " + عشرات[subnumb % 100 / 10 - 2];
                    }

                }
                movietxt = movietxt + " " + ألاساسيات[i] + " ";
            }

            return movietxt;
        }

        #endregion
        #region Digits 100 - 299
        /// <summary>
        /// Returns only the part after the hundreds word, each piece prefixed by و, and an empty
        /// string for multiples of 100. Its branches mirror the remainder handling in
        /// graterThan100; the "&lt; 11" branch only ever sees 1–9, because 0 and 10 are caught
        /// earlier.
        /// </summary>
        public string one_Handred_Two(int subnumb)
        {
            string movietxt = "";
            if (subnumb % 100 != 0)
            {
                if (subnumb % 10 == 0)
                {
                    if (subnumb % 100 == 10)
                        movietxt = movietxt + " و " + آحاد[10];
                    else movietxt = movietxt + " و " + عشرات[subnumb % 100 / 10 - 2];
                }
                else if (subnumb % 100 < 11)
                    movietxt = movietxt + "  و " + آحاد[(subnumb % 10)] + " ";
                else if (subnumb % 100 == 11 || subnumb % 100 == 12)
                    movietxt = movietxt + " و " + آحاد[subnumb % 100] + " " + آحاد[13];
                else if (subnumb % 100 >= 13)
                {
                    if (subnumb % 100 < 20)//there is  so  >=13 must preform first
                        movietxt = movietxt + " و " + آحاد[(subnumb % 10)] + " " + آحاد[13];
                    else movietxt = movietxt + " و " + آحاد[(subnumb % 10)] + " و " + عشرات[subnumb % 100 / 10 - 2];
                }
            }

            return movietxt;
        }

        #endregion
    }
    #endregion
}
