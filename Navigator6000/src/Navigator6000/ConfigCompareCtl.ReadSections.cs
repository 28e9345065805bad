/*
 * Loads sections of one XML configuration into a ConfigCompair object, and compares the System
 * section of two loaded configurations. Each Read method looks up element paths with GetNodeList
 * and copies values into fixed-size arrays on configCompair. Repeated items are placed in one of
 * three ways: by their own Number element (relays, display controls, display channels, record
 * channels), by their order in the file (languages, passwords, views), or in the first display
 * slot whose Name is still NullString. CompareSystem reads m_StartConfig and m_EndConfig and shows
 * the differing fields in cfgDifftreeView, so both configurations must be filled before it runs.
 */
namespace Navigator6000
{
    using System;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Xml;
    using System.Xml.XPath;
    using DCconfigCompare;

    public partial class ConfigCompareCtl : UserControl
    {
        #region xmlstuff
        /// <summary>
        /// Fills configCompair.DigitalIO from the DigitalIO entries. Each entry is placed in the
        /// slot given by its own Number, not by its position in the file, so entries may appear in
        /// any order. Where two entries share a Number, the later one overwrites the fields it
        /// supplies.
        /// </summary>
        void ReadDigitalConfig(ConfigCompair configCompair, XmlNodeList dataChartNodes)
        {
            byte RelayNumber;
            string DinumApp = NullString;
            int DinumAppnew;
            // When there is no DigitalIO list the method returns here, so the two master-enable
            // flags below are read only when that list exists.
            XmlNodeList digitalConfgNode = GetNodeList(dataChartNodes, DigitalIODigital);
            if (digitalConfgNode == null) return;
            // The master enables are read from the section-level nodes, not from any single relay
            // entry. Each field is passed back in as the second argument, so the call receives the
            // value the field already holds.
            configCompair.DigitalIO.InMasterEnable = GetStringValue(GetNodeList(dataChartNodes, "MasterEnableIn"), configCompair.DigitalIO.InMasterEnable);
            configCompair.DigitalIO.OutMasterEnable = GetStringValue(GetNodeList(dataChartNodes, "MasterEnableOut"), configCompair.DigitalIO.OutMasterEnable);
            foreach (XmlElement valueNode in digitalConfgNode)
            {
                // An entry whose Number reads as NullString is skipped and leaves every relay slot
                // untouched.
                DinumApp = GetStringValue(GetNodeList(valueNode, "Number"), DinumApp);
                if (DinumApp == NullString) continue;
                // byte.Parse accepts only whole numbers from 0 to 255. Any other text throws, and
                // nothing in this method catches the exception, so it goes up to the caller.
                RelayNumber = byte.Parse(DinumApp); 
                // Relay numbers in the file count from 1 and the array counts from 0. For example,
                // Number "3" gives index 2.
                DinumAppnew = RelayNumber - 1;
                // Number "0" gives -1, and any Number above maxRelays gives an index past the end.
                // Both fail this test, and the entry is ignored.
                if (DinumAppnew> -1 && DinumAppnew < configCompair.MaxLimits.maxRelays)
                {
                    // RelayNo keeps the original text from the file, not the zero-based index.
                    configCompair.DigitalIO.DigIO[DinumAppnew].RelayNo =  DinumApp;
                    configCompair.DigitalIO.DigIO[DinumAppnew].OutEnable = GetStringValue(GetNodeList(valueNode, DigitalIODigitalEnable), configCompair.DigitalIO.DigIO[DinumAppnew].OutEnable);
                    configCompair.DigitalIO.DigIO[DinumAppnew].InEnable = GetStringValue(GetNodeList(valueNode, "InEnable"), configCompair.DigitalIO.DigIO[DinumAppnew].InEnable);
                    configCompair.DigitalIO.DigIO[DinumAppnew].Inverse = GetStringValue(GetNodeList(valueNode, "Inverse"), configCompair.DigitalIO.DigIO[DinumAppnew].Inverse);
                    configCompair.DigitalIO.DigIO[DinumAppnew].RelayType = GetStringValue(GetNodeList(valueNode, "Type"), configCompair.DigitalIO.DigIO[DinumAppnew].RelayType);
                    configCompair.DigitalIO.DigIO[DinumAppnew].EventMessage = GetStringValue(GetNodeList(valueNode, "EventMessage"), configCompair.DigitalIO.DigIO[DinumAppnew].EventMessage);
                    configCompair.DigitalIO.DigIO[DinumAppnew].InputFunction = GetStringValue(GetNodeList(valueNode, DigitalIODigitalFunction), configCompair.DigitalIO.DigIO[DinumAppnew].InputFunction);
                    configCompair.DigitalIO.DigIO[DinumAppnew].Resettable = GetStringValue(GetNodeList(valueNode, DigitalIODigitalResettable), configCompair.DigitalIO.DigIO[DinumAppnew].Resettable);
                }

            }
        }

