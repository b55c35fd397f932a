/*
 * Identifiers as strings, maxShares and criditLimit as doubles, and a boolean allowBuyInDebt flag.
 */
using System;

namespace GenericCoreDLL
{
    public struct  Struct_CustomerSettings
    {
        public string customerIDMarket;
public	string branchID;
public	double maxShares;
public	Boolean allowBuyInDebt;
public	double criditLimit;
    }
}
