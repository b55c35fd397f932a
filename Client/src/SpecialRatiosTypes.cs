/*
 * Pairs a special ratio type's ID with its type string.
 */
namespace Client
{
    public struct SpecialRatiosTypes
    {
        public string SpecialRatioTypeID;
        public string SpecialRatioType;
    }
}
