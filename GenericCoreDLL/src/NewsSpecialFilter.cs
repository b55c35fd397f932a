/*
 * Four filter values numbered by default: Expired 0, Suspended 1, All 2, None 3.
 */
namespace GenericCoreDLL
{
    public enum NewsSpecialFilter
    {
        Expired,
        Suspended,
        All,
        None

       
    }
}
