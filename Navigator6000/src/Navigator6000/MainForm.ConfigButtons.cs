/*
 * Moves configuration values between the form's controls and the DataChart model, saves the
 * configuration to XML files, and builds a comparison view for a logged configuration activity.
 * The report-on-command panel is a load, edit and apply cycle: opening it copies the 18 channel
 * flags into check boxes, Apply copies them back, and Cancel only hides the panel. Most other
 * handlers write into DataChart as soon as a control changes, while the config cancel button
 * restores from OriginalDataChart. The activity comparison pauses the FTP keep-alive timer and,
 * when the activity names are not rooted paths, fetches up to four files from the device. It then
 * hands them to a ConfigCompareCtl, deletes the fetched copies and restores the timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Navigator6000
{
    public partial class MainForm
    {
        /// <summary>
        /// Check box chN mirrors channel index N-1, so ch1 shows Channel[0] and ch18 shows
        /// Channel[17]; the model must hold at least 18 channels or the indexer fails before the
        /// panel is shown. The boxes are always reloaded from the model here, so edits left over
        /// from a cancelled session are discarded.
        /// </summary>
        private void ReportOnCmdButton_Click(Object sender, System.EventArgs e)
        {
            ch1oncmdcheckBox.Checked = DataChart.Channels.Channel[0].ReportOnCmd;
            ch2oncmdcheckBox.Checked = DataChart.Channels.Channel[1].ReportOnCmd;
            ch3oncmdcheckBox.Checked = DataChart.Channels.Channel[2].ReportOnCmd;
            ch4oncmdcheckBox.Checked = DataChart.Channels.Channel[3].ReportOnCmd;
            ch5oncmdcheckBox.Checked = DataChart.Channels.Channel[4].ReportOnCmd;
            ch6oncmdcheckBox.Checked = DataChart.Channels.Channel[5].ReportOnCmd;
            ch7oncmdcheckBox.Checked = DataChart.Channels.Channel[6].ReportOnCmd;
            ch8oncmdcheckBox.Checked = DataChart.Channels.Channel[7].ReportOnCmd;
            ch9oncmdcheckBox.Checked = DataChart.Channels.Channel[8].ReportOnCmd;
            ch10oncmdcheckBox.Checked = DataChart.Channels.Channel[9].ReportOnCmd;
            ch11oncmdcheckBox.Checked = DataChart.Channels.Channel[10].ReportOnCmd;
            ch12oncmdcheckBox.Checked = DataChart.Channels.Channel[11].ReportOnCmd;
            ch13oncmdcheckBox.Checked = DataChart.Channels.Channel[12].ReportOnCmd;
            ch14oncmdcheckBox.Checked = DataChart.Channels.Channel[13].ReportOnCmd;
            ch15oncmdcheckBox.Checked = DataChart.Channels.Channel[14].ReportOnCmd;
            ch16oncmdcheckBox.Checked = DataChart.Channels.Channel[15].ReportOnCmd;
            ch17oncmdcheckBox.Checked = DataChart.Channels.Channel[16].ReportOnCmd;
            ch18oncmdcheckBox.Checked = DataChart.Channels.Channel[17].ReportOnCmd;
            // The panel becomes visible only after all 18 boxes are loaded, so it opens already
            // filled with the model's values.
            reportoncmdpanel.Visible = true;
        }
        /// <summary>
        /// Writes the 18 boxes back with the same one-based-name to zero-based-index mapping used
        /// when the panel opens, then hides the panel. This is the only place in this file that
        /// changes ReportOnCmd.
        /// </summary>
        private void reportoncmdApplyBtn_Click(Object sender, System.EventArgs e)
        {
            DataChart.Channels.Channel[0].ReportOnCmd = ch1oncmdcheckBox.Checked;
            DataChart.Channels.Channel[1].ReportOnCmd = ch2oncmdcheckBox.Checked;
            DataChart.Channels.Channel[2].ReportOnCmd = ch3oncmdcheckBox.Checked;
            DataChart.Channels.Channel[3].ReportOnCmd = ch4oncmdcheckBox.Checked;
            DataChart.Channels.Channel[4].ReportOnCmd = ch5oncmdcheckBox.Checked;
            DataChart.Channels.Channel[5].ReportOnCmd = ch6oncmdcheckBox.Checked;
            DataChart.Channels.Channel[6].ReportOnCmd = ch7oncmdcheckBox.Checked;
            DataChart.Channels.Channel[7].ReportOnCmd = ch8oncmdcheckBox.Checked;
            DataChart.Channels.Channel[8].ReportOnCmd = ch9oncmdcheckBox.Checked;
            DataChart.Channels.Channel[9].ReportOnCmd = ch10oncmdcheckBox.Checked;
            DataChart.Channels.Channel[10].ReportOnCmd = ch11oncmdcheckBox.Checked;
            DataChart.Channels.Channel[11].ReportOnCmd = ch12oncmdcheckBox.Checked;
            DataChart.Channels.Channel[12].ReportOnCmd = ch13oncmdcheckBox.Checked;
            DataChart.Channels.Channel[13].ReportOnCmd = ch14oncmdcheckBox.Checked;
            DataChart.Channels.Channel[14].ReportOnCmd = ch15oncmdcheckBox.Checked;
            DataChart.Channels.Channel[15].ReportOnCmd = ch16oncmdcheckBox.Checked;
            DataChart.Channels.Channel[16].ReportOnCmd = ch17oncmdcheckBox.Checked;
            DataChart.Channels.Channel[17].ReportOnCmd = ch18oncmdcheckBox.Checked;
            reportoncmdpanel.Visible = false;
        }
        /// <summary>
        /// Hides the panel without touching DataChart; the check box states are overwritten the
        /// next time the panel opens, so nothing from this session survives.
        /// </summary>
        private void reportoncmdCancelBtn_Click(Object sender, System.EventArgs e)
        {
            reportoncmdpanel.Visible = false;
        }

        /// <summary>
        /// Applies the digital output settings for outputs 0 to 11 directly into
        /// DataChart.DigitalIO; the only way back is the config cancel button. The "safe" check
        /// boxes feed the Inverse property. There is no try block here, so an exception partway
        /// through leaves the properties set before it already changed.
        /// </summary>
        private void digoutapplybtn_Click(object sender, EventArgs e)
        {
            // The master enable is stored on its own, separately from the per-output OutEnable
            // flags set at the end.
            DataChart.DigitalIO.OutMasterEnable = digoutmasterenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[0].Resettable = dig1outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[1].Resettable = dig2outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[2].Resettable = dig3outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[3].Resettable = dig4outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[4].Resettable = dig5outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[5].Resettable = dig6outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[6].Resettable = dig7outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[7].Resettable = dig8outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[8].Resettable = dig9outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[9].Resettable = dig10outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[10].Resettable = dig11outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[11].Resettable = dig12outresetcheckBox.Checked;
            DataChart.DigitalIO.DigIO[0].Inverse = dig1outsafecheckBox.Checked;
            DataChart.DigitalIO.DigIO[1].Inverse = dig2outsafecheckBox.Checked;
            DataChart.DigitalIO.DigIO[2].Inverse = dig3outsafecheckBox.Checked;
            DataChart.DigitalIO.DigIO[3].Inverse = dig4outsafecheckBox.Checked;
            DataChart.DigitalIO.DigIO[4].Inverse = dig5outsafecheckBox.Checked;
            DataChart.DigitalIO.DigIO[5].Inverse = dig6outsafecheckBox.Checked;
            DataChart.DigitalIO.DigIO[6].Inverse = dig7outsafecheckBox.Checked;
            DataChart.DigitalIO.DigIO[7].Inverse = dig8outsafecheckBox.Checked;
            DataChart.DigitalIO.DigIO[8].Inverse = dig9outsafecheckBox.Checked;
            DataChart.DigitalIO.DigIO[9].Inverse = dig10outsafecheckBox.Checked;
            DataChart.DigitalIO.DigIO[10].Inverse = dig11outsafecheckBox.Checked;
            DataChart.DigitalIO.DigIO[11].Inverse = dig12outsafecheckBox.Checked;
            // RelayType takes the display text of the selected combo item, not its index. A combo
            // with SelectedIndex -1 makes the Items indexer throw here, with Resettable and
            // Inverse already applied and OutEnable unchanged.
            DataChart.DigitalIO.DigIO[0].RelayType = dig1outtypecomboBox.Items[dig1outtypecomboBox.SelectedIndex].ToString();
            DataChart.DigitalIO.DigIO[1].RelayType = dig2outtypecomboBox.Items[dig2outtypecomboBox.SelectedIndex].ToString();
            DataChart.DigitalIO.DigIO[2].RelayType = dig3outtypecomboBox.Items[dig3outtypecomboBox.SelectedIndex].ToString();
            DataChart.DigitalIO.DigIO[3].RelayType = dig4outtypecomboBox.Items[dig4outtypecomboBox.SelectedIndex].ToString();
            DataChart.DigitalIO.DigIO[4].RelayType = dig5outtypecomboBox.Items[dig5outtypecomboBox.SelectedIndex].ToString();
            DataChart.DigitalIO.DigIO[5].RelayType = dig6outtypecomboBox.Items[dig6outtypecomboBox.SelectedIndex].ToString();
            DataChart.DigitalIO.DigIO[6].RelayType = dig7outtypecomboBox.Items[dig7outtypecomboBox.SelectedIndex].ToString();
            DataChart.DigitalIO.DigIO[7].RelayType = dig8outtypecomboBox.Items[dig8outtypecomboBox.SelectedIndex].ToString();
            DataChart.DigitalIO.DigIO[8].RelayType = dig9outtypecomboBox.Items[dig9outtypecomboBox.SelectedIndex].ToString();
            DataChart.DigitalIO.DigIO[9].RelayType = dig10outtypecomboBox.Items[dig10outtypecomboBox.SelectedIndex].ToString();
            DataChart.DigitalIO.DigIO[10].RelayType = dig11outtypecomboBox.Items[dig11outtypecomboBox.SelectedIndex].ToString();
            DataChart.DigitalIO.DigIO[11].RelayType = dig12outtypecomboBox.Items[dig12outtypecomboBox.SelectedIndex].ToString();
            // OutEnable is written last, after every other per-output property of all twelve
            // outputs.
            DataChart.DigitalIO.DigIO[0].OutEnable = dig1outenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[1].OutEnable = dig2outenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[2].OutEnable = dig3outenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[3].OutEnable = dig4outenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[4].OutEnable = dig5outenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[5].OutEnable = dig6outenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[6].OutEnable = dig7outenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[7].OutEnable = dig8outenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[8].OutEnable = dig9outenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[9].OutEnable = dig10outenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[10].OutEnable = dig11outenablecheckBox.Checked;
            DataChart.DigitalIO.DigIO[11].OutEnable = dig12outenablecheckBox.Checked;
        }

        /// <summary>
        /// CopyConfig receives OriginalDataChart first and DataChart second, and LoadConfig runs
        /// only after the copy has returned.
        /// </summary>
        private void configcancelbtn_Click(object sender, EventArgs e)
        {
            CopyConfig(OriginalDataChart, DataChart);
            LoadConfig();
        }

        /// <summary>
        /// Saves the configuration through WriteConfig and, when the chosen name contains ".xml",
        /// also writes a companion display file through WriteDisplayCfg in the same folder.
        /// </summary>
        private void configsaveasbtn_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.Title = "Save As";
            sf.Filter = "Config Files (*.xml)|*.xml";
            // The dialog opens in AppPath and only lists .xml files, but the user can still type
            // any name.
            sf.InitialDirectory = AppPath;
            try
            {
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    WriteConfig wc = new WriteConfig();
                    wc.filePath = sf.FileName;

                    string displayCfgPath = "";
                    string displayCfgDir = System.IO.Path.GetDirectoryName(sf.FileName);
                    string displayCfgName = System.IO.Path.GetFileName(sf.FileName);
                    // The search runs on a lower-cased copy, so ".XML" is found as well, and only
                    // the first match is removed. Example: "Plant.XML" becomes "Plant" and then
                    // "Plant_Displays.xml"; "a.xml.xml" becomes "a.xml_Displays.xml".
                    int extLoc = displayCfgName.ToLower().IndexOf(".xml");
                    if (extLoc != -1)
                    {
                        displayCfgName = displayCfgName.Remove(extLoc, 4);
                        displayCfgName = displayCfgName + "_Displays.xml";
                        displayCfgPath = System.IO.Path.Combine(displayCfgDir, displayCfgName);
                    }

                    // The status label and progress bar stay visible across both writes and are
                    // hidden again on success below or in the catch block.
                    m_statuslable.Visible = true;
                    m_statusprogressbar.Visible = true;
                    wc.Write();

                    // An empty displayCfgPath means the name held no ".xml", so only the main
                    // config file is written.
                    if (displayCfgPath != "")
                    {
                        WriteDisplayCfg wdc = new WriteDisplayCfg();
                        wdc.FilePath = displayCfgPath;
                        wdc.Write();
                    }
                    m_statuslable.Visible = false;
                    m_statusprogressbar.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                // Failures from the dialog or either writer land here. If WriteConfig succeeded
                // and WriteDisplayCfg failed, the main file stays on disk without its display
                // companion.
                MessageBox.Show(ex.Message);
                m_statuslable.Visible = false;
                m_statusprogressbar.Visible = false;
            }
            // The dialog is disposed after the try/catch, so it is released whether the user
            // cancelled, saved or hit an error.
            sf.Dispose();
            sf = null;
        }

        /// <summary>
        /// Forwards a language change to the two calculation child forms, skipping any that has not
        /// been created; an exception is shown in a message box instead of reaching the caller.
        /// </summary>
        private void ChangeSomeConfigLanguage()
        {
            try
            {
                if (m_ChanCalForm != null)
                {
                    m_ChanCalForm.ChanCalcChangeLanguage();
                }
                if (m_ConditionalChanCalForm != null)
                {
                    m_ConditionalChanCalForm.ConditionalChanCalcChangeLanguage();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The three totalizer handlers write into the channel currently picked in chancomboBox.
        /// SelectedIndex -1 means no channel is picked, and the change is then ignored instead of
        /// being written anywhere.
        /// </summary>
        private void totalizeralmenablecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int chsel = chancomboBox.SelectedIndex;
                if (chsel == -1) return;
                DataChart.Channels.Channel[chsel].Point.Totalize.AlarmResetEnable = totalizeralmenablecheckBox.Checked;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void totalizeralmchancomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int chsel = chancomboBox.SelectedIndex;
                if (chsel == -1) return;
                // The list position of totalizeralmchancomboBox, not its item text, is stored as
                // AlarmResetChan; -1 is stored when that combo has no selection.
                DataChart.Channels.Channel[chsel].Point.Totalize.AlarmResetChan = totalizeralmchancomboBox.SelectedIndex;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void totalizeralmcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int chsel = chancomboBox.SelectedIndex;
                if (chsel == -1) return;
                // AlarmResetIndex likewise holds the list position of totalizeralmcomboBox.
                DataChart.Channels.Channel[chsel].Point.Totalize.AlarmResetIndex = totalizeralmcomboBox.SelectedIndex;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void modbusidnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown.Value is a decimal, and the cast to int drops any fractional part,
            // e.g. 12.7 becomes 12.
            DataChart.System.ModBusID = (int)modbusidnumericUpDown.Value;
        }

        private void modbusbaudratecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the list position of the selected baud rate rather than the rate itself; -1
            // is stored if nothing is selected.
            DataChart.System.ModBusBaudrate = modbusbaudratecomboBox.SelectedIndex;
        }

        #region Configuration Activity Page Code
        /// <summary>
        /// Scrolls by moving the content panel to minus the scroll value: a value of 120 puts its
        /// top at Y = -120, showing the content from 120 pixels down. X is kept, so the two bars
        /// move the panel independently.
        /// </summary>
        private void configactivityvScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            configactivitytoppanel.Location = new Point(configactivitytoppanel.Location.X, -configactivityvScrollBar.Value);
        }

        private void configactivityhScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The horizontal bar sets X to minus its value and keeps the current Y.
            configactivitytoppanel.Location = new Point(-configactivityhScrollBar.Value, configactivitytoppanel.Location.Y);
        }

        /// <summary>
        /// Builds the comparison view for the activity selected in logactivitylistBox. The button
        /// is disabled and the wait cursor shown for the whole run, and every return path restores
        /// both.
        /// </summary>
        private void startCfgActivityBtn_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            startCfgActivityBtn.Enabled = false;
            // Any previous comparison control is disposed before the panel is emptied, so repeated
            // runs do not keep old views alive.
            for (int i = 0; i < configactivitytoppanel.Controls.Count; i++)
            {
                if (configactivitytoppanel.Controls[i].Name == "ConfigCompareCtl")
                {
                    configactivitytoppanel.Controls[i].Dispose();
                }
            }
            configactivitytoppanel.Controls.Clear();
            int rowIndex = logactivitylistBox.SelectedIndex;
            // With no selected row there is nothing to compare, so the UI is restored and nothing
            // is downloaded.
            if (rowIndex == -1)
            {
                MessageBox.Show("Please select an activitry in above box.");
                Cursor = Cursors.Default;
                startCfgActivityBtn.Enabled = true;
                return;
            }
            // rowIndex is used directly as an index into m_LogActivities, so the list box rows
            // must stay in the same order as that collection.
            string startFile = ((S_LogActivity)m_LogActivities[rowIndex]).StartConfigName;
            string endFile = ((S_LogActivity)m_LogActivities[rowIndex]).EndConfigName;

            string startdisplayfile = ((S_LogActivity)m_LogActivities[rowIndex]).StartDisplayName;
            string enddisplayfile = ((S_LogActivity)m_LogActivities[rowIndex]).EndDisplayName;
            // An empty end-config name marks an activity that did not change the config, and in
            // that case no comparison is built.
            if (endFile == "")
            {
                MessageBox.Show("The device config is not changed.", "No Change", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cursor = Cursors.Default;
                startCfgActivityBtn.Enabled = true;
                return;
            }
            string deviceip = deviceipcomboBox.Text.Trim();
            string deviceusername = deviceusernamecomboBox.Text.Trim();
            string devicepwd = devicepwdtextbox.Text.Trim();
            long devicefilesize = (long)0;
            // The keep-alive timer is stopped and the loop spins until m_FTPKeepAlive turns false
            // before this method uses the FTP client; each exit below turns the timer back on if
            // the client is still connected.
            if (m_FTPClient.IsConnected)
            {
                ftpkeepalivetimer.Enabled = false;
                while (m_FTPKeepAlive) { }
            }
            bool localfile = false;
            // Only the start config name decides the mode. If it is a rooted path, all four names
            // are used as local paths, with no download, no AppPath prefix and no deletion
            // afterwards.
            if (System.IO.Path.IsPathRooted(startFile))
            {
                localfile = true;
            }
            try
            {
                if (!localfile)
                {
                    // Remote files are read from the device's activity folder. Each non-empty name
                    // is downloaded into AppPath in the order start config, end config, start
                    // display, end display, and the run stops at the first failure.
                    m_FTPClient.ChangeDir("\\SD Card\\Activity\\");
                    m_FTPErrorMsg = "";
                    if (startFile != "")
                    {
                        devicefilesize = (long)0;
                        // The expected size comes from the cached m_FTPFileList by exact name
                        // match; a name missing from that list passes a size of 0 to DownloadFile.
                        for (int i = 0; i < m_FTPFileList.Count; i++)
                        {
                            if ((((FTPFile_S)m_FTPFileList[i]).fileName) == startFile)
                            {
                                devicefilesize = (long)((FTPFile_S)m_FTPFileList[i]).fileSize;
                                break;
                            }
                        }
                        if (!DownloadFile(startFile, AppPath + "\\", devicefilesize, deviceip, deviceusername, devicepwd))
                        {
                            // 530 and 501 are FTP reply codes for "not logged in" and "syntax
                            // error in parameters"; both are shown as a credentials problem, and
                            // any other error text is shown as it is.
                            if (m_FTPErrorMsg.Contains("(530)") || m_FTPErrorMsg.Contains("(501)"))
                            {
                                MessageBox.Show("Please check the User Name and Password.");
                            }
                            else
                            {
                                MessageBox.Show(m_FTPErrorMsg);
                            }
                            // The error text is cleared and the cursor, button and timer restored
                            // before returning, so the next attempt starts from a clean state.
                            m_FTPErrorMsg = "";
                            Cursor = Cursors.Default;
                            startCfgActivityBtn.Enabled = true;
                            if (m_FTPClient.IsConnected && !(ftpkeepalivetimer.Enabled)) ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                    }
                    m_FTPErrorMsg = "";
                    if (endFile != "")
                    {
                        // The size is reset to 0 before each lookup, so the size found for an
                        // earlier file is never passed for a later one.
                        devicefilesize = (long)0;
                        for (int i = 0; i < m_FTPFileList.Count; i++)
                        {
                            if ((((FTPFile_S)m_FTPFileList[i]).fileName) == endFile)
                            {
                                devicefilesize = (long)((FTPFile_S)m_FTPFileList[i]).fileSize;
                                break;
                            }
                        }
                        if (!DownloadFile(endFile, AppPath + "\\", devicefilesize, deviceip, deviceusername, devicepwd))
                        {
                            if (m_FTPErrorMsg.Contains("(530)") || m_FTPErrorMsg.Contains("(501)"))
                            {
                                MessageBox.Show("Please check the User Name and Password.");
                            }
                            else
                            {
                                MessageBox.Show(m_FTPErrorMsg);
                            }
                            m_FTPErrorMsg = "";
                            Cursor = Cursors.Default;
                            startCfgActivityBtn.Enabled = true;
                            if (m_FTPClient.IsConnected && !(ftpkeepalivetimer.Enabled)) ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                    }
                    m_FTPErrorMsg = "";
                    // Display files are optional, and an empty name skips the download. The later
                    // path prefixing and delete checks still run on that empty name.
                    if (startdisplayfile != "")
                    {
                        devicefilesize = (long)0;
                        for (int i = 0; i < m_FTPFileList.Count; i++)
                        {
                            if ((((FTPFile_S)m_FTPFileList[i]).fileName) == startdisplayfile)
                            {
                                devicefilesize = (long)((FTPFile_S)m_FTPFileList[i]).fileSize;
                                break;
                            }
                        }
                        if (!DownloadFile(startdisplayfile, AppPath + "\\", devicefilesize, deviceip, deviceusername, devicepwd))
                        {
                            if (m_FTPErrorMsg.Contains("(530)") || m_FTPErrorMsg.Contains("(501)"))
                            {
                                MessageBox.Show("Please check the User Name and Password.");
                            }
                            else
                            {
                                MessageBox.Show(m_FTPErrorMsg);
                            }
                            m_FTPErrorMsg = "";
                            Cursor = Cursors.Default;
                            startCfgActivityBtn.Enabled = true;
                            if (m_FTPClient.IsConnected && !(ftpkeepalivetimer.Enabled)) ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                    }
                    m_FTPErrorMsg = "";
                    if (enddisplayfile != "")
                    {
                        devicefilesize = (long)0;
                        for (int i = 0; i < m_FTPFileList.Count; i++)
                        {
                            if ((((FTPFile_S)m_FTPFileList[i]).fileName) == enddisplayfile)
                            {
                                devicefilesize = (long)((FTPFile_S)m_FTPFileList[i]).fileSize;
                                break;
                            }
                        }
                        if (!DownloadFile(enddisplayfile, AppPath + "\\", devicefilesize, deviceip, deviceusername, devicepwd))
                        {
                            if (m_FTPErrorMsg.Contains("(530)") || m_FTPErrorMsg.Contains("(501)"))
                            {
                                MessageBox.Show("Please check the User Name and Password.");
                            }
                            else
                            {
                                MessageBox.Show(m_FTPErrorMsg);
                            }
                            m_FTPErrorMsg = "";
                            Cursor = Cursors.Default;
                            startCfgActivityBtn.Enabled = true;
                            if (m_FTPClient.IsConnected && !(ftpkeepalivetimer.Enabled)) ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                    }
                    m_FTPErrorMsg = "";
                }
                ConfigCompareCtl configcompareCtl = new ConfigCompareCtl();
                // The user ID and the two timestamps are copied from the same S_LogActivity entry
                // that supplied the file names.
                configcompareCtl.m_UserLogin = ((S_LogActivity)m_LogActivities[rowIndex]).UserID;
                configcompareCtl.m_StartFile = startFile;
                // Timestamps are built as month/day/year hour:minute. Month, day, hour and minute
                // are padded to two digits, the hour uses the 24-hour clock, the year is unpadded,
                // and seconds are dropped.
                configcompareCtl.m_StartDT = ((S_LogActivity)m_LogActivities[rowIndex]).StartConfigDT.Month.ToString("D2") + "/" +
                                             ((S_LogActivity)m_LogActivities[rowIndex]).StartConfigDT.Day.ToString("D2") + "/" +
                                             ((S_LogActivity)m_LogActivities[rowIndex]).StartConfigDT.Year.ToString() + " " +
                                             ((S_LogActivity)m_LogActivities[rowIndex]).StartConfigDT.Hour.ToString("D2") + ":" +
                                             ((S_LogActivity)m_LogActivities[rowIndex]).StartConfigDT.Minute.ToString("D2");
                configcompareCtl.m_EndFile = endFile;
                configcompareCtl.m_EndDT = ((S_LogActivity)m_LogActivities[rowIndex]).EndConfigDT.Month.ToString("D2") + "/" +
                                           ((S_LogActivity)m_LogActivities[rowIndex]).EndConfigDT.Day.ToString("D2") + "/" +
                                           ((S_LogActivity)m_LogActivities[rowIndex]).EndConfigDT.Year.ToString() + " " +
                                           ((S_LogActivity)m_LogActivities[rowIndex]).EndConfigDT.Hour.ToString("D2") + ":" +
                                           ((S_LogActivity)m_LogActivities[rowIndex]).EndConfigDT.Minute.ToString("D2");
                // Downloaded names get the AppPath prefix so the comparer reads the local copies;
                // an empty display name becomes the bare folder path, AppPath plus a backslash.
                if (!localfile)
                {
                    startFile = AppPath + "\\" + startFile;
                    endFile = AppPath + "\\" + endFile;
                    startdisplayfile = AppPath + "\\" + startdisplayfile;
                    enddisplayfile = AppPath + "\\" + enddisplayfile;
                }
                // The comparison runs before the downloaded copies are deleted just below, so
                // CompareConfigFiles must finish reading all four files within this call.
                configcompareCtl.CompareConfigFiles(startFile, endFile, startdisplayfile, enddisplayfile);
                configcompareCtl.Location = new Point(0, 0);
                configactivitytoppanel.Controls.Add(configcompareCtl);
                if (!localfile)
                {
                    // File.Exists returns false for a folder, so the bare folder path produced
                    // from an empty display name is never passed to File.Delete.
                    if (System.IO.File.Exists(startFile)) System.IO.File.Delete(startFile);
                    if (System.IO.File.Exists(endFile)) System.IO.File.Delete(endFile);
                    if (System.IO.File.Exists(startdisplayfile)) System.IO.File.Delete(startdisplayfile);
                    if (System.IO.File.Exists(enddisplayfile)) System.IO.File.Delete(enddisplayfile);
                }
            }
            catch (System.Exception ex)
            {
                // An exception skips the deletion above, so downloaded copies can remain in
                // AppPath; the UI is still restored below.
                MessageBox.Show(ex.Message);
            }
            // Shared restore point for the success and exception paths. The timer is restarted
            // only if the client is still connected and the timer is currently off.
            Cursor = Cursors.Default;
            startCfgActivityBtn.Enabled = true;
            if (m_FTPClient.IsConnected && !(ftpkeepalivetimer.Enabled)) ftpkeepalivetimer.Enabled = true;
        }
        #endregion
    }
}
