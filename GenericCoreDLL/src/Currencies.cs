/*
 * Mutable value struct of six string fields plus int DecimalsNumber; the XML conversion reads
 * CurrencyID, EnglishName and ArabicName from it.
 */
using System;

namespace GenericCoreDLL
{
    public struct Currencies
    {
        public String CurrencyID;
        public String Position;
        public String ArabicName;
        public String EnglishName;
        public String DivisionArabicName;
        public String DivisionEnglishName;
        public int DecimalsNumber;
    }
}
