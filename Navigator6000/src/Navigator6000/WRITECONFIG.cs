/*
 * Saves the recorder configuration held in MainForm.DataChart as an XML file at filePath. Write is
 * the only entry point. It builds a new XmlDocument with a DataChart root, then calls one writer
 * per section in a fixed order: system, channels, alarms, digital I/O, network, languages,
 * passwords and record. Every section writer reads MainForm.DataChart directly, builds its own
 * section element, and attaches it to the shared root only as its last step, so a writer that
 * throws leaves nothing of its section behind. After a failing section Write asks the user whether
 * to go on, and the file is saved only if no section fails or every such prompt is answered Yes.
 */
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Data.OleDb;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Navigator6000
{
    /// <summary>
    /// Holds the document under construction and the target path, which Write shares with the
    /// section writers. An instance can be reused, since each Write call replaces xmlDoc.
    /// </summary>
    class WriteConfig
    {
        /// <summary>
        /// Name of the document element; every section element built below is a direct child of it.
        /// </summary>
        const string Root = "DataChart";

//System
const string SystemConfigVersion = "ConfigVersion";
/// <summary>
/// WriteSystem takes ConfigVersion, RecorderModel and RecorderUnitTag from this group and spells
/// its other tag names inline, so renaming one of these three constants renames that element in the
/// saved file.
/// </summary>
const string SystemFirmwareVersion = "FirmwareVersion";
const string SystemRecorderModel = "RecorderModel";
const string SystemRecorderUnitTag = "RecorderUnitTag";
const string SystemBeeper = "Beeper";
const string SystemPowerUpDisplay = "PowerUpDisplay";
const string SystemComPortsComPort = "ComPorts";
const string SystemComPortsComportNumber = "Number";
const string SystemComPortsComportBaudRate = "BaudRate";
const string SystemComPortsComportDataBits = "DataBits";
const string SystemComPortsComportParity = "Parity";
const string SystemComPortsComportStopBits = "StopBits";
const string SystemBackLightEnable = "Enable";
const string SystemBackLightLevel = "Level";
const string SystemBackLightTimout = "Timout";


//channels
const string ChannelsChannel = "Channels.Channel";
/// <summary>
/// WriteChannels takes Number, Enable, Type, EngUnits, Tag, Format, AlarmEnable, PenColor,
/// BackColor, Low, Mid and Scale from this group. It writes the high limit with the inline name Hi
/// rather than this group's High text.
/// </summary>
const string ChannelsChannelNumber = "Number";
const string ChannelsChannelEnable = "Enable";
const string ChannelsChannelType = "Type";
const string ChannelsChannelEngUnits = "EngUnits";
const string ChannelsChannelTag = "Tag";
const string ChannelsChannelFormat = "Format";
const string ChannelsChannelScale = "Scale";
const string ChannelsChannelAlarmEnable = "AlarmEnable";
const string ChannelsChannelPenColor = "PenColor";
const string ChannelsChannelBackColor = "BackColor";
const string ChannelsChannelLow = "Low";
const string ChannelsChannelMid = "Mid";
const string ChannelsChannelHigh = "High";
/// <summary>
/// A dotted value passed to CreateElement would become one element whose name contains dots, not a
/// nested path. WriteChannels builds Point and its children as separate nested elements instead.
/// </summary>
const string ChannelsChannelPointType = "Point.Type";
const string ChannelsChannelPointFieldSize = "Point.FieldSize";
const string ChannelsChannelPointEquation = "Point.Equation";
const string ChannelsChannelPointReset = "Point.Reset";
const string ChannelsChannelPointExcCurrent = "Point.ExcCurrent";
const string ChannelsChannelPointPeriod = "Point.Period";
const string ChannelsChannelPointRate = "Point.Rate";
const string ChannelsChannelPointLowCutoff = "Point.LowCutoff";
const string ChannelsChannelPointResetPoint = "Point.ResetPoint";

const string ChannelsChannelPointScaleInputLo = "Point.Scale.Input.Lo";
const string ChannelsChannelPointScaleInputHi = "Point.Scale.Input.Hi";
const string ChannelsChannelPointScaleOutputLo = "Point.Scale.Output.Lo";
const string ChannelsChannelPointScaleOutputHi = "Point.Scale.Output.Hi";
const string ChannelsChannelPointFilterEnable = "Point.Filter.Enable";
const string ChannelsChannelPointFilterValue = "Point.Filter.Value";
const string ChannelsChannelPointSpanEnable = "Point.Span.Enable";
const string ChannelsChannelPointSpanValue = "Point.Span.Value";
const string ChannelsChannelPointOffsetEnable = "Point.Offset.Enable";
const string ChannelsChannelPointOffsetValue = "Point.Offset.Value";
const string ChannelsChannelPointResetPrintEnable = "Point.ResetPrint.Enable";
const string ChannelsChannelPointGateControlEnable = "Point.GateControl.Enable";

/// <summary>
/// The timed and derived sub-blocks that WriteChannels emits are GatedTimer, MovingAvg, Totalize,
/// PulseCount, MinMaxAvg and BTU, each built from inline tag names.
/// </summary>
const string ChannelsChannelPointHiPeakBasePoint = "Point.HiPeak.BasePoint";
const string ChannelsChannelPointHiPeakResetControl = "Point.HiPeak.ResetControl";
const string ChannelsChannelPointLoPeakBasePoint = "Point.LoPeak.BasePoint";
const string ChannelsChannelPointLoPeakResetControl = "Point.LoPeak.ResetControl";
const string ChannelsChannelPointHiLoDiffBasePoint = "Point.HiLoDiff.BasePoint";
const string ChannelsChannelPointHiLoDiffResetControl = "Point.HiLoDiff.ResetControl";
const string ChannelsChannelPointMovingAvgBasePoint = "Point.MovingAvg.BasePoint";
const string ChannelsChannelPointMovingAvgResetControl = "Point.MovingAvg.ResetControl";
const string ChannelsChannelPointTimedAvgBasePoint = "Point.TimedAvg.BasePoint";
const string ChannelsChannelPointTimedAvgResetControl = "Point.TimedAvg.ResetControl";
const string ChannelsChannelPointGatedTimerGateControl = "Point.GatedTimer.GateControl";
const string ChannelsChannelPointGatedTimerResetControl = "Point.GatedTimer.ResetControl";
const string ChannelsChannelPointTotalizeBasePoint = "Point.Totalize.BasePoint";
const string ChannelsChannelPointTotalizeResetControl = "Point.Totalize.ResetControl";
const string ChannelsChannelPointTotalizeFlow = "Point.Totalize.Flow";
const string ChannelsChannelPointTotalizeLowCuttoff = "Point.Totalize.LowCutoff";

// Alarms
const string AlarmsAlarm = "Alarms.Alarm";
/// <summary>
/// WriteAlarms uses Enable, Notify, Channel, SetPoint, DeadBand, Delay and Contact from here.
/// WriteChannels also uses the Channel text as the name of each channel element.
/// </summary>
const string AlarmsAlarmEnable = "Enable";
const string AlarmsAlarmNotify = "Notify";
const string AlarmsAlarmChannel = "Channel";
const string AlarmsAlarmNumber = "Number";
const string AlarmsAlarmType = "Type";
const string AlarmsAlarmSetPoint = "SetPoint";
const string AlarmsAlarmDeadBand = "DeadBand";
const string AlarmsAlarmDelay = "Delay";
const string AlarmsAlarmContact = "Contact";
const string AlarmsAlarmEvntMsgEnable = "EvntMsg.Enable";
const string AlarmsAlarmEvntMsgMessage = "EvntMsg.Message";

// Network
const string NetworkIP = "IP";
/// <summary>
/// WriteNetwork takes EmailTo and EmailFrom from this group; its SMTP and NTP tags are spelled
/// inline.
/// </summary>
const string NetworkSubNet = "SubNet";
const string NetworkDomain = "Domain";
const string NetworkEmailTo = "EmailTo";
const string NetworkEmailFrom = "EmailFrom";

// Language
const string LanguagesLanguage = "Languages.Language";
/// <summary>
/// WriteLanguagaes emits only a Name element for each language, spelled inline.
/// </summary>
const string LanguagesLanguageName = "Name";
const string LanguagesLanguageRegion = "Region";
const string LanguagesLanguageTranslationFileName = "TranslationFileName";

//Passwords
const string PasswordsMasterEnable = "Passwords.MasterEnable";
/// <summary>
/// WritePasswords spells all its tag names inline and also writes Retries and AutoLogIndex, which
/// have no constant here.
/// </summary>
const string PasswordsPassword = "Passwords.Password";
const string PasswordsPasswordEnable = "Enable";
const string PasswordsPasswordName = "Name";
const string PasswordsPasswordLevel = "Level";
const string PasswordsPasswordExpDate = "ExpDate";
const string PasswordsPasswordUserId = "UserId";


/// <summary>
/// Destination for xmlDoc.Save, which must be set before Write is called. A bad path or a locked
/// file is detected only at the save step, after all sections have been built.
/// </summary>
public string filePath;
/// <summary>
/// Replaced at the start of every Write, so nothing from an earlier call carries over. It is public
/// and keeps the last built tree afterwards, including when the save step failed.
/// </summary>
public XmlDocument xmlDoc;
/// <summary>
/// DataChart element of the current xmlDoc. Every section writer appends to it, so the writers work
/// only after Write has created it.
/// </summary>
XmlNode root;

/// <summary>
/// Returns true when the file was saved, and also when MainForm.DataChart is null, in which case
/// nothing is built or saved. Returns false when the user answers No after a section fails, or when
/// Save throws. A failed section that the user lets pass is simply absent from the saved file,
/// because each writer appends its element to root last.
/// </summary>
public bool Write()
{
 string  strDescript, strCaption;
 MessageBoxButtons buttons = MessageBoxButtons.YesNo;
 DialogResult result;

      // Shows the status label and a 0 to 100 progress bar. DoEvents lets the form repaint them
      // before the synchronous work below holds the UI thread.
      MainForm.m_statuslable.Visible = true;

      // The status text is entry 47 of the LangCVT translation table followed by an ellipsis.
      MainForm.m_statuslable.Text = MainForm.LangCVT[47] + " ...";
      MainForm.m_statusprogressbar.Value = 0;
      MainForm.m_statusprogressbar.Maximum = 100;
      MainForm.m_statusprogressbar.Visible = true;
      Application.DoEvents();

     xmlDoc = new XmlDocument();

      // With no configuration loaded, the whole build is skipped and execution falls through to
      // return true without touching filePath.
      if(MainForm.DataChart != null)
      {
          strCaption = "Config File Write Error";
          xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);    

        // Every section writer depends on this root, so it must exist before the first writer
        // runs.
        root = xmlDoc.CreateElement(Root);
	        xmlDoc.AppendChild(root);

           // Each section runs in its own try so one failure does not stop the rest. The bare
           // catch takes any exception, such as a null member or an index past the end of a
           // parallel array.
           try
          {
            WriteSystem();
            // Pauses 5 ms, then marks the step done. Progress rises by 10 per section, from 10
            // here to 80 after the record section.
            Thread.Sleep(5);
            MainForm.m_statusprogressbar.Value = 10;
           }
           catch 
           {
               strDescript = "Bad System Parameter, Continue ?";
               // Yes is the default button. Answering No ends the write with false before anything
               // is saved.
               result = MessageBox.Show(strDescript, strCaption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
               if(result != DialogResult.Yes)
                   return(false);
           }

           try
          {
            // The call order fixes the order of sections in the saved file, so Channels always
            // follows System and precedes Alarms.
            WriteChannels();
            Thread.Sleep(5);
            MainForm.m_statusprogressbar.Value = 20;
           }
           catch 
           {
               strDescript = "Bad Channel Parameter, Continue ?";
               // A channel failure drops the whole Channels section, including channels that were
               // built before the exception, because the section reaches root only at its end.
               result = MessageBox.Show(strDescript, strCaption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
               if(result != DialogResult.Yes)
                   return(false);
           }

           try
          {
            // Alarms are written after channels, so an alarm's Channel value refers to a channel
            // already present earlier in the file.
            WriteAlarms();
            Thread.Sleep(5);
            MainForm.m_statusprogressbar.Value = 30;
           }
           catch
           {
               strDescript = "Bad Alarm Parameter, Continue ?";
               result = MessageBox.Show(strDescript, strCaption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
               if(result != DialogResult.Yes)
                   return(false);
           }


           try
          {
            // Digital I/O runs fourth and takes the 40 mark on the progress bar, so its section
            // follows Alarms in the file.
            WriteDigitalConfig();
            Thread.Sleep(5);
            MainForm.m_statusprogressbar.Value = 40;
           }
           catch 
           {
               strDescript = "Bad DigitalIO Parameter, Continue ?";
               result = MessageBox.Show(strDescript, strCaption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
               if(result != DialogResult.Yes)
                   return(false);
           }

           try
          {
            // Network values are copied as stored, each converted with ToString.
            WriteNetwork();
            Thread.Sleep(5);
            MainForm.m_statusprogressbar.Value = 50;
           }
           catch 
           {
               strDescript = "Bad Network Parameter, Continue ?";
               result = MessageBox.Show(strDescript, strCaption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
               if(result != DialogResult.Yes)
                   return(false);
           }

           try
          {
            // Only entries with a non-empty Name reach the file from this step.
            WriteLanguagaes();
           Thread.Sleep(5);
            MainForm.m_statusprogressbar.Value = 60;
           }
           catch 
           {
               strDescript = "Bad Language Parameter, Continue ?";
               result = MessageBox.Show(strDescript, strCaption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
               if(result != DialogResult.Yes)
                   return(false);

           }

           
           try
          {
            // Password names and user IDs pass through Encyp inside this call; other password
            // fields are written as stored.
            WritePasswords();
            Thread.Sleep(5);
            MainForm.m_statusprogressbar.Value = 70;
           }
           catch 
           {
               strDescript = "Bad Password Parameter, Continue ?";
               result = MessageBox.Show(strDescript, strCaption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
               if(result != DialogResult.Yes)
                   return(false);

           }

           try
          {
            // The record section runs last, so its ChanUsed list ends the document.
            WriteRecord();
            Thread.Sleep(5);
            MainForm.m_statusprogressbar.Value = 80;
           }
           catch 
           {
               strDescript = "Bad Record Parameter, Continue ?";
               result = MessageBox.Show(strDescript, strCaption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
               if(result != DialogResult.Yes)
                   return(false);
           }

           try
          {
            // Save writes the whole tree to filePath and replaces any existing file. Any exception
            // here shows a message box and returns false, and the built tree stays in xmlDoc.
            xmlDoc.Save(filePath);
            Thread.Sleep(5);
            return(true);
           }
           catch 
           {
               MessageBox.Show("Error", "Error saving the Config File");
               return(false);
           }



	}
     // Reached only when DataChart is null, since every path inside the block above returns.
     return(true);
    }
/// <summary>
/// Writes one System element holding a flat list of scalar settings, each converted with ToString.
/// The element is attached to root only after every value has been read, so an exception leaves
/// root with no System section.
/// </summary>
void WriteSystem()
{
    XmlElement system = xmlDoc.CreateElement("System");
    XmlElement node;

    // Write System tags
    node = xmlDoc.CreateElement(SystemConfigVersion);
    // ConfigVersion is the first child of System; readers that look tags up by name do not depend
    // on this position.
    node.InnerText = MainForm.DataChart.System.ConfigVersion.ToString();
        system.AppendChild(node);

    // recorder model number
    node = xmlDoc.CreateElement(SystemRecorderModel);
    node.InnerText = MainForm.DataChart.System.RecorderModel.ToString();
        system.AppendChild(node);

    // recorder unit tag
    node = xmlDoc.CreateElement(SystemRecorderUnitTag);
    node.InnerText = MainForm.DataChart.System.RecorderUnitTag.ToString();
        system.AppendChild(node);

    // ambient temperature compensation index
    node = xmlDoc.CreateElement("AmbTempIndex");
    // The tag names AmbTempIndex, AmbTempCompF, AmbTempCompC and AmbTempF differ from the property
    // names AmbTempCompIndex, AmbientTempCorrectionF, AmbientTempCorrectionC and AmbientTempInF; a
    // reader must use the tag names.
    node.InnerText = MainForm.DataChart.System.AmbTempCompIndex.ToString();
        system.AppendChild(node);

    // ambient temperature compensation fahrenheit
    node = xmlDoc.CreateElement("AmbTempCompF");
    node.InnerText = MainForm.DataChart.System.AmbientTempCorrectionF.ToString();
        system.AppendChild(node);

    // ambient temperature compensation celcius
    node = xmlDoc.CreateElement("AmbTempCompC");
    node.InnerText = MainForm.DataChart.System.AmbientTempCorrectionC.ToString();
        system.AppendChild(node);

    // ambient temperature compensation in fahrenheit
    node = xmlDoc.CreateElement("AmbTempF");
    node.InnerText = MainForm.DataChart.System.AmbientTempInF.ToString();
        system.AppendChild(node);




    // 50/60 Hz Rejection
    node = xmlDoc.CreateElement("_50_60Hz");
    // CreateElement throws on a name that starts with a digit, and the leading underscore keeps
    // this tag a legal XML name.
    node.InnerText = MainForm.DataChart.System._50_60HzReject.ToString();
        system.AppendChild(node);


    // Use mouse point
    node = xmlDoc.CreateElement("UseMousePoint");
    node.InnerText = MainForm.DataChart.System.UseMousePoint.ToString();
        system.AppendChild(node);

    // Backlight enable
    node = xmlDoc.CreateElement("BackLightEnable");
    node.InnerText = MainForm.DataChart.System.BackLightEnable.ToString();
        system.AppendChild(node);

    // Backlight level
    node = xmlDoc.CreateElement("BackLightLevel");
    node.InnerText = MainForm.DataChart.System.BackLightLevel.ToString();
        system.AppendChild(node);


    // DisplayLightLevel is a separate element written between the backlight level and the
    // backlight timeout index.
    node = xmlDoc.CreateElement("DisplayLightLevel");
    node.InnerText = MainForm.DataChart.System.DisplayLightLevel.ToString();
        system.AppendChild(node);

    // Backlight timeout index
    node = xmlDoc.CreateElement("BackLightTimeoutIndex");
    node.InnerText = MainForm.DataChart.System.BackLightTimeoutIndex.ToString();
        system.AppendChild(node);

    // Main background color
    node = xmlDoc.CreateElement("MainBackground");
    // Colors are stored as the signed 32-bit ARGB integer. For example, opaque red (A 255, R 255,
    // G 0, B 0) is written as -65536, and Color.FromArgb on the parsed int restores it.
    node.InnerText = MainForm.DataChart.System.MainBackground.ToArgb().ToString();
    system.AppendChild(node);


    // Date format index
    node = xmlDoc.CreateElement("DateFMT");
    node.InnerText = MainForm.DataChart.System.DateFormatIndex.ToString();
        system.AppendChild(node);

    // Clock format index
    node = xmlDoc.CreateElement("Hr24FMT");
    node.InnerText = MainForm.DataChart.System.Hr24FMT.ToString();
        system.AppendChild(node);

    // MODBUS Device ID
    node = xmlDoc.CreateElement("ModBusID");
    // ModBusID and ModBusBaudrate are written as stored; no range check is made here, so any value
    // held in DataChart reaches the file.
    node.InnerText = MainForm.DataChart.System.ModBusID.ToString();
    system.AppendChild(node);

    // MODBUS baud rate
    node = xmlDoc.CreateElement("ModBusBaudrate");
    node.InnerText = MainForm.DataChart.System.ModBusBaudrate.ToString();
    system.AppendChild(node);

    // Unit location
    node = xmlDoc.CreateElement("UnitLocation");
    node.InnerText = MainForm.DataChart.System.UnitLocation.ToString();
    system.AppendChild(node);

    // Name the config was made from
    node = xmlDoc.CreateElement("ConfigMadeFromName");
    // If this or any other member read here is null, ToString throws, and Write's prompt decides
    // whether to go on without a System section.
    node.InnerText = MainForm.DataChart.System.ConfigMadeFromName.ToString();
    system.AppendChild(node);

    root.AppendChild(system);
}

/// <summary>
/// Writes a Channels element with one Channel child for each configured slot. Settings come from
/// Channels.Channel[i] and live readings from CurrentChannelValues.ChannelData[i] at the same
/// index. The Scale, Filter, Span, Offset and MinMaxAvg blocks are always present. GatedTimer,
/// MovingAvg, Totalize, PulseCount and BTU are added only when a test on the channel type, the
/// totalizer base point or the point type selects them.
/// </summary>
void WriteChannels()
{
    const string strChannel = "Channels";
    // Each channel element takes its name from the alarm Channel constant, so both produce an
    // element named Channel.
    const string strChan = AlarmsAlarmChannel;
    XmlElement channels = xmlDoc.CreateElement(strChannel);
    XmlElement channel, node, pt;

    int i;

    // Write Channel tags
    for(i=0;i<MainForm.DataChart.Channels.Channel.Length;i++)
    {
        // Slots whose Number is 0 are skipped. The stored Number is written as it is, so saved
        // channels keep their own numbers, for example 1, 2 and 5, with no renumbering.
        if(MainForm.DataChart.Channels.Channel[i].Number != 0)
        {
            channel = xmlDoc.CreateElement(strChan);

            node = xmlDoc.CreateElement(ChannelsChannelNumber);
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Number.ToString();
                channel.AppendChild(node);

            node = xmlDoc.CreateElement("Value");
            // Readings are taken at index i of ChannelData, which matches the slot position rather
            // than the channel's Number.
            node.InnerText = MainForm.DataChart.CurrentChannelValues.ChannelData[i].Value.ToString();
            channel.AppendChild(node);


            node = xmlDoc.CreateElement("RealValue");
            node.InnerText = MainForm.DataChart.CurrentChannelValues.ChannelData[i].RealValue.ToString();
            channel.AppendChild(node);

            node = xmlDoc.CreateElement("HistoryValue");
            node.InnerText = MainForm.DataChart.CurrentChannelValues.ChannelData[i].HistoryValue.ToString();
            channel.AppendChild(node);

            node = xmlDoc.CreateElement("MinValue");
            node.InnerText = MainForm.DataChart.CurrentChannelValues.ChannelData[i].MinValue.ToString();
            channel.AppendChild(node);

            node = xmlDoc.CreateElement("MaxValue");
            node.InnerText = MainForm.DataChart.CurrentChannelValues.ChannelData[i].MaxValue.ToString();
            channel.AppendChild(node);

            node = xmlDoc.CreateElement("AvgValue");
            node.InnerText = MainForm.DataChart.CurrentChannelValues.ChannelData[i].AvgValue.ToString();
            channel.AppendChild(node);
            

                        
                      
         

            node = xmlDoc.CreateElement(ChannelsChannelEnable);
                // Enable is written for every saved channel, so a disabled channel still appears
                // in the file with its full settings.
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Enable.ToString();
                channel.AppendChild(node);

            // write the channel type
            node = xmlDoc.CreateElement(ChannelsChannelType);
                // Type is saved here and is also tested below to choose the GatedTimer, MovingAvg
                // and BTU blocks.
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Type.ToString();
                channel.AppendChild(node);
            
            node = xmlDoc.CreateElement(ChannelsChannelEngUnits);
                node.InnerText = MainForm.DataChart.Channels.Channel[i].EngUnits.ToString();
                channel.AppendChild(node);
            
            node = xmlDoc.CreateElement(ChannelsChannelTag);
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Tag.ToString();
                channel.AppendChild(node);
            
            node = xmlDoc.CreateElement(ChannelsChannelFormat);
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Format.ToString();
                channel.AppendChild(node);

            node = xmlDoc.CreateElement("OutFmt");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].OutFmt.ToString();
            channel.AppendChild(node);

            node = xmlDoc.CreateElement(ChannelsChannelAlarmEnable);
                node.InnerText = MainForm.DataChart.Channels.Channel[i].AlarmEnable.ToString();
                channel.AppendChild(node);

            node = xmlDoc.CreateElement(ChannelsChannelPenColor);
                // Pen and background colors use the same signed ARGB integer form as
                // MainBackground.
                node.InnerText = MainForm.DataChart.Channels.Channel[i].PenColor.ToArgb().ToString();
                channel.AppendChild(node);

            node = xmlDoc.CreateElement(ChannelsChannelBackColor);
            node.InnerText = MainForm.DataChart.Channels.Channel[i].BackColor.ToArgb().ToString();
                channel.AppendChild(node);

            node = xmlDoc.CreateElement(ChannelsChannelLow);
                node.InnerText =  MainForm.DataChart.Channels.Channel[i].Low.ToString();
                channel.AppendChild(node);

            node = xmlDoc.CreateElement(ChannelsChannelMid);
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Mid.ToString();
                channel.AppendChild(node);

            // The high limit is written with the inline tag Hi, while Low and Mid use the group's
            // constants.
            node = xmlDoc.CreateElement("Hi");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Hi.ToString();
                channel.AppendChild(node);

            node = xmlDoc.CreateElement("NegEdgeTrig");
            node.InnerText = MainForm.DataChart.Channels.Channel[i].NegEdgeTrig.ToString();
            channel.AppendChild(node);

            node = xmlDoc.CreateElement("ReportOnCmd");
            node.InnerText = MainForm.DataChart.Channels.Channel[i].ReportOnCmd.ToString();
            channel.AppendChild(node);

            node = xmlDoc.CreateElement("TcompType");
            node.InnerText = MainForm.DataChart.Channels.Channel[i].TcompType.ToString();
            channel.AppendChild(node);

            node = xmlDoc.CreateElement("TcRefChan");
            // The tag TcRefChan holds the TcompRefChan property.
            node.InnerText = MainForm.DataChart.Channels.Channel[i].TcompRefChan.ToString();
            channel.AppendChild(node);
            
            // Point is attached to the channel before it is filled. Children appended later still
            // appear in the file, because the tree is serialized only at Save.
            pt = xmlDoc.CreateElement("Point");
            channel.AppendChild(pt);

            node = xmlDoc.CreateElement("Type");
                // Point.Type is saved here and also selects the PulseCount block further down.
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Type.ToString();
                pt.AppendChild(node);
            
            node = xmlDoc.CreateElement("FieldSize");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.FieldSize.ToString();
                pt.AppendChild(node);

            // The tag DegTypeC holds Point.DegC.
            node = xmlDoc.CreateElement("DegTypeC");
            node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.DegC.ToString();
            pt.AppendChild(node);

            node = xmlDoc.CreateElement("ExcCurrent");
            node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.ExcCurrent.ToString();
            pt.AppendChild(node);


            
            // write the non-empty string variables in pt
            if(MainForm.DataChart.Channels.Channel[i].Point.Equation != "")
            {
                node = xmlDoc.CreateElement("Equation");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Equation.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.SourceEquation != "")
            {
                node = xmlDoc.CreateElement("SourceEquation");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.SourceEquation.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.SourceCondition != "")
            {
                node = xmlDoc.CreateElement("SourceCondition");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.SourceCondition.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.SourceFalse != "")
            {
                node = xmlDoc.CreateElement("SourceFalse");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.SourceFalse.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.SourceTrue != "")
            {
                node = xmlDoc.CreateElement("SourceTrue");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.SourceTrue.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.FinalCondition != "")
            {
                node = xmlDoc.CreateElement("FinalCondition");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.FinalCondition.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.FinalFalse != "")
            {
                node = xmlDoc.CreateElement("FinalFalse");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.FinalFalse.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.FinalTrue != "")
            {
                node = xmlDoc.CreateElement("FinalTrue");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.FinalTrue.ToString();
                pt.AppendChild(node);
            }

            // F1 to F6 and Cx to Ck follow the same rule: the element appears only when its text
            // is non-empty, so a reader must treat a missing tag as empty text.
            if(MainForm.DataChart.Channels.Channel[i].Point.F1 != "")
            {
                node = xmlDoc.CreateElement("F1");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.F1.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.F2 != "")
            {
                node = xmlDoc.CreateElement("F2");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.F2.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.F3 != "")
            {
                node = xmlDoc.CreateElement("F3");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.F3.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.F4 != "")
            {
                node = xmlDoc.CreateElement("F4");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.F4.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.F5 != "")
            {
                node = xmlDoc.CreateElement("F5");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.F5.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.F6 != "")
            {
                node = xmlDoc.CreateElement("F6");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.F6.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.Cx != "")
            {
                node = xmlDoc.CreateElement("Cx");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Cx.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.Cy != "")
            {
                node = xmlDoc.CreateElement("Cy");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Cy.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.Cz != "")
            {
                node = xmlDoc.CreateElement("Cz");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Cz.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.Ci != "")
            {
                node = xmlDoc.CreateElement("Ci");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Ci.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.Cj != "")
            {
                node = xmlDoc.CreateElement("Cj");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Cj.ToString();
                pt.AppendChild(node);
            }

            if(MainForm.DataChart.Channels.Channel[i].Point.Ck != "")
            {
                node = xmlDoc.CreateElement("Ck");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Ck.ToString();
                pt.AppendChild(node);
            }


            
            // write the node variables for scale
            XmlElement scale = xmlDoc.CreateElement(ChannelsChannelScale);
            // Scale holds Input and Output pairs. InputOffset is written as Input/Lo and
            // InputScale as Input/Hi, and OutputOffset and OutputScale go to Output/Lo and
            // Output/Hi in the same way.
            XmlElement part = xmlDoc.CreateElement("Input");
            scale.AppendChild(part);

                node = xmlDoc.CreateElement("Lo");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Scale.InputOffset.ToString();
                    part.AppendChild(node);
            
                node = xmlDoc.CreateElement("Hi");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Scale.InputScale.ToString();
                    part.AppendChild(node);


                // part is reused for the Output block once the Input block is complete.
                part = xmlDoc.CreateElement("Output");
                scale.AppendChild(part);
            
                node = xmlDoc.CreateElement("Lo");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Scale.OutputOffset.ToString();
                    part.AppendChild(node);
            
                node = xmlDoc.CreateElement("Hi");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Scale.OutputScale.ToString();
                    part.AppendChild(node);

                // Scale is attached to Point only after both pairs are built.
                pt.AppendChild(scale);

            // The scale variable is reused for each sub-block from here on. Each block is attached
            // to Point before the variable moves to the next element, so no block is lost.
            scale = xmlDoc.CreateElement("Filter");
            node = xmlDoc.CreateElement("Enable");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Filter.Enable.ToString();
                scale.AppendChild(node);
            node = xmlDoc.CreateElement("Value");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Filter.Value.ToString();
                scale.AppendChild(node);
                pt.AppendChild(scale);


            // Span and Offset record only their Value; unlike Filter, no Enable element is written
            // for them.
            scale = xmlDoc.CreateElement("Span");
            node = xmlDoc.CreateElement("Value");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Span.Value.ToString();
                scale.AppendChild(node);
                pt.AppendChild(scale);

            scale = xmlDoc.CreateElement("Offset");
            node = xmlDoc.CreateElement("Value");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Offset.Value.ToString();
                scale.AppendChild(node);
                pt.AppendChild(scale);

           // The timer block is written only when the channel Type equals the literal Gated Timer,
           // an ordinal, case-sensitive string comparison.
           if(MainForm.DataChart.Channels.Channel[i].Type == "Gated Timer")
            {
                scale = xmlDoc.CreateElement("GatedTimer");
                node = xmlDoc.CreateElement("AutoReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.AutoReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ExtReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.ExtReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("BasePoint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.BasePoint.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetPrint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.ResetPrint.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetPoint");
                // ResetPoint holds ResetPointIndex; every timed block below uses the same tag
                // name.
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.ResetPointIndex.ToString();
                scale.AppendChild(node);

                // Days, Hours, Minutes and Seconds are written as four separate elements rather
                // than as one duration.
                node = xmlDoc.CreateElement("Days");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.Days.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Hours");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.Hours.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Minutes");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.Minutes.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Seconds");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.Seconds.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetStart");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.ResetStart.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("LastReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.LastReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetStartEnable");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.ResetStartEnable.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("PowUpReset");
                // The tag PowUpReset holds PwrUpReset; the MovingAvg and MinMaxAvg blocks use the
                // same spelling.
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.GatedTimer.PwrUpReset.ToString();
                scale.AppendChild(node);

                pt.AppendChild(scale);
             }


          // MovingAvg is chosen by comparing the channel Type with entry 501 of DC6000LangCVT
          // rather than with a literal, so the match depends on the text that table holds at run
          // time.
          if(MainForm.DataChart.Channels.Channel[i].Type == MainForm.DC6000LangCVT[501])
            {
                scale = xmlDoc.CreateElement("MovingAvg");
                // MovingAvg has no AutoReset element, unlike GatedTimer, Totalize, PulseCount and
                // MinMaxAvg.
                node = xmlDoc.CreateElement("ExtReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.ExtReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("BasePoint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.BasePoint.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetPrint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.ResetPrint.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetPoint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.ResetPointIndex.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Days");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.Days.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Hours");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.Hours.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Minutes");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.Minutes.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Seconds");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.Seconds.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetStart");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.ResetStart.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("LastReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.LastReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetStartEnable");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.ResetStartEnable.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("PowUpReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.PwrUpReset.ToString();
                scale.AppendChild(node);

                // The rolling-average settings are written only inside this block, so channels of
                // any other type carry none of them.
                node = xmlDoc.CreateElement("RollingAverageEnable");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.RollingAverageEnable.ToString();
                    scale.AppendChild(node);

                node = xmlDoc.CreateElement("RollAvgSampleIntvl");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.RollAvgSampleIntvl.ToString();
                    scale.AppendChild(node);

                node = xmlDoc.CreateElement("RollAvgMinutes");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.RollAvgMinutes.ToString();
                    scale.AppendChild(node);

                node = xmlDoc.CreateElement("RollAvgHours");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.RollAvgHours.ToString();
                    scale.AppendChild(node);

                node = xmlDoc.CreateElement("RollAvgDays");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MovingAvg.RollAvgDays.ToString();
                    scale.AppendChild(node);




                pt.AppendChild(scale);
             }

          // The Totalize block depends on the base point rather than on the type: any channel with
          // a non-zero Totalize.BasePoint gets it, whatever its Type.
          if(MainForm.DataChart.Channels.Channel[i].Point.Totalize.BasePoint != 0)
            {
                scale = xmlDoc.CreateElement("Totalize");
                node = xmlDoc.CreateElement("BasePoint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.BasePoint.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("FlowRate");
                // The tag FlowRate holds Totalize.FlowRate and does not use the dotted Flow
                // constant defined above.
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.FlowRate.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("AutoReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.AutoReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ExtReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.ExtReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetPoint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.ResetPointIndex.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetPrint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.ResetPrint.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Days");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.Days.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Hours");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.Hours.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Minutes");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.Minutes.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Seconds");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.Seconds.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetStart");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.ResetStart.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("LastReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.LastReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetStartEnable");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.ResetStartEnable.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("LowCutoff");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.LowCutoff.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("AlarmResetEnable");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.AlarmResetEnable.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("AlarmResetChan");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.AlarmResetChan.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("AlarmIdx");
                // The tag AlarmIdx holds AlarmResetIndex, here and in the PulseCount and MinMaxAvg
                // blocks.
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.Totalize.AlarmResetIndex.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("TotalHist");
                // TotalHist is read from the live ChannelData at index i, not from the point
                // settings.
                node.InnerText = MainForm.DataChart.CurrentChannelValues.ChannelData[i].TotalizerHistory.ToString();
                scale.AppendChild(node);



                pt.AppendChild(scale);
             }

          // PulseCount is selected by Point.Type, not by the channel Type that the other tests
          // use, compared with the literal Pulse Count.
          if(MainForm.DataChart.Channels.Channel[i].Point.Type == "Pulse Count")
            {
                scale = xmlDoc.CreateElement("PulseCount");
                node = xmlDoc.CreateElement("AutoReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.AutoReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ExtReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.ExtReset.ToString();
                scale.AppendChild(node);

                // PulseCount writes ResetPrint before ResetPoint and has no LastReset or
                // PowUpReset, so its element order differs from the other timed blocks.
                node = xmlDoc.CreateElement("ResetPrint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.ResetPrint.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetPoint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.ResetPointIndex.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Days");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.Days.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Hours");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.Hours.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Minutes");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.Minutes.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Seconds");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.Seconds.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetStart");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.ResetStart.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetStartEnable");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.ResetStartEnable.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("AlarmResetEnable");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.AlarmResetEnable.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("AlarmResetChan");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.AlarmResetChan.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("AlarmIdx");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.PulseCount.AlarmResetIndex.ToString();
                scale.AppendChild(node);

                pt.AppendChild(scale);
             }




                // MinMaxAvg is written for every saved channel without any condition, so every
                // channel in the file has this block.
                scale = xmlDoc.CreateElement("MinMaxAvg");
                node = xmlDoc.CreateElement("AutoReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.AutoReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ExtReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.ExtReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetPoint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.ResetPointIndex.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetPrint");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.ResetPrint.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Days");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.Days.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Hours");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.Hours.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Minutes");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.Minutes.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("Seconds");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.Seconds.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetStart");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.ResetStart.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("LastReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.LastReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetStartEnable");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.ResetStartEnable.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("AlarmResetEnable");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.AlarmResetEnable.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("AlarmResetChan");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.AlarmResetChan.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("AlarmIdx");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.AlarmResetIndex.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("PowUpReset");
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.PwrUpReset.ToString();
                scale.AppendChild(node);

                node = xmlDoc.CreateElement("ResetMonthly");
                // The tag ResetMonthly holds the Monthly property.
                node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.MinMaxAvg.Monthly.ToString();
                scale.AppendChild(node);

                pt.AppendChild(scale);

                // BTU is added after MinMaxAvg when the channel Type equals entry 502 of
                // DC6000LangCVT, another exact string match against the run-time table.
                if(MainForm.DataChart.Channels.Channel[i].Type == MainForm.DC6000LangCVT[502])
                {
                    scale = xmlDoc.CreateElement("BTU");
                    node = xmlDoc.CreateElement("Density");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.Density.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("Evap");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.Evap.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("SatLiquid");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.SatLiquid.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("SatVapor");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.SatVapor.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("InTchan");
                    // The tags InTchan, OutTchan and FlowChan hold InputTempChan, OutputTempChan
                    // and FlowChan.
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.InputTempChan.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("OutTchan");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.OutputTempChan.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("FlowChan");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.FlowChan.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("Metric");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.Metric.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("Imperial");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.Imperial.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("Units");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.Units.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("FlowUnits");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.FlowUnits.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("RefPressure");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.RefPressure.ToString();
                    scale.AppendChild(node);

                    node = xmlDoc.CreateElement("RefTemp");
                    node.InnerText = MainForm.DataChart.Channels.Channel[i].Point.BTU.RefTemp.ToString();
                    scale.AppendChild(node);

                    pt.AppendChild(scale);
                }

            // A channel is attached only after all its blocks exist. If an exception occurs
            // partway, the channels already attached stay in the Channels element, but that
            // element never reaches root.
            channels.AppendChild(channel);
        }
    }
    root.AppendChild(channels);
}

/// <summary>
/// Writes the DigitalIO section: the input and output master enables, then one Digital element per
/// DigIO entry. Every entry is saved, unlike channels and alarms, which skip entries with Number 0.
/// </summary>
void WriteDigitalConfig()
{
    string strDigital = "DigitalIO";
    string strDig = "Digital";
    int i;
    XmlElement digisements = xmlDoc.CreateElement(strDigital);
    XmlElement element;
    
    XmlElement node = xmlDoc.CreateElement("MasterEnableIn");
    // MasterEnableIn and MasterEnableOut hold InMasterEnable and OutMasterEnable.
    node.InnerText = MainForm.DataChart.DigitalIO.InMasterEnable.ToString();
    digisements.AppendChild(node);

    node = xmlDoc.CreateElement("MasterEnableOut");
    node.InnerText = MainForm.DataChart.DigitalIO.OutMasterEnable.ToString();
    digisements.AppendChild(node);

    for(i=0;i<MainForm.DataChart.DigitalIO.DigIO.Length;i++)
    {
        element = xmlDoc.CreateElement(strDig);
        // The Digital element is attached first and filled afterwards. Appending it again at the
        // end of the loop body moves a node that is already the last child, so each entry appears
        // exactly once.
        digisements.AppendChild(element);
    
        node = xmlDoc.CreateElement("Number");
        // Number holds RelayNo as stored. Unlike the ChanUsed list in WriteRecord, no number is
        // derived from the loop index.
        node.InnerText = MainForm.DataChart.DigitalIO.DigIO[i].RelayNo.ToString();
        element.AppendChild(node);

        node = xmlDoc.CreateElement("OutEnable");
        node.InnerText = MainForm.DataChart.DigitalIO.DigIO[i].OutEnable.ToString();
        element.AppendChild(node);

        node = xmlDoc.CreateElement("InEnable");
        node.InnerText = MainForm.DataChart.DigitalIO.DigIO[i].InEnable.ToString();
        element.AppendChild(node);

        node = xmlDoc.CreateElement("Type");
        // Type and Function hold RelayType and InputFunction.
        node.InnerText = MainForm.DataChart.DigitalIO.DigIO[i].RelayType.ToString();
        element.AppendChild(node);

        node = xmlDoc.CreateElement("Function");
        node.InnerText = MainForm.DataChart.DigitalIO.DigIO[i].InputFunction.ToString();
        element.AppendChild(node);

        node = xmlDoc.CreateElement("Resettable");
        node.InnerText = MainForm.DataChart.DigitalIO.DigIO[i].Resettable.ToString();
        element.AppendChild(node);

        node = xmlDoc.CreateElement("EventMessage");
        // EventMessage is written even when empty; in this file only the channel point text fields
        // and the language and password names are left out when empty.
        node.InnerText = MainForm.DataChart.DigitalIO.DigIO[i].EventMessage.ToString();
        element.AppendChild(node);

        node = xmlDoc.CreateElement("Inverse");
        node.InnerText = MainForm.DataChart.DigitalIO.DigIO[i].Inverse.ToString();
        element.AppendChild(node);

            digisements.AppendChild(element);
    }
        root.AppendChild(digisements);
}

/// <summary>
/// Writes the Alarms section: MasterEnable and AlarmMute first, then an Alarm element for each
/// entry whose Number is non-zero. Each alarm carries an EvntMsg child with its own Enable and
/// Message.
/// </summary>
void WriteAlarms()
{
    string strAlarms = "Alarms";
    string strAlarm = "Alarm";
    int i;
    XmlElement alarms = xmlDoc.CreateElement(strAlarms);
    XmlElement alarm, node;

    node = xmlDoc.CreateElement("MasterEnable");
    node.InnerText = MainForm.DataChart.Alarms.MasterEnable.ToString();
        alarms.AppendChild(node);

    node = xmlDoc.CreateElement("AlarmMute");
    node.InnerText = MainForm.DataChart.Alarms.AlarmMute.ToString();
        alarms.AppendChild(node);


    for(i=0;i<MainForm.DataChart.Alarms.Alarm.Length;i++)
    {
        // Entries with Number 0 are left out, as with channels, and the stored Number is written
        // as it is.
        if(MainForm.DataChart.Alarms.Alarm[i].Number != 0)
        {
            alarm = xmlDoc.CreateElement(strAlarm);
            // The alarm is attached before it is filled. The second append at the end of the block
            // only moves the same node to the position it already holds, so it is not duplicated.
            alarms.AppendChild(alarm);

            node = xmlDoc.CreateElement("Number");
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].Number.ToString();
            alarm.AppendChild(node);

            node = xmlDoc.CreateElement(AlarmsAlarmEnable);
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].Enable.ToString();
            alarm.AppendChild(node);
            
            node = xmlDoc.CreateElement(AlarmsAlarmNotify);
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].Notify.ToString();
            alarm.AppendChild(node);

            node = xmlDoc.CreateElement(AlarmsAlarmChannel);
            // Channel is written as stored; nothing here checks that it matches a channel present
            // in the Channels section.
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].Channel.ToString();
            alarm.AppendChild(node);

            node = xmlDoc.CreateElement("Type");
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].Type.ToString();
            alarm.AppendChild(node);

            node = xmlDoc.CreateElement(AlarmsAlarmSetPoint);
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].SetPoint.ToString();
            alarm.AppendChild(node);

            node = xmlDoc.CreateElement(AlarmsAlarmDeadBand);
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].DeadBand.ToString();
            alarm.AppendChild(node);

            node = xmlDoc.CreateElement(AlarmsAlarmDelay);
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].Delay.ToString();
            alarm.AppendChild(node);
            
            node = xmlDoc.CreateElement(AlarmsAlarmContact);
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].Contact.ToString();
            alarm.AppendChild(node);

            node = xmlDoc.CreateElement("RateOfChange");
            // RateOfChange uses the fixed-point F1 format with one decimal place, so 2.34 is
            // written as 2.3 and 5 as 5.0, with the current culture's decimal separator.
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].RateOfChange.ToString("F1");
            alarm.AppendChild(node);

            node = xmlDoc.CreateElement("StartRecord");
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].StartRecord.ToString();
            alarm.AppendChild(node);

            node = xmlDoc.CreateElement("AudioFile");
            // The tag AudioFile holds the WavFile property.
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].WavFile.ToString();
            alarm.AppendChild(node);

            // EvntMsg is a nested element, so its Enable and Message do not clash with the alarm's
            // own Enable tag.
            XmlElement evtmsg = xmlDoc.CreateElement("EvntMsg");
            alarm.AppendChild(evtmsg);

            node = xmlDoc.CreateElement("Enable");
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].EventMsg.Enable.ToString();
            evtmsg.AppendChild(node);

            node = xmlDoc.CreateElement("Message");
            node.InnerText = MainForm.DataChart.Alarms.Alarm[i].EventMsg.Message.ToString();
            evtmsg.AppendChild(node);



            alarms.AppendChild(alarm);
        }
    }
     root.AppendChild(alarms);
}

