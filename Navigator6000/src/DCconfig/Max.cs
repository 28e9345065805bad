/*
 * Fixed capacity limits, held as readonly instance fields, so each Config gets its own instance
 * through MaxLimits. The channel figures add up: maxChannels 12 plus maxVirtualChannels 6 give
 * maxTotalChannels 18. Each maxHalf value is twice its maxFull counterpart (6/12, 8/16, 12/24,
 * 1/2).
 */
namespace DCconfig
{
    public class Max
    {
        public readonly int maxAlarms = 90;
        public readonly int maxPasswords = 10;
        public readonly int maxLanguages = 1;
        public readonly int maxDisplays = 50;
        public readonly int maxViews = 10;
        public readonly int maxChannels = 12;
        public readonly int maxVirtualChannels = 6;
        public readonly int maxRelays = 12;
        public readonly int maxTotalChannels = 18;

        public readonly int maxFullVertical = 6;
        public readonly int maxHalfVertical = 12;
        public readonly int maxFullHorz = 8;
        public readonly int maxHalfHorz = 16;
        public readonly int maxFullDigital = 12;
        public readonly int maxHalfDigital = 24;
        public readonly int maxHalfTrend = 2;
        public readonly int maxFullTrend = 1;
        public readonly int maxTwoThrdTrend = 1;
    }
}
