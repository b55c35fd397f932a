/*
 * OTID, OrderType and OrderTypeArb strings, the same layout as OrderSides.
 */
using System;

namespace GenericCoreDLL
{
    public struct OrderTypes
    {
        public String OTID;
        public String OrderType;
        public String OrderTypeArb;
    }
}