/// <summary>
/// Writes the Record section: recording flags, file and device names, start, end and interval
/// settings, trigger settings and media-alarm settings, then one ChanUsed element for each channel
/// slot up to MaxLimits.maxTotalChannels.
/// </summary>
void WriteRecord()
{
    XmlElement record = xmlDoc.CreateElement("Record");
    XmlElement node, chan;
    int i, index;

    node = xmlDoc.CreateElement("DataChartRecording");
    // DataChartRecording and DataChartArmed come first, ahead of the start and stop options.
    node.InnerText = MainForm.DataChart.Record.DataChartRecording.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("DataChartArmed");
    node.InnerText = MainForm.DataChart.Record.DataChartArmed.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("UseRecordStart");
    node.InnerText = MainForm.DataChart.Record.UseRecordStart.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("UseRecordStop");
    node.InnerText = MainForm.DataChart.Record.UseRecordStop.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordAlarms");
    node.InnerText = MainForm.DataChart.Record.RecordAlarms.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordEvents");
    node.InnerText = MainForm.DataChart.Record.RecordEvents.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordData");
    node.InnerText = MainForm.DataChart.Record.RecordData.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordStarted");
    node.InnerText = MainForm.DataChart.Record.RecordStarted.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("ScheduleDaily");
    node.InnerText = MainForm.DataChart.Record.ScheduleDaily.ToString();
    record.AppendChild(node);




    node = xmlDoc.CreateElement("RecordFileName");
    // File name, device name and folder are written as stored; an empty value produces an empty
    // element rather than a missing one.
    node.InnerText = MainForm.DataChart.Record.RecordFileName.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordDevName");
    node.InnerText = MainForm.DataChart.Record.RecordDevName.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordFolder");
    node.InnerText = MainForm.DataChart.Record.RecordFolder.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordHeaderStatus");
    node.InnerText = MainForm.DataChart.Record.RecordHeaderStatus.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordDeviceIndex");
    node.InnerText = MainForm.DataChart.Record.RecordDeviceIndex.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordStart");
    node.InnerText = MainForm.DataChart.Record.RecordStart.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordEnd");
    node.InnerText = MainForm.DataChart.Record.RecordEnd.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordInterval");
    node.InnerText = MainForm.DataChart.Record.RecordInterval.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordIntervalIndex");
    node.InnerText = MainForm.DataChart.Record.RecordIntervalIndex.ToString();
    // Both the interval value and its index are saved, each as its own element.
    record.AppendChild(node);

    // Hour minute second index

    node = xmlDoc.CreateElement("RecordHourIndex");
    node.InnerText = MainForm.DataChart.Record.RecordHourIndex.ToString();
    record.AppendChild(node);
    
    node = xmlDoc.CreateElement("RecordMinuteIndex");
    node.InnerText = MainForm.DataChart.Record.RecordMinuteIndex.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordSecondIndex");
    node.InnerText = MainForm.DataChart.Record.RecordSecondIndex.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordPointIndex");
    node.InnerText = MainForm.DataChart.Record.RecordPointIndex.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("AlarmTrgEnable");
    // The tags AlarmTrgEnable, ExtTrgEnable and ExtTrgInputNo shorten the Trig in the property
    // names to Trg.
    node.InnerText = MainForm.DataChart.Record.AlarmTrigEnable.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("ExtTrgEnable");
    node.InnerText = MainForm.DataChart.Record.ExtTrigEnable.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("ExtTrgInputNo");
    node.InnerText = MainForm.DataChart.Record.ExtTrigInputNo.ToString();
    record.AppendChild(node);





     node = xmlDoc.CreateElement("MediaAlarmEnable");
    // The media-alarm group is written as seven sibling elements directly under Record, not nested
    // like the alarm EvntMsg block.
    node.InnerText = MainForm.DataChart.Record.MediaAlarmEnable.ToString();
    record.AppendChild(node);
    
    node = xmlDoc.CreateElement("MediaAlarmFullIndex");
    node.InnerText = MainForm.DataChart.Record.MediaAlarmFullIndex.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("MediaAlarmNotify");
    node.InnerText = MainForm.DataChart.Record.MediaAlarmNotify.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("MediaAlarmEventMsgEnable");
    node.InnerText = MainForm.DataChart.Record.MediaAlarmEventMsgEnable.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("MediaAlarmEventMsg");
    node.InnerText = MainForm.DataChart.Record.MediaAlarmEventMsg.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("MediaAlarmAudioFile");
    node.InnerText = MainForm.DataChart.Record.MediaAlarmAudioFile.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("MediaAlarmContact");
    node.InnerText = MainForm.DataChart.Record.MediaAlarmContact.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordFileBreakup");
    node.InnerText = MainForm.DataChart.Record.RecordFileBreakup.ToString();
    record.AppendChild(node);

    node = xmlDoc.CreateElement("RecordAvgMethod");
    node.InnerText = MainForm.DataChart.Record.RecordAvgMethod.ToString();
    record.AppendChild(node);

    // The loop runs to maxTotalChannels, not RecordChannel.Length, so RecordChannel must hold at
    // least that many entries; a shorter array throws and the Record section is dropped.
    for(i=0; i<MainForm.DataChart.MaxLimits.maxTotalChannels; i++)
    {
        // Number is 1-based: slot 0 is written as 1 and slot 4 as 5, with no link to the Number
        // values stored in WriteChannels.
        index = i+1;
        chan = xmlDoc.CreateElement("ChanUsed");
        record.AppendChild(chan);

        node = xmlDoc.CreateElement("Number");
        node.InnerText = index.ToString();
        chan.AppendChild(node);

        node = xmlDoc.CreateElement("Enable");
        // Enable holds RecordChannel[i] for every slot, so slots with recording off are written
        // too, unlike the Channels section.
        node.InnerText = MainForm.DataChart.Record.RecordChannel[i].ToString();
        chan.AppendChild(node);

        // Appending the same ChanUsed node again only moves it to the end, where it already is.
        record.AppendChild(chan);
    }
        root.AppendChild(record);
}

