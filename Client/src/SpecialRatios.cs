/*
 * Holds a special ratio and its ID, both as strings.
 */
namespace Client
{
    public struct SpecialRatios
    {
        public string SpecialRatio;
        public string SpecialRatioID;
    }
}
