/*
 * Holds one recorder configuration as a tree of mutable structs inside Cdata: system, network and
 * recording settings, plus list holders for alarms, digital I/O, passwords, languages, displays,
 * views and channels. Because every member is a struct field, a newly created Cdata has each
 * holder at its default, with its array null, until a holder built by its count constructor is
 * assigned. Copying a holder copies its flags but still shares its array, so element edits through
 * either copy show in both. Apart from those constructors there is no behaviour here; fields are
 * read and written directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using AlarmSpace;
using ChannelSpace;
using DigitalIoSpace;
using DisplaySpace;
using LanguageSpace;
using PasswordSpace;
using ViewSpace;

namespace DCconfig
{
    /// <summary>
    /// Recorder configuration as separate structs. Each struct with an array gets its array only
    /// through its count constructor.
    /// </summary>
    public class Cdata
    {
        /// <summary>
        /// Inside Cdata and its nested structs the simple name System finds this field before the
        /// namespace, so a name written as System.Something in this class resolves against SysT;
        /// the using directives let types such as DateTime and Color be named without that prefix.
        /// </summary>
        public SysT System;
        public NetW NetWork;
        public Recor Record;

        public struct AlrM
        {
            public bool MasterEnable;
            public bool AlarmMute;
            public bool NotifyEnable;
            public AlarmData[] Alarm;

            /// <summary>
            /// The Alarm array is sized by num. A default AlrM has a null Alarm array.
            /// </summary>
            public AlrM(int num)
            {
                // A num of zero gives an empty array and a negative num makes this allocation
                // throw OverflowException; elements start at AlarmData's default value.
                Alarm = new AlarmData[num];
                MasterEnable = false;
                AlarmMute = false;
                NotifyEnable = false;
            }
        };

        /// <summary>
        /// Until assigned, Alarms is default(AlrM): all three flags false and Alarm null, so
        /// indexing it throws NullReferenceException.
        /// </summary>
        public AlrM Alarms;
        public struct DigM
        {
            public bool InMasterEnable;
            public bool OutMasterEnable;
            public DigitalData[] DigIO;

            /// <summary>
            /// A default DigM has a null DigIO array.
            /// </summary>
            public DigM(int num)
            {
                // Sized only by num; a count of 8 gives indices 0 to 7, and a later change of
                // count needs a newly constructed DigM.
                DigIO = new DigitalData[num];
                InMasterEnable = false;
                OutMasterEnable = false;

            }
        };

        public DigM DigitalIO;
        public struct PassW
        {
            public int Retries;
            public MasterEnable MasterEnable;
            public Password[] Password;

            /// <summary>
            /// A default PassW has a null Password array.
            /// </summary>
            public PassW(int num)
            {
                // Retries is set to 0 and Password sized to num, so a PassW built with 4 holds
                // four default Password entries and allows no retries until changed.
                Password = new Password[num];

                MasterEnable = new MasterEnable();
                Retries = 0;
            }
        };

        public PassW Passwords;
        public struct LanG
        {

            public Language[] Language;

            public LanG(int num)
            {
                Language = new Language[num];
            }
        };

        public LanG Languages;
        public struct DisP
        {
            public Displays[] Display;
            public bool AutoRotate;

            public DisP(int num)
            {
                // As with the other holders, the array length is fixed here; AutoRotate is the
                // only other state and starts false.
                Display = new Displays[num];            
                AutoRotate = false;
            }
        };

        public DisP Displays;
        public struct ViW
        {
             public Views[] View;

             public ViW(int num)
            {
                View = new Views[num];
              }
        };

        public ViW Views;
        public struct Chan
        {
            public Channels[] Channel;

            public Chan(int num)
            {
                Channel = new Channels[num];
             }
        };

        public Chan Channels;

        /// <summary>
        /// NetW has no constructor, so a default value has every address, name and password string
        /// null and NtpEnable false; nothing here parses or checks the strings.
        /// </summary>
        public struct NetW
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
            public bool NtpEnable;
        };

        /// <summary>
        /// Never constructed in Config. Until something assigns them, RecordChannel and ChanAlarms
        /// are null and the strings are null.
        /// </summary>
        public struct Recor
        {
            /// <summary>
            /// Per-channel recording flags. ChanAlarms is indexed by channel and alarm.
            /// </summary>
            public bool[] RecordChannel;
            /// <summary>
            /// A bool[,] is rectangular, so both the channel and the alarm dimensions are fixed
            /// when it is allocated, and changing either count means allocating a new array.
            /// </summary>
            public bool[,] ChanAlarms;
            public bool DataChartRecording;
            public bool DataChartArmed;
            public string RecordFileName;
            public string RecordDevName;
            public string RecordFolder;
            public string RecordBreakupName;
            public byte RecordHeaderStatus;
            public int RecordDeviceIndex;
            /// <summary>
            /// DateTime fields default to DateTime.MinValue until assigned.
            /// </summary>
            public DateTime RecordStart;
            public DateTime RecordEnd;
            public DateTime RecordLastWrite;
            public bool UseRecordStart;
            public bool UseRecordStop;
            public int RecordInterval;
            public int RecordIntervalIndex;
            public bool RecordAlarms;
            public bool RecordEvents;
            public bool RecordData;
            public int RecordHourIndex;
            public int RecordMinuteIndex;
            public int RecordSecondIndex;
            public int RecordPointIndex;
            public bool RecordStarted;
            public bool ScheduleDaily;
            public bool AlarmTrigEnable;
            public bool ExtTrigEnable;
            public byte ExtTrigInputNo;
            public bool EventTriggered;
            public int EventLevel;
            public bool RecordIsDone;
            public bool MediaAlarmEnable;
            public int MediaAlarmFullIndex;
            public bool MediaAlarmNotify;
            public bool MediaAlarmEventMsgEnable;
            public string MediaAlarmEventMsg;
            public string MediaAlarmAudioFile;
            public int MediaAlarmContact;
            public int RecordFileBreakup;
            public string RecordAvgMethod;
        }

        public struct SysT
        {
            public string ConfigVersion;
            public string FirmwareVirsion;
            public string AnalogFirmwareVirsion;
            public string ConfigMadeFromName;
            public string RecorderModel;
            public string RecorderUnitTag;
            public bool Beeper;
            public string PowerUpDisplayName;
            /// <summary>
            /// MAXchan is a byte, so it holds 0 to 255; storing a larger int needs a cast, which
            /// wraps in an unchecked context (300 becomes 44).
            /// </summary>
            public byte MAXchan;
            public int AmbTempCompIndex;
            public bool _50_60HzReject;
            /// <summary>
            /// Both the Fahrenheit and the Celsius corrections are stored; nothing here keeps them
            /// consistent with each other or with AmbientTempInF.
            /// </summary>
            public float AmbientTempCorrectionF;
            public float AmbientTempCorrectionC;
            public bool AmbientTempInF;
            public int WinTimout;
            public bool UseMousePoint;
            public bool BackLightEnable;
            public int BackLightLevel;
            public int DisplayLightLevel;
            public int BackLightTimeoutIndex;
            /// <summary>
            /// A default SysT leaves this as Color.Empty rather than any visible colour.
            /// </summary>
            public Color MainBackground;
            public int DateFormatIndex;
            public string DateFMT;
            public bool Hr24FMT;
            public string TimeFMT;
            public int ModBusID;
            public int ModBusBaudrate;
            public string UnitLocation;

            /// <summary>
            /// ComP is stored inline in SysT, so copying System or ComPorts into a local and
            /// setting a port there leaves the configuration unchanged; assign through the full
            /// field path instead.
            /// </summary>
            public struct ComP
            {
                public ComPortSpace.ComPorts Port1;
                public ComPortSpace.ComPorts Port2;
                public ComPortSpace.ComPorts Port3;
            };

            public ComP ComPorts;
        };
    };
}
