/*
 * Settings dialog for one record widget. Load copies the public m_ fields into the controls, the
 * user edits them, and okbtn_Click checks the input in a fixed order before writing the accepted
 * values back and closing with OK. The m_ fields are the state shared between those two directions
 * and with the code that shows the dialog, which reads them after it closes. Channel colours
 * travel through each channel check box's BackColor: Load sets it, chan1colorbtn_Click changes it
 * and okbtn_Click reads it back. The checks also consult MainForm.m_RecordDataCharts,
 * m_ModbusDeviceMgrServer and m_DeviceManagers, so a device or file in use elsewhere is refused.
 * Load works out which controls are editable from m_RecordOn and from whether a device path is
 * already fixed, and RecordWidgetLanguageChange relabels the controls from LANGUAGE.csv.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Navigator6000;

namespace Navigator6000
{
	/// <summary>
	/// Settings dialog for one record widget. Its public m_ fields hold the accepted configuration,
	/// and okbtn_Click compares them with other widgets reached through
	/// MainForm.m_RecordDataCharts.
	/// </summary>
	public class RecordWidget : System.Windows.Forms.Form
	{
        /// <summary>
        /// Sizes m_RecordChannelVals, ConfigHistory and AlarmStatus. The eighteen channel check
        /// boxes and colour buttons are separate named controls, so changing this value also means
        /// adding or removing controls and switch cases.
        /// </summary>
        private const int Max_Channels = 18;
        /// <summary>
        /// Second dimension of AlarmStatus: five alarms per channel, the same count as the alarm
        /// set points and status bytes in S_Channel.
        /// </summary>
        private const int Max_Alarms = 5;
        /// <summary>
        /// Indexed as [channel index, alarm index], so it has Max_Channels rows of Max_Alarms
        /// flags. The constructor creates it with every entry false.
        /// </summary>
        public bool[,] AlarmStatus;

        /// <summary>
        /// Channel N is stored at index N-1. For example, channel 1 is index 0 and channel 18 is
        /// index 17. Load and okbtn_Click both rely on this mapping.
        /// </summary>
        public S_Channel[] m_RecordChannelVals = new S_Channel[Max_Channels];

        /// <summary>
        /// Per-channel record kept in m_RecordChannelVals. Within this dialog only chanColor passes
        /// between the fields and the controls; the constructor zeroes the numbers and sets the
        /// strings to empty rather than null.
        /// </summary>
        public struct S_Channel
        {
            public float val;
            public byte statue;
            public DateTime dtime;
            public float low;
            public float mid;
            public float high;
            public string engUnit;
            public string tag;
            /// <summary>
            /// The five set points, alarm1SP to alarm5SP, pair by number with alarm1Status to
            /// alarm5Status below. All ten start at 0.
            /// </summary>
            public float alarm1SP;
            public float alarm2SP;
            public float alarm3SP;
            public float alarm4SP;
            public float alarm5SP;
            public byte alarm1Status;
            public byte alarm2Status;
            public byte alarm3Status;
            public byte alarm4Status;
            public byte alarm5Status;
            /// <summary>
            /// The constructor starts it at Bisque. Load writes it onto the channel check box, and
            /// okbtn_Click copies it back on an accepted OK.
            /// </summary>
            public Color chanColor;
        }


        #region RecordWidget configuration parameters
        /// <summary>
        /// Holds either a device manager Path picked from the combo or four octets joined with
        /// dots. An empty string means no device has been chosen yet, and Load only leaves the
        /// chart choice open in that case.
        /// </summary>
        public string m_DevicePath;
        /// <summary>
        /// Trimmed description saved on OK. When it is not empty it wins over the device manager's
        /// own description in datachartcomboBox_SelectedIndexChanged.
        /// </summary>
        public string m_DeviceDescription;
        /// <summary>
        /// In milliseconds. The value is shown in seconds with integer division, so 1000 displays
        /// as "1".
        /// </summary>
        public int m_DeviceRate;
        /// <summary>
        /// This and m_AutoStart are copied from the two radio buttons at the start of every OK
        /// click, before any check runs, so a rejected OK still changes them.
        /// </summary>
        public bool m_ManualStart;
        public bool m_AutoStart;
        /// <summary>
        /// Not set by this dialog. When true, Load disables the configuration controls and the
        /// browse button, leaving only colours, Alarms and OK/Cancel.
        /// </summary>
        public bool m_RecordOn;
        /// <summary>
        /// Updated only by an accepted OK in Auto mode. In Manual mode the earlier value stays,
        /// which can be the constructor's 1754.
        /// </summary>
        public DateTime m_RecordStartTime;
        public DateTime m_RecordStopTime;
        /// <summary>
        /// Holds two-digit strings "01" to "18" in ascending channel order, rebuilt on every
        /// accepted OK. Load parses them with short.Parse and ignores any number outside 1 to 18.
        /// </summary>
        public ArrayList m_RecordChannels;
        /// <summary>
        /// Full path chosen through the save dialog, trimmed. okbtn_Click compares it with every
        /// other widget's file to detect a clash.
        /// </summary>
        public string m_RecordFile;
        /// <summary>
        /// In milliseconds. okbtn_Click only accepts 2000 or 4000, which the dialog shows as "2" or
        /// "4".
        /// </summary>
        public int m_RecordRate;
        /// <summary>
        /// Written from the Alarms check box on each accepted OK. The constructor's true matches
        /// the designer, which starts that box checked.
        /// </summary>
        public bool m_RecordAlarms;


        /// <summary>
        /// Property over the public field m_PrevRecordPTTime, so reading or writing either one sees
        /// the same value.
        /// </summary>
        public DateTime PrevRecordTime
        {
            get { return m_PrevRecordPTTime; }
            set { m_PrevRecordPTTime = value; }
        }
        /// <summary>
        /// This and m_RecordPTTime start at DateTime(1,1,1), which is DateTime.MinValue. Nothing
        /// else in this dialog changes them.
        /// </summary>
        public DateTime m_PrevRecordPTTime;
        public DateTime m_RecordPTTime;
        #endregion

        #region RecordWidget configuration history.

        /// <summary>
        /// One entry per channel in ConfigHistory. The constructor and ResetConfigHistory fill
        /// every entry with the same numbers and empty strings.
        /// </summary>
        public struct CfgHistory
        {
            public float Low;
            public float Mid;
            public float High;
            public string Tag;
            public string EngUnits;
        }
        /// <summary>
        /// Sized by Max_Channels. Each of its 18 entries is reset by the constructor loop and by
        /// ResetConfigHistory.
        /// </summary>
        public CfgHistory[] ConfigHistory = new CfgHistory[Max_Channels];

        #endregion

        public System.Windows.Forms.Label descriptionlabel;
		/// <summary>
		/// Its Enabled state also acts as a switch: okbtn_Click only runs the device-in-use checks
		/// while this box is enabled.
		/// </summary>
		public System.Windows.Forms.TextBox descriptionTextBox;
        /// <summary>
        /// First of the four octet boxes, each with MaxLength 3. The KeyUp handlers move focus
        /// along them in order 1, 2, 3, 4.
        /// </summary>
        public System.Windows.Forms.TextBox iptextbox1;
        public System.Windows.Forms.Label ipdot1;
        public System.Windows.Forms.TextBox iptextbox2;
		public System.Windows.Forms.Label ipdot2;
		public System.Windows.Forms.TextBox iptextBox3;
        public System.Windows.Forms.Label ipdot3;
        public System.Windows.Forms.TextBox iptextBox4;
		public System.Windows.Forms.GroupBox channelgroupBox;
		public System.Windows.Forms.GroupBox recordGroupBox;
		/// <summary>
		/// Manual and Auto sit in the same group box, so WinForms lets only one of them be checked
		/// at a time.
		/// </summary>
		public System.Windows.Forms.RadioButton manualradioBtn;
		public System.Windows.Forms.RadioButton armradiobtn;
        public System.Windows.Forms.Label startRecordlabel;
        public System.Windows.Forms.Label stopRecordlabel;
        /// <summary>
        /// Both pickers use the custom format MM/dd/yyyy HH:mm:ss with up-down arrows. They start
        /// disabled and are enabled only in Auto mode.
        /// </summary>
        public System.Windows.Forms.DateTimePicker recordStartdateTimePicker;
		public System.Windows.Forms.DateTimePicker stoprecorddateTimePicker;
        /// <summary>
        /// Each of the eighteen channel check boxes carries two values: Checked is the channel
        /// selection and BackColor is the channel colour.
        /// </summary>
        public System.Windows.Forms.CheckBox chan1checkBox;
        public System.Windows.Forms.CheckBox chan2checkBox;
        public System.Windows.Forms.CheckBox chan3checkBox;
		public System.Windows.Forms.CheckBox chan6checkBox;
		public System.Windows.Forms.CheckBox chan5checkBox;
        public System.Windows.Forms.CheckBox chan4checkBox;
        public System.Windows.Forms.CheckBox chan9checkBox;
        public System.Windows.Forms.CheckBox chan8checkBox;
		public System.Windows.Forms.CheckBox chan7checkBox;
		public System.Windows.Forms.CheckBox chan12checkBox;
        public System.Windows.Forms.CheckBox chan11checkBox;
        public System.Windows.Forms.CheckBox chan10checkBox;
		public System.Windows.Forms.CheckBox chan15checkBox;
		/// <summary>
		/// The only channel check box whose name ends in 1. Every per-channel block in this class
		/// refers to it by this exact name.
		/// </summary>
		public System.Windows.Forms.CheckBox chan14checkBox1;
        public System.Windows.Forms.CheckBox chan13checkBox;
        public System.Windows.Forms.CheckBox chan18checkBox;
        public System.Windows.Forms.CheckBox chan17checkBox;
        public System.Windows.Forms.CheckBox chan16checkBox;
        public System.Windows.Forms.Label filenamelabel;
		/// <summary>
		/// Set to ReadOnly in the designer, so filebrowsebtn_Click is the only way its text
		/// changes.
		/// </summary>
		public System.Windows.Forms.TextBox filenametextBox;
		public System.Windows.Forms.Button filebrowsebtn;
		public System.Windows.Forms.Button okbtn;
		public System.Windows.Forms.Button cancelbtn;
        public System.Windows.Forms.Label datachartlabel;
        public System.Windows.Forms.Label recordratelabel;
		/// <summary>
		/// Shows the record rate in seconds. Load replaces its designer text "1" with m_RecordRate
		/// / 1000, so the default 2000 appears as 2.
		/// </summary>
		public System.Windows.Forms.TextBox recordRatetextBox;
		/// <summary>
		/// DropDownList style means only listed items can be picked. Load rebuilds the list with
		/// "(None)" at index 0.
		/// </summary>
		public System.Windows.Forms.ComboBox datachartcomboBox;
		private System.Windows.Forms.Label orlabel;
		public System.Windows.Forms.Label datachartRatelabel;
		/// <summary>
		/// Hidden in the designer (Visible false). Load and the selection handler still write a
		/// seconds value into it.
		/// </summary>
		public System.Windows.Forms.TextBox datachartratetextBox;
        /// <summary>
        /// All eighteen colour buttons share chan1colorbtn_Click, which gets the channel number
        /// from the clicked button's Name.
        /// </summary>
        public System.Windows.Forms.Button chan1colorbtn;
        /// <summary>
        /// Gives every colour button the tip "Select Color". It is created with the components
        /// container, so Dispose releases it.
        /// </summary>
        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Button chan16colorBtn;
        public System.Windows.Forms.Button chan17colorbtn;
        public System.Windows.Forms.Button chan18colorbtn;
        public System.Windows.Forms.Button chan13colorbtn;
        public System.Windows.Forms.Button chan14colorbtn;
        public System.Windows.Forms.Button chan15colorbtn;
        public System.Windows.Forms.Button chan2colorbtn;
        public System.Windows.Forms.Button chan3colorbtn;
        public System.Windows.Forms.Button chan4colorbtn;
        public System.Windows.Forms.Button chan5colorbtn;
        public System.Windows.Forms.Button chan6colorbtn;
        public System.Windows.Forms.Button chan7colorbtn;
        public System.Windows.Forms.Button chan8colorbtn;
        public System.Windows.Forms.Button chan9colorbtn;
        public System.Windows.Forms.Button chan10colorbtn;
        public System.Windows.Forms.Button chan11colorbtn;
        public System.Windows.Forms.Button chan12colorbtn;
        public System.Windows.Forms.Label includelabel;
        public System.Windows.Forms.CheckBox alarmscheckBox;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the controls first, then sets the default configuration: no device, manual start,
		/// a 2000 ms record rate, alarms included, and cleared values with a Bisque colour for each
		/// of the 18 channels.
		/// </summary>
		public RecordWidget()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            #region RecordWidget configuration

            m_DevicePath = new string('0', 30);
            // The empty path is the state Load reads as "no device fixed yet", which keeps the
            // chart combo and description box enabled.
            m_DevicePath = "";
            m_DeviceDescription = "";
            // Shown as "1" in the hidden chart-rate box. An accepted OK changes it to 500.
            m_DeviceRate = 1000;
            // Manual start by default, which matches manualradioBtn being checked in the designer.
            m_ManualStart = true;
            m_AutoStart = false;
            m_RecordOn = false;
            // Load uses a stored start or stop time only when its year is above 2005. With this
            // year of 1754 the pickers open at DateTime.Now.
            m_RecordStartTime = new DateTime(1754, 1, 1, 0, 0, 0, 0);
            m_RecordStopTime = new DateTime(1754, 1, 1, 0, 0, 0, 0);
            m_RecordChannels = new ArrayList();
            m_RecordFile = "";
            // 2000 is one of the two rates IsUpdateRateOK accepts, so a dialog left at its
            // defaults passes the rate check.
            m_RecordRate = 2000;
            m_RecordAlarms = true;

            // DateTime(1,1,1) is DateTime.MinValue, the earliest value a DateTime can hold.
            m_PrevRecordPTTime = new DateTime(1, 1, 1, 0, 0, 0, 0);
            m_RecordPTTime = new DateTime(1, 1, 1, 0, 0, 0, 0);
            // The array has Max_Channels rows and Max_Alarms columns, and the loop below visits
            // every cell.
            AlarmStatus = new bool[Max_Channels, Max_Alarms];
            // Runs once for each of the 18 channels and sets the history, the values and the alarm
            // flags at the same index a.
            for (int a = 0; a < Max_Channels; a++)
            {
                ConfigHistory[a].High = 0;
                ConfigHistory[a].Low = 0;
                ConfigHistory[a].Mid = 0;
                // These values must match the ones ResetConfigHistory writes.
                ConfigHistory[a].High = -121.121f;
                ConfigHistory[a].Low = -121.121f;
                ConfigHistory[a].Mid = -121.121f;
                ConfigHistory[a].Tag = "";
                ConfigHistory[a].EngUnits = "";

                // Channel values start at zero with empty tag and unit strings, so the strings are
                // never null.
                m_RecordChannelVals[a].val = 0;
                m_RecordChannelVals[a].statue = 0;
                m_RecordChannelVals[a].low = 0;
                m_RecordChannelVals[a].mid = 0;
                m_RecordChannelVals[a].high = 0;
                m_RecordChannelVals[a].tag = "";
                m_RecordChannelVals[a].engUnit = "";
                m_RecordChannelVals[a].alarm1SP = 0;
                m_RecordChannelVals[a].alarm2SP = 0;
                m_RecordChannelVals[a].alarm3SP = 0;
                m_RecordChannelVals[a].alarm4SP = 0;
                m_RecordChannelVals[a].alarm5SP = 0;
                m_RecordChannelVals[a].alarm1Status = 0;
                m_RecordChannelVals[a].alarm2Status = 0;
                m_RecordChannelVals[a].alarm3Status = 0;
                m_RecordChannelVals[a].alarm4Status = 0;
                m_RecordChannelVals[a].alarm5Status = 0;
                // Load copies this colour into each channel check box's BackColor, and OK copies
                // the check box colour back. An untouched channel therefore keeps Bisque.
                m_RecordChannelVals[a].chanColor = Color.Bisque;

                for (int b = 0; b < Max_Alarms; b++)
                    AlarmStatus[a, b] = false;
            }

            #endregion
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when Dispose() is called directly and false from the finalizer.
			// Managed components are released only in the first case.
			if( disposing )
			{
				// components is created at the start of InitializeComponent. The null check covers
				// a dispose that happens before that point.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form releases the window handle and the child controls added in
			// InitializeComponent.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.datachartlabel = new System.Windows.Forms.Label();
            this.descriptionlabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.iptextbox1 = new System.Windows.Forms.TextBox();
            this.ipdot1 = new System.Windows.Forms.Label();
            this.iptextbox2 = new System.Windows.Forms.TextBox();
            this.ipdot2 = new System.Windows.Forms.Label();
            this.iptextBox3 = new System.Windows.Forms.TextBox();
            this.ipdot3 = new System.Windows.Forms.Label();
            this.iptextBox4 = new System.Windows.Forms.TextBox();
            this.channelgroupBox = new System.Windows.Forms.GroupBox();
            this.chan12colorbtn = new System.Windows.Forms.Button();
            this.chan11colorbtn = new System.Windows.Forms.Button();
            this.chan10colorbtn = new System.Windows.Forms.Button();
            this.chan9colorbtn = new System.Windows.Forms.Button();
            this.chan8colorbtn = new System.Windows.Forms.Button();
            this.chan7colorbtn = new System.Windows.Forms.Button();
            this.chan6colorbtn = new System.Windows.Forms.Button();
            this.chan5colorbtn = new System.Windows.Forms.Button();
            this.chan4colorbtn = new System.Windows.Forms.Button();
            this.chan3colorbtn = new System.Windows.Forms.Button();
            this.chan2colorbtn = new System.Windows.Forms.Button();
            this.chan15colorbtn = new System.Windows.Forms.Button();
            this.chan14colorbtn = new System.Windows.Forms.Button();
            this.chan13colorbtn = new System.Windows.Forms.Button();
            this.chan18colorbtn = new System.Windows.Forms.Button();
            this.chan17colorbtn = new System.Windows.Forms.Button();
            this.chan16colorBtn = new System.Windows.Forms.Button();
            this.chan1colorbtn = new System.Windows.Forms.Button();
            this.chan18checkBox = new System.Windows.Forms.CheckBox();
            this.chan17checkBox = new System.Windows.Forms.CheckBox();
            this.chan16checkBox = new System.Windows.Forms.CheckBox();
            this.chan15checkBox = new System.Windows.Forms.CheckBox();
            this.chan14checkBox1 = new System.Windows.Forms.CheckBox();
            this.chan13checkBox = new System.Windows.Forms.CheckBox();
            this.chan12checkBox = new System.Windows.Forms.CheckBox();
            this.chan11checkBox = new System.Windows.Forms.CheckBox();
            this.chan10checkBox = new System.Windows.Forms.CheckBox();
            this.chan9checkBox = new System.Windows.Forms.CheckBox();
            this.chan8checkBox = new System.Windows.Forms.CheckBox();
            this.chan7checkBox = new System.Windows.Forms.CheckBox();
            this.chan6checkBox = new System.Windows.Forms.CheckBox();
            this.chan5checkBox = new System.Windows.Forms.CheckBox();
            this.chan4checkBox = new System.Windows.Forms.CheckBox();
            this.chan3checkBox = new System.Windows.Forms.CheckBox();
            this.chan2checkBox = new System.Windows.Forms.CheckBox();
            this.chan1checkBox = new System.Windows.Forms.CheckBox();
            this.recordGroupBox = new System.Windows.Forms.GroupBox();
            this.alarmscheckBox = new System.Windows.Forms.CheckBox();
            this.includelabel = new System.Windows.Forms.Label();
            this.recordRatetextBox = new System.Windows.Forms.TextBox();
            this.recordratelabel = new System.Windows.Forms.Label();
            this.stoprecorddateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.recordStartdateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.stopRecordlabel = new System.Windows.Forms.Label();
            this.startRecordlabel = new System.Windows.Forms.Label();
            this.armradiobtn = new System.Windows.Forms.RadioButton();
            this.manualradioBtn = new System.Windows.Forms.RadioButton();
            this.filenamelabel = new System.Windows.Forms.Label();
            this.filenametextBox = new System.Windows.Forms.TextBox();
            this.filebrowsebtn = new System.Windows.Forms.Button();
            this.okbtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.datachartcomboBox = new System.Windows.Forms.ComboBox();
            this.orlabel = new System.Windows.Forms.Label();
            this.datachartRatelabel = new System.Windows.Forms.Label();
            this.datachartratetextBox = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.channelgroupBox.SuspendLayout();
            this.recordGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // datachartlabel
            // 
            this.datachartlabel.Location = new System.Drawing.Point(8, 8);
            this.datachartlabel.Name = "datachartlabel";
            this.datachartlabel.Size = new System.Drawing.Size(88, 23);
            this.datachartlabel.TabIndex = 0;
            this.datachartlabel.Text = "DataChart:";
            // 
            // descriptionlabel
            // 
            this.descriptionlabel.Location = new System.Drawing.Point(8, 32);
            this.descriptionlabel.Name = "descriptionlabel";
            this.descriptionlabel.Size = new System.Drawing.Size(128, 23);
            this.descriptionlabel.TabIndex = 1;
            this.descriptionlabel.Text = "DataChart Description:";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(144, 30);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(128, 20);
            this.descriptionTextBox.TabIndex = 5;
            // 
            // iptextbox1
            // 
            this.iptextbox1.Location = new System.Drawing.Point(304, 8);
            this.iptextbox1.MaxLength = 3;
            this.iptextbox1.Name = "iptextbox1";
            this.iptextbox1.Size = new System.Drawing.Size(24, 20);
            this.iptextbox1.TabIndex = 1;
            this.iptextbox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.iptextbox1_KeyUp);
            this.iptextbox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.iptextbox1_KeyPress);
            // 
            // ipdot1
            // 
            this.ipdot1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdot1.Location = new System.Drawing.Point(328, 8);
            this.ipdot1.Name = "ipdot1";
            this.ipdot1.Size = new System.Drawing.Size(8, 23);
            this.ipdot1.TabIndex = 4;
            this.ipdot1.Text = ".";
            this.ipdot1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // iptextbox2
            // 
            this.iptextbox2.Location = new System.Drawing.Point(336, 8);
            this.iptextbox2.MaxLength = 3;
            this.iptextbox2.Name = "iptextbox2";
            this.iptextbox2.Size = new System.Drawing.Size(24, 20);
            this.iptextbox2.TabIndex = 2;
            this.iptextbox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.iptextbox2_KeyUp);
            this.iptextbox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.iptextbox1_KeyPress);
            // 
            // ipdot2
            // 
            this.ipdot2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdot2.Location = new System.Drawing.Point(360, 8);
            this.ipdot2.Name = "ipdot2";
            this.ipdot2.Size = new System.Drawing.Size(8, 23);
            this.ipdot2.TabIndex = 6;
            this.ipdot2.Text = ".";
            this.ipdot2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // iptextBox3
            // 
            this.iptextBox3.Location = new System.Drawing.Point(368, 8);
            this.iptextBox3.MaxLength = 3;
            this.iptextBox3.Name = "iptextBox3";
            this.iptextBox3.Size = new System.Drawing.Size(24, 20);
            this.iptextBox3.TabIndex = 3;
            this.iptextBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.iptextBox3_KeyUp);
            this.iptextBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.iptextbox1_KeyPress);
            // 
            // ipdot3
            // 
            this.ipdot3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdot3.Location = new System.Drawing.Point(392, 8);
            this.ipdot3.Name = "ipdot3";
            this.ipdot3.Size = new System.Drawing.Size(8, 23);
            this.ipdot3.TabIndex = 8;
            this.ipdot3.Text = ".";
            this.ipdot3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // iptextBox4
            // 
            this.iptextBox4.Location = new System.Drawing.Point(400, 8);
            this.iptextBox4.MaxLength = 3;
            this.iptextBox4.Name = "iptextBox4";
            this.iptextBox4.Size = new System.Drawing.Size(24, 20);
            this.iptextBox4.TabIndex = 4;
            this.iptextBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.iptextbox1_KeyPress);
            // 
            // channelgroupBox
            // 
            this.channelgroupBox.Controls.Add(this.chan12colorbtn);
            this.channelgroupBox.Controls.Add(this.chan11colorbtn);
            this.channelgroupBox.Controls.Add(this.chan10colorbtn);
            this.channelgroupBox.Controls.Add(this.chan9colorbtn);
            this.channelgroupBox.Controls.Add(this.chan8colorbtn);
            this.channelgroupBox.Controls.Add(this.chan7colorbtn);
            this.channelgroupBox.Controls.Add(this.chan6colorbtn);
            this.channelgroupBox.Controls.Add(this.chan5colorbtn);
            this.channelgroupBox.Controls.Add(this.chan4colorbtn);
            this.channelgroupBox.Controls.Add(this.chan3colorbtn);
            this.channelgroupBox.Controls.Add(this.chan2colorbtn);
            this.channelgroupBox.Controls.Add(this.chan15colorbtn);
            this.channelgroupBox.Controls.Add(this.chan14colorbtn);
            this.channelgroupBox.Controls.Add(this.chan13colorbtn);
            this.channelgroupBox.Controls.Add(this.chan18colorbtn);
            this.channelgroupBox.Controls.Add(this.chan17colorbtn);
            this.channelgroupBox.Controls.Add(this.chan16colorBtn);
            this.channelgroupBox.Controls.Add(this.chan1colorbtn);
            this.channelgroupBox.Controls.Add(this.chan18checkBox);
            this.channelgroupBox.Controls.Add(this.chan17checkBox);
            this.channelgroupBox.Controls.Add(this.chan16checkBox);
            this.channelgroupBox.Controls.Add(this.chan15checkBox);
            this.channelgroupBox.Controls.Add(this.chan14checkBox1);
            this.channelgroupBox.Controls.Add(this.chan13checkBox);
            this.channelgroupBox.Controls.Add(this.chan12checkBox);
            this.channelgroupBox.Controls.Add(this.chan11checkBox);
            this.channelgroupBox.Controls.Add(this.chan10checkBox);
            this.channelgroupBox.Controls.Add(this.chan9checkBox);
            this.channelgroupBox.Controls.Add(this.chan8checkBox);
            this.channelgroupBox.Controls.Add(this.chan7checkBox);
            this.channelgroupBox.Controls.Add(this.chan6checkBox);
            this.channelgroupBox.Controls.Add(this.chan5checkBox);
            this.channelgroupBox.Controls.Add(this.chan4checkBox);
            this.channelgroupBox.Controls.Add(this.chan3checkBox);
            this.channelgroupBox.Controls.Add(this.chan2checkBox);
            this.channelgroupBox.Controls.Add(this.chan1checkBox);
            this.channelgroupBox.Location = new System.Drawing.Point(280, 32);
            this.channelgroupBox.Name = "channelgroupBox";
            this.channelgroupBox.Size = new System.Drawing.Size(168, 166);
            this.channelgroupBox.TabIndex = 10;
            this.channelgroupBox.TabStop = false;
            this.channelgroupBox.Text = "Channels";
            // 
            // chan12colorbtn
            // 
            this.chan12colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan12colorbtn.Location = new System.Drawing.Point(148, 91);
            this.chan12colorbtn.Name = "chan12colorbtn";
            this.chan12colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan12colorbtn.TabIndex = 47;
            this.toolTip1.SetToolTip(this.chan12colorbtn, "Select Color");
            this.chan12colorbtn.UseVisualStyleBackColor = false;
            this.chan12colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan11colorbtn
            // 
            this.chan11colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan11colorbtn.Location = new System.Drawing.Point(96, 91);
            this.chan11colorbtn.Name = "chan11colorbtn";
            this.chan11colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan11colorbtn.TabIndex = 46;
            this.toolTip1.SetToolTip(this.chan11colorbtn, "Select Color");
            this.chan11colorbtn.UseVisualStyleBackColor = false;
            this.chan11colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan10colorbtn
            // 
            this.chan10colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan10colorbtn.Location = new System.Drawing.Point(44, 91);
            this.chan10colorbtn.Name = "chan10colorbtn";
            this.chan10colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan10colorbtn.TabIndex = 45;
            this.toolTip1.SetToolTip(this.chan10colorbtn, "Select Color");
            this.chan10colorbtn.UseVisualStyleBackColor = false;
            this.chan10colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan9colorbtn
            // 
            this.chan9colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan9colorbtn.Location = new System.Drawing.Point(148, 69);
            this.chan9colorbtn.Name = "chan9colorbtn";
            this.chan9colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan9colorbtn.TabIndex = 44;
            this.toolTip1.SetToolTip(this.chan9colorbtn, "Select Color");
            this.chan9colorbtn.UseVisualStyleBackColor = false;
            this.chan9colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan8colorbtn
            // 
            this.chan8colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan8colorbtn.Location = new System.Drawing.Point(96, 69);
            this.chan8colorbtn.Name = "chan8colorbtn";
            this.chan8colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan8colorbtn.TabIndex = 43;
            this.toolTip1.SetToolTip(this.chan8colorbtn, "Select Color");
            this.chan8colorbtn.UseVisualStyleBackColor = false;
            this.chan8colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan7colorbtn
            // 
            this.chan7colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan7colorbtn.Location = new System.Drawing.Point(44, 69);
            this.chan7colorbtn.Name = "chan7colorbtn";
            this.chan7colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan7colorbtn.TabIndex = 42;
            this.toolTip1.SetToolTip(this.chan7colorbtn, "Select Color");
            this.chan7colorbtn.UseVisualStyleBackColor = false;
            this.chan7colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan6colorbtn
            // 
            this.chan6colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan6colorbtn.Location = new System.Drawing.Point(148, 47);
            this.chan6colorbtn.Name = "chan6colorbtn";
            this.chan6colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan6colorbtn.TabIndex = 41;
            this.toolTip1.SetToolTip(this.chan6colorbtn, "Select Color");
            this.chan6colorbtn.UseVisualStyleBackColor = false;
            this.chan6colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan5colorbtn
            // 
            this.chan5colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan5colorbtn.Location = new System.Drawing.Point(96, 47);
            this.chan5colorbtn.Name = "chan5colorbtn";
            this.chan5colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan5colorbtn.TabIndex = 40;
            this.toolTip1.SetToolTip(this.chan5colorbtn, "Select Color");
            this.chan5colorbtn.UseVisualStyleBackColor = false;
            this.chan5colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan4colorbtn
            // 
            this.chan4colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan4colorbtn.Location = new System.Drawing.Point(44, 47);
            this.chan4colorbtn.Name = "chan4colorbtn";
            this.chan4colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan4colorbtn.TabIndex = 39;
            this.toolTip1.SetToolTip(this.chan4colorbtn, "Select Color");
            this.chan4colorbtn.UseVisualStyleBackColor = false;
            this.chan4colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan3colorbtn
            // 
            this.chan3colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan3colorbtn.Location = new System.Drawing.Point(148, 25);
            this.chan3colorbtn.Name = "chan3colorbtn";
            this.chan3colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan3colorbtn.TabIndex = 38;
            this.toolTip1.SetToolTip(this.chan3colorbtn, "Select Color");
            this.chan3colorbtn.UseVisualStyleBackColor = false;
            this.chan3colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan2colorbtn
            // 
            this.chan2colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan2colorbtn.Location = new System.Drawing.Point(96, 25);
            this.chan2colorbtn.Name = "chan2colorbtn";
            this.chan2colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan2colorbtn.TabIndex = 37;
            this.toolTip1.SetToolTip(this.chan2colorbtn, "Select Color");
            this.chan2colorbtn.UseVisualStyleBackColor = false;
            this.chan2colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan15colorbtn
            // 
            this.chan15colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan15colorbtn.Location = new System.Drawing.Point(148, 113);
            this.chan15colorbtn.Name = "chan15colorbtn";
            this.chan15colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan15colorbtn.TabIndex = 36;
            this.toolTip1.SetToolTip(this.chan15colorbtn, "Select Color");
            this.chan15colorbtn.UseVisualStyleBackColor = false;
            this.chan15colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan14colorbtn
            // 
            this.chan14colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan14colorbtn.Location = new System.Drawing.Point(96, 113);
            this.chan14colorbtn.Name = "chan14colorbtn";
            this.chan14colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan14colorbtn.TabIndex = 35;
            this.toolTip1.SetToolTip(this.chan14colorbtn, "Select Color");
            this.chan14colorbtn.UseVisualStyleBackColor = false;
            this.chan14colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan13colorbtn
            // 
            this.chan13colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan13colorbtn.Location = new System.Drawing.Point(44, 113);
            this.chan13colorbtn.Name = "chan13colorbtn";
            this.chan13colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan13colorbtn.TabIndex = 34;
            this.toolTip1.SetToolTip(this.chan13colorbtn, "Select Color");
            this.chan13colorbtn.UseVisualStyleBackColor = false;
            this.chan13colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan18colorbtn
            // 
            this.chan18colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan18colorbtn.Location = new System.Drawing.Point(148, 135);
            this.chan18colorbtn.Name = "chan18colorbtn";
            this.chan18colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan18colorbtn.TabIndex = 33;
            this.toolTip1.SetToolTip(this.chan18colorbtn, "Select Color");
            this.chan18colorbtn.UseVisualStyleBackColor = false;
            this.chan18colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan17colorbtn
            // 
            this.chan17colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan17colorbtn.Location = new System.Drawing.Point(96, 135);
            this.chan17colorbtn.Name = "chan17colorbtn";
            this.chan17colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan17colorbtn.TabIndex = 32;
            this.toolTip1.SetToolTip(this.chan17colorbtn, "Select Color");
            this.chan17colorbtn.UseVisualStyleBackColor = false;
            this.chan17colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan16colorBtn
            // 
            this.chan16colorBtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan16colorBtn.Location = new System.Drawing.Point(44, 135);
            this.chan16colorBtn.Name = "chan16colorBtn";
            this.chan16colorBtn.Size = new System.Drawing.Size(8, 8);
            this.chan16colorBtn.TabIndex = 31;
            this.toolTip1.SetToolTip(this.chan16colorBtn, "Select Color");
            this.chan16colorBtn.UseVisualStyleBackColor = false;
            this.chan16colorBtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan1colorbtn
            // 
            this.chan1colorbtn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.chan1colorbtn.Location = new System.Drawing.Point(44, 25);
            this.chan1colorbtn.Name = "chan1colorbtn";
            this.chan1colorbtn.Size = new System.Drawing.Size(8, 8);
            this.chan1colorbtn.TabIndex = 30;
            this.toolTip1.SetToolTip(this.chan1colorbtn, "Select Color");
            this.chan1colorbtn.UseVisualStyleBackColor = false;
            this.chan1colorbtn.Click += new System.EventHandler(this.chan1colorbtn_Click);
            // 
            // chan18checkBox
            // 
            this.chan18checkBox.Location = new System.Drawing.Point(112, 128);
            this.chan18checkBox.Name = "chan18checkBox";
            this.chan18checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan18checkBox.TabIndex = 29;
            this.chan18checkBox.Text = "18";
            // 
            // chan17checkBox
            // 
            this.chan17checkBox.Location = new System.Drawing.Point(60, 128);
            this.chan17checkBox.Name = "chan17checkBox";
            this.chan17checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan17checkBox.TabIndex = 28;
            this.chan17checkBox.Text = "17";
            // 
            // chan16checkBox
            // 
            this.chan16checkBox.Location = new System.Drawing.Point(8, 126);
            this.chan16checkBox.Name = "chan16checkBox";
            this.chan16checkBox.Size = new System.Drawing.Size(36, 24);
            this.chan16checkBox.TabIndex = 27;
            this.chan16checkBox.Text = "16";
            // 
            // chan15checkBox
            // 
            this.chan15checkBox.Location = new System.Drawing.Point(112, 104);
            this.chan15checkBox.Name = "chan15checkBox";
            this.chan15checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan15checkBox.TabIndex = 26;
            this.chan15checkBox.Text = "15";
            // 
            // chan14checkBox1
            // 
            this.chan14checkBox1.Location = new System.Drawing.Point(60, 104);
            this.chan14checkBox1.Name = "chan14checkBox1";
            this.chan14checkBox1.Size = new System.Drawing.Size(36, 20);
            this.chan14checkBox1.TabIndex = 25;
            this.chan14checkBox1.Text = "14";
            // 
            // chan13checkBox
            // 
            this.chan13checkBox.Location = new System.Drawing.Point(8, 104);
            this.chan13checkBox.Name = "chan13checkBox";
            this.chan13checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan13checkBox.TabIndex = 24;
            this.chan13checkBox.Text = "13";
            // 
            // chan12checkBox
            // 
            this.chan12checkBox.Location = new System.Drawing.Point(112, 82);
            this.chan12checkBox.Name = "chan12checkBox";
            this.chan12checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan12checkBox.TabIndex = 23;
            this.chan12checkBox.Text = "12";
            // 
            // chan11checkBox
            // 
            this.chan11checkBox.Location = new System.Drawing.Point(60, 82);
            this.chan11checkBox.Name = "chan11checkBox";
            this.chan11checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan11checkBox.TabIndex = 22;
            this.chan11checkBox.Text = "11";
            // 
            // chan10checkBox
            // 
            this.chan10checkBox.Location = new System.Drawing.Point(8, 82);
            this.chan10checkBox.Name = "chan10checkBox";
            this.chan10checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan10checkBox.TabIndex = 21;
            this.chan10checkBox.Text = "10";
            // 
            // chan9checkBox
            // 
            this.chan9checkBox.Location = new System.Drawing.Point(112, 60);
            this.chan9checkBox.Name = "chan9checkBox";
            this.chan9checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan9checkBox.TabIndex = 20;
            this.chan9checkBox.Text = "9";
            // 
            // chan8checkBox
            // 
            this.chan8checkBox.Location = new System.Drawing.Point(60, 60);
            this.chan8checkBox.Name = "chan8checkBox";
            this.chan8checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan8checkBox.TabIndex = 19;
            this.chan8checkBox.Text = "8";
            // 
            // chan7checkBox
            // 
            this.chan7checkBox.Location = new System.Drawing.Point(8, 60);
            this.chan7checkBox.Name = "chan7checkBox";
            this.chan7checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan7checkBox.TabIndex = 18;
            this.chan7checkBox.Text = "7";
            // 
            // chan6checkBox
            // 
            this.chan6checkBox.Location = new System.Drawing.Point(112, 38);
            this.chan6checkBox.Name = "chan6checkBox";
            this.chan6checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan6checkBox.TabIndex = 17;
            this.chan6checkBox.Text = "6";
            // 
            // chan5checkBox
            // 
            this.chan5checkBox.Location = new System.Drawing.Point(60, 40);
            this.chan5checkBox.Name = "chan5checkBox";
            this.chan5checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan5checkBox.TabIndex = 16;
            this.chan5checkBox.Text = "5";
            // 
            // chan4checkBox
            // 
            this.chan4checkBox.Location = new System.Drawing.Point(8, 38);
            this.chan4checkBox.Name = "chan4checkBox";
            this.chan4checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan4checkBox.TabIndex = 15;
            this.chan4checkBox.Text = "4";
            // 
            // chan3checkBox
            // 
            this.chan3checkBox.Location = new System.Drawing.Point(112, 16);
            this.chan3checkBox.Name = "chan3checkBox";
            this.chan3checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan3checkBox.TabIndex = 14;
            this.chan3checkBox.Text = "3";
            // 
            // chan2checkBox
            // 
            this.chan2checkBox.BackColor = System.Drawing.SystemColors.Control;
            this.chan2checkBox.Location = new System.Drawing.Point(60, 16);
            this.chan2checkBox.Name = "chan2checkBox";
            this.chan2checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan2checkBox.TabIndex = 13;
            this.chan2checkBox.Text = "2";
            this.chan2checkBox.UseVisualStyleBackColor = false;
            // 
            // chan1checkBox
            // 
            this.chan1checkBox.BackColor = System.Drawing.SystemColors.Control;
            this.chan1checkBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chan1checkBox.Location = new System.Drawing.Point(8, 16);
            this.chan1checkBox.Name = "chan1checkBox";
            this.chan1checkBox.Size = new System.Drawing.Size(36, 20);
            this.chan1checkBox.TabIndex = 12;
            this.chan1checkBox.Text = "1";
            this.chan1checkBox.UseVisualStyleBackColor = false;
            // 
            // recordGroupBox
            // 
            this.recordGroupBox.Controls.Add(this.alarmscheckBox);
            this.recordGroupBox.Controls.Add(this.includelabel);
            this.recordGroupBox.Controls.Add(this.recordRatetextBox);
            this.recordGroupBox.Controls.Add(this.recordratelabel);
            this.recordGroupBox.Controls.Add(this.stoprecorddateTimePicker);
            this.recordGroupBox.Controls.Add(this.recordStartdateTimePicker);
            this.recordGroupBox.Controls.Add(this.stopRecordlabel);
            this.recordGroupBox.Controls.Add(this.startRecordlabel);
            this.recordGroupBox.Controls.Add(this.armradiobtn);
            this.recordGroupBox.Controls.Add(this.manualradioBtn);
            this.recordGroupBox.Location = new System.Drawing.Point(8, 72);
            this.recordGroupBox.Name = "recordGroupBox";
            this.recordGroupBox.Size = new System.Drawing.Size(264, 126);
            this.recordGroupBox.TabIndex = 11;
            this.recordGroupBox.TabStop = false;
            this.recordGroupBox.Text = "Record";
            // 
            // alarmscheckBox
            // 
            this.alarmscheckBox.Checked = true;
            this.alarmscheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.alarmscheckBox.Location = new System.Drawing.Point(116, 104);
            this.alarmscheckBox.Name = "alarmscheckBox";
            this.alarmscheckBox.Size = new System.Drawing.Size(72, 16);
            this.alarmscheckBox.TabIndex = 13;
            this.alarmscheckBox.Text = "Alarms";
            // 
            // includelabel
            // 
            this.includelabel.Location = new System.Drawing.Point(8, 104);
            this.includelabel.Name = "includelabel";
            this.includelabel.Size = new System.Drawing.Size(80, 16);
            this.includelabel.TabIndex = 12;
            this.includelabel.Text = "Include:";
            // 
            // recordRatetextBox
            // 
            this.recordRatetextBox.Location = new System.Drawing.Point(116, 76);
            this.recordRatetextBox.Name = "recordRatetextBox";
            this.recordRatetextBox.Size = new System.Drawing.Size(112, 20);
            this.recordRatetextBox.TabIndex = 11;
            this.recordRatetextBox.Text = "1";
            this.recordRatetextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.iptextbox1_KeyPress);
            // 
            // recordratelabel
            // 
            this.recordratelabel.Location = new System.Drawing.Point(8, 76);
            this.recordratelabel.Name = "recordratelabel";
            this.recordratelabel.Size = new System.Drawing.Size(100, 16);
            this.recordratelabel.TabIndex = 10;
            this.recordratelabel.Text = "Record Rate:";
            // 
            // stoprecorddateTimePicker
            // 
            this.stoprecorddateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.stoprecorddateTimePicker.Enabled = false;
            this.stoprecorddateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.stoprecorddateTimePicker.Location = new System.Drawing.Point(116, 56);
            this.stoprecorddateTimePicker.Name = "stoprecorddateTimePicker";
            this.stoprecorddateTimePicker.ShowUpDown = true;
            this.stoprecorddateTimePicker.Size = new System.Drawing.Size(144, 20);
            this.stoprecorddateTimePicker.TabIndex = 10;
            // 
            // recordStartdateTimePicker
            // 
            this.recordStartdateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.recordStartdateTimePicker.Enabled = false;
            this.recordStartdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.recordStartdateTimePicker.Location = new System.Drawing.Point(116, 36);
            this.recordStartdateTimePicker.Name = "recordStartdateTimePicker";
            this.recordStartdateTimePicker.ShowUpDown = true;
            this.recordStartdateTimePicker.Size = new System.Drawing.Size(144, 20);
            this.recordStartdateTimePicker.TabIndex = 9;
            // 
            // stopRecordlabel
            // 
            this.stopRecordlabel.Enabled = false;
            this.stopRecordlabel.Location = new System.Drawing.Point(8, 56);
            this.stopRecordlabel.Name = "stopRecordlabel";
            this.stopRecordlabel.Size = new System.Drawing.Size(80, 16);
            this.stopRecordlabel.TabIndex = 3;
            this.stopRecordlabel.Text = "Stop Time:";
            // 
            // startRecordlabel
            // 
            this.startRecordlabel.Enabled = false;
            this.startRecordlabel.Location = new System.Drawing.Point(8, 36);
            this.startRecordlabel.Name = "startRecordlabel";
            this.startRecordlabel.Size = new System.Drawing.Size(80, 16);
            this.startRecordlabel.TabIndex = 2;
            this.startRecordlabel.Text = "Start Time:";
            // 
            // armradiobtn
            // 
            this.armradiobtn.Location = new System.Drawing.Point(120, 12);
            this.armradiobtn.Name = "armradiobtn";
            this.armradiobtn.Size = new System.Drawing.Size(64, 24);
            this.armradiobtn.TabIndex = 8;
            this.armradiobtn.Text = "Auto";
            this.armradiobtn.CheckedChanged += new System.EventHandler(this.armradiobtn_CheckedChanged);
            // 
            // manualradioBtn
            // 
            this.manualradioBtn.Checked = true;
            this.manualradioBtn.Location = new System.Drawing.Point(8, 12);
            this.manualradioBtn.Name = "manualradioBtn";
            this.manualradioBtn.Size = new System.Drawing.Size(72, 24);
            this.manualradioBtn.TabIndex = 7;
            this.manualradioBtn.TabStop = true;
            this.manualradioBtn.Text = "Manual";
            // 
            // filenamelabel
            // 
            this.filenamelabel.Location = new System.Drawing.Point(8, 198);
            this.filenamelabel.Name = "filenamelabel";
            this.filenamelabel.Size = new System.Drawing.Size(72, 23);
            this.filenamelabel.TabIndex = 12;
            this.filenamelabel.Text = "File Name:";
            // 
            // filenametextBox
            // 
            this.filenametextBox.BackColor = System.Drawing.SystemColors.Window;
            this.filenametextBox.Location = new System.Drawing.Point(80, 198);
            this.filenametextBox.Name = "filenametextBox";
            this.filenametextBox.ReadOnly = true;
            this.filenametextBox.Size = new System.Drawing.Size(344, 20);
            this.filenametextBox.TabIndex = 30;
            // 
            // filebrowsebtn
            // 
            this.filebrowsebtn.Location = new System.Drawing.Point(424, 198);
            this.filebrowsebtn.Name = "filebrowsebtn";
            this.filebrowsebtn.Size = new System.Drawing.Size(23, 20);
            this.filebrowsebtn.TabIndex = 31;
            this.filebrowsebtn.Text = "...";
            this.filebrowsebtn.Click += new System.EventHandler(this.filebrowsebtn_Click);
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(296, 220);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(64, 24);
            this.okbtn.TabIndex = 32;
            this.okbtn.Text = "OK";
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(376, 220);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(64, 24);
            this.cancelbtn.TabIndex = 33;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // datachartcomboBox
            // 
            this.datachartcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.datachartcomboBox.Items.AddRange(new object[] {
            "(None)"});
            this.datachartcomboBox.Location = new System.Drawing.Point(144, 8);
            this.datachartcomboBox.Name = "datachartcomboBox";
            this.datachartcomboBox.Size = new System.Drawing.Size(121, 21);
            this.datachartcomboBox.TabIndex = 0;
            this.datachartcomboBox.SelectedIndexChanged += new System.EventHandler(this.datachartcomboBox_SelectedIndexChanged);
            // 
            // orlabel
            // 
            this.orlabel.Location = new System.Drawing.Point(272, 10);
            this.orlabel.Name = "orlabel";
            this.orlabel.Size = new System.Drawing.Size(32, 23);
            this.orlabel.TabIndex = 33;
            this.orlabel.Text = "OR";
            // 
            // datachartRatelabel
            // 
            this.datachartRatelabel.Location = new System.Drawing.Point(8, 56);
            this.datachartRatelabel.Name = "datachartRatelabel";
            this.datachartRatelabel.Size = new System.Drawing.Size(100, 16);
            this.datachartRatelabel.TabIndex = 34;
            this.datachartRatelabel.Text = "DataChart Rate:";
            this.datachartRatelabel.Visible = false;
            // 
            // datachartratetextBox
            // 
            this.datachartratetextBox.Location = new System.Drawing.Point(144, 52);
            this.datachartratetextBox.Name = "datachartratetextBox";
            this.datachartratetextBox.Size = new System.Drawing.Size(128, 20);
            this.datachartratetextBox.TabIndex = 6;
            this.datachartratetextBox.Text = "1";
            this.datachartratetextBox.Visible = false;
            this.datachartratetextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.iptextbox1_KeyPress);
            // 
            // RecordWidget
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(456, 246);
            this.Controls.Add(this.datachartratetextBox);
            this.Controls.Add(this.filenametextBox);
            this.Controls.Add(this.iptextBox4);
            this.Controls.Add(this.iptextBox3);
            this.Controls.Add(this.iptextbox2);
            this.Controls.Add(this.iptextbox1);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.datachartRatelabel);
            this.Controls.Add(this.orlabel);
            this.Controls.Add(this.datachartcomboBox);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.filebrowsebtn);
            this.Controls.Add(this.filenamelabel);
            this.Controls.Add(this.channelgroupBox);
            this.Controls.Add(this.ipdot3);
            this.Controls.Add(this.ipdot2);
            this.Controls.Add(this.ipdot1);
            this.Controls.Add(this.descriptionlabel);
            this.Controls.Add(this.datachartlabel);
            this.Controls.Add(this.recordGroupBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecordWidget";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Record Widget";
            this.Load += new System.EventHandler(this.RecordWidget_Load);
            this.channelgroupBox.ResumeLayout(false);
            this.recordGroupBox.ResumeLayout(false);
            this.recordGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Read-only view of m_RecordStartTime, which only an accepted Auto-mode OK updates.
        /// </summary>
        public DateTime RecordStartTime
        {
            get { return m_RecordStartTime; }
        }

        /// <summary>
        /// Read-only view of m_RecordStopTime, updated together with the start time on an accepted
        /// Auto-mode OK.
        /// </summary>
        public DateTime RecordStopTime
        {
            get { return m_RecordStopTime; }
        }
		#endregion

		/// <summary>
		/// Moves focus to the next octet box once three characters are typed, matching MaxLength 3.
		/// Trim means spaces do not count towards the three.
		/// </summary>
		private void iptextbox1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(iptextbox1.Text.Trim().Length == 3)
			{
				iptextbox2.Focus();
			}
		}

		/// <summary>
		/// Same rule as the first box: after three non-space characters, focus moves on to the
		/// third octet box.
		/// </summary>
		private void iptextbox2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(iptextbox2.Text.Trim().Length == 3)
			{
				iptextBox3.Focus();
			}
		}

		private void iptextbox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Moves focus to the fourth box. The fourth box has no KeyUp handler, so focus stays there
		/// after its third character.
		/// </summary>
		private void iptextBox3_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(iptextBox3.Text.Trim().Length == 3)
			{
				iptextBox4.Focus();
			}
		}

		/// <summary>
		/// Sets Cancel before Close so that ShowDialog returns Cancel. Nothing is copied back here,
		/// but m_AutoStart and m_ManualStart keep any values an earlier rejected OK wrote.
		/// </summary>
		private void cancelbtn_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			
			Close();
		}

		/// <summary>
		/// Accepts only 2000 ms and 4000 ms and shows its own message when it rejects a rate, so
		/// callers just return. deviceIP is not consulted.
		/// </summary>
		private bool IsUpdateRateOK(string deviceIP, int rate)
		{
            // Starts as accepted; only the default branch below turns it to false.
            bool isOK = true;

            // Matches exact values only. For example 2000 and 4000 pass, while 3000, 0 or 2500
            // reach the default branch.
            switch (rate)
            {
                case 2000:
                    break;
                case 4000:
                    break;
                default:
                    // The message speaks in seconds because recordRatetextBox is in seconds, while
                    // rate here is in milliseconds.
                    MessageBox.Show("The record rate can only be 2 or 4. ");
                    isOK = false;
                    break;
            }

            return isOK;

        }

        /// <summary>
        /// Checks run in a fixed order: address or chart, description, time window, file name,
        /// rate, device in use, then file in use. A failed check returns with the dialog still open
        /// and DialogResult unchanged. The one exception is the device-manager conflict, which
        /// cancels and closes. Any exception sets Cancel and closes.
        /// </summary>
        private void okbtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Filled only after the rate text is parsed further down.
                int rate;
                // One caption and one OK-only button set are shared by every error message in this
                // handler.
                string strTitle = "Error";
                MessageBoxButtons Button = MessageBoxButtons.OK;

                // Read first because the time-window check and the start/stop copy below depend on
                // m_AutoStart. Both fields keep these values even if a later check returns.
                m_AutoStart = armradiobtn.Checked;
                m_ManualStart = manualradioBtn.Checked;

                // Index 0 is "(None)". The four octet boxes are only required when no chart is
                // selected.
                if (datachartcomboBox.SelectedIndex == 0)
                {
                    // Because of Trim, a box holding only spaces counts as empty.
                    if ((iptextbox1.Text.Trim() == "") ||
                        (iptextbox2.Text.Trim() == "") ||
                        (iptextBox3.Text.Trim() == "") ||
                        (iptextBox4.Text.Trim() == ""))
                    {
                        MessageBox.Show("Please fill IP or select a data chart.", strTitle,
                            Button, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }

                // The description is required whether the device comes from the chart list or from
                // the octet boxes.
                if (descriptionTextBox.Text.Trim() == "")
                {
                    MessageBox.Show("Please fill the description.", strTitle, Button, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
                    return;
                }

                if (m_AutoStart)
                {
                    // Stop must be strictly later than start; equal times are rejected.
                    if (stoprecorddateTimePicker.Value <= recordStartdateTimePicker.Value)
                    {
                        MessageBox.Show("The stop record time must be later than the start time.", strTitle, Button,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }

                // The name box is ReadOnly, so this fails until the browse dialog has supplied a
                // path or Load has restored a stored one.
                if (filenametextBox.Text.Trim() == "")
                {
                    MessageBox.Show("Please fill the record file name.", strTitle, Button, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
                    return;
                }

                // Holds the device key that the in-use checks and m_DevicePath use: either the
                // chart entry or the dotted address.
                string devicePath;
                if (datachartcomboBox.SelectedIndex != 0)
                {
                    // Combo items are strings ("(None)" and device manager paths), so the cast
                    // gives the path itself.
                    devicePath = (string)datachartcomboBox.SelectedItem;
                }
                else
                {
                    // The four trimmed boxes joined with dots in box order, for example parts a,
                    // b, c and d give "a.b.c.d".
                    devicePath = iptextbox1.Text.Trim() + "."
                            + iptextbox2.Text.Trim() + "."
                            + iptextBox3.Text.Trim() + "."
                            + iptextBox4.Text.Trim();
                }

                // The text is in seconds and is converted to milliseconds. "2" gives 2000 and "4"
                // gives 4000; "2.5" gives 2500, which is then rejected. The parse uses the
                // current culture's decimal separator, and empty or non-numeric text gives 0,
                // which is rejected the same way.
                float seconds;
                // The return value is not checked; a failed parse leaves seconds at 0, which gives
                // a rate of 0.
                float.TryParse(recordRatetextBox.Text.Trim(), out seconds);
                rate = (int)(seconds * 1000);

                // IsUpdateRateOK has already shown its own message, so a rejected rate only
                // returns here and the dialog stays open.
                if (!IsUpdateRateOK(devicePath, rate))
                    return;
                else
                    m_RecordRate = rate;

                // m_DeviceRate is 500 after every accepted OK.
                m_DeviceRate = 500;

                // Load disables the description box while recording or once a device path is
                // fixed. This block therefore only runs when a device is being chosen for the
                // first time.
                if (descriptionTextBox.Enabled)
                {

                    // Empty slots are null and are skipped. Any widget already holding the same
                    // path blocks the choice.
                    for (int a = 0; a < MainForm.m_RecordDataCharts.Length; a++)
                    {
                        // Only filled slots of the shared widget array are compared.
                        if (MainForm.m_RecordDataCharts[a] != null)
                        {
                            // Compared with the other widget's stored path, so an exact string
                            // match is needed; for example "a.b.c.d" and "a.b.c.d " (with a
                            // trailing space) differ.
                            if (devicePath == MainForm.m_RecordDataCharts[a].m_recordWgt.m_DevicePath)
                            {
                                MessageBox.Show("The device is used by another record widget. " +
                                    "Please choose different data chart.", strTitle,
                                    Button, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                return;
                            }
                        }
                    }

                    // When no server list exists this scan is skipped and only the widget check
                    // above applies.
                    if (MainForm.m_ModbusDeviceMgrServer != null)
                    {
                        for (int a = 0; a < MainForm.m_ModbusDeviceMgrServer.Length; a++)
                        {
                            // The scan stops at the first entry with an empty IP, so entries after
                            // it are never checked.
                            if (MainForm.m_ModbusDeviceMgrServer[a].IP == "")
                            {
                                break;
                            }
                            if (devicePath == MainForm.m_ModbusDeviceMgrServer[a].IP)
                            {
                                // Either flag on the matching server is enough to refuse the
                                // device.
                                if ((MainForm.m_ModbusDeviceMgrServer[a].IsDeviceManager == true) ||
                                    (MainForm.m_ModbusDeviceMgrServer[a].IsRealTimeView == true))
                                {
                                    MessageBox.Show("The device is used by either device manager or "+
                                        "real time view. Please delete it from the corresponding site or " +
                                        "choose a different device.", strTitle, Button, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1);
                                    // Unlike the other failed checks, this conflict closes the
                                    // dialog with Cancel instead of letting the user edit.
                                    DialogResult = DialogResult.Cancel;
                                    Close();
                                    return;
                                }
                            }
                        }
                    }
                }

                // From here on the fields take new values. They keep them even if the file-name
                // check further down returns and leaves the dialog open.
                m_DevicePath = devicePath;
                m_DeviceDescription = descriptionTextBox.Text.Trim();

                // Cleared so that unticked channels drop out. The list then follows check box
                // order, 01 to 18.
                m_RecordChannels.Clear();

                // Two-digit strings, so Load's short.Parse turns "01" back into 1 and ticks the
                // first box.
                if (chan1checkBox.Checked == true)
                    m_RecordChannels.Add("01");

                if (chan2checkBox.Checked == true)
                    m_RecordChannels.Add("02");

                if (chan3checkBox.Checked == true)
                    m_RecordChannels.Add("03");

                if (chan4checkBox.Checked == true)
                    m_RecordChannels.Add("04");

                if (chan5checkBox.Checked == true)
                    m_RecordChannels.Add("05");

                if (chan6checkBox.Checked == true)
                    m_RecordChannels.Add("06");

                if (chan7checkBox.Checked == true)
                    m_RecordChannels.Add("07");

                if (chan8checkBox.Checked == true)
                    m_RecordChannels.Add("08");

                if (chan9checkBox.Checked == true)
                    m_RecordChannels.Add("09");

                if (chan10checkBox.Checked == true)
                    m_RecordChannels.Add("10");

                if (chan11checkBox.Checked == true)
                    m_RecordChannels.Add("11");

                if (chan12checkBox.Checked == true)
                    m_RecordChannels.Add("12");

                if (chan13checkBox.Checked == true)
                    m_RecordChannels.Add("13");

                if (chan14checkBox1.Checked == true)
                    m_RecordChannels.Add("14");

                if (chan15checkBox.Checked == true)
                    m_RecordChannels.Add("15");

                if (chan16checkBox.Checked == true)
                    m_RecordChannels.Add("16");

                if (chan17checkBox.Checked == true)
                    m_RecordChannels.Add("17");

                if (chan18checkBox.Checked == true)
                    m_RecordChannels.Add("18");

                // In manual mode the stored start and stop times are left as they were.
                if (m_AutoStart)
                {
                    // Copied only in Auto mode, after the stop-after-start check above has passed.
                    m_RecordStartTime = recordStartdateTimePicker.Value;
                    m_RecordStopTime = stoprecorddateTimePicker.Value;
                }

                // Written before the clash loop, which compares this new value with every other
                // widget.
                m_RecordFile = filenametextBox.Text.Trim();

                // A file name clashes only when another widget records it from a different device.
                // The same file for the same device is allowed.
                for (int a = 0; a < MainForm.m_RecordDataCharts.Length; a++)
                {
                    if (MainForm.m_RecordDataCharts[a] != null)
                    {
                        // For example, another widget with the same file and the same device path
                        // passes, while the same file with a different path returns.
                        if (m_RecordFile == MainForm.m_RecordDataCharts[a].m_recordWgt.m_RecordFile &&
                            m_DevicePath != MainForm.m_RecordDataCharts[a].m_recordWgt.m_DevicePath)
                        {
                            MessageBox.Show("The recording data file is used by another record widget. " +
                                "Please enter a different file name.", strTitle, Button, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                }

                // Read from the Alarms box only on this success path.
                m_RecordAlarms = alarmscheckBox.Checked;

                // The colour buttons paint the check box BackColor, so the chosen colour is read
                // from the check boxes, not the buttons.
                m_RecordChannelVals[0].chanColor = chan1checkBox.BackColor;
                m_RecordChannelVals[1].chanColor = chan2checkBox.BackColor;
                m_RecordChannelVals[2].chanColor = chan3checkBox.BackColor;
                m_RecordChannelVals[3].chanColor = chan4checkBox.BackColor;
                m_RecordChannelVals[4].chanColor = chan5checkBox.BackColor;
                m_RecordChannelVals[5].chanColor = chan6checkBox.BackColor;
                m_RecordChannelVals[6].chanColor = chan7checkBox.BackColor;
                m_RecordChannelVals[7].chanColor = chan8checkBox.BackColor;
                m_RecordChannelVals[8].chanColor = chan9checkBox.BackColor;
                m_RecordChannelVals[9].chanColor = chan10checkBox.BackColor;
                m_RecordChannelVals[10].chanColor = chan11checkBox.BackColor;
                m_RecordChannelVals[11].chanColor = chan12checkBox.BackColor;
                m_RecordChannelVals[12].chanColor = chan13checkBox.BackColor;
                m_RecordChannelVals[13].chanColor = chan14checkBox1.BackColor;
                m_RecordChannelVals[14].chanColor = chan15checkBox.BackColor;
                m_RecordChannelVals[15].chanColor = chan16checkBox.BackColor;
                m_RecordChannelVals[16].chanColor = chan17checkBox.BackColor;
                m_RecordChannelVals[17].chanColor = chan18checkBox.BackColor;

                // Only this success path sets OK; the Close after the try block then ends the
                // dialog.
                DialogResult = DialogResult.OK;

            }
            catch
            {
                // Any exception in the checks or copies above ends the dialog as Cancel. Fields
                // already written before the exception keep their new values.
                DialogResult = DialogResult.Cancel;

            }
            // Reached on the success path and after an exception. The early returns above skip it
            // and keep the dialog open.
            Close();
        }

		private void RecordWidget_Load(object sender, System.EventArgs e)
		{
            // Any exception ends loading silently, leaving the controls set so far and skipping
            // the rest.
            try
            {
                // Set when m_DevicePath equals a listed device manager Path. dataChartIndex then
                // holds that manager's array index.
                bool isInList = false;
                int dataChartIndex = 0;

                // "(None)" is re-added first so that combo index 0 always means no chart. Device
                // manager z then sits at index z+1.
                datachartcomboBox.Items.Clear();
                datachartcomboBox.Items.Add("(None)");

                // Each Path read here is added to the combo, so the combo grows by one item per
                // manager up to the first null Path.
                for (int z = 0; z < MainForm.m_DeviceManagers.Length; z++)
                {
                    // The device manager array is read up to the first null Path; later entries
                    // are never listed.
                    if (MainForm.m_DeviceManagers[z].Path == null)
                        break;

                    // If two managers share the path, the later index is kept because every match
                    // overwrites dataChartIndex.
                    if (m_DevicePath == MainForm.m_DeviceManagers[z].Path)
                    {
                        isInList = true;
                        dataChartIndex = z;
                    }

                    datachartcomboBox.Items.Add(MainForm.m_DeviceManagers[z].Path);
                }

                // With an empty device path this text does not last: selecting index 0 further
                // down runs the selection handler, which clears the description box.
                descriptionTextBox.Text = m_DeviceDescription;
                manualradioBtn.Checked = m_ManualStart;
                // Setting Checked raises armradiobtn_CheckedChanged, which enables or disables the
                // time labels and pickers to match.
                armradiobtn.Checked = m_AutoStart;

                // A stored year of 2005 or earlier, including the constructor's 1754, is treated
                // as unset.
                if (m_RecordStartTime.Year > 2005)
                {
                    // A stored time after 2005 is shown as is; for example a time saved by an
                    // Auto-mode OK.
                    recordStartdateTimePicker.Value = m_RecordStartTime;
                }
                else
                {
                    // An unset start time is shown as the current time, so a fresh Auto choice
                    // opens at now.
                    recordStartdateTimePicker.Value = DateTime.Now;
                }

                if (m_RecordStopTime.Year > 2005)
                {
                    stoprecorddateTimePicker.Value = m_RecordStopTime;
                }
                else
                {
                    // Both pickers open at the current time when unset, so switching to Auto and
                    // pressing OK straight away fails the stop-after-start check unless stop is
                    // moved later.
                    stoprecorddateTimePicker.Value = DateTime.Now;
                }

                // Integer division: 2000 shows as "2", and 2500 would also show as "2".
                datachartratetextBox.Text = (m_DeviceRate / 1000).ToString();

                // Every box is cleared before the stored list is applied, so ticks from an earlier
                // showing of the form do not carry over.
                chan1checkBox.Checked = false;
                chan2checkBox.Checked = false; ;
                chan3checkBox.Checked = false; ;
                chan4checkBox.Checked = false; ;
                chan5checkBox.Checked = false; ;
                chan6checkBox.Checked = false; ;
                chan7checkBox.Checked = false; ;
                chan8checkBox.Checked = false; ;
                chan9checkBox.Checked = false; ;
                chan10checkBox.Checked = false;
                chan11checkBox.Checked = false; ;
                chan12checkBox.Checked = false; ;
                chan13checkBox.Checked = false; ;
                chan14checkBox1.Checked = false; ;
                chan15checkBox.Checked = false; ;
                chan16checkBox.Checked = false; ;
                chan17checkBox.Checked = false;
                chan18checkBox.Checked = false;

                // Each stored string is parsed to a channel number. A string that is not a number
                // makes short.Parse throw, which ends Load through the empty catch.
                for (int a = 0; a < m_RecordChannels.Count; a++)
                {
                    // For example "01" parses to 1 and "18" to 18. Values outside 1 to 18 reach
                    // the default branch and tick nothing.
                    short chan = short.Parse((string)m_RecordChannels[a]);

                    switch (chan)
                    {

                        case 1:
                            chan1checkBox.Checked = true;
                            break;
                        case 2:
                            chan2checkBox.Checked = true;
                            break;
                        case 3:
                            chan3checkBox.Checked = true;
                            break;
                        case 4:
                            chan4checkBox.Checked = true;
                            break;
                        case 5:
                            chan5checkBox.Checked = true;
                            break;
                        case 6:
                            chan6checkBox.Checked = true;
                            break;
                        case 7:
                            chan7checkBox.Checked = true;
                            break;
                        case 8:
                            chan8checkBox.Checked = true;
                            break;
                        case 9:
                            chan9checkBox.Checked = true;
                            break;
                        case 10:
                            chan10checkBox.Checked = true;
                            break;
                        case 11:
                            chan11checkBox.Checked = true;
                            break;
                        case 12:
                            chan12checkBox.Checked = true;
                            break;
                        case 13:
                            chan13checkBox.Checked = true;
                            break;
                        case 14:
                            chan14checkBox1.Checked = true;
                            break;
                        case 15:
                            chan15checkBox.Checked = true;
                            break;
                        case 16:
                            chan16checkBox.Checked = true;
                            break;
                        case 17:
                            chan17checkBox.Checked = true;
                            break;
                        case 18:
                            chan18checkBox.Checked = true;
                            break;
                        default:
                            break;
                    }
                }

                // Restores the saved colours onto the check boxes, where okbtn_Click reads them
                // back.
                chan1checkBox.BackColor = m_RecordChannelVals[0].chanColor;
                chan2checkBox.BackColor = m_RecordChannelVals[1].chanColor;
                chan3checkBox.BackColor = m_RecordChannelVals[2].chanColor;
                chan4checkBox.BackColor = m_RecordChannelVals[3].chanColor;
                chan5checkBox.BackColor = m_RecordChannelVals[4].chanColor;
                chan6checkBox.BackColor = m_RecordChannelVals[5].chanColor;
                chan7checkBox.BackColor = m_RecordChannelVals[6].chanColor;
                chan8checkBox.BackColor = m_RecordChannelVals[7].chanColor;
                chan9checkBox.BackColor = m_RecordChannelVals[8].chanColor;
                chan10checkBox.BackColor = m_RecordChannelVals[9].chanColor;
                chan11checkBox.BackColor = m_RecordChannelVals[10].chanColor;
                chan12checkBox.BackColor = m_RecordChannelVals[11].chanColor;
                chan13checkBox.BackColor = m_RecordChannelVals[12].chanColor;
                chan14checkBox1.BackColor = m_RecordChannelVals[13].chanColor;
                chan15checkBox.BackColor = m_RecordChannelVals[14].chanColor;
                chan16checkBox.BackColor = m_RecordChannelVals[15].chanColor;
                chan17checkBox.BackColor = m_RecordChannelVals[16].chanColor;
                chan18checkBox.BackColor = m_RecordChannelVals[17].chanColor;

                // Restores the stored path into the ReadOnly box, where the file-name check in
                // okbtn_Click finds it.
                filenametextBox.Text = m_RecordFile;
                
                // While recording, the file cannot be changed through the browse button. The file
                // name box is ReadOnly, so the button is its only input.
                if (m_RecordOn)
                {
                    // The browse button is not re-enabled in the not-recording branch below; it
                    // keeps whatever state it already had.
                    filebrowsebtn.Enabled = false;
                }
                
                // Same seconds display as the DataChart rate. The stored 2000 or 4000 becomes "2"
                // or "4", which okbtn_Click converts back.
                recordRatetextBox.Text = (m_RecordRate / 1000).ToString();

                // While recording, only the colour buttons, the Alarms box and OK/Cancel stay
                // usable.
                if (m_RecordOn)
                {
                    // Disable changes to record config whilst recording.
                    datachartcomboBox.Enabled = false;
                    // A disabled description box also makes okbtn_Click skip the device-in-use
                    // checks.
                    descriptionTextBox.Enabled = false;
                    datachartratetextBox.Enabled = false;
                    iptextbox1.Enabled = false;
                    iptextbox2.Enabled = false;
                    iptextBox3.Enabled = false;
                    iptextBox4.Enabled = false;
                    manualradioBtn.Enabled = false;
                    armradiobtn.Enabled = false;
                    recordStartdateTimePicker.Enabled = false;
                    stoprecorddateTimePicker.Enabled = false;
                    recordRatetextBox.Enabled = false;
                    chan1checkBox.Enabled = false;
                    chan2checkBox.Enabled = false;
                    chan3checkBox.Enabled = false;
                    chan4checkBox.Enabled = false;
                    chan5checkBox.Enabled = false;
                    chan6checkBox.Enabled = false;
                    chan7checkBox.Enabled = false;
                    chan8checkBox.Enabled = false;
                    chan9checkBox.Enabled = false;
                    chan10checkBox.Enabled = false;
                    chan11checkBox.Enabled = false;
                    chan12checkBox.Enabled = false;
                    chan13checkBox.Enabled = false;
                    chan14checkBox1.Enabled = false;
                    chan15checkBox.Enabled = false;
                    chan16checkBox.Enabled = false;
                    chan17checkBox.Enabled = false;
                    chan18checkBox.Enabled = false;
                    // The file name box is disabled too, alongside the browse button disabled
                    // above.
                    filenametextBox.Enabled = false;
                }
                else
                {
                    // Once a device is fixed, whether from the list or an address, it cannot be
                    // changed here. Only an empty path leaves the chart choice open.
                    if (isInList)
                    {
                        // A device picked from the list is fixed, so chart, description and chart
                        // rate can no longer change.
                        datachartcomboBox.Enabled = false;
                        descriptionTextBox.Enabled = false;
                        datachartratetextBox.Enabled = false;
                    }
                    else if (m_DevicePath == "")
                    {
                        // No device yet, so the chart and its description stay open for a first
                        // choice.
                        datachartcomboBox.Enabled = true;
                        descriptionTextBox.Enabled = true;
                        datachartratetextBox.Enabled = true;
                    }
                    else
                    {
                        // A path that is set but not in the list, for example a dotted address, is
                        // fixed in the same way as a listed one.
                        datachartcomboBox.Enabled = false;
                        descriptionTextBox.Enabled = false;
                        datachartratetextBox.Enabled = false;
                    }

                    // The octet boxes start disabled. Setting SelectedIndex below raises
                    // datachartcomboBox_SelectedIndexChanged, which enables them again when index
                    // 0 is chosen and the path is empty. These lines must therefore stay before
                    // that selection.
                    iptextbox1.Enabled = false;
                    iptextbox2.Enabled = false;
                    iptextBox3.Enabled = false;
                    iptextBox4.Enabled = false;
                    // Both radio buttons are enabled on every load that is not recording.
                    manualradioBtn.Enabled = true;
                    armradiobtn.Enabled = true;

                    // The start/stop pickers follow the Auto mode loaded from the fields, matching
                    // armradiobtn_CheckedChanged.
                    if (m_AutoStart)
                    {
                        // Auto mode, so the pickers are editable; their labels follow through the
                        // Checked change made above.
                        recordStartdateTimePicker.Enabled = true;
                        stoprecorddateTimePicker.Enabled = true;
                    }
                    else
                    {
                        recordStartdateTimePicker.Enabled = false;
                        stoprecorddateTimePicker.Enabled = false;
                    }

                    // The rate box and channel boxes are enabled whenever not recording, even when
                    // the device itself is fixed.
                    recordRatetextBox.Enabled = true;
                    chan1checkBox.Enabled = true;
                    chan2checkBox.Enabled = true;
                    chan3checkBox.Enabled = true;
                    chan4checkBox.Enabled = true;
                    chan5checkBox.Enabled = true;
                    chan6checkBox.Enabled = true;
                    chan7checkBox.Enabled = true;
                    chan8checkBox.Enabled = true;
                    chan9checkBox.Enabled = true;
                    chan10checkBox.Enabled = true;
                    chan11checkBox.Enabled = true;
                    chan12checkBox.Enabled = true;
                    chan13checkBox.Enabled = true;
                    chan14checkBox1.Enabled = true;
                    chan15checkBox.Enabled = true;
                    chan16checkBox.Enabled = true;
                    chan17checkBox.Enabled = true;
                    chan18checkBox.Enabled = true;
                    filenametextBox.Enabled = true;

                }

                // Each SelectedIndex assignment below raises
                // datachartcomboBox_SelectedIndexChanged, which fills the description and rate
                // boxes.
                if (m_DevicePath != "")
                {
                    if (isInList)
                    {
                        // +1 skips "(None)". For example, device manager 2 is combo index 3.
                        datachartcomboBox.SelectedIndex = dataChartIndex + 1;
                    }
                    else
                    {
                        // Index 0 with a path that is not empty leaves the octet boxes disabled,
                        // because the handler only enables them when m_DevicePath is empty.
                        datachartcomboBox.SelectedIndex = 0;
                        // A path not found in the device list is taken as a dotted address with
                        // four parts. With fewer parts, indexing throws into the empty catch and
                        // the remaining steps are skipped.
                        string[] ips = m_DevicePath.Split('.');
                        // Parts beyond the fourth are ignored; for example "a.b.c.d.e" fills the
                        // boxes with a, b, c and d.
                        iptextbox1.Text = ips[0];
                        iptextbox2.Text = ips[1];
                        iptextBox3.Text = ips[2];
                        iptextBox4.Text = ips[3];
                    }
                }
                else
                {
                    // Items.Clear left SelectedIndex at -1, so this assignment is a real change
                    // and the handler runs, enabling the octet boxes and clearing the description.
                    datachartcomboBox.SelectedIndex = 0;
                }

                // Placed last so that it overrides the Enabled states set above and in the
                // selection handler.
                if (MainForm.m_ClientUsed == "MODBUS")
                {
                    // With the "MODBUS" client the chart list is never usable, even when a listed
                    // chart was selected above.
                    datachartcomboBox.Enabled = false;
                    orlabel.Enabled = false;
                }
            }
            catch
            {
            }
		}

		/// <summary>
		/// Manual and Auto share the record group box, so choosing Manual also raises this handler
		/// with Checked false and disables the time controls.
		/// </summary>
		private void armradiobtn_CheckedChanged(object sender, System.EventArgs e)
		{
            // Manual being chosen unchecks Auto, so all four time controls become disabled
            // together.
            startRecordlabel.Enabled = armradiobtn.Checked;
            recordStartdateTimePicker.Enabled = armradiobtn.Checked;
            stopRecordlabel.Enabled = armradiobtn.Checked;
            stoprecorddateTimePicker.Enabled = armradiobtn.Checked;
		}

		/// <summary>
		/// The chosen path only fills the text box. It is not stored until okbtn_Click validates
		/// it. A failed dialog leaves the old name in place.
		/// </summary>
		private void filebrowsebtn_Click(object sender, System.EventArgs e)
		{
            // Created for each click and disposed at the end of this handler.
            SaveFileDialog savefileBrowser = new SaveFileDialog();

            savefileBrowser.Title = "Save File";

            // Only .dat files are offered in the save dialog.
            savefileBrowser.Filter = "DAT files (*.dat)|*.dat";
            // The dialog opens in the data path that MainForm.AppPath holds.
            savefileBrowser.InitialDirectory = MainForm.AppPath;

            try
            {
                // Cancelling the dialog leaves the text box unchanged.
                if (savefileBrowser.ShowDialog() == DialogResult.OK)
                {
                    // FileName is the full path, which okbtn_Click later trims and stores.
                    filenametextBox.Text = savefileBrowser.FileName;
                }
            }
            catch
            {
            }

            // The dialog was created at the top of this handler, so it is disposed here after any
            // exception inside the try.
            if (savefileBrowser != null)
            {
                savefileBrowser.Dispose();
            }
        }

		/// <summary>
		/// Index 0 ("(None)") enables address entry, and only when no device path has been fixed.
		/// Any other index maps to MainForm.m_DeviceManagers[index - 1].
		/// </summary>
		private void datachartcomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            try
            {
                // If the handler runs with -1 and no stored description, the else branch indexes
                // m_DeviceManagers at -2, which throws into the empty catch after the octet boxes
                // are disabled.
                int deviceid = datachartcomboBox.SelectedIndex;

                if (deviceid == 0)
                {
                    // The "OR" label is enabled whenever "(None)" is chosen, even when the octet
                    // boxes stay disabled.
                    orlabel.Enabled = true;
                    // An existing path keeps the address boxes and the description unchanged.
                    if (m_DevicePath == "")
                    {
                        iptextbox1.Enabled = true;
                        iptextbox2.Enabled = true;
                        iptextBox3.Enabled = true;
                        iptextBox4.Enabled = true;
                        // Clears any description left from a previously selected chart.
                        descriptionTextBox.Text = "";
                    }
                }
                else
                {
                    // A chart is chosen, so address entry and its "OR" label are turned off.
                    orlabel.Enabled = false;
                    iptextbox1.Enabled = false;
                    iptextbox2.Enabled = false;
                    iptextBox3.Enabled = false;
                    iptextBox4.Enabled = false;

                    // A description already stored for this widget takes priority over the device
                    // manager's own description.
                    if (m_DeviceDescription != "")
                    {
                        descriptionTextBox.Text = m_DeviceDescription;
                    }
                    else
                    {
                        // For example, combo index 3 reads manager 2, because index 0 is "(None)".
                        descriptionTextBox.Text = MainForm.m_DeviceManagers[deviceid - 1].Description;
                    }

                    // For the "NORDY" (OPC) client, the stored rate of this widget wins when it is
                    // non-zero. Rates display as whole seconds.
                    if (MainForm.m_ClientUsed == "NORDY")
                    {
                        // After any accepted OK m_DeviceRate is 500, so this shows 500 / 1000 = 0
                        // in the chart-rate box.
                        if (m_DeviceRate != 0)
                        {
                            datachartratetextBox.Text = (m_DeviceRate / 1000).ToString();
                        }
                        else
                        {
                            // A widget with rate 0 shows the manager's own rate instead, for
                            // example 4000 shows as 4.
                            datachartratetextBox.Text = (MainForm.m_DeviceManagers[deviceid - 1].UpdateRate / 1000).ToString();
                        }
                    }
                    else if (MainForm.m_ClientUsed == "MODBUS")
                    {
                        // For the "MODBUS" client, the combo item text is matched against the
                        // server IPs. A server that is already recording keeps this widget's rate;
                        // otherwise its update rate is shown.
                        string item = (string)datachartcomboBox.SelectedItem;

                        // Every server whose IP matches writes the box, so with duplicate IPs the
                        // last match sets it.
                        for (int a = 0; a < MainForm.m_ModbusDeviceMgrServer.Length; a++)
                        {
                            if (MainForm.m_ModbusDeviceMgrServer[a].IP == item)
                            {
                                if (MainForm.m_ModbusDeviceMgrServer[a].IsRecording)
                                {
                                    // Keeps this widget's own rate, for example 2000 shows as 2.
                                    recordRatetextBox.Text = (m_RecordRate / 1000).ToString();
                                }
                                else
                                {
                                    // Integer division, so an update rate of 4000 shows as 4 and
                                    // 2500 shows as 2.
                                    recordRatetextBox.Text =
                                        (MainForm.m_ModbusDeviceMgrServer[a].UpdateRate / 1000).ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
		}

        /// <summary>
        /// Restores ConfigHistory to the same values the constructor sets, for all Max_Channels
        /// entries.
        /// </summary>
        public void ResetConfigHistory()
        {
            // Covers all 18 entries, with the same values the constructor loop writes.
            for (int a = 0; a < Max_Channels; a++)
            {
                ConfigHistory[a].High = -121.121f;
                ConfigHistory[a].Low = -121.121f;
                ConfigHistory[a].Mid = -121.121f;
                ConfigHistory[a].Tag = "";
                ConfigHistory[a].EngUnits = "";
            }
        }

        /// <summary>
        /// Relabels the controls from LANGUAGE.csv in the application folder. Row numbers are
        /// 1-based file lines, and the column is MainForm.m_LanguageS.LanguageSelected. Any error,
        /// such as a missing file or a short row, leaves the remaining labels unchanged.
        /// </summary>
        public void RecordWidgetLanguageChange()
        {
            try
            {

                // Opened with FileShare.Read, so the StreamReader below can still open the same
                // file for reading.
                System.IO.FileStream file = new System.IO.FileStream(MainForm.AppPath + "\\LANGUAGE.csv", System.IO.FileMode.Open,
                                        System.IO.FileAccess.Read, System.IO.FileShare.Read);

                // Encoding.Default is the system's default code page, so the file's text is
                // decoded with that encoding.
                System.IO.StreamReader strean_reader = new System.IO.StreamReader(MainForm.AppPath + "\\LANGUAGE.csv", System.Text.Encoding.Default);

                // Counts file lines from 1, so i equals the current line's number in the file.
                int i = 1;

                string result;

                string[] result_s;

                while ((result = strean_reader.ReadLine()) != null)
                {

                    // Stays empty for rows before 63, which the switch does not use.
                    string str = "";

                    // Rows before 63 are not split, so str stays empty. None of them is used by
                    // the switch below.
                    if (i >= 63)
                    {
                        // Skipping a blank row still advances i, so i keeps matching the file line
                        // number.
                        if (result == "")
                        {
                            i++;
                            continue;
                        }

                        // The row is split at every comma with no quoting, so column 0 is the
                        // first field.
                        result_s = result.Split(',');

                        // A row with fewer fields than the selected column throws, and relabelling
                        // stops there.
                        str = result_s[MainForm.m_LanguageS.LanguageSelected];

                    }


                    // Each listed row number relabels one control; any other row number is read
                    // and skipped.
                    switch (i)
                    {
                        // Rows 63 to 242 hold the labels this dialog uses.
                        case 63:
                            startRecordlabel.Text = str;
                            break;
                        // Row 121 sets the window title.
                        case 121:
                            this.Text = str;
                            break;
                        case 133:
                            cancelbtn.Text = str;
                            break;
                        case 143:
                            okbtn.Text = str;
                            break;
                        case 166:
                            alarmscheckBox.Text = str;
                            break;
                        case 231:
                            datachartlabel.Text = str;
                            break;
                        case 232:
                            orlabel.Text = str;
                            break;
                        case 233:
                            descriptionlabel.Text = str;
                            break;
                        case 234:
                            datachartRatelabel.Text = str;
                            break;
                        case 235:
                            channelgroupBox.Text = str;
                            break;
                        case 236:
                            recordGroupBox.Text = str;
                            break;
                        case 237:
                            manualradioBtn.Text = str;
                            break;
                        case 238:
                            armradiobtn.Text = str;
                            break;
                        case 239:
                            stopRecordlabel.Text = str;
                            break;
                        case 240:
                            recordratelabel.Text = str;
                            break;
                        case 241:
                            filenamelabel.Text = str;
                            break;
                        case 242:
                            // This row's text carries no colon, so one is appended to match the
                            // other labels.
                            includelabel.Text = str + ":";
                            break;
                        default:
                            break;
                    }

                    // Incremented after the switch so that the next line read gets the next row
                    // number.
                    i++;

                    // 242 is the last row used here; the rest of the file is not read.
                    if (i >= 243)
                    {
                        break;
                    }

                }

                // Both the FileStream and the reader are closed here only when reading completes
                // without an exception.
                if (file != null)
                {

                    file.Close();
                }

                if (strean_reader != null)
                {

                    strean_reader.Close();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// One handler serves all eighteen colour buttons, and the channel comes from the button
        /// Name. For "chan12colorbtn", Split('c') gives "han12", and Split('n') on that gives "12".
        /// A button name that breaks this pattern fails in Byte.Parse, is swallowed by the catch,
        /// and applies no colour.
        /// </summary>
        private void chan1colorbtn_Click(object sender, System.EventArgs e)
        {
            // A new colour dialog is created for each click and disposed at the end.
            ColorDialog colorBrowser = new ColorDialog();

            // AllowFullOpen lets the user open the custom colour part of the dialog.
            colorBrowser.AllowFullOpen = true;
            // ShowHelp adds a Help button to the dialog.
            colorBrowser.ShowHelp = true;

            try
            {
                if (colorBrowser.ShowDialog() == DialogResult.OK)
                {
                    // Trim removes surrounding spaces from the Name before it is split.
                    string name = ((Button)sender).Name.Trim();
                    // The letter case of the rest of the name does not matter. For example
                    // "chan16colorBtn" splits on 'c' into "", "han16" and "olorBtn", and "han16"
                    // splits on 'n' into "ha" and "16".
                    string[] items = (name.Split('c'))[1].Split('n');
                    // Byte.Parse turns "16" into 16. Text that is not a number throws here, and
                    // the catch applies no colour.
                    Byte chanNo = Byte.Parse(items[1]);

                    // The colour goes onto the check box, not the button. okbtn_Click and Load
                    // read and write it there.
                    switch (chanNo)
                    {
                        // Each case paints the matching check box, for example button 1 colours
                        // chan1checkBox.
                        case 1:
                            chan1checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 2:
                            chan2checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 3:
                            chan3checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 4:
                            chan4checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 5:
                            chan5checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 6:
                            chan6checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 7:
                            chan7checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 8:
                            chan8checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 9:
                            chan9checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 10:
                            chan10checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 11:
                            chan11checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 12:
                            chan12checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 13:
                            chan13checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 14:
                            chan14checkBox1.BackColor = colorBrowser.Color;
                            break;
                        case 15:
                            chan15checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 16:
                            chan16checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 17:
                            chan17checkBox.BackColor = colorBrowser.Color;
                            break;
                        case 18:
                            chan18checkBox.BackColor = colorBrowser.Color;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            { }
            // Invalidate runs whether or not a colour was chosen. The dialog is disposed on every
            // path.
            this.Invalidate();
            // The dialog is disposed here whether or not a colour was chosen and whether or not
            // the parse threw.
            colorBrowser.Dispose();
            colorBrowser = null;
        }

	}
}
