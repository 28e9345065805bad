/*
 * Holds one timestamped snapshot of channel values: a DateTime paired with a C_DataCompare array
 * whose length the constructor sets.
 */
using System;
using ChannelDataSpaceCompare; 

namespace ChannelDataCompare
{
    public class CDataCompare
    {
        public CDataCompare() { }
        #region Compair Structure
        public struct CdSCompare
        {
            public DateTime DateS;
            public C_DataCompare[] ChannelData;

            public CdSCompare(int num)
            {
                ChannelData = new C_DataCompare[num];
                DateS = new DateTime();
            }
        }
        #endregion
    }
}
