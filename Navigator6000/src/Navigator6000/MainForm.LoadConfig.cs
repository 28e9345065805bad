/*
 * Connects to a device over FTP for the live display, tears the session down again, resizes the
 * live picture, and copies the settings held in DataChart into the form's controls. The start and
 * stop handlers share m_FTPClient, m_FTPFileList, the two timers and the file and log views; a
 * disabled start button marks a session in progress, and the picture-size handler relies on that.
 * LoadConfig fills the controls from top to bottom and hands the digital I/O controls to
 * LoadDigitalInConfig and LoadDigitalOutConfig. Inside LoadConfig, any exception ends loading at
 * that point with no message, so controls after the failing step keep their previous values.
 */
using System;

namespace Navigator6000
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        //=================================================================================
        private void startlivediplaybtn_Click(object sender, System.EventArgs e)
        {
            // Opens a fresh FTP session from the three text boxes. Any existing session is closed
            // first, then the inputs are checked. On success it builds the remote file list and
            // starts livedisplaytimer. Every exit path puts the cursor back to Default.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The keepalive timer is stopped so no new keepalive attempt begins during the
            // reconnect. The loop below then spins until m_FTPKeepAlive goes false, so a keepalive
            // attempt already under way finishes before the client is disconnected or reconnected.
            if (ftpkeepalivetimer.Enabled)
            {
                ftpkeepalivetimer.Enabled = false;
                while (m_FTPKeepAlive) { /*wait for keepalive attempt to complete*/ };
            }
            try
            {
                // All three values are trimmed, so input made only of spaces counts as empty in
                // the checks below.
                string address = this.livedisplayIptextBox.Text.Trim();
                string userid = this.livedisplayUsertextBox.Text.Trim();
                string password = this.livedisplaypwtextBox.Text.Trim();

                //start new connect session...
                if (m_FTPClient.IsConnected)
                {
                    // An old session is closed and its file list, trees and activity log are
                    // cleared before the new inputs are checked. An empty field therefore still
                    // leaves the form disconnected, with the keepalive timer off.
                    m_FTPClient.Disconnect();
                    m_FTPFileList.Clear();
                    this.filetreeView.Nodes.Clear();
                    this.logactivitylistBox.Items.Clear();
                    this.devicefiletreeView.Nodes.Clear();
                }
                // Each empty field shows its own message and returns early. These returns skip the
                // cursor reset at the end of the method, so each one restores the cursor itself.
                if (address == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter an IP address.");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                if (userid == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter an user name.");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                if (password == "")
                {
                    System.Windows.Forms.MessageBox.Show("Please enter the password.");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                // The start button is disabled before Connect, which stops a second click from
                // starting another connection. Stop, a failed connect and an exception each enable
                // it again.
                this.startlivediplaybtn.Enabled = false;
                m_FTPClient.Connect(address, userid, password);
                if (m_FTPClient.IsConnected == true)
                {
                    // The list is cleared again here because the teardown above only runs when a
                    // session was already open.
                    this.m_FTPFileList.Clear();

                    System.Collections.ArrayList filelist = new System.Collections.ArrayList();
                    // The ArrayList just created is replaced by what GetFileList returns.
                    // CreateFTPFileList then uses that list with the same root path to fill
                    // m_FTPFileList.
                    filelist = GetFileList("\\Windows\\www\\wwwpub\\", address, userid, password);
                    CreateFTPFileList("\\Windows\\www\\wwwpub\\", filelist);
                    // Live refresh starts only after the file list has been built, so the timer
                    // begins with a filled list.
                    this.livedisplaytimer.Enabled = true;
                }
                else
                {
                    // The null check comes first, so Contains is never called on a null reply. The
                    // reply text is shown only when it contains 530. Other failures show no
                    // message and only change the status text.
                    if ((m_FTPClient.ResponseString != null) && (m_FTPClient.ResponseString.Contains("530")))
                    {
                        // Shows the reply without its leading code. For "530 Login incorrect."
                        // IndexOf(" ") is 3, so the text from index 4 on, "Login incorrect.", is
                        // shown. With no space, IndexOf gives -1 and the whole reply is shown.
                        System.Windows.Forms.MessageBox.Show(m_FTPClient.ResponseString.Substring(m_FTPClient.ResponseString.IndexOf(" ") + 1));
                    }
                    // Leaves the form ready for another attempt: the button is enabled again, the
                    // status is set to the same text that Stop uses, and the cursor is reset
                    // before returning.
                    this.startlivediplaybtn.Enabled = true;
                    this.livedisplaystatustextBox.Text = MainForm.LangCVT[49];
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                this.livedisplaystatustextBox.Text = MainForm.LangCVT[50];
            }
            catch (Exception ex)
            {
                // An exception from any step above, including GetFileList or CreateFTPFileList
                // after a successful connect, stops the live timer and enables the start button
                // again. The client is not disconnected here.
                this.livedisplaytimer.Enabled = false;
                System.Windows.Forms.MessageBox.Show(ex.Message);
                this.startlivediplaybtn.Enabled = true;
                this.livedisplaystatustextBox.Text = MainForm.LangCVT[49];
            }
            // Also runs after an exception is handled above, so the wait cursor never stays on.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Ends the live display. Both timers are stopped before the disconnect, so neither one
        /// fires again against the closed client.
        /// </summary>
        private void stoplivedisplaybtn_Click(object sender, System.EventArgs e)
        {
            this.livedisplaytimer.Enabled = false;
            this.ftpkeepalivetimer.Enabled = false;
            // The disconnect and the clearing of the views happen only while connected. A second
            // click, or a click with no session, only resets the button and the status text.
            if (m_FTPClient.IsConnected == true)
            {
                m_FTPClient.Disconnect();
                this.filetreeView.Nodes.Clear();
                this.m_FTPFileList.Clear();
                this.logactivitylistBox.Items.Clear();
                this.devicefiletreeView.Nodes.Clear();
            }
            // The start button is enabled on every path, which also tells the picture-size handler
            // that no session is running.
            this.startlivediplaybtn.Enabled = true;
            this.livedisplaystatustextBox.Text = MainForm.LangCVT[49];
        }
        /// <summary>
        /// Index 0 selects 320 by 200 and any other index selects 640 by 400, so both sizes keep a
        /// 16:10 ratio.
        /// </summary>
        private void picturesizecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changes made while another tab is showing are ignored. The picture box is not
            // resized then, and it keeps its old size until the selection changes again while the
            // display tab is shown.
            if (this.viewTabControl.SelectedTab != this.displaytabPage)
            {
                return;
            }
            // The live timer is paused while the picture box is resized, so no refresh runs in the
            // middle of the change.
            this.livedisplaytimer.Enabled = false;
            if (picturesizecomboBox.SelectedIndex == 0)
            {
                this.displaypictureBox.Width = 320;
                this.displaypictureBox.Height = 200;
            }
            else
            {
                this.displaypictureBox.Width = 640;
                this.displaypictureBox.Height = 400;
            }
            // The timer is restarted only while the start button is disabled, meaning a session is
            // running. After Stop or a failed connect, resizing leaves it off.
            if (this.startlivediplaybtn.Enabled != true)
            {
                this.livedisplaytimer.Enabled = true;
            }
        }
        //===================================================================================================
        private void LoadConfig()
        {
            // Fills the settings controls from DataChart in a fixed order. An exception is
            // swallowed by the empty catch, so every control after the failing step keeps its
            // previous value and no error is shown.
            try
            {
                // The index is set to -1 and then to 0 because WinForms raises
                // SelectedIndexChanged only when the index actually changes. This way the change
                // event fires even if 0 was already selected.
                chancomboBox.SelectedIndex = -1;
                chancomboBox.SelectedIndex = 0;
                unittagtextBox.Text = DataChart.System.RecorderUnitTag;

                this.languagecomboBox.Items.Clear();
                // Languages with an empty Name are skipped, so an item's position in the box can
                // differ from its index in the Language array.
                for (int i = 0; i < DataChart.Languages.Language.Length; i++)
                {
                    if (DataChart.Languages.Language[i].Name != "")
                    {
                        this.languagecomboBox.Items.Add(DataChart.Languages.Language[i].Name);
                    }
                }
                // The first language is selected only when at least one name was added. An empty
                // list keeps SelectedIndex at -1.
                if (languagecomboBox.Items.Count > 0)
                {
                    this.languagecomboBox.SelectedIndex = 0;
                }

                this.dateformatcomboBox.SelectedIndex = DataChart.System.DateFormatIndex;
                this.hrformatcheckBox.Checked = DataChart.System.Hr24FMT;
                this.hzrejectcheckBox.Checked = DataChart.System._50_60HzReject;
                this.mouseptenablecheckBox.Checked = DataChart.System.UseMousePoint;
                // Turns a timeout in milliseconds into a list position, at 30 seconds per step
                // from a 60-second base. For example, 60000 gives 0, 90000 gives 1 and 150000
                // gives 3. Integer division truncates, so 75000 also gives 0. An index outside the
                // list throws, and the catch stops loading at this point.
                this.menutimeoutcomboBox.SelectedIndex = (DataChart.System.WinTimout - 60000) / 30000;

                this.amboffsetcomboBox.SelectedIndex = DataChart.System.AmbTempCompIndex;
                this.ambdegcheckBox.Checked = DataChart.System.AmbientTempInF;

                this.bklightenablecheckBox.Checked = DataChart.System.BackLightEnable;
                this.bklighttimeoutcomboBox.SelectedIndex = DataChart.System.BackLightTimeoutIndex;
                this.mainbkcolorpanel.BackColor = DataChart.System.MainBackground;
                // TrackBar.Value throws if the stored level is outside the bar's Minimum and
                // Maximum. If that happens, neither trackbar value nor anything after it is
                // loaded.
                this.bklightleveltrackBar.Value = DataChart.System.BackLightLevel;
                this.displayleveltrackBar.Value = DataChart.System.DisplayLightLevel;

                // NumericUpDown.Value also throws when the ID is outside the control's range, and
                // the catch stops loading there as well.
                this.modbusidnumericUpDown.Value = DataChart.System.ModBusID;
                this.modbusbaudratecomboBox.SelectedIndex = DataChart.System.ModBusBaudrate;

                this.emailfromtextBox.Text = DataChart.Network.EmailFrom;
                this.emailtotextBox.Text = DataChart.Network.EmailTo;
                this.smtpiptextBox.Text = DataChart.Network.SMTPip;
                this.smtpidtextBox.Text = DataChart.Network.SMTPid;
                this.smtppwtextBox.Text = DataChart.Network.SMTPpw;

                this.ntpiptextBox.Text = DataChart.Network.NTPip;
                this.ntpenablecheckBox.Checked = DataChart.Network.NtpEnable;

                // The three user-level entries are cleared and added again on each load, so
                // repeated calls do not pile up duplicates and the text follows the current
                // DC6000LangCVT table.
                this.userlevelcomboBox.Items.Clear();
                this.userlevelcomboBox.Items.Add(MainForm.DC6000LangCVT[294]);
                this.userlevelcomboBox.Items.Add(MainForm.DC6000LangCVT[297]);
                this.userlevelcomboBox.Items.Add(MainForm.DC6000LangCVT[298]);

                this.pwretriescomboBox.SelectedIndex = DataChart.Passwords.Retries;
                this.pwenablecheckBox.Checked = DataChart.Passwords.MasterEnable.Enable;
                this.userlistBox.Items.Clear();
                // Only the first maxPasswords entries are visited. An entry is listed when its
                // Name is not empty, and the list box shows that entry's UserId rather than its
                // Name.
                for (int i = 0; i < DataChart.MaxLimits.maxPasswords; i++)
                {
                    if (DataChart.Passwords.Password[i].Name != "")
                    {
                        this.userlistBox.Items.Add(DataChart.Passwords.Password[i].UserId);
                    }
                }

                this.masterEnablecheckBox.Checked = DataChart.Alarms.MasterEnable;
                this.alarmMutecheckBox.Checked = DataChart.Alarms.AlarmMute;
                this.alarmnotifycheckBox.Checked = DataChart.Alarms.NotifyEnable;
                // The -1 then 0 pattern forces the alarm channel's SelectedIndexChanged to fire,
                // as with the channel box above.
                this.almchannelcomboBox.SelectedIndex = -1;
                this.almchannelcomboBox.SelectedIndex = 0;
                this.FillAlarmSummary();
                this.alarmcomboBox.SelectedIndex = 0;
                this.alarmchancomboBox.SelectedIndex = 0;

                // The digital I/O controls load last, so an exception earlier in this method
                // leaves them unloaded. Exceptions thrown inside these two calls are also caught
                // by the catch here.
                LoadDigitalInConfig();
                LoadDigitalOutConfig();
            }
            catch { }
        }
        //===================================================================================================
        private void LoadDigitalInConfig()
        {
            // Copies the six digital inputs, DigIO entries 0 to 5, into their check boxes, message
            // boxes and function boxes. This method has no try block of its own, so an exception
            // goes to the caller.
            this.diginmasterenablecheckBox.Checked = DataChart.DigitalIO.InMasterEnable;

            this.digIn1enablecheckBox.Checked = DataChart.DigitalIO.DigIO[0].InEnable;
            this.digIn2enablecheckBox.Checked = DataChart.DigitalIO.DigIO[1].InEnable;
            this.digIn3enablecheckBox.Checked = DataChart.DigitalIO.DigIO[2].InEnable;
            this.digIn4enablecheckBox.Checked = DataChart.DigitalIO.DigIO[3].InEnable;
            this.digIn5enablecheckBox.Checked = DataChart.DigitalIO.DigIO[4].InEnable;
            this.digIn6enablecheckBox.Checked = DataChart.DigitalIO.DigIO[5].InEnable;

            // Each input's event message is copied as it is stored.
            this.dig1eventmsgtextBox.Text = DataChart.DigitalIO.DigIO[0].EventMessage;
            this.dig2eventmsgtextBox.Text = DataChart.DigitalIO.DigIO[1].EventMessage;
            this.dig3eventmsgtextBox.Text = DataChart.DigitalIO.DigIO[2].EventMessage;
            this.dig4eventmsgtextBox.Text = DataChart.DigitalIO.DigIO[3].EventMessage;
            this.dig5eventmsgtextBox.Text = DataChart.DigitalIO.DigIO[4].EventMessage;
            this.dig6eventmsgtextBox.Text = DataChart.DigitalIO.DigIO[5].EventMessage;

            // IndexOf looks for the stored InputFunction among the items already in each box. If
            // no item matches, it returns -1, which clears the selection. Unlike the output type
            // boxes, there is no fallback to the first item.
            this.dig1infunccomboBox.SelectedIndex = dig1infunccomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[0].InputFunction);
            this.dig2infunccomboBox.SelectedIndex = dig2infunccomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[1].InputFunction);
            this.dig3infunccomboBox.SelectedIndex = dig3infunccomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[2].InputFunction);
            this.dig4infunccomboBox.SelectedIndex = dig4infunccomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[3].InputFunction);
            this.dig5infunccomboBox.SelectedIndex = dig5infunccomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[4].InputFunction);
            this.dig6infunccomboBox.SelectedIndex = dig6infunccomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[5].InputFunction);
        }
        //===================================================================================================
        private void LoadDigitalOutConfig()
        {
            // Rebuilds the twelve relay-type boxes, then loads each output's flags and type from
            // DigIO entries 0 to 11. The first six entries are the same ones the input loader
            // reads, so those entries carry both input and output settings.
            dig1outtypecomboBox.Items.Clear();
            dig1outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig1outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig1outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            dig2outtypecomboBox.Items.Clear();
            dig2outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig2outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig2outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            dig3outtypecomboBox.Items.Clear();
            dig3outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig3outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig3outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            dig4outtypecomboBox.Items.Clear();
            dig4outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig4outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig4outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            dig5outtypecomboBox.Items.Clear();
            dig5outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig5outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig5outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            dig6outtypecomboBox.Items.Clear();
            dig6outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig6outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig6outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            dig7outtypecomboBox.Items.Clear();
            dig7outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig7outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig7outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            dig8outtypecomboBox.Items.Clear();
            dig8outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig8outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig8outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            dig9outtypecomboBox.Items.Clear();
            dig9outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig9outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig9outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            dig10outtypecomboBox.Items.Clear();
            dig10outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig10outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig10outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            dig11outtypecomboBox.Items.Clear();
            dig11outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig11outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig11outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            dig12outtypecomboBox.Items.Clear();
            dig12outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[277]);
            dig12outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[56]);
            dig12outtypecomboBox.Items.Add(MainForm.DC6000LangCVT[57]);

            // All twelve type boxes get the same three texts in the same order before any
            // selection is made. The IndexOf matching below depends on the items already being
            // present.
            this.digoutmasterenablecheckBox.Checked = DataChart.DigitalIO.OutMasterEnable;

            // The reset, "safe" and enable check boxes show each output's Resettable, Inverse and
            // OutEnable flags, in that order for outputs 1 to 12.
            this.dig1outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[0].Resettable;
            this.dig2outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[1].Resettable;
            this.dig3outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[2].Resettable;
            this.dig4outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[3].Resettable;
            this.dig5outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[4].Resettable;
            this.dig6outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[5].Resettable;
            this.dig7outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[6].Resettable;
            this.dig8outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[7].Resettable;
            this.dig9outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[8].Resettable;
            this.dig10outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[9].Resettable;
            this.dig11outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[10].Resettable;
            this.dig12outresetcheckBox.Checked = DataChart.DigitalIO.DigIO[11].Resettable;
            this.dig1outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[0].Inverse;
            this.dig2outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[1].Inverse;
            this.dig3outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[2].Inverse;
            this.dig4outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[3].Inverse;
            this.dig5outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[4].Inverse;
            this.dig6outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[5].Inverse;
            this.dig7outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[6].Inverse;
            this.dig8outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[7].Inverse;
            this.dig9outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[8].Inverse;
            this.dig10outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[9].Inverse;
            this.dig11outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[10].Inverse;
            this.dig12outsafecheckBox.Checked = DataChart.DigitalIO.DigIO[11].Inverse;
            this.dig1outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[0].OutEnable;
            this.dig2outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[1].OutEnable;
            this.dig3outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[2].OutEnable;
            this.dig4outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[3].OutEnable;
            this.dig5outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[4].OutEnable;
            this.dig6outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[5].OutEnable;
            this.dig7outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[6].OutEnable;
            this.dig8outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[7].OutEnable;
            this.dig9outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[8].OutEnable;
            this.dig10outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[9].OutEnable;
            this.dig11outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[10].OutEnable;
            this.dig12outenablecheckBox.Checked = DataChart.DigitalIO.DigIO[11].OutEnable;

            // RelayType is found by matching its text against the item strings. A stored value
            // that is not one of the three current DC6000LangCVT texts gives -1, for example after
            // a language change.
            this.dig1outtypecomboBox.SelectedIndex = dig1outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[0].RelayType);
            this.dig2outtypecomboBox.SelectedIndex = dig2outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[1].RelayType);
            this.dig3outtypecomboBox.SelectedIndex = dig3outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[2].RelayType);
            this.dig4outtypecomboBox.SelectedIndex = dig4outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[3].RelayType);
            this.dig5outtypecomboBox.SelectedIndex = dig5outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[4].RelayType);
            this.dig6outtypecomboBox.SelectedIndex = dig6outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[5].RelayType);
            this.dig7outtypecomboBox.SelectedIndex = dig7outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[6].RelayType);
            this.dig8outtypecomboBox.SelectedIndex = dig8outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[7].RelayType);
            this.dig9outtypecomboBox.SelectedIndex = dig9outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[8].RelayType);
            this.dig10outtypecomboBox.SelectedIndex = dig10outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[9].RelayType);
            this.dig11outtypecomboBox.SelectedIndex = dig11outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[10].RelayType);
            this.dig12outtypecomboBox.SelectedIndex = dig12outtypecomboBox.Items.IndexOf(DataChart.DigitalIO.DigIO[11].RelayType);

            // A type box left at -1 by an unmatched RelayType is set to index 0, the first item,
            // DC6000LangCVT[277]. So each output always ends with a type selected.
            if (this.dig1outtypecomboBox.SelectedIndex == -1) this.dig1outtypecomboBox.SelectedIndex = 0;
            if (this.dig2outtypecomboBox.SelectedIndex == -1) this.dig2outtypecomboBox.SelectedIndex = 0;
            if (this.dig3outtypecomboBox.SelectedIndex == -1) this.dig3outtypecomboBox.SelectedIndex = 0;
            if (this.dig4outtypecomboBox.SelectedIndex == -1) this.dig4outtypecomboBox.SelectedIndex = 0;
            if (this.dig5outtypecomboBox.SelectedIndex == -1) this.dig5outtypecomboBox.SelectedIndex = 0;
            if (this.dig6outtypecomboBox.SelectedIndex == -1) this.dig6outtypecomboBox.SelectedIndex = 0;
            if (this.dig7outtypecomboBox.SelectedIndex == -1) this.dig7outtypecomboBox.SelectedIndex = 0;
            if (this.dig8outtypecomboBox.SelectedIndex == -1) this.dig8outtypecomboBox.SelectedIndex = 0;
            if (this.dig9outtypecomboBox.SelectedIndex == -1) this.dig9outtypecomboBox.SelectedIndex = 0;
            if (this.dig10outtypecomboBox.SelectedIndex == -1) this.dig10outtypecomboBox.SelectedIndex = 0;
            if (this.dig11outtypecomboBox.SelectedIndex == -1) this.dig11outtypecomboBox.SelectedIndex = 0;
            if (this.dig12outtypecomboBox.SelectedIndex == -1) this.dig12outtypecomboBox.SelectedIndex = 0;
        }
    }
}
