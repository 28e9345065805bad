using System;

namespace ChannelDataSpace
{
    /// <summary>
    /// Live readings and running state for one channel. A default C_Data has a null RollAvg, and
    /// copies of the struct share one RollAvg array.
    /// </summary>
    public struct C_Data
    {
        public DateTime DateT;
        public float Value;

        public float RealValue;
        public float HistoryValue;                   // History of data continues thru alarm/event status change
        public float PulseCountHistory;
        public float TotalizerHistory;
        public float RawNum;
        public float LinNum;

        //T/C temp compensation
        public float AmbTemp;
        public float AmbTempMv;

        // Data
        public float MinValue;                      // minimum value for min/max average
        public float MaxValue;                      // maximum value for min/max average
        public float AvgValue;                      // average value for min/max average

        // Moving Average
        public int RollAvgIntCount;
        public int RollAvgIndex;
        public float RollAvgMinute;             // number of minutes in rolling avg
        public float RollAvgSecond;             // number of seconds in rolling avg
        public double RollAvgValue;             // if >= 0, value is averaged
        public float MovAvgHistory;

        /// <summary>
        /// Arrays are references, so changing an element through one copy of C_Data changes it for
        /// every copy.
        /// </summary>
        public float[] RollAvg;

        // Status
        public bool Alarm;                      // true when alarm condition true, false when NOT in alarm.
        public bool Event;                      // true when event channel, false when alarm channel.
        public byte Status;                     // bit set by user program

        // Channel Point Alarm status
        public bool Alarm1;
        public bool Alarm2;
        public bool Alarm3;
        public bool Alarm4;
        public bool Alarm5;
    }
}
