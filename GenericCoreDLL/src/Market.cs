/*
 * Value struct of market fields. The XML conversion reads only MarketID, MarketEName and
 * MarketAName, while the ratio, VAT and limit fields are single-precision floats.
 */
using System;

namespace GenericCoreDLL
{
   public struct Market
    {
        public String MarketID;
        public String MarketEName;
        public String MarketAName;
        public string CountryID;
        public string CountryName;
        public float MRatio;
        public float ARatio;
        public float BRatio;
        public float Vat;
        public float UPLimit;
        public float DownLimit;
        public float MinimumRatio;
        public string MinimumRatioCurrencyID;
    }
}
