namespace ComPortSpaceCompair
{
    /// <summary>
    /// String mirror of ComPortSpace.ComPorts, with BaudRate and StopBits held as text.
    /// </summary>
    public struct ComPorts
    {
        public string Number;
        public string BaudRate;
        public string DataBits;
        public string Parity;			// Odd, Even or None
        public string StopBits;			// 1, 1.5 or 2
    }
}
