/*
 * OPID, OrderPriceType and OrderPriceTypeArb strings, the same layout as OrderTypes.
 */
using System;

namespace GenericCoreDLL
{
    public struct PriceTypes
    {
        public String OPID;
        public String OrderPriceType;
        public String OrderPriceTypeArb;
    }
}
