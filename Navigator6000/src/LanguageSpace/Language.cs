/*
 * Wraps a single language name string in a value type.
 */
namespace LanguageSpace
{
    public struct Language // analog.dx
    {
        public string Name;
    }
}
