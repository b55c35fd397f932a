/*
 * Rate row whose rateDate and rate are kept as unparsed strings.
 */
using System;

namespace GenericCoreDLL
{
    public struct CurrencyRate
    {
        public String currencyID;
        public String rateDate;
        public String rate;
    }
}
