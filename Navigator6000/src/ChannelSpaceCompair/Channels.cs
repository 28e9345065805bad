using System;

namespace ChannelSpaceCompair
{
    /// <summary>
    /// String mirror of ChannelSpace.Channels. Values compare as text, so equal settings match only
    /// when both sides were formatted the same way: "1" and "1.0" differ.
    /// </summary>
    public struct Channels
    {
        public string Number;         // Which channel this is
        public string Enable;         // Are we using the chan
        public string Type;         // HV, pH, FF, Flow, DC, (P, T, S, RTD8, RTD4, HF20) for MicroDAS
                                    // HV, C, F, L, US, Tot, DC, Res, Time, "Digital..." For BlueDAC
                                    // Type in ref:System.Waterloo.Port.Instr command
        public string EngUnits;     // Degrees F C, Gallons, etc Units of measure
        public string Tag;          // NOT used in smart status (EngUnits does our status)
        public string Format;       // Real ###.## Restricts display resolution
        public string OutFmt;       // Format for print output with a port
        public string AlarmEnable;    // Use alarms? bool <false. true> 1bit
        public string Low;           // Alarm of 16 bits, whole signed 
        public string Hi;            // Alarm of 16 bits, whole signed 
        public string Mid;
        /// <summary>
        /// If filled with Color.ToString, a named colour and the same ARGB give different text,
        /// "Color [Red]" against "Color [A=255, R=255, G=0, B=0]".
        /// </summary>
        public string PenColor;				// Trace color
        public string BackColor;			// Plot background color
        public string NegEdgeTrig;    // Advance to next measurement on neg edge of TTL input
        public string TcompType;	// TcompType=“None, HV, Tc”
        public string TcompRefChan;	// TcompRefChan must select a TC type channel
        public string ReportOnCmd;	// TRUE-report this channel only when reporting all channels, else FALSE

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
            /// <summary>
            /// Field names follow the typed PTT, so a rename on either side must be made on both.
            /// </summary>
            public string Type;         // as above
            public string FieldSize;      // in chars 4..8
            public string DegC;           // in degrees C if true, F if false

            /// <summary>
            /// The four scale terms as text. "0" and "0.0" are different strings for the same
            /// number.
            /// </summary>
            public struct pts
            {
                public string InputOffset;
                public string InputScale;
                public string OutputOffset;
                public string OutputScale;
            }
            public pts Scale;

            public string ExcCurrent;     // excitation current 0..16mA

            public struct Filt
            {
                public string Enable;
                public string Value;
            }
            public Filt Filter;

            public struct Spn
            {
                public string Value;
            }
            public Spn Span;

            public struct Ofs
            {
                public string Value;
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

            public string Cx;
            public string Cy;
            public string Cz;
            public string Ci;
            public string Cj;
            public string Ck;

            /// <summary>
            /// bool.ToString gives "True" and "False", so text written in lower case will not match
            /// it.
            /// </summary>
            public string CondWasTrue;

            public struct B_tu
            {
                /// <summary>
                /// Channel references held as text. On the typed side they are ints.
                /// </summary>
                public string FlowChan;
                public string InputTempChan;
                public string OutputTempChan;
                public string Density;

                public string SatLiquid;
                public string SatVapor;
                public string Evap;
                public string Metric;
                public string Imperial;

                public string Units;
                public string FlowUnits;
                public string RefPressure;
                public string RefTemp;
            }
            public B_tu BTU;

            //point type for moving average
            public struct MoveA
            {
                public string BasePoint;      // 0=Point Timer, 1=System Timer
                public string ExtReset;
                public string ResetPrint;     // if true, print at reset 
                public string DidSYNCreset;      // if true, a SYNC reset just hit this point
                public string ResetStartEnable;
                /// <summary>
                /// Dates as text depend on the culture and format used, so both sides must use the
                /// same ones.
                /// </summary>
                public string ResetStart;
                public string LastReset;
                public string Days;
                public string Hours;
                public string Minutes;
                public string Seconds;
                public string TotalResetSeconds;   // total seconds to reset point
                public string ResetPointIndex;		// the index into the reset list that resets me
                public string PwrUpReset;         // Force a reset the next cycle after a power up
                public string AdjustAtPowerUp;    // Adjust interval to next reset at power up
                public string UseMonthly;         // Adjust to start on a monthly basis
                // BlueDACC rolling average additions
                public string RollingAverageEnable;
                public string RollAvgDays;		// total # days
                public string RollAvgHours;		// total # hours
                public string RollAvgMinutes;		// total # minutes
                public string RollAvgSampleIntvl;	// delta time between samples
            }
            public MoveA MovingAvg;

            // Gated Timer type point
            public struct GateT
            {
                public string BasePoint;      // 0=Point Timer, 1=System Timer
                public string FlowRate;       // # desired samples / eng unit
                public string LowCutoff;     // the minimum value to use. 
                public string AutoReset;      // if true, reset at each interval
                public string ExtReset;
                public string ResetPrint;     // if true, print at reset 
                public string DidSYNCreset;      // if true, a SYNC reset just hit this point
                public string ResetStartEnable;
                public string ResetStart;
                public string LastReset;
                public string Days;
                public string Hours;
                public string Minutes;
                public string Seconds;
                public string TotalResetSeconds;   // total seconds to reset point
                public string ResetPointIndex;		// the index into the reset list that resets me
            }
            public GateT GatedTimer;

            // Totalizer point
            public struct TotL
            {
                public string BasePoint;      // 0=Point Timer, 1=System Timer
                public string FlowRate;       // # desired samples / eng unit
                public string LowCutoff;     // the minimum value to use. 
                public string AutoReset;      // if true, reset at each interval
                public string ExtReset;
                public string ResetPrint;     // if true, print at reset 
                public string DidSYNCreset;      // if true, a SYNC reset just hit this point
                public string ResetStartEnable;
                public string AlarmResetEnable;   // if true, other chan is used to reset
                public string AlarmResetIndex;
                public string AlarmResetChan;
                public string ResetStart;
                public string LastReset;
                public string Days;
                public string Hours;
                public string Minutes;
                public string Seconds;
                public string TotalResetSeconds;   // total seconds to reset point
                public string ResetPointIndex;		// the index into the reset list that resets me
            }
            public TotL Totalize;

            // Minimum/maximum average point
            public struct MinMa
            {
                // Extremes reset data
                public string AutoReset;          // if true, reset at each interval
                public string ExtReset;
                public string ResetPrint;         // if true, print at reset 
                public string DidSYNCreset;       // if true, a SYNC reset just hit this point
                public string ResetStartEnable;
                public string ResetStart;
                public string LastReset;
                public string Days;
                public string Hours;
                public string Minutes;
                public string Seconds;
                public string Monthly;            // Adjust to start on a monthly basis
                public string StartMonth;
                public string TotalResetSeconds;   // total seconds to reset point
                public string ResetPointIndex;		// the index into the reset list that resets me

                public string AlarmResetEnable;   // if true, other chan is used to reset
                public string AlarmResetIndex;
                public string AlarmResetChan;

                public string PwrUpReset;         // Force a reset the next cycle after a power up
                public string AdjustAtPowerUp;    // Adjust interval to next reset at power up
            }
            public MinMa MinMaxAvg;
        }

        /// <summary>
        /// This PTT has no PulseCount block, so pulse-count settings are not carried by this
        /// mirror.
        /// </summary>
        public PTT Point;

    }
}
