/*
 * Compares two recorder configuration XML files, a start file and an end file, and shows the
 * result in a list box. Each file is read section by section into its own
 * DCconfigCompare.ConfigCompair object, and ConfigCompairSetup first links the two objects to one
 * shared ConfigSpaceCompair. A pair of display files is read as well, but only when both exist.
 * The order of work is: clear the views, set up, read all start sections, read all end sections,
 * read the optional displays, run every Compare step, format the difference report and write the
 * report file. If a section fails to read, the user can stop the run or go on with whatever was
 * read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;


using System.IO;



using System.Reflection.Emit ;


using DCconfigCompare;


namespace Navigator6000
{
	public partial class ConfigCompareCtl : System.Windows.Forms.UserControl
	{
		// Root Node
        private const string Root = "DataChart";

        /// <summary>
        /// Dotted keys of the same form that ReadSystem passes to GetNodeList with the DataChart
        /// node list; each key must match the file's tag text exactly.
        /// </summary>
        private const string SystemConfigVersion = "System.ConfigVersion";
        private const string SystemFirmwareVersion = "System.FirmwareVersion";
        private const string SystemRecorderModel = "System.RecorderModel";
        private const string SystemRecorderUnitTag = "System.RecorderUnitTag";
        private const string SystemBeeper = "System.Beeper";
        private const string SystemPowerUpDisplay = "System.PowerUpDisplay";

        // COM PORT Tags Below
        private const string SystemComPortsComPort = "System.ComPorts.ComPort";
        /// <summary>
        /// Short field names such as Number, Type and Enable recur in the COM port, channel,
        /// digital I/O, alarm and password groups. A short name alone does not tell which section
        /// it belongs to and must be paired with its section key.
        /// </summary>
        private const string SystemComPortsComportNumber = "Number";
        private const string SystemComPortsComportBaudRate = "BaudRate";
        private const string SystemComPortsComportDataBits = "DataBits";
        private const string SystemComPortsComportParity = "Parity";
        private const string SystemComPortsComportStopBits = "StopBits";
        // end COM PORT Tags

        private const string SystemBackLightEnable = "System.BackLight.Enable";
        /// <summary>
        /// The key strings are matched as written, character for character, so the value text
        /// decides what is found, not the constant's name.
        /// </summary>
        private const string SystemBackLightLevel = "System.BackLight.Level";
        private const string SystemBackLightTimout = "System.BackLight.Timout";

        // Channel Configuration
        private const string ChannelsChannel = "Channels.Channel";
        /// <summary>
        /// Field names read within each entry of the repeated Channels.Channel key, not full keys
        /// from the DataChart root.
        /// </summary>
        private const string ChannelsChannelNumber = "Number";
        private const string ChannelsChannelEnable = "Enable";
        private const string ChannelsChannelType = "Type";

        private const string ChannelsChannelEngUnits = "EngUnits";
        private const string ChannelsChannelTag = "Tag";
        private const string ChannelsChannelFormat = "Format";
        private const string ChannelsChannelOutFmt = "OutFmt";
        private const string ChannelsChannelScale = "Scale";
        private const string ChannelsChannelAlarmEnable = "AlarmEnable";
        private const string ChannelsChannelPenColor = "PenColor";
        private const string ChannelsChannelBackColor = "BackColor";
        private const string ChannelsChannelLow = "Low";
        private const string ChannelsChannelMid = "Mid";
        /// <summary>
        /// The constant is named High but the key text is "Hi"; lookups use the value.
        /// </summary>
        private const string ChannelsChannelHigh = "Hi";
        /// <summary>
        /// Point keys carry their own dotted sub-path within a channel entry, up to four segments
        /// as in Point.Scale.Input.Lo.
        /// </summary>
        private const string ChannelsChannelPointType = "Point.Type";
        private const string ChannelsChannelPointFieldSize = "Point.FieldSize";
        private const string ChannelsChannelPointDegTypeC = "Point.DegTypeC";
        private const string ChannelsChannelPointEquation = "Point.Equation";
        private const string ChannelsChannelPointSourceEquation = "Point.SourceEquation";
        private const string ChannelsChannelPointSourceCondition = "Point.SourceCondition";
        private const string ChannelsChannelPointSourceFalse = "Point.SourceFalse";
        private const string ChannelsChannelPointSourceTrue = "Point.SourceTrue";
        private const string ChannelsChannelPointFinalCondition = "Point.FinalCondition";
        private const string ChannelsChannelPointFinalFalse = "Point.FinalFalse";
        private const string ChannelsChannelPointFinalTrue = "Point.FinalTrue";
        private const string ChannelsChannelPointF1 = "Point.F1";
        private const string ChannelsChannelPointF2 = "Point.F2";
        private const string ChannelsChannelPointF3 = "Point.F3";
        private const string ChannelsChannelPointF4 = "Point.F4";
        private const string ChannelsChannelPointF5 = "Point.F5";
        private const string ChannelsChannelPointF6 = "Point.F6";
        private const string ChannelsChannelPointReset = "Point.Reset";
        private const string ChannelsChannelPointExcCurrent = "Point.ExcCurrent";
        private const string ChannelsChannelPointPeriod = "Point.Period";
        private const string ChannelsChannelPointRate = "Point.Rate";
        private const string ChannelsChannelPointLowCutoff = "Point.LowCutoff";
        private const string ChannelsChannelPointResetPoint = "Point.ResetPoint";
        private const string ChannelsChannelPointBasePoint = "Point.BasePoint";
        /// <summary>
        /// The four scale keys share the Point.Scale prefix and differ only in Input/Output and
        /// Lo/Hi.
        /// </summary>
        private const string ChannelsChannelPointScaleInputLo = "Point.Scale.Input.Lo";
        private const string ChannelsChannelPointScaleInputHi = "Point.Scale.Input.Hi";
        private const string ChannelsChannelPointScaleOutputLo = "Point.Scale.Output.Lo";
        private const string ChannelsChannelPointScaleOutputHi = "Point.Scale.Output.Hi";
        private const string ChannelsChannelPointFilterEnable = "Point.Filter.Enable";
        private const string ChannelsChannelPointFilterValue = "Point.Filter.Value";
        private const string ChannelsChannelPointSpanEnable = "Point.Span.Enable";
        private const string ChannelsChannelPointSpanValue = "Point.Span.Value";
        private const string ChannelsChannelPointOffsetEnable = "Point.Offset.Enable";
        private const string ChannelsChannelPointOffsetValue = "Point.Offset.Value";
        private const string ChannelsChannelPointResetPrintEnable = "Point.ResetPrint.Enable";
        private const string ChannelsChannelPointGateControlEnable = "Point.GateControl.Enable";
        private const string ChannelsChannelPointHiPeakBasePoint = "Point.HiPeak.BasePoint";
        private const string ChannelsChannelPointHiPeakResetControl = "Point.HiPeak.ResetControl";
        private const string ChannelsChannelPointLoPeakBasePoint = "Point.LoPeak.BasePoint";
        private const string ChannelsChannelPointLoPeakResetControl = "Point.LoPeak.ResetControl";
        private const string ChannelsChannelPointHiLoDiffBasePoint = "Point.HiLoDiff.BasePoint";
        private const string ChannelsChannelPointHiLoDiffResetControl = "Point.HiLoDiff.ResetControl";
        private const string ChannelsChannelPointMovingAvgBasePoint = "Point.MovingAvg.BasePoint";
        private const string ChannelsChannelPointMovingAvgResetControl = "Point.MovingAvg.ResetControl";
        private const string ChannelsChannelPointTimedAvgBasePoint = "Point.TimedAvg.BasePoint";
        private const string ChannelsChannelPointTimedAvgResetControl = "Point.TimedAvg.ResetControl";
        private const string ChannelsChannelPointGatedTimerGateControl = "Point.GatedTimer.GateControl";
        private const string ChannelsChannelPointGatedTimerResetControl = "Point.GatedTimer.ResetControl";
        private const string ChannelsChannelPointTotalizeBasePoint = "Point.Totalize.BasePoint";
        /// <summary>
        /// Here too the names and values differ: TotalizeFlow holds "FlowRate", and
        /// TotalizeLowCuttoff holds "LowCutoff".
        /// </summary>
        private const string ChannelsChannelPointTotalizeFlow = "Point.Totalize.FlowRate";
        private const string ChannelsChannelPointTotalizeLowCuttoff = "Point.Totalize.LowCutoff";
        // end Channel Configuration

        // Digital I/O Configuration   
        private const string DigitalIODigital = "DigitalIO.Digital";
        /// <summary>
        /// Digital I/O entries use "OutEnable" for their enable flag, while channels, alarms and
        /// passwords use plain "Enable".
        /// </summary>
        private const string DigitalIODigitalEnable = "OutEnable";
        private const string DigitalIODigitalNumber = "Number";
        private const string DigitalIODigitalType = "Type";
        private const string DigitalIODigitalFunction = "Function";
        private const string DigitalIODigitalResettable = "Resettable";
        // end Digital I/O Configuration

        // Alarm Configuration
        private const string AlarmsAlarm = "Alarms.Alarm";
        private const string AlarmsAlarmEnable = "Enable";
        private const string AlarmsAlarmNotify = "Notify";
        private const string AlarmsAlarmChannel = "Channel";
        private const string AlarmsAlarmNumber = "Number";
        private const string AlarmsAlarmType = "Type";
        private const string AlarmsAlarmSetPoint = "SetPoint";
        private const string AlarmsAlarmDeadBand = "DeadBand";
        private const string AlarmsAlarmDelay = "Delay";
        private const string AlarmsAlarmContact = "Contact";
        /// <summary>
        /// The event message keys keep a dotted sub-path inside an alarm entry, unlike the flat
        /// alarm fields above them.
        /// </summary>
        private const string AlarmsAlarmEvntMsgEnable = "EvntMsg.Enable";
        private const string AlarmsAlarmEvntMsgMessage = "EvntMsg.Message";
        // end Alarm Configuration

        // ECHO Configuration
        private const string EchoConfigEchoVersion = "EchoConfig.EchoVersion";
        // end ECHO Configuration

        // Network Configuration
        private const string NetworkIP = "Network.IP";
        /// <summary>
        /// Full dotted keys under Network with no short field names, so each is a single value
        /// rather than a repeated entry.
        /// </summary>
        private const string NetworkSubNet = "Network.SubNet";
        private const string NetworkDomain = "Network.Domain";
        private const string NetworkEmailTo = "Network.EmailTo";
        private const string NetworkEmailFrom = "Network.EmailFrom";
        private const string NetworkSMTPip = "Network.SMTPip";
        // end Network Configuration

        // Language Configuration
        private const string LanguagesLanguage = "Languages.Language";
        /// <summary>
        /// Short field names read within each Languages.Language entry.
        /// </summary>
        private const string LanguagesLanguageName = "Name";
        private const string LanguagesLanguageRegion = "Region";
        private const string LanguagesLanguageTranslationFileName = "TranslationFileName";
        // end Language Configuration

        // Passwords
        private const string PasswordsMasterEnable = "Passwords.MasterEnable";
        private const string PasswordsPassword = "Passwords.Password";
        private const string PasswordsPasswordEnable = "Enable";
        private const string PasswordsPasswordName = "Name";
        private const string PasswordsPasswordLevel = "Level";
        private const string PasswordsPasswordExpDate = "ExpDate";
        private const string PasswordsPasswordUserId = "UserId";
        // end Passwords
		

        #region Windows Form Designer generated code


		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public and built in the constructor rather than in InitializeComponent, which adds only
        /// the list box to Controls. CompareConfigFiles clears its nodes at the start of every run.
        /// </summary>
        public System.Windows.Forms.TreeView cfgDifftreeView;
        /// <summary>
        /// Fixed-width Courier New with a horizontal scrollbar, so report lines keep their
        /// character columns and long lines can be scrolled.
        /// </summary>
        private System.Windows.Forms.ListBox cfgreportlistBox;

        /// <summary>
        /// Builds the list box and sizes it 640 by 439 at the origin of a 640 by 450 control.
        /// SuspendLayout and ResumeLayout(false) group the property changes into one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.cfgreportlistBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // cfgreportlistBox
            // 
            this.cfgreportlistBox.BackColor = System.Drawing.SystemColors.Window;
            this.cfgreportlistBox.Font = new System.Drawing.Font("Courier New", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cfgreportlistBox.FormattingEnabled = true;
            this.cfgreportlistBox.HorizontalScrollbar = true;
            this.cfgreportlistBox.ItemHeight = 15;
            this.cfgreportlistBox.Location = new System.Drawing.Point(0, 0);
            this.cfgreportlistBox.Name = "cfgreportlistBox";
            this.cfgreportlistBox.Size = new System.Drawing.Size(640, 439);
            this.cfgreportlistBox.TabIndex = 5;
            // 
            // ConfigCompareCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cfgreportlistBox);
            this.Name = "ConfigCompareCtl";
            this.Size = new System.Drawing.Size(640, 450);
            this.ResumeLayout(false);
        }
 		#endregion

        /// <summary>
        /// Instance fields rather than constants. The three BEFORE values rise 25, 48, 75, in that
        /// order.
        /// </summary>
        private int MAX_SPACEINTEXT = 25;
        private int MAX_SPACEBEFORE1VALUE = 25;
        private int MAX_SPACEBEFORE2VALUE = 48;
        private int MAX_SPACEBEFORENOTE = 75;
        /// <summary>
        /// A one-element separator array holding a tab, in the form String.Split accepts.
        /// </summary>
        private char[] m_sep = new char[] { '\t' };

        private string indent = "  ";
        /// <summary>
        /// Set only from the end file's RecorderUnitTag, with the NullString marker turned into an
        /// empty string. If reading the end file's system section fails, it keeps the value it held
        /// before the call.
        /// </summary>
        public string m_UnitTag = "";
        public string m_UserLogin = "";
        /// <summary>
        /// Public, so code outside the control can set or read them. The constructor sets them to
        /// empty strings.
        /// </summary>
        public string m_StartFile = "";
        public string m_StartDT = "";

        public string m_EndFile = "";
        public string m_EndDT = "";

        /// <summary>
        /// ConfigCompairSetup is called on it with both config objects at the start of every
        /// CompareConfigFiles call, before any file is checked or loaded.
        /// </summary>
        public ConfigSpaceCompair m_ConfigCompare;

        /// <summary>
        /// Created once in the constructor and never replaced in the code shown. Every comparison
        /// therefore reads into these same two objects.
        /// </summary>
        public DCconfigCompare.ConfigCompair m_StartConfig;
        public DCconfigCompare.ConfigCompair m_EndConfig;

        /// <summary>
        /// Marker text compared with the unit tag read from the end file. The status strings and
        /// the symbols below are public read-only values that other code can use.
        /// </summary>
        public readonly string NullString = "NULLSTRING";
        public readonly string NoChange = "NoChange";
        public readonly string NewNode = "NewNode";
        public readonly string MissedNode = "MissedNode";
        public readonly string ChangedNode = "ChangedNode";

        /// <summary>
        /// Two-character markers for changed, added and missing items, in that order.
        /// </summary>
        public readonly string ChangedSymb = "<<";
        public readonly string AddedSymb = "<+";
        public readonly string MissingSymb = "<-";


      // This serves as the constructor
     public ConfigCompareCtl()
		{
 			// Runs first so the list box exists before anything else in the control is built.
 			InitializeComponent();
            m_ConfigCompare = new ConfigSpaceCompair();
            m_StartConfig = new DCconfigCompare.ConfigCompair();
            m_EndConfig = new DCconfigCompare.ConfigCompair();

            // Made here and given the same Courier New 9-point font as the list box.
            this.cfgDifftreeView = new System.Windows.Forms.TreeView();

            this.cfgDifftreeView.Font = new System.Drawing.Font("Courier New", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));


            m_UnitTag = "";
            m_UserLogin = "";

            m_StartFile = "";
            m_StartDT = "";

            m_EndFile = "";
            m_EndDT = "";
  		}
      // end constructor



		protected override void Dispose( bool disposing )
		{
			// Releases the components container only on an explicit Dispose (disposing true), then
			// always calls the base class so the UserControl releases its own resources.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
    }

        /// <summary>
        /// startFile and endFile are required: if either is missing, the method ends after setup
        /// without reading, comparing or showing any message. startDisplayFile and endDisplayFile
        /// are optional and are read only when both exist.
        /// </summary>
        public void CompareConfigFiles(string startFile, string endFile, string startDisplayFile, string endDisplayFile)
        {

            // Clears both views before any early return, so a run the user abandons leaves them
            // empty rather than showing an earlier result.
            cfgDifftreeView.Nodes.Clear();
            cfgreportlistBox.Items.Clear();

            string lErrorMessageTitle = "Config File Read Error";
            // Every section prompt uses Yes/No with Button1, which is Yes, as the default, so
            // pressing Enter continues.
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result;

            // Read and Compair The System Configuration
            XmlDocument doc1 = new XmlDocument();
            XmlDocument doc2 = new XmlDocument();
            
            try
            {

                 // Runs before the file check, so setup happens even when no file is then read.
                 m_ConfigCompare.ConfigCompairSetup(m_StartConfig, m_EndConfig);

                // Both paths must exist. For example, a missing end file skips everything inside,
                // including the report file.
                if (File.Exists(startFile) && File.Exists(endFile))
                {

                    // A load failure, such as malformed XML, goes to the outer catch. It shows the
                    // exception message, and nothing is compared or written.
                    doc1.Load(startFile);
                    doc2.Load(endFile);

                    // GetElementsByTagName collects every element named DataChart anywhere in the
                    // document. That list is passed to each section reader.
                    XmlNodeList list1 = doc1.GetElementsByTagName(Root);
                    
                    // Each section has its own try block, so one bad section does not stop the
                    // rest. The bare catch drops the exception detail, and answering Yes goes on
                    // with whatever that reader had stored before it failed.
                    try
                    {
                        // Get the System Parameters out of the Configuration File
                        ReadSystem(m_StartConfig, list1);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad System Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            // Returning here leaves the start config partly filled and the end
                            // config unread. No comparison or report is made.
                            return;
                        }
                    }

                    try
                    {
                        ReadChannels(m_StartConfig, list1);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Channel Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }

                    }


                    try
                    {
                        ReadAlarms(m_StartConfig, list1);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Alarm Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    try
                    {
                        ReadDigitalConfig(m_StartConfig, list1);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad DigitalIO Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }

                    }

                    try
                    {
                        ReadNetwork(m_StartConfig, list1);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Network Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        if (result != DialogResult.Yes)
                        {
                            return;
                        }

                    }

                    try
                    {
                        ReadLanguages(m_StartConfig, list1);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Language Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    try
                    {
                        ReadPasswords(m_StartConfig, list1);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Passwords Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    try
                    {

                        ReadRecord(m_StartConfig, list1);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Record Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    // The end file's node list is taken only after all start sections have been
                    // read or skipped.
                    XmlNodeList list2 = doc2.GetElementsByTagName(Root);

                    // Get the System Parameters out of the Configuration File
                    try
                    {
                        // The end file's sections are read in the same order as the start file's,
                        // with the same prompts on failure.
                        ReadSystem(m_EndConfig, list2);

                        // The unit tag comes from the end configuration, not the start one. For
                        // example, if the stored tag equals "NULLSTRING", m_UnitTag becomes "".
                        m_UnitTag = m_EndConfig.System.RecorderUnitTag;

                        if (m_UnitTag == NullString)
                        {
                            m_UnitTag = "";
                        }
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad System Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    try
                    {
                        ReadChannels(m_EndConfig, list2);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Channel Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }


                    try
                    {
                        ReadAlarms(m_EndConfig, list2);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Alarm Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    try
                    {
                        ReadDigitalConfig(m_EndConfig, list2);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad DigitalIO Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }

                    }

                    try
                    {
                        ReadNetwork(m_EndConfig, list2);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Network Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        if (result != DialogResult.Yes)
                        {
                            return;
                        }

                    }

                    try
                    {
                        ReadLanguages(m_EndConfig, list2);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Language Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    try
                    {
                        ReadPasswords(m_EndConfig, list2);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Passwords Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    try
                    {

                        ReadRecord(m_EndConfig, list2);
                    }
                    catch
                    {
                        result = System.Windows.Forms.MessageBox.Show("Bad Record Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    // If either display file is missing, displays and views are read for neither
                    // side. The comparisons below still run in both cases.
                    if (File.Exists(startDisplayFile) && File.Exists(endDisplayFile))
                    {

                        // These two documents are loaded only in this branch. A load failure here
                        // jumps to the outer catch and skips the comparison and the report.
                        XmlDocument doc3 = new XmlDocument();
                        XmlDocument doc4 = new XmlDocument();

                        doc3.Load(startDisplayFile);
                        doc4.Load(endDisplayFile);

                        // Display and view sections are read into the same start and end config
                        // objects as the main file's sections.
                        XmlNodeList list3 = doc3.GetElementsByTagName(Root);
                        try
                        {
                            ReadDisplays(m_StartConfig, list3);
                        }
                        catch
                        {
                            result = System.Windows.Forms.MessageBox.Show("Bad Displays Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (result != DialogResult.Yes)
                            {
                                return;
                            }
                        }

                        try
                        {
                            ReadViews(m_StartConfig, list3);
                        }
                        catch
                        {
                            result = System.Windows.Forms.MessageBox.Show("Bad Views Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (result != DialogResult.Yes)
                            {
                                return;
                            }
                        }

                        // The end display document's node list is taken after the start display
                        // and view reads.
                        XmlNodeList list4 = doc4.GetElementsByTagName(Root);
                        try
                        {
                            ReadDisplays(m_EndConfig, list4);
                        }
                        catch
                        {
                            result = System.Windows.Forms.MessageBox.Show("Bad Displays Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (result != DialogResult.Yes)
                            {
                                return;
                            }
                        }

                        try
                        {
                            ReadViews(m_EndConfig, list4);
                        }
                        catch
                        {
                            result = System.Windows.Forms.MessageBox.Show("Bad Views Parameter, Continue ?", lErrorMessageTitle, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (result != DialogResult.Yes)
                            {
                                return;
                            }
                        }



                    }

                    // All ten Compare steps share one try block, so an exception in one skips the
                    // steps after it. The message is shown, and the report is then still formatted
                    // and written from whatever was compared.
                    try
                    {
                        CompareSystem();

                        CompareChannels();

                        CompareAlarms();

                        CompareDigitalIO();

                        CompareNetwork();

                        CompareLanguage();

                        ComparePasswords();

                        CompareDisplay();

                        CompareViews();

                        CompareRecord();
                    }
                    catch (Exception ex)
                    {
                        // Shows only the exception's Message text, then falls through to the
                        // report steps below.
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }


                    // Format the Report
                    FormatConfigDiff();

                    // Create the Report File
                    CreateReportFile();
                }

            }
            catch (Exception ex)
            {
                // Catches failures from setup, XML loading, report formatting and report file
                // creation. It shows the message and ends the run.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        // This Function Reads the System Configuration from the stream for this object
        private void ReadSystem(DCconfigCompare.ConfigCompair configCompair, XmlNodeList dataChartNodes)
        {

            // Each field is looked up by key in the DataChart node list with GetNodeList and
            // passed to GetStringValue together with the field's current value. The field is then
            // assigned whatever GetStringValue returns.
            configCompair.System.ConfigVersion = GetStringValue(GetNodeList(dataChartNodes, SystemConfigVersion), configCompair.System.ConfigVersion);
            configCompair.System.RecorderModel = GetStringValue(GetNodeList(dataChartNodes, SystemRecorderModel), configCompair.System.RecorderModel);
            configCompair.System.RecorderUnitTag = GetStringValue(GetNodeList(dataChartNodes, SystemRecorderUnitTag), configCompair.System.RecorderUnitTag);

            // Field names and key text differ in places: _50_60HzReject is read from "_50_60Hz"
            // and AmbTempCompIndex from "System.AmbTempIndex". A key edit must follow the file's
            // tag, not the field name.
            configCompair.System._50_60HzReject = GetStringValue(GetNodeList(dataChartNodes, "_50_60Hz"), configCompair.System._50_60HzReject);
            configCompair.System.AmbTempCompIndex = GetStringValue(GetNodeList(dataChartNodes, "System.AmbTempIndex"), configCompair.System.AmbTempCompIndex);
            configCompair.System.AmbientTempCorrectionF = GetStringValue(GetNodeList(dataChartNodes, "System.AmbTempCompF"), configCompair.System.AmbientTempCorrectionF);
            configCompair.System.AmbientTempCorrectionC = GetStringValue(GetNodeList(dataChartNodes, "System.AmbTempCompC"), configCompair.System.AmbientTempCorrectionC);
            // From here the keys are bare names without the "System." prefix used by the first
            // keys in this method.
            configCompair.System.AmbientTempInF = GetStringValue(GetNodeList(dataChartNodes, "AmbTempF"), configCompair.System.AmbientTempInF);
            configCompair.System.UseMousePoint = GetStringValue(GetNodeList(dataChartNodes, "UseMousePoint"), configCompair.System.UseMousePoint);
            configCompair.System.BackLightEnable = GetStringValue(GetNodeList(dataChartNodes, "BackLightEnable"), configCompair.System.BackLightEnable);
            configCompair.System.BackLightLevel = GetStringValue(GetNodeList(dataChartNodes, "BackLightLevel"), configCompair.System.BackLightLevel);
            configCompair.System.DisplayLightLevel = GetStringValue(GetNodeList(dataChartNodes, "DisplayLightLevel"), configCompair.System.DisplayLightLevel);
            configCompair.System.BackLightTimeoutIndex = GetStringValue(GetNodeList(dataChartNodes, "BackLightTimeoutIndex"), configCompair.System.BackLightTimeoutIndex);
            configCompair.System.MainBackground = GetStringValue(GetNodeList(dataChartNodes, "MainBackground"), configCompair.System.MainBackground);
            configCompair.System.DateFMT = GetStringValue(GetNodeList(dataChartNodes, "DateFMT"), configCompair.System.DateFMT);
            configCompair.System.Hr24FMT = GetStringValue(GetNodeList(dataChartNodes, "Hr24FMT"), configCompair.System.Hr24FMT);
            // ModBus ID and baud rate are read as strings, like every other system field here, so
            // no numeric range is checked in this method.
            configCompair.System.ModBusID = GetStringValue(GetNodeList(dataChartNodes, "ModBusID"), configCompair.System.ModBusID);
            configCompair.System.ModBusBaudrate = GetStringValue(GetNodeList(dataChartNodes, "ModBusBaudrate"), configCompair.System.ModBusBaudrate);
            configCompair.System.UnitLocation = GetStringValue(GetNodeList(dataChartNodes, "UnitLocation"), configCompair.System.UnitLocation);
            // The last key read; the System constants declared at the top but not named in this
            // method are not read here.
            configCompair.System.ConfigMadeFromName = GetStringValue(GetNodeList(dataChartNodes, "ConfigMadeFromName"), configCompair.System.ConfigMadeFromName);
         }
	}
}
