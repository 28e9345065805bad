/*
 * Defines the data model for comparing recorder configurations. CdataCompare nests one struct per
 * settings area (system, network, recording, alarms, digital I/O, passwords, languages, displays,
 * views, channels), and most of their values are strings. Structs that hold arrays get a
 * constructor whose argument sets the array length. ConfigCompair builds a full configuration from
 * these structs and sizes each array with a literal count. MaxCompair lists limit values, and
 * several of them equal those literals, but ConfigCompair never reads them, so changing a limit
 * means editing both places.
 */
using AlarmSpaceCompair;
using ChannelSpaceCompair;
using ComPortSpaceCompair;
using DigitalIoSpaceCompair;
using PasswordSpaceCompair;
using LanguageSpaceCompair;
using DisplaySpaceCompair;
using ViewSpaceCompair;
using ChannelDataSpaceCompare; 
using ChannelDataCompare;
namespace DCconfigCompare
{
    /// <summary>
    /// Each field here is a struct that this class never constructs, so any array inside one of
    /// them stays null until it is assigned.
    /// </summary>
    public class CdataCompare
    {
        public CdataCompare.SysTCompare System;
        public CdataCompare.NetWCompair NetWork;
        public CdataCompare.RecorCompare Record;
        public CdataCompare.AlrMCompair Alarms;
        public CdataCompare.DigMCompair DigitalIO;
        public CdataCompare.PassWCompair Passwords;
        public CdataCompare.LanGCompair Languages;
        public CdataCompare.DisPCompair Displays;
        public CdataCompare.ViWCompair Views;
        public CdataCompare.ChanCompair Channels;

        #region Compair Structures
        #region System structure
        /// <summary>
        /// Every setting is held as text, including numeric ones such as MAXchan, ModBusBaudrate
        /// and the various indexes, so a reader must parse them before doing any arithmetic.
        /// </summary>
        public struct SysTCompare
        {
            public string ConfigVersion;
            public string FirmwareVirsion;
            public string AnalogFirmwareVirsion;
            public string ConfigMadeFromName;
            public string RecorderModel;
            public string RecorderUnitTag;

            public string Beeper;
            public string PowerUpDisplayName;

            public string MAXchan;

            public string AmbTempCompIndex;
            public string _50_60HzReject;
            public string AmbientTempCorrectionF;
            public string AmbientTempCorrectionC;
            public string AmbientTempInF;
            public string WinTimout;
            public string UseMousePoint;
            public string BackLightEnable;
            public string BackLightLevel;
            public string DisplayLightLevel;
            public string BackLightTimeoutIndex;
            public string MainBackground;
            public string DateFMT;
            public string Hr24FMT;
            public string ModBusID;
            public string ModBusBaudrate;
            public string UnitLocation;

            /// <summary>
            /// ComP is a value type, so copying a SysTCompare copies all three port fields with it.
            /// </summary>
            public ComP ComPorts;

            public struct ComP
            {
                public ComPortSpaceCompair.ComPorts Port1, Port2, Port3;
            }
        }
        #endregion
        #region NetWork Structure
        public struct NetWCompair
        {
            public string IP;
            public string SubNetMask;
            public string Domain;
            public string EmailTo;
            public string EmailFrom;
            public string SMTPip;
            public string SMTPid;
            public string SMTPpw;
            public string NTPip;
            public string NtpEnable;
        }
        #endregion
        #region Alarms Structure
        public struct AlrMCompair
        {
            public string MasterEnable;
            public string AlarmMute;
            public string NotifyEnable;

            public AlarmData[] Alarm;

            /// <summary>
            /// Using this constructor is the only way Alarm gets allocated; a default AlrMCompair
            /// leaves Alarm null and the three flags null rather than empty.
            /// </summary>
            public AlrMCompair(int num)
            {
                Alarm = new AlarmData[num];
                MasterEnable = "";
                AlarmMute = "";
                NotifyEnable = "";
            }
        }
        #endregion
        #region Record Structure
        /// <summary>
        /// There is no constructor, so RecordChannel and the two-dimensional ChanAlarms stay null
        /// until they are assigned, even inside a ConfigCompair.
        /// </summary>
        public struct RecorCompare
        {
            public string[] RecordChannel;
            public string[,] ChanAlarms;
            public string DataChartRecording, DataChartArmed, RecordFileName, RecordDevName, RecordFolder;
            public string RecordBreakupName, RecordHeaderStatus, RecordDeviceIndex;
            public string RecordStart, RecordEnd, RecordLastWrite;
            public string UseRecordStart, UseRecordStop;
            public string RecordInterval, RecordIntervalIndex;
            public string RecordAlarms, RecordEvents, RecordData;
            public string RecordHourIndex, RecordMinuteIndex, RecordSecondIndex, RecordPointIndex;
            public string RecordStarted;
            public string ScheduleDaily;
            public string AlarmTrigEnable;
            public string ExtTrigEnable, ExtTrigInputNo;
            public string EventTriggered, EventLevel;
            public string RecordIsDone;
            public string MediaAlarmEnable;
            public string MediaAlarmFullIndex, MediaAlarmNotify;
            public string MediaAlarmEventMsgEnable, MediaAlarmEventMsg, MediaAlarmAudioFile, MediaAlarmContact;
            public string RecordFileBreakup;
        }
        #endregion
        #region DigitalIO Structure
        public struct DigMCompair
        {
            public string InMasterEnable;
            public string OutMasterEnable;

