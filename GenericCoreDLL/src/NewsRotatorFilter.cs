/*
 * Three filter values numbered by default: Both 0, RotatorUse 1, NonRotatorUse 2.
 */
namespace GenericCoreDLL
{
    public enum NewsRotatorFilter
    {
        Both,
        RotatorUse,
        NonRotatorUse


    }
}
