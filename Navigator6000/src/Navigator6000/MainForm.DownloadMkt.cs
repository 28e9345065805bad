/*
 * Copies a file or a whole directory from the connected recorder's tree to a chosen local
 * directory, keeps or drops the FTP session, computes a temperature figure over rows of the Point
 * table, and builds a daily report from chosen data files. Downloads stop ftpkeepalivetimer and
 * wait while m_FTPKeepAlive is set, which the timer's tick does only during its probe, and then
 * restart the timer. Directory copies recurse through device tree nodes, treating ImageIndex 0 as
 * a directory, and set the shared fields m_SeletedNode and m_ExpandTree as they go. The daily
 * report fills MyDB from the chosen files and then exports it.
 */
using System;
using System.Windows.Forms;   // Application
using System.Collections;
using System.IO;
using System.Data;


namespace Navigator6000
{

	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Copies the remote item in m_SourceFile into the local directory in m_LocalFile. It takes
        /// the single-file path when m_SourceIsFile is true and the recursive directory path
        /// otherwise. The button stays disabled for the whole run. Every early return re-enables
        /// it, and the tail after the catch re-enables it, resets the source selection, restores
        /// the cursor and restarts the keep-alive timer.
        /// </summary>
        private void downloadbtn_Click(object sender, System.EventArgs e)
        {
            downloadbtn.Enabled = false;
            try
            {
                // An empty source means nothing was picked in the remote view, so the selection
                // flags are reset and the button re-enabled. The keep-alive timer has not been
                // touched yet, so there is nothing else to undo.
                if (m_SourceFile == "")
                {
                    MessageBox.Show("Please choose a file from the remote file view to download.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    m_SourceIsFile = false;
                    m_SourceFile = "";
                    downloadbtn.Enabled = true;
                    return;
                }
                // The local target must be a directory: m_LocalIsFile being true (a file node
                // chosen) or an empty path both stop here before any FTP work.
                if (m_LocalIsFile || m_LocalFile == "")
                {
                    MessageBox.Show("Please choose a directory from the local drive list. The selected node must be a directory.", "",
                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    downloadbtn.Enabled = true;
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                int i;
                // Connection details are taken trimmed from the FTP panel controls and passed
                // unchanged to DownloadFile or DownloadDirectoryFTP.
                String m_recdriveipaddr;
                String m_recdriveusername;
                String m_recdrivepassword;
                // Get Ip Address, User ID & Password.
                m_recdriveipaddr = ftpipcomboBox.Text.Trim();
                m_recdriveusername = ftpusercomboBox.Text.Trim();
                m_recdrivepassword = ftppswdtextBox.Text.Trim();


                // The keep-alive timer is stopped first so no new probe starts during the
                // transfer. The empty loop then spins while m_FTPKeepAlive is true, which
                // ftpkeepalivetimer_Tick sets only around its GetWorkingDirectory call.
                ftpkeepalivetimer.Enabled = false;
                do
                {
                }
                while (m_FTPKeepAlive == true);
                String sourcefilename, sourcecopydirname, sourcecopyfilename;
                DialogResult msgBoxResult;
                String msgBoxTitle;
                MessageBoxButtons msgButtons;
                String msgText;
                DialogResult msgBoxResult_2;
                String msgBoxTitle_2;
                MessageBoxButtons msgButtons_2;
                String msgText_2;
                long filesize;
                String servercopymsg, servercopymsg1, logfilemsg;
                int m_filedir;
                DialogResult msgBoxResult_server, msgBoxResult_local;
                String msgBoxTitle_server, msgBoxTitle_local;
                MessageBoxButtons msgButtons_server, msgButtons_local;
                String msgText_server, msgText_local;
                if (m_SourceIsFile == true)
                {
                    // Splits the remote path at its last backslash: for \rec\a.dat the name is
                    // a.dat and the directory later passed to ChangeDir is \rec. A path with no
                    // backslash makes LastIndexOf return -1 and the directory Substring throw,
                    // which the catch below reports.
                    sourcefilename = m_SourceFile.Substring(m_SourceFile.LastIndexOf('\\') + 1);
                    sourcecopydirname = m_SourceFile.Substring(0, m_SourceFile.LastIndexOf('\\'));
                    sourcecopyfilename = sourcefilename;
                    // sourcefilename is reused to hold the full local destination path, used only
                    // for the existence check. sourcecopyfilename keeps the bare name for the
                    // messages, the download and the log.
                    sourcefilename = m_LocalFile + "\\" + sourcefilename;
                    // Either branch asks for confirmation: a replace prompt when the file is
                    // already there, or a copy prompt when it is not. Answering No undoes the
                    // button, cursor and timer changes and returns without downloading.
                    if (File.Exists(sourcefilename) == true)
                    {
                        msgBoxTitle = "File Exists";
                        msgButtons = MessageBoxButtons.YesNo;
                        msgText = sourcecopyfilename + " exists in " + m_LocalFile + ". Replace it?";
                        msgBoxResult = MessageBox.Show(msgText, msgBoxTitle, msgButtons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        if (msgBoxResult == DialogResult.No)
                        {
                            downloadbtn.Enabled = true;
                            this.Cursor = Cursors.Default;
                            ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                    }
                    else
                    {
                        msgBoxTitle_2 = "Copy File";
                        msgButtons_2 = MessageBoxButtons.YesNo;
                        msgText_2 = "Copy " + sourcecopyfilename + " to " + m_LocalFile + ". Are you sure?";
                        msgBoxResult_2 = MessageBox.Show(msgText_2, msgBoxTitle_2, msgButtons_2, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        if (msgBoxResult_2 == DialogResult.No)
                        {
                            downloadbtn.Enabled = true;
                            this.Cursor = Cursors.Default;
                            ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                    }
                    // DoEvents lets the form repaint after the dialog closes, before the status
                    // label (text LangCVT[51]) and a 0 to 100 progress bar are shown.
                    Application.DoEvents();
                    m_statuslable.Visible = true;
                    m_statuslable.Text = LangCVT[51];


                    m_statusprogressbar.Visible = true;
                    m_statusprogressbar.Maximum = 100;
                    m_statusprogressbar.Value = 0;
                    // The size is looked up by full path in m_FTPFileList, the remote listing. The
                    // first matching entry wins, and 0 is passed if none matches.
                    filesize = 0;
                    for (i = 0; i < m_FTPFileList.Count; i++)
                    {
                        if (((FTPFile_S)m_FTPFileList[i]).path == m_SourceFile)
                        {
                            filesize = ((FTPFile_S)m_FTPFileList[i]).fileSize;
                            break;
                        }
                    }
                    //                                 Change FTP directory to source directory (device)
                    m_FTPClient.ChangeDir(sourcecopydirname);
                    //                                 Copy the selected file in the device to Local directory
                    if (DownloadFile(sourcecopyfilename, (m_LocalFile + "\\"), filesize,
                                 m_recdriveipaddr, m_recdriveusername, m_recdrivepassword) == false)
                    {
                        // A false result from DownloadFile only shows a message. The status
                        // controls are still hidden, the local tree refreshed and the copy logged
                        // afterwards.
                        MessageBox.Show("Donwload file failed.");
                    }
                    m_statuslable.Visible = false;
                    m_statusprogressbar.Visible = false;
                    //                                 Read lists from Local Directory (destination)
                    localmachinetreeView_DoubleClick(localmachinetreeView, new System.EventArgs());
                    // The log entry names the copied file and the recorder address.
                    logfilemsg = sourcecopyfilename + " copied via FTP from recorder " + m_recdriveipaddr;
                    WriteToLogFile(logfilemsg);
                }
                else
                {
                    // For a directory, the remote path is cut at its last backslash, and the last
                    // segment of what remains becomes the directory name: \rec\run1\ gives
                    // \rec\run1 and then run1. servercopymsg1 keeps the original local parent for
                    // the prompts.
                    sourcefilename = m_SourceFile.Substring(0, m_SourceFile.LastIndexOf('\\'));
                    servercopymsg = sourcefilename;
                    servercopymsg1 = m_LocalFile;
                    m_filedir = sourcefilename.LastIndexOf('\\');
                    if (m_filedir != -1)
                    {
                        sourcefilename = sourcefilename.Substring(m_filedir + 1);
                    }
                    // The directory name is appended to m_LocalFile with exactly one separator, so
                    // C:\out\ and C:\out both become C:\out\run1. m_LocalFile keeps this new value
                    // after the click ends.
                    if (m_LocalFile.EndsWith("\\"))
                    {
                        m_LocalFile = m_LocalFile + sourcefilename;
                    }
                    else
                    {
                        m_LocalFile = m_LocalFile + "\\" + sourcefilename;
                    }
                    // A missing target is created only after the user confirms the copy. An
                    // existing one needs a replace confirmation instead.
                    if (Directory.Exists(m_LocalFile) == false)
                    {
                        msgBoxTitle_server = "Copy Directory";
                        msgButtons_server = MessageBoxButtons.YesNo;
                        msgText_server = "Copy " + sourcefilename + " to " + servercopymsg1 + ". Are you sure?";
                        msgBoxResult_server = MessageBox.Show(msgText_server, msgBoxTitle_server, msgButtons_server, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        if (msgBoxResult_server == DialogResult.No)
                        {
                            downloadbtn.Enabled = true;
                            this.Cursor = Cursors.Default;
                            ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                        Directory.CreateDirectory(m_LocalFile);
                    }
                    else
                    {
                        msgBoxTitle_local = "Directory Exists";
                        msgButtons_local = MessageBoxButtons.YesNo;
                        msgText_local = sourcefilename + " exists in " + servercopymsg1 + ". Replace it?";
                        msgBoxResult_local = MessageBox.Show(msgText_local, msgBoxTitle_local, msgButtons_local, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        if (msgBoxResult_local == DialogResult.No)
                        {
                            downloadbtn.Enabled = true;
                            this.Cursor = Cursors.Default;
                            ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                    }
                    // The local tree's double-click handler runs for the current selection, and
                    // then the first child whose text starts with the directory name becomes the
                    // selection that DownloadDirectoryFTP receives. Matching is by prefix, so a
                    // child such as run10 listed before run1 is taken. With no match the selection
                    // stays on the parent.
                    localmachinetreeView_DoubleClick(localmachinetreeView, null);
                    for (i = 0; i < localmachinetreeView.SelectedNode.Nodes.Count; i++)
                    {
                        if (localmachinetreeView.SelectedNode.Nodes[i].Text.StartsWith(sourcefilename))
                        {
                            localmachinetreeView.SelectedNode = localmachinetreeView.SelectedNode.Nodes[i];
                            break;
                        }
                    }
                    Application.DoEvents();
                    m_statuslable.Visible = true;
                    m_statuslable.Text = LangCVT[51];

                    m_statusprogressbar.Visible = true;
                    //                                 Download directory path from recorder.
                    DownloadDirectoryFTP(localmachinetreeView.SelectedNode, devicefiletreeView.SelectedNode, m_recdriveipaddr,
                                              m_recdriveusername, m_recdrivepassword, m_LocalFile);
                    m_statuslable.Visible = false;
                    m_statusprogressbar.Visible = false;
                    // After the recursive download, ExpandNode walks the new local directory node
                    // so its subdirectories are opened in the tree.
                    ExpandNode(localmachinetreeView.SelectedNode);
                    logfilemsg = sourcefilename + " copied via FTP from recorder " + m_recdriveipaddr;
                    WriteToLogFile(logfilemsg);
                }
                //         else Source is Directory
            }
            //         try
            catch (Exception ex)
            {
                // Any exception in the steps above is shown as a message and then falls through to
                // the common reset below.
                MessageBox.Show(ex.Message);
            }
            // This reset runs after both normal completion and a caught exception. The early
            // returns above each do their own partial version.
            m_SourceIsFile = false;
            m_SourceFile = "";
            downloadbtn.Enabled = true;
            this.Cursor = Cursors.Default;
            ftpkeepalivetimer.Enabled = true;
        }
        /// <summary>
        /// Recursively copies every child of deviceNode into the local folder localF. Children with
        /// ImageIndex 0 are treated as directories: they are created locally and descended into,
        /// and the rest are downloaded as files. m_ExpandTree is held false while children are
        /// processed and set true on return. Each nested call's final true is cleared again by the
        /// caller's loop, so it only stays true once the outermost call finishes.
        /// </summary>
        public void DownloadDirectoryFTP(TreeNode pcNode, TreeNode deviceNode, String ip, String userid, String password, String localF)
        {
            int i, j;
            String m_destPath = "";
            String m_SourcePath = "";
            m_ExpandTree = false;
            m_SeletedNode = deviceNode;
            // m_SeletedNode is set to deviceNode first, and for a directory node
            // devicefiletreeView_DoubleClick runs before deviceNode.Nodes is walked.
            if (deviceNode.ImageIndex == 0)
            {
                devicefiletreeView_DoubleClick(devicefiletreeView, null);
            }
            // The keep-alive timer is switched off at every level. This method never turns it back
            // on, leaving that to the caller.
            ftpkeepalivetimer.Enabled = false;
            for (i = 0; i < deviceNode.Nodes.Count; i++)
            {
                // localPath restarts from localF for each child, so one subdirectory's name never
                // accumulates into the next sibling's path.
                String localPath = localF;
                m_destPath = "";
                m_SourcePath = "";
                TreeNode tn = deviceNode.Nodes[i];
                // Each child is stored in m_SeletedNode just before GetTVFileName reads the device
                // tree. The returned path is then trimmed the same way as in the click handler.
                m_SeletedNode = tn;
                m_destPath = GetTVFileName(devicefiletreeView);

                if (tn.ImageIndex == 0)
                {
                    j = -1;
                    // For \rec\run1\sub\ this yields sub, which is appended to localPath with one
                    // separator and created if absent.
                    m_SourcePath = m_destPath.Substring(0, m_destPath.LastIndexOf('\\'));
                    j = m_SourcePath.LastIndexOf('\\');
                    if (j != -1)
                    {
                        m_SourcePath = m_SourcePath.Substring(j + 1);
                    }
                    if (localPath.EndsWith("\\"))
                    {
                        localPath = localPath + m_SourcePath;
                    }
                    else
                    {
                        localPath = localPath + "\\" + m_SourcePath;
                    }
                    if (Directory.Exists(localPath) == false)
                    {
                        Directory.CreateDirectory(localPath);
                    }
                    // The local tree handler runs before the recursive call. That call is handed
                    // the local tree's current SelectedNode, the child device node and the
                    // extended localPath.
                    localmachinetreeView_DoubleClick(localmachinetreeView, null);
                    DownloadDirectoryFTP(localmachinetreeView.SelectedNode, tn, ip, userid, password, localPath);
                }
                //         if (tn.ImageIndex == 0)

                else
                {
                    // A file's bare name comes from the same trim: drop everything after the final
                    // backslash, then take the last remaining segment.
                    m_SourcePath = m_destPath.Substring(0, m_destPath.LastIndexOf('\\'));
                    String filenameonly = m_SourcePath.Substring(m_SourcePath.LastIndexOf("\\") + 1);

                    m_statusprogressbar.Value = 0;
                    //                                         Get file size to be downloaded from FTP file list.
                    long filesize = 0;

                    // Unlike the single-file path, the size here is matched by file name alone.
                    // The first listing entry with that name supplies it, or 0 is used if there is
                    // none.
                    for (j = 0; j < m_FTPFileList.Count; j++)
                    {
                        if (((FTPFile_S)m_FTPFileList[j]).fileName == filenameonly)
                        {
                            filesize = ((FTPFile_S)m_FTPFileList[j]).fileSize;
                            break;
                        }
                    }
                    // Each file is downloaded into localPath, and the local tree handler reruns
                    // after it whatever DownloadFile returns.
                    DownloadFile(filenameonly, localPath + "\\", filesize,
                                 ip, userid, password);
                    localmachinetreeView_DoubleClick(localmachinetreeView, new System.EventArgs());
                }
                //         if (tn.ImageIndex == 0) else


                m_ExpandTree = false;
            }


            m_ExpandTree = true;
        }
        /// <summary>
        /// Depth-first walk over node's children. Each child with ImageIndex 0 is selected, passed
        /// to the local tree's double-click handler and then expanded in turn through the tree's
        /// SelectedNode. The selection is left on the last directory visited, not restored to node.
        /// </summary>
        private void ExpandNode(TreeNode node)
        {
            int i;
            for (i = 0; i < node.Nodes.Count; i++)
            {
                if (node.Nodes[i].ImageIndex == 0)
                {
                    localmachinetreeView.SelectedNode = node.Nodes[i];
                    localmachinetreeView_DoubleClick(localmachinetreeView, null);
                    ExpandNode(localmachinetreeView.SelectedNode);
                }
            }
        }
        /// <summary>
        /// Drops the FTP session if one is open and returns the panel to its unconnected state:
        /// views and the remote file list cleared, both timers stopped, transfer buttons disabled.
        /// Clearing m_FTPKeepAlive also lets the download wait loop pass.
        /// </summary>
        private void ftpdisconnectbtn_Click(object sender, System.EventArgs e)
        {
            if (m_FTPClient.IsConnected == true)
            {
                m_FTPClient.Disconnect();
            }
            filetreeView.Nodes.Clear();
            devicefiletreeView.Nodes.Clear();
            logactivitylistBox.Items.Clear();
            m_FTPFileList.Clear();
            livedisplaytimer.Enabled = false;
            livedisplaystatustextBox.Text = LangCVT[49];
            ftpkeepalivetimer.Enabled = false;
            m_FTPKeepAlive = false;
            uploadbtn.Enabled = false;
            downloadbtn.Enabled = false;


            m_FTPManagerActivityTextBox.AppendText("\r\n");

        }
        /// <summary>
        /// Any edit to the address clears the user list, user name and password, so credentials
        /// from a previous address are not kept. When the text is exactly 13 characters, the first
        /// item equal to it is selected.
        /// </summary>
        private void ftpipcomboBox_TextChanged(object sender, System.EventArgs e)
        {
            ftpusercomboBox.Items.Clear();
            ftpusercomboBox.Text = "";
            ftppswdtextBox.Text = "";
            if (ftpipcomboBox.Text.Length == 13)
            {
                for (int index = 0; index < ftpipcomboBox.Items.Count; index++)
                {
                    if ((string)ftpipcomboBox.Items[index] == ftpipcomboBox.Text)
                    {
                        ftpipcomboBox.SelectedIndex = index;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// The timer is disabled for the duration of the tick so it cannot fire again mid-probe.
        /// m_FTPKeepAlive is true only around GetWorkingDirectory, which is what the download wait
        /// loop watches. If the client then reports disconnected, the panel is torn down like the
        /// disconnect button and the timer is left off; otherwise the timer is re-armed.
        /// </summary>
        private void ftpkeepalivetimer_Tick(object sender, System.EventArgs e)
        {
            ftpkeepalivetimer.Enabled = false;
            m_FTPKeepAlive = true;
            m_FTPClient.GetWorkingDirectory();
            m_FTPKeepAlive = false;
            if (m_FTPClient.IsConnected == false)
            {
                livedisplaytimer.Enabled = false;
                ftpkeepalivetimer.Enabled = false;
                filetreeView.Nodes.Clear();
                devicefiletreeView.Nodes.Clear();
                logactivitylistBox.Items.Clear();
                m_FTPFileList.Clear();
                livedisplaystatustextBox.Text = LangCVT[49];
                m_FTPManagerActivityTextBox.AppendText("\r\nDisconnected");
                m_FTPManagerActivityTextBox.AppendText("\r\n");
                uploadbtn.Enabled = false;
                downloadbtn.Enabled = false;
                // Controls named ConfigCompareCtl in the top panel are disposed before the panel's
                // whole collection is cleared.
                for (int index = 0; index < configactivitytoppanel.Controls.Count; index++)
                {
                    if (configactivitytoppanel.Controls[index].Name == "ConfigCompareCtl")
                    {
                        configactivitytoppanel.Controls[index].Dispose();
                    }
                }
                configactivitytoppanel.Controls.Clear();

            }
            else
            {
                ftpkeepalivetimer.Enabled = true;
            }
        }

        private void MKTChannelscomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A channel change clears the previous result, so a value for one channel is never
            // shown under another.
            mkttextBox.Text = "";
        }
        // Convert Degree Fahrenheit to Absolute Temperature (Kelvin)
        public static double TempToKelvin(double value)
        {
            // Fahrenheit to kelvin: 212 gives (212 - 32) / 1.8 + 273.15 = 373.15.
            return ((value - 32) / 1.8 + 273.15d);
        }
        public static double PowerOfE(double value)
        {
            // e raised to value; used for each sample's term exp(ratio / T).
            return System.Math.Pow(System.Math.E, value);
        }
        /// <summary>
        /// Reduces the accumulated sums to a kelvin result: m_HeatActGasConstantRatio / ln(sum /
        /// count). If every sample has the same kelvin T, the mean is e^(ratio/T), its log is
        /// ratio/T, and the result is T itself. With zero samples the mean is 0/0, which is NaN,
        /// and so is the result.
        /// </summary>
        public static double GetMKT(S_MKT mkt)
        {
            return m_HeatActGasConstantRatio / Math.Log(mkt.TotalDataTemperature / (double)mkt.TotalSamples);
        }


        // Convert Absolute Temperature (Kelvin) to Degree Fahrenheit 

        public static double KelvinToTemp(double value)
        {
            // Inverse of TempToKelvin: 373.15 gives 100 * 1.8 + 32 = 212.
            return ((value - 273.15d) * 1.8 + 32);
        }




        /// <summary>
        /// Computes the figure for the channel chosen in MKTChannelscomboBox over a set of rows of
        /// the Point table and writes it, in Fahrenheit, into mkttextBox. Each reading is taken as
        /// Fahrenheit, converted to kelvin, turned into exp(ratio / T) and summed. GetMKT then
        /// reduces the sum and count.
        /// </summary>
        private void mktbtn_Click(object sender, System.EventArgs e)
        {
            int i; 
            int xIndex;
            double newMkt = 0.0;
            double newMktTemp = 0.0;
            int cIndex = 0;
            string s = "";
            ArrayList selectedRowIndexs = new ArrayList();
            ArrayList selectedRangeIndexs = new ArrayList(); 
            ArrayList rowIndex = new ArrayList();
            MainForm.S_MKT mkt;
			mkt = new MainForm.S_MKT();
			mkt.TotalSamples = 0;
			mkt.TotalDataTemperature = 0.0d;
			try
			{
			    // The channel's column is found by name. The last matching column wins, and if
			    // none matches, cIndex stays 0, the first column.
			    string text = (string)MKTChannelscomboBox.SelectedItem;
			    i = 0;
			    while (i < MyDB.MyDataSet.Tables["Point"].Columns.Count)
			    {
			        if (MyDB.MyDataSet.Tables["Point"].Columns[i].ColumnName.Equals(text))
			        {
			            cIndex = i;
			        }
			        i++;

			    }
			    i = 0;
			    // Grid row i is taken as table row i when collecting the selected rows.
			    while (i < MyDB.MyDataSet.Tables["Point"].Rows.Count)
			    {
			        if (dataGrid.IsSelected(i))
			        {
			            selectedRowIndexs.Add(i);
			        }
			        i++;
			    }
			    int startIndex = 0;
			    int stopIndex = 0;
			    // When a date or time fill box is ticked, GetSelectedRange supplies an inclusive
			    // start and stop index. A false result ends the click with no message and no
			    // change to mkttextBox.
			    if (fillDateCheckbox.Checked || fillTimeCheckbox.Checked)
			    {
			        if (!GetSelectedRange(ref startIndex, ref stopIndex))
			        {
			            return;
			        }
			        i = startIndex;
			        while (i <= stopIndex)
			        {
			            selectedRangeIndexs.Add(i);
			            i++;
			        }
			    }
			    // Row priority: with the filter box ticked, only grid-selected rows are used, and
			    // having none selected is an error. Otherwise a date/time range is used if one was
			    // built, then grid-selected rows. If the chosen set is still empty, every row of
			    // the table is used.
			    if (filterselectioncheckBox.Checked)
			    {
			        if (selectedRowIndexs.Count == 0)
			        {
			            string text2 = "Error";

			            MessageBoxButtons buttons = MessageBoxButtons.OK;
			            MessageBox.Show("No row is selected. Please select the rows that you want to export by clicking the row.", text2, buttons, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			            return;
			        }
			        i = 0;
			        while (i < selectedRowIndexs.Count)
			        {
			            rowIndex.Add(selectedRowIndexs[i]);
			            i++;
			        }
			    }
			    else if (selectedRangeIndexs.Count > 0)
			    {
			        i = 0;
			        while (i < selectedRangeIndexs.Count)
			        {
			            rowIndex.Add(selectedRangeIndexs[i]);
			            i++;
			        }
			    }
			    else
			    {
			        i = 0;
			        while (i < selectedRowIndexs.Count)
			        {
			            rowIndex.Add(selectedRowIndexs[i]);
			            i++;
			        }
			    }
			    if (rowIndex.Count == 0)
			    {
			        i = 0;
			        while (i < MyDB.MyDataSet.Tables["Point"].Rows.Count)
			        {
			            rowIndex.Add(i);
			            i++;
			        }
			    }
			    for (xIndex = 0; xIndex < rowIndex.Count; xIndex++)
			    {
			        // double.Parse of a non-numeric cell throws, and the empty catch below then
			        // ends the click with mkttextBox left as it was.
			        s = MyDB.MyDataSet.Tables["Point"].Rows[(int)rowIndex[xIndex]][cIndex].ToString();
			        double thisreading = double.Parse(s);
			        // Convert to absolute temperature in kelvin                     
			        double convertedTemp;
			        convertedTemp = TempToKelvin(thisreading);
			        // Calculate Power of e                     
			        double dataTemp;
			        // The sum grows by one exp(ratio / T) term per row, with T in kelvin; 32 F
			        // becomes 273.15 K before this step.
			        dataTemp = PowerOfE((m_HeatActGasConstantRatio / convertedTemp));

			        mkt.TotalDataTemperature = ((double)mkt.TotalDataTemperature + dataTemp);
			        mkt.TotalSamples = mkt.TotalSamples + 1;
			    }
			    newMkt = MainForm.GetMKT(mkt);
			    // Convert from Kelvin to Fahrenheit                  
			    newMktTemp = MainForm.KelvinToTemp(newMkt);
			    // Decimals sets the digits after the point: with Decimals 2 the format is F2, so
			    // 77.126 shows as 77.13.
			    mkttextBox.Text = newMktTemp.ToString("F" + Decimals.ToString());

			}
			catch
			{
            }
        }






        /// <summary>
        /// Loads the data files picked in AppOpenFileDlg into MyDB through ReadDBForDailyReport,
        /// builds the per-channel daily report from them and exports it. Open controls are disabled
        /// while it runs and re-enabled at the end, after the empty catch has absorbed any
        /// exception.
        /// </summary>
        private void dailyreportmenuItem_Click(object sender, System.EventArgs e)
        {
            int lp;
            // A logged-out user only gets the re-login message. Nothing has been disabled yet, so
            // nothing needs restoring.
            if (IsUserLoggedOut())
            {
                ShowReLoginMsg();
                return;
            }
            openButton.Enabled = false;
            menuOpen.Enabled = false;
            dailyreportmenuItem.Enabled = false;

            try
            {
                AppOpenFileDlg m_dlg = new AppOpenFileDlg();
                m_dlg.ChangeLanguage();

                if (m_dlg.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    // newButton_Click runs with the menu's sender and args before any file is
                    // added to m_SelectedFiles.
                    newButton_Click(sender, e);
                    for (lp = 0; lp < m_dlg.m_SelectedFiles.Count; lp++)
                    {
                        string s;
                        s = (String)m_dlg.m_SelectedFiles[lp];
                        // Only paths that still exist are added. Each is opened read-only with
                        // shared reads just to get its length, which goes into FileSizes at the
                        // same index as its name in FileNames, and into TotalSize.
                        if (File.Exists(s))
                        {
                            FileStream fs = new FileStream(s, FileMode.Open, FileAccess.Read, FileShare.Read);
                            long newsize = fs.Length;
                            m_SelectedFiles.FileNames.Add(s);
                            m_SelectedFiles.FileSizes.Add(newsize);
                            m_SelectedFiles.TotalSize = m_SelectedFiles.TotalSize + newsize;
                            fs.Close();
                            fs = null;
                        }
                    }
                    // End for

                    if (m_SelectedFiles.FileNames.Count == 0)
                    {
                        // If none of the chosen files exists, the dialog is disposed and the
                        // controls re-enabled before returning.
                        m_dlg.Dispose();
                        m_dlg = null;

                        openButton.Enabled = true;
                        menuOpen.Enabled = true;
                        dailyreportmenuItem.Enabled = true;
                        return;
                    }
                    else
                    {
                        // The database is created on first use and reused by later reports.
                        if (MyDB == null)
                        {
                            MyDB = new DB();
                            MyDB.Create();
                        }
                        for (lp = 0; lp < m_SelectedFiles.FileNames.Count; lp++)
                        {
                            // m_FileOpened is set to the first listed file that exists at this
                            // point.
                            m_FileOpened = (string)m_SelectedFiles.FileNames[lp];
                            if (File.Exists(m_FileOpened))
                            {
                                break;
                            }
                        }

                        // The file is read byte by byte until the two-byte sequence 0x55 then 0xAA
                        // is found. A file without it makes ReadByte throw at end of stream, and
                        // the outer catch then skips to the final cleanup.
                        FileStream fs1 = new FileStream(m_FileOpened, FileMode.Open, FileAccess.Read);
                        BinaryReader br = new BinaryReader(fs1);
                        bool readed = false;
                        byte b1, b2;

                        //                                         Read input file until first data from the data file.
                        while (true)
                        {
                            b1 = br.ReadByte();

                            if (b1 == (byte)0x55)
                            {
                                b2 = br.ReadByte();
                                if (b2 == (byte)0xAA)
                                {
                                    break;
                                }
                            }
                        }

                        readed = true;
                        if (readed == false)
                        {
                            MessageBox.Show(" Incorrect File Format.");
                            m_dlg.Dispose();
                            m_dlg = null;
                            openButton.Enabled = true;
                            menuOpen.Enabled = true;
                            dailyreportmenuItem.Enabled = true;
                            Cursor = Cursors.Default;
                            fs1.Close();
                            fs1.Dispose();
                            br.Close();
                            return;
                        } // End if
                        fs1.Close();
                        fs1.Dispose();
                        br.Close();


                        // All 18 channel report collections are emptied before reading, so values
                        // from a previous report are not carried over.
                        m_Chan1DailyReport.Clear();
                        m_Chan2DailyReport.Clear();
                        m_Chan3DailyReport.Clear();
                        m_Chan4DailyReport.Clear();

                        m_Chan5DailyReport.Clear();
                        m_Chan6DailyReport.Clear();
                        m_Chan7DailyReport.Clear();
                        m_Chan8DailyReport.Clear();

                        m_Chan9DailyReport.Clear();
                        m_Chan10DailyReport.Clear();
                        m_Chan11DailyReport.Clear();
                        m_Chan12DailyReport.Clear();

                        m_Chan13DailyReport.Clear();
                        m_Chan14DailyReport.Clear();
                        m_Chan15DailyReport.Clear();
                        m_Chan16DailyReport.Clear();

                        m_Chan17DailyReport.Clear();
                        m_Chan18DailyReport.Clear();

                        // For more than 200000 bytes in total, an endless progress dialog is shown
                        // 100 pixels down and right of the form's corner. DoEvents lets it paint
                        // before the blocking read.
                        if (m_SelectedFiles.TotalSize > 200000)
                        {
                            ProgressBarDlg = new EndlessProgressBarDlg();
                            ProgressBarDlg.Show();
                            ProgressBarDlg.BringToFront();
                            ProgressBarDlg.Location = new System.Drawing.Point(Location.X + 100, Location.Y + 100);
                            ProgressBarDlg.WaitLabel().Text = "Making Daily Report. Please wait......";
                            Application.DoEvents();
                        }
                        // All four grids are pointed at MyBlankTable while the data set is being
                        // filled.
                        dataGrid.DataSource = MyBlankTable;
                        alarmGrid.DataSource = MyBlankTable;
                        eventGrid.DataSource = MyBlankTable;
                        memoGrid.DataSource = MyBlankTable;

                        // Reads every selected file in order, the first with true as the third
                        // argument and the rest with false, each from m_FilePosition. m_Success
                        // holds the last file's result. Both outcomes break, so the body runs
                        // once, and only success leads to the last-sample update and the export.
                        while (true)
                        {
                            bool m_Success = false;
                            for (lp = 0; lp < m_SelectedFiles.FileNames.Count; lp++)
                            {

                                string newS;
                                newS = (String)m_SelectedFiles.FileNames[lp];
                                // m_FileOpened follows the file being read only while
                                // m_FilePosition is 0.
                                if (m_FilePosition == 0)
                                {
                                    m_FileOpened = newS;
                                }

                                if (lp == 0)
                                {
                                    m_Success = ReadDBForDailyReport(newS, MyDB.MyDataSet, true, m_FilePosition);
                                }
                                else
                                {
                                    m_Success = ReadDBForDailyReport(newS, MyDB.MyDataSet, false, m_FilePosition);
                                }

                                // After each read, once m_FilePosition has reached that file's
                                // recorded size, it is reset to 0 for the next file and
                                // FinishFileCount advances.
                                if (m_FilePosition >= (long)m_SelectedFiles.FileSizes[lp])
                                {
                                    m_FilePosition = 0;
                                    m_SelectedFiles.FinishFileCount = m_SelectedFiles.FinishFileCount + 1;
                                }
                                // End if

                            }
                            // End for
                            dataGrid.DataSource = MyDB.MyDataTable;
                            // Columns 22 to 24, the one at index Max_RecordDataChart, and 26 to 39
                            // get MappingType.Hidden after the data grid is bound to MyDataTable.
                            MyDB.MyDataSet.Tables["Point"].Columns[22].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[23].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[24].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[MainForm.Max_RecordDataChart].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[26].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[27].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[28].ColumnMapping = MappingType.Hidden;

                            MyDB.MyDataSet.Tables["Point"].Columns[29].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[30].ColumnMapping = MappingType.Hidden;

                            MyDB.MyDataSet.Tables["Point"].Columns[31].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[32].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[33].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[34].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[35].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[36].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[37].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[38].ColumnMapping = MappingType.Hidden;
                            MyDB.MyDataSet.Tables["Point"].Columns[39].ColumnMapping = MappingType.Hidden;
                            if (m_Success == false)
                            {
                                break;
                            }
                            if (m_Success == true)
                            {
                                UpdateDailyReportForLastSample();
                                ExportDailyReport();
                                break;
                            }
                        }
                    }

                    // Close the Open File Dialog
                    m_dlg.Dispose();
                    m_dlg = null;
                }
            }
            catch
            {
            }

            // The progress dialog exists only for large inputs. It is closed and released here on
            // every path that reaches the end, including after an exception.
            if (ProgressBarDlg != null)
            {
                ProgressBarDlg.Close();
                ProgressBarDlg.Dispose();
                ProgressBarDlg = null;
            }

            openButton.Enabled = true;
            menuOpen.Enabled = true;
            dailyreportmenuItem.Enabled = true;
            Cursor = Cursors.Default;

        }
    }
}
