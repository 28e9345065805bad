/*
 * Browses and transfers files on a device over FTP for the form, and also snaps chart cursor
 * positions to the nearest plotted point. A connect lists the device's storage roots into
 * filetreeView; double-clicking a folder node lists it and fills its children; double-clicking a
 * file downloads it and may load it as a configuration. Every handler rebuilds the remote path
 * from node texts, mapping the "Internal" root back to "\SD Card". m_FTPFileList holds only the
 * most recently parsed listing, and all name-based size lookups read it. The keep-alive timer is
 * stopped before the client is used, the loop waits while m_FTPKeepAlive is set, and the timer is
 * restarted afterwards.
 */
using System;
using System.Collections;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;
using Iocomp.Classes;

namespace Navigator6000
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Converts the pixel X to an axis value and returns the trace point whose X is nearest,
        /// with ties going to the left point. Example with point Xs 0, 10, 20: a value of 14 stops
        /// the scan at index 2, the left candidate is index 1, the distances are 4 and 6, so (10,
        /// y) is returned; a value of 16 gives 6 against 4 and moves to index 2. Values before the
        /// first point give index 0 and values past the last give the last index. Any exception
        /// leaves both outputs at zero.
        /// </summary>
        private void GetClosestDataPoint(int chanNum, int pointX, int pointY, out double dataXValue, out double dataYValue)
        {
            int index = 0;
            int leftIndex = 0;
            bool isInBetween = false;
            double leftXValue = 0;
            double rightXValue = 0;
            double dist1 = 0;
            double dist2 = 0;

            dataXValue = 0;
            dataYValue = 0;

            try
            {
                double xValue = dataChartPlot.XAxes[0].PixelsToValue(pointX);
                double yValue = dataChartPlot.YAxes[chanNum].PixelsToValue(pointY);

                PlotChannelTrace trace = dataChartPlot.Channels.Trace[chanNum];
                // The scan stops at the first point whose X is at or past the cursor, so it
                // assumes the trace's X values ascend.
                for (index = 0; index < trace.Count; index++)
                {
                    if (xValue < trace[index].X)
                    {
                        if (index == 0)
                        {
                            leftIndex = 0;
                            break;
                        }
                        else
                        {
                            leftIndex = index - 1;

                            isInBetween = true;

                            break;
                        }
                    }
                    else if (xValue == trace[index].X)
                    {
                        leftIndex = index;

                        break;
                    }
                }

                // The loop ran off the end, so the cursor lies right of every point and the last
                // point is used.
                if (index == trace.Count)
                {
                    leftIndex = trace.Count - 1;
                }

                if (isInBetween)
                {
                    leftXValue = trace[leftIndex].X;
                    rightXValue = trace[leftIndex + 1].X;

                    dist1 = Math.Abs(xValue - leftXValue);
                    dist2 = Math.Abs(xValue - rightXValue);

                    // Equal distances keep the left point because only a strictly larger left
                    // distance moves the index.
                    if (dist1 > dist2)
                        leftIndex++;
                }

                dataXValue = trace[leftIndex].X;
                dataYValue = trace[leftIndex].Y;
            }
            catch
            {
                return;
            }
        }

		/// <summary>
		/// Drops any existing session, checks the three fields, connects, and adds one root node
		/// per recognised storage line of the root listing.
		/// </summary>
		private void connectbtn_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

            string ftpServerIP = ftpiptextBox.Text.Trim();
            string ftpUserID = ftpusernametextBox.Text.Trim();
            string ftpPassword = ftppasswordtextBox.Text.Trim();
			
            //disconnect before does another connection
			if( m_FTPClient.IsConnected )
			{
                ftpkeepalivetimer.Enabled = false;
                // Holds here while m_FTPKeepAlive stays true; the timer was disabled first so that
                // no new tick can start while the client disconnects.
                while (m_FTPKeepAlive)
                { }
				m_FTPClient.Disconnect();
				filetreeView.Nodes.Clear();
				this.devicefiletreeView.Nodes.Clear();
				this.logactivitylistBox.Items.Clear();
				m_FTPFileList.Clear();
                livedisplaytimer.Enabled = false;
                this.livedisplaystatustextBox.Text = LangCVT[49];
                Thread.Sleep(3000);
			}
            // The checks run after the disconnect above, so pressing connect with an empty field
            // still ends the current session.
            if (ftpServerIP == "")
            {
                MessageBox.Show("Please enter an IP address.");
                this.Cursor = Cursors.Default;
                return;
            }
            if (ftpUserID == "")
            {
                MessageBox.Show("Please enter an user name.");
                this.Cursor = Cursors.Default;
                return;
            }
            if (ftpPassword == "")
            {
                MessageBox.Show("Please enter the password.");
                this.Cursor = Cursors.Default;
                return;
            }

			m_statuslable.Visible = true;
			m_statuslable.Text = "Connect to " + ftpServerIP + "...";
			Application.DoEvents();

            m_FTPClient.Connect(ftpServerIP, ftpUserID, ftpPassword);

			if( !m_FTPClient.IsConnected )
			{
				m_statuslable.Text = "Can't establish connection";
                // FTP reply 530 means the login was refused; only the text after the reply code
                // and its first space is shown.
                if (m_FTPClient.ResponseString != null && m_FTPClient.ResponseString.Contains("530"))
                {
                    MessageBox.Show(m_FTPClient.ResponseString.Substring(m_FTPClient.ResponseString.IndexOf(" ") + 1));
                }
                m_statuslable.Visible = false;
				this.Cursor = Cursors.Default;
				return;
			}

			m_statuslable.Text = "Connected";
			Application.DoEvents();
			m_statuslable.Visible = false;

			ArrayList fileInfo = new ArrayList();

            // An empty dir skips ChangeDir, so this lists whatever directory the fresh session
            // starts in.
            fileInfo = GetFileList("", ftpServerIP, ftpUserID, ftpPassword);

			this.filetreeView.Nodes.Clear();

			for(int i=0; i<fileInfo.Count; i++)
			{
				string str = (string)fileInfo[i];
				
                // "USB HD2" also contains "USB HD", so the first test has to exclude it. A listing
                // line matching none of the four names adds no node, and two matching lines add
                // two nodes.
                if (str.Contains("USB HD") && !str.Contains("USB HD2"))
				{
                    System.Windows.Forms.TreeNode ntn = new System.Windows.Forms.TreeNode("USB HD");

					ntn.ImageIndex = 0;
					ntn.StateImageIndex = 0;

					this.filetreeView.Nodes.Add(ntn);

				}
                else if (str.Contains("USB HD2"))
                {
                    System.Windows.Forms.TreeNode ntn = new System.Windows.Forms.TreeNode("USB HD2");

                    ntn.ImageIndex = 0;
                    ntn.StateImageIndex = 0;

                    this.filetreeView.Nodes.Add(ntn);

                }
				
                else if (str.Contains("CF Card"))
				{
                    System.Windows.Forms.TreeNode ntn = new System.Windows.Forms.TreeNode("CF Card");

					ntn.ImageIndex = 0;
					ntn.StateImageIndex = 0;

					this.filetreeView.Nodes.Add(ntn);

				}
                else if (str.Contains("SD Card"))
                {
                    // The "SD Card" storage is shown as "Internal"; every path builder below turns
                    // that label back into "\SD Card".
                    System.Windows.Forms.TreeNode ntn = new System.Windows.Forms.TreeNode("Internal");

                    ntn.ImageIndex = 0;
                    ntn.StateImageIndex = 0;

                    this.filetreeView.Nodes.Add(ntn);
                }
			}

			// Image index 0 marks a node as a folder; the double-click and right-click handlers
			// test for it.
			this.filetreeView.Sort();

			this.Cursor = Cursors.Default;

            ftpkeepalivetimer.Enabled = true;
		}

		/// <summary>
		/// Turns raw listing lines into FTPFile_S entries in a cleared m_FTPFileList, prefixing
		/// each path with dir and a backslash. Lines starting with 'd' or '-' are read as
		/// Unix-style listings and all others as DOS-style. Empty lines are skipped. The first
		/// exception shows its message and stops parsing, so entries added before it stay in the
		/// list.
		/// </summary>
		public void CreateFTPFileList(string dir, ArrayList filenames)
		{
			try
			{
				m_FTPFileList.Clear();

                if (dir != "")
                {
                    dir += "\\";
                }

				string str;
				for(int i=0; i<filenames.Count; i++)
				{
					str = (string)filenames[i];
					
					string filename="";
					
					if(str!="")
					{
						int count=0;
						// RemoveEmptyEntries means every element of subs is non-empty, so the
						// counting loops below simply stop at index 8 or 3 and the skip loop moves
						// nothing.
						string[] subs = str.Split(m_CharSeperator, System.StringSplitOptions.RemoveEmptyEntries);

						FTPFile_S file = new FTPFile_S();

						// Unix layout: fields 0 to 7 are permissions, links, owner, group, size,
						// month, day and year-or-time, and everything from field 8 on is the name.
						// The name parts are rejoined with single spaces, so runs of separators
						// inside a name collapse.
						if(str[0]=='d' || str[0]=='-')
						{
							int j, k;

							for (j = 0; j < subs.Length; j++)
							{
								if (count >= 8)
									break;

								if (subs[j] != "")
									count++;
							}

							for (k = j; k < subs.Length; k++)
							{
								if (subs[k] != "")
									break;
							}

							j = k;

							for(; j<subs.Length; j++)
							{
								filename=filename+subs[j]+" ";
							}
							// Removes the trailing space added by the join; a line with no name
							// fields leaves filename empty, LastIndexOf returns -1 and Substring
							// throws, which ends the parse in the catch.
							filename = filename.Substring(0, filename.LastIndexOf(' '));

							file.fileName = filename;
							file.path = dir + filename;
							file.fileSize = Int64.Parse(subs[4]);
							// Passes month name, day and year-or-time; the converter fills in the
							// time itself.
							file.fileDT = ConvertFTPDTToFileDT(subs[5], subs[6], subs[7], "", true);

							if(str[0]=='d')
								file.isFile = false;
							else
								file.isFile = true;
						}
						else //it is DOS, 3 pieces
						{
							// DOS layout: field 0 is a dash-separated date, field 1 the time,
							// field 2 either "<DIR>" or the size, and the name starts at field 3.
							int j, k;

							for (j = 0; j < subs.Length; j++)
							{
								if (count >= 3)
									break;

								if (subs[j] != "")
									count++;
							}

							for (k = j; k < subs.Length; k++)
							{
								if (subs[k] != "")
									break;
							}

							j = k;

							for(; j<subs.Length; j++)
							{
								filename=filename+subs[j]+" ";
							}
							filename = filename.Substring(0, filename.LastIndexOf(' '));

							file.fileName = filename;
							file.path = dir + filename;

							// Folders get size 0 because their third field is "<DIR>" rather than
							// a number.
							if( subs[2] == "<DIR>" )
							{
								file.fileSize = 0;
								file.isFile = false;
							}
							else
							{
								file.fileSize = Int64.Parse(subs[2]);
								file.isFile = true;
							}

							string str1 = subs[0];
							string[] dt = str1.Split('-');
							// The date field is split on '-' into month, day and year and passed
							// with the time; newFormat false makes the converter use the month
							// number as it stands.
							file.fileDT = ConvertFTPDTToFileDT(dt[0], dt[1], dt[2], subs[1], false);

						}
						m_FTPFileList.Add(file);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

        /// <summary>
        /// Optionally changes the remote directory, then returns the client's raw listing lines.
        /// Any exception, including a failed ChangeDir, returns the empty list created at the
        /// start, and the three credential arguments are not used here.
        /// </summary>
        public ArrayList GetFileList(string dir, string ftpServerIP, string ftpUserID, string ftpPassword)
		{
			ArrayList fileInfo = new ArrayList();

			try
			{
				if (dir != "")
				{
					m_FTPClient.ChangeDir(dir);
				}

				if( m_FTPClient.IsConnected )
					fileInfo = m_FTPClient.List();
				else
				{
					MessageBox.Show(m_FTPClient.ResponseString);
				}
			}
			catch
			{
			}
			return fileInfo;
		}

		/// <summary>
		/// Ends the session if there is one, then resets the file views, the configuration controls
		/// and live display whether or not a session existed.
		/// </summary>
		private void disconnectbtn_Click(object sender, System.EventArgs e)
		{
			if( m_FTPClient.IsConnected )
			{
                ftpkeepalivetimer.Enabled = false;
                while (m_FTPKeepAlive)
                { }
				m_FTPClient.Disconnect();
			}

			m_FTPFileList.Clear();
			filetreeView.Nodes.Clear();
			this.devicefiletreeView.Nodes.Clear();
			this.logactivitylistBox.Items.Clear();
			this.configsaveasbtn.Enabled = false;
			this.configcancelbtn.Enabled = false;
			this.configtabControl.Visible = false;
            this.livedisplaytimer.Enabled = false;
            this.livedisplaystatustextBox.Text = LangCVT[49];
            uploadbtn.Enabled = false;
            downloadbtn.Enabled = false;
		}


		/// <summary>
		/// Rebuilds the remote path of the double-clicked node. A folder is relisted into its
		/// children. A file whose name contains ".dat" is handed to the copy-to-folder handler
		/// after a prompt. Any other file is downloaded to the drive root and, when its first line
		/// is "&lt;datachart&gt;", loaded as a configuration; the downloaded copies are then
		/// deleted. Any exception, including a missing selection, skips to the cursor reset and
		/// keep-alive restart at the end.
		/// </summary>
		private void filetreeView_DoubleClick(object sender, System.EventArgs e)
		{
			string fn = "";
            int i, j;
            bool isFile = false;
            // The drive root ("C:\" on Windows, "/" under Mono) takes the downloaded config files.
            string driveRoot = Path.GetPathRoot(Path.GetTempPath());
            ArrayList fileInfo = new ArrayList();
			
			this.Cursor = Cursors.WaitCursor;
			
            string ftpServerIP = ftpiptextBox.Text.Trim();
            string ftpUserID = ftpusernametextBox.Text.Trim();
            string ftpPassword = ftppasswordtextBox.Text.Trim();
			
			try
			{
                ftpkeepalivetimer.Enabled = false;
                while (m_FTPKeepAlive)
                { }

				// Folder nodes carry image index 0 and files 1, as set when children are added at
				// the end of this method.
				if( filetreeView.SelectedNode.ImageIndex == 0 )
				{
					isFile = false;
				}
				else
				{
					isFile = true;
				}

				// Worked path: node "a.xml" under "Cfg" under "Internal" gives "a.xml\", then
				// "Cfg\a.xml\", then "\SD Card\Cfg\a.xml\", always ending in a backslash.
				string str = filetreeView.SelectedNode.Text;
				if( str == "Internal" )
				{
					str = "\\SD Card";
				}
				
				str = str + "\\";
				
				TreeNode tn = filetreeView.SelectedNode;
				while( tn.Parent != null )
				{
					tn = tn.Parent;
					
					if( tn.Text == "Internal" )
					{
						str = "\\SD Card\\" + str;
					}
					else
					{
						str = tn.Text + "\\" + str;
					}
				}

				if( isFile ) //it is a file
				{
					// Continuing the example: the trailing backslash goes, giving "\SD
					// Card\Cfg\a.xml", then fn "a.xml" and dir "\SD Card\Cfg".
					str = str.Substring(0, str.LastIndexOf('\\'));
					fn = str.Substring(str.LastIndexOf('\\')+1);
			
					string dir = str.Substring(0, str.LastIndexOf('\\'));
					m_FTPClient.ChangeDir(dir);

					string lowerName = fn.ToLower();
					// Contains is used rather than EndsWith, so any name holding ".dat", such as
					// "x.data", takes this branch.
					if (lowerName.Contains(".dat"))
					{
						string captiondl = "Download";
						MessageBoxButtons buttonsdl = MessageBoxButtons.YesNo;

						DialogResult keyPresseddl = MessageBox.Show("This is a record data file. Are you sure you want to download?", captiondl,
							buttonsdl, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

						if (keyPresseddl == DialogResult.Yes)
						{
							// The copy handler rebuilds the same path from the still-selected node
							// and asks for a local folder; afterwards execution continues at the
							// cursor reset below.
							copytofoldermenuItem_Click(copytofoldermenuItem, new EventArgs());
						}
						else
						{
							this.Cursor = Cursors.Default;
							ftpkeepalivetimer.Enabled = true;
							return;
						}
					}
					else
					{
						m_statuslable.Visible = true;
						m_statuslable.Text = "Dowloading File ...";
						m_statusprogressbar.Visible = true;
						m_statusprogressbar.Value = 0;
						Application.DoEvents();
						Int64 fileSize = 0;
						// The size comes from m_FTPFileList, which holds the parent folder's
						// listing; a name not found leaves 0 and DownloadFile then shows no
						// percentage.
						for(i=0; i<m_FTPFileList.Count; i++)
						{
							if( (string)((FTPFile_S)m_FTPFileList[i]).fileName == fn )
							{
								fileSize = ((FTPFile_S)m_FTPFileList[i]).fileSize;
								break;
							}
						}
						
	                    if (!DownloadFile(fn, driveRoot, fileSize, ftpServerIP, ftpUserID, ftpPassword))
						{
							MessageBox.Show("Download failed.");
						}
						m_statusprogressbar.Value = 0;

						//check for display info file
						string fn1 = str;
						string path1 = fn1.Substring(0, fn1.LastIndexOf('\\'));
						string fname = fn1.Substring(fn1.LastIndexOf('\\')+1);
						// A companion display file is derived by name, "a.xml" becoming
						// "a_Displays.xml", and fetched only if a sibling node has exactly that
						// text. Without ".xml" fname stays the plain file name.
						int pos = fname.IndexOf(".xml");
						if( pos == -1 )
							pos = fname.IndexOf(".XML");

						if (pos != -1)
						{
							fname = fname.Remove(pos, 4);
							fname += "_Displays.xml";
							fn1 = path1 + '\\' + fname;

							if( filetreeView.SelectedNode.Parent != null )
							{
								for( i=0; i<filetreeView.SelectedNode.Parent.Nodes.Count; i++)
								{
									if( filetreeView.SelectedNode.Parent.Nodes[i].Text == fname )
									{
										fileSize = 0;
										for(j=0; j<m_FTPFileList.Count; j++)
										{
											if( (string)((FTPFile_S)m_FTPFileList[j]).fileName == fname )
											{
												fileSize = ((FTPFile_S)m_FTPFileList[j]).fileSize;
												break;
											}
										}
										if( !DownloadFile(fname, driveRoot, fileSize, ftpServerIP, ftpUserID, ftpPassword) )
										{
											MessageBox.Show("Download failed.");
										}
										break;
									}
								}
							}

						}

						m_statuslable.Visible = false;
						m_statusprogressbar.Visible = false;

						//validate if it is a configuration file
						StreamReader sin = new StreamReader(driveRoot + fn);
						string li = sin.ReadLine();
						if (li != null)
							li = li.ToLower();
						sin.Close();
						sin.Dispose();
						sin = null;

						if (li == "<datachart>")
						{
							// The language file is searched for in m_FTPFileList, so it is found
							// only if it appears in the folder listed last; a size of 0 skips its
							// download.
							m_FTPClient.ChangeDir("\\SD Card");
							fileSize = 0;
							for(i=0; i<m_FTPFileList.Count; i++)
							{
								if( (string)((FTPFile_S)m_FTPFileList[i]).fileName == "DC6000Language.csv" )
								{
									fileSize = ((FTPFile_S)m_FTPFileList[i]).fileSize;
									break;
								}
							}
							if( fileSize > 0 )
								DownloadFile("DC6000Language.csv", AppPath +"\\", fileSize, ftpServerIP, ftpUserID, ftpPassword);
							
							configtabControl.Visible = false;
							configsaveasbtn.Enabled = false;
							configcancelbtn.Enabled = false;
							configalarmpanel.Visible = false;
							contactsetupbottompanel.Visible = false;
							reportoncmdpanel.Visible = false;
							ReadConfig rc = new ReadConfig();
							// The configuration is read from the temporary copy in the drive root
							// before that copy is deleted further down.
							rc.filePath = driveRoot + fn;
							
							SetSP.ConfigSetup(true);
							rc.Read();
							
							ReadDisplayCfg rdc = new ReadDisplayCfg();
							rdc.FilePath = driveRoot + fname;
							// The display configuration is optional and is read only when its
							// companion file was downloaded.
							if( System.IO.File.Exists(rdc.FilePath) )
							{
								rdc.Read();
							}

							CopyConfig(DataChart, OriginalDataChart);

							//update data chart labels with retrieved languages if any
							if (System.IO.File.Exists(AppPath + "\\DC6000Language.csv"))
							{
	                            StreamReader csvr = new StreamReader(AppPath + "\\DC6000Language.csv");
	                            string str1 = csvr.ReadLine();
	                            if (str1 != null)
	                            {
	                                // The header row lists language names; ni is the column
	                                // matching the chart's first language, or 0 if none matches.
	                                // Each later row puts its ni-th value into DC6000LangCVT in
	                                // order, so a row with fewer columns, or more rows than the
	                                // array holds, throws into the outer catch.
	                                DC6000LangNames = str1.Split(',');
	                                int ni = 0;
	                                for (i = 0; i < DC6000LangNames.Length; i++)
	                                {
	                                    if (DC6000LangNames[i] == DataChart.Languages.Language[0].Name)
	                                    {
	                                        ni = i;
	                                        break;
	                                    }
	                                }

	                                i = 0;
	                                str1 = "";
	                                string[] splitstr = new string[10];

	                                while ((str1 = csvr.ReadLine()) != null)
	                                {
	                                    splitstr = str1.Split(',');
	                                    DC6000LangCVT[i++] = splitstr[ni];
	                                }
	                            }
								csvr.Close();
								csvr.Dispose();
								csvr = null;

								//delete csv file
								if (System.IO.File.Exists( AppPath + "\\DC6000Language.csv"))
								{
									// The language file is removed once read, so the next
									// configuration load downloads a fresh copy.
									System.IO.File.Delete(AppPath + "\\DC6000Language.csv");
								}

							}

	                        LoadConfig();
							
							Application.DoEvents();
							configtabControl.Visible = true;
							configsaveasbtn.Enabled = true;
							configcancelbtn.Enabled = true;
						}
						
						// Temporary copies are removed whether or not the file was a
						// configuration; when fname never changed it names the same file as fn.
						if( System.IO.File.Exists(driveRoot + fn) )
						{
							//delete temp file
							System.IO.File.Delete(driveRoot + fn);
						}
						if( System.IO.File.Exists(driveRoot + fname) )
						{
							//delete temp file
							System.IO.File.Delete(driveRoot + fname);
						}
					}

					this.Cursor = Cursors.Default;
					ftpkeepalivetimer.Enabled = true;
					return;
				}
				else
				{
					// Existing children are dropped so each double-click relists the folder from
					// the device.
					filetreeView.SelectedNode.Nodes.Clear();
				}
				
				// Removes the trailing backslash, so the example folder becomes "\SD Card\Cfg" and
				// CreateFTPFileList builds paths like "\SD Card\Cfg\a.xml".
				str = str.Substring(0, str.LastIndexOf('\\'));
				
				if (m_FTPClient.IsConnected)
				{
                    fileInfo = this.GetFileList(str, ftpServerIP, ftpUserID, ftpPassword);
				}

				m_FTPFileList.Clear();
				CreateFTPFileList(str, fileInfo);


				for(i=0; i<m_FTPFileList.Count; i++)
				{
					FTPFile_S file = (FTPFile_S)m_FTPFileList[i];
					
					TreeNode tn1 = new TreeNode(file.fileName);
					// These image indexes are what the double-click and right-click handlers use
					// to tell folders from files.
					if(file.isFile==false)//dir
					{
						tn1.ImageIndex = 0;
						tn1.SelectedImageIndex = 0;
					}
					else
					{
						tn1.ImageIndex = 1;
						tn1.SelectedImageIndex = 1;
					}

					filetreeView.SelectedNode.Nodes.Add(tn1);
				}
				filetreeView.SelectedNode.Expand();
			}
			catch
			{}
			this.Cursor = Cursors.Default;

            ftpkeepalivetimer.Enabled = true;
		}


		/// <summary>
		/// Builds a month/day/year string and parses it with DefaultCulture, so the result depends
		/// on that culture reading the parts in this order. The Unix form gets 23:59 unless its
		/// year column holds a time of day, which is then used with the current year; any month
		/// name not in the list becomes 12. The DOS form passes its
		/// month number and time through as given.
		/// </summary>
		private DateTime ConvertFTPDTToFileDT(string monS, string dayS, string years, string time, bool newFormat)
		{
			string month = "1";
			string dt="";

			if (newFormat)
			{
				time = "23:59";
				switch (monS)
				{
					case "Jan":
						month = "1";
						break;
					case "Feb":
						month = "2";
						break;
					case "Mar":
						month = "3";
						break;
					case "Apr":
						month = "4";
						break;
					case "May":
						month = "5";
						break;
					case "Jun":
						month = "6";
						break;
					case "Jul":
						month = "7";
						break;
					case "Aug":
						month = "8";
						break;
					case "Sep":
						month = "9";
						break;
					case "Oct":
						month = "10";
						break;
					case "Nov":
						month = "11";
						break;
					default:
						month = "12";
						break;
				}

				// A year column holding a time, such as "12:30", means the listing showed no year;
				// "Mar", "5", "12:30" becomes "3/5/<current year> 12:30".
				if (years.Contains(":"))
				{
					time = years;
					years = DateTime.Now.Year.ToString();
				}

				dt = month + "/" + dayS + "/" + years + " " + time;
			}
			else
			{
				month = monS;
				dt = month + "/" + dayS + "/" + years + " " + time;
			}

			DateTime fileDT;
			fileDT = DateTime.Parse(dt, DefaultCulture);
			return fileDT;
		}

        /// <summary>
        /// Opens a download to destDirectory plus fileName, so destDirectory must end with a
        /// separator, then pulls chunks until DoDownload returns zero or less. A first reply other
        /// than 150 or 226 returns false before any data is read, and any exception stores its
        /// message in m_FTPErrorMsg and returns false.
        /// </summary>
        private bool DownloadFile(string fileName, string destDirectory, Int64 fileSize,string ftpServerIP, string ftpUserID, string ftpPassword)
		{
			try
			{
				m_FTPClient.OpenDownload(fileName, destDirectory + fileName);
				int i;

				// The reply code is the text before the first space; 150 is the FTP reply for a
				// data connection about to open and 226 for a completed transfer.
				string tempStr = this.m_FTPClient.ResponseString.Substring(0, m_FTPClient.ResponseString.IndexOf(" "));
				int ftpCode = int.Parse(tempStr);
				if( ftpCode != 226 && ftpCode != 150)
					return false;

				while (m_FTPClient.DoDownload() > 0)
				{
					// The percentage is shown only while the total stays within the expected size,
					// which keeps it at 100 or below, and only for a positive size, which avoids
					// dividing by zero.
					if( m_statusprogressbar.Visible && m_FTPClient.BytesTotal <= fileSize
						&& fileSize > 0)
					{
						// Example: 512 bytes received of 2048 gives 512 * 100 / 2048 = 25.
						i = (int)(m_FTPClient.BytesTotal * 100 / fileSize);
						m_statusprogressbar.Value = i;
						Application.DoEvents();
					}
				}
				// The bar jumps to its maximum when the loop ends, even if no percentage was
				// shown.
				m_statusprogressbar.Value = m_statusprogressbar.Maximum;
				Application.DoEvents();

				return true;
			}
			catch(Exception ex)
			{
				this.m_FTPErrorMsg = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Builds the selected folder's remote path, keeping its trailing backslash, and uploads
		/// one chosen local file into it. The keep-alive timer is stopped only after the file
		/// dialog returns OK but restarted on both paths.
		/// </summary>
		private void uploadmenuItem_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			string str = filetreeView.SelectedNode.Text;
			if( str == "Internal" )
			{
				str = "\\SD Card";
			}

			str = str + "\\";
			
			TreeNode tn = filetreeView.SelectedNode;
			while( tn.Parent != null )
			{
				tn = tn.Parent;
				
				if( tn.Text == "Internal" )
				{
					str = "\\SD Card\\" + str;
				}
				else
				{
					str = tn.Text + "\\" + str;
				}
			}

			OpenFileDialog opd = new OpenFileDialog();
			if( opd.ShowDialog() == DialogResult.OK )
			{
				m_statuslable.Visible = true;
				m_statuslable.Text = LangCVT[45] + " ...";
				m_statusprogressbar.Visible = true;
				m_statusprogressbar.Value = 0;
				Application.DoEvents();

                ftpkeepalivetimer.Enabled = false;
                while (m_FTPKeepAlive)
                { }

				// The file is opened only to read its length for the progress percentage.
				FileStream fs = new FileStream(opd.FileName, FileMode.Open);
				Int64 fileSize = fs.Length;
				fs.Close();
				fs.Dispose();
				fs = null;

                if (!UploadFile(opd.FileName, str, fileSize))
                {
                    MessageBox.Show("Upload failed.");
                }
			}
			m_statuslable.Visible = false;
			m_statusprogressbar.Visible = false;

			this.Cursor = Cursors.Default;

            ftpkeepalivetimer.Enabled = true;
		}

        /// <summary>
        /// Changes to destDir and uploads the local file under its own file name, with the same
        /// progress rule as DownloadFile; any exception returns false.
        /// </summary>
        private bool UploadFile(string filename, string destDir, Int64 fileSize)
		{
			try
			{
				this.m_FTPClient.ChangeDir(destDir);

				int i;
				string destFileName = Path.GetFileName(filename);
				this.m_FTPClient.OpenUpload(filename, destFileName);
				while( this.m_FTPClient.DoUpload() > 0 )
				{
					if( m_statusprogressbar.Visible && m_FTPClient.BytesTotal <= fileSize
						&& fileSize > 0)
					{
						i = (int)(m_FTPClient.BytesTotal * 100 / fileSize);
						m_statusprogressbar.Value = i;
						Application.DoEvents();
					}
				}
				m_statusprogressbar.Value = m_statusprogressbar.Maximum;
				Application.DoEvents();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// A right-click first selects the node under the pointer, so the context menu works on it.
		/// Folders show only upload and files show only copy and properties. Clicking empty space
		/// makes SelectedNode null, the ImageIndex read throws, and the catch leaves the menu as it
		/// was.
		/// </summary>
		private void filetreeView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if( e.Button == System.Windows.Forms.MouseButtons.Right )
				{
					this.filetreeView.SelectedNode = this.filetreeView.GetNodeAt(e.X, e.Y);
					if( this.filetreeView.SelectedNode.ImageIndex == 0 )
					{
						this.copytofoldermenuItem.Visible = false;
						this.propertymenuItem.Visible = false;
						this.uploadmenuItem.Visible = true;
					}
					else
					{
						this.copytofoldermenuItem.Visible = true;
						this.propertymenuItem.Visible = true;
						this.uploadmenuItem.Visible = false;
					}
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Downloads the selected file into a folder the user picks, asking before replacing an
		/// existing local file; the size for the progress bar comes from m_FTPFileList.
		/// </summary>
		private void copytofoldermenuItem_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				FolderBrowserDialog fd = new FolderBrowserDialog();
				fd.Description = "Copy the selected item(s) to the folder:";
				if( fd.ShowDialog() == DialogResult.OK )
				{

					string str = filetreeView.SelectedNode.Text;
					if( str == "Internal" )
					{
						str = "\\SD Card";
					}

					str = str + "\\";
					
					TreeNode tn = filetreeView.SelectedNode;
					while( tn.Parent != null )
					{
						tn = tn.Parent;
						
						if( tn.Text == "Internal" )
						{
							str = "\\SD Card\\" + str;
						}
						else
						{
							str = tn.Text + "\\" + str;
						}
					}

					str = str.Substring(0, str.LastIndexOf('\\'));
		
					string fn = str.Substring(str.LastIndexOf('\\')+1);
		
					// fn temporarily holds the full local path for the existence check and is
					// reset to the bare remote name further down.
					fn=fd.SelectedPath + "\\" + fn;
					

					if(File.Exists(fn))
					{
						string test = "File Exists";
						MessageBoxButtons buttons = MessageBoxButtons.YesNo;
						
						DialogResult keyPressed = MessageBox.Show("File Exists. Replace it?", test,
							buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						
						if(keyPressed==DialogResult.No)
						{
							// Choosing No returns before the keep-alive timer has been stopped, so
							// there is nothing to restart.
							fd.Dispose();
							fd = null;
							this.Cursor = Cursors.Default;
							return;
						}
						
					}

					m_statuslable.Visible = true;
					m_statuslable.Text = LangCVT[46] +" ...";
					m_statusprogressbar.Visible = true;
					m_statusprogressbar.Value = 0;
					Application.DoEvents();

                    string ftpServerIP = ftpiptextBox.Text.Trim();
                    string ftpUserID = ftpusernametextBox.Text.Trim();
                    string ftpPassword = ftppasswordtextBox.Text.Trim();

					fn = str.Substring(str.LastIndexOf('\\')+1);

                    ftpkeepalivetimer.Enabled = false;
                    while (m_FTPKeepAlive)
                    { }

					//check the file size
					Int64 fileSize = 0;
					for(int i=0; i<m_FTPFileList.Count; i++)
					{
						if( (string)((FTPFile_S)m_FTPFileList[i]).fileName == fn )
						{
							fileSize = ((FTPFile_S)m_FTPFileList[i]).fileSize;
							break;
						}
					}
					
                    if (!DownloadFile(fn, fd.SelectedPath + "\\", fileSize, ftpServerIP, ftpUserID, ftpPassword))
					{
						MessageBox.Show("Download failed.");
					}
			
					m_statuslable.Visible = false;
					m_statusprogressbar.Visible = false;
				}
				fd.Dispose();
				fd = null;
			}
            catch
            {
            }
			this.Cursor = Cursors.Default;
            ftpkeepalivetimer.Enabled = true;
		}

		/// <summary>
		/// Shows a properties dialog for every m_FTPFileList entry whose path equals the rebuilt
		/// remote path, such as "\SD Card\Cfg\a.xml". Entry paths come from CreateFTPFileList, so
		/// only files in the folder listed last can match.
		/// </summary>
		private void propertymenuItem_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			int i;

			string str = filetreeView.SelectedNode.Text;
			if( str == "Internal" )
			{
				str = "\\SD Card";
			}

			str = str + "\\";
			
			TreeNode tn = filetreeView.SelectedNode;
			while( tn.Parent != null )
			{
				tn = tn.Parent;
				
				if( tn.Text == "Internal" )
				{
					str = "\\SD Card\\" + str;
				}
				else
				{
					str = tn.Text + "\\" + str;
				}
			}

			str = str.Substring(0, str.LastIndexOf('\\'));

			for(i=0; i<m_FTPFileList.Count; i++)
			{
				FTPFile_S ftpfile = (FTPFile_S)m_FTPFileList[i];
				if( ftpfile.path == str )
				{
					FilePropertyDlg fp = new FilePropertyDlg();
					fp.fileoutputlabel.Text = ftpfile.path;
					fp.sizeoutputlabel.Text = ftpfile.fileSize.ToString() + " Bytes";
					// Formats the date as MM/DD/YYYY HH:MM:SS with zero-padded fields regardless
					// of the parsing culture.
					fp.dtoutputlabel.Text = ftpfile.fileDT.Month.ToString("D2") + "/" + ftpfile.fileDT.Day.ToString("D2") 
						+ "/" + ftpfile.fileDT.Year.ToString() + " " + ftpfile.fileDT.Hour.ToString("D2")
						+ ":" + ftpfile.fileDT.Minute.ToString("D2") + ":" + ftpfile.fileDT.Second.ToString("D2");
                    fp.LanguageChange();
					if( fp.ShowDialog() == DialogResult.OK )
					{
						fp.Dispose();
						fp = null;
					}
				}
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The timer is stopped for the whole tick, so a slow download cannot overlap the next
		/// tick. It is restarted at the end after success or an exception, but not after a failed
		/// download, which also ends the FTP session.
		/// </summary>
		private void livedisplaytimer_Tick(object sender, System.EventArgs e)
		{
            livedisplaytimer.Enabled = false;
			try
			{
                m_FTPErrorMsg = "";
                string ldpath = AppPath + "\\";
				int i;

				string ftpServerIP = this.livedisplayIptextBox.Text.Trim();
				string ftpUserID = this.livedisplayUsertextBox.Text.Trim();
				string ftpPassword = this.livedisplaypwtextBox.Text.Trim();
			
                // Uses the size of "Livedata.bmp" from the last listing only for the progress
                // percentage; 0 if it is not listed.
                long fileSize = 0;
				for(i=0; i<m_FTPFileList.Count; i++)
				{
					if( (string)((FTPFile_S)m_FTPFileList[i]).fileName == "Livedata.bmp" )
					{
						fileSize = ((FTPFile_S)m_FTPFileList[i]).fileSize;
						break;
					}
				}
					
                //download file
                if (DownloadFile("Livedata.bmp", ldpath, fileSize, ftpServerIP, ftpUserID, ftpPassword) == true)
				{
					//refresh display
					if( this.tempBM != null ) 
					{
						// The previous bitmap is disposed first because an image loaded with
						// Bitmap.FromFile keeps its file open, and the backup file is deleted
						// next.
						this.tempBM.Dispose();
						this.tempBM = null;
					}

					//delete previous bk image if exits
					if( File.Exists(AppPath + "\\Livedata_bk.bmp") )
					{
						File.Delete(AppPath + "\\Livedata_bk.bmp");
					}

					//and then copy the downloaded Livedata.bmp file to Livedata_bk.bmp
					File.Copy(AppPath + "\\Livedata.bmp", AppPath + "\\Livedata_bk.bmp");
					this.tempBM = (Bitmap)Bitmap.FromFile(Path.Combine(AppPath, "Livedata_bk.bmp"));
					this.displaypictureBox.Image = this.tempBM;
					this.displaypictureBox.Invalidate();
                    if (this.livedisplaystatustextBox.Text != LangCVT[48])
                    {
                        this.livedisplaystatustextBox.Text = LangCVT[48];
                    }
				}
				else
				{
					string captionfd= "Failed";
					MessageBoxButtons buttonsfd= MessageBoxButtons.OK;
					
					DialogResult keyPressedfd = MessageBox.Show("Display failed.", captionfd,
						buttonsfd,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);

                    this.startlivediplaybtn.Enabled = true;
                    this.livedisplaystatustextBox.Text = LangCVT[49];

                    if (m_FTPClient.IsConnected)
                    {
                        m_FTPClient.Disconnect();
                        m_FTPFileList.Clear();
                        filetreeView.Nodes.Clear();
                        this.logactivitylistBox.Items.Clear();
                        this.devicefiletreeView.Nodes.Clear();
                    }

					return;

				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
            livedisplaytimer.Enabled = true;
		}
	}
}
