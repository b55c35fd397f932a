/*
 * Share record whose fields are all strings, including Active, LimitUp and LimitDown. The XML
 * conversion reads only ShareID and Symbol, writing Symbol under the ShareName column.
 */
using System;

namespace GenericCoreDLL
{
    public struct Shares
    {
        #region Properties

        public String ShareID;

        public String Symbol;

        public String EnglishName;

        public String ArabicName;

        public String CurrencyID;

        public String SectorID;
        public String SectorAName;
        public String SectorEName;

        public String MarketID;
        public String MarketEName;
        public String MarketAName;

        public String Active;
        public String LimitUp;
        public String LimitDown;
        #endregion

    }
}
