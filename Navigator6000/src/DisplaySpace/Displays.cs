/*
 * Pairs a display name with its array of CtrlSpace.Crtl controls.
 */
namespace DisplaySpace
{
    public struct Displays
    {
        public string Name;
        public CtrlSpace.Crtl[] Control;
    }
}