        /// <summary>
        /// Copies the Network fields straight from section-level nodes. There are no repeated
        /// entries and no null check here, and each field gets its current value as the second
        /// argument.
        /// </summary>
        void ReadNetwork(ConfigCompair configCompair, XmlNodeList dataChartNodes)
        {
            configCompair.Network.EmailTo = GetStringValue(GetNodeList(dataChartNodes, NetworkEmailTo), configCompair.Network.EmailTo);
            configCompair.Network.EmailFrom = GetStringValue(GetNodeList(dataChartNodes, NetworkEmailFrom), configCompair.Network.EmailFrom);
            configCompair.Network.SMTPip = GetStringValue(GetNodeList(dataChartNodes, NetworkSMTPip), configCompair.Network.SMTPip);
            configCompair.Network.SMTPid = GetStringValue(GetNodeList(dataChartNodes, "SMTPid"), configCompair.Network.SMTPid);
            configCompair.Network.SMTPpw = GetStringValue(GetNodeList(dataChartNodes, "SMTPpw"), configCompair.Network.SMTPpw);
            configCompair.Network.NTPip = GetStringValue(GetNodeList(dataChartNodes, "NTPip"), configCompair.Network.NTPip);
            configCompair.Network.NtpEnable = GetStringValue(GetNodeList(dataChartNodes, "NTPenable"), configCompair.Network.NtpEnable);
        }

        /// <summary>
        /// Places Language entries by their order in the file. The first Name goes to Language[0],
        /// the second to Language[1], and so on.
        /// </summary>
        void ReadLanguages(ConfigCompair configCompair, XmlNodeList dataChartNodes)
        {
            int count = 0;
            XmlNodeList langugeConfgNode = GetNodeList(dataChartNodes, LanguagesLanguage);
            if (langugeConfgNode == null) return;
            foreach (XmlElement valueNode in langugeConfgNode)
            {

                // Entries past maxLanguages are skipped, not wrapped around. Because count
                // advances only when a Name is stored, the array is filled from 0 with no gaps.
                if (count < configCompair.MaxLimits.maxLanguages)
                {
                    configCompair.Languages.Language[count].Name = GetStringValue(GetNodeList(valueNode, "Name"),  configCompair.Languages.Language[count].Name);
                    count++;
                }
            }
        }

