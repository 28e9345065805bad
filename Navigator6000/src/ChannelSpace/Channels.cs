using System;
using System.Drawing;

namespace ChannelSpace
{
    /// <summary>
    /// Full setup for one channel. Assignment copies Point and every block inside it by value. The
    /// strings are shared, but they cannot change in place.
    /// </summary>
    public struct Channels
    {
        public byte Number;         // Which channel this is
        public bool Enable;         // Are we using the chan
        public string Type;         // HV, pH, FF, Flow, DC, (P, T, S, RTD8, RTD4, HF20) for MicroDAS
                                    // HV, C, F, L, US, Tot, DC, Res, Time, "Digital..." For BlueDAC
                                    // Type in ref:System.Waterloo.Port.Instr command
        public string EngUnits;     // Degrees F C, Gallons, etc Units of measure
        public string Tag;          // NOT used in smart status (EngUnits does our status)
        public string Format;       // Real ###.## Restricts display resolution
        public string OutFmt;       // Format for print output with a port
        public bool AlarmEnable;    // Use alarms? bool <false. true> 1bit
        public float Low;           // Alarm of 16 bits, whole signed 
        public float Hi;            // Alarm of 16 bits, whole signed 
        public float Mid;
        /// <summary>
        /// A default Channels leaves both colours as Color.Empty, which has alpha 0 and does not
        /// equal Color.Black.
        /// </summary>
        public Color PenColor;				// Trace color
        public Color BackColor;			// Plot background color
        public bool NegEdgeTrig;    // Advance to next measurement on neg edge of TTL input
        public string TcompType;	// TcompType=“None, HV, Tc”
        /// <summary>
        /// A byte channel number. Nothing in this struct checks that it names a thermocouple
        /// channel.
        /// </summary>
        public byte TcompRefChan;	// TcompRefChan must select a TC type channel
        public bool ReportOnCmd;	// TRUE-report this channel only when reporting all channels, else FALSE

        //Type = “None”	 
        //Type = “Scaled”		Scale={InputOffset=0,InputScale=1,OutputOffset=0,OutputScale=1}
        //Type = “Exponential”		PowerSpan/Value=1 PowerOffset/Value=0
        //Type = “Thermocouple”	 
        //Type = “RTD”	 
        //Type = “HotFilm”	 
        //Equation support
        //Type = “Equation”	Equation = string defines the equation
        //Type = “TempBran”	BTU: => see below
        //Type = “Binary”	Units=“string” 

        //Type = “IfThen”		Final={condition:trueString,falseString} //condition is a  start is 
        //Type = “Variable”		F1 => string equation for F1, etc., to F6  //each string can be: equation, anchor, variable or scale 
        //Type = “Polynomial”		C1 => string equation for constant 1, etc., to C6 //second string is true, third is false
        public struct PTT
        {
            public string Type;         // as above
            /// <summary>
            /// Nothing here limits this to 4..8, and a byte allows 0 to 255.
            /// </summary>
            public byte FieldSize;      // in chars 4..8
            public bool DegC;           // in degrees C if true, F if false

            /// <summary>
            /// A default pts is all zeros, not the 0/1/0/1 listed for Scaled. Those values must be
            /// assigned explicitly.
            /// </summary>
            public struct pts
            {
                public float InputOffset;
                public float InputScale;
                public float OutputOffset;
                public float OutputScale;
            }
            public pts Scale;

            public bool ExcCurrent;     // excitation current 0..16mA

            public struct Filt
            {
                public bool Enable;
                public float Value;
            }
            public Filt Filter;

            public struct Spn
            {
                public float Value;
            }
            public Spn Span;

            public struct Ofs
            {
                public float Value;
            }
            public Ofs Offset;

            //equation support
            public string Equation;
            public string SourceEquation;
            public string SourceCondition;
            public string SourceTrue;
            public string SourceFalse;
            public string FinalCondition;
            public string FinalTrue;
            public string FinalFalse;

            public string F1;
            public string F2;
            public string F3;
            public string F4;
            public string F5;
            public string F6;

            /// <summary>
            /// The Polynomial notes number these C1 to C6, and the fields are Cx, Cy, Cz, Ci, Cj,
            /// Ck.
            /// </summary>
            public string Cx;
            public string Cy;
            public string Cz;
            public string Ci;
            public string Cj;
            public string Ck;

            /// <summary>
            /// Runtime state stored among the settings, so it is copied along with them and has a
            /// string mirror.
            /// </summary>
            public bool CondWasTrue;

            public struct B_tu
            {
                /// <summary>
                /// Channel references are int here while Channels.Number is a byte, so values above
                /// 255 match no channel.
                /// </summary>
                public int FlowChan;
                public int InputTempChan;
                public int OutputTempChan;
                public float Density;

                /// <summary>
                /// These flags, and Metric and Imperial below, are independent bools. Nothing here
                /// keeps them mutually exclusive.
                /// </summary>
                public bool SatLiquid;
                public bool SatVapor;
                public bool Evap;
                public bool Metric;
                public bool Imperial;

                public string Units;
                public string FlowUnits;
                public string RefPressure;
                public string RefTemp;
            }
            public B_tu BTU;

