/*
 * Mirrors MemberSpace.MemB field for field, with every field held as a string, including the
 * colours and the two single-letter fields.
 */
namespace MemberSpaceCompair
{
    public struct MemB
    {
        public string ChanNo;
        public string ChanUsed;

        public string ChartScaleLow;
        public string ChartScaleMid;
        public string ChartScaleHigh;

        public string PenColor;
        public string BackColor;

        public string a;
        public string b;
        public string UnitTag;
        public string EngUnits;
        public string DecPt;
    }
}
