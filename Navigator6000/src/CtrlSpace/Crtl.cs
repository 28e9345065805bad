namespace CtrlSpace
{
    /// <summary>
    /// One control on a display. Copies of a Crtl share the same Channel array. A Speed of 5 means
    /// 500 milliseconds.
    /// </summary>
    public struct Crtl
    {
        public string Type;             // type: Graphic; Display; SysDisp; NavCopy; Cycle; CopyAll; Chart; CtrlLights; System;
        public byte Number;
        public bool Vertical;           // ScreenButton Only
        public byte Row;
        public byte Col;
        public byte Dwell;
        public float Speed;             // Speed: multiple of 100 milliseconds
        public int Index;
        public string Name;
        public string DefaultLow;       // Default Low 
        public string DefaultHigh;      // Default High
        public bool Enable;
        public MemberSpace.MemB[] Channel;
    }
}
