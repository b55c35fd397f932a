/*
 * Four match modes numbered by default, Exact 0 through Suffix 3.
 */
namespace GenericCoreDLL
{
    public enum SearchFilter
    {
        Exact,
        Contains,
        Prefix,
        Suffix

    }
}
