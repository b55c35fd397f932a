/*
 * The XML conversion writes OSTID, OrderState and OrderStateArb as StatusID, StatusName and
 * StatusNameArb.
 */
using System;

namespace GenericCoreDLL
{
    public struct OrderStatus
    {
        public String OSTID;
        public String OrderState;
        public String OrderStateArb;

    }
}
