/*
 * Holds a subset of the ChannelDataSpace.C_Data fields: the four numeric readings stay float,
 * while the alarm, event and status fields become strings.
 */
namespace ChannelDataSpaceCompare
{
    public struct C_DataCompare
    {
        public float RawNum;
        public float LinNum;

        //T/C temp compensation
        public float AmbTemp;
        public float AmbTempMv;

        // Status
        public string Alarm;
        public string Event;
        public string Status;

        // Alarms
        public string Alarm1;
        public string Alarm2;
        public string Alarm3;
        public string Alarm4;
        public string Alarm5;
    }
}
