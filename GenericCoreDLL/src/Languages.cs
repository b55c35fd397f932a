/*
 * Pairs languageName and languageID as plain strings, with no checks.
 */
namespace GenericCoreDLL
{
    public struct Languages
    {
        public string languageName;

        public string languageID;
    }
}
