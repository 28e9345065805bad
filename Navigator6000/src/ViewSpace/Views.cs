/*
 * Wraps a single view name string in a value type.
 */
namespace ViewSpace
{
    public struct Views
    {
        public string Name;
    }
}
