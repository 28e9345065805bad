/*
 * Identical in shape to LanguageSpace.Language: one name string only.
 */
namespace LanguageSpaceCompair
{
    public struct Language // analog.dx
    {
        public string Name;
    }
}
