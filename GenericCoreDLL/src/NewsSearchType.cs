/*
 * Four search scopes numbered by default: All 0, ByTitle 1, ByText 2, Both 3.
 */
namespace GenericCoreDLL
{
    public enum NewsSearchType
    {
        All,
        ByTitle,
        ByText,
        Both
    }
}
