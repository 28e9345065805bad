/*
 * Loads an XML configuration file and copies its values into the shared MainForm.DataChart object,
 * one section at a time. Read loads the document and collects the DataChart root elements. It then
 * calls the section readers in a fixed order: system, channels, alarms, digital I/O, network,
 * languages, passwords and record. Each reader resolves dot-separated tag paths with the
 * GetNodeList overloads and converts the first matching element's text with a Get*Value helper,
 * which falls back to a default (usually the value already in memory) when the element is missing
 * or empty. Channel and alarm slots are filled only while their Number is still zero, so those
 * collections must be cleared before Read runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Navigator6000
{
    /// <summary>
    /// Keeps no state besides filePath. Every reader writes straight into MainForm.DataChart, so a
    /// failed or partial Read leaves whatever it had already assigned in place.
    /// </summary>
    public class ReadConfig
    {
        /// <summary>
        /// Tag of the root element. Read passes every element with this name, wherever it sits in
        /// the document, to the section readers.
        /// </summary>
        private const String Root = "DataChart";
        /// <summary>
        /// Dotted constants are paths that GetNodeList resolves one tag per segment, so
        /// "System.ConfigVersion" finds System elements under the root and then ConfigVersion
        /// elements under the first of those.
        /// </summary>
        private const String SystemConfigVersion = "System.ConfigVersion";
        private const String SystemFirmwareVersion = "System.FirmwareVersion";
        private const String SystemRecorderModel = "System.RecorderModel";
        private const String SystemRecorderUnitTag = "System.RecorderUnitTag";
        private const String SystemBeeper = "System.Beeper";
        private const String SystemPowerUpDisplay = "System.PowerUpDisplay";
        /// <summary>
        /// Selects every Channel element inside Channels. ReadChannels handles each one in its own
        /// loop pass.
        /// </summary>
        private const String ChannelsChannel = "Channels.Channel";
        /// <summary>
        /// Names without a dot are looked up relative to a single Channel element, among all of its
        /// descendants and not only its direct children.
        /// </summary>
        private const String ChannelsChannelNumber = "Number";
        private const String ChannelsChannelEnable = "Enable";
        private const String ChannelsChannelType = "Type";
        private const String ChannelsChannelEngUnits = "EngUnits";
        private const String ChannelsChannelTag = "Tag";
        private const String ChannelsChannelFormat = "Format";
        private const String ChannelsChannelScale = "Scale";
        private const String ChannelsChannelAlarmEnable = "AlarmEnable";
        private const String ChannelsChannelPenColor = "PenColor";
        private const String ChannelsChannelBackColor = "BackColor";
        private const String ChannelsChannelLow = "Low";
        private const String ChannelsChannelMid = "Mid";
        private const String ChannelsChannelHigh = "Hi";
        /// <summary>
        /// The Point.* paths are relative to one Channel element, so "Point.Type" means a Type
        /// element found inside that channel's Point element.
        /// </summary>
        private const String ChannelsChannelPointType = "Point.Type";
        private const String ChannelsChannelPointFieldSize = "Point.FieldSize";
        private const String ChannelsChannelPointDegTypeC = "Point.DegTypeC";
        private const String ChannelsChannelPointEquation = "Point.Equation";
        private const String ChannelsChannelPointSourceEquation = "Point.SourceEquation";
        private const String ChannelsChannelPointSourceCondition = "Point.SourceCondition";
        private const String ChannelsChannelPointSourceFalse = "Point.SourceFalse";
        private const String ChannelsChannelPointSourceTrue = "Point.SourceTrue";
        private const String ChannelsChannelPointFinalCondition = "Point.FinalCondition";
        private const String ChannelsChannelPointFinalFalse = "Point.FinalFalse";
        private const String ChannelsChannelPointFinalTrue = "Point.FinalTrue";
        private const String ChannelsChannelPointF1 = "Point.F1";
        private const String ChannelsChannelPointF2 = "Point.F2";
        private const String ChannelsChannelPointF3 = "Point.F3";
        private const String ChannelsChannelPointF4 = "Point.F4";
        private const String ChannelsChannelPointF5 = "Point.F5";
        private const String ChannelsChannelPointF6 = "Point.F6";
        private const String ChannelsChannelPointReset = "Point.Reset";
        private const String ChannelsChannelPointExcCurrent = "Point.ExcCurrent";
        private const String ChannelsChannelPointPeriod = "Point.Period";
        private const String ChannelsChannelPointRate = "Point.Rate";
        private const String ChannelsChannelPointLowCutoff = "Point.LowCutoff";
        private const String ChannelsChannelPointResetPoint = "Point.ResetPoint";
        private const String ChannelsChannelPointBasePoint = "Point.BasePoint";
        /// <summary>
        /// ReadChannels stores Input.Lo in InputOffset and Input.Hi in InputScale, and Output.Lo
        /// and Output.Hi likewise in OutputOffset and OutputScale, passing the numbers through
        /// unchanged.
        /// </summary>
        private const String ChannelsChannelPointScaleInputLo = "Point.Scale.Input.Lo";
        private const String ChannelsChannelPointScaleInputHi = "Point.Scale.Input.Hi";
        private const String ChannelsChannelPointScaleOutputLo = "Point.Scale.Output.Lo";
        private const String ChannelsChannelPointScaleOutputHi = "Point.Scale.Output.Hi";
        private const String ChannelsChannelPointFilterEnable = "Point.Filter.Enable";
        private const String ChannelsChannelPointFilterValue = "Point.Filter.Value";
        private const String ChannelsChannelPointSpanEnable = "Point.Span.Enable";
        private const String ChannelsChannelPointSpanValue = "Point.Span.Value";
        private const String ChannelsChannelPointOffsetEnable = "Point.Offset.Enable";
        private const String ChannelsChannelPointOffsetValue = "Point.Offset.Value";
        private const String ChannelsChannelPointResetPrintEnable = "Point.ResetPrint.Enable";
        private const String ChannelsChannelPointGateControlEnable = "Point.GateControl.Enable";
        private const String ChannelsChannelPointHiPeakBasePoint = "Point.HiPeak.BasePoint";
        private const String ChannelsChannelPointHiPeakResetControl = "Point.HiPeak.ResetControl";
        private const String ChannelsChannelPointLoPeakBasePoint = "Point.LoPeak.BasePoint";
        private const String ChannelsChannelPointLoPeakResetControl = "Point.LoPeak.ResetControl";
        private const String ChannelsChannelPointHiLoDiffBasePoint = "Point.HiLoDiff.BasePoint";
        private const String ChannelsChannelPointHiLoDiffResetControl = "Point.HiLoDiff.ResetControl";
        private const String ChannelsChannelPointMovingAvgBasePoint = "Point.MovingAvg.BasePoint";
        private const String ChannelsChannelPointMovingAvgResetControl = "Point.MovingAvg.ResetControl";
        private const String ChannelsChannelPointTimedAvgBasePoint = "Point.TimedAvg.BasePoint";
        private const String ChannelsChannelPointTimedAvgResetControl = "Point.TimedAvg.ResetControl";
        private const String ChannelsChannelPointGatedTimerGateControl = "Point.GatedTimer.GateControl";
        private const String ChannelsChannelPointGatedTimerResetControl = "Point.GatedTimer.ResetControl";
        private const String ChannelsChannelPointTotalizeBasePoint = "Point.Totalize.BasePoint";
        private const String ChannelsChannelPointTotalizeFlow = "Point.Totalize.FlowRate";
        private const String ChannelsChannelPointTotalizeLowCuttoff = "Point.Totalize.LowCutoff";
        /// <summary>
        /// Each Alarm element carries its own Channel and Number, and ReadAlarms combines the two
        /// into a slot index.
        /// </summary>
        private const String AlarmsAlarm = "Alarms.Alarm";
        private const String AlarmsAlarmEnable = "Enable";
        private const String AlarmsAlarmNotify = "Notify";
        private const String AlarmsAlarmChannel = "Channel";
        private const String AlarmsAlarmNumber = "Number";
        private const String AlarmsAlarmType = "Type";
        private const String AlarmsAlarmSetPoint = "SetPoint";
        private const String AlarmsAlarmDeadBand = "DeadBand";
        private const String AlarmsAlarmDelay = "Delay";
        private const String AlarmsAlarmContact = "Contact";
        private const String AlarmsAlarmEvntMsgEnable = "EvntMsg.Enable";
        private const String AlarmsAlarmEvntMsgMessage = "EvntMsg.Message";
        private const String DigitalIODigital = "DigitalIO.Digital";
        /// <summary>
        /// The Enable setting of a digital point is stored under the tag OutEnable, so this
        /// constant does not match the plain "Enable" used by channels and alarms.
        /// </summary>
        private const String DigitalIODigitalEnable = "OutEnable";
        private const String DigitalIODigitalNumber = "Number";
        private const String DigitalIODigitalType = "Type";
        private const String DigitalIODigitalFunction = "Function";
        private const String DigitalIODigitalResettable = "Resettable";
        private const String NetworkIP = "Network.IP";
        private const String NetworkSubNet = "Network.SubNet";
        private const String NetworkDomain = "Network.Domain";
        private const String NetworkEmailTo = "Network.EmailTo";
        private const String NetworkEmailFrom = "Network.EmailFrom";
        private const String NetworkSMTPip = "Network.SMTPip";
        private const String LanguagesLanguage = "Languages.Language";
        private const String LanguagesLanguageName = "Name";
        private const String LanguagesLanguageRegion = "Region";
        private const String LanguagesLanguageTranslationFileName = "TranslationFileName";
        /// <summary>
        /// The master password switch is read once from this path under the root, separate from the
        /// per-password entries.
        /// </summary>
        private const String PasswordsMasterEnable = "Passwords.MasterEnable";
        private const String PasswordsPassword = "Passwords.Password";
        private const String PasswordsPasswordEnable = "Enable";
        private const String PasswordsPasswordName = "Name";
        private const String PasswordsPasswordLevel = "Level";
        private const String PasswordsPasswordExpDate = "ExpDate";
        private const String PasswordsPasswordUserId = "UserId";
        /// <summary>
        /// Must point at an existing file before Read is called. A null or missing path makes Read
        /// return false without showing any dialog.
        /// </summary>
        public String filePath = "";

        /// <summary>
        /// Returns true when every section was read, or when the user chose Yes after each section
        /// that failed. Returns false when the file cannot be loaded, when MainForm.DataChart is
        /// null, or when the user answers No. Sections read before a No stay applied.
        /// </summary>
        public Boolean Read()
        {
            String ErrorTitle = "Config File Read Error";
            MessageBoxButtons btns = MessageBoxButtons.YesNo;
            DialogResult dlgResult;

            XmlDocument xDoc = new XmlDocument();
            // With no resolver, XmlDocument resolves no external resources, such as a DTD that the
            // file refers to, so loading reads only the file at filePath.
            xDoc.XmlResolver = null;
            try
            {
                // The existence check lets a missing file end in a quiet false instead of an
                // exception.
                if ((filePath != null) && File.Exists(filePath))
                {
                    xDoc.Load(filePath);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any failure while loading, such as malformed XML or an I/O error, also returns
                // false with no message to the user.
                return false;
            }
            // Every reader assigns into MainForm.DataChart, so without it nothing can be stored.
            // Read then returns false even though the file loaded.
            if (MainForm.DataChart != null)
            {
                // Get list of root nodes
                XmlNodeList dataChartNodes;
                // Returns every DataChart element in document order. The XmlNodeList overload of
                // GetNodeList uses the first one for single-tag paths and the last one for dotted
                // paths, which is the same element when the file has a single root.
                dataChartNodes = xDoc.GetElementsByTagName(Root);
                try
                {
                    // Each section gets its own try block, so a bad value in one section does not
                    // skip the later ones unless the user declines. Fields that section assigned
                    // before the exception keep their new values.
                    ReadSystem(dataChartNodes);
                }
                catch
                {
                    // Yes is the default button, so pressing Enter continues with the next
                    // section. Any other answer stops Read with false.
                    dlgResult = MessageBox.Show("Bad System Parameter, Continue ?", ErrorTitle, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dlgResult != DialogResult.Yes)           // true for Yes, false for No
                    {
                        return false;
                    }
                    // Processes pending window messages after the dialog closes so the UI can
                    // repaint before the next section is parsed.
                    Application.DoEvents();
                }
                try
                {
                    ReadChannels(dataChartNodes);
                }
                catch
                {
                    dlgResult = MessageBox.Show("Bad Channel Parameter, Continue ?", ErrorTitle, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dlgResult != DialogResult.Yes)           // true for Yes, false for No
                    {
                        return false;
                    }
                    Application.DoEvents();
                }
                try
                {
                    ReadAlarms(dataChartNodes);
                }
                catch
                {
                    dlgResult = MessageBox.Show("Bad Alarm Parameter, Continue ?", ErrorTitle, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dlgResult != DialogResult.Yes)           // true for Yes, false for No
                    {
                        return false;
                    }
                    Application.DoEvents();
                }
                try
                {
                    ReadDigitalConfig(dataChartNodes);
                }
                catch
                {
                    dlgResult = MessageBox.Show("Bad Digital-IO Parameter, Continue ?", ErrorTitle, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dlgResult != DialogResult.Yes)           // true for Yes, false for No
                    {
                        return false;
                    }
                    Application.DoEvents();
                }
                try
                {
                    ReadNetwork(dataChartNodes);
                }
                catch
                {
                    dlgResult = MessageBox.Show("Bad Network Parameter, Continue ?", ErrorTitle, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dlgResult != DialogResult.Yes)           // true for Yes, false for No
                    {
                        return false;
                    }
                    Application.DoEvents();
                }
                try
                {
                    ReadLanguages(dataChartNodes);
                }
                catch
                {
                    dlgResult = MessageBox.Show("Bad Language Parameter, Continue ?", ErrorTitle, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dlgResult != DialogResult.Yes)           // true for Yes, false for No
                    {
                        return false;
                    }
                    Application.DoEvents();
                }
                try
                {
                    ReadPasswords(dataChartNodes);
                }
                catch
                {
                    dlgResult = MessageBox.Show("Bad Password Parameter, Continue ?", ErrorTitle, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dlgResult != DialogResult.Yes)           // true for Yes, false for No
                    {
                        return false;
                    }
                    Application.DoEvents();
                }
                try
                {
                    // Record settings are read last, so a No on an earlier prompt leaves the
                    // recording options as they were in memory.
                    ReadRecord(dataChartNodes);
                }
                catch
                {
                    dlgResult = MessageBox.Show("Bad Record Parameter, Continue ?", ErrorTitle, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dlgResult != DialogResult.Yes)           // true for Yes, false for No
                    {
                        return false;
                    }
                    Application.DoEvents();
                }
                // Reaching this line means the user continued past every failure, so true does not
                // guarantee that every section parsed cleanly.
                return true;
            }
            return false;
        }

        /// <summary>
        /// String and number settings default to their current values when absent. Boolean settings
        /// have no default and become false, and MainBackground becomes colour 0. DateFMT and
        /// TimeFMT are not read from the file; they are derived from DateFormatIndex and Hr24FMT.
        /// </summary>
        private void ReadSystem(XmlNodeList dataChartNodes)
        {
            MainForm.DataChart.System.ConfigVersion = GetStringValue(GetNodeList(dataChartNodes, SystemConfigVersion), MainForm.DataChart.System.ConfigVersion);
            MainForm.DataChart.System.RecorderModel = GetStringValue(GetNodeList(dataChartNodes, SystemRecorderModel), MainForm.DataChart.System.RecorderModel);
            MainForm.DataChart.System.RecorderUnitTag = GetStringValue(GetNodeList(dataChartNodes, SystemRecorderUnitTag), MainForm.DataChart.System.RecorderUnitTag);

            // A tag without a dot is searched among all descendants of the first root, so this
            // "_50_60Hz" element is found wherever it sits, inside System or not.
            MainForm.DataChart.System._50_60HzReject = GetBoolValue(GetNodeList(dataChartNodes, "_50_60Hz"));
            MainForm.DataChart.System.AmbTempCompIndex = getIntValue(GetNodeList(dataChartNodes, "System.AmbTempIndex"), MainForm.DataChart.System.AmbTempCompIndex);
            MainForm.DataChart.System.AmbientTempCorrectionF = GetFloatValue(GetNodeList(dataChartNodes, "System.AmbTempCompF"), MainForm.DataChart.System.AmbientTempCorrectionF);
            MainForm.DataChart.System.AmbientTempCorrectionC = GetFloatValue(GetNodeList(dataChartNodes, "System.AmbTempCompC"), MainForm.DataChart.System.AmbientTempCorrectionC);
            MainForm.DataChart.System.AmbientTempInF = GetBoolValue(GetNodeList(dataChartNodes, "AmbTempF"));
            MainForm.DataChart.System.UseMousePoint = GetBoolValue(GetNodeList(dataChartNodes, "UseMousePoint"));
            MainForm.DataChart.System.BackLightEnable = GetBoolValue(GetNodeList(dataChartNodes, "BackLightEnable"));

            MainForm.DataChart.System.BackLightLevel = getIntValue(GetNodeList(dataChartNodes, "BackLightLevel"), MainForm.DataChart.System.BackLightLevel);
            MainForm.DataChart.System.DisplayLightLevel = getIntValue(GetNodeList(dataChartNodes, "DisplayLightLevel"), MainForm.DataChart.System.DisplayLightLevel);
            MainForm.DataChart.System.BackLightTimeoutIndex = getIntValue(GetNodeList(dataChartNodes, "BackLightTimeoutIndex"), MainForm.DataChart.System.BackLightTimeoutIndex);
            // Color.FromArgb(int) treats the number as packed 32-bit ARGB. For example, -16777216
            // (0xFF000000) gives opaque black, while a missing tag gives 0, which has alpha 0 and
            // so is fully transparent black.
            MainForm.DataChart.System.MainBackground = Color.FromArgb(getIntValue(GetNodeList(dataChartNodes, "MainBackground"), 0));
            MainForm.DataChart.System.DateFormatIndex = getIntValue(GetNodeList(dataChartNodes, "DateFMT"), MainForm.DataChart.System.DateFormatIndex);
            // Index 0 selects month-first dates. Every other value, whether 1 or a stray 7,
            // selects day-first.
            if (MainForm.DataChart.System.DateFormatIndex == 0)
            {
                MainForm.DataChart.System.DateFMT = "MM/dd/yyyy";
            }
            else
            {
                MainForm.DataChart.System.DateFMT = "dd/MM/yyyy";
            }
            MainForm.DataChart.System.Hr24FMT = GetBoolValue(GetNodeList(dataChartNodes, "Hr24FMT"));
            // "HH" gives hours 00–23 and "hh" gives 01–12. Neither format includes an AM/PM
            // designator, and both begin with a space.
            if (MainForm.DataChart.System.Hr24FMT)
            {
                MainForm.DataChart.System.TimeFMT = " HH:mm:ss";
            }
            else
            {
                MainForm.DataChart.System.TimeFMT = " hh:mm:ss";
            }
            MainForm.DataChart.System.ModBusID = getIntValue(GetNodeList(dataChartNodes, "ModBusID"), MainForm.DataChart.System.ModBusID);
            MainForm.DataChart.System.ModBusBaudrate = getIntValue(GetNodeList(dataChartNodes, "ModBusBaudrate"), MainForm.DataChart.System.ModBusBaudrate);
            MainForm.DataChart.System.UnitLocation = GetStringValue(GetNodeList(dataChartNodes, "UnitLocation"), MainForm.DataChart.System.UnitLocation);
            MainForm.DataChart.System.ConfigMadeFromName = GetStringValue(GetNodeList(dataChartNodes, "ConfigMadeFromName"), MainForm.DataChart.System.ConfigMadeFromName);
        }

        /// <summary>
        /// Channel Number in the file is 1-based and becomes the array index after subtracting one.
        /// Byte.Parse limits it to 0–255, and text outside that range throws. The exception leaves
        /// this method, so later Channel elements are not read and Read shows the channel prompt.
        /// </summary>
        private void ReadChannels(XmlNodeList dataChartNodes)
        {
            byte ChanNum;
            int chan;
            String strTime;
            XmlNodeList chanNodeList = GetNodeList(dataChartNodes, ChannelsChannel);
            // Null means there is no Channels element, or no root at all. If Channels exists but
            // holds no Channel elements, the list is empty and the loop simply does nothing.
            if (chanNodeList == null)
            {
                return;
            }
            else
            {
                foreach (XmlElement chanNode in chanNodeList)
                {
                    ChanNum = GetByteValue(GetNodeList(chanNode, ChannelsChannelNumber), 0);
                    chan = ChanNum - 1;
                    // Valid indexes cover both real and virtual channels. Number 3 gives index 2,
                    // while a missing Number defaults to 0, gives index -1, and is skipped.
                    if (chan > -1 && chan < MainForm.DataChart.MaxLimits.maxChannels + MainForm.DataChart.MaxLimits.maxVirtualChannels)
                    {
                        // A slot is filled only while its Number is 0. A later Channel element
                        // with the same Number is ignored, and a second Read without clearing the
                        // channels changes none of them.
                        if (MainForm.DataChart.Channels.Channel[chan].Number == 0)
                        {
                            MainForm.DataChart.Channels.Channel[chan].Number = ChanNum;
                            // preserve current value at restart
                            MainForm.DataChart.CurrentChannelValues.ChannelData[chan].Value = GetFloatValue(GetNodeList(chanNode, "Value"), MainForm.DataChart.CurrentChannelValues.ChannelData[chan].Value);

                            // Runtime readings are restored from the file as well, each keeping
                            // its in-memory value when its tag is missing.
                            MainForm.DataChart.CurrentChannelValues.ChannelData[chan].RealValue = GetFloatValue(GetNodeList(chanNode, "RealValue"), MainForm.DataChart.CurrentChannelValues.ChannelData[chan].RealValue);
                            MainForm.DataChart.CurrentChannelValues.ChannelData[chan].HistoryValue = GetFloatValue(GetNodeList(chanNode, "HistoryValue"), MainForm.DataChart.CurrentChannelValues.ChannelData[chan].HistoryValue);

                            MainForm.DataChart.CurrentChannelValues.ChannelData[chan].MinValue = GetFloatValue(GetNodeList(chanNode, "MinValue"), MainForm.DataChart.CurrentChannelValues.ChannelData[chan].MinValue);
                            MainForm.DataChart.CurrentChannelValues.ChannelData[chan].MaxValue = GetFloatValue(GetNodeList(chanNode, "MaxValue"), MainForm.DataChart.CurrentChannelValues.ChannelData[chan].MaxValue);
                            MainForm.DataChart.CurrentChannelValues.ChannelData[chan].AvgValue = GetFloatValue(GetNodeList(chanNode, "AvgValue"), MainForm.DataChart.CurrentChannelValues.ChannelData[chan].AvgValue);
                            // GetElementsByTagName searches all descendants of the channel in
                            // document order, so "Enable" and "Type" match the first element of
                            // that name anywhere inside the Channel element.
                            MainForm.DataChart.Channels.Channel[chan].Enable = GetBoolValue(GetNodeList(chanNode, "Enable"));
                            MainForm.DataChart.Channels.Channel[chan].Type = GetStringValue(GetNodeList(chanNode, "Type"), MainForm.DataChart.Channels.Channel[chan].Type);
                            MainForm.DataChart.Channels.Channel[chan].EngUnits = GetStringValue(GetNodeList(chanNode, ChannelsChannelEngUnits), MainForm.DataChart.Channels.Channel[chan].EngUnits);
                            MainForm.DataChart.Channels.Channel[chan].Tag = GetStringValue(GetNodeList(chanNode, ChannelsChannelTag), MainForm.DataChart.Channels.Channel[chan].Tag);
                            MainForm.DataChart.Channels.Channel[chan].Format = GetStringValue(GetNodeList(chanNode, ChannelsChannelFormat), MainForm.DataChart.Channels.Channel[chan].Format);
                            MainForm.DataChart.Channels.Channel[chan].OutFmt = GetStringValue(GetNodeList(chanNode, "OutFmt"), MainForm.DataChart.Channels.Channel[chan].OutFmt);
                            MainForm.DataChart.Channels.Channel[chan].AlarmEnable = GetBoolValue(GetNodeList(chanNode, ChannelsChannelAlarmEnable));
                            // Colours are packed ARGB integers, as for MainBackground, and a
                            // missing tag gives transparent black.
                            MainForm.DataChart.Channels.Channel[chan].PenColor = Color.FromArgb(getIntValue(GetNodeList(chanNode, ChannelsChannelPenColor), 0));
                            MainForm.DataChart.Channels.Channel[chan].BackColor = Color.FromArgb(getIntValue(GetNodeList(chanNode, ChannelsChannelBackColor), 0));
                            MainForm.DataChart.Channels.Channel[chan].Low = GetFloatValue(GetNodeList(chanNode, ChannelsChannelLow), MainForm.DataChart.Channels.Channel[chan].Low);
                            MainForm.DataChart.Channels.Channel[chan].Mid = GetFloatValue(GetNodeList(chanNode, ChannelsChannelMid), MainForm.DataChart.Channels.Channel[chan].Mid);
                            MainForm.DataChart.Channels.Channel[chan].Hi = GetFloatValue(GetNodeList(chanNode, ChannelsChannelHigh), MainForm.DataChart.Channels.Channel[chan].Hi);
                            MainForm.DataChart.Channels.Channel[chan].NegEdgeTrig = GetBoolValue(GetNodeList(chanNode, "NegEdgeTrig"));
                            MainForm.DataChart.Channels.Channel[chan].ReportOnCmd = GetBoolValue(GetNodeList(chanNode, "ReportOnCmd"));
                            MainForm.DataChart.Channels.Channel[chan].TcompType = GetStringValue(GetNodeList(chanNode, "TcompType"), MainForm.DataChart.Channels.Channel[chan].TcompType);
                            // The reference channel is held as a byte, so its text must be in
                            // 0–255 or the whole channel section stops.
                            MainForm.DataChart.Channels.Channel[chan].TcompRefChan = GetByteValue(GetNodeList(chanNode, "TcRefChan"), MainForm.DataChart.Channels.Channel[chan].TcompRefChan);

                            // The Point block configures each channel's input or math function.
                            // Every field keeps its current value when its tag is missing.
                            MainForm.DataChart.Channels.Channel[chan].Point.Type = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointType), MainForm.DataChart.Channels.Channel[chan].Point.Type);
                            MainForm.DataChart.Channels.Channel[chan].Point.FieldSize = GetByteValue(GetNodeList(chanNode, ChannelsChannelPointFieldSize), MainForm.DataChart.Channels.Channel[chan].Point.FieldSize);
                            MainForm.DataChart.Channels.Channel[chan].Point.SourceEquation = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointSourceEquation), MainForm.DataChart.Channels.Channel[chan].Point.SourceEquation);
                            MainForm.DataChart.Channels.Channel[chan].Point.Equation = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointEquation), MainForm.DataChart.Channels.Channel[chan].Point.Equation);
                            MainForm.DataChart.Channels.Channel[chan].Point.SourceCondition = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointSourceCondition), MainForm.DataChart.Channels.Channel[chan].Point.SourceCondition);
                            MainForm.DataChart.Channels.Channel[chan].Point.SourceFalse = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointSourceFalse), MainForm.DataChart.Channels.Channel[chan].Point.SourceFalse);
                            MainForm.DataChart.Channels.Channel[chan].Point.SourceTrue = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointSourceTrue), MainForm.DataChart.Channels.Channel[chan].Point.SourceTrue);
                            MainForm.DataChart.Channels.Channel[chan].Point.FinalCondition = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointFinalCondition), MainForm.DataChart.Channels.Channel[chan].Point.FinalCondition);
                            MainForm.DataChart.Channels.Channel[chan].Point.FinalFalse = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointFinalFalse), MainForm.DataChart.Channels.Channel[chan].Point.FinalFalse);
                            MainForm.DataChart.Channels.Channel[chan].Point.FinalTrue = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointFinalTrue), MainForm.DataChart.Channels.Channel[chan].Point.FinalTrue);
                            MainForm.DataChart.Channels.Channel[chan].Point.F1 = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointF1), MainForm.DataChart.Channels.Channel[chan].Point.F1);
                            MainForm.DataChart.Channels.Channel[chan].Point.F2 = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointF2), MainForm.DataChart.Channels.Channel[chan].Point.F2);
                            MainForm.DataChart.Channels.Channel[chan].Point.F3 = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointF3), MainForm.DataChart.Channels.Channel[chan].Point.F3);
                            MainForm.DataChart.Channels.Channel[chan].Point.F4 = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointF4), MainForm.DataChart.Channels.Channel[chan].Point.F4);
                            MainForm.DataChart.Channels.Channel[chan].Point.F5 = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointF5), MainForm.DataChart.Channels.Channel[chan].Point.F5);
                            MainForm.DataChart.Channels.Channel[chan].Point.F6 = GetStringValue(GetNodeList(chanNode, ChannelsChannelPointF6), MainForm.DataChart.Channels.Channel[chan].Point.F6);
                            // The Cx to Ck values are kept as raw strings, with no numeric parsing
                            // here.
                            MainForm.DataChart.Channels.Channel[chan].Point.Cx = GetStringValue(GetNodeList(chanNode, "Point.Cx"), MainForm.DataChart.Channels.Channel[chan].Point.Cx);
                            MainForm.DataChart.Channels.Channel[chan].Point.Cy = GetStringValue(GetNodeList(chanNode, "Point.Cy"), MainForm.DataChart.Channels.Channel[chan].Point.Cy);
                            MainForm.DataChart.Channels.Channel[chan].Point.Cz = GetStringValue(GetNodeList(chanNode, "Point.Cz"), MainForm.DataChart.Channels.Channel[chan].Point.Cz);
                            MainForm.DataChart.Channels.Channel[chan].Point.Ci = GetStringValue(GetNodeList(chanNode, "Point.Ci"), MainForm.DataChart.Channels.Channel[chan].Point.Ci);
                            MainForm.DataChart.Channels.Channel[chan].Point.Cj = GetStringValue(GetNodeList(chanNode, "Point.Cj"), MainForm.DataChart.Channels.Channel[chan].Point.Cj);
                            MainForm.DataChart.Channels.Channel[chan].Point.Ck = GetStringValue(GetNodeList(chanNode, "Point.Ck"), MainForm.DataChart.Channels.Channel[chan].Point.Ck);
                            // These two flags become false when their tags are absent, because
                            // GetBoolValue takes no default.
                            MainForm.DataChart.Channels.Channel[chan].Point.ExcCurrent = GetBoolValue(GetNodeList(chanNode, ChannelsChannelPointExcCurrent));
                            MainForm.DataChart.Channels.Channel[chan].Point.DegC = GetBoolValue(GetNodeList(chanNode, ChannelsChannelPointDegTypeC));
                            // The numbers are copied as written, and no conversion between lo/hi
                            // pairs and offset/scale happens here.
                            MainForm.DataChart.Channels.Channel[chan].Point.Scale.InputOffset = GetFloatValue(GetNodeList(chanNode, ChannelsChannelPointScaleInputLo), MainForm.DataChart.Channels.Channel[chan].Point.Scale.InputOffset);
                            MainForm.DataChart.Channels.Channel[chan].Point.Scale.InputScale = GetFloatValue(GetNodeList(chanNode, ChannelsChannelPointScaleInputHi), MainForm.DataChart.Channels.Channel[chan].Point.Scale.InputScale);
                            MainForm.DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = GetFloatValue(GetNodeList(chanNode, ChannelsChannelPointScaleOutputLo), MainForm.DataChart.Channels.Channel[chan].Point.Scale.OutputOffset);
                            MainForm.DataChart.Channels.Channel[chan].Point.Scale.OutputScale = GetFloatValue(GetNodeList(chanNode, ChannelsChannelPointScaleOutputHi), MainForm.DataChart.Channels.Channel[chan].Point.Scale.OutputScale);
                            MainForm.DataChart.Channels.Channel[chan].Point.Filter.Enable = GetBoolValue(GetNodeList(chanNode, ChannelsChannelPointFilterEnable));
                            MainForm.DataChart.Channels.Channel[chan].Point.Filter.Value = GetFloatValue(GetNodeList(chanNode, ChannelsChannelPointFilterValue), MainForm.DataChart.Channels.Channel[chan].Point.Filter.Value);
                            MainForm.DataChart.Channels.Channel[chan].Point.Span.Value = GetFloatValue(GetNodeList(chanNode, ChannelsChannelPointSpanValue), MainForm.DataChart.Channels.Channel[chan].Point.Span.Value);
                            MainForm.DataChart.Channels.Channel[chan].Point.Offset.Value = GetFloatValue(GetNodeList(chanNode, ChannelsChannelPointOffsetValue), MainForm.DataChart.Channels.Channel[chan].Point.Offset.Value);
                            //math gated timer
                            MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.BasePoint = GetByteValue(GetNodeList(chanNode, "Point.GatedTimer.BasePoint"), MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.BasePoint);
                            // The file spells this tag PowUpReset while the property is
                            // PwrUpReset, so a renamed tag would silently read as false.
                            MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.AutoReset = GetBoolValue(GetNodeList(chanNode, "Point.GatedTimer.AutoReset"));
                            MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.PwrUpReset = GetBoolValue(GetNodeList(chanNode, "Point.GatedTimer.PowUpReset"));
                            MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.ExtReset = GetBoolValue(GetNodeList(chanNode, "Point.GatedTimer.ExtReset"));
                            MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.ResetPrint = GetBoolValue(GetNodeList(chanNode, "Point.GatedTimer.ResetPrint"));
                            // The timer duration fields are bytes, so each must be 0–255 in the
                            // file.
                            MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.Days = GetByteValue(GetNodeList(chanNode, "Point.GatedTimer.Days"), MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.Days);
                            MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.Hours = GetByteValue(GetNodeList(chanNode, "Point.GatedTimer.Hours"), MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.Hours);
                            MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.Minutes = GetByteValue(GetNodeList(chanNode, "Point.GatedTimer.Minutes"), MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.Minutes);
                            MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.Seconds = GetByteValue(GetNodeList(chanNode, "Point.GatedTimer.Seconds"), MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.Seconds);
                            MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.ResetStartEnable = GetBoolValue(GetNodeList(chanNode, "Point.GatedTimer.ResetStartEnable"));
                            // The index comes from the tag ResetPoint, not ResetPointIndex.
                            MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.ResetPointIndex = getIntValue(GetNodeList(chanNode, "Point.GatedTimer.ResetPoint"), MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.ResetPointIndex);
                            // The empty default makes a missing tag detectable. That case stores
                            // DateTime with zero ticks, the earliest value (midnight, 1 January
                            // 0001). Any other text is parsed with MainForm.DefaultCulture and
                            // throws when that culture cannot read it.
                            strTime = GetStringValue(GetNodeList(chanNode, "Point.GatedTimer.ResetStart"), "");
                            if (strTime == "")
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.ResetStart = new DateTime(0);
                            }
                            else
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.ResetStart = DateTime.Parse(strTime, MainForm.DefaultCulture);
                            }
                            // LastReset follows the same rule: a missing tag gives zero ticks and
                            // other text is parsed with MainForm.DefaultCulture.
                            strTime = GetStringValue(GetNodeList(chanNode, "Point.GatedTimer.LastReset"), "");
                            if (strTime == "")
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.LastReset = new DateTime(0);
                            }
                            else
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.GatedTimer.LastReset = DateTime.Parse(strTime, MainForm.DefaultCulture);
                            }
                            //math moving avg
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.BasePoint = GetByteValue(GetNodeList(chanNode, ChannelsChannelPointMovingAvgBasePoint), MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.BasePoint);
                            // The moving-average reset flags use the same tag spellings as the
                            // gated timer, including PowUpReset.
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.PwrUpReset = GetBoolValue(GetNodeList(chanNode, "Point.MovingAvg.PowUpReset"));
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.ExtReset = GetBoolValue(GetNodeList(chanNode, "Point.MovingAvg.ExtReset"));
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.ResetPrint = GetBoolValue(GetNodeList(chanNode, "Point.MovingAvg.ResetPrint"));
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.Days = GetByteValue(GetNodeList(chanNode, "Point.MovingAvg.Days"), MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.Days);
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.Hours = GetByteValue(GetNodeList(chanNode, "Point.MovingAvg.Hours"), MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.Hours);
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.Minutes = GetByteValue(GetNodeList(chanNode, "Point.MovingAvg.Minutes"), MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.Minutes);
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.Seconds = GetByteValue(GetNodeList(chanNode, "Point.MovingAvg.Seconds"), MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.Seconds);
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.ResetStartEnable = GetBoolValue(GetNodeList(chanNode, "Point.MovingAvg.ResetStartEnable"));
                            // As with the other Point functions, the index is read from the
                            // ResetPoint tag.
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.ResetPointIndex = getIntValue(GetNodeList(chanNode, "Point.MovingAvg.ResetPoint"), MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.ResetPointIndex);
                            strTime = GetStringValue(GetNodeList(chanNode, "Point.MovingAvg.ResetStart"), "");
                            if (strTime == "")
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.ResetStart = new DateTime(0);
                            }
                            else
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.ResetStart = DateTime.Parse(strTime, MainForm.DefaultCulture);
                            }
                            strTime = GetStringValue(GetNodeList(chanNode, "Point.MovingAvg.LastReset"), "");
                            if (strTime == "")
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.LastReset = new DateTime(0);
                            }
                            else
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.LastReset = DateTime.Parse(strTime, MainForm.DefaultCulture);
                            }
                            // Rolling-average settings sit beside the moving-average reset
                            // settings. The sample interval is an int, while the day, hour and
                            // minute spans are bytes.
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.RollingAverageEnable = GetBoolValue(GetNodeList(chanNode, "Point.MovingAvg.RollingAverageEnable"));
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.RollAvgSampleIntvl = getIntValue(GetNodeList(chanNode, "Point.MovingAvg.RollAvgSampleIntvl"), MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.RollAvgSampleIntvl);
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.RollAvgDays = GetByteValue(GetNodeList(chanNode, "Point.MovingAvg.RollAvgDays"), MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.RollAvgDays);
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.RollAvgHours = GetByteValue(GetNodeList(chanNode, "Point.MovingAvg.RollAvgHours"), MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.RollAvgHours);
                            MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.RollAvgMinutes = GetByteValue(GetNodeList(chanNode, "Point.MovingAvg.RollAvgMinutes"), MainForm.DataChart.Channels.Channel[chan].Point.MovingAvg.RollAvgMinutes);
                            // reset moving avg collector cells
                            MainForm.DataChart.CurrentChannelValues.ChannelData[chan].RollAvgIndex = 0;
                            // These cells are zeroed on every load, whatever values the file
                            // holds, so the rolling average always begins a fresh window after a
                            // Read.
                            MainForm.DataChart.CurrentChannelValues.ChannelData[chan].RollAvgMinute = 0;
                            MainForm.DataChart.CurrentChannelValues.ChannelData[chan].RollAvgSecond = 0.0F;
                            MainForm.DataChart.CurrentChannelValues.ChannelData[chan].RollAvgValue = 0.0;
                            // totalizer
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.BasePoint = GetByteValue(GetNodeList(chanNode, ChannelsChannelPointTotalizeBasePoint), MainForm.DataChart.Channels.Channel[chan].Point.Totalize.BasePoint);
                            // FlowRate is stored as a byte, so the file value must be a whole
                            // number from 0 to 255.
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.FlowRate = GetByteValue(GetNodeList(chanNode, ChannelsChannelPointTotalizeFlow), MainForm.DataChart.Channels.Channel[chan].Point.Totalize.FlowRate);
                            // The constant's spelling differs, but the tag it matches is
                            // Point.Totalize.LowCutoff.
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.LowCutoff = GetFloatValue(GetNodeList(chanNode, ChannelsChannelPointTotalizeLowCuttoff), MainForm.DataChart.Channels.Channel[chan].Point.Totalize.LowCutoff);
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.AutoReset = GetBoolValue(GetNodeList(chanNode, "Point.Totalize.AutoReset"));
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.ExtReset = GetBoolValue(GetNodeList(chanNode, "Point.Totalize.ExtReset"));
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.ResetPrint = GetBoolValue(GetNodeList(chanNode, "Point.Totalize.ResetPrint"));
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.Days = GetByteValue(GetNodeList(chanNode, "Point.Totalize.Days"), MainForm.DataChart.Channels.Channel[chan].Point.Totalize.Days);
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.Hours = GetByteValue(GetNodeList(chanNode, "Point.Totalize.Hours"), MainForm.DataChart.Channels.Channel[chan].Point.Totalize.Hours);
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.Minutes = GetByteValue(GetNodeList(chanNode, "Point.Totalize.Minutes"), MainForm.DataChart.Channels.Channel[chan].Point.Totalize.Minutes);
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.Seconds = GetByteValue(GetNodeList(chanNode, "Point.Totalize.Seconds"), MainForm.DataChart.Channels.Channel[chan].Point.Totalize.Seconds);
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.ResetStartEnable = GetBoolValue(GetNodeList(chanNode, "Point.Totalize.ResetStartEnable"));
                            strTime = GetStringValue(GetNodeList(chanNode, "Point.Totalize.ResetStart"), "");
                            if (strTime == "")
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.Totalize.ResetStart = new DateTime(0);
                            }
                            else
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.Totalize.ResetStart = DateTime.Parse(strTime, MainForm.DefaultCulture);
                            }
                            strTime = GetStringValue(GetNodeList(chanNode, "Point.Totalize.LastReset"), "");
                            if (strTime == "")
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.Totalize.LastReset = new DateTime(0);
                            }
                            else
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.Totalize.LastReset = DateTime.Parse(strTime, MainForm.DefaultCulture);
                            }
                            // The totalizer's reset index also comes from the ResetPoint tag.
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.ResetPointIndex = getIntValue(GetNodeList(chanNode, "Point.Totalize.ResetPoint"), MainForm.DataChart.Channels.Channel[chan].Point.Totalize.ResetPointIndex);
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.AlarmResetEnable = GetBoolValue(GetNodeList(chanNode, "Point.Totalize.AlarmResetEnable"));
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.AlarmResetChan = getIntValue(GetNodeList(chanNode, "Point.Totalize.AlarmResetChan"), MainForm.DataChart.Channels.Channel[chan].Point.Totalize.AlarmResetChan);
                            // The alarm index is read from the tag AlarmIdx.
                            MainForm.DataChart.Channels.Channel[chan].Point.Totalize.AlarmResetIndex = getIntValue(GetNodeList(chanNode, "Point.Totalize.AlarmIdx"), MainForm.DataChart.Channels.Channel[chan].Point.Totalize.AlarmResetIndex);
                            // The accumulated totalizer history is runtime data. It is restored
                            // into CurrentChannelValues rather than into the channel
                            // configuration.
                            MainForm.DataChart.CurrentChannelValues.ChannelData[chan].TotalizerHistory = GetFloatValue(GetNodeList(chanNode, "Point.Totalize.TotalHist"), MainForm.DataChart.CurrentChannelValues.ChannelData[chan].TotalizerHistory);
                            //pulse count
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.AutoReset = GetBoolValue(GetNodeList(chanNode, "Point.PulseCount.AutoReset"));
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.ExtReset = GetBoolValue(GetNodeList(chanNode, "Point.PulseCount.ExtReset"));
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.ResetPrint = GetBoolValue(GetNodeList(chanNode, "Point.PulseCount.ResetPrint"));
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.Days = GetByteValue(GetNodeList(chanNode, "Point.PulseCount.Days"), MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.Days);
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.Hours = GetByteValue(GetNodeList(chanNode, "Point.PulseCount.Hours"), MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.Hours);
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.Minutes = GetByteValue(GetNodeList(chanNode, "Point.PulseCount.Minutes"), MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.Minutes);
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.Seconds = GetByteValue(GetNodeList(chanNode, "Point.PulseCount.Seconds"), MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.Seconds);
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.ResetStartEnable = GetBoolValue(GetNodeList(chanNode, "Point.PulseCount.ResetStartEnable"));
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.ResetPointIndex = getIntValue(GetNodeList(chanNode, "Point.PulseCount.ResetPoint"), MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.ResetPointIndex);
                            strTime = GetStringValue(GetNodeList(chanNode, "Point.PulseCount.ResetStart"), "");
                            if (strTime == "")
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.ResetStart = new DateTime(0);
                            }
                            else
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.ResetStart = DateTime.Parse(strTime, MainForm.DefaultCulture);
                            }
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.AlarmResetEnable = GetBoolValue(GetNodeList(chanNode, "Point.PulseCount.AlarmResetEnable"));
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.AlarmResetChan = getIntValue(GetNodeList(chanNode, "Point.PulseCount.AlarmResetChan"), MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.AlarmResetChan);
                            MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.AlarmResetIndex = getIntValue(GetNodeList(chanNode, "Point.PulseCount.AlarmIdx"), MainForm.DataChart.Channels.Channel[chan].Point.PulseCount.AlarmResetIndex);
                            // minmaxavg
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.AutoReset = GetBoolValue(GetNodeList(chanNode, "Point.MinMaxAvg.AutoReset"));
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.ExtReset = GetBoolValue(GetNodeList(chanNode, "Point.MinMaxAvg.ExtReset"));
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.ResetPrint = GetBoolValue(GetNodeList(chanNode, "Point.MinMaxAvg.ResetPrint"));
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.Days = GetByteValue(GetNodeList(chanNode, "Point.MinMaxAvg.Days"), MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.Days);
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.Hours = GetByteValue(GetNodeList(chanNode, "Point.MinMaxAvg.Hours"), MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.Hours);
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.Minutes = GetByteValue(GetNodeList(chanNode, "Point.MinMaxAvg.Minutes"), MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.Minutes);
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.Seconds = GetByteValue(GetNodeList(chanNode, "Point.MinMaxAvg.Seconds"), MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.Seconds);
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.ResetStartEnable = GetBoolValue(GetNodeList(chanNode, "Point.MinMaxAvg.ResetStartEnable"));
                            // Again read from the PowUpReset tag into PwrUpReset.
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.PwrUpReset = GetBoolValue(GetNodeList(chanNode, "Point.MinMaxAvg.PowUpReset"));
                            strTime = GetStringValue(GetNodeList(chanNode, "Point.MinMaxAvg.ResetStart"), "");
                            if (strTime == "")
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.ResetStart = new DateTime(0);
                            }
                            else
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.ResetStart = DateTime.Parse(strTime, MainForm.DefaultCulture);
                            }
                            strTime = GetStringValue(GetNodeList(chanNode, "Point.MinMaxAvg.LastReset"), "");
                            if (strTime == "")
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.LastReset = new DateTime(0);
                            }
                            else
                            {
                                MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.LastReset = DateTime.Parse(strTime, MainForm.DefaultCulture);
                            }
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.ResetPointIndex = getIntValue(GetNodeList(chanNode, "Point.MinMaxAvg.ResetPoint"), MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.ResetPointIndex);
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.AlarmResetEnable = GetBoolValue(GetNodeList(chanNode, "Point.MinMaxAvg.AlarmResetEnable"));
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.AlarmResetChan = getIntValue(GetNodeList(chanNode, "Point.MinMaxAvg.AlarmResetChan"), MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.AlarmResetChan);
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.AlarmResetIndex = getIntValue(GetNodeList(chanNode, "Point.MinMaxAvg.AlarmIdx"), MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.AlarmResetIndex);
                            // The tag is ResetMonthly, stored in the Monthly property.
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.Monthly = GetBoolValue(GetNodeList(chanNode, "Point.MinMaxAvg.ResetMonthly"));
                            // StartMonth comes from the clock, not the file, so a load in March
                            // stores 3 whatever the file holds.
                            MainForm.DataChart.Channels.Channel[chan].Point.MinMaxAvg.StartMonth = DateTime.Now.Month;
                            // math btu
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.Evap = GetBoolValue(GetNodeList(chanNode, "Point.BTU.Evap"));
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.SatLiquid = GetBoolValue(GetNodeList(chanNode, "Point.BTU.SatLiquid"));
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.SatVapor = GetBoolValue(GetNodeList(chanNode, "Point.BTU.SatVapor"));
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.FlowChan = getIntValue(GetNodeList(chanNode, "Point.BTU.FlowChan"), MainForm.DataChart.Channels.Channel[chan].Point.BTU.FlowChan);
                            // The input and output temperature channels come from the tags InTchan
                            // and OutTchan.
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.InputTempChan = getIntValue(GetNodeList(chanNode, "Point.BTU.InTchan"), MainForm.DataChart.Channels.Channel[chan].Point.BTU.InputTempChan);
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.OutputTempChan = getIntValue(GetNodeList(chanNode, "Point.BTU.OutTchan"), MainForm.DataChart.Channels.Channel[chan].Point.BTU.OutputTempChan);
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.Density = GetFloatValue(GetNodeList(chanNode, "Point.BTU.Density"), MainForm.DataChart.Channels.Channel[chan].Point.BTU.Density);
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.Metric = GetBoolValue(GetNodeList(chanNode, "Point.BTU.Metric"));
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.Imperial = GetBoolValue(GetNodeList(chanNode, "Point.BTU.Imperial"));
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.Units = GetStringValue(GetNodeList(chanNode, "Point.BTU.Units"), MainForm.DataChart.Channels.Channel[chan].Point.BTU.Units);
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.FlowUnits = GetStringValue(GetNodeList(chanNode, "Point.BTU.FlowUnits"), MainForm.DataChart.Channels.Channel[chan].Point.BTU.FlowUnits);
                            // The reference pressure and temperature are kept as strings.
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.RefPressure = GetStringValue(GetNodeList(chanNode, "Point.BTU.RefPressure"), MainForm.DataChart.Channels.Channel[chan].Point.BTU.RefPressure);
                            MainForm.DataChart.Channels.Channel[chan].Point.BTU.RefTemp = GetStringValue(GetNodeList(chanNode, "Point.BTU.RefTemp"), MainForm.DataChart.Channels.Channel[chan].Point.BTU.RefTemp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Alarms are stored five per channel at index (Channel-1)*5 + (Number-1). Channel 2,
        /// Number 3 gives 1*5 + 2 = 7. An entry is kept when its channel is in range, its Number is
        /// at least 1 and the index is below maxAlarms. Channel 1 with Number 6 gives index 5, the
        /// same slot as Channel 2 with Number 1, and whichever comes first in the file fills it.
        /// </summary>
        private void ReadAlarms(XmlNodeList dataChartNodes)
        {
            // Both master flags are read before the list check, so they apply even when the file
            // has no Alarm elements, and each becomes false when absent.
            MainForm.DataChart.Alarms.MasterEnable = GetBoolValue(GetNodeList(dataChartNodes, "Alarms.MasterEnable"));
            MainForm.DataChart.Alarms.AlarmMute = GetBoolValue(GetNodeList(dataChartNodes, "Alarms.AlarmMute"));
            int chan, alarm, i;
            byte cx, ax;
            bool validNumber;

            XmlNodeList alarmNodeList = GetNodeList(dataChartNodes, AlarmsAlarm);
            // Null means there is no Alarms element under the root.
            if (alarmNodeList == null)
            {
                return;
            }
            else
            {
                foreach (XmlElement alarmNode in alarmNodeList)
                {
                    validNumber = false;
                    // Channel and Number are both bytes from 1 to 255. A missing value defaults to
                    // 0, which makes the entry invalid.
                    cx = GetByteValue(GetNodeList(alarmNode, AlarmsAlarmChannel), 0);
                    ax = GetByteValue(GetNodeList(alarmNode, AlarmsAlarmNumber), 0);
                    chan = cx - 1;
                    alarm = ax - 1;
                    if (chan > -1 && chan < MainForm.DataChart.MaxLimits.maxChannels + MainForm.DataChart.MaxLimits.maxVirtualChannels)
                    {
                        alarm = ax - 1;
                        if (alarm > -1 && alarm + chan * 5 < MainForm.DataChart.MaxLimits.maxAlarms)
                        {
                            validNumber = true;
                        }
                    }
                    if (validNumber)
                    {
                        i = chan * 5 + alarm;
                        // As with channels, only an empty slot (Number 0) is filled, so the first
                        // entry that maps to an index wins.
                        if (MainForm.DataChart.Alarms.Alarm[i].Number == 0)
                        {
                            MainForm.DataChart.Alarms.Alarm[i].Channel = cx;
                            MainForm.DataChart.Alarms.Alarm[i].Number = ax;
                            // The lookup searches all descendants of the alarm, so "Enable"
                            // matches the first Enable element in document order inside the Alarm
                            // element.
                            MainForm.DataChart.Alarms.Alarm[i].Enable = GetBoolValue(GetNodeList(alarmNode, "Enable"));
                            MainForm.DataChart.Alarms.Alarm[i].Notify = GetBoolValue(GetNodeList(alarmNode, AlarmsAlarmNotify));
                            MainForm.DataChart.Alarms.Alarm[i].Type = GetStringValue(GetNodeList(alarmNode, "Type"), MainForm.DataChart.Alarms.Alarm[i].Type);
                            MainForm.DataChart.Alarms.Alarm[i].SetPoint = GetFloatValue(GetNodeList(alarmNode, AlarmsAlarmSetPoint), MainForm.DataChart.Alarms.Alarm[i].SetPoint);
                            MainForm.DataChart.Alarms.Alarm[i].DeadBand = GetFloatValue(GetNodeList(alarmNode, AlarmsAlarmDeadBand), MainForm.DataChart.Alarms.Alarm[i].DeadBand);
                            MainForm.DataChart.Alarms.Alarm[i].RateOfChange = GetFloatValue(GetNodeList(alarmNode, "RateOfChange"), MainForm.DataChart.Alarms.Alarm[i].RateOfChange);
                            MainForm.DataChart.Alarms.Alarm[i].StartRecord = GetBoolValue(GetNodeList(alarmNode, "StartRecord"));
                            // The audio file name is read from the tag AudioFile into WavFile.
                            MainForm.DataChart.Alarms.Alarm[i].WavFile = GetStringValue(GetNodeList(alarmNode, "AudioFile"), MainForm.DataChart.Alarms.Alarm[i].WavFile);
                            // Delay and Contact go through UInt32.Parse, so negative or
                            // non-numeric text throws and ends the alarm section.
                            MainForm.DataChart.Alarms.Alarm[i].Delay = GetUIntValue(GetNodeList(alarmNode, AlarmsAlarmDelay), MainForm.DataChart.Alarms.Alarm[i].Delay);
                            MainForm.DataChart.Alarms.Alarm[i].Contact = GetUIntValue(GetNodeList(alarmNode, AlarmsAlarmContact), MainForm.DataChart.Alarms.Alarm[i].Contact);
                            MainForm.DataChart.Alarms.Alarm[i].EventMsg.Enable = GetBoolValue(GetNodeList(alarmNode, AlarmsAlarmEvntMsgEnable));
                            MainForm.DataChart.Alarms.Alarm[i].EventMsg.Message = GetStringValue(GetNodeList(alarmNode, AlarmsAlarmEvntMsgMessage), MainForm.DataChart.Alarms.Alarm[i].EventMsg.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Relays are 1-based in the file and must be at most maxRelays. There is no empty-slot
        /// check here, so a later Digital element with the same Number overwrites an earlier one.
        /// </summary>
        private void ReadDigitalConfig(XmlNodeList dataChartNodes)
        {
            byte Number;
            int relay;
            XmlNodeList mathNodeList = GetNodeList(dataChartNodes, DigitalIODigital);
            // Null means there is no DigitalIO element. The master flags below are then left
            // untouched, unlike the other sections' flags, which are read unconditionally.
            if (mathNodeList == null)
            {
                return;
            }
            else
            {
                // These single-tag names are searched anywhere under the first root, not only
                // inside DigitalIO.
                MainForm.DataChart.DigitalIO.InMasterEnable = GetBoolValue(GetNodeList(dataChartNodes, "MasterEnableIn"));
                MainForm.DataChart.DigitalIO.OutMasterEnable = GetBoolValue(GetNodeList(dataChartNodes, "MasterEnableOut"));
                foreach (XmlElement mathNode in mathNodeList)
                {
                    Number = GetByteValue(GetNodeList(mathNode, "Number"), 0);
                    relay = Number - 1;
                    if (relay > -1 && relay < MainForm.DataChart.MaxLimits.maxRelays)
                    {
                        // The relay's own number is stored back into the slot it selects, so
                        // RelayNo equals index + 1.
                        MainForm.DataChart.DigitalIO.DigIO[relay].RelayNo = Number;
                        MainForm.DataChart.DigitalIO.DigIO[relay].OutEnable = GetBoolValue(GetNodeList(mathNode, DigitalIODigitalEnable));
                        MainForm.DataChart.DigitalIO.DigIO[relay].InEnable = GetBoolValue(GetNodeList(mathNode, "InEnable"));
                        MainForm.DataChart.DigitalIO.DigIO[relay].Inverse = GetBoolValue(GetNodeList(mathNode, "Inverse"));
                        MainForm.DataChart.DigitalIO.DigIO[relay].RelayType = GetStringValue(GetNodeList(mathNode, "Type"), MainForm.DataChart.DigitalIO.DigIO[relay].RelayType);
                        // EventMessage defaults to an empty string rather than the current text,
                        // so a missing tag clears the message.
                        MainForm.DataChart.DigitalIO.DigIO[relay].EventMessage = GetStringValue(GetNodeList(mathNode, "EventMessage"), "");
                        MainForm.DataChart.DigitalIO.DigIO[relay].InputFunction = GetStringValue(GetNodeList(mathNode, DigitalIODigitalFunction), MainForm.DataChart.DigitalIO.DigIO[relay].InputFunction);
                        MainForm.DataChart.DigitalIO.DigIO[relay].Resettable = GetBoolValue(GetNodeList(mathNode, DigitalIODigitalResettable));
                    }
                }
            }
        }

        /// <summary>
        /// String settings keep their current values when absent. NtpEnable becomes false when
        /// absent, and the single-tag names are matched anywhere under the first root.
        /// </summary>
        private void ReadNetwork(XmlNodeList dataChartNodes)
        {
            MainForm.DataChart.Network.EmailTo = GetStringValue(GetNodeList(dataChartNodes, NetworkEmailTo), MainForm.DataChart.Network.EmailTo);
            MainForm.DataChart.Network.EmailFrom = GetStringValue(GetNodeList(dataChartNodes, NetworkEmailFrom), MainForm.DataChart.Network.EmailFrom);
            MainForm.DataChart.Network.SMTPip = GetStringValue(GetNodeList(dataChartNodes, NetworkSMTPip), MainForm.DataChart.Network.SMTPip);
            MainForm.DataChart.Network.SMTPid = GetStringValue(GetNodeList(dataChartNodes, "SMTPid"), MainForm.DataChart.Network.SMTPid);
            MainForm.DataChart.Network.SMTPpw = GetStringValue(GetNodeList(dataChartNodes, "SMTPpw"), MainForm.DataChart.Network.SMTPpw);
            MainForm.DataChart.Network.NTPip = GetStringValue(GetNodeList(dataChartNodes, "NTPip"), MainForm.DataChart.Network.NTPip);
            MainForm.DataChart.Network.NtpEnable = GetBoolValue(GetNodeList(dataChartNodes, "NTPenable"));
        }

        /// <summary>
        /// Languages are placed by position and not by any number in the file. The nth Language
        /// element fills slot n, and elements beyond maxLanguages are ignored.
        /// </summary>
        private void ReadLanguages(XmlNodeList dataChartNodes)
        {
            int lang = 0;
            XmlNodeList langNodeList = GetNodeList(dataChartNodes, LanguagesLanguage);
            if (langNodeList == null)
            {
                return;
            }
            else
            {
                foreach (XmlElement langNode in langNodeList)
                {
                    if (lang < MainForm.DataChart.MaxLimits.maxLanguages)
                    {
                        // Only Name is read. A missing or empty Name keeps the slot's current
                        // name.
                        MainForm.DataChart.Languages.Language[lang].Name = GetStringValue(GetNodeList(langNode, "Name"), MainForm.DataChart.Languages.Language[lang].Name);
                        lang++;
                    }
                }
            }
        }

        /// <summary>
        /// Retries and the master switch are read before the list check, so they apply without any
        /// Password entries. Passwords then fill slots in file order, up to maxPasswords.
        /// </summary>
        private void ReadPasswords(XmlNodeList dataChartNodes)
        {
            int pw = 0;
            String strLine;
            MainForm.DataChart.Passwords.Retries = getIntValue(GetNodeList(dataChartNodes, "Retries"), MainForm.DataChart.Passwords.Retries);
            MainForm.DataChart.Passwords.MasterEnable.Enable = GetBoolValue(GetNodeList(dataChartNodes, PasswordsMasterEnable));
            XmlNodeList passwordNodeList = GetNodeList(dataChartNodes, PasswordsPassword);
            if (passwordNodeList == null)
            {
                return;
            }
            else
            {
                foreach (XmlElement passwordNode in passwordNodeList)
                {
                    if (pw < MainForm.DataChart.MaxLimits.maxPasswords)
                    {
                        MainForm.DataChart.Passwords.Password[pw].Level = GetByteValue(GetNodeList(passwordNode, PasswordsPasswordLevel), MainForm.DataChart.Passwords.Password[pw].Level);
                        MainForm.DataChart.Passwords.Password[pw].Enable = GetBoolValue(GetNodeList(passwordNode, "Enable"));
                        // Name and UserId are both passed through Decyp before they are stored.
                        strLine = GetStringValue(GetNodeList(passwordNode, "Name"), MainForm.DataChart.Passwords.Password[pw].Name);
                        MainForm.DataChart.Passwords.Password[pw].Name = Decyp(strLine);
                        // The expiry date is parsed with MainForm.DefaultCulture. Text that
                        // culture cannot read throws and ends the password section.
                        MainForm.DataChart.Passwords.Password[pw].ExpDate = GetDateTimeValue(GetNodeList(passwordNode, PasswordsPasswordExpDate), MainForm.DataChart.Passwords.Password[pw].ExpDate);
                        MainForm.DataChart.Passwords.Password[pw].AutoLogoutIndex = getIntValue(GetNodeList(passwordNode, "AutoLogIndex"), MainForm.DataChart.Passwords.Password[pw].AutoLogoutIndex);
                        strLine = GetStringValue(GetNodeList(passwordNode, PasswordsPasswordUserId), MainForm.DataChart.Passwords.Password[pw].UserId);
                        MainForm.DataChart.Passwords.Password[pw].UserId = Decyp(strLine);
                        pw++;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new string in which each character code is one lower, so "bcd" becomes "abc".
        /// An empty string returns empty. Character code 0 wraps to 0xFFFF, because the cast runs
        /// in the default unchecked context. A null argument throws at name.Length.
        /// </summary>
        private String Decyp(String name)
        {
            int i;
            String s = "";
            for (i = 0; i < name.Length; i++)
            {
                char c = name[i];
                c = (char)(c - 1);
                s = s + c.ToString();
            }
            return s;
        }

        /// <summary>
        /// Boolean settings become false when absent. RecordHeaderStatus and ExtTrigInputNo default
        /// to 0, while the other values keep what is in memory. The per-channel recording flags are
        /// read last.
        /// </summary>
        private void ReadRecord(XmlNodeList dataChartNodes)
        {
            MainForm.DataChart.Record.DataChartRecording = GetBoolValue(GetNodeList(dataChartNodes, "Record.DataChartRecording"));
            MainForm.DataChart.Record.DataChartArmed = GetBoolValue(GetNodeList(dataChartNodes, "Record.DataChartArmed"));
            MainForm.DataChart.Record.UseRecordStart = GetBoolValue(GetNodeList(dataChartNodes, "Record.UseRecordStart"));
            MainForm.DataChart.Record.UseRecordStop = GetBoolValue(GetNodeList(dataChartNodes, "Record.UseRecordStop"));
            MainForm.DataChart.Record.RecordAlarms = GetBoolValue(GetNodeList(dataChartNodes, "Record.RecordAlarms"));
            MainForm.DataChart.Record.RecordEvents = GetBoolValue(GetNodeList(dataChartNodes, "Record.RecordEvents"));
            MainForm.DataChart.Record.RecordData = GetBoolValue(GetNodeList(dataChartNodes, "Record.RecordData"));
            MainForm.DataChart.Record.RecordStarted = GetBoolValue(GetNodeList(dataChartNodes, "Record.RecordStarted"));
            // option to schedule record times daily
            MainForm.DataChart.Record.ScheduleDaily = GetBoolValue(GetNodeList(dataChartNodes, "Record.ScheduleDaily"));
            MainForm.DataChart.Record.RecordFileName = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordFileName"), MainForm.DataChart.Record.RecordFileName);
            // used to define the device
            MainForm.DataChart.Record.RecordDevName = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordDevName"), MainForm.DataChart.Record.RecordDevName);
            MainForm.DataChart.Record.RecordFolder = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordFolder"), MainForm.DataChart.Record.RecordFolder);
            MainForm.DataChart.Record.RecordHeaderStatus = GetByteValue(GetNodeList(dataChartNodes, "Record.RecordHeaderStatus"), 0);
            // The file uses the abbreviated tags AlarmTrgEnable, ExtTrgEnable and ExtTrgInputNo.
            MainForm.DataChart.Record.AlarmTrigEnable = GetBoolValue(GetNodeList(dataChartNodes, "Record.AlarmTrgEnable"));
            MainForm.DataChart.Record.ExtTrigEnable = GetBoolValue(GetNodeList(dataChartNodes, "Record.ExtTrgEnable"));
            MainForm.DataChart.Record.ExtTrigInputNo = GetByteValue(GetNodeList(dataChartNodes, "Record.ExtTrgInputNo"), 0);

            string strTime;
            int chan;
            byte Number;
            Boolean channelEnable;

            // A missing start or end time gives the zero-tick DateTime, and other text is parsed
            // with MainForm.DefaultCulture.
            strTime = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordStart"), "");
            if (strTime == "")
            {
                MainForm.DataChart.Record.RecordStart = new DateTime(0);
            }
            else
            {
                MainForm.DataChart.Record.RecordStart = DateTime.Parse(strTime, MainForm.DefaultCulture);
            }

            strTime = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordEnd"), "");
            if (strTime == "")
            {
                MainForm.DataChart.Record.RecordEnd = new DateTime(0);
            }
            else
            {
                MainForm.DataChart.Record.RecordEnd = DateTime.Parse(strTime, MainForm.DefaultCulture);
            }
            MainForm.DataChart.Record.RecordDeviceIndex = getIntValue(GetNodeList(dataChartNodes, "Record.RecordDeviceIndex"), MainForm.DataChart.Record.RecordDeviceIndex);
            MainForm.DataChart.Record.RecordInterval = getIntValue(GetNodeList(dataChartNodes, "Record.RecordInterval"), MainForm.DataChart.Record.RecordInterval);
            MainForm.DataChart.Record.RecordIntervalIndex = getIntValue(GetNodeList(dataChartNodes, "Record.RecordIntervalIndex"), MainForm.DataChart.Record.RecordIntervalIndex);
            MainForm.DataChart.Record.RecordHourIndex = getIntValue(GetNodeList(dataChartNodes, "Record.RecordHourIndex"), MainForm.DataChart.Record.RecordHourIndex);
            MainForm.DataChart.Record.RecordMinuteIndex = getIntValue(GetNodeList(dataChartNodes, "Record.RecordMinuteIndex"), MainForm.DataChart.Record.RecordMinuteIndex);
            MainForm.DataChart.Record.RecordSecondIndex = getIntValue(GetNodeList(dataChartNodes, "Record.RecordSecondIndex"), MainForm.DataChart.Record.RecordSecondIndex);
            MainForm.DataChart.Record.RecordPointIndex = getIntValue(GetNodeList(dataChartNodes, "Record.RecordPointIndex"), MainForm.DataChart.Record.RecordPointIndex);
            MainForm.DataChart.Record.MediaAlarmEnable = GetBoolValue(GetNodeList(dataChartNodes, "Record.MediaAlarmEnable"));
            MainForm.DataChart.Record.MediaAlarmEventMsgEnable = GetBoolValue(GetNodeList(dataChartNodes, "Record.MediaAlarmEventMsgEnable"));
            MainForm.DataChart.Record.MediaAlarmNotify = GetBoolValue(GetNodeList(dataChartNodes, "Record.MediaAlarmNotify"));
            MainForm.DataChart.Record.MediaAlarmFullIndex = getIntValue(GetNodeList(dataChartNodes, "Record.MediaAlarmFullIndex"), MainForm.DataChart.Record.MediaAlarmFullIndex);
            MainForm.DataChart.Record.MediaAlarmContact = getIntValue(GetNodeList(dataChartNodes, "Record.MediaAlarmContact"), MainForm.DataChart.Record.MediaAlarmContact);
            MainForm.DataChart.Record.MediaAlarmAudioFile = GetStringValue(GetNodeList(dataChartNodes, "Record.MediaAlarmAudioFile"), MainForm.DataChart.Record.MediaAlarmAudioFile);
            MainForm.DataChart.Record.MediaAlarmEventMsg = GetStringValue(GetNodeList(dataChartNodes, "Record.MediaAlarmEventMsg"), MainForm.DataChart.Record.MediaAlarmEventMsg);
            MainForm.DataChart.Record.RecordAvgMethod = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordAvgMethod"), MainForm.DataChart.Record.RecordAvgMethod);
            MainForm.DataChart.Record.RecordFileBreakup = getIntValue(GetNodeList(dataChartNodes, "Record.RecordFileBreakup"), MainForm.DataChart.Record.RecordFileBreakup);

            // Each ChanUsed element switches recording on or off for one 1-based channel. Channels
            // not listed keep their current flag, and for duplicates the last one in the file
            // wins.
            XmlNodeList chanNodeList = GetNodeList(dataChartNodes, "Record.ChanUsed");
            if (chanNodeList == null)
            {
                return;
            }
            else
            {
                foreach (XmlElement chanNode in chanNodeList)
                {
                    Number = GetByteValue(GetNodeList(chanNode, "Number"), 0);
                    channelEnable = GetBoolValue(GetNodeList(chanNode, "Enable"));
                    chan = Number - 1;
                    // The range is checked against maxTotalChannels, not against the maxChannels +
                    // maxVirtualChannels sum that ReadChannels uses.
                    if (chan > -1 && chan < MainForm.DataChart.MaxLimits.maxTotalChannels)
                    {
                        MainForm.DataChart.Record.RecordChannel[chan] = channelEnable;
                    }
                }
            }
        }
        /// <summary>
        /// Splits the path at its first dot and recurses on the rest. For "Channels.Channel", it
        /// collects the Channels descendants of each root node and then finds the Channel
        /// descendants of the first Channels element. An empty input list returns null. A path
        /// whose only dot is at position 0 counts as a single tag.
        /// </summary>
        private XmlNodeList GetNodeList(XmlNodeList nodes, String xPath)
        {
            XmlNodeList nList = null;
            if (xPath.IndexOf(".") > 0)
            {
                foreach (XmlElement node in nodes)
                {
                    // Every node is visited and the result overwritten, so with several nodes the
                    // last node's matches are returned, or null when its sub-list is empty.
                    nList = GetNodeList(node.GetElementsByTagName(xPath.Substring(0, xPath.IndexOf('.'))), xPath.Substring(xPath.IndexOf('.') + 1));
                }
            }
            else
            {
                foreach (XmlElement node in nodes)
                {
                    // With a single tag, only the first node is searched and its result is
                    // returned at once.
                    nList = node.GetElementsByTagName(xPath);
                    return nList;
                }
            }
            return nList;
        }

        /// <summary>
        /// Same path walk starting from one element. It serves the per-channel, per-alarm and
        /// per-entry lookups, where "Point.Scale.Input.Lo" descends through Point, Scale and Input
        /// to Lo.
        /// </summary>
        private XmlNodeList GetNodeList(XmlElement nodes, String xPath)
        {
            XmlNodeList nList = null;
            if (xPath.IndexOf(".") > 0)
            {
                // The remaining segments are resolved by the list overload, which returns null
                // when the first segment is absent.
                nList = GetNodeList(nodes.GetElementsByTagName(xPath.Substring(0, xPath.IndexOf('.'))), xPath.Substring(xPath.IndexOf('.') + 1));
            }
            else
            {
                nList = nodes.GetElementsByTagName(xPath);
                return nList;
            }
            return nList;
        }

        /// <summary>
        /// Returns false for a null list, no match or empty text, so a missing tag always clears
        /// the flag. Otherwise Boolean.Parse accepts "true" or "false" in any letter case, ignoring
        /// surrounding whitespace, and throws on anything else, such as "1".
        /// </summary>
        private Boolean GetBoolValue(XmlNodeList NodeList)
        {
            return (((NodeList != null) && (NodeList.Count > 0) && (NodeList[0].InnerText != "") && Boolean.Parse(NodeList[0].InnerText)));
        }
        /// <summary>
        /// InnerText joins all text inside the first match, including text of its child elements.
        /// Empty text counts as missing and returns the default.
        /// </summary>
        private String GetStringValue(XmlNodeList NodeList, String defValue)
        {
            if ((NodeList != null) && (NodeList.Count > 0) && (NodeList[0].InnerText != ""))
            {
                return NodeList[0].InnerText;
            }
            return defValue;
        }
        /// <summary>
        /// Int32.Parse uses the current thread culture, unlike the float and date readers. Text
        /// such as "abc" throws, and "3000000000" throws for overflow.
        /// </summary>
        private int getIntValue(XmlNodeList NodeList, int defValue)
        {
            if ((NodeList != null) && (NodeList.Count > 0) && (NodeList[0].InnerText != ""))
            {
                return Int32.Parse(NodeList[0].InnerText);
            }
            else
            {
                return defValue;
            }
        }
        /// <summary>
        /// UInt32.Parse rejects negative numbers, so "-1" throws instead of wrapping.
        /// </summary>
        private UInt32 GetUIntValue(XmlNodeList NodeList, UInt32 defValue)
        {
            if ((NodeList != null) && (NodeList.Count > 0) && (NodeList[0].InnerText != ""))
            {
                return UInt32.Parse(NodeList[0].InnerText);
            }
            else
            {
                return defValue;
            }
        }
        /// <summary>
        /// The decimal separator comes from MainForm.DefaultCulture, so the file's numbers must be
        /// written in that culture or they throw or parse differently.
        /// </summary>
        private Single GetFloatValue(XmlNodeList NodeList, Single defValue)
        {
            if ((NodeList != null) && (NodeList.Count > 0) && (NodeList[0].InnerText != ""))
            {
                return Single.Parse(NodeList[0].InnerText, Navigator6000.MainForm.DefaultCulture);
            }
            return defValue;
        }
        /// <summary>
        /// Accepts 0 to 255 only. "256" or "-1" throws, which ends the calling section.
        /// </summary>
        private byte GetByteValue(XmlNodeList NodeList, byte defValue)
        {
            if ((NodeList != null) && (NodeList.Count > 0) && (NodeList[0].InnerText != ""))
            {
                return Byte.Parse(NodeList[0].InnerText);
            }
            return defValue;
        }
        /// <summary>
        /// Parsed with MainForm.DefaultCulture. Empty or missing text returns the supplied default.
        /// </summary>
        private DateTime GetDateTimeValue(XmlNodeList NodeList, DateTime defValue)
        {
            if ((NodeList != null) && (NodeList.Count > 0) && (NodeList[0].InnerText != ""))
            {
                return DateTime.Parse(NodeList[0].InnerText, Navigator6000.MainForm.DefaultCulture);
            }
            return defValue;
        }
    }
}
