/*
 * Describes one channel entry in a control's Channel array: channel number, chart scale low, mid
 * and high, pen and background colours, units and decimal places.
 */
using System.Drawing;

namespace MemberSpace
{
    public struct MemB
    {
        public byte   ChanNo;
        public bool   ChanUsed;
        
        public float ChartScaleLow;
        public float ChartScaleMid;
        public float ChartScaleHigh;

        public Color PenColor;
        public Color BackColor;

        public float a;
        public float b;
        public string UnitTag;
        public string EngUnits;
        public byte  DecPt;
    }
}