            //point type for moving average
            public struct MoveA
            {
                /// <summary>
                /// Only 0 and 1 have a listed meaning, but other byte values can still be stored.
                /// </summary>
                public byte BasePoint;      // 0=Point Timer, 1=System Timer
                public bool ExtReset;
                public bool ResetPrint;     // if true, print at reset 
                public bool DidSYNCreset;      // if true, a SYNC reset just hit this point
                public bool ResetStartEnable;
                /// <summary>
                /// A default struct leaves ResetStart and LastReset at DateTime.MinValue.
                /// </summary>
                public DateTime ResetStart;
                public DateTime LastReset;
                /// <summary>
                /// As seconds, 1 day, 2 hours, 3 minutes and 4 seconds come to 86,400 + 7,200 + 180
                /// + 4 = 93,784.
                /// </summary>
                public byte Days;
                public byte Hours;
                public byte Minutes;
                public byte Seconds;
                /// <summary>
                /// An int holds any byte-sized interval: 255 d, 255 h, 255 m and 255 s come to
                /// 22,965,555 seconds.
                /// </summary>
                public int TotalResetSeconds;   // total seconds to reset point
                public int ResetPointIndex;		// the index into the reset list that resets me
                public bool PwrUpReset;         // Force a reset the next cycle after a power up
                public bool AdjustAtPowerUp;    // Adjust interval to next reset at power up
                public bool UseMonthly;         // Adjust to start on a monthly basis
                // BlueDACC rolling average additions
                public bool RollingAverageEnable;
                public byte RollAvgDays;		// total # days
                public byte RollAvgHours;		// total # hours
                public byte RollAvgMinutes;		// total # minutes
                public int RollAvgSampleIntvl;	// delta time between samples
            }
            public MoveA MovingAvg;

            // Gated Timer type point
            public struct GateT
            {
                public byte BasePoint;      // 0=Point Timer, 1=System Timer
                public byte FlowRate;       // # desired samples / eng unit
                public float LowCutoff;     // the minimum value to use. 
                public bool AutoReset;      // if true, reset at each interval
                public bool ExtReset;
                public bool ResetPrint;     // if true, print at reset 
                public bool DidSYNCreset;      // if true, a SYNC reset just hit this point
                public bool ResetStartEnable;
                public DateTime ResetStart;
                public DateTime LastReset;
                public byte Days;
                public byte Hours;
                public byte Minutes;
                public byte Seconds;
                public int TotalResetSeconds;   // total seconds to reset point
                public int ResetPointIndex;		// the index into the reset list that resets me
                public bool PwrUpReset;         // Force a reset the next cycle after a power up
                public bool AdjustAtPowerUp;    // Adjust interval to next reset at power up
            }
            public GateT GatedTimer;

            // Totalizer point
            public struct TotL
            {
                public byte BasePoint;      // 0=Point Timer, 1=System Timer
                public byte FlowRate;       // # desired samples / eng unit
                public float LowCutoff;     // the minimum value to use. 
                public bool AutoReset;      // if true, reset at each interval
                public bool ExtReset;
                public bool ResetPrint;     // if true, print at reset 
                public bool DidSYNCreset;      // if true, a SYNC reset just hit this point
                public bool ResetStartEnable;
                public bool AlarmResetEnable;   // if true, other chan is used to reset
                public int AlarmResetIndex;
                public int AlarmResetChan;
                public DateTime ResetStart;
                public DateTime LastReset;
                public byte Days;
                public byte Hours;
                public byte Minutes;
                public byte Seconds;
                public int TotalResetSeconds;   // total seconds to reset point
                public int ResetPointIndex;		// the index into the reset list that resets me
                public bool AdjustAtPowerUp;    // Adjust interval to next reset at power up
            }
            public TotL Totalize;

            // Pulse count point
            public struct PulseC
            {
                public byte FlowRate;       // # desired samples / eng unit
                public bool AutoReset;      // if true, reset at each interval
                public bool ExtReset;
                public bool ResetPrint;     // if true, print at reset 
                public bool DidSYNCreset;      // if true, a SYNC reset just hit this point
                public bool ResetStartEnable;
                public DateTime ResetStart;
                public DateTime LastReset;
                public byte Days;
                public byte Hours;
                public byte Minutes;
                public byte Seconds;
                public int TotalResetSeconds;   // total seconds to reset point
                public int ResetPointIndex;		// the index into the reset list that resets me
                public bool AlarmResetEnable;   // if true, other chan is used to reset
                public int AlarmResetIndex;
                public int AlarmResetChan;
            }
            public PulseC PulseCount;

            // Minimum/maximum average point
            public struct MinMa
            {
                // Extremes reset data
                public bool AutoReset;          // if true, reset at each interval
                public bool ExtReset;
                public bool ResetPrint;         // if true, print at reset 
                public bool DidSYNCreset;       // if true, a SYNC reset just hit this point
                public bool ResetStartEnable;
                public DateTime ResetStart;
                public DateTime LastReset;
                public byte Days;
                public byte Hours;
                public byte Minutes;
                public byte Seconds;
                public bool Monthly;            // Adjust to start on a monthly basis
                public int StartMonth;
                public int TotalResetSeconds;   // total seconds to reset point
                public int ResetPointIndex;		// the index into the reset list that resets me

                public bool AlarmResetEnable;   // if true, other chan is used to reset
                public int AlarmResetIndex;
                public int AlarmResetChan;

                public bool PwrUpReset;         // Force a reset the next cycle after a power up
                public bool AdjustAtPowerUp;    // Adjust interval to next reset at power up
            }
            public MinMa MinMaxAvg;
        }

        /// <summary>
        /// Every point-type block is present on each channel whatever Type holds, and all are held
        /// by value.
        /// </summary>
        public PTT Point;

    }
}
