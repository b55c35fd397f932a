/*
 * Contact entry made only of string fields: identifiers, a cType and cValue pair, and branch names
 * with _En and _Ar suffixes.
 */
namespace GenericCoreDLL
{
    public struct Struct_CustomerContactInfo
    {
        public	string infoID ;
        public	string customerID ;
        public string cType ;
        public string cValue ;
        public string branchID;
        public string branchName_En;
        public string branchName_Ar;
    }
}