        /// <summary>
        /// Reads the Passwords section. Retries and MasterEnable are read before the null check, so
        /// they are filled even when the file has no Password entries. Each Password entry then
        /// goes to the next slot in file order, up to maxPasswords.
        /// </summary>
        void ReadPasswords(ConfigCompair configCompair, XmlNodeList dataChartNodes)
        {
            int count = 0;
            string name = "";
            configCompair.Passwords.Retries = GetStringValue(GetNodeList(dataChartNodes, "Retries"), configCompair.Passwords.Retries);
            configCompair.Passwords.MasterEnable.Enable = GetStringValue(GetNodeList(dataChartNodes, PasswordsMasterEnable), configCompair.Passwords.MasterEnable.Enable);
            XmlNodeList passwordConfgNode = GetNodeList(dataChartNodes, PasswordsPassword);
            if (passwordConfgNode == null) return;
            foreach (XmlElement valueNode in passwordConfgNode)
            {

                // Entries past maxPasswords are dropped, and count advances only for stored
                // entries.
                if (count < configCompair.MaxLimits.maxPasswords)
                {
                    // Level and Enable are stored as they appear in the file. Only Name and UserId
                    // pass through Decyp below.
                    configCompair.Passwords.Password[count].Level = GetStringValue(GetNodeList(valueNode, PasswordsPasswordLevel), configCompair.Passwords.Password[count].Level);
                    configCompair.Passwords.Password[count].Enable = GetStringValue(GetNodeList(valueNode, "Enable"), configCompair.Passwords.Password[count].Enable);
                   
                    //Gets the encrypted name
                    name = GetStringValue(GetNodeList(valueNode, "Name"), configCompair.Passwords.Password[count].Name);
                   
                    //Decrypts the name and sets it to the decrypted name
                    configCompair.Passwords.Password[count].Name = Decyp(name);
                   
                    // ExpDate and AutoLogoutIndex are plain values, read between the two Decyp
                    // steps. The shared name variable is reused for UserId just after.
                    configCompair.Passwords.Password[count].ExpDate = GetStringValue(GetNodeList(valueNode, PasswordsPasswordExpDate), configCompair.Passwords.Password[count].ExpDate);
                    configCompair.Passwords.Password[count].AutoLogoutIndex = GetStringValue(GetNodeList(valueNode, "AutoLogIndex"), configCompair.Passwords.Password[count].AutoLogoutIndex);
                    //Gets the encrypted UserId
                    name = GetStringValue(GetNodeList(valueNode, PasswordsPasswordUserId), configCompair.Passwords.Password[count].UserId);

                    //Decrypts the Userid and sets it to the decrypted UserId
                    configCompair.Passwords.Password[count].UserId = Decyp(name);
                    
                    // count moves on only once every field of this slot has been written, so the
                    // next entry goes to the next slot.
                    count++;
                }
            }
        }