            public DigitalData[] DigIO;

            /// <summary>
            /// Allocates num DigIO slots and sets both master flags to empty strings; a default
            /// DigMCompair has a null DigIO.
            /// </summary>
            public DigMCompair(int num)
            {
                DigIO = new DigitalData[num];
                InMasterEnable = "";
                OutMasterEnable = "";
            }
        }
        #endregion
        #region Password Structure
        public struct PassWCompair
        {
            public string Retries;
            public MasterEnable MasterEnable;
            public Password[] Password;

            /// <summary>
            /// Allocates num Password slots and sets Retries to an empty string, so a
            /// default-constructed PassWCompair has a null Password array.
            /// </summary>
            public PassWCompair(int num)
            {
                Password = new Password[num];
                MasterEnable = new MasterEnable();
                Retries = "";
            }
        }
        #endregion
        #region Language Structure
        public struct LanGCompair
        {
            public Language[] Language;

            /// <summary>
            /// Allocates num Language slots; without this constructor Language is null.
            /// </summary>
            public LanGCompair(int num)
            {
                Language = new Language[num];
            }
        }
        #endregion
        #region Display Structure
        public struct DisPCompair
        {
            public Displays[] Display;
            public string AutoRotate;

            /// <summary>
            /// Allocates num Display slots and sets AutoRotate to an empty string.
            /// </summary>
            public DisPCompair(int num)
            {
                Display = new Displays[num];
                AutoRotate = "";
            }
        }
        #endregion
        #region Views Structure
        public struct ViWCompair
        {
            public Views[] View;

            /// <summary>
            /// Allocates num View slots; a default ViWCompair has a null View array.
            /// </summary>
            public ViWCompair(int num)
            {
                View = new Views[num];
            }
        }
        #endregion
        #region Channels Structure
        public struct ChanCompair
        {
            public Channels[] Channel;

            /// <summary>
            /// Allocates num Channel slots; a default ChanCompair has a null Channel array.
            /// </summary>
            public ChanCompair(int num)
            {
                Channel = new Channels[num];
            }
        }
        #endregion

        #endregion
    }
}
namespace DCconfigCompare
{
    /// <summary>
    /// Field initializers run for each new ConfigCompair, so each instance gets its own arrays.
    /// System, Record and Network have no initializer and keep their defaults, with null strings
    /// and null arrays.
    /// </summary>
    public class ConfigCompair
    {
        #region Compair Structures and MaxMiniLimits
        /// <summary>
        /// Each ConfigCompair gets its own MaxCompair, whose readonly values stay fixed for the
        /// life of that instance.
        /// </summary>
        public MaxCompair MaxLimits = new MaxCompair();
        public CdataCompare.SysTCompare System;
        /// <summary>
        /// 18 equals MaxCompair.maxTotalChannels, which is 12 real channels plus 6 virtual ones.
        /// </summary>
        public CdataCompare.ChanCompair Channels = new CdataCompare.ChanCompair(18);
        /// <summary>
        /// 90 equals MaxCompair.maxAlarms.
        /// </summary>
        public CdataCompare.AlrMCompair Alarms = new CdataCompare.AlrMCompair(90);

        public CdataCompare.RecorCompare Record;

        public CdataCompare.NetWCompair Network;

        public CdataCompare.LanGCompair Languages = new CdataCompare.LanGCompair(1);
        public CdataCompare.PassWCompair Passwords = new CdataCompare.PassWCompair(10);
        /// <summary>
        /// 12 equals both maxChannels and maxRelays in MaxCompair.
        /// </summary>
        public CdataCompare.DigMCompair DigitalIO = new CdataCompare.DigMCompair(12);
        /// <summary>
        /// 50 equals MaxCompair.maxDisplays; 10 for Passwords and Views likewise equals
        /// maxPasswords and maxViews.
        /// </summary>
        public CdataCompare.DisPCompair Displays = new CdataCompare.DisPCompair(50);
        /// <summary>
        /// Sized to 18 like Channels, one value per total channel; its DateS starts at
        /// DateTime.MinValue because new DateTime() was used.
        /// </summary>
        public ChannelDataCompare.CDataCompare.CdSCompare CurrentChannelValues = new ChannelDataCompare.CDataCompare.CdSCompare(18);
        public CdataCompare.ViWCompair Views = new CdataCompare.ViWCompair(10);

        public ChannelSpaceCompair.Channels SetupChan;
        #endregion
    }

    /// <summary>
    /// The limits are readonly instance fields, so they are fixed once an instance is constructed.
    /// For each bar-graph layout the half-size count is double the full-size count: 6 and 12
    /// vertical, 8 and 16 horizontal, 12 and 24 digital. Trend layouts differ, with 2 half, 1 full
    /// and 1 two-thirds.
    /// </summary>
    public class MaxCompair
    {
        public readonly int maxAlarms = 90;
        public readonly int maxPasswords = 10;
        public readonly int maxLanguages = 1;
        public readonly int maxDisplays = 50;
        public readonly int maxViews = 10;
        public readonly int maxChannels = 12;
        public readonly int maxVirtualChannels = 6;
        public readonly int maxRelays = 12;
        public readonly int maxTotalChannels = 18;   // maxChannels + maxVirtualChannels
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
