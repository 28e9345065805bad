namespace CtrlSpaceCompair
{
    /// <summary>
    /// String mirror of CtrlSpace.Crtl. Channel holds MemberSpaceCompair.MemB, and copies of this
    /// struct share that array.
    /// </summary>
    public struct Crtl
    {
        public string Type;             // type: Graphic; Display; SysDisp; NavCopy; Cycle; CopyAll; Chart; CtrlLights; System;
        public string Number;
        public string Vertical;           // ScreenButton Only
        public string Row;
        public string Col;
        public string Dwell;
        public string Speed;             // Speed: multiple of 100 milliseconds
        public string Index;
        public string Name;
        public string DefaultLow;       // Default Low 
        public string DefaultHigh;      // Default High
        public string Enable;
        public MemberSpaceCompair.MemB[] Channel;
    }
}
