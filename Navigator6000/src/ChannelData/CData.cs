/*
 * CdS pairs a timestamp with a C_Data array; its constructor sizes the array to num entries and
 * leaves DateS at DateTime.MinValue.
 */
using System;

namespace ChannelData
{
    public class CData
    {
        public CData()
        {
        }
        public struct CdS
        {
            public DateTime DateS;
            public ChannelDataSpace.C_Data[] ChannelData;
            public CdS(int num)
            {
                ChannelData = new ChannelDataSpace.C_Data[num];
                DateS = new DateTime();

            }
        };
    }
}
