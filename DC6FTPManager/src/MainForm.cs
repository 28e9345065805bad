/*
 * Runs a two-pane FTP file manager over a single FTPClient: chosen root folders of the server
 * appear in filetreeView, local drives appear in localmachinetreeView, and files are downloaded,
 * uploaded or deleted between them. Each node's text holds the name plus space-padded size and
 * date columns. GetTVFileName and GetLocalFileName rebuild paths by splitting that text on spaces,
 * so the node formats and the token counts they drop must change together. Mouse-up handlers store
 * the chosen remote and local paths in m_SourceFile and m_LocalFile for the button and menu
 * handlers to read. A keep-alive timer is paused around each transfer, and known server addresses
 * and user names persist in Devices.ini.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Collections;


namespace DC6FTPManager
{
    public partial class MainForm : Form
    {
        #region "Declaration"
        /// <summary>
        /// One saved server address and the user names used with it. ReadDeviceLogin and
        /// UpdateDeviceLogin map it to an "IP:" line in Devices.ini, followed by one line per user.
        /// </summary>
        public struct DeviceLogin_S
        {
            /// <summary>
            /// An empty string marks a free slot. Every loop over m_DeviceLogin stops at the first
            /// empty one, so used slots stay packed from index 0, in file and combo-box order.
            /// </summary>
            public string ip;
            /// <summary>
            /// Filled from file lines or combo items. The constructor gives every slot its own
            /// list, so Add never meets null.
            /// </summary>
            public ArrayList users;
        };

        /// <summary>
        /// One entry parsed from a raw LIST reply line by CreateFTPFileList or
        /// CreateDeletingFTPFileList.
        /// </summary>
        public struct FTPFile_S
        {
            /// <summary>
            /// False for directories, meaning a Unix line starting with 'd' or a DOS line whose
            /// third field is "&lt;DIR&gt;".
            /// </summary>
            public bool isFile;
            public string fileName;
            /// <summary>
            /// The listing directory joined to the name with a backslash, or the bare name when the
            /// listing was of the root (empty dir). downloadbtn_Click matches m_SourceFile against
            /// it to find the size.
            /// </summary>
            public string path;
            /// <summary>
            /// Byte count from the listing. It is 0 for DOS directories and is left at 0 by
            /// CreateDeletingFTPFileList, which parses no sizes.
            /// </summary>
            public long fileSize;
            /// <summary>
            /// For Unix lines the time of day is always 23:59, because ConvertFTPDTToFileDT
            /// replaces it. DOS lines keep their listed time.
            /// </summary>
            public DateTime fileDT;
        };

        public enum MinMaxEnum
        {
            MaxSize_DataArray = 300,
            Max_Devices = 30,
            Max_FileSizeLength = 15
        }

        /// <summary>
        /// Set from the clicked remote node's image: index 0 (folder icon) gives false and any
        /// other index gives true. Download branches on it, and upload refuses when it is true.
        /// </summary>
        public Boolean m_SourceIsFile = false;
        /// <summary>
        /// Same rule for the local tree. Download needs it false (a folder target) and upload needs
        /// it true.
        /// </summary>
        public Boolean m_LocalIsFile = false;
        /// <summary>
        /// Replaced in MainForm_Load by the product name, which is then searched for in the startup
        /// path.
        /// </summary>
        public string AppName = "\\Recorder FTPManager";
        /// <summary>
        /// Width of the size column. Size text is padded with spaces to this many characters, so
        /// "12 KB" (5 characters) gets 10 spaces; a text of 15 characters or more gets 5.
        /// </summary>
        public Int32 m_Max_FileSizeLength = 15;
        public Int32 m_Max_RootLength = 15;
        /// <summary>
        /// Remote node that GetTVFileName and filetreeView_DoubleClick read instead of the tree's
        /// SelectedNode while m_ExpandTree is false.
        /// </summary>
        public TreeNode m_SeletedNode = null;
        /// <summary>
        /// Fixed en-US culture, so dates built as month/day/year parse the same on any machine.
        /// </summary>
        private IFormatProvider DefaultCulture;
        /// <summary>
        /// Remote node currently painted with the highlight colour, remembered so BeforeSelect can
        /// restore it.
        /// </summary>
        public TreeNode m_DeviceNode = null;
        /// <summary>
        /// Same role as m_DeviceNode, for the local tree.
        /// </summary>
        public TreeNode m_LocalNode = null;
        /// <summary>
        /// Captured from filetreeView's background in MainForm_Load and used to un-highlight nodes
        /// in both trees.
        /// </summary>
        public Color m_DefColor;
        public Color m_HightLightColor;
        public string m_Version = "1.0.7";

        public int Max_Devices = 100;
        public DeviceLogin_S[] m_DeviceLogin;
        /// <summary>
        /// Remote path from the last mouse-up on filetreeView. Examples are "\\SD Card\\Logs\\" for
        /// a folder (trailing backslash kept) or "\\SD Card\\Logs\\a.txt" for a file; empty means
        /// nothing is chosen. Download clears it when done.
        /// </summary>
        public string m_SourceFile = "";
        /// <summary>
        /// Folder that holds Devices.ini and the help document, worked out in MainForm_Load.
        /// </summary>
        public string m_AppInitFilePath = "";
        /// <summary>
        /// Local path from the last mouse-up on localmachinetreeView, such as "C:\\" for a drive or
        /// "C:\\Docs\\notes.txt" for a file; empty means nothing is chosen.
        /// </summary>
        public string m_LocalFile = "";
        /// <summary>
        /// Single space used to split listing lines and node text with empty entries removed. Runs
        /// of padding vanish, but a name containing spaces falls into several tokens, which callers
        /// join again with one space.
        /// </summary>
        public char[] m_CharSeperator = new char[] { ' ' };

        /// <summary>
        /// Set in the constructor to the form's activity text box; connect, disconnect and
        /// lost-connection messages are appended to it.
        /// </summary>
        public static TextBox m_FTPManagerActivityTextBox;

        /// <summary>
        /// The only connection. The server's current directory is shared state, so each operation
        /// calls ChangeDir, directly or through GetFileList, before listing or transferring.
        /// </summary>
        public FTPClient m_FTPClient;
        /// <summary>
        /// Holds entries of the most recent listing only, because every CreateFTPFileList call
        /// clears it first. Downloads look up file sizes here, so it must describe the folder being
        /// downloaded from.
        /// </summary>
        public ArrayList m_FTPFileList;

        /// <summary>
        /// True for interactive use, where GetTVFileName and the remote double-click read the
        /// tree's SelectedNode and expand it. DownloadDirectoryFTP sets it false so they read
        /// m_SeletedNode instead and nodes stay collapsed.
        /// </summary>
        public Boolean m_ExpandTree = true;
        /// <summary>
        /// True only while ftpkeepalivetimer_Tick has its request running. Handlers that use the
        /// connection disable the timer and then spin on this flag.
        /// </summary>
        public Boolean m_FTPKeepAlive = false;

        /// <summary>
        /// Shown in the connect log line only; Connect is called without it.
        /// </summary>
        public int m_FTPPort = 21;

        /// <summary>
        /// Queue of folders still to be emptied and removed, used by DeleteDirecotryFTP.
        /// </summary>
        public static ArrayList m_ParentFolderDeletingFTPFiles;
        /// <summary>
        /// Entries of the one folder DeleteDirecotryFTP is currently clearing.
        /// </summary>
        public static ArrayList m_SubFolderDeletingFTPFiles;
        #endregion

        /// <summary>
        /// Prepares every login slot with an empty IP and its own user list before Load reads
        /// Devices.ini. The reading and filling code compares ip with "" and adds to users without
        /// null checks.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            m_DeviceLogin = new DeviceLogin_S[Max_Devices];
            for (int i = 0; i < Max_Devices; i++)
            {
                m_DeviceLogin[i].ip = "";
                m_DeviceLogin[i].users = new ArrayList();
            }

            m_FTPManagerActivityTextBox = ftpmanageractivitytextBox;
            m_FTPManagerActivityTextBox.Clear();
            m_FTPClient = new FTPClient();
            m_FTPFileList = new ArrayList();
            m_FTPKeepAlive = false;

            m_ParentFolderDeletingFTPFiles = new ArrayList();
            m_SubFolderDeletingFTPFiles = new ArrayList();
            DefaultCulture = new System.Globalization.CultureInfo("en-US", false);
        }

        /// <summary>
        /// Fills the server-address list from Devices.ini, selects the first address and lists
        /// local drives. Any exception is reported in a message box and skips the remaining steps
        /// inside the try.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = this.Text + " " + m_Version;

                AppName = System.Windows.Forms.Application.ProductName;
                // The settings folder is the startup path cut at the last occurrence of the
                // product name, with the name put back: startup "C:\\Tools\\App\\bin" with product
                // "App" gives "C:\\Tools\\App". When the name is absent, LastIndexOf gives -1 and
                // Substring throws into the catch.
                int index = System.Windows.Forms.Application.StartupPath.LastIndexOf(AppName);
                m_AppInitFilePath = System.Windows.Forms.Application.StartupPath.Substring(0, index) + AppName;

                if (System.IO.File.Exists(m_AppInitFilePath + "\\Devices.ini"))
                {
                    ReadDeviceLogin();
                }

                // Copies addresses in slot order up to the first free slot, so combo index i
                // matches m_DeviceLogin[i], which ipcomboBox_SelectedIndexChanged relies on.
                for (int i = 0; i < Max_Devices; i++)
                {
                    if (m_DeviceLogin[i].ip == "")
                    {
                        break;
                    }
                    ipcomboBox.Items.Add(m_DeviceLogin[i].ip);
                }

                if (ipcomboBox.Items.Count > 0)
                {
                    // Raises the selection handler, which loads this address's user names.
                    ipcomboBox.SelectedIndex = 0;
                }

                // Each drive becomes a top-level folder node whose text is the bare drive string.
                // GetLocalFileName uses level-0 text unchanged as the start of a path.
                string[] drives = System.Environment.GetLogicalDrives();
                foreach (string dr in drives)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = dr;
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    localmachinetreeView.Nodes.Add(tn);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("mainform_load" + ex.Message);
            }

            // Set after the try, so un-highlighting works even when loading failed.
            m_DefColor = filetreeView.BackColor;
            m_HightLightColor = Color.FromArgb(15655706);
        }

        /// <summary>
        /// Reads Devices.ini line by line. An "IP:" line opens the next slot with the text after
        /// its first colon, and any other line is a user name added to the slot last opened. A user
        /// line before the first "IP:" line indexes slot -1 and throws to MainForm_Load's catch.
        /// </summary>
        private void ReadDeviceLogin()
        {
            int i = -1;
            string str;
            
            StreamReader sr = new StreamReader(m_AppInitFilePath + @"\Devices.ini");
            str = sr.ReadLine();
            while (str != null)
            {
                if (i > Max_Devices)
                {
                    MessageBox.Show("Maximum 100 Device IP is allowed.");
                    break;
                }

                if (str.Contains("IP:"))
                {
                    i++;
                    // The constructor leaves every slot empty, so this always fills it. A repeated
                    // IP line takes a new slot rather than merging with the earlier one.
                    if (m_DeviceLogin[i].ip == "")
                    {
                        m_DeviceLogin[i].ip = str.Substring(str.IndexOf(':') + 1);
                    }

                }
                else
                {
                    if (m_DeviceLogin[i].ip != "")
                    {
                        m_DeviceLogin[i].users.Add(str);
                    }
                }
                str = sr.ReadLine();
            }

            sr.Close();
            sr.Dispose();
            sr = null;
        }

        /// <summary>
        /// Returns the raw LIST reply lines of dir, after changing the server's current directory
        /// to it when dir is not empty; an empty dir lists whatever the current directory is. When
        /// not connected, the client's last reply is shown and an empty list returned. Any
        /// exception also returns the list as it stood, usually empty.
        /// </summary>
        public ArrayList GetFileList(string dir, String ftpServerIP, String ftpUserID, string ftpPassword)
        {

            ArrayList lines = new ArrayList();
            try
            {
                if (dir != "")
                {
                    m_FTPClient.ChangeDir(dir);
                }
                if (m_FTPClient.IsConnected)
                {
                    lines = m_FTPClient.List();
                }
                else
                {
                    MessageBox.Show(m_FTPClient.ResponseString);
                }
            }
            catch
            {

            }
            return lines;
        }

        /// <summary>
        /// Builds a "month/day/year time" string and parses it with the en-US culture. A malformed
        /// part makes DateTime.Parse throw to the caller.
        /// </summary>
        private DateTime ConvertFTPDTToFileDT(string monS, string dayS, string years, string time, Boolean newFormat)
        {
            string mon = "1";
            string dt = "";
            // For Unix listings, the three-letter month becomes its number and the time is fixed
            // at 23:59, so monS "Mar" and dayS "7" give "3/7/", then the year and " 23:59". Any
            // text other than the eleven names listed falls to 12.
            if (newFormat)
            {
                time = "23:59";
                switch (monS)
                {
                    case "Jan":
                        mon = "1";
                        break;
                    case "Feb":
                        mon = "2";
                        break;
                    case "Mar":
                        mon = "3";
                        break;
                    case "Apr":
                        mon = "4";
                        break;
                    case "May":
                        mon = "5";
                        break;
                    case "Jun":
                        mon = "6";
                        break;
                    case "Jul":
                        mon = "7";
                        break;
                    case "Aug":
                        mon = "8";
                        break;
                    case "Sep":
                        mon = "9";
                        break;
                    case "Oct":
                        mon = "10";
                        break;
                    case "Nov":
                        mon = "11";
                        break;
                    default:
                        mon = "12";
                        break;
                }

                dt = mon + "/" + dayS + "/" + years + " " + time;
            }
            else
            {
                // DOS listings already give a numeric month and a time such as "10:15AM", which
                // are used as they stand.
                mon = monS;
                dt = mon + "/" + dayS + "/" + years + " " + time;
            }

            return DateTime.Parse(dt, DefaultCulture);
        }

        /// <summary>
        /// Parses raw LIST lines into m_FTPFileList, which is cleared first. Lines starting with
        /// 'd' or '-' are read as Unix style. Every other line is read as DOS style: date, time,
        /// size or "&lt;DIR&gt;", then the name. Size and date parse failures throw out of the
        /// method.
        /// </summary>
        public void CreateFTPFileList(string dir, ArrayList filenames)
        {
            m_FTPFileList.Clear();
            // Makes path "dir\\name"; at the root (dir empty) the path is just the name.
            if (dir != "")
            {
                dir = dir + "\\";
            }

            for (int i = 0; i < filenames.Count; i++)
            {
                int j;
                int k;
                string filename = (string)filenames[i];
                string resultfilename = "";


                // Blank lines are skipped, so filename[0] below always has a character.
                if (filename == "")
                {
                    continue;
                }
                j = 0;
                string[] info = filename.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);
                FTPFile_S _FTPFile = new FTPFile_S();
                // Unix names start after 8 fields: permissions, links, owner, group, size, month,
                // day, and year or time. DOS names start after 3 fields. Because Split dropped
                // empty entries, j ends as the smaller of that count and info.Length, and the k
                // loop below leaves it unchanged.
                if (filename[0] == 'd' || filename[0] == '-')
                {
                    for (int a = 0; a < info.Length; a++)
                    {
                        if (j >= 8)
                        {
                            break;
                        }
                        if (info[a] != "")
                        {
                            j = j + 1;
                        }
                            
                    }
                }
                else
                {
                    for (int a = 0; a < info.Length; a++)
                    {
                        if (j >= 3)
                        {
                            break;
                        }
                        if (info[a] != "")
                        {
                            j = j + 1;
                        }
                    }
                }
                for (k = j; k < info.Length; k++)
                {
                    if (info[k] != "")
                    {
                        break;
                    }
                }
                j = k;

                // Rejoins the remaining tokens with single spaces: "-rw-r--r-- 1 u g 2048 Mar 7
                // 10:15 my file.txt" yields "my file.txt". Runs of spaces inside a name collapse
                // to one. If no token is left, LastIndexOf gives -1 and the Substring below
                // throws.
                for (; j < info.Length; j++)
                {
                    resultfilename = resultfilename + info[j] + " ";
                }
                resultfilename = resultfilename.Substring(0, resultfilename.LastIndexOf(' '));

                if (filename[0] == 'd' || filename[0] == '-')
                {

                    _FTPFile.fileName = resultfilename;
                    _FTPFile.path = dir + resultfilename;
                    _FTPFile.fileSize = long.Parse(info[4]);

                    // Parse errors from the size or date throw out of this method. A time in the
                    // year slot marks a recent entry, dated in the current or previous year.
                    _FTPFile.fileDT = ConvertFTPDTToFileDT(info[5], info[6], info[7].Contains(":") ? DateTime.Now.Year.ToString() : info[7], "", true);
                    // Example: an entry from late December listed with a time and read in early
                    // January first gets the current year. That puts it after today, so it is
                    // moved back one year.
                    if (info[7].Contains(":") && _FTPFile.fileDT.Date > DateTime.Now.Date)
                    {
                        _FTPFile.fileDT = _FTPFile.fileDT.AddYears(-1);
                    }

                    if (filename[0] == 'd')
                    {
                        _FTPFile.isFile = false;
                    }
                    else
                    {
                        _FTPFile.isFile = true;
                    }

                }
                else
                {//win ftp

                    _FTPFile.fileName = resultfilename;
                    _FTPFile.path = dir + resultfilename;

                    // DOS lines have "<DIR>" in the third field for folders; otherwise that field
                    // is the byte count.
                    if (info[2] == "<DIR>")
                    {
                        _FTPFile.fileSize = 0;
                        _FTPFile.isFile = false;
                    }
                    else
                    {
                        _FTPFile.fileSize = long.Parse(info[2]);
                        _FTPFile.isFile = true;
                    }

                    // The DOS date is split on '-' into month, day and year parts and passed on
                    // with the time field.
                    string[] s = info[0].Split(new char[] { '-' });
                    _FTPFile.fileDT = ConvertFTPDTToFileDT(s[0], s[1], s[2], info[1], false);

                }

                m_FTPFileList.Add(_FTPFile);
            }
        }

        /// <summary>
        /// Drops any existing connection with a 3-second pause and checks that address, user and
        /// password are all filled. It then connects, lists the server root, shows only the root
        /// folders recognised below, saves the login and re-enables transfers. Every early return
        /// restores the button and cursor but leaves the keep-alive timer off.
        /// </summary>
        private void connectbtn_Click(object sender, EventArgs e)
        {
            int i, j;
            int maxLen = 0;

            this.Cursor = Cursors.WaitCursor;

            connectbtn.Enabled = false;


            filetreeView.Nodes.Clear();
            m_FTPFileList.Clear();

            string str;
            string ftpServerIP = ipcomboBox.Text.Trim();
            string ftpUserID = usercomboBox.Text.Trim();
            string ftpPassword = ftppasswordtextBox.Text.Trim();
            ftpkeepalivetimer.Enabled = false;

            if (m_FTPClient.IsConnected)
            {
                m_FTPClient.Disconnect();
                filetreeView.Nodes.Clear();
                m_FTPFileList.Clear();
                // The pause runs on the UI thread, so the window does not respond during it.
                Thread.Sleep(3000);
            }

            if (ftpServerIP == "")
            {
                MessageBox.Show("Please enter an IP address.");
                connectbtn.Enabled = true;
                this.Cursor = Cursors.Default;
                return;
            }

            if (ftpUserID == "")
            {
                MessageBox.Show("Please enter an user name.");
                connectbtn.Enabled = true;
                this.Cursor = Cursors.Default;
                return;
            }

            if (ftpPassword == "")
            {
                MessageBox.Show("Please enter the password.");
                connectbtn.Enabled = true;
                this.Cursor = Cursors.Default;
                return;
            }

            copylabel.Visible = true;
            copylabel.Text = "Connect to " + ftpServerIP + "...";
            m_FTPManagerActivityTextBox.AppendText("\r\nConnect to " + ftpServerIP + ", port " + m_FTPPort.ToString() +  "...");

            m_FTPClient.Connect(ftpServerIP, ftpUserID, ftpPassword);

            if (!m_FTPClient.IsConnected)
            {
                copylabel.Text = "Can't establish connection";

                // A 530 reply (login refused) is shown without its code, as the text after the
                // first space. Other failures only change the label.
                if (m_FTPClient.ResponseString != null && m_FTPClient.ResponseString.Contains("530") == true)
                {
                    MessageBox.Show(m_FTPClient.ResponseString.Substring(m_FTPClient.ResponseString.IndexOf(" ") + 1));
                }



                copylabel.Visible = false;
                connectbtn.Enabled = true;
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                copylabel.Text = "Connected";
                // Lets the label repaint before the listing blocks the UI thread.
                Application.DoEvents();
            }

            copylabel.Visible = false;

            ArrayList lines = GetFileList("", ftpServerIP, ftpUserID, ftpPassword);
            m_FTPFileList.Clear();
            CreateFTPFileList("", lines);
            filetreeView.Nodes.Clear();
            for (i = 0; i < m_FTPFileList.Count; i++)
            {
                FTPFile_S _FTPFile = (FTPFile_S)m_FTPFileList[i];
                // Excluding "USB HD2" stops that folder from also matching the "USB HD" test, so
                // each gets exactly one node.
                if (_FTPFile.fileName.Contains("USB HD") && !_FTPFile.fileName.Contains("USB HD2"))
                {
                    TreeNode usbhd_Node = new TreeNode();
                    usbhd_Node.Text = "USB HD";
                    // Each root label is padded with spaces to 15 characters, then followed by
                    // "<DIR>", four spaces and the date; "CF Card" (7 characters) gets 8 spaces.
                    // GetTVFileName later drops the last three tokens of this text to recover the
                    // label.
                    maxLen = usbhd_Node.Text.Length;
                    maxLen = 15 - maxLen;
                    for (j = 0; j < maxLen; j++)
                    {
                        usbhd_Node.Text = usbhd_Node.Text + " ";
                    }
                    str = _FTPFile.fileDT.Month.ToString("D2") + "-" + _FTPFile.fileDT.Day.ToString("D2") + "-" + _FTPFile.fileDT.Year.ToString() + " " + _FTPFile.fileDT.Hour.ToString("D2") + ":" + _FTPFile.fileDT.Minute.ToString("D2");
                    usbhd_Node.Text = usbhd_Node.Text + "<DIR>" + "    " + str;
                    usbhd_Node.ImageIndex = 0;
                    usbhd_Node.StateImageIndex = 0;
                    filetreeView.Nodes.Add(usbhd_Node);
                }
                else if (_FTPFile.fileName.Contains("USB HD2"))
                {
                    TreeNode usbhd2_Node = new TreeNode();
                    usbhd2_Node.Text = "USB HD2";
                    maxLen = usbhd2_Node.Text.Length;
                    maxLen = 15 - maxLen;
                    for (j = 0; j < maxLen; j++)
                    {
                        usbhd2_Node.Text = usbhd2_Node.Text + " ";
                    }
                    str = _FTPFile.fileDT.Month.ToString("D2") + "-" + _FTPFile.fileDT.Day.ToString("D2") + "-" + _FTPFile.fileDT.Year.ToString() + " " + _FTPFile.fileDT.Hour.ToString("D2") + ":" + _FTPFile.fileDT.Minute.ToString("D2");
                    usbhd2_Node.Text = usbhd2_Node.Text + "<DIR>" + "    " + str;
                    usbhd2_Node.ImageIndex = 0;
                    usbhd2_Node.StateImageIndex = 0;
                    filetreeView.Nodes.Add(usbhd2_Node);
                }
                else if (_FTPFile.fileName.Contains("CF Card"))
                {
                    TreeNode cf_Node = new TreeNode();
                    cf_Node.Text = "CF Card";
                    maxLen = cf_Node.Text.Length;
                    maxLen = 15 - maxLen;
                    for (j = 0; j < maxLen; j++)
                    {
                        cf_Node.Text = cf_Node.Text + " ";
                    }
                    str = _FTPFile.fileDT.Month.ToString("D2") + "-" + _FTPFile.fileDT.Day.ToString("D2") + "-" + _FTPFile.fileDT.Year.ToString() + " " + _FTPFile.fileDT.Hour.ToString("D2") + ":" + _FTPFile.fileDT.Minute.ToString("D2");
                    cf_Node.Text = cf_Node.Text + "<DIR>" + "    " + str;
                    cf_Node.ImageIndex = 0;
                    cf_Node.StateImageIndex = 0;
                    filetreeView.Nodes.Add(cf_Node);

                }
                else if (_FTPFile.fileName.Contains("SD Card"))
                {
                    TreeNode sd_Node = new TreeNode();
                    // The SD Card folder is shown as "Internal", and GetTVFileName maps that label
                    // back to "\\SD Card".
                    sd_Node.Text = "Internal";
                    maxLen = sd_Node.Text.Length;
                    maxLen = 15 - maxLen;
                    for (j = 0; j < maxLen; j++)
                    {
                        sd_Node.Text = sd_Node.Text + " ";
                    }
                    str = _FTPFile.fileDT.Month.ToString("D2") + "-" + _FTPFile.fileDT.Day.ToString("D2") + "-" + _FTPFile.fileDT.Year.ToString() + " " + _FTPFile.fileDT.Hour.ToString("D2") + ":" + _FTPFile.fileDT.Minute.ToString("D2");
                    sd_Node.Text = sd_Node.Text + "<DIR>" + "    " + str;
                    sd_Node.ImageIndex = 0;
                    sd_Node.StateImageIndex = 0;
                    filetreeView.Nodes.Add(sd_Node);
                }
            }

            // Orders the root nodes by their text.
            filetreeView.Sort();

            // Saves the address and user only after the connection and listing succeeded.
            UpdateDeviceLogin();

            uploadbtn.Enabled = true;
            downloadbtn.Enabled = true;
            connectbtn.Enabled = true;
            this.Cursor = Cursors.Default;

            ftpkeepalivetimer.Enabled = true;
        }

        /// <summary>
        /// Adds the current address and user to m_DeviceLogin and the combo boxes when either is
        /// new, then rewrites Devices.ini from all used slots. When the address exists and the user
        /// is already listed, nothing is written. Exceptions are swallowed.
        /// </summary>
        private void UpdateDeviceLogin()
        {
            try
            {
                int i, j;
                Boolean found = true;
                Boolean find_IP = true;

                for (i = 0; i < Max_Devices; i++)
                {
                    // found starts true and becomes false only when the matching slot already has
                    // this user. A new user is appended and saved.
                    if (m_DeviceLogin[i].ip == ipcomboBox.Text)
                    {
                        find_IP = false;
                        found = true;
                        for (j = 0; j < usercomboBox.Items.Count; j++)
                        {
                            if ((string)usercomboBox.Items[j] == usercomboBox.Text)
                            {
                                found = false;
                                break;
                            }
                        }
                        if (found == false)
                        {
                            break;
                        }
                        else
                        {
                            m_DeviceLogin[i].users.Add(usercomboBox.Text);
                            usercomboBox.Items.Add(usercomboBox.Text);
                            break;
                        }
                    }
                    else
                    {
                        // Stopping at the first free slot leaves i pointing at it, where a new
                        // address is stored below.
                        if (m_DeviceLogin[i].ip == "")
                        {
                            break;
                        }
                    }
                }
                if (find_IP == true)
                {
                    ipcomboBox.Items.Add(ipcomboBox.Text);
                    // For a new address, every user in the combo box, including the one just
                    // added, is copied into the slot.
                    usercomboBox.Items.Add(usercomboBox.Text);
                    m_DeviceLogin[i].ip = ipcomboBox.Text;
                    if (usercomboBox.Items.Count > 0)
                    {
                        for (j = 0; j < usercomboBox.Items.Count; j++)
                        {
                            m_DeviceLogin[i].users.Add(usercomboBox.Items[j]);
                        }
                    }
                }
                // The file is deleted and written again in full. Each used slot gives an "IP:"
                // line followed by its users, the format ReadDeviceLogin reads.
                if (found == true || find_IP == true)
                {
                    if (System.IO.File.Exists(m_AppInitFilePath + @"\Devices.ini") == true)
                    {
                        System.IO.File.Delete(m_AppInitFilePath + @"\Devices.ini");
                    }

                    StreamWriter sw = new StreamWriter(m_AppInitFilePath + @"\Devices.ini");
                    for (i = 0; i < Max_Devices; i++)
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
        /// Rebuilds the remote path of the selected remote node from node text alone, walking up
        /// through its parents. The result starts with the storage folder, as in "\\SD
        /// Card\\Logs\\", and always ends with a backslash, which callers strip. With no node to
        /// read, it throws.
        /// </summary>
        private string GetTVFileName(TreeView tv)
        {
            int i;
            int maxLen = 0;
            TreeNode pNode;
            string fileName = "";
            string tempS = "";
            string tvS = "";

            string[] sN;


            if (m_ExpandTree)
            {
                tvS = tv.SelectedNode.Text;
            }
            else
            {
                if (m_SeletedNode != null)
                {
                    tvS = m_SeletedNode.Text;
                }
            }
            sN = tvS.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);
            // Folder text ends with "<DIR>", date and time (3 tokens); file text ends with size
            // value, unit, date and time (4 tokens). Dropping 4 from "my file.txt  12 KB  <date>
            // <time>" (6 tokens) leaves "my file.txt".
            if (tvS.Contains("<DIR>"))
            {
                maxLen = sN.Length - 3;
            }
            else
            {
                maxLen = sN.Length - 4;
            }
            for (i = 0; i < maxLen; i++)
            {
                fileName = fileName + sN[i] + " ";
            }
            fileName = fileName.Substring(0, fileName.LastIndexOf(' '));
            // The root labels are turned back into server folder names: "Internal" becomes "\\SD
            // Card" and the others get a leading backslash.
            if (fileName == "Internal")
            {
                fileName = "\\SD Card";
            }
            else if (fileName == "CF Card" || fileName == "USB HD" || fileName == "USB HD2")
            {
                fileName = "\\" + fileName;
            }
            else
            {
            }
            fileName = fileName + "\\";
            if (m_ExpandTree)
            {
                pNode = tv.SelectedNode;
            }
            else
            {
                if (m_SeletedNode != null)
                {
                    pNode = m_SeletedNode;
                }
                else
                {
                    pNode = null;
                }
            }
            // Each parent's name is prepended, so node "a.txt" under "Logs" under "Internal" gives
            // "\\SD Card\\Logs\\a.txt\\".
            while (pNode.Parent != null)
            {
                tempS = "";
                pNode = pNode.Parent;
                sN = pNode.Text.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);

                if (pNode.Text.Contains("<DIR>"))
                {
                    maxLen = sN.Length - 3;
                }
                else
                {
                    maxLen = sN.Length - 4;
                }

                for (i = 0; i < maxLen; i++)
                {
                    tempS = tempS + sN[i] + " ";
                }
                tempS = tempS.Substring(0, tempS.LastIndexOf(' '));

                if (tempS == "Internal")
                {
                    fileName = "\\SD Card\\" + fileName;
                }
                else if (tempS == "CF Card" || tempS == "USB HD" || tempS == "USB HD2")
                {
                    fileName = "\\" + tempS + "\\" + fileName;
                }
                else
                {
                    fileName = tempS + "\\" + fileName;
                }
            }            
            return fileName;
        }

        /// <summary>
        /// Lists the double-clicked remote folder and rebuilds its child nodes, leaving
        /// m_FTPFileList holding that folder's entries. For a file node it only clears
        /// m_FTPFileList. Failures are swallowed, so a folder that cannot be read shows no
        /// children.
        /// </summary>
        private void filetreeView_DoubleClick(object sender, EventArgs e)
        {
            string str;
            ArrayList lines = null;
            int maxLen = 0;
            int i;
            int j;
            bool isFile = false;

            this.Cursor = Cursors.WaitCursor;
            
            string ftpServerIP = ipcomboBox.Text.Trim();
            string ftpUserID = usercomboBox.Text.Trim();
            string ftpPassword = ftppasswordtextBox.Text.Trim();
            try
            {
                TreeNode tn = null;

                if (m_ExpandTree)
                {
                    tn = filetreeView.SelectedNode;
                }
                else
                {
                    if (m_SeletedNode != null)
                    {
                        tn = m_SeletedNode;
                    }
                }

                // Image index 0 (the folder icon) marks folders; the root nodes set in
                // connectbtn_Click also use 0.
                if (tn.ImageIndex == 0)
                {
                    isFile = false;
                }
                else
                {
                    isFile = true;
                }

                string fileName = GetTVFileName(filetreeView);
                ftpkeepalivetimer.Enabled = false;

                // Waits until a running keep-alive request has finished, so two commands do not
                // use the connection at once.
                while (m_FTPKeepAlive == true)
                {

                }

                if (isFile == false)
                {
                    // Clearing first means each double-click re-reads the folder.
                    tn.Nodes.Clear();

                    // Strips the trailing backslash from GetTVFileName's result to give the folder
                    // path.
                    fileName = fileName.Substring(0, fileName.LastIndexOf('\\'));
                    if(m_FTPClient.IsConnected == true)
                    {
                        lines = GetFileList(fileName, ftpServerIP, ftpUserID, ftpPassword);
                    }
                    
                    // If not connected, lines stays null and CreateFTPFileList throws; the catch
                    // then leaves the node empty.
                    m_FTPFileList.Clear();
                    CreateFTPFileList(fileName, lines);
                }
                else
                {
                    m_FTPFileList.Clear();
                    this.Cursor = Cursors.Default;
                    ftpkeepalivetimer.Enabled = true;
                    return;

                }

                for (i = 0; i < m_FTPFileList.Count; i++)
                {
                    FTPFile_S _FTPFile = ((FTPFile_S)m_FTPFileList[i]);
                    if (_FTPFile.fileName == "")
                        continue;

                    if (_FTPFile.fileName.Length > maxLen)
                        maxLen = _FTPFile.fileName.Length;
                }

                // The name column is the longest name plus 5 characters wide, so the longest name
                // gets 5 spaces.
                maxLen = maxLen + 5;
                for (j = 0; j < m_FTPFileList.Count; j++)
                {

                    FTPFile_S _FTPFile = ((FTPFile_S)m_FTPFileList[j]);
                    
                    string fname = _FTPFile.fileName;
                    str = _FTPFile.fileDT.Month.ToString("D2") + "-" + _FTPFile.fileDT.Day.ToString("D2") + "-" + _FTPFile.fileDT.Year.ToString() + " " + _FTPFile.fileDT.Hour.ToString("D2") + ":" + _FTPFile.fileDT.Minute.ToString("D2");
                    if (fname == "")
                        continue;
                    int i1 = 0;

                    if (maxLen > fname.Length)
                    {
                        i1 = maxLen - fname.Length;
                    }
                    else
                    {
                        i1 = 5;
                    }

                    string tempS = fname;
                    for (i = 0; i < i1; i++)
                        tempS = tempS + " ";

                    if (_FTPFile.isFile)
                    {
                        // Below 1024 bytes the size shows "1 KB". Otherwise the value is divided
                        // by 1024 once for KB, twice for MB or three times for GB, stopping at the
                        // first result under 1024 (GB at most), rounded with F0. For example,
                        // 5,000,000 bytes gives 4882.8 KB, then 4.77 MB, shown as "5 MB".
                        float fsize = float.Parse((_FTPFile.fileSize).ToString());
                        string temp_dir = "";


                        for (i = 0; i < 3; i++)
                        {
                            if (fsize < 1024.0)
                            {
                                temp_dir = "1 KB";
                                break;
                            }
                            fsize = fsize / 1024.0f;
                            if (i == 0 && fsize < 1024.0)
                            {
                                temp_dir = fsize.ToString("F0") + " KB";
                                break;
                            }

                            else if (i == 1 && fsize < 1024.0)
                            {
                                temp_dir = fsize.ToString("F0") + " MB";
                                break;
                            }
                            else if (i == 2)
                            {
                                temp_dir = fsize.ToString("F0") + " GB";
                                break;
                            }
                        }

                        tempS = tempS + temp_dir;
                        i1 = 0;

                        if (m_Max_FileSizeLength > temp_dir.Length)
                        {
                            i1 = m_Max_FileSizeLength - temp_dir.Length;
                        }
                        else
                        {
                            i1 = 5;
                        }

                        for (i = 0; i < i1; i++)
                            tempS = tempS + " ";
                        tempS = tempS + str;
                    }
                    else
                    {
                        // "<DIR>" plus 10 spaces is 15 characters, the same width as the file size
                        // column, so folder and file dates line up.
                        tempS = tempS + "<DIR>";
                        i1 = 10;
                        for (i = 0; i < i1; i++)
                            tempS = tempS + " ";
                        tempS = tempS + str;
                    }
                    TreeNode tn1 = new TreeNode();
                    tn1.Text = tempS;
                    if (_FTPFile.isFile == false)
                    {
                        tn1.ImageIndex = 0;
                        tn1.SelectedImageIndex = 0;
                    }
                    else
                    {
                        tn1.ImageIndex = 1;
                        tn1.SelectedImageIndex = 1;
                    }
                        tn.Nodes.Add(tn1);
                    
                }

                // During a recursive download the children are built without being expanded.
                if (m_ExpandTree)
                {
                    tn.Expand();
                }
            }
            catch
            {

            }
            ftpkeepalivetimer.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies the chosen remote file or folder into the chosen local folder. A file goes
        /// straight through DownloadFile after confirmation; a folder is recreated under the local
        /// folder and filled by DownloadDirectoryFTP. Afterwards, even after an exception, the
        /// remote selection is cleared and the keep-alive timer resumes.
        /// </summary>
        private void downloadbtn_Click(object sender, EventArgs e)
        {   
            downloadbtn.Enabled = false;

            try
            {
                if (m_SourceFile == "")
                {
                    MessageBox.Show("Please choose a file from the remote file view to download.", "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    m_SourceIsFile = false;
                    m_SourceFile = "";
                    downloadbtn.Enabled = true;
                    return;

                }

                // The local target must be a folder; a local file selection, or none, is refused.
                if (m_LocalIsFile == true || m_LocalFile == "")
                {
                    MessageBox.Show("Please choose a directory from the local drive list. The selected node must be a directory.", "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    downloadbtn.Enabled = true;
                    return;

                }

                this.Cursor = Cursors.WaitCursor;


                int i;
                string ftpServerIP = ipcomboBox.Text.Trim();
                string ftpUserID = usercomboBox.Text.Trim();
                string ftpPassword = ftppasswordtextBox.Text.Trim();
                ftpkeepalivetimer.Enabled = false;
                // Waits for a running keep-alive request before using the connection.
                while (m_FTPKeepAlive == true)
                {

                }

                if (m_SourceIsFile == true)
                {

                    // m_SourceFile "\\SD Card\\Logs\\a.txt" splits into downDir "\\SD Card\\Logs"
                    // and the name "a.txt". The local target becomes m_LocalFile plus "\\a.txt".
                    string downloadName = m_SourceFile.Substring((m_SourceFile.LastIndexOf('\\')) + 1);

                    string downDir = m_SourceFile.Substring(0, m_SourceFile.LastIndexOf('\\'));
                    string dst = downloadName;
                    downloadName = m_LocalFile + "\\" + downloadName;
                    if (System.IO.File.Exists(downloadName))
                    {
                        string caption = "File Exists";
                        MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                        DialogResult result;
                        string message = dst + " exists in " + m_LocalFile + ". Replace it?";
                        result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.No)
                        {
                            downloadbtn.Enabled = true;
                            this.Cursor = Cursors.Default;
                            ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                    }
                    else
                    {
                        string caption = "Copy File";
                        MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                        DialogResult result;
                        string message = "Copy " + dst + " to " + m_LocalFile + ". Are you sure?";
                        result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.No)
                        {
                            downloadbtn.Enabled = true;
                            this.Cursor = Cursors.Default;
                            ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                    }
                    Application.DoEvents();
                    copylabel.Visible = true;
                    copylabel.Text = "Copying File...";
                    copyprogressBar.Visible = true;
                    copyprogressBar.Maximum = 100;
                    copyprogressBar.Value = 0;
                    long fsize = 0;
                    // The size for the progress bar comes from the last listing, matched by full
                    // path. When no entry matches, the size stays 0 and the bar only jumps to full
                    // at the end.
                    for (i = 0; i < m_FTPFileList.Count; i++)
                    {
                        if (((FTPFile_S)m_FTPFileList[i]).path == m_SourceFile)
                        {
                            fsize = ((FTPFile_S)m_FTPFileList[i]).fileSize;
                            break;
                        }
                    }

                    // DownloadFile works on a bare name, so the server's current directory must
                    // first be the file's folder.
                    m_FTPClient.ChangeDir(downDir);

                    if (!DownloadFile(dst, m_LocalFile + "\\", fsize, ftpServerIP, ftpUserID, ftpPassword))
                    {
                        MessageBox.Show("Donwload file failed.");
                    }

                    copylabel.Visible = false;
                    copyprogressBar.Visible = false;
                    // Re-reads the selected local folder so the new file appears.
                    localmachinetreeView_DoubleClick(localmachinetreeView, new EventArgs());
                }
                else
                {
                    // The folder's own name is the last segment once the trailing backslash is
                    // removed: "\\SD Card\\Logs\\" with m_LocalFile "D:\\Backup" gives targetN
                    // "Logs" and m_LocalFile "D:\\Backup\\Logs".
                    string targetN = m_SourceFile.Substring(0, m_SourceFile.LastIndexOf('\\'));
                    string targetN1 = m_LocalFile;
                    int iD = targetN.LastIndexOf('\\');
                    if (iD != -1)
                    {
                        targetN = targetN.Substring(iD + 1);
                    }
                    if (m_LocalFile.EndsWith("\\"))
                    {
                        m_LocalFile = m_LocalFile + targetN;
                    }
                    else
                    {
                        m_LocalFile = m_LocalFile + "\\" + targetN;
                    }

                    // A name that resolves outside the chosen local folder, such as "..", is
                    // refused and m_LocalFile is restored.
                    if (!IsInsideFolder(targetN1, m_LocalFile))
                    {
                        MessageBox.Show("Can not copy " + targetN + " to " + targetN1 + ".");
                        m_LocalFile = targetN1;
                        downloadbtn.Enabled = true;
                        this.Cursor = Cursors.Default;
                        ftpkeepalivetimer.Enabled = true;
                        return;
                    }

                    if (!System.IO.Directory.Exists(m_LocalFile))
                    {
                        string caption = "Copy Directory";
                        MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                        DialogResult result;
                        string message = "Copy " + targetN + " to " + targetN1 + ". Are you sure?";
                        result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.No)
                        {
                            downloadbtn.Enabled = true;
                            this.Cursor = Cursors.Default;
                            ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                        // The local folder is created only after the user confirms; an existing
                        // one is reused after its own confirmation.
                        System.IO.Directory.CreateDirectory(m_LocalFile);

                    }
                    else
                    {
                        string caption = "Directory Exists";
                        MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                        DialogResult result;
                        string message = targetN + " exists in " + targetN1 + ". Replace it?";
                        result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.No)
                        {
                            downloadbtn.Enabled = true;
                            this.Cursor = Cursors.Default;
                            ftpkeepalivetimer.Enabled = true;
                            return;
                        }
                    }



                    // Refreshes the chosen local folder so the new subfolder has a node, then
                    // selects the first child whose text starts with the folder name. That node is
                    // the local side handed to DownloadDirectoryFTP.
                    localmachinetreeView_DoubleClick(localmachinetreeView, null);
                    for (i = 0; i < (localmachinetreeView.SelectedNode.Nodes).Count; i++)
                    {
                        if (localmachinetreeView.SelectedNode.Nodes[i].Text.StartsWith(targetN))
                        {
                            localmachinetreeView.SelectedNode = localmachinetreeView.SelectedNode.Nodes[i];
                            break;
                        }
                    }
                    Application.DoEvents();
                    copylabel.Visible = true;
                    copylabel.Text = "Copying File...";
                    copyprogressBar.Visible = true;
                    // filetreeView.SelectedNode is still the remote folder from the last mouse-up.
                    DownloadDirectoryFTP(localmachinetreeView.SelectedNode, filetreeView.SelectedNode, ftpServerIP, ftpUserID, ftpPassword, m_LocalFile);
                    copylabel.Visible = false;
                    copyprogressBar.Visible = false;
                    // Loads and expands every subfolder under the copied folder in the local tree.
                    ExpandNode(localmachinetreeView.SelectedNode);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            m_SourceIsFile = false;
            m_SourceFile = "";
            downloadbtn.Enabled = true;
            this.Cursor = Cursors.Default;
            ftpkeepalivetimer.Enabled = true;
        }

        /// <summary>
        /// Selects the node under the pointer on any button release and records its path and kind
        /// for download, upload and delete. A release over empty space, or an exception, clears the
        /// record.
        /// </summary>
        private void filetreeView_MouseUp(object sender, MouseEventArgs e)
        {
            m_SourceIsFile = false;

            try
            {
                filetreeView.SelectedNode = filetreeView.GetNodeAt(e.X, e.Y);
                if (filetreeView.SelectedNode == null)
                {
                    m_SourceFile = "";
                    m_SourceIsFile = false;
                    return;
                }
                if (filetreeView.SelectedNode.ImageIndex == 0)
                {
                    m_SourceIsFile = false;
                }
                else
                {
                    m_SourceIsFile = true;
                }

                m_SourceFile = GetTVFileName(filetreeView);

                if (m_SourceIsFile == true)
                {
                    // Removes GetTVFileName's trailing backslash from a file path. The split and
                    // rejoin at the last backslash then give back the same string, so "\\SD
                    // Card\\Logs\\a.txt\\" becomes "\\SD Card\\Logs\\a.txt". Folder paths keep
                    // their trailing backslash.
                    m_SourceFile = m_SourceFile.Substring(0, m_SourceFile.LastIndexOf('\\'));
                    string str1 = m_SourceFile.Substring(0, m_SourceFile.LastIndexOf('\\'));
                    string str2 = m_SourceFile.Substring(m_SourceFile.LastIndexOf('\\') + 1);
                    m_SourceFile = str1 + '\\' + str2;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                m_SourceFile = "";
                m_SourceIsFile = false;
            }
        }

        /// <summary>
        /// True when path lies strictly below baseDir. Both go through Path.GetFullPath, which
        /// resolves "." and ".." segments, and the base gets exactly one trailing separator. So
        /// "D:\\Data2\\x" is not inside "D:\\Data", and neither is "D:\\Data" itself. Case is
        /// ignored.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Downloads fileName from the server's current directory into destDirectory, which must
        /// end with a backslash. Returns false when the target resolves outside destDirectory, when
        /// the reply code after opening is not 150 or 226, or on any exception.
        /// </summary>
        private Boolean DownloadFile(string fileName, string destDirectory, long fileSize, String ftpServerIP, String ftpUserID, string ftpPassword)
        {
            try
            {
                if (!IsInsideFolder(destDirectory, destDirectory + fileName))
                {
                    return false;
                }
                m_FTPClient.OpenDownload(fileName, destDirectory + fileName);
                int response = 0;
                // The reply code is the text before the first space, so "150 Opening..." gives
                // 150. A reply with no space makes Substring throw into the catch.
                string responseSubString = m_FTPClient.ResponseString.Substring(0, m_FTPClient.ResponseString.IndexOf(" "));
                response = int.Parse(responseSubString);
                if (response == 226 || response == 150)
                {
                    int percent;
                    while (m_FTPClient.DoDownload() > 0)
                    {
                        // Percent is BytesTotal * 100 / fileSize with integer division, so 512 of
                        // 2048 bytes gives 25. Requiring BytesTotal <= fileSize keeps the value
                        // within the bar's maximum of 100, and fileSize > 0 avoids dividing by
                        // zero.
                        if (copyprogressBar.Visible == true && m_FTPClient.BytesTotal <= fileSize && fileSize > 0)
                        {

                            percent = (int)(((m_FTPClient.BytesTotal * 100) / fileSize));
                            copyprogressBar.Value = percent;
                            Application.DoEvents();
                        }
                    }
                    // Fills the bar when done, including when the size was unknown.
                    copyprogressBar.Value = copyprogressBar.Maximum;
                    Application.DoEvents();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Stops the keep-alive, closes the connection if open, and clears the remote view and
        /// transfer buttons. The blank line separates sessions in the activity log.
        /// </summary>
        private void disconnectbtn_Click(object sender, EventArgs e)
        {
            ftpkeepalivetimer.Enabled = false;
            m_FTPKeepAlive = false;
            if (m_FTPClient.IsConnected)
            {
                m_FTPClient.Disconnect();
            }

            filetreeView.Nodes.Clear();
            m_FTPFileList.Clear();
            uploadbtn.Enabled = false;
            downloadbtn.Enabled = false;
            m_FTPManagerActivityTextBox.AppendText("\r\n");
        }

        /// <summary>
        /// Uploads the chosen local file into the chosen remote folder, then re-lists that folder
        /// through the double-click handler so the new file shows. It is refused unless a remote
        /// folder and a local file are selected.
        /// </summary>
        private void uploadbtn_Click(object sender, EventArgs e)
        {
            uploadbtn.Enabled = false;
            try
            {
                if (m_SourceFile == "" || m_SourceIsFile == true)
                {
                    MessageBox.Show("Please choose a directory from the remote file view to upload to.", "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    m_SourceIsFile = false;
                    m_SourceFile = "";
                    uploadbtn.Enabled = true;
                    return;
                }

                if (m_LocalIsFile == false || m_LocalFile == "")
                {
                    MessageBox.Show("Please choose a file from the local file view to upload. It must be a file.", "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    uploadbtn.Enabled = true;
                    return;

                }
                this.Cursor = Cursors.WaitCursor;

                // The destination comes from filetreeView's current selection and still ends with
                // a backslash; UploadFile changes to it.
                string fileName = GetTVFileName(filetreeView);


                Application.DoEvents();

                copylabel.Text = "Copying File...";
                copylabel.Visible = true;
                copyprogressBar.Visible = true;
                copyprogressBar.Maximum = 100;
                copyprogressBar.Value = 0;

                string ftpIp, ftpUserID, ftpPassword;
                ftpIp = ipcomboBox.Text.Trim();
                ftpUserID = usercomboBox.Text.Trim();
                ftpPassword = ftppasswordtextBox.Text.Trim();

                // The file is opened only to read its length for the progress bar; a missing file
                // throws into the catch.
                FileStream temp_fs = new FileStream(m_LocalFile, FileMode.Open);
                long fileSize = temp_fs.Length;

                temp_fs.Close();
                temp_fs.Dispose();
                temp_fs = null;
                string file = m_LocalFile.Substring(m_LocalFile.LastIndexOf("\\") + 1);

                ftpkeepalivetimer.Enabled = false;

                while (m_FTPKeepAlive == true)
                {

                }

                if (!UploadFile(m_LocalFile, fileName, fileSize))
                {
                    MessageBox.Show("Upload file failed.");
                    copylabel.Visible = false;
                    copyprogressBar.Visible = false;
                    uploadbtn.Enabled = true;
                    this.Cursor = Cursors.Default;
                    ftpkeepalivetimer.Enabled = true;
                    return;
                }
                
                Application.DoEvents();

                copylabel.Visible = false;
                copyprogressBar.Visible = false;
                filetreeView_DoubleClick(filetreeView, e);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                m_SourceIsFile = false;
                m_SourceFile = "";
            }
            uploadbtn.Enabled = true;
            this.Cursor = Cursors.Default;
            ftpkeepalivetimer.Enabled = true;
        }

        /// <summary>
        /// Changes the server directory to destDir and uploads filename under its own name, the
        /// text after the last backslash, with progress shown as in DownloadFile. It checks no
        /// reply code and returns true whenever nothing throws.
        /// </summary>
        private Boolean UploadFile(string filename, string destDir, long fileSize)
        {
            try
            {
                m_FTPClient.ChangeDir(destDir);
                int percent = 0;
                string destFile = filename.Substring(filename.LastIndexOf("\\") + 1);
                m_FTPClient.OpenUpload(filename, destFile);
                while (m_FTPClient.DoUpload() > 0)
                {
                    if (copyprogressBar.Visible == true && m_FTPClient.BytesTotal <= fileSize && fileSize > 0)
                    {

                        percent = (int)(((m_FTPClient.BytesTotal * 100) / fileSize));
                        copyprogressBar.Value = percent;
                        Application.DoEvents();
                    }
                }
                copyprogressBar.Value = copyprogressBar.Maximum;
                Application.DoEvents();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the user names of the slot whose index equals the selected combo index, selects
        /// the first one and clears the password. With no selection the index is -1, the array
        /// access throws, and the catch leaves the list empty.
        /// </summary>
        private void ipcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                usercomboBox.Items.Clear();
                int i = ipcomboBox.SelectedIndex;
                for (int j = 0; j < m_DeviceLogin[i].users.Count; j++)
                {
                    usercomboBox.Items.Add(m_DeviceLogin[i].users[j]);
                }
                if (usercomboBox.Items.Count > 0)
                {
                    usercomboBox.SelectedIndex = 0;
                }

                ftppasswordtextBox.Text = "";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Any edit of the address clears the user name, user list and password. Only when the text
        /// is exactly 13 characters long is it compared with the saved addresses. A match is then
        /// selected, which reloads that address's users.
        /// </summary>
        private void ipcomboBox_TextChanged(object sender, EventArgs e)
        {
            usercomboBox.Items.Clear();
            usercomboBox.Text = "";
            ftppasswordtextBox.Text = "";
            if (ipcomboBox.Text.Length == 13)
            {
                for (int i = 0; i < ipcomboBox.Items.Count; i++)
                {
                    if ((string)ipcomboBox.Items[i] == ipcomboBox.Text)
                    {
                        ipcomboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
                
        /// <summary>
        /// Mirrors filetreeView_MouseUp for the local tree, recording m_LocalFile and
        /// m_LocalIsFile.
        /// </summary>
        private void localmachinetreeView_MouseUp(object sender, MouseEventArgs e)
        {
            m_LocalIsFile = false;

            try
            {
                localmachinetreeView.SelectedNode = localmachinetreeView.GetNodeAt(e.X, e.Y);
                if (localmachinetreeView.SelectedNode == null)
                {
                    m_LocalFile = "";
                    m_LocalIsFile = false;
                    return;
                }
                if (localmachinetreeView.SelectedNode.ImageIndex == 0)
                {
                    m_LocalIsFile = false;
                }
                else
                {
                    m_LocalIsFile = true;
                }

                m_LocalFile = GetLocalFileName();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                m_LocalFile = "";
                m_LocalIsFile = false;
            }
        }

        /// <summary>
        /// Rebuilds the local path of the selected node from node texts. A top-level node's text is
        /// the drive string and is used as is. Deeper folder text ends with date and time (2 tokens
        /// dropped); file text ends with size value, unit, date and time (4 dropped). Parents are
        /// prepended with a backslash, and the drive text, which already ends in one, without:
        /// "notes.txt" under "Docs" under "C:\\" gives "C:\\Docs\\notes.txt", with no trailing
        /// backslash.
        /// </summary>
        private String GetLocalFileName()
        {
            int i;
            int maxLen = 0;
            string fileName = "";
            string tempS = "";
            string[] sN = localmachinetreeView.SelectedNode.Text.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);
            if (localmachinetreeView.SelectedNode.Level == 0)
            {
                fileName = localmachinetreeView.SelectedNode.Text;
            }
            else
            {
                if (localmachinetreeView.SelectedNode.ImageIndex == 0)
                {
                    maxLen = sN.Length - (2);
                }
                else
                {
                    maxLen = sN.Length - (4);
                }
                for (i = 0; i < maxLen; i++)
                {
                    fileName = fileName + sN[i] + " ";
                }
                fileName = fileName.Substring(0, fileName.LastIndexOf(' '));
                TreeNode node = localmachinetreeView.SelectedNode;
                while (node.Parent != null)
                {
                    tempS = "";
                    node = node.Parent;

                    if (node.Level == 0)
                    {
                        fileName = node.Text + fileName;
                    }
                    else
                    {
                        sN = node.Text.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);
                        if (node.ImageIndex == 0)
                        {
                            maxLen = sN.Length - (2);
                        }
                        else
                        {
                            maxLen = sN.Length - (4);
                        }
                        for (i = 0; i < maxLen; i++)
                        {
                            tempS = tempS + sN[i] + " ";
                        }
                        tempS = tempS.Substring(0, tempS.LastIndexOf(' '));
                        fileName = tempS + "\\" + fileName;
                    }
                }
            }
            return fileName;
        }

        /// <summary>
        /// Re-reads the selected local node from disk and expands it; the download code calls it to
        /// refresh the view. A file node gives a path that is not a directory, so it gets no
        /// children. Errors are swallowed.
        /// </summary>
        private void localmachinetreeView_DoubleClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string fileName = GetLocalFileName();
                TreeNode tn1 = localmachinetreeView.SelectedNode;
                TreeNode tn = tn1;
                FillDirectory(fileName, tn);
                tn.Expand();
            }
            catch
            {

            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Replaces parentNode's children with the subfolders and then the files of drv; a path
        /// that is not an existing directory leaves it childless. Names are padded to the longest
        /// name plus 5, files then get a size column padded to m_Max_FileSizeLength, and folders
        /// are padded by that column's width too, so all dates line up.
        /// </summary>
        public void FillDirectory(String drv, System.Windows.Forms.TreeNode parentNode)
        {
            int i;
            int maxLen = 0;
            int i1 = 0;
            string tempS = "";
            string temp_dir = "";

            parentNode.Nodes.Clear();
            System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(drv);

            if (directory.Exists == true)
            {
                maxLen = 0;
                foreach (System.IO.DirectoryInfo drv_sub in directory.GetDirectories())
                {
                    if (drv_sub.Name.Length > maxLen)
                    {
                        maxLen = drv_sub.Name.Length;
                    }
                }
                foreach (System.IO.FileInfo file in directory.GetFiles())
                {
                    if (file.Name.Length > maxLen)
                    {
                        maxLen = file.Name.Length;
                    }
                }
                maxLen = maxLen + 5;
                // For the names "Docs" and "notes.txt", maxLen is 14. Folder names are padded to
                // 29 characters, and file names to 14 followed by a 15-character size column.
                int maxFileLen = maxLen + m_Max_FileSizeLength;

                foreach (System.IO.DirectoryInfo drv_sub in directory.GetDirectories())
                {
                    TreeNode tn = new TreeNode();

                    tn.Text = drv_sub.Name;
                    if (maxFileLen > drv_sub.Name.Length)
                    {
                        i1 = maxFileLen - drv_sub.Name.Length;
                    }
                    else
                    {
                        i1 = 5;
                    }

                    for (i = 0; i < i1; i++)
                        tn.Text = tn.Text + " ";

                    temp_dir = "";
                    string a;
                    a = (drv_sub.LastWriteTime.Year).ToString();
                    // Keeps only the last two digits of the year, so dates read
                    // month-day-two-digit-year hour:minute.
                    a = a.Substring(a.Length - 2);
                    tempS = "";
                    tempS = drv_sub.LastWriteTime.Month.ToString("00") + "-" + drv_sub.LastWriteTime.Day.ToString("00") + "-" + a + " " + drv_sub.LastWriteTime.Hour.ToString("00") + ":" + drv_sub.LastWriteTime.Minute.ToString("00");
                    tn.Text = tn.Text + tempS;
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    parentNode.Nodes.Add(tn);
                }

                foreach (System.IO.FileInfo file in directory.GetFiles())
                {
                    i1 = 0;
                    TreeNode tn = new TreeNode();

                    tn.Text = file.Name;
                    if (maxLen > file.Name.Length)
                    {
                        i1 = maxLen - file.Name.Length;
                    }
                    else
                    {
                        i1 = 5;
                    }

                    for (i = 0; i < i1; i++)
                        tn.Text = tn.Text + " ";

                    float fsize = file.Length;
                    temp_dir = "";

                    // Same size rule as in filetreeView_DoubleClick: under 1024 bytes shows "1
                    // KB".
                    for (i = 0; i < 3; i++)
                    {

                        if (fsize < 1024.0)
                        {
                            temp_dir = "1 KB";
                            break;
                        }
                        fsize = fsize / 1024.0f;
                        if (i == 0 && fsize < 1024.0)
                        {
                            temp_dir = fsize.ToString("F0") + " KB";
                            break;
                        }

                        else if (i == 1 && fsize < 1024.0)
                        {
                            temp_dir = fsize.ToString("F0") + " MB";
                            break;
                        }
                        else if (i == 2)
                        {
                            temp_dir = fsize.ToString("F0") + " GB";
                            break;
                        }
                    }
                    tn.Text = tn.Text + temp_dir;
                    i1 = 0;

                    if (m_Max_FileSizeLength > temp_dir.Length)
                    {
                        i1 = m_Max_FileSizeLength - temp_dir.Length;
                    }
                    else
                    {
                        i1 = 5;
                    }

                    for (i = 0; i < i1; i++)
                        tn.Text = tn.Text + " ";

                    temp_dir = "";

                    string a = (file.LastWriteTime.Year).ToString();
                    a = a.Substring(a.Length - 2);
                    tempS = "";
                    tempS = file.LastWriteTime.Month.ToString("00") + "-" + file.LastWriteTime.Day.ToString("00") + "-" + a + " " + file.LastWriteTime.Hour.ToString("00") + ":" + file.LastWriteTime.Minute.ToString("00");

                    tn.Text = tn.Text + tempS;
                    tn.ImageIndex = 1;
                    tn.SelectedImageIndex = 1;
                    parentNode.Nodes.Add(tn);
                }
            }
        }

        /// <summary>
        /// Rebuilds the drive list, clears the local selection, then reconnects through
        /// connectbtn_Click, which also reloads the remote root.
        /// </summary>
        private void updatelocallistbtn_Click(object sender, EventArgs e)
        {
            localmachinetreeView.Nodes.Clear();
            string[] drives = System.Environment.GetLogicalDrives();
            foreach (string dr in drives)
            {
                TreeNode tn = new TreeNode();
                tn.Text = dr;
                tn.ImageIndex = 0;
                tn.SelectedImageIndex = 0;
                localmachinetreeView.Nodes.Add(tn);
            }

            m_LocalFile = "";
            m_LocalIsFile = false;

            connectbtn_Click(connectbtn, e);
        }

        /// <summary>
        /// Deletes the remote file or folder recorded by the last mouse-up after a Yes on the
        /// warning. The node is removed only when the deletion reports success. Errors are
        /// swallowed.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string ftpServerIP, ftpUserID, ftpPassword;

            ftpkeepalivetimer.Enabled = false;

            while (m_FTPKeepAlive == true)
            {

            }
            try
            {
                // A backslash is appended, so a file path such as "\\SD Card\\a.txt" reaches
                // RemoveFile as "\\SD Card\\a.txt\\".
                string fileName = m_SourceFile + "\\";
                string caption = "Warning";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result;
                string message = "";
                if (m_SourceIsFile)
                {
                    message = "Are you sure that you want to delete the file?";
                }
                else
                {
                    message = "Are you sure that you want to delete the directory?";
                }

                result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {

                    ftpServerIP = ipcomboBox.Text.Trim();
                    ftpUserID = usercomboBox.Text.Trim();
                    ftpPassword = ftppasswordtextBox.Text.Trim();

                    if (m_SourceIsFile)
                    {
                        if (DeleteFileFTP(fileName))
                        {
                            filetreeView.SelectedNode.Remove();
                        }
                        else
                        {
                            MessageBox.Show("Can not delete " + fileName + @".");
                        }

                    }
                    else
                    {
                        string tempS = filetreeView.SelectedNode.Text;
                        // Folder paths still carry their trailing backslash here.
                        if (DeleteDirecotryFTP(m_SourceFile))
                        {
                            filetreeView.SelectedNode.Remove();
                        }

                    }
                }
            }
            catch
            {

            }
            this.Cursor = Cursors.Default;
            ftpkeepalivetimer.Enabled = true;
        }

        /// <summary>
        /// Returns true when RemoveFile returns without throwing. Otherwise the exception's message
        /// is shown and false is returned.
        /// </summary>
        public Boolean DeleteFileFTP(string fileName)
        {
            Boolean result = false;

            try
            {
                m_FTPClient.RemoveFile(fileName);
                result = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Deletes dir and everything in it, in stages. First its own files are deleted; then each
        /// queued subfolder's files, while deeper subfolders are added to the queue. Repeated
        /// passes then remove folders once they list empty, and finally dir itself is removed.
        /// Returns false when a file deletion fails, when a pass removes nothing, or on any
        /// exception.
        /// </summary>
        public Boolean DeleteDirecotryFTP(String dir)
        {
            Boolean result = true;
            ArrayList lines = new ArrayList();
            int i, j;
            string str = "";
            string ftpServerIP = ipcomboBox.Text.Trim();
            string ftpUserID = usercomboBox.Text.Trim();
            string ftpPassword = ftppasswordtextBox.Text.Trim();
            ArrayList files = new ArrayList();

            try
            {
                if (m_FTPClient.IsConnected)
                {
                    files = GetFileList(dir, ftpServerIP, ftpUserID, ftpPassword);
                }

                m_ParentFolderDeletingFTPFiles.Clear();
                CreateDeletingFTPFileList(dir, files, m_ParentFolderDeletingFTPFiles);

                // File names in the list are bare, so deleting them relies on the server being in
                // dir.
                m_FTPClient.ChangeDir(dir);
                i = 0;
                // A deleted entry is removed at i and the next one shifts into i, so i only
                // advances past folders, which stay queued.
                while (i < m_ParentFolderDeletingFTPFiles.Count)
                {
                    FTPFile_S _FTPFile = (FTPFile_S)m_ParentFolderDeletingFTPFiles[i];
                    if (_FTPFile.isFile)
                    {
                        if (!DeleteFileFTP(_FTPFile.fileName))
                        {
                            result = false;
                            break;
                        }
                        else
                        {
                            m_ParentFolderDeletingFTPFiles.RemoveAt(i);
                            continue;
                        }

                    }
                    else
                    {
                        ++i;
                    }
                }

                // The queue can grow while it is walked: subfolders found here are appended and
                // handled later by this same loop, breadth first.
                for (i = 0; i < m_ParentFolderDeletingFTPFiles.Count; )
                {
                    str = ((FTPFile_S)m_ParentFolderDeletingFTPFiles[i]).path;
                    // Entering the folder lets its files be deleted by bare name; an already empty
                    // folder is removed at once.
                    m_FTPClient.ChangeDir(str);
                    lines = GetFileList(str, ftpServerIP, ftpUserID, ftpPassword);
                    if (lines.Count == 0)
                    {
                        m_FTPClient.RemoveDir(str);
                        m_ParentFolderDeletingFTPFiles.RemoveAt(i);
                        continue;
                    }

                    m_SubFolderDeletingFTPFiles.Clear();
                    CreateDeletingFTPFileList(str, lines, m_SubFolderDeletingFTPFiles);

                    for (j = 0; j < m_SubFolderDeletingFTPFiles.Count; )
                    {
                        FTPFile_S _FTPFile = (FTPFile_S)m_SubFolderDeletingFTPFiles[j];
                        if (_FTPFile.isFile)
                        {
                            if (!DeleteFileFTP(_FTPFile.fileName))
                            {
                                result = false;
                                // Stops this folder's files only; the outer loop still moves on to
                                // the next folder.
                                break;
                            }
                        }
                        else
                        {
                            m_ParentFolderDeletingFTPFiles.Add(m_SubFolderDeletingFTPFiles[j]);
                        }

                        // Every handled entry is removed, so j stays 0 and the loop ends when the
                        // list is empty.
                        m_SubFolderDeletingFTPFiles.RemoveAt(j);
                    }
                    ++i;
                }

                i = 0;
                Boolean removed = false;
                // Deeper folders list empty first. With queue [A, A\\B], A still holds B and is
                // skipped; B is removed and i wraps to 0; then A is removed and the queue is
                // empty.
                while (m_ParentFolderDeletingFTPFiles.Count > 0)
                {
                    FTPFile_S _FTPFile = (FTPFile_S)m_ParentFolderDeletingFTPFiles[i];
                    lines = GetFileList(_FTPFile.path, ftpServerIP, ftpUserID, ftpPassword);
                    if (lines.Count == 0)
                    {
                        m_FTPClient.RemoveDir(_FTPFile.path);
                        m_ParentFolderDeletingFTPFiles.RemoveAt(i);
                        removed = true;
                    }
                    else
                    {
                        ++i;
                    }
                    // Wraps back to the start after the last entry, and also after a removal at
                    // the end. The loop leaves once the list is empty, or after a full pass that
                    // removed nothing.
                    if (i == m_ParentFolderDeletingFTPFiles.Count)
                    {
                        if (!removed)
                        {
                            result = false;
                            break;
                        }
                        removed = false;
                        i = 0;
                    }
                }

                // Runs after the passes whatever result they left.
                m_FTPClient.RemoveDir(dir);

            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Parses LIST lines into deletingFtpFiles, cleared first, the way CreateFTPFileList does,
        /// but records only name, path and kind, so odd size or date fields do not matter. dir gets
        /// a trailing backslash unless it already has one. Exceptions, including the one an empty
        /// dir raises, are shown in a message box and leave the list as far as it was filled.
        /// </summary>
        public void CreateDeletingFTPFileList(string dir, ArrayList filenames, ArrayList deletingFtpFiles)
        {
            try
            {
                deletingFtpFiles.Clear();

                if (dir[dir.Length - 1] != '\\')
                {
                    dir = dir + "\\";
                }

                for (int i = 0; i < filenames.Count; i++)
                {
                    int j;
                    int k;
                    string filename = (string)filenames[i];
                    string resultfilename = "";


                    if (filename == "")
                    {
                        continue;
                    }
                    j = 0;
                    string[] info = filename.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);
                    FTPFile_S _FTPFile = new FTPFile_S();
                    if (filename[0] == 'd' || filename[0] == '-')
                    {
                        for (int a = 0; a < info.Length; a++)
                        {
                            if (j >= 8)
                            {
                                break;
                            }
                            if (info[a] != "")
                            {
                                j = j + 1;
                            }

                        }
                    }
                    else
                    {
                        for (int a = 0; a < info.Length; a++)
                        {
                            if (j >= 3)
                            {
                                break;
                            }
                            if (info[a] != "")
                            {
                                j = j + 1;
                            }
                        }
                    }
                    for (k = j; k < info.Length; k++)
                    {
                        if (info[k] != "")
                        {
                            break;
                        }
                    }
                    j = k;

                    for (; j < info.Length; j++)
                    {
                        resultfilename = resultfilename + info[j] + " ";
                    }
                    resultfilename = resultfilename.Substring(0, resultfilename.LastIndexOf(' '));

                    if (filename[0] == 'd' || filename[0] == '-')
                    {

                        _FTPFile.fileName = resultfilename;
                        _FTPFile.path = dir + resultfilename;

                        if (filename[0] == 'd')
                        {
                            _FTPFile.isFile = false;
                        }
                        else
                        {
                            _FTPFile.isFile = true;
                        }

                    }
                    else
                    {//win ftp

                        _FTPFile.fileName = resultfilename;
                        _FTPFile.path = dir + resultfilename;

                        if (info[2] == "<DIR>")
                        {
                            _FTPFile.isFile = false;
                        }
                        else
                        {
                            _FTPFile.isFile = true;
                        }

                        string[] s = info[0].Split(new char[] { '-' });

                    }

                    deletingFtpFiles.Add(_FTPFile);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Recursively copies the remote folder deviceNode into the local folder localF. While
        /// running, it sets m_ExpandTree false and steers GetTVFileName and
        /// filetreeView_DoubleClick through m_SeletedNode, listing each folder into child nodes and
        /// m_FTPFileList. Subfolders are created locally and recursed into; files are downloaded
        /// from the server's current directory.
        /// </summary>
        public void DownloadDirectoryFTP(TreeNode pcNode, TreeNode deviceNode, string ip, string userid, string password, string localF)
        {
            string sN = "";
            string localN = "";
            int j;
            int j1;

            m_ExpandTree = false;
            m_SeletedNode = deviceNode;
            if (deviceNode.ImageIndex == 0)
            {
                // Fills deviceNode's children and leaves the server in this folder, with
                // m_FTPFileList describing it.
                filetreeView_DoubleClick(filetreeView, null);
            }

            ftpkeepalivetimer.Enabled = false;


            for (int i = 0; i < (deviceNode.Nodes).Count; i++)
            {
                string locaFile = localF;
                sN = "";
                localN = "";


                TreeNode tn = deviceNode.Nodes[i];
                m_SeletedNode = tn;
                sN = GetTVFileName(filetreeView);

                if (tn.ImageIndex == 0)
                {
                    j = -1;
                    // The child's name is the last segment of its path: "\\SD Card\\Logs\\Sub\\"
                    // gives "Sub", which is added to the local path.
                    localN = sN.Substring(0, sN.LastIndexOf('\\'));
                    j = localN.LastIndexOf('\\');

                    if (j != -1)
                    {
                        localN = localN.Substring(j + 1);
                    }
                    if (locaFile.EndsWith("\\"))
                    {
                        locaFile = locaFile + localN;
                    }
                    else
                    {
                        locaFile = locaFile + "\\" + localN;
                    }

                    // Names that would resolve outside localF, such as "..", are skipped.
                    if (!IsInsideFolder(localF, locaFile))
                    {
                        continue;
                    }

                    if (!System.IO.Directory.Exists(locaFile))
                    {
                        System.IO.Directory.CreateDirectory(locaFile);
                    }


                    // Refreshes the selected local node so new folders appear.
                    localmachinetreeView_DoubleClick(localmachinetreeView, null);
                    DownloadDirectoryFTP(localmachinetreeView.SelectedNode, tn, ip, userid, password, locaFile);
                    // The recursive call ends by setting m_ExpandTree true and leaves the server
                    // and m_FTPFileList on the subfolder. These lines reset both to the current
                    // folder before the next child.
                    m_ExpandTree = false;
                    m_SeletedNode = deviceNode;
                    string curDir = GetTVFileName(filetreeView);
                    curDir = curDir.Substring(0, curDir.LastIndexOf('\\'));
                    CreateFTPFileList(curDir, GetFileList(curDir, ip, userid, password));
                }
                else
                {
                    localN = sN.Substring(0, sN.LastIndexOf('\\'));
                    // Files are matched by name in m_FTPFileList, which holds the current folder,
                    // to get the size for the progress bar.
                    string target = localN.Substring(localN.LastIndexOf("\\") + 1);

                    copyprogressBar.Value = 0;
                    long fsize = 0;
                    for (j1 = 0; j1 < m_FTPFileList.Count; j1++)
                    {
                        if (((FTPFile_S)m_FTPFileList[j1]).fileName == target)
                        {
                            fsize = ((FTPFile_S)m_FTPFileList[j1]).fileSize;
                            break;
                        }
                    }

                    DownloadFile(target, locaFile + "\\", fsize, ip, userid, password);
                    localmachinetreeView_DoubleClick(localmachinetreeView, new EventArgs());


                }
                m_ExpandTree = false;
            }
            m_ExpandTree = true;
        }

        /// <summary>
        /// Works depth first: selects each local folder child, fills it from disk through the
        /// double-click handler and recurses into it. The selection ends on the last folder
        /// visited.
        /// </summary>
        private void ExpandNode(TreeNode node)
        {
            for (int i = 0; i < (node.Nodes).Count; i++)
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
        /// A right click selects the node under the pointer and shows Delete only for nodes below
        /// the top level, so the root storage folders cannot be deleted. A click on empty space
        /// throws on the null node, and the catch leaves the menu as it was.
        /// </summary>
        private void filetreeView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    filetreeView.SelectedNode = filetreeView.GetNodeAt(e.X, e.Y);

                    if (filetreeView.SelectedNode.Parent == null)
                    {
                        deleteToolStripMenuItem.Visible = false;
                    }
                    else
                    {
                        deleteToolStripMenuItem.Visible = true;
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// AfterSelect paints the new node with the highlight colour after BeforeSelect has
        /// restored the previous one, so only one remote node is highlighted at a time.
        /// </summary>
        private void filetreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_DeviceNode = e.Node;
            m_DeviceNode.BackColor = m_HightLightColor;
        }

        private void filetreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (m_DeviceNode != null)
            {
                m_DeviceNode.BackColor = m_DefColor;
            }
        }

        /// <summary>
        /// Same highlight pairing for the local tree, using m_LocalNode.
        /// </summary>
        private void localmachinetreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (m_LocalNode != null)
            {
                m_LocalNode.BackColor = m_DefColor;
            }
        }

        private void localmachinetreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_LocalNode = e.Node;
            m_LocalNode.BackColor = m_HightLightColor;
        }

        private void helppictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(m_AppInitFilePath + @"\FTP Manager.doc");
            }
            catch
            {
                try
                {
                    // Mono on Linux hands no document to the desktop's opener: xdg-open is asked.
                    if (!File.Exists(m_AppInitFilePath + @"\FTP Manager.doc")) throw new FileNotFoundException();
                    // Quotes wrap the full path so the space in the document name stays inside one
                    // argument.
                    System.Diagnostics.Process.Start("xdg-open", "\"" + Path.GetFullPath(m_AppInitFilePath + @"\FTP Manager.doc") + "\"");
                }
                catch
                {
                    MessageBox.Show("No Document to view.");
                }
            }
        }

        /// <summary>
        /// Stops the keep-alive, waits for a running request and disconnects before the form
        /// closes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (m_FTPClient.IsConnected)
            {
                ftpkeepalivetimer.Enabled = false;

                while (m_FTPKeepAlive == true)
                {

                }

                m_FTPClient.Disconnect();
            }

            m_FTPFileList.Clear();
            ftpkeepalivetimer.Enabled = false;

            m_FTPKeepAlive = false;
        }

        

        /// <summary>
        /// Runs every 30 seconds while enabled. It disables itself and brackets a working-directory
        /// request with m_FTPKeepAlive. If the connection is no longer open afterwards, it is
        /// treated as lost: the remote view and transfer buttons are cleared. The timer is
        /// restarted only when still connected.
        /// </summary>
        private void ftpkeepalivetimer_Tick(object sender, EventArgs e)
        {
            ftpkeepalivetimer.Enabled = false;

            m_FTPKeepAlive = true;

            m_FTPClient.GetWorkingDirectory();

            m_FTPKeepAlive = false;
            if (!m_FTPClient.IsConnected)
            {
                ftpkeepalivetimer.Enabled = false;
                filetreeView.Nodes.Clear();
                m_FTPFileList.Clear();
                m_FTPManagerActivityTextBox.AppendText("\r\nDisconnected");
                m_FTPManagerActivityTextBox.AppendText("\r\n");
                uploadbtn.Enabled = false;
                downloadbtn.Enabled = false;
            }
            else
            {
                ftpkeepalivetimer.Enabled = true;
            }
        }
    }
}