/// <summary>
/// Writes the Network section with the email addresses, the SMTP host, id and password, and the NTP
/// host and enable flag, each converted with ToString.
/// </summary>
void WriteNetwork()
{
    XmlElement network = xmlDoc.CreateElement("Network");
    XmlElement node;

    node = xmlDoc.CreateElement(NetworkEmailTo);
        node.InnerText = MainForm.DataChart.Network.EmailTo.ToString();
        network.AppendChild(node);

    node = xmlDoc.CreateElement(NetworkEmailFrom);
    node.InnerText = MainForm.DataChart.Network.EmailFrom.ToString();
        network.AppendChild(node);

    node = xmlDoc.CreateElement("SMTPip");
    node.InnerText = MainForm.DataChart.Network.SMTPip.ToString();
        network.AppendChild(node);

    node = xmlDoc.CreateElement("SMTPid");
    node.InnerText = MainForm.DataChart.Network.SMTPid.ToString();
        network.AppendChild(node);

    node = xmlDoc.CreateElement("SMTPpw");
    node.InnerText = MainForm.DataChart.Network.SMTPpw.ToString();
        network.AppendChild(node);

    node = xmlDoc.CreateElement("NTPip");
        node.InnerText = MainForm.DataChart.Network.NTPip.ToString();
        network.AppendChild(node);

    node = xmlDoc.CreateElement("NTPenable");
        // The tag NTPenable holds NtpEnable.
        node.InnerText = MainForm.DataChart.Network.NtpEnable.ToString();
        network.AppendChild(node);


       root.AppendChild(network);
}


