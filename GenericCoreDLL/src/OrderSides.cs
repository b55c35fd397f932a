/*
 * The XML conversion writes OSID, OrderSide and OrderSideArb as SideID, SideName and SideNameArb.
 */
using System;

namespace GenericCoreDLL
{
     public struct OrderSides
    {
        public String OSID;
        public String OrderSide;
        public String OrderSideArb;
    }
}
