/*
 * Plain data types with no behavior: an enum of confirmation kinds and four structs for index
 * history, insider transactions, symbol history and trade records. All fields are public and
 * mutable, and several numbers and dates are held as strings.
 */
using System;

namespace windowsGenericServerDLL
{
     public enum ConfirmationTypes
    {
        NBS,
        UO,
        CO,
        CE,
        PI,
        CP,
        CL
    }
    public struct IndexHistoricalData
    {
        public string indexID;
        public string indexDate;
        public string indexValue;
    }

    public struct InsiderInfoDetails
    {
        public int Ser;
        public string ID;
        /// <summary>
        /// Date and time are separate DateTime fields, so callers must combine them for a full
        /// timestamp.
        /// </summary>
        public DateTime InsiderTransDate;
        public DateTime InsiderTransTime;
        public string InsiderName;
        public string InsiderTransSymbolCode;
        public string InsiderTransType;
        public decimal InsiderTransVolume;
        public double InsiderTransPrice;
        public string InsiderRelationDescription;
        public string EmptyTag;
        public string InsiderRelationCode;
    }

    public struct SymbolHistoricalData
    {
        public string symbol;
        public string date;
        public string price;
        public string quantitiy;
    }

    public struct TransactionsDetails
    {
        public string price;
        public string volume;
        public string symbol;
        /// <summary>
        /// Only the date is typed here; price and volume stay as strings.
        /// </summary>
        public DateTime date;
    }
}