/// <summary>
/// Writes a Languages element with one Language child for each entry whose Name is non-empty; each
/// child holds only a Name element.
/// </summary>
void WriteLanguagaes()
{
    string strLanguages = "Languages";
    XmlElement element;
    XmlElement node;
    XmlElement languages = xmlDoc.CreateElement(strLanguages);

    for(int i=0;i<MainForm.DataChart.Languages.Language.Length;i++)
    {
        // Equals on a null Name throws, which drops the Languages section through Write's prompt.
        if(!(MainForm.DataChart.Languages.Language[i].Name.Equals("")))
        {
            element = xmlDoc.CreateElement("Language");
            node = xmlDoc.CreateElement("Name");
            
            node.InnerText = MainForm.DataChart.Languages.Language[i].Name.ToString();
                element.AppendChild(node);
                // The Language element is attached after its Name child has been added, so no
                // empty Language element is written.
                languages.AppendChild(element);

        }
    }
       root.AppendChild(languages);
}

/// <summary>
/// Writes the Passwords section: the retry count and master enable, then one Password element for
/// each entry with a non-empty Name. Name and UserId pass through Encyp before being written, so a
/// reader must undo the character shift to get them back; the other fields are written as stored.
/// </summary>
void WritePasswords()
{
    XmlElement node;
  int  i;
    string localname;

    XmlElement element;
    XmlElement passwords = xmlDoc.CreateElement("Passwords");

    node = xmlDoc.CreateElement("Retries");
    // Retries and MasterEnable come before any Password element.
    node.InnerText = MainForm.DataChart.Passwords.Retries.ToString();
        passwords.AppendChild(node);

    node = xmlDoc.CreateElement("MasterEnable");
    // The value written is the Enable member of MasterEnable, not the object itself.
    node.InnerText = MainForm.DataChart.Passwords.MasterEnable.Enable.ToString();
        passwords.AppendChild(node);


 for(i=0;i<MainForm.DataChart.Passwords.Password.Length;i++)
    {
        // The empty test uses the stored Name before Encyp. An entry with an empty Name is dropped
        // together with its UserId, Level and other fields.
        if(!(MainForm.DataChart.Passwords.Password[i].Name.Equals("")))
        {
            element = xmlDoc.CreateElement("Password");
            
            node = xmlDoc.CreateElement("Enable");
            node.InnerText = MainForm.DataChart.Passwords.Password[i].Enable.ToString();
                element.AppendChild(node);

            node = xmlDoc.CreateElement("Name");
            // Encyp maps each character to the next code value, so a Name of abc is stored as bcd.
            localname = Encyp(MainForm.DataChart.Passwords.Password[i].Name);
            node.InnerText = localname.ToString();
                element.AppendChild(node);

           node = xmlDoc.CreateElement("Level");
            node.InnerText = MainForm.DataChart.Passwords.Password[i].Level.ToString();
                element.AppendChild(node);

            node = xmlDoc.CreateElement("ExpDate");
            // ToShortDateString follows the current culture's short date pattern and drops the
            // time of day, so a reader must parse with the same culture.
            node.InnerText = MainForm.DataChart.Passwords.Password[i].ExpDate.ToShortDateString();
                element.AppendChild(node);

            node = xmlDoc.CreateElement("AutoLogIndex");
            // The tag AutoLogIndex holds AutoLogoutIndex.
            node.InnerText = MainForm.DataChart.Passwords.Password[i].AutoLogoutIndex.ToString();
            element.AppendChild(node);
            
            node = xmlDoc.CreateElement("UserId");
            // UserId gets the same shift as Name; for example, the digit 7 becomes 8.
            localname = Encyp(MainForm.DataChart.Passwords.Password[i].UserId);
            node.InnerText = localname.ToString();
            element.AppendChild(node);

            passwords.AppendChild(element);


        }
    }

    root.AppendChild(passwords);
}
     /// <summary>
     /// Returns a string of the same length in which every character is replaced by the one whose
     /// code is one higher, so ab becomes bc and an empty string stays empty. A null argument
     /// throws on Length. Subtracting one from each character restores the input.
     /// </summary>
     string Encyp(string name)
     {
         int i;
         string result = "";
         char ch;

         for (i = 0; i < name.Length; i++)
         {
             ch = name[i];
             // Incrementing the char moves it to the next UTF-16 code unit; for example, A (65)
             // becomes B (66).
             ch++;
             result += ch;
             
         }
         return (result);
     }
        

}
}
