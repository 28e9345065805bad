/*
 * Identical in shape to ViewSpace.Views: one name string only.
 */
namespace ViewSpaceCompair
{
    public struct Views
    {
        public string Name;
    }
}