        /// <summary>
        /// Fills configCompair.Displays. Each Display element takes the first slot whose Name is
        /// NullString, so displays already in the object keep their slots and new ones are added
        /// after them. A display's Control entries go to Control[Number - 1] for Numbers 1 to 24. A
        /// control's Channel entries go to Channel[ChanNo - 1] for ChanNo 1 to 18.
        /// </summary>
        void ReadDisplays(ConfigCompair configCompair, XmlNodeList dataChartNodes)
        {
            int count = 0;
            byte DispChannelnumber;
            string DispChannelnumberApp = NullString;
            byte controlNum = 0;
            bool done = false;

            // AutoRotate is read before the null check, so it is filled even when there are no
            // Display entries.
            configCompair.Displays.AutoRotate = GetStringValue(GetNodeList(dataChartNodes, "Displays.AutoRotate"), configCompair.Displays.AutoRotate);


            XmlNodeList displayConfgNode = GetNodeList(dataChartNodes, "Displays.Display");
            if (displayConfgNode == null) return;

            // Each display element is handled on its own. An exception inside one display's
            // controls ends only that display, because the outer catch sits inside this loop.
            foreach (XmlElement valueNode in displayConfgNode)
            {
                //Looks for an empty display 
                count = 0;
                done = false;
                // Slots are tested in order. The first one whose Name equals NullString is taken,
                // with count left pointing at it.
                while (count <configCompair.MaxLimits.maxDisplays)
                {

                    if (configCompair.Displays.Display[count].Name == NullString)
                    {
                        done = true;
                        break;
                    }
                    count++;
                }
                // done stays false only when all maxDisplays slots already have a name.
                if (!done)
                {
                    // A full table shows a message and ends the whole method, so this display and
                    // all later ones are not loaded.
                    MessageBox.Show("Out of Display Space");
                    return; 
                }
                // The Name is written before the controls are read. That marks the slot as used,
                // so the next display element looks past it.
                configCompair.Displays.Display[count].Name = GetStringValue(GetNodeList(valueNode, "Name"), configCompair.Displays.Display[count].Name);
                // An exception anywhere in this display's controls is caught by the empty catch
                // below. This stops the remaining controls of this display, but the outer foreach
                // goes on to the next display.
                try
                {
                   
                    XmlNodeList controlCount = GetNodeList(valueNode, "Control");
                    foreach (XmlElement valueNodeApp in controlCount)
                    {
                        // DispChannelnumberApp is passed back in as the second argument. It still
                        // holds whatever was last assigned to it, including values from the
                        // channel loop of the previous control.
                        DispChannelnumberApp = GetStringValue(GetNodeList(valueNodeApp, "Number"), DispChannelnumberApp);
                        if (DispChannelnumberApp == NullString) continue ;
                        // A non-numeric Number, or one above 255, throws here and is caught by the
                        // outer catch.
                        DispChannelnumber = byte.Parse(DispChannelnumberApp);
                        // Only controls 1 to 24 are stored. For example, Number "24" maps to
                        // Control[23], and "0" or "25" are ignored.
                        if (DispChannelnumber > 0 && DispChannelnumber < 25)
                        {
                            // controlNum is the zero-based control slot. The channel loop below
                            // uses it to write into the same control.
                            controlNum = (byte)(DispChannelnumber - 1);
                            // The control keeps the Number text from the file, in the same way as
                            // RelayNo.
                            configCompair.Displays.Display[count].Control[controlNum].Number = DispChannelnumberApp;
                            configCompair.Displays.Display[count].Control[controlNum].Type = GetStringValue(GetNodeList(valueNodeApp, "Type"), configCompair.Displays.Display[count].Control[controlNum].Type);
                            configCompair.Displays.Display[count].Control[controlNum].Vertical = GetStringValue(GetNodeList(valueNodeApp, "Vertical"), configCompair.Displays.Display[count].Control[controlNum].Vertical);
                            configCompair.Displays.Display[count].Control[controlNum].Row = GetStringValue(GetNodeList(valueNodeApp, "Row"), configCompair.Displays.Display[count].Control[controlNum].Row);
                            configCompair.Displays.Display[count].Control[controlNum].Col = GetStringValue(GetNodeList(valueNodeApp, "Col"), configCompair.Displays.Display[count].Control[controlNum].Col);
                            configCompair.Displays.Display[count].Control[controlNum].Dwell = GetStringValue(GetNodeList(valueNodeApp, "Dwell"), configCompair.Displays.Display[count].Control[controlNum].Dwell);
                            configCompair.Displays.Display[count].Control[controlNum].Speed = GetStringValue(GetNodeList(valueNodeApp, "Speed"), configCompair.Displays.Display[count].Control[controlNum].Speed);
                            configCompair.Displays.Display[count].Control[controlNum].Index = GetStringValue(GetNodeList(valueNodeApp, "Index"), configCompair.Displays.Display[count].Control[controlNum].Index);
                            configCompair.Displays.Display[count].Control[controlNum].Name = GetStringValue(GetNodeList(valueNodeApp, "Name"), configCompair.Displays.Display[count].Control[controlNum].Name);
                            configCompair.Displays.Display[count].Control[controlNum].DefaultLow = GetStringValue(GetNodeList(valueNodeApp, "DefaultLow"), configCompair.Displays.Display[count].Control[controlNum].DefaultLow);
                            configCompair.Displays.Display[count].Control[controlNum].DefaultHigh = GetStringValue(GetNodeList(valueNodeApp, "DefaultHigh"), configCompair.Displays.Display[count].Control[controlNum].DefaultHigh);
                            configCompair.Displays.Display[count].Control[controlNum].Enable = GetStringValue(GetNodeList(valueNodeApp, "Enable"), configCompair.Displays.Display[count].Control[controlNum].Enable);
                            // A failure while reading channels is caught by the empty inner catch.
                            // It ends only this control's channel list, so the loop over controls
                            // goes on with the next control.
                            try
                            {
                                // The channel entries are looked up under this Control element.
                                // Their ChanNo values are separate from the control's own Number.
                                XmlNodeList chanCount = GetNodeList(valueNodeApp, AlarmsAlarmChannel);
                                foreach (XmlElement chanCount2 in chanCount)
                                {
                                    // The variable is reset to NullString before each channel, so
                                    // a channel with no ChanNo reads as NullString and is skipped
                                    // below.
                                    DispChannelnumberApp = NullString;
                                    DispChannelnumberApp = GetStringValue(GetNodeList(chanCount2, "ChanNo"), DispChannelnumberApp);
                                    if (DispChannelnumberApp == NullString) continue;
                                    // byte.Parse throws on text that is not a number from 0 to
                                    // 255. The inner catch takes that exception.
                                    DispChannelnumber = byte.Parse(DispChannelnumberApp);
                                    // Only channels 1 to 18 are stored. For example, ChanNo "1"
                                    // goes to Channel[0] and "18" goes to Channel[17].
                                    if (DispChannelnumber >0 && DispChannelnumber <19)
                                    {

                                        // The same index, DispChannelnumber - 1, is used for every
                                        // field of the channel, so all of them land in the one
                                        // Channel slot.
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].ChanNo = DispChannelnumberApp;
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].ChanUsed = GetStringValue(GetNodeList(chanCount2, "ChanUsed"), configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].ChanUsed);
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].ChartScaleLow = GetStringValue(GetNodeList(chanCount2, "ScaleLow"), configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].ChartScaleLow);
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].ChartScaleMid = GetStringValue(GetNodeList(chanCount2, "ScaleMid"), configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].ChartScaleMid);
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].ChartScaleHigh = GetStringValue(GetNodeList(chanCount2, "ScaleHigh"), configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].ChartScaleHigh);
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].a = GetStringValue(GetNodeList(chanCount2, "a"), configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].a);
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].b = GetStringValue(GetNodeList(chanCount2, "b"), configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].b);
                                        // PenColor, BackColor and EngUnits use element-name
                                        // constants, while the other channel fields use inline
                                        // literals. All of them are read from the same channel
                                        // element.
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].PenColor = GetStringValue(GetNodeList(chanCount2, ChannelsChannelPenColor), configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].PenColor);
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].BackColor= GetStringValue(GetNodeList(chanCount2,  ChannelsChannelBackColor), configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].BackColor);
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].EngUnits = GetStringValue(GetNodeList(chanCount2, ChannelsChannelEngUnits), configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].EngUnits);
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].UnitTag = GetStringValue(GetNodeList(chanCount2, "UnitTag"), configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].UnitTag);
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].DecPt = GetStringValue(GetNodeList(chanCount2, "DecPt"), configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].DecPt);
                                    }
                                    else
                                    {
                                        configCompair.Displays.Display[count].Control[controlNum].Channel[DispChannelnumber - 1].ChanNo = NullString;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Places View entries by file order in the same way as ReadLanguages. Only the Name of
        /// each view is kept, and entries past maxViews are dropped.
        /// </summary>
        void ReadViews(ConfigCompair configCompair, XmlNodeList dataChartNodes)
        {
            int count = 0;

            XmlNodeList viewConfgNode = GetNodeList(dataChartNodes, "Views.View");
            if (viewConfgNode == null) return;
            foreach (XmlElement valueNode in viewConfgNode)
            {
                // count advances only when a view is stored, so View[0] up to View[count-1] are
                // filled with no gaps.
                if (count < configCompair.MaxLimits.maxViews)	
                {
                    configCompair.Views.View[count].Name = GetStringValue(GetNodeList(valueNode, "Name"), configCompair.Views.View[count].Name);
                    count++;
                }
            }
        }

        /// <summary>
        /// Fills configCompair.Record. First it reads the flat Record.* fields, then a per-channel
        /// enable value for each Record.ChanUsed entry. Each of those entries is placed by its
        /// Number, so Number "1" sets RecordChannel[0].
        /// </summary>
        void ReadRecord(ConfigCompair configCompair, XmlNodeList dataChartNodes)
        {
            int RecordChanIndex;
            byte RecordChannelnumber;
            string RecordChannelnumberApp = NullString;
            string RecordChannelnumberAppnew = NullString;
            // Each Record field is read from a full dotted path under the section nodes and keeps
            // its current value as the second argument.
            configCompair.Record.DataChartRecording = GetStringValue(GetNodeList(dataChartNodes, "Record.DataChartRecording"), configCompair.Record.DataChartRecording);
            configCompair.Record.DataChartArmed = GetStringValue(GetNodeList(dataChartNodes, "Record.DataChartArmed"), configCompair.Record.DataChartArmed);
            configCompair.Record.UseRecordStart = GetStringValue(GetNodeList(dataChartNodes, "Record.UseRecordStart"), configCompair.Record.UseRecordStart);
            configCompair.Record.UseRecordStop = GetStringValue(GetNodeList(dataChartNodes, "Record.UseRecordStop"), configCompair.Record.UseRecordStop);
            configCompair.Record.RecordAlarms = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordAlarms"), configCompair.Record.RecordAlarms);
            configCompair.Record.RecordEvents = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordEvents"), configCompair.Record.RecordEvents);
            configCompair.Record.RecordData = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordData"), configCompair.Record.RecordData);
            configCompair.Record.RecordStarted = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordStarted"), configCompair.Record.RecordStarted);
            configCompair.Record.ScheduleDaily = GetStringValue(GetNodeList(dataChartNodes, "Record.ScheduleDaily"), configCompair.Record.ScheduleDaily);
            configCompair.Record.RecordFileName = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordFileName"), configCompair.Record.RecordFileName);
            configCompair.Record.RecordDevName = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordDevName"), configCompair.Record.RecordDevName);
            configCompair.Record.RecordFolder = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordFolder"), configCompair.Record.RecordFolder);
            configCompair.Record.RecordHeaderStatus = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordHeaderStatus"), configCompair.Record.RecordHeaderStatus);
            // The node names use "Trg" while the properties use "Trig". The path string, not the
            // property name, decides which element is read.
            configCompair.Record.AlarmTrigEnable = GetStringValue(GetNodeList(dataChartNodes, "Record.AlarmTrgEnable"), configCompair.Record.AlarmTrigEnable);
            configCompair.Record.ExtTrigEnable = GetStringValue(GetNodeList(dataChartNodes, "Record.ExtTrgEnable"), configCompair.Record.ExtTrigEnable);
            configCompair.Record.ExtTrigInputNo = GetStringValue(GetNodeList(dataChartNodes, "Record.ExtTrgInputNo"), configCompair.Record.ExtTrigInputNo);
            configCompair.Record.RecordStart = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordStart"), configCompair.Record.RecordStart);
            configCompair.Record.RecordEnd = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordEnd"), configCompair.Record.RecordEnd);
            configCompair.Record.RecordDeviceIndex = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordDeviceIndex"), configCompair.Record.RecordDeviceIndex);
            configCompair.Record.RecordInterval = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordInterval"), configCompair.Record.RecordInterval);
            configCompair.Record.RecordIntervalIndex = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordIntervalIndex"), configCompair.Record.RecordIntervalIndex);
            configCompair.Record.RecordHourIndex = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordHourIndex"), configCompair.Record.RecordHourIndex);
            configCompair.Record.RecordMinuteIndex = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordMinuteIndex"), configCompair.Record.RecordMinuteIndex);
            configCompair.Record.RecordSecondIndex = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordSecondIndex"), configCompair.Record.RecordSecondIndex);
            configCompair.Record.RecordPointIndex = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordPointIndex"), configCompair.Record.RecordPointIndex);
            configCompair.Record.MediaAlarmEnable = GetStringValue(GetNodeList(dataChartNodes, "Record.MediaAlarmEnable"), configCompair.Record.MediaAlarmEnable);
            configCompair.Record.MediaAlarmEventMsgEnable = GetStringValue(GetNodeList(dataChartNodes, "Record.MediaAlarmEventMsgEnable"), configCompair.Record.MediaAlarmEventMsgEnable);
            configCompair.Record.MediaAlarmNotify = GetStringValue(GetNodeList(dataChartNodes, "Record.MediaAlarmNotify"), configCompair.Record.MediaAlarmNotify);
            configCompair.Record.MediaAlarmFullIndex = GetStringValue(GetNodeList(dataChartNodes, "Record.MediaAlarmFullIndex"), configCompair.Record.MediaAlarmFullIndex);
            configCompair.Record.MediaAlarmContact = GetStringValue(GetNodeList(dataChartNodes, "Record.MediaAlarmContact"), configCompair.Record.MediaAlarmContact);
            configCompair.Record.MediaAlarmAudioFile = GetStringValue(GetNodeList(dataChartNodes, "Record.MediaAlarmAudioFile"), configCompair.Record.MediaAlarmAudioFile);
            configCompair.Record.MediaAlarmEventMsg = GetStringValue(GetNodeList(dataChartNodes, "Record.MediaAlarmEventMsg"), configCompair.Record.MediaAlarmEventMsg);
            configCompair.Record.RecordFileBreakup = GetStringValue(GetNodeList(dataChartNodes, "Record.RecordFileBreakup"), configCompair.Record.RecordFileBreakup);

            

            // The scalar Record fields above are already set before this check, so they are kept
            // even when there are no ChanUsed entries.
            XmlNodeList RecordConfgNode = GetNodeList(dataChartNodes, "Record.ChanUsed");
            if (RecordConfgNode == null) return;
            foreach (XmlElement valueNode in RecordConfgNode)
            {
                
                // The Number is reset before each entry, so an entry with no Number reads as
                // NullString and is skipped. A value from the previous entry is never carried
                // over.
                RecordChannelnumberApp = NullString;
                RecordChannelnumberApp = GetStringValue(GetNodeList(valueNode, "Number"), RecordChannelnumberApp);
                if (RecordChannelnumberApp == NullString) continue;
                // The Enable value is reset in the same way, so an entry without Enable stores
                // NullString in its channel slot.
                RecordChannelnumberAppnew = NullString;
                RecordChannelnumberAppnew = GetStringValue(GetNodeList(valueNode, "Enable"), RecordChannelnumberAppnew);
                // Number text that is not numeric, or is above 255, throws here and is not caught
                // in this method.
                RecordChannelnumber = byte.Parse(RecordChannelnumberApp);
                RecordChanIndex = RecordChannelnumber - 1;
                // Number "0" gives -1, and Numbers above maxTotalChannels fall outside the array.
                // Both are ignored.
                if (RecordChanIndex > -1 && RecordChanIndex < configCompair.MaxLimits.maxTotalChannels)
                {
                    // Only the Enable text is stored, and the channel's position in the array
                    // gives its number.
                    configCompair.Record.RecordChannel[RecordChanIndex] = RecordChannelnumberAppnew;
                }
            }
        }
        #endregion

        #region Decrypt
        //decrypts a string
        //Returns the decrypted string
        /// <summary>
        /// private string Decyp(string name);
        /// 
        /// decrypts a string
        /// </summary>
        /// <param name="name">string to be decrypted</param>
        /// <returns>decrypted string</returns>
        private string Decyp(string name)
        {
            // first is declared outside the loop and is used only as the character index.
            int first;
            string test = "";
            // Each character is lowered by one code unit and added to the result. For example,
            // "Bob" becomes "Ana", and an empty string returns an empty string. A null name throws
            // at name.Length.
            for (first = 0; first < name.Length; first++)
            {
                char holder = name[first];
                holder--;
                // The result is built by adding to a new string one character at a time, so the
                // output has the same length as the input.
                test += holder.ToString();
            }
            return test;
        }
        #endregion

       

        /// <summary>
        /// Builds a "System" tree node with one child for each System field whose start and end
        /// values differ. CompairString gives the display text for each pair of values. When it
        /// returns NoChange, the field is left out. The label shown for each child is a literal
        /// string given here, separate from the property name, so renaming a property does not
        /// change what the user sees.
        /// </summary>
        void CompareSystem()
        {
            string displayString = "";
            TreeNode systemNode = new TreeNode("System");
            // ConfigVersion is compared first, so it is the first child when it has changed.
            displayString = CompairString(m_StartConfig.System.ConfigVersion, m_EndConfig.System.ConfigVersion);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "ConfigVersion", displayString, m_StartConfig.System.ConfigVersion, m_EndConfig.System.ConfigVersion);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.FirmwareVirsion, m_EndConfig.System.FirmwareVirsion);
            // The label "FirmwareVersion" is passed as text, separate from the FirmwareVirsion
            // property it compares.
            if (displayString != NoChange) AddChild(systemNode.Nodes, "FirmwareVersion", displayString, m_StartConfig.System.FirmwareVirsion, m_EndConfig.System.FirmwareVirsion);


            displayString = "";
            displayString = CompairString(m_StartConfig.System.RecorderModel, m_EndConfig.System.RecorderModel);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "RecorderModel", displayString, m_StartConfig.System.RecorderModel, m_EndConfig.System.RecorderModel);


            displayString = "";
            displayString = CompairString(m_StartConfig.System.RecorderUnitTag, m_EndConfig.System.RecorderUnitTag);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "RecorderUnitTag", displayString, m_StartConfig.System.RecorderUnitTag, m_EndConfig.System.RecorderUnitTag);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.AmbTempCompIndex, m_EndConfig.System.AmbTempCompIndex);
            // Several labels are shorter than their properties, such as AmbTempIndex for
            // AmbTempCompIndex. A search of the tree by label has to use these strings.
            if (displayString != NoChange) AddChild(systemNode.Nodes, "AmbTempIndex", displayString, m_StartConfig.System.AmbTempCompIndex, m_EndConfig.System.AmbTempCompIndex);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.AmbientTempCorrectionF, m_EndConfig.System.AmbientTempCorrectionF);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "AmbTempCompF", displayString, m_StartConfig.System.AmbientTempCorrectionF, m_EndConfig.System.AmbientTempCorrectionF);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.AmbientTempCorrectionC, m_EndConfig.System.AmbientTempCorrectionC);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "AmbTempCompC", displayString, m_StartConfig.System.AmbientTempCorrectionC, m_EndConfig.System.AmbientTempCorrectionC);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.AmbientTempInF, m_EndConfig.System.AmbientTempInF);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "AmbTempF", displayString, m_StartConfig.System.AmbientTempInF, m_EndConfig.System.AmbientTempInF);

            displayString = "";
            displayString = CompairString(m_StartConfig.System._50_60HzReject, m_EndConfig.System._50_60HzReject);
            // The label is "_50_60Hz" even though the property is _50_60HzReject.
            if (displayString != NoChange) AddChild(systemNode.Nodes, "_50_60Hz", displayString, m_StartConfig.System._50_60HzReject, m_EndConfig.System._50_60HzReject);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.UseMousePoint, m_EndConfig.System.UseMousePoint);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "UseMousePoint", displayString, m_StartConfig.System.UseMousePoint, m_EndConfig.System.UseMousePoint);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.BackLightEnable, m_EndConfig.System.BackLightEnable);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "BackLightEnable", displayString, m_StartConfig.System.BackLightEnable, m_EndConfig.System.BackLightEnable);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.BackLightLevel, m_EndConfig.System.BackLightLevel);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "BackLightLevel", displayString, m_StartConfig.System.BackLightLevel, m_EndConfig.System.BackLightLevel);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.DisplayLightLevel, m_EndConfig.System.DisplayLightLevel);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "DisplayLightLevel", displayString, m_StartConfig.System.DisplayLightLevel, m_EndConfig.System.DisplayLightLevel);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.BackLightTimeoutIndex, m_EndConfig.System.BackLightTimeoutIndex);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "BackLightTimeoutIndex", displayString, m_StartConfig.System.BackLightTimeoutIndex, m_EndConfig.System.BackLightTimeoutIndex);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.MainBackground, m_EndConfig.System.MainBackground);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "MainBackground", displayString, m_StartConfig.System.MainBackground, m_EndConfig.System.MainBackground);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.DateFMT, m_EndConfig.System.DateFMT);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "DateFMT", displayString, m_StartConfig.System.DateFMT, m_EndConfig.System.DateFMT);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.Hr24FMT, m_EndConfig.System.Hr24FMT);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "Hr24FMT", displayString, m_StartConfig.System.Hr24FMT, m_EndConfig.System.Hr24FMT);
            
            displayString = "";
            displayString = CompairString(m_StartConfig.System.ModBusID, m_EndConfig.System.ModBusID);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "ModBusID", displayString, m_StartConfig.System.ModBusID, m_EndConfig.System.ModBusID);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.ModBusBaudrate, m_EndConfig.System.ModBusBaudrate);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "ModBusBaudrate", displayString, m_StartConfig.System.ModBusBaudrate, m_EndConfig.System.ModBusBaudrate);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.UnitLocation, m_EndConfig.System.UnitLocation);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "UnitLocation", displayString, m_StartConfig.System.UnitLocation, m_EndConfig.System.UnitLocation);

            displayString = "";
            displayString = CompairString(m_StartConfig.System.ConfigMadeFromName, m_EndConfig.System.ConfigMadeFromName);
            if (displayString != NoChange) AddChild(systemNode.Nodes, "ConfigMadeFromName", displayString, m_StartConfig.System.ConfigMadeFromName, m_EndConfig.System.ConfigMadeFromName);
            // The System node is added to cfgDifftreeView only when at least one field differs.
            // When the two configurations match, no System entry appears.
            if (systemNode.Nodes.Count > 0) cfgDifftreeView.Nodes.Add(systemNode);
        }
    }
}
