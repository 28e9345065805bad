/*
 * Takes device data into the form's tables and record charts, and tears everything down when the
 * form closes. OPC data-change batches are written into server item tables. Values that contain
 * commas are split by a tag-name prefix (CombA, CombB or CombC), either into child items or, for
 * record servers, into the matching chart's channel fields; the chart then saves one set of points
 * for a channel bit mask. A timer does the same for Modbus devices, copying each recorded channel
 * once the chart's record rate has elapsed. Both OPC paths share the base time OpcChildItmDT and
 * the decode buffer OpcChildItmDTBuff. Closing stops recordings, disconnects servers, timers, FTP
 * and Modbus, and then writes the setup.
 */
#pragma warning disable 1591

namespace Navigator6000
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;



	using ChannelCalc;
	using ConditionalChanCalc;
	using NDI.SLIKDAC.Interop;
	using System.Windows.Forms;
    using System.Management;


    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stores one data-change batch for the OPC server at slot GroupIndex. ClientHandles[k],
        /// Values[k] and TimeStamps[k] describe the same item, and each handle is used directly as
        /// the index into that server's OpcItem table. Plain values only refresh the grid. A value
        /// whose text holds a comma is split and copied into the item's ChildrenItems by the CombA,
        /// CombB or CombC layout chosen from its tag name.
        /// </summary>
        public static void _UpdateServerItems(int[] ClientHandles, object[] Values, DateTime[] TimeStamps, int GroupIndex)
        {
            // One receive time is taken for the whole batch, so every grid update from this call
            // passes the same dt.
            DateTime dt = DateTime.Now; 
            for (int i = 0; i < ClientHandles.Length; i++)
            {
                // Each handle must be a valid position in OpcItem; these writes are outside the
                // try, so a bad handle ends the whole call instead of skipping one item.
                int itmindex = ClientHandles[i];
                object vv = Values[i];

                OpcServers[GroupIndex].OpcItem[itmindex].Value = vv;
                OpcServers[GroupIndex].OpcItem[itmindex].TimeStamp = TimeStamps[i];
                // A null value leaves vvt null, and the rest of the batch is still handled.
                OpcServers[GroupIndex].OpcItem[itmindex].vvt = (vv != null) ? vv.GetType() : null;
                //start the child item analyses                 
                string valstring = Convert.ToString(vv, DefaultCulture);
                // Convert.ToString gives an empty string for a null value, so a null value also
                // takes the no-comma path and only refreshes the grid.
                int index = valstring.IndexOf(',');
                if (index == -1)
                {
                    // With ShowLive false the item is still stored; only the grid refresh is
                    // skipped.
                    if (ShowLive)
                    {
                        UpdateGrid(dt, GroupIndex, itmindex);
                    }
                }
                else
                {
                    // Any parse or index failure in this block ends the child update for this item
                    // only, and its grid refresh is skipped too. The loop still moves on to the
                    // next handle, and ReceiveData is still set.
                    try
                    {
                        string tagNamestr = OpcServers[GroupIndex].OpcItem[itmindex].TagName;
                        string[] strarray = tagNamestr.Split('.');
                        // The first five characters after the first dot pick the layout, e.g. a
                        // segment CombA_03 gives CombA; a segment shorter than five characters
                        // throws and lands in the catch.
                        string subitmtagname = strarray[1].Substring(0, 5);//the begin flag of child items
                        // The cast requires the value to be a string. The comma fields are then
                        // read by position, so CombA and CombC need at least ten fields and CombB
                        // needs five.
                        string[] strings = ((string)vv).Split(',');
                        OPC_ChildItem.ChildItm childitm;
                        if (subitmtagname == "CombA")
                        {
                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[0];
                            // Each child entry is updated, then taken out and put back at the same
                            // position, so the ChildrenItems order (0 = value, 1 = status, 2 =
                            // time) stays fixed for readers.
                            childitm.Value = float.Parse((string)strings[0], DefaultCulture);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(0);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(0, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[1];
                            // The status field is read with byte.Parse, so it must be a whole
                            // number from 0 to 255.
                            childitm.Value = byte.Parse(strings[1]);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(1);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(1, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[2];
                            // Fields 2 to 9 are eight bytes: the first four form a millisecond
                            // count and the last four a day count, each with its first byte as the
                            // most significant.
                            OpcChildItmDTBuff[0] = byte.Parse(strings[2]);
                            OpcChildItmDTBuff[1] = byte.Parse(strings[3]);
                            OpcChildItmDTBuff[2] = byte.Parse(strings[4]);
                            OpcChildItmDTBuff[3] = byte.Parse(strings[5]);
                            OpcChildItmDTBuff[4] = byte.Parse(strings[6]);
                            OpcChildItmDTBuff[5] = byte.Parse(strings[7]);
                            OpcChildItmDTBuff[6] = byte.Parse(strings[8]);
                            OpcChildItmDTBuff[7] = byte.Parse(strings[9]);
                            UInt32 ms;
                            UInt32 days;
                            // Worked example: bytes 0,0,1,44 give ms = 1*256 + 44 = 300, and bytes
                            // 0,0,0,2 give days = 2, so the child time is the base time plus 2
                            // days and 300 ms.
                            ms = (UInt32)OpcChildItmDTBuff[0] << 24 & 0xFF000000; 
                            ms |= (UInt32)OpcChildItmDTBuff[1] << 16 & 0xFF0000;
                            ms |= (UInt32)OpcChildItmDTBuff[2] << 8 & 0xFF00;
                            ms |= (UInt32)OpcChildItmDTBuff[3];
                            days = (UInt32)OpcChildItmDTBuff[4] << 24 & 0xFF000000;
                            days |= (UInt32)OpcChildItmDTBuff[5] << 16 & 0xFF0000;
                            days |= (UInt32)OpcChildItmDTBuff[6] << 8 & 0xFF00;
                            days |= (UInt32)OpcChildItmDTBuff[7];
                            // OpcChildItmDT is a shared base time. It is saved in dtt and restored
                            // after use, so the next decode starts from the same base and not from
                            // the shifted value.
                            DateTime dtt = OpcChildItmDT;
                            OpcChildItmDT = OpcChildItmDT.AddDays(days);
                            OpcChildItmDT = OpcChildItmDT.AddMilliseconds(ms);
                            childitm.Value = OpcChildItmDT;
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(2);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(2, (object)childitm);
                            OpcChildItmDT = dtt;
                            if (ShowLive)
                            {
                                UpdateGrid(dt, GroupIndex, itmindex);
                            }
                        }
                        else if (subitmtagname == "CombB")
                        {
                            // CombB carries five fields: three floats for children 0 to 2, then
                            // two strings kept as text for children 3 and 4.
                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[0];
                            childitm.Value = float.Parse((string)strings[0], DefaultCulture);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(0);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(0, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[1];
                            childitm.Value = float.Parse((string)strings[1], DefaultCulture);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(1);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(1, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[2];
                            childitm.Value = float.Parse(strings[2], DefaultCulture);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(2);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(2, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[3];
                            childitm.Value = (string)strings[3];
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(3);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(3, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[4];
                            childitm.Value = (string)strings[4];
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(4);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(4, (object)childitm);
                            if (ShowLive)
                            {
                                UpdateGrid(dt, GroupIndex, itmindex);
                            }
                        }
                        else if (subitmtagname == "CombC")
                        {
                            // CombC carries ten fields: five floats for children 0 to 4 and five
                            // bytes for children 5 to 9, each written back at its own position.
                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[0];
                            childitm.Value = float.Parse((string)strings[0], DefaultCulture);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(0);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(0, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[1];
                            childitm.Value = float.Parse((string)strings[1], DefaultCulture);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(1);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(1, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[2];
                            childitm.Value = float.Parse(strings[2], DefaultCulture);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(2);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(2, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[3];
                            childitm.Value = float.Parse(strings[3], DefaultCulture);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(3);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(3, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[4];
                            childitm.Value = float.Parse(strings[4], DefaultCulture);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(4);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(4, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[5];
                            childitm.Value = byte.Parse(strings[5]);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(5);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(5, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[6];
                            childitm.Value = byte.Parse(strings[6]);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(6);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(6, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[7];
                            childitm.Value = byte.Parse(strings[7]);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(7);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(7, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[8];
                            childitm.Value = byte.Parse(strings[8]);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(8);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(8, (object)childitm);

                            childitm = (OPC_ChildItem.ChildItm)OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems[9];
                            childitm.Value = byte.Parse(strings[9]);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.RemoveAt(9);
                            OpcServers[GroupIndex].OpcItem[itmindex].ChildrenItems.Insert(9, (object)childitm);
                            if (ShowLive)
                            {
                                UpdateGrid(dt, GroupIndex, itmindex);
                            }
                        }
                        else
                        {
                            // A comma value whose tag matches none of the three layouts is left
                            // unsplit, and only the grid is refreshed.
                            if (ShowLive)
                            {
                                UpdateGrid(dt, GroupIndex, itmindex);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                //end of analyses child Items
                OpcServers[GroupIndex].ReceiveData = true;
            }
        }

        /// <summary>
        /// Routes a data-change callback for record devices. The batch goes to the first record
        /// server whose first group handle equals GroupHandle, and is dropped when none matches.
        /// TransactionID, NumItems and Qualities are not read; the array lengths drive the update.
        /// </summary>
        public static void OPCRecordDevice_GlobalDataChange(int TransactionID, int GroupHandle, int NumItems, int[] ClientHandles, object[] ItemValues, int[] Qualities, DateTime[] TimeStamps)
        {
            int i;            
            int index = -1;
            for (i = 0; i < m_RecordOpcServers.Length; i++)
            {
                // Slots with ServerID 255 are passed over but the search goes on, so here the used
                // slots need not sit together at the front.
                if (m_RecordOpcServers[i].ServerID == 255)
                {
                    continue;
                }
                if (GroupHandle == m_RecordOpcServers[i].GroupHandles[0])
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {
                _UpdateRecordServerItems(ClientHandles, ItemValues, TimeStamps, index);
            }
        }

        /// <summary>
        /// Stores a record-server batch like _UpdateServerItems and also copies the parsed fields
        /// into the record chart whose device path equals the server's Path. The channel is
        /// addressed by the two-digit number in the tag. CombA items also carry a time stamp, and
        /// their channels are collected as a bit mask. After the batch, the chart saves one set of
        /// points for that mask.
        /// </summary>
        public static void _UpdateRecordServerItems(int[] ClientHandles, object[] Values, DateTime[] TimeStamps, int GroupIndex)
        {
            int itmindex;
            object vv;
            int i = 0;
            UInt64 pattner;
            // casttimepattner accumulates over the whole batch, while pattner and
            // UpdateTimecastFlag are reset for each item.
            UInt64 casttimepattner = 0;
            bool UpdateTimecastFlag; 

            //find the saved record device index
            for (i = 0; i < m_RecordDataCharts.Length; i++)
            {
                // If no chart path matches, i ends equal to m_RecordDataCharts.Length, and no
                // point is saved after the loop.
                if (m_RecordDataCharts[i] != null && m_RecordDataCharts[i].m_recordWgt.m_DevicePath == m_RecordOpcServers[GroupIndex].Path)
                {
                    break;
                }
            }
            //end of searching saved record device index
            for (int j = 0; j < ClientHandles.Length; j++)
            {
                UpdateTimecastFlag = false;
                pattner = (UInt64)0x0001;
                // As in _UpdateServerItems, each handle indexes OpcItem directly, and these writes
                // sit outside the try.
                itmindex = ClientHandles[j];
                vv = Values[j];

                m_RecordOpcServers[GroupIndex].OpcItem[itmindex].Value = vv;
                m_RecordOpcServers[GroupIndex].OpcItem[itmindex].TimeStamp = TimeStamps[j];
                m_RecordOpcServers[GroupIndex].OpcItem[itmindex].vvt = (vv != null) ? vv.GetType() : null;
                try
                {
                    string tagNamestr = m_RecordOpcServers[GroupIndex].OpcItem[itmindex].TagName;
                    string[] strarray = tagNamestr.Split('.');
                    string subitmtagname = strarray[1].Substring(0, 5);//the begin flag of child items
                    // Every record value is split as text. A null or non-string value throws here,
                    // and that item's chart fields keep their old values, although the item itself
                    // was already stored above.
                    string[] strings = ((string)vv).Split(',');

                    // Characters 6 and 7 of the segment give the 1-based channel number, e.g.
                    // CombA_03 gives 3, which selects m_RecordChannelVals[2]. A non-numeric pair
                    // throws and skips the item.
                    string chanidstring = strarray[1].Substring(6, 2);
                    int id = Int32.Parse(chanidstring);
                    // Only CombA sets UpdateTimecastFlag, so CombB and CombC items update channel
                    // settings without adding their channel to the saved-point mask.
                    if (subitmtagname == "CombA")
                    {
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id-1].val = float.Parse(strings[0], DefaultCulture);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].statue = byte.Parse(strings[1]);
                        OpcChildItmDTBuff[0] = byte.Parse(strings[2]);
                        OpcChildItmDTBuff[1] = byte.Parse(strings[3]);
                        OpcChildItmDTBuff[2] = byte.Parse(strings[4]);
                        OpcChildItmDTBuff[3] = byte.Parse(strings[5]);
                        OpcChildItmDTBuff[4] = byte.Parse(strings[6]);
                        OpcChildItmDTBuff[5] = byte.Parse(strings[7]);
                        OpcChildItmDTBuff[6] = byte.Parse(strings[8]);
                        OpcChildItmDTBuff[7] = byte.Parse(strings[9]);
                        UInt32 ms;
                        UInt32 days;
                        ms = (UInt32)OpcChildItmDTBuff[0] << 24 & 0xFF000000;
                        ms |= (UInt32)OpcChildItmDTBuff[1] << 16 & 0xFF0000;
                        ms |= (UInt32)OpcChildItmDTBuff[2] << 8 & 0xFF00;
                        ms |= (UInt32)OpcChildItmDTBuff[3];
                        days = (UInt32)OpcChildItmDTBuff[4] << 24 & 0xFF000000;
                        days |= (UInt32)OpcChildItmDTBuff[5] << 16 & 0xFF0000;
                        days |= (UInt32)OpcChildItmDTBuff[6] << 8 & 0xFF00;
                        days |= (UInt32)OpcChildItmDTBuff[7];
                        // Unlike _UpdateServerItems, this path only reads the shared base
                        // OpcChildItmDT, so no restore is needed.
                        DateTime dt = OpcChildItmDT;
                        dt = OpcChildItmDT.AddDays(days);
                        dt = dt.AddMilliseconds(ms);
                        // The decoded time is rebuilt from its parts down to the second, which
                        // drops the milliseconds before it is stored on the channel and as the
                        // chart's CtlGlobalDateTime.
                        DateTime dtt = new DateTime(dt.Year,dt.Month,dt.Day,dt.Hour,dt.Minute,dt.Second);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].dtime = dtt;
                        m_RecordDataCharts[i].CtlGlobalDateTime = dtt;
                        UpdateTimecastFlag = true;
                    }
                    else if (subitmtagname == "CombB")
                    {
                        // CombB fields land in the channel's low, mid and high values, followed by
                        // the engineering unit and the tag text.
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].low = float.Parse(strings[0], DefaultCulture);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].mid = float.Parse(strings[1], DefaultCulture);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].high = float.Parse(strings[2], DefaultCulture);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].engUnit = (string)strings[3];
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].tag = (string)strings[4];
                    }
                    else if (subitmtagname == "CombC")
                    {
                        // CombC fields give the five alarm set points and then the five alarm
                        // status bytes, in the same order as the CombC child items.
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm1SP = float.Parse(strings[0], DefaultCulture);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm2SP = float.Parse(strings[1], DefaultCulture);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm3SP = float.Parse(strings[2], DefaultCulture);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm4SP = float.Parse(strings[3], DefaultCulture);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm5SP = float.Parse(strings[4], DefaultCulture);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm1Status = byte.Parse(strings[5]);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm2Status = byte.Parse(strings[6]);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm3Status = byte.Parse(strings[7]);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm4Status = byte.Parse(strings[8]);
                        m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm5Status = byte.Parse(strings[9]);
                    }
                    //record point
                    if (UpdateTimecastFlag)
                    {
                        // The channel sets bit id-1, e.g. channel 1 adds 1 and channel 3 adds 4,
                        // giving a mask of 5 when both arrive in one batch.
                        pattner = pattner << ((id - 1));
                        casttimepattner += pattner;
                    }
                }
                catch
                {

                }
                // ReceiveData is set for every item, even when its parsing failed.
                m_RecordOpcServers[GroupIndex].ReceiveData = true;
            }
            // When no chart matched, nothing is saved for this batch, but the item values stored
            // above remain.
            if (i >= m_RecordDataCharts.Length)
            {
                return;
            }
            // A mask larger than 0x03FFFF, such as the bit 0x40000 that channel 19 would add, is
            // replaced by 0x03FFFF before it is passed on.
            if (casttimepattner > (UInt64)(0x03FFFF))
			{
                casttimepattner = (UInt64)(0x03FFFF);
			}
            // SavePoints runs once per batch, also with a zero mask when the batch held no CombA
            // items.
            m_RecordDataCharts[i].SavePoints(casttimepattner, GroupIndex);
            // Once the chart's point index has passed 600, it is set back to 0 and the chart's
            // savetimer is enabled; the same check follows ModbusSavePoints in the timer handler.
            if (m_RecordDataCharts[i].m_RecordPointIndex > 600)
            {
                m_RecordDataCharts[i].m_RecordPointIndex = 0;
                m_RecordDataCharts[i].savetimer.Enabled = true;
            }
            //end of recording point
        }

        /// <summary>
        /// Polls Modbus devices into record charts. For each chart, it finds a device whose IP
        /// equals the chart's device path and whose RunningType has the ModbusRunningRecord bit. It
        /// then copies each recorded channel's values, settings and device time into the chart, and
        /// saves points for those channels once the chart's record rate has elapsed.
        /// </summary>
        private void ModeBusRecordTimer_Tick(object sender, System.EventArgs e)
        {
            // The timer is off while the tick runs and is switched back on at the end, even after
            // an error. This way a second tick cannot start in the meantime, for instance while
            // the error message box is pumping messages.
            ModeBusRecordTimer.Enabled = false;
            int i = 0, index;
            try
            {
                
                UInt64 pattner;
                // The mask is declared outside the chart loop and cleared for each chart before
                // its channels are added.
                UInt64 casttimepattner = 0;
                for (i = 0; i < m_RecordDataCharts.Length; i++)
                {
                    // A deleted chart leaves its slot null; the charts after it still record.
                    if (m_RecordDataCharts[i] == null)
                    {
                        continue;
                    }
                    for (index = 0; index < m_ModbusDeviceMgrServer.Length; index++)
                    {
                        // Devices with an empty IP are unused slots and never match. If no device
                        // matches, index ends at the array length and the chart is left alone this
                        // tick.
                        if (m_ModbusDeviceMgrServer[index].IP != "" && m_RecordDataCharts[i].m_recordWgt.m_DevicePath == m_ModbusDeviceMgrServer[index].IP && (m_ModbusDeviceMgrServer[index].RunningType & ModbusRunningRecord) == ModbusRunningRecord)
                        {
                            break;
                        }
                    }
                    if (index < m_ModbusDeviceMgrServer.Length)
                    {
                        DateTime prevtime = m_RecordDataCharts[i].m_recordWgt.PrevRecordTime;
                        // The device time is cut to whole seconds, so the rate check compares
                        // times at one-second resolution.
                        DateTime newtime = new DateTime(m_ModbusDeviceMgrServer[index].DeviceTime.Year, m_ModbusDeviceMgrServer[index].DeviceTime.Month, m_ModbusDeviceMgrServer[index].DeviceTime.Day, m_ModbusDeviceMgrServer[index].DeviceTime.Hour, m_ModbusDeviceMgrServer[index].DeviceTime.Minute, m_ModbusDeviceMgrServer[index].DeviceTime.Second);
                        // On a chart's first record, the previous time is set to the device time
                        // and the sample is taken at once; otherwise the elapsed time is checked
                        // first.
                        if (!m_RecordDataCharts[i].m_IsFirstRecordData)//if it is first record create a prev time else calculate the time span
                        {
                            // Worked example: with m_RecordRate 1000 and PrevRecordTime 10:00:00,
                            // a device time of 10:00:00 gives 0 ms and is skipped, while 10:00:01
                            // gives 1000 ms and is recorded.
                            TimeSpan ts = newtime - prevtime;
                            // Too early for the next sample. Only this chart is skipped until the
                            // next tick.
                            if (ts.TotalMilliseconds < m_RecordDataCharts[i].m_recordWgt.m_RecordRate)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            m_RecordDataCharts[i].m_recordWgt.PrevRecordTime = newtime;
                        }
                        casttimepattner = 0;
                        for (int j = 0; j < m_RecordDataCharts[i].m_recordWgt.m_RecordChannels.Count; j++)
                        {
                            pattner = (UInt64)0x0001;
                            // m_RecordChannels holds 1-based channel numbers as strings. id-1
                            // indexes both the chart's channel values and the device's channels,
                            // so the device needs at least id channels.
                            int id = Int32.Parse((string)m_RecordDataCharts[i].m_recordWgt.m_RecordChannels[j]);
                            // Every field is copied from the device channel, and the device's
                            // alarm types are stored into the chart's alarm status fields as
                            // bytes.
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].val = (float)m_ModbusDeviceMgrServer[index].channels[id - 1].value;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].statue = (byte)m_ModbusDeviceMgrServer[index].channels[id - 1].status;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].low = m_ModbusDeviceMgrServer[index].channels[id - 1].low;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].mid = m_ModbusDeviceMgrServer[index].channels[id - 1].mid;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].high = m_ModbusDeviceMgrServer[index].channels[id - 1].high;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm1SP = m_ModbusDeviceMgrServer[index].channels[id - 1].alarm1SP;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm2SP = m_ModbusDeviceMgrServer[index].channels[id - 1].alarm2SP;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm3SP = m_ModbusDeviceMgrServer[index].channels[id - 1].alarm3SP;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm4SP = m_ModbusDeviceMgrServer[index].channels[id - 1].alarm4SP;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm5SP = m_ModbusDeviceMgrServer[index].channels[id - 1].alarm5SP;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm1Status = (byte)m_ModbusDeviceMgrServer[index].channels[id - 1].alarm1Type;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm2Status = (byte)m_ModbusDeviceMgrServer[index].channels[id - 1].alarm2Type;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm3Status = (byte)m_ModbusDeviceMgrServer[index].channels[id - 1].alarm3Type;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm4Status = (byte)m_ModbusDeviceMgrServer[index].channels[id - 1].alarm4Type;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].alarm5Status = (byte)m_ModbusDeviceMgrServer[index].channels[id - 1].alarm5Type;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].engUnit = m_ModbusDeviceMgrServer[index].channels[id - 1].engUnit;
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].tag = m_ModbusDeviceMgrServer[index].channels[id - 1].pointTag;
                            // Each channel and the chart's CtlGlobalDateTime get the device time
                            // cut to whole seconds, built the same way as newtime.
                            DateTime dt = new DateTime(m_ModbusDeviceMgrServer[index].DeviceTime.Year, m_ModbusDeviceMgrServer[index].DeviceTime.Month, m_ModbusDeviceMgrServer[index].DeviceTime.Day, m_ModbusDeviceMgrServer[index].DeviceTime.Hour, m_ModbusDeviceMgrServer[index].DeviceTime.Minute, m_ModbusDeviceMgrServer[index].DeviceTime.Second);
                            m_RecordDataCharts[i].m_recordWgt.m_RecordChannelVals[id - 1].dtime = dt;
                            m_RecordDataCharts[i].CtlGlobalDateTime = dt;
                            // Unlike the OPC path, every recorded channel adds its bit here, e.g.
                            // channels 2 and 5 give 2 + 16 = 18.
                            pattner = pattner << ((id - 1));
                            casttimepattner += pattner;

                        }
                        if (casttimepattner > (UInt64)(0x03FFFF))
                        {
                            casttimepattner = (UInt64)(0x03FFFF);
                        }
                        // ModbusSavePoints takes only the mask; the channel values were written
                        // into the chart just above.
                        m_RecordDataCharts[i].ModbusSavePoints(casttimepattner);
                        if (m_RecordDataCharts[i].m_RecordPointIndex > 600)
                        {
                            m_RecordDataCharts[i].m_RecordPointIndex = 0;
                            m_RecordDataCharts[i].savetimer.Enabled = true;
                        }
                    }
                   
                }

            }
            catch (Exception excep)
            {
                // An exception in any chart ends the loop for this tick, so later charts are
                // skipped, and its message is shown to the user.
                MessageBox.Show(excep.Message);
            }
             ModeBusRecordTimer.Enabled = true;
        }

        private void mutecheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            // ShowLive is the flag _UpdateServerItems checks before each grid refresh, so a
            // checked box turns live grid updates on.
            ShowLive = mutecheckbox.Checked;
        }

        /// <summary>
        /// Tears down on form close. It stops active recordings, removes OPC client controls, halts
        /// timers, disconnects the three OPC server tables and disposes helper forms. It then logs
        /// the user out, clears lists, closes FTP and Modbus, and writes the setup last. Any
        /// exception stops the remaining steps without a message; e.Cancel is never set, so the
        /// form closes either way.
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                
                for (int i = 0; i < m_RecordDataCharts.Length; i++)
                {
                    if (m_RecordDataCharts[i] == null)
                    {
                        continue;
                    }
                    //In case shut down these record devices
                    if (m_RecordDataCharts[i].m_recordWgt.m_RecordOn)
                    {
                        // StopTheRecord is called only for charts whose m_RecordOn is set.
                        m_RecordDataCharts[i].StopTheRecord();
                    }
                }
              
                // Client controls are removed only when m_ClientUsed is NORDY. The regular server
                // table is walked over 50 slots and the view and record tables over
                // Max_RecordDataChart slots, with MAX_CLIENT clients each.
                for (int i = 0; i < 50; i++)
                {
                    for (int j = 0; j < MAX_CLIENT; j++)
                    {
                        if(m_ClientUsed == "NORDY")
                        {
                            // The client is cast through OPCServer to Control so it can be taken
                            // out of the form's Controls.
                            this.Controls.Remove((Control)(OPCServer)OpcServers[i].m_MyClient[j].m_MyClassClient);
                        }
                    }
                }
                for (int i = 0; i < Max_RecordDataChart; i++)
                {
                    for (int j = 0; j < MAX_CLIENT; j++)
                    {
                        if (m_ClientUsed == "NORDY")
                        {
                            this.Controls.Remove((Control)(OPCServer)m_OpcRealTimeViewServers[i].m_MyClient[j].m_MyClassClient);
                        }
                    }
                }
                for (int i = 0; i < Max_RecordDataChart; i++)
                {
                    for (int j = 0; j < MAX_CLIENT; j++)
                    {
                        if (m_ClientUsed == "NORDY")
                        {
                            this.Controls.Remove((Control)(OPCServer)m_RecordOpcServers[i].m_MyClient[j].m_MyClassClient);
                        }
                    }
                }
                // Suspending layout keeps the removals and clears below from triggering layout
                // passes on these grids and the plot.
                dataGrid.SuspendLayout();
                dataChartPlot.SuspendLayout();
                alarmGrid.SuspendLayout();
                eventGrid.SuspendLayout();
                memoGrid.SuspendLayout();

                // The timers are stopped before the servers disconnect, so no tick runs against
                // servers that are half closed.
                widgetUpdateTimer.Enabled = false;
                trendUpdateTimer.Enabled = false;
                viewWidgetUpdatetimer.Enabled = false;
                viewTrendUpdatetimer.Enabled = false;
                supervisizetimer.Enabled = false;
                livedisplaytimer.Enabled = false;
                memoryChecktimer.Enabled = false;


                //OPC close
                for (int i = 0; i < 50; i++)
                {
                    // Here a ServerID of 255 ends the walk, so only the slots before the first
                    // unused one are disconnected.
                    if (OpcServers[i].ServerID == 255)
                    {
                        break;
                    }
                    // Each server is disconnected through its first client. The two flags differ
                    // per table: false,false for regular servers, false,true for view servers and
                    // true,false for record servers.
                    OpcServers[i].m_MyClient[0]._Disconnect(OpcServers, i, false, false);
                }
                //close view 
                for (int i = 0; i < Max_RecordDataChart; i++)
                {
                    if (m_OpcRealTimeViewServers[i].ServerID == 255)
                    {
                        break;
                    }
                    m_OpcRealTimeViewServers[i].m_MyClient[0]._Disconnect(m_OpcRealTimeViewServers, i, false, true);
                }
                for (int i = 0; i < Max_RecordDataChart; i++)
                {
                    if (m_RecordOpcServers[i].ServerID == 255)
                    {
                        break;
                    }
                    m_RecordOpcServers[i].m_MyClient[0]._Disconnect(m_RecordOpcServers, i, true, false);
                }
                // Disposed helper forms are set to null, so a later null check sees them as gone.
                if (m_ChanCalForm != null)
                {
                    m_ChanCalForm.Dispose();
                    m_ChanCalForm = null;
                }
                if (m_ConditionalChanCalForm != null)
                {
                    m_ConditionalChanCalForm.Dispose();
                    m_ConditionalChanCalForm = null;
                }
                if (this.m_SummaryGrid != null)
                {
                    m_SummaryGrid.Dispose();
                    m_SummaryGrid = null;
                }
                // The logout is logged only when an index other than -9999 is set. The index is
                // set to -9999 right after, so a repeated call logs nothing.
                if (m_userIndex != -9999)
                {
                    string activityname = usertextBox.Text + " Logout";
                    WriteToLogFile(activityname);
                }

                // The bounds check guards the list access. The password entry is changed only when
                // Active, and the changed entry is written back into PasswordList at the same
                // index.
                if (MainForm.m_userIndex >= 0 && MainForm.m_userIndex < MainForm.PasswordList.Count)
                {
                    S_Password tmpass = (S_Password)MainForm.PasswordList[MainForm.m_userIndex];
                    if (tmpass.Active)
                    {
                        tmpass.Login = false;
                        tmpass.Logout = true;
                        MainForm.PasswordList[MainForm.m_userIndex] = (S_Password)tmpass;
                    }
                }
                m_userIndex = -9999;

                // Only ConfigCompareCtl children are disposed here. The Clear that follows removes
                // the panel's other controls without disposing them.
                for (int i = 0; i < configactivitytoppanel.Controls.Count; i++)
                {
                    if (configactivitytoppanel.Controls[i].Name == "ConfigCompareCtl")
                    {
                        configactivitytoppanel.Controls[i].Dispose();
                    }
                }
                configactivitytoppanel.Controls.Clear();
                m_LogActivities.Clear();
                m_DeviceLogInfoList.Clear();
                m_PrintSelectedRows.Clear();
                m_PrintTagRows.Clear();
                m_PrintTagColumns.Clear();
                // The keep-alive timer is stopped first, then the loop waits until m_FTPKeepAlive
                // is false. A keep-alive already under way therefore finishes before Disconnect.
                if (m_FTPClient.IsConnected == true)
                {
                    ftpkeepalivetimer.Enabled = false;
                    do
                    {

                    } while (m_FTPKeepAlive == true);
                    m_FTPClient.Disconnect();
                }
                m_FTPFileList.Clear();
                ftpkeepalivetimer.Enabled = false;
                m_FTPKeepAlive = false;
                if (File.Exists(MainForm.AppPath + "\\Livedata_bk.bmp"))
                {
                    File.Delete(MainForm.AppPath + "\\Livedata_bk.bmp");
                }
                // Only in MODBUS mode is receiving stopped on each of the 50 device slots that has
                // an IP. The record timer is switched off as well, so no poll runs afterwards.
                if (m_ClientUsed == "MODBUS")
                {
                    for (int i = 0; i < 50; i++)
                    {
                        if (m_ModbusDeviceMgrServer[i].IP != "")
                        {
                            m_ModbusDeviceMgrServer[i].myModbus.Modbus_ReceiveStop();
                        }
                    }
                    ModeBusRecordTimer.Enabled = false;
                }
                // The setup is written last, so it is reached only when every teardown step above
                // finished without an exception.
                WriteSetups();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Offers the .dev files in AppPath for deletion. The dialog gets bare file names, and the
        /// chosen one is joined back onto AppPath and deleted if it still exists. Cancel leaves all
        /// files alone, and a failed delete is ignored without a message.
        /// </summary>
        private void deletefileBtn_Click(object sender, System.EventArgs e)
        {
            // Only files matching *.dev directly in AppPath are listed; subfolders are not
            // searched.
            string[] prejobs = System.IO.Directory.GetFiles(MainForm.AppPath, "*.dev");
            int i;
            for (i = 0; i < prejobs.Length; i++)
            {
                // Only the file name is kept. The full path is rebuilt
                // from AppPath when the file is deleted.
                prejobs[i] = System.IO.Path.GetFileName(prejobs[i]);
            }
            DeleteFileDlg tmpdlg = new DeleteFileDlg(prejobs);
            DeleteFileLanguageChange(tmpdlg);
            if (tmpdlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string activefile = MainForm.AppPath + "\\" + tmpdlg.SelectedFile;
                    if (File.Exists(activefile))
                    {
                        File.Delete(activefile);
                    }
                }
                catch
                {
                }
            }

        }

        private void designpageHScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Slides the top panel left by the scroll value, e.g. a value of 120 puts the panel at
            // X = -120 while Y stays the same.
            designpageTopPanel.Location = new Point(-designpageHScrollBar.Value, designpageTopPanel.Location.Y);
        }

   }

}
