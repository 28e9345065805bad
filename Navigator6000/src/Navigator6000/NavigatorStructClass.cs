/*
 * Groups plain data records inside one container class, with no behavior of their own.
 * S_ChanRequire describes one channel: each quantity, from value through pointTag, is a group of
 * four fields holding the value, a _needed flag, a tag name and an alliance string. S_ModbusServre
 * describes a Modbus server and carries an array of these channel records, while S_erver describes
 * an OPC server with its items table, client array and per-client flag arrays.
 */
namespace Navigator6000
{
    /// <summary>
    /// The class has no fields, so the structs are reached through it by name, as in
    /// NavigatorStructClass.S_ChanRequire.
    /// </summary>
    public class NavigatorStructClass
    {
        public NavigatorStructClass()
        {
        }

        /// <summary>
        /// As a struct, a default S_ChanRequire has every _needed flag false, every number zero and
        /// every string null, and reading an element out of an array gives an independent copy
        /// whose changes do not reach the array.
        /// </summary>
        public struct S_ChanRequire
        {
            public float value;
            public bool value_needed;
            public string value_tagName;
            public string value_alliance;

            /// <summary>
            /// The status and alarm type fields are ushort while the levels and setpoints are
            /// float, and engUnit and pointTag hold strings.
            /// </summary>
            public ushort status;
            public bool status_needed;
            public string status_tagName;
            public string status_alliance;

            public float low;
            public bool low_needed;
            public string low_tagName;
            public string low_alliance;

            public float mid;
            public bool mid_needed;
            public string mid_tagName;
            public string mid_alliance;

            public float high;
            public bool high_needed;
            public string high_tagName;
            public string high_alliance;

            public float alarm1SP;
            public bool alarm1SP_needed;
            public string alarm1SP_tagName;
            public string alarm1SP_alliance;

            public float alarm2SP;
            public bool alarm2SP_needed;
            public string alarm2SP_tagName;
            public string alarm2SP_alliance;

            public float alarm3SP;
            public bool alarm3SP_needed;
            public string alarm3SP_tagName;
            public string alarm3SP_alliance;

            public float alarm4SP;
            public bool alarm4SP_needed;
            public string alarm4SP_tagName;
            public string alarm4SP_alliance;

            public float alarm5SP;
            public bool alarm5SP_needed;
            public string alarm5SP_tagName;
            public string alarm5SP_alliance;

            public ushort alarm1Type;
            public bool alarm1Type_needed;
            public string alarm1Type_tagName;
            public string alarm1Type_alliance;

            public ushort alarm2Type;
            public bool alarm2Type_needed;
            public string alarm2Type_tagName;
            public string alarm2Type_alliance;

            public ushort alarm3Type;
            public bool alarm3Type_needed;
            public string alarm3Type_tagName;
            public string alarm3Type_alliance;

            public ushort alarm4Type;
            public bool alarm4Type_needed;
            public string alarm4Type_tagName;
            public string alarm4Type_alliance;

            public ushort alarm5Type;
            public bool alarm5Type_needed;
            public string alarm5Type_tagName;
            public string alarm5Type_alliance;

            public string engUnit;
            public bool engUnit_needed;
            public string engUnit_tagName;
            public string engUnit_alliance;

            public string pointTag;
            public bool pointTag_needed;
            public string pointTag_tagName;
            public string pointTag_alliance;
        }

        /// <summary>
        /// Copying this struct copies the references, so two copies share the same channels array,
        /// Grid and myModbus objects.
        /// </summary>
        public struct S_ModbusServre
        {
            public string IP;
            public string Description;//server properties
            public int UpdateRate;
            public bool IsDeviceManager;
            public bool IsRealTimeView;
            public bool IsRecording;
            public byte RunningType; //NDIS6000 = 0, NDIS6000L = 1, V7000 = 2
            public System.DateTime DeviceTime;
            public OPCDeviceGrid Grid;//server grid
            public MyModbus myModbus;
            public S_ChanRequire[] channels;
        }

        //OPC Server Structure
        public struct S_erver
        {
            public string Path;  // ||path for real-time data
            public string appID;
            public string Description;
            public byte ServerID;
            /// <summary>
            /// Hashtable is untyped, so values read from it need a cast to the type named in the
            /// trailing comment.
            /// </summary>
            public System.Collections.Hashtable ItemsHT;//<string, B_Tag>
            public OPCDeviceGrid Grid;//server grid
            public int UpdateRate;
            //  the following fields are for connection status display
            public bool ReceiveData;
            public int DataActivityCount; //increments with every received data
            public int DataActivityEndCount;
            public int ConnectionRetryCount;
            public MClientClass[] m_MyClient;//client
            /// <summary>
            /// Nothing ties the lengths of these arrays to m_MyClient or to each other, and a
            /// default S_erver leaves all of them null until allocated.
            /// </summary>
            public bool[] m_bServerChanged;
            public bool[] m_bGroupsChanged;
            public bool[] m_bGroupChanged;
            public bool[] m_bItemsChanged;
            public bool[] m_bItemChanged;
            public bool[] m_bServerConnected;
            public int[] GroupHandles;
            public Opc_Item.Itm[] OpcItem;
        }
    }
}
