/*
 * Plain struct holding name, ID, isAdmin flag and accountStatus fields.
 */
using System;

namespace GenericCoreDLL
{
    public struct BrokerMiniInfo
    {
        public String name;
        public String ID;
        public Boolean isAdmin;
        public String accountStatus;
    }
}
