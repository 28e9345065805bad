/*
 * Same shape as DisplaySpace.Displays, but its controls are the all-string CtrlSpaceCompair.Crtl.
 */
namespace DisplaySpaceCompair
{
    public struct Displays
    {
        public string Name;
        public CtrlSpaceCompair.Crtl[] Control;
    }
}
