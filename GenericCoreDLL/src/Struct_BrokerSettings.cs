/*
 * Settings struct with string ID and privilege fields, order limits held as doubles, and a boolean
 * allowBuySellInMinus flag.
 */
using System;

namespace GenericCoreDLL
{
   public struct Struct_BrokerSettings
    {
        public string brokerID;
        public string brokerPrivilage;
        public string brokerSubPrivilege;
        public double maxSharesPerOrder;
        public double maxAmountInJD;
        public double maxAmountInUSD;
        public Boolean allowBuySellInMinus;
    }
}
