namespace ComPortSpace
{
    /// <summary>
    /// StopBits is a float, which lets it hold 1.5.
    /// </summary>
    public struct ComPorts
    {
        public byte Number;
        public uint BaudRate;
        public byte DataBits;
        public string Parity;			// Odd, Even or None
        public float StopBits;			// 1, 1.5 or 2
    }
}
