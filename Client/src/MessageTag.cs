/*
 * Mutable value type that pairs one tag string with a value string.
 */
namespace Client
{
     public struct MessageTag
    {
        public string Tag;
        public string Value;
    }
}
