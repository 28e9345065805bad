/*
 * Mirrors AlarmSpace.AlarmData field for field, but every field, including those of the nested
 * EvntM, is a string, so every value is held as text.
 */
namespace AlarmSpaceCompair
{
    public struct AlarmData
    {
        public string Enable;
        public string Notify;
        public string Channel;
        public string Number;
        public string Type;
        public string SetPoint;
        public string DeadBand;
        public string RateOfChange;
        public string Delay;
        public string Contact;
        public string StartRecord;
        public string WavFile;

        public struct EvntM
        {
            public string Enable;
            public string Message;
        }
        public EvntM EventMsg;
    }
}
