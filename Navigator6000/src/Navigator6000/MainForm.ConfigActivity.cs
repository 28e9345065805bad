/*
 * Loads audit-log file names from a device over FTP (remotebtn_Click) or from a chosen local
 * folder (localbtn_Click). Each parsed name becomes a DeviceLogInfoClass entry in
 * m_DeviceLogInfoList, and after sorting, ProcessLogInfos groups the entries into S_LogActivity
 * sessions that fill logactivitylistBox. ftpconnectbtn_Click connects m_FTPClient the same way and
 * lists the server's top-level storage folders in devicefiletreeView. Saved addresses and user
 * names live in the m_DeviceLogin slots: ReadDeviceLogin loads them, UpdateDeviceLogin extends and
 * rewrites them after each successful connect, and the combo-box selection handlers read them
 * back. The log and disconnect buttons turn off ftpkeepalivetimer and wait for m_FTPKeepAlive to
 * clear before calling Disconnect.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Net.Sockets;
using System.Diagnostics;
using System.Threading;

using Excel = Microsoft.Office.Interop.Excel; 


using System.Runtime.InteropServices.ComTypes;
using System.Diagnostics.Contracts;
using System.Security.Cryptography;
using System.Management;
using System.Runtime.Versioning;
using System.DirectoryServices.ActiveDirectory;

namespace Navigator6000
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// One configuration session built by ProcessLogInfos. StartConfigDT and StartConfigName
        /// are always filled. Each display or end-config pair keeps DateTime(1,1,1) and "" when no
        /// matching file was found. Because this is a struct, casting an m_LogActivities entry
        /// yields a copy, so changing that copy does not change the stored entry.
        /// </summary>
        public struct S_LogActivity
        {
            public string UserID;
            public DateTime StartConfigDT;
            public string StartConfigName;
            public DateTime StartDiaplyDT;
            public string StartDisplayName;
            public DateTime EndDisplayDT;
            public string EndDisplayName;
            public DateTime EndConfigDT;
            public string EndConfigName;
        }

       
        /// <summary>
        /// Reconnects to the address in deviceipcomboBox, lists the device's activity folder, and
        /// rebuilds the session list from the file names. Any earlier FTP session is dropped first,
        /// even if validation then fails.
        /// </summary>
        private void remotebtn_Click(object sender, System.EventArgs e)
        {
            int i, j;
            string deviceip, userid, pswd;

            Cursor = Cursors.WaitCursor;
            remotebtn.Enabled = false;

            deviceip = deviceipcomboBox.Text.Trim();
            userid = deviceusernamecomboBox.Text.Trim();
            pswd = devicepwdtextbox.Text.Trim();

            if (m_FTPClient.IsConnected)
            {
                // The keep-alive timer is turned off before the spin on m_FTPKeepAlive, so the
                // disconnect waits for that flag to clear.
                ftpkeepalivetimer.Enabled = false;
                while (m_FTPKeepAlive) ;
                m_FTPClient.Disconnect();
                filetreeView.Nodes.Clear();
                devicefiletreeView.Nodes.Clear();
                logactivitylistBox.Items.Clear();
                m_FTPFileList.Clear();
                livedisplaytimer.Enabled = false;
                livedisplaystatustextBox.Text = LangCVT[49];

                // Blocks the UI thread for three seconds between dropping the old session and
                // starting the new one.
                Thread.Sleep(3000);
            }

            // Each empty field re-enables the button and restores the cursor before returning. No
            // connect is attempted.
            if (deviceip == "")
            {
                MessageBox.Show("Please enter an IP address.");
                remotebtn.Enabled = true;
                Cursor = Cursors.Default;
                return;
            }
            if (userid == "")
            {
                MessageBox.Show("Please enter an user name.");
                remotebtn.Enabled = true;
                Cursor = Cursors.Default;
                return;
            }
            if (pswd == "")
            {
                MessageBox.Show("Please enter the password.");
                remotebtn.Enabled = true;
                Cursor = Cursors.Default;
                return;
            }

            m_statuslable.Visible = true;
            m_statuslable.Text = "Connect to " + deviceip + "...";
            // DoEvents lets the status label repaint before Connect blocks the UI thread.
            Application.DoEvents();
            m_FTPClient.Connect(deviceip, userid, pswd);
            if (!m_FTPClient.IsConnected)
            {
                m_statuslable.Text = "Can't establish connection";
                // Only an FTP 530 reply is shown to the user, with the code stripped by cutting at
                // the first space. For example, "530 Login incorrect." becomes "Login incorrect."
                // Other failures only flash the status label, which is hidden again right away.
                if ((m_FTPClient.ResponseString != null) && (m_FTPClient.ResponseString.Contains("530")))
                {
                    MessageBox.Show(m_FTPClient.ResponseString.Substring(m_FTPClient.ResponseString.IndexOf(" ") + 1));
                }

                m_statuslable.Visible = false;
                remotebtn.Enabled = true;
                Cursor = Cursors.Default;
                return;
            }
            m_statuslable.Text = "Connected";
            Application.DoEvents();
            m_statuslable.Visible = false;


            // Results from any earlier load are cleared, so a failed parse below leaves an empty
            // list rather than stale sessions.
            logactivitylistBox.Items.Clear();
            m_LogActivities.Clear();
            m_DeviceLogInfoList.Clear();
            
            // Controls named ConfigCompareCtl are disposed, and then Clear detaches whatever
            // remains in the panel.
            for (i = 0; i < configactivitytoppanel.Controls.Count; i++)
            {
                if (configactivitytoppanel.Controls[i].Name == "ConfigCompareCtl")
                {
                    configactivitytoppanel.Controls[i].Dispose();
                }
            }
            configactivitytoppanel.Controls.Clear();



            // The folder listing is turned into FTPFile_S entries in m_FTPFileList, which the loop
            // below reads.
            ArrayList myfiles = GetFileList("\\SD Card\\Activity\\" , deviceip, userid, pswd);
            m_FTPFileList.Clear();
            CreateFTPFileList("\\SD Card\\Activity\\", myfiles);

            try
            {
                char[] Del = { '-' };
                int index = -1;
                for (j = 0; j < m_FTPFileList.Count; j++)
                {
                    // Only file entries are parsed. Each file has its own try, so a name that
                    // fails to split, cut or parse is skipped and the rest are still read.
                    if (((FTPFile_S)m_FTPFileList[j]).isFile)
                    {
                        try
                        {
                            string st = ((FTPFile_S)m_FTPFileList[j]).fileName;
                            // A leading dash means the name has no user part, so the time stamp is
                            // the first token. Otherwise the user comes first and the time stamp
                            // is the second token.
                            if (st.StartsWith("-"))
                            {
                                index = 0;
                            }
                            else
                            {
                                index = 1;
                            }

                            // With RemoveEmptyEntries, "-03151422-x" splits to ["03151422","x"],
                            // and "bob-03151422-x" splits to ["bob","03151422","x"]. Stn[index]
                            // must hold at least eight characters, or Substring throws.
                            string[] Stn = st.Split(Del, StringSplitOptions.RemoveEmptyEntries);
                            string sth = Stn[index].Substring(0, 2);
                            string stm = Stn[index].Substring(2, 2);
                            // The name has no year, so the year is taken from the file's FTP time
                            // stamp.
                            string sty = ((FTPFile_S)m_FTPFileList[j]).fileDT.Year.ToString();
                            string stD = Stn[index].Substring(4, 2);
                            string stH = Stn[index].Substring(6, 2);
                            // Token "03151422" with a 2024 file year gives "03/15/2024 14:22".
                            // Pairs one and two fill the date slots, and pairs three and four fill
                            // the time, in the form DefaultCulture must parse.
                            string stTime = sth + "/" + stm + "/" + sty + " " + stD + ":" + stH;

                            DeviceLogInfoClass item = new DeviceLogInfoClass();
                            item.logDT = DateTime.Parse(stTime, DefaultCulture);
                            // Index 0 can only come from a leading dash, so the user is left
                            // empty. Otherwise the first token is the user.
                            if (index==0)
                            {
                                item.userID = "";
                                item.selfDT = Stn[index];
                            }
                            else
                            {
                                item.userID = Stn[0];
                                item.selfDT = Stn[index];
                            }
                            item.fileName = st;
                            item.isAdded = false;
                            m_DeviceLogInfoList.Add(item);
                        }
                        catch { }
                    }
                }
                // ProcessLogInfos relies on this sorted order to find each session's files right
                // after its start file.
                if (m_DeviceLogInfoList.Count > 0)
                {
                    m_DeviceLogInfoList.Sort();
                }

                ProcessLogInfos();

                // Each session is shown as "MM/dd/yyyy HH:mm", three spaces, then the user. List
                // index i matches m_LogActivities index i.
                for (i = 0; i < m_LogActivities.Count; i++)
                {
                    logactivitylistBox.Items.Add(((S_LogActivity)m_LogActivities[i]).StartConfigDT.Month.ToString("D2") + "/" +
                        ((S_LogActivity)m_LogActivities[i]).StartConfigDT.Day.ToString("D2") + "/" +
                        ((S_LogActivity)m_LogActivities[i]).StartConfigDT.Year.ToString() + " " +
                        ((S_LogActivity)m_LogActivities[i]).StartConfigDT.Hour.ToString("D2") + ":" +
                        ((S_LogActivity)m_LogActivities[i]).StartConfigDT.Minute.ToString("D2") + "   " +
                        ((S_LogActivity)m_LogActivities[i]).UserID);
                }

                string st2 = "Retrieve Audit Log from device " + deviceip;
                WriteToLogFile(st2);
            }
            catch
            {
            }

            // This also fires after a successful connect when no file name could be parsed.
            if (m_DeviceLogInfoList.Count == 0)
            {
                MessageBox.Show("No Config Logs.");
            }

            Cursor = Cursors.Default;
            remotebtn.Enabled = true;
            // Keep-alive resumes only after the listing is done. The address and user are then
            // saved, with the FTP-tab combos updated as the mirror pair.
            ftpkeepalivetimer.Enabled = true;

            UpdateDeviceLogin(deviceipcomboBox, deviceusernamecomboBox, ftpipcomboBox, ftpusercomboBox);
        }

        /// <summary>
        /// Builds the same session list from a local folder. Any FTP session is closed first, and
        /// the stored fileName is a full path rather than a bare name.
        /// </summary>
        private void localbtn_Click(object sender, EventArgs e)
        {
            int i;

            logactivitylistBox.Items.Clear();
            m_LogActivities.Clear();
            m_DeviceLogInfoList.Clear();

            // The timer is turned off before checking the connection, so no new keep-alive tick
            // starts while this method waits on m_FTPKeepAlive.
            ftpkeepalivetimer.Enabled = false;
            logactivitylistBox.Items.Clear();
            if (m_FTPClient.IsConnected)
            {
                while (m_FTPKeepAlive) ;
                m_FTPClient.Disconnect();
                filetreeView.Nodes.Clear();
                m_FTPFileList.Clear();
                devicefiletreeView.Nodes.Clear();
                livedisplaytimer.Enabled = false;
                livedisplaystatustextBox.Text = LangCVT[49];
            }

            for (i = 0; i < configactivitytoppanel.Controls.Count; i++)
            {
                if (configactivitytoppanel.Controls[i].Name == "ConfigCompareCtl")
                {
                    configactivitytoppanel.Controls[i].Dispose();
                }
            }
            configactivitytoppanel.Controls.Clear();
 
            FolderBrowserDialog dialog = new FolderBrowserDialog();


            try
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    DirectoryInfo di = new DirectoryInfo(dialog.SelectedPath);
                    if (di.Exists == true)
                    {
                        char[] Del = { '-' };

                        // Unlike the FTP path, there is no try per file. A file that passes the
                        // length check but fails Substring or DateTime.Parse ends the whole scan
                        // in the outer catch, before sorting and listing.
                        foreach (FileInfo fi in di.GetFiles())
                        {
                            // Only the file name is parsed, but the full path is stored as
                            // fileName so the file can be opened later.
                            string st = Path.GetFileName(fi.FullName);
                            string[] Stn = st.Split(Del, StringSplitOptions.RemoveEmptyEntries);
                            // At least three tokens are needed. For example, "bob-03151422-x"
                            // passes, but "readme.txt" gives one token and is ignored.
                            if (Stn.Length >= 3)
                            {
                                int index = 0;
                                if (st.StartsWith("-"))
                                {
                                    index = 0;
                                }
                                else
                                {
                                    index = 1;
                                }

                                string sth = Stn[index].Substring(0, 2);
                                string stm = Stn[index].Substring(2, 2);
                                // The year comes from the file's last write time, which matches
                                // the FTP path's use of the listed file date.
                                string sty = fi.LastWriteTime.Year.ToString();
                                string stD = Stn[index].Substring(4, 2);
                                string stH = Stn[index].Substring(6, 2);
                                string stTime = sth + "/" + stm + "/" + sty + " " + stD + ":" + stH;

                                DeviceLogInfoClass item = new DeviceLogInfoClass();
                                item.logDT = DateTime.Parse(stTime, DefaultCulture);
                                if (index == 0)
                                {
                                    item.userID = "";
                                    item.selfDT = Stn[index];
                                }
                                else
                                {
                                    item.userID = Stn[0];
                                    item.selfDT = Stn[index];
                                }
                                // The full path is stored so the file can be opened later. Marker
                                // checks in ProcessLogInfos therefore see the folder names too.
                                item.fileName = fi.FullName;
                                item.isAdded = false;
                                m_DeviceLogInfoList.Add(item);
                            }
                        }

                        // The order is the same as the FTP path: sort, group into sessions, then
                        // fill the list box.
                        m_DeviceLogInfoList.Sort();
                        ProcessLogInfos();

                        for (i = 0; i < m_LogActivities.Count; i++)
                        {
                            logactivitylistBox.Items.Add(((S_LogActivity)m_LogActivities[i]).StartConfigDT.Month.ToString("D2") + "/" +
                                ((S_LogActivity)m_LogActivities[i]).StartConfigDT.Day.ToString("D2") + "/" +
                                ((S_LogActivity)m_LogActivities[i]).StartConfigDT.Year.ToString() + " " +
                                ((S_LogActivity)m_LogActivities[i]).StartConfigDT.Hour.ToString("D2") + ":" +
                                ((S_LogActivity)m_LogActivities[i]).StartConfigDT.Minute.ToString("D2") + "   " +
                                ((S_LogActivity)m_LogActivities[i]).UserID);
                        }
                    }
                }
            }
            catch
            {
            }

            // Shown when nothing was parsed, including when the dialog was cancelled.
            if (m_DeviceLogInfoList.Count == 0)
            {
                MessageBox.Show("No Config Logs.");
            }

            dialog.Dispose();
            dialog = null;
        }

        /// <summary>
        /// Adds twelve to the hours "01" through "11", so "07" becomes "19". Any other input,
        /// including "12", "00", or an unpadded "7", gives "24".
        /// </summary>
        private string GetCorrectHour(string selfhh)
        {
            string st;

            if (selfhh == "01")
            {
                st = "13";
            }
            else if (selfhh == "02")
            {
                st = "14";
            }
            else if (selfhh == "03")
            {
                st = "15";
            }
            else if (selfhh == "04")
            {
                st = "16";
            }
            else if (selfhh == "05")
            {
                st = "17";
            }
            else if (selfhh == "06")
            {
                st = "18";
            }
            else if (selfhh == "07")
            {
                st = "19";
            }
            else if (selfhh == "08")
            {
                st = "20";
            }
            else if (selfhh == "09")
            {
                st = "21";
            }
            else if (selfhh == "10")
            {
                st = "22";
            }
            else if (selfhh == "11")
            {
                st = "23";
            }
            else
            {
                st = "24";
            }

            return st;

        }

        // transform the log info to clean log activity.
        private void ProcessLogInfos()
        {
            int i,j;
            // DateTime(1,1,1) is the "no file found" value stored in the display and end-config
            // slots of a new session.
            DateTime dt = new DateTime(1, 1, 1, 0, 0, 0, 0);
            DeviceLogInfoClass item, item2;
            // Each unclaimed entry whose name holds the start-config marker opens a new session.
            // Entries with other markers are only picked up by the forward scan from a start file.
            for(i=0; i<m_DeviceLogInfoList.Count; i++)
            {
                item = (DeviceLogInfoClass)m_DeviceLogInfoList[i];
                if (item.fileName.Contains(m_StartConfigS) && (item.isAdded==false))         
                {
                    S_LogActivity act = new S_LogActivity();
                    act.UserID = item.userID;
                    act.StartConfigDT = item.logDT;
                    act.StartConfigName = item.fileName;
                    act.StartDiaplyDT = dt;
                    act.StartDisplayName = "";
                    act.EndDisplayDT = dt;
                    act.EndDisplayName = "";
                    act.EndConfigDT = dt;
                    act.EndConfigName = "";
                    // Claiming the start entry stops a later outer pass from starting a second
                    // session from it.
                    item.isAdded = true;

                    // The scan starts after the start file (the list is sorted by user, then time),
                    // and claimed entries are skipped.
                    for(j=i+1; j<m_DeviceLogInfoList.Count; j++)
                    {
                        item2 = (DeviceLogInfoClass)m_DeviceLogInfoList[j];
                        // Entries already claimed by an earlier session, or with the same name as
                        // the start file, are passed over without ending the scan.
                        if ((item2.isAdded == false) && (item2.fileName != item.fileName))
                        {
                            // The scan ends at the first entry for another user or the next
                            // start-config file. That file then opens its own session on a later
                            // outer pass. For example, with start A, end A and start B in order, A
                            // gets its end file and the scan stops at B.
                            if ((item.userID.Equals(item2.userID) == false) || (item2.fileName.Contains(m_StartConfigS)))
                            {
                                break;
                            }
                            else
                            {
                                if (item2.fileName.Contains(m_EndConfigS))
                                {
                                    // Only the first end-config file found is kept. A later
                                    // duplicate stays unclaimed.
                                    if (act.EndConfigName == "")
                                    {
                                        act.EndConfigDT = item2.logDT;
                                        act.EndConfigName = item2.fileName;
                                        item2.isAdded = true;
                                    }
                                }
                                else if (item2.fileName.Contains(m_StartDisplayS))
                                {
                                    // Start-display and end-display files follow the same
                                    // first-match rule as end-config files. Files with none of the
                                    // four markers are never claimed.
                                    if (act.StartDisplayName == "")
                                    {
                                        act.StartDiaplyDT = item2.logDT;
                                        act.StartDisplayName = item2.fileName;
                                        item2.isAdded = true;
                                    }
                                }
                                else if (item2.fileName.Contains(m_EndDisplayS))
                                {
                                    if (act.EndDisplayName == "")
                                    {
                                        act.EndDisplayDT = item2.logDT;
                                        act.EndDisplayName = item2.fileName;
                                        item2.isAdded = true;
                                    }
                                }
                            }
                        }
                    }

                    // The session is stored even if no partner file was found, with its unfilled
                    // slots left at the sentinel values.
                    m_LogActivities.Add(act);

                }
            }
                  
        }

        /// <summary>
        /// Turns a string of hex digit pairs into one character per pair. For example, "1F2A" gives
        /// the characters with codes 0x1F and 0x2A.
        /// </summary>
        private string HexConvert(string St)
        {
            int I;
            char c;
            byte B = 0;

            string R = "";

            // The index moves two characters at a time. An odd-length string throws
            // IndexOutOfRangeException when it reads St[I + 1] for the last, unpaired character.
            for (I = 0; I < St.Length; I = I + 2)
            {
                c = St[I];
                // Only '0' to '9' and uppercase 'A' to 'F' are recognised. Any other character,
                // including lowercase, counts as 0, so "1a" gives 0x10.
                switch (c)
                {
                    case '0': B = 0x00; break;
                    case '1': B = 0x10; break;
                    case '2': B = 0x20; break;
                    case '3': B = 0x30; break;
                    case '4': B = 0x40; break;
                    case '5': B = 0x50; break;
                    case '6': B = 0x60; break;
                    case '7': B = 0x70; break;
                    case '8': B = 0x80; break;
                    case '9': B = 0x90; break;
                    case 'A': B = 0xA0; break;
                    case 'B': B = 0xB0; break;
                    case 'C': B = 0xC0; break;
                    case 'D': B = 0xD0; break;
                    case 'E': B = 0xE0; break;
                    case 'F': B = 0xF0; break;
                    default: B = 0x00; break;
                }
                c = St[I + 1];
                switch (c)
                {
                    case '0': B = (byte)((int)B | (int)0x00); break;
                    case '1': B = (byte)((int)B | (int)0x01); break;
                    case '2': B = (byte)((int)B | (int)0x02); break;
                    case '3': B = (byte)((int)B | (int)0x03); break;
                    case '4': B = (byte)((int)B | (int)0x04); break;
                    case '5': B = (byte)((int)B | (int)0x05); break;
                    case '6': B = (byte)((int)B | (int)0x06); break;
                    case '7': B = (byte)((int)B | (int)0x07); break;
                    case '8': B = (byte)((int)B | (int)0x08); break;
                    case '9': B = (byte)((int)B | (int)0x09); break;
                    case 'A': B = (byte)((int)B | (int)0x0a); break;
                    case 'B': B = (byte)((int)B | (int)0x0b); break;
                    case 'C': B = (byte)((int)B | (int)0x0c); break;
                    case 'D': B = (byte)((int)B | (int)0x0d); break;
                    case 'E': B = (byte)((int)B | (int)0x0e); break;
                    case 'F': B = (byte)((int)B | (int)0x0f); break;
                    default: B = (byte)((int)B | (int)0x00); break;
                }
                // Each byte becomes the char with that code, from 0 to 255. It is not decoded
                // through any text encoding.
                R = R + (char)B;
            }

            return R;
        }


        /// <summary>
        /// Closes any FTP session and clears the session list and the compare panel. Saved logins
        /// and m_DeviceLogInfoList are left as they are.
        /// </summary>
        private void disconbtn_Click(object sender, EventArgs e)
        {
            int i;

            ftpkeepalivetimer.Enabled = false;
            logactivitylistBox.Items.Clear();
            // As in the log buttons, the method waits on m_FTPKeepAlive before Disconnect, with
            // the timer already off.
            if (m_FTPClient.IsConnected)
            {
                while (m_FTPKeepAlive) ;
                m_FTPClient.Disconnect();
                filetreeView.Nodes.Clear();
                m_FTPFileList.Clear();
                devicefiletreeView.Nodes.Clear();
                logactivitylistBox.Items.Clear();
                livedisplaytimer.Enabled = false;
                livedisplaystatustextBox.Text = LangCVT[49];
            }

            for (i = 0; i < configactivitytoppanel.Controls.Count; i++)
            {
                if (configactivitytoppanel.Controls[i].Name == "ConfigCompareCtl")
                {
                    configactivitytoppanel.Controls[i].Dispose();

                }

            }
            configactivitytoppanel.Controls.Clear();
        }

        /// <summary>
        /// Fills the user combo from the m_DeviceLogin slot at the same index as the selected
        /// address. This relies on the combo items being kept in slot order.
        /// </summary>
        private void deviceipcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            { 
                int index = deviceipcomboBox.SelectedIndex;

                deviceusernamecomboBox.Items.Clear();
                // An index of -1 (no selection) or a slot with no user list throws, and the empty
                // catch leaves the user combo cleared.
                for (int i=0; i< m_DeviceLogin[index].users.Count; i++)
                {
                    deviceusernamecomboBox.Items.Add(m_DeviceLogin[index].users[i]);
                }
                if (deviceusernamecomboBox.Items.Count > 0)
                {
                    deviceusernamecomboBox.SelectedIndex = 0;
                }
                
                // The password is cleared whenever the address changes, so a saved user is never
                // paired with the previous password.
                devicepwdtextbox.Text = "";
            }
            catch
            {
            }
 
        }

        /// <summary>
        /// Typing in the address box resets the user list and password. A matching saved address is
        /// selected only when the text is exactly 13 characters long.
        /// </summary>
        private void deviceipcomboBox_TextChanged(object sender, EventArgs e)
        {
            int i;

            deviceusernamecomboBox.Items.Clear();
            deviceusernamecomboBox.Text = "";
            devicepwdtextbox.Text = "";

            if (deviceipcomboBox.Text.Length == 13)
            {
                for(i=0; i<deviceipcomboBox.Items.Count; i++)
                {
                    if ((string)deviceipcomboBox.Items[i] == deviceipcomboBox.Text)
                    {
                        // Setting SelectedIndex raises deviceipcomboBox_SelectedIndexChanged,
                        // which refills the users for that address.
                        deviceipcomboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Connects to the address on the FTP tab and shows one tree node for each known storage
        /// folder at the server root. On success it turns on the upload, download and keep-alive
        /// controls.
        /// </summary>
        private void ftpconnectbtn_Click(object sender, EventArgs e)
        {
            int i = 0, j, k;

            string ftpip;
            string user;
            string pswd;
            string st;


            Cursor = Cursors.WaitCursor;

            ftpconnectbtn.Enabled = false;


            ftpip = ftpipcomboBox.Text.Trim();
            user = ftpusercomboBox.Text.Trim();
            pswd = ftppswdtextBox.Text.Trim();

            // This path turns the keep-alive timer off but, unlike the log buttons, does not wait
            // on m_FTPKeepAlive before Disconnect.
            ftpkeepalivetimer.Enabled = false;

            if (m_FTPClient.IsConnected)
            {
                m_FTPClient.Disconnect();
                filetreeView.Nodes.Clear();
                devicefiletreeView.Nodes.Clear();
                logactivitylistBox.Items.Clear();
                m_FTPFileList.Clear();
                livedisplaytimer.Enabled = false;
                livedisplaystatustextBox.Text = LangCVT[49];

                Thread.Sleep(3000);
            }

            if (ftpip == "")
            {
                MessageBox.Show("Please enter an IP address.");
                ftpconnectbtn.Enabled = true;
                Cursor = Cursors.Default;
                return;
            }
            if (user == "")
            {
                MessageBox.Show("Please enter an user name.");
                ftpconnectbtn.Enabled = true;
                Cursor = Cursors.Default;
                return;
            }
            if (pswd == "")
            {
                MessageBox.Show("Please enter the password.");
                ftpconnectbtn.Enabled = true;
                Cursor = Cursors.Default;
                return;
            }

            m_statuslable.Visible = true;
            m_statuslable.Text = "Connect to " + ftpip + "...";
            Application.DoEvents();
            // The connect attempt, with m_FTPPort, is written to the FTP activity box before
            // Connect blocks.
            m_FTPManagerActivityTextBox.AppendText("\r\nConnect to " + ftpip +", port " + m_FTPPort.ToString() + "...");
            m_FTPClient.Connect(ftpip, user, pswd);
            if (!m_FTPClient.IsConnected)
            {
                m_statuslable.Text = "Can't establish connection";
                if ((m_FTPClient.ResponseString != null) && (m_FTPClient.ResponseString.Contains("530")))
                {
                    MessageBox.Show(m_FTPClient.ResponseString.Substring(m_FTPClient.ResponseString.IndexOf(" ") + 1));
                }

                m_statuslable.Visible = false;
                ftpconnectbtn.Enabled = true;
                Cursor = Cursors.Default;
                return;
            }
            m_statuslable.Text = "Connected";
            Application.DoEvents();
            m_statuslable.Visible = false;

            // An empty path asks for the server's root listing, which is read back from
            // m_FTPFileList.
            ArrayList myfiles = GetFileList("", ftpip, user, pswd); 
            m_FTPFileList.Clear();
            CreateFTPFileList("", myfiles);
            devicefiletreeView.Nodes.Clear();

            for (j=0; j<m_FTPFileList.Count; j++)
            {
                FTPFile_S item = (FTPFile_S)m_FTPFileList[j];

                // "USB HD2" also contains "USB HD", so the first branch excludes it and the second
                // branch labels it. Names matching none of the four folder patterns get no node.
                if (item.fileName.Contains("USB HD") && !item.fileName.Contains("USB HD2"))
                {
                   TreeNode newN = new TreeNode();

                    newN.Text = "USB HD";
                    i = newN.Text.Length;
                    // Labels are right-padded with spaces to 15 characters. For example, "USB HD"
                    // (6 characters) gets 9 spaces, and "Internal" (8 characters) gets 7, so the
                    // "<DIR>" column lines up.
                    i = 15 - i;
                    for(k=0; k<i; k++)
                    {
                        newN.Text = newN.Text + " ";
                    }
            
                    // The folder's FTP time stamp is shown as "MM-dd-yyyy HH:mm".
                    st = item.fileDT.Month.ToString("D2") + "-" +
                          item.fileDT.Day.ToString("D2") + "-" +
                          item.fileDT.Year.ToString() + " " +
                          item.fileDT.Hour.ToString("D2") + ":" +
                          item.fileDT.Minute.ToString("D2");
                    newN.Text = newN.Text + "<DIR>    " + st;


                    newN.ImageIndex = 0;
                    newN.StateImageIndex = 0;
                    devicefiletreeView.Nodes.Add(newN);
                }
                else if (item.fileName.Contains("USB HD2"))
                {
                    TreeNode newN = new TreeNode();

                    newN.Text = "USB HD2";
                    i = newN.Text.Length;
                    i = 15 - i;
                    for (k = 0; k < i; k++)
                    {
                        newN.Text = newN.Text + " ";
                    }

                    st = item.fileDT.Month.ToString("D2") + "-" +
                          item.fileDT.Day.ToString("D2") + "-" +
                          item.fileDT.Year.ToString() + " " +
                          item.fileDT.Hour.ToString("D2") + ":" +
                          item.fileDT.Minute.ToString("D2");
                    newN.Text = newN.Text + "<DIR>    " + st;


                    newN.ImageIndex = 0;
                    newN.StateImageIndex = 0;
                    devicefiletreeView.Nodes.Add(newN);
                }
                else if (item.fileName.Contains("CF Card"))
                {
                    TreeNode newN = new TreeNode();

                    newN.Text = "CF Card";
                    i = newN.Text.Length;
                    i = 15 - i;
                    for (k = 0; k < i; k++)
                    {
                        newN.Text = newN.Text + " ";
                    }

                    st = item.fileDT.Month.ToString("D2") + "-" +
                          item.fileDT.Day.ToString("D2") + "-" +
                          item.fileDT.Year.ToString() + " " +
                          item.fileDT.Hour.ToString("D2") + ":" +
                          item.fileDT.Minute.ToString("D2");
                    newN.Text = newN.Text + "<DIR>    " + st;


                    newN.ImageIndex = 0;
                    newN.StateImageIndex = 0;
                    devicefiletreeView.Nodes.Add(newN);
                }
                else if (item.fileName.Contains("SD Card"))
                {
                    TreeNode newN = new TreeNode();

                    // The "SD Card" folder is shown under the label "Internal".
                    newN.Text = "Internal";
                    i = newN.Text.Length;
                    i = 15 - i;
                    for (k = 0; k < i; k++)
                    {
                        newN.Text = newN.Text + " ";
                    }

                    st = item.fileDT.Month.ToString("D2") + "-" +
                          item.fileDT.Day.ToString("D2") + "-" +
                          item.fileDT.Year.ToString() + " " +
                          item.fileDT.Hour.ToString("D2") + ":" +
                          item.fileDT.Minute.ToString("D2");
                    newN.Text = newN.Text + "<DIR>    " + st;


                    newN.ImageIndex = 0;
                    newN.StateImageIndex = 0;
                    devicefiletreeView.Nodes.Add(newN);
                }
            }

             // Sort orders the root nodes by their text, so the padded labels decide the order.
             devicefiletreeView.Sort();

             // The login is saved with the FTP-tab combos as primary and the log-tab combos as the
             // mirror, the reverse of remotebtn_Click.
             UpdateDeviceLogin(ftpipcomboBox, ftpusercomboBox, deviceipcomboBox, deviceusernamecomboBox);


            Cursor = Cursors.Default;
            ftpconnectbtn.Enabled = true;
            uploadbtn.Enabled = true;
            downloadbtn.Enabled = true;
            ftpkeepalivetimer.Enabled = true;
        }

        /// <summary>
        /// Loads saved logins into m_DeviceLogin. The file has one "IP:&lt;address&gt;" line, then
        /// one line for each user name, for every address, which is the format UpdateDeviceLogin
        /// writes.
        /// </summary>
        private void ReadDeviceLogin()
        {
            int index = -1;

            // The reader is created outside the try, so a missing or unreadable file throws to the
            // caller instead of being swallowed.
            StreamReader sr = new StreamReader(APPLICATIONDATAFOLDER + m_DeviceLoginName);
            try
            {
                string st;
                st = sr.ReadLine();
                while (st != null)
                {
                    // Reading stops with a message once the slot index has passed 30.
                    if (index > 30)
                    {
                        MessageBox.Show("Maximum 100 Device IP is allowed.");
                        break;
                    }

                    // An "IP:" line moves to the next slot. It fills the address only if that slot
                    // is still empty, keeping the text after the first colon.
                    if (st.Contains("IP:"))
                    {
                        index++;
                        if (m_DeviceLogin[index].ip == "")
                        {
                            m_DeviceLogin[index].ip = st.Substring(st.IndexOf(':')+1);
                        }
                    }
                    else if (m_DeviceLogin[index].ip != "")
                    {
                        // A user line before any "IP:" line indexes slot -1 and throws. The catch
                        // then ends reading with earlier slots kept.
                        m_DeviceLogin[index].users.Add((string)st);
                    }
                    st = sr.ReadLine();
                }
            }
            catch
            {
            }

            sr.Close();
            sr.Dispose();
            sr = null;

        }

        /// <summary>
        /// Records the address and user in the first pair of combos as a saved login, adds new
        /// entries to both pairs, and rewrites the login file when anything changed. Slots are
        /// filled in order, so the first empty slot marks the end of the saved data.
        /// </summary>
        private void UpdateDeviceLogin(ComboBox ipcombox, ComboBox usercombbox, ComboBox ip2combox, ComboBox user2combox)
        {
            try
            {
                int i, j;
                bool updateflag = true;
                bool newip = true;

                // Searches up to 30 slots for the address and stops at the first empty slot. If no
                // match is found, i is left at that empty slot, or at 30 when all are used.
                for (i = 0; i < 30; i++)
                {
                    if (m_DeviceLogin[i].ip == ipcombox.Text)
                    {
                        newip = false;
                        updateflag = true;
                        // A user name already in the combo counts as known. In that case nothing
                        // is added and the file is not rewritten.
                        for (j = 0; j < usercombbox.Items.Count; j++)
                        {
                            if ((string)usercombbox.Items[j] == usercombbox.Text)
                            {
                                updateflag = false;
                                break;
                            }
                        }
                        if (!updateflag)
                        {
                            break;
                        }

                        // A new user for a known address goes into the slot and into both user
                        // combos.
                        m_DeviceLogin[i].users.Add(usercombbox.Text);
                        usercombbox.Items.Add(usercombbox.Text);
                        user2combox.Items.Add(usercombbox.Text);
                        break;
                    }
                    else if (m_DeviceLogin[i].ip == "")
                    {
                        break;
                    }
                }

                // For a new address, i is the free slot from the search, and both user combos are
                // reset to hold only the current user. When all 30 slots are full,
                // m_DeviceLogin[30] may throw, which the catch swallows.
                if (newip)
                {
                    ipcombox.Items.Add(ipcombox.Text);
                    ip2combox.Items.Add(ipcombox.Text);
                    usercombbox.Items.Clear();
                    usercombbox.Items.Add(usercombbox.Text);
                    user2combox.Items.Clear();
                    user2combox.Items.Add(usercombbox.Text);
                    m_DeviceLogin[i].ip = ipcombox.Text;
                    if (usercombbox.Items.Count > 0)
                    {
                        for (j = 0; j < usercombbox.Items.Count; j++)
                        {
                            m_DeviceLogin[i].users.Add(usercombbox.Items[j]);
                        }
                    }
                }

                // updateflag starts true, so it stays true for a new address. The file is
                // rewritten only for a new address or a new user.
                if (updateflag || newip)
                {
                    if (File.Exists(APPLICATIONDATAFOLDER + m_DeviceLoginName))
                    {
                        File.Delete(APPLICATIONDATAFOLDER + m_DeviceLoginName);
                    }

                    StreamWriter sw = new StreamWriter(APPLICATIONDATAFOLDER + m_DeviceLoginName);

                    // All filled slots are written back in the "IP:" plus user-lines format that
                    // ReadDeviceLogin parses, stopping at the first empty slot.
                    for (i = 0; i < 30; i++)
                    {
                        if (m_DeviceLogin[i].ip == "")
                        {
                            break;
                        }

                        sw.WriteLine("IP:" + m_DeviceLogin[i].ip);
                        for (j = 0; j < m_DeviceLogin[i].users.Count; j++)
                        {
                            sw.WriteLine(m_DeviceLogin[i].users[j]);
                        }
                    }

                    sw.Close();
                    sw.Dispose();
                    sw = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The FTP-tab version of deviceipcomboBox_SelectedIndexChanged. It has the same slot-index
        /// pairing and clears the password.
        /// </summary>
        private void ftpipcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = ftpipcomboBox.SelectedIndex;

                ftpusercomboBox.Items.Clear();
                for (int i = 0; i < m_DeviceLogin[index].users.Count; i++)
                {
                    ftpusercomboBox.Items.Add(m_DeviceLogin[index].users[i]);
                }
                if (ftpusercomboBox.Items.Count > 0)
                {
                    ftpusercomboBox.SelectedIndex = 0;
                }

                ftppswdtextBox.Text = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the local tree with one root node per logical drive, resets the local
        /// selection, and then repeats the FTP connect to refresh the device tree.
        /// </summary>
        private void updatelocallistbtn_Click(object sender, EventArgs e)
        {
            localmachinetreeView.Nodes.Clear();
            string[] drives = Environment.GetLogicalDrives();
            TreeNode tn;

            foreach (string str in drives)
            {
                tn = new TreeNode();
                tn.Text = str;
                tn.ImageIndex = 0;
                tn.SelectedImageIndex = 0;
                localmachinetreeView.Nodes.Add(tn);
            }
            m_LocalFile = "";
            m_LocalIsFile = false;

            // This reuses the full connect handler, so its field checks, reconnect delay and login
            // save all apply here too.
            ftpconnectbtn_Click(ftpconnectbtn, e);
        }

        /// <summary>
        /// Fills the double-clicked local node with the contents of the directory named by
        /// GetLocalFileName and expands it. Any failure, such as no selected node, is swallowed,
        /// and the cursor is always restored.
        /// </summary>
        private void localmachinetreeView_DoubleClick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                string sDirectory = GetLocalFileName();
                TreeNode selectedNode = localmachinetreeView.SelectedNode;
                TreeNode tn = selectedNode;
                FillDirectory(sDirectory, tn);
                tn.Expand();
            }
            catch
            {
            }

            Cursor = Cursors.Default;
        }
    }  
}
