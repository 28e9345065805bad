/*
 * Holds the settings of one alarm as a value type, so copies made by assignment are independent of
 * each other.
 */
namespace AlarmSpace
{
    public struct AlarmData
    {
        public bool Enable;
        public bool Notify;
        public byte Channel;
        public byte Number;
        public string Type;
        public float SetPoint;
        public float DeadBand;
        public float RateOfChange;
        public uint Delay;
        public uint Contact;
        public bool StartRecord;
        public string WavFile;

        /// <summary>
        /// Nested pair of an enable flag and message text, held in EventMsg.
        /// </summary>
        public struct EvntM
        {
            public bool Enable;
            public string Message;
        }
		public EvntM EventMsg;
    }
}
