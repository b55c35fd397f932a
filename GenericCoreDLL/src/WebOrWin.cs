/*
 * Three values declared on one line: WEB 0, WINDOWS 1, BOTH 2.
 */
namespace GenericCoreDLL
{
    public enum WebOrWin
    {
        WEB, WINDOWS, BOTH
    }
}
