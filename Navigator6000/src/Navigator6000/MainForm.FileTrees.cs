/*
 * Builds and reads two tree views, one for local disks and one for a device reached over FTP,
 * whose node text packs a name, a padded size or "<DIR>" column and a modified timestamp into one
 * string. Full paths are recovered by splitting that text, dropping the trailing columns and
 * walking parent nodes up to the root. Mouse-up handlers store the selected path and whether it is
 * a file in m_LocalFile/m_LocalIsFile and m_SourceFile/m_SourceIsFile, which the upload and delete
 * handlers read later. Every FTP action first disables ftpkeepalivetimer and waits while
 * m_FTPKeepAlive is set, then re-enables the timer when done. A remote directory is deleted by
 * emptying its tree level by level before removing the folders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Media;
using System.Net.NetworkInformation;
using System.Management;
using System.Security;

using System.Runtime.InteropServices.ComTypes;

namespace Navigator6000
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Rebuilds the full local path of the selected node from display text written by
		/// FillDirectory, so it depends on that column layout. Example: file text "my notes.txt",
		/// padding, "12 KB", padding, "03-04-21 10:05" splits into six words; dropping the last
		/// four leaves "my notes.txt", and with parents "docs" and root "C:\" the result is
		/// "C:\docs\my notes.txt".
		/// </summary>
		private string GetLocalFileName()
		{
			int i;
			//the file name which was selected
			string fileName = "";
			int l = 0;
			string ss = "";

			string[] ss2 = localmachinetreeView.SelectedNode.Text.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);
			//if the node selected is root node such as c:\ or a:\
			if (localmachinetreeView.SelectedNode.Level == 0) {
				// Get the root <such as c:\ or a:\>
				fileName = localmachinetreeView.SelectedNode.Text;
			} else {
				//if the node selected is disrecory
				if (localmachinetreeView.SelectedNode.ImageIndex == 0) {
					// Directory text ends with a date and a time (two words); file text ends with
					// size, unit, date and time (four words).
					l = ss2.Length - 2;
				} else {
					l = ss2.Length - 4;
				}
				for (i = 0; i < l; i++) {
					fileName = fileName + ss2[i] + " ";
				}
				// Drops the trailing space left by the join; runs of several spaces inside a name
				// come back as single spaces.
				fileName = fileName.Substring(0, fileName.LastIndexOf(' '));
				TreeNode mNode = localmachinetreeView.SelectedNode;
				// Each ancestor is prepended with a backslash, except the root, whose text already
				// includes its separator (e.g. "C:\").
				while (mNode.Parent != null) {
					ss = "";
					mNode = mNode.Parent;
					// if the node is root node <such as c:\ or d:\>
					if (mNode.Level == 0) {
						//combine the tree list  <such as c:>
						fileName = mNode.Text + fileName;
					} else  // if the node is directory or file
					{
						ss2 = mNode.Text.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);
						if (mNode.ImageIndex == 0) {
							l = ss2.Length - 2;
						} else {
							l = ss2.Length - 4;
						}
						for (i = 0; i < l; i++) {
							ss = ss + ss2[i] + " ";
						}
						ss = ss.Substring(0, ss.LastIndexOf(' '));
						fileName = ss + "\\" + fileName;
					}
				}
			}
			return fileName;
		}
		/// <summary>
		/// Replaces parentNode's children with one node per subdirectory and then one per file of
		/// drv, using ImageIndex 0 for directories and 1 for files, which the other handlers use to
		/// tell them apart. Nothing is added if drv does not exist.
		/// </summary>
		public void FillDirectory(string drv, TreeNode parentNode)
		{
			int i;
			int lpstr = 0;
			int lpstr1 = 0;
			string temp = "";
			string temp1 = "";
			parentNode.Nodes.Clear();
			DirectoryInfo Folder = new DirectoryInfo(drv);
			if (true == Folder.Exists) {
				lpstr = 0;
				// First pass finds the longest entry name; lpstr becomes that length plus 5, so
				// every name is shorter than the name column.
				foreach (DirectoryInfo FolderDetails in Folder.GetDirectories()) {
					if (lpstr < FolderDetails.Name.Length) {
						lpstr = FolderDetails.Name.Length;
					}
				}
				foreach (FileInfo FileDetails in Folder.GetFiles()) {
					if (lpstr < FileDetails.Name.Length) {
						lpstr = FileDetails.Name.Length;
					}
				}
				lpstr += 5;

				{
					// Files take lpstr for the name plus 15 for the size column, so padding
					// directory names to lpstr + 15 lines their dates up with file dates. Example:
					// longest name 10 gives lpstr 15; "bin" gets 27 spaces, "a.txt" gets 10 spaces
					// plus "3 KB" and 11 spaces, and both dates start at column 30.
					int addLen = lpstr + 15;
					foreach (DirectoryInfo FolderDetails in Folder.GetDirectories()) {
						TreeNode newNode = new TreeNode();
						newNode.Text = FolderDetails.Name;
						if (addLen > FolderDetails.Name.Length) {
							lpstr1 = addLen - FolderDetails.Name.Length;
						} else {
							lpstr1 = 5;
						}
						for (i = 0; i < lpstr1; i++) {
							newNode.Text += " ";
						}
						temp1 = "";
						temp1 = FolderDetails.LastWriteTime.Year.ToString();
						// Keeps only the last two digits of the year, giving "MM-dd-yy HH:mm".
						temp1 = temp1.Substring(temp1.Length - 2);
						temp = "";
						temp = FolderDetails.LastWriteTime.Month.ToString("00") + "-" + FolderDetails.LastWriteTime.Day.ToString("00") + "-" + temp1 + " " + FolderDetails.LastWriteTime.Hour.ToString("00") + ":" + FolderDetails.LastWriteTime.Minute.ToString("00");
						newNode.Text += temp;
						newNode.ImageIndex = 0;
						newNode.SelectedImageIndex = 0;
						parentNode.Nodes.Add(newNode);
					}
					foreach (FileInfo FileDetails in Folder.GetFiles()) {
						lpstr1 = 0;
						TreeNode newNode = new TreeNode();
						newNode.Text = FileDetails.Name;
						if (lpstr > FileDetails.Name.Length) {
							lpstr1 = lpstr - FileDetails.Name.Length;
						} else {
							lpstr1 = 5;
						}
						for (i = 0; i < lpstr1; i++) {
							newNode.Text += " ";
						}

						float tempSize = FileDetails.Length;
						string ss = "";
						// Sizes under 1024 bytes show as "1 KB"; larger sizes are divided by 1024
						// up to three times. Example: 5,000,000 bytes becomes 4882.8 (not below
						// 1024), then 4.77, shown as "5 MB" since F0 rounds.
						for (i = 0; i < 3; i++) {
							if (tempSize < 1024) {
								ss = "1 KB";
								break;
							} else {
								tempSize /= 1024;
							}
							if (i == 0 && tempSize < 1024) {
								ss = tempSize.ToString("F0") + " KB";
								break;
							} else if (i == 1 && tempSize < 1024) {
								ss = tempSize.ToString("F0") + " MB";
								break;
							} else if (i == 2) {
								ss = tempSize.ToString("F0") + " GB";
								break;
							}

						}
						newNode.Text += ss;

						lpstr1 = 0;
						// Pads the size text to 15 characters so the date column lines up.
						if (15 > ss.Length) {
							lpstr1 = 15 - ss.Length;
						} else {
							lpstr1 = 5;
						}
						for (i = 0; i < lpstr1; i++) {
							newNode.Text += " ";
						}

						temp1 = "";
						temp1 = FileDetails.LastWriteTime.Year.ToString();
						temp1 = temp1.Substring(temp1.Length - 2);
						temp = "";
						temp = FileDetails.LastWriteTime.Month.ToString("00") + "-" + FileDetails.LastWriteTime.Day.ToString("00") + "-" + temp1 + " " + FileDetails.LastWriteTime.Hour.ToString("00") + ":" + FileDetails.LastWriteTime.Minute.ToString("00");
						newNode.Text += temp;
						newNode.ImageIndex = 1;
						newNode.SelectedImageIndex = 1;
						parentNode.Nodes.Add(newNode);
					}
				}
			}
		}
		/// <summary>
		/// Restores the default color on the previously highlighted node before the selection
		/// moves; AfterSelect then highlights the new one.
		/// </summary>
		private void localmachinetreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (m_LocalNode != null) {
				m_LocalNode.BackColor = m_DefColor;
			}
		}

		private void localmachinetreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			m_LocalNode = e.Node;
			m_LocalNode.BackColor = m_HightLightColor;
		}

		/// <summary>
		/// Selects the node under the pointer so any mouse button changes the selection, then
		/// records its path for the upload.
		/// </summary>
		private void localmachinetreeView_MouseUp(object sender, MouseEventArgs e)
		{
			m_LocalIsFile = false;
			try {
				localmachinetreeView.SelectedNode = localmachinetreeView.GetNodeAt(e.X, e.Y);
				if (localmachinetreeView.SelectedNode == null) {
					m_LocalFile = "";
					m_LocalIsFile = false;
				} else // if we selected a node from local file view
				{
					//if a file was selected
					if (localmachinetreeView.SelectedNode.ImageIndex == 0) {
						m_LocalIsFile = false;
					} else {
						m_LocalIsFile = true;
					}
					//save the full path of the file or directory which was selected
					m_LocalFile = GetLocalFileName();
				}
			} catch (Exception ee) {
				// On failure both fields are cleared so the upload check rejects the selection.
				MessageBox.Show(ee.Message);
				m_LocalFile = "";
				m_LocalIsFile = false;
			}
		}

		/// <summary>
		/// Re-lists the chosen remote directory from FTP and rebuilds its child nodes; choosing a
		/// file node clears m_FTPFileList and returns without listing. Also called by
		/// uploadbtn_Click to refresh the view after an upload.
		/// </summary>
		private void devicefiletreeView_DoubleClick(object sender, EventArgs e)
		{
			string temp = "";
			int i, j;
			bool isFile = false;
			this.Cursor = Cursors.WaitCursor;
			ArrayList filenames = null;
			int mlen = 0;
			string ipstr = ftpipcomboBox.Text.Trim();
			string user = ftpusercomboBox.Text.Trim();
			string pswd = ftppswdtextBox.Text.Trim();
			try {
				TreeNode tn = null;
				//if user select one device using expand function
				if (m_ExpandTree) {
					// m_ExpandTree chooses between the tree's selected node and the node stored in
					// m_SeletedNode.
					tn = devicefiletreeView.SelectedNode;
				} else //expand treeview using right mouse double click
				{
					if (m_SeletedNode != null) {
						tn = m_SeletedNode;
					}
				}

				if (tn.ImageIndex == 0) {
					isFile = false;
				} else {
					isFile = true;
				}

				string fileName = GetTVFileName(devicefiletreeView);
				ftpkeepalivetimer.Enabled = false;
				do {
					//waiting for ftpkeepalivetimer1 finished.
				} while (m_FTPKeepAlive);
				//if the node which is double clicked is directory
				if (!isFile) {
					tn.Nodes.Clear();
					// GetTVFileName ends its result with a backslash, which is removed before
					// listing.
					fileName = fileName.Substring(0, fileName.LastIndexOf('\\'));
					if (m_FTPClient.IsConnected) {
						// When the client is not connected, filenames stays null and no listing is
						// requested.
						filenames = GetFileList(fileName, ipstr, user, pswd);
					}
					m_FTPFileList.Clear();
					// The loops below read the parsed entries from m_FTPFileList.
					CreateFTPFileList(fileName, filenames);
				} else {
					m_FTPFileList.Clear();
					this.Cursor = Cursors.Default;
					ftpkeepalivetimer.Enabled = true;
					return;
				}
				//get the longest filename from arraylist
				for (i = 0; i < m_FTPFileList.Count; i++) {
					FTPFile_S ftpfilesy = (FTPFile_S)m_FTPFileList[i];
					if (ftpfilesy.fileName == "") {
						continue;
					} else {
						if (ftpfilesy.fileName.Length > mlen) {
							mlen = ftpfilesy.fileName.Length;
						}
					}
				}
				// Same layout as FillDirectory: name column is the longest name plus 5, size
				// column 15 wide, then the date, here with a four-digit year.
				mlen += 5;
				for (j = 0; j < m_FTPFileList.Count; j++) {
					FTPFile_S ftpfilesy = (FTPFile_S)m_FTPFileList[j];
					string ss = ftpfilesy.fileName;
					temp = ftpfilesy.fileDT.Month.ToString("D2") + "-" + ftpfilesy.fileDT.Day.ToString("D2") + "-" + ftpfilesy.fileDT.Year.ToString() + " " + ftpfilesy.fileDT.Hour.ToString("D2") + ":" + ftpfilesy.fileDT.Minute.ToString("D2");

					if (ss != "")
					{
						int lpstr;
						string result;
						if (mlen > ss.Length) {
							lpstr = mlen - ss.Length;
						} else {
							lpstr = 5;
						}
						result = ss;
						for (i = 0; i < lpstr; i++) {
							result += " ";
						}

						// GetTVFileName relies on these word counts: file text ends with size,
						// unit, date and time (four words), directory text with "<DIR>", date and
						// time (three words).
						if (ftpfilesy.isFile) {
							float tempSize = float.Parse(ftpfilesy.fileSize.ToString());
							string ss1 = "";
							// Same unit conversion as FillDirectory: under 1024 bytes shows "1
							// KB", otherwise KB, MB or GB rounded to whole numbers.
							for (i = 0; i < 3; i++) {
								if (tempSize < 1024) {
									ss1 = "1 KB";
									break;
								} else {
									tempSize /= 1024;
								}
								if (i == 0 && tempSize < 1024) {
									ss1 = tempSize.ToString("F0") + " KB";
									break;
								} else if (i == 1 && tempSize < 1024) {
									ss1 = tempSize.ToString("F0") + " MB";
									break;
								} else if (i == 2) {
									ss1 = tempSize.ToString("F0") + " GB";
									break;
								}

							}
							result += ss1;

							lpstr = 0;
							if (15 > ss1.Length) {
								lpstr = 15 - ss1.Length;
							} else {
								lpstr = 5;
							}
							for (i = 0; i < lpstr; i++) {
								result += " ";
							}
							result += temp;
						} else {
							// "<DIR>" plus 10 spaces fills the same 15-character column that a
							// file's size uses.
							result += "<DIR>";
							lpstr = 10;
							for (i = 0; i < lpstr; i++) {
								result += " ";
							}
							result += temp;
						}

						TreeNode newNode = new TreeNode();
						newNode.Text = result;
						if (!ftpfilesy.isFile) {
							newNode.ImageIndex = 0;
							newNode.SelectedImageIndex = 0;
						} else {
							newNode.ImageIndex = 1;
							newNode.SelectedImageIndex = 1;
						}
						tn.Nodes.Add(newNode);
					}
				}
				// Only the expand path opens the node automatically.
				if (m_ExpandTree) {
					tn.Expand();
				}
			} catch {
				;
			}
			ftpkeepalivetimer.Enabled = true;
			this.Cursor = Cursors.Default;

		}

		/// <summary>
		/// Rebuilds the remote path of the selected node from its display text and its parents,
		/// always ending with a backslash. Root names map to device paths: "Internal" becomes "\SD
		/// Card", while "CF Card", "USB HD" and "USB HD2" get a leading backslash. Example: "log
		/// 1.csv" in "datalog" under "CF Card" gives "\CF Card\datalog\log 1.csv\".
		/// </summary>
		private string GetTVFileName(TreeView tv)
		{
			int i;
			int rr = 0;
			//the file name which was selected
			string fileName = "";
			//path format such as \sd card\ or \cf card\datalog\
			string tempFileName = "";

			string tempStr = "";
			//if user select one device using expand function
			if (m_ExpandTree) {
				tempStr = tv.SelectedNode.Text;
			} else {
				if (m_SeletedNode != null) {
					tempStr = m_SeletedNode.Text;
				}
			}

			string[] ss = tempStr.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);
			//the number which will be divided from the last split string
			if (tempStr.Contains("<DIR>")) {
				rr = ss.Length - 3;
			} else {
				rr = ss.Length - 4;
			}
			for (i = 0; i < rr; i++) {
				fileName = fileName + ss[i] + " ";
			}
			//cut the string end's ' '
			fileName = fileName.Substring(0, fileName.LastIndexOf(' '));
			if (fileName == "Internal") {
				fileName = "\\SD Card";
			} else if (fileName == "CF Card" || fileName == "USB HD" || fileName == "USB HD2") {
				fileName = "\\" + (string)fileName;
			}
			fileName += "\\";
			TreeNode tmpNode = null;
			if (m_ExpandTree) {
				tmpNode = tv.SelectedNode;
			} else {
				if (m_SeletedNode != null) {
					tmpNode = m_SeletedNode;
				}
			}
			// Each parent is prepended with a backslash after its trailing columns are dropped,
			// using the same root-name mapping as the selected node.
			while (tmpNode.Parent != null) {
				tempFileName = "";
				tmpNode = tmpNode.Parent;
				ss = tmpNode.Text.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);
				if (tmpNode.Text.Contains("<DIR>")) {
					rr = ss.Length - 3;
				} else {
					rr = ss.Length - 4;
				}
				for (i = 0; i < rr; i++) {
					tempFileName = tempFileName + ss[i] + " ";
				}
				//cut the string end's ' '
				tempFileName = tempFileName.Substring(0, tempFileName.LastIndexOf(' '));
				if (tempFileName == "Internal") {
					fileName = "\\SD Card\\" + fileName;
				} else if (tempFileName == "CF Card" || tempFileName == "USB HD" || tempFileName == "USB HD2") {
					fileName = "\\" + tempFileName + "\\" + fileName;
				} else {
					fileName = tempFileName + "\\" + fileName;
				}
			}

			return fileName;
		}

		/// <summary>
		/// After confirmation, deletes the remote file or directory recorded by
		/// devicefiletreeView_MouseUp, removes its node on success and writes a log line. The
		/// keep-alive wait comes first so FTP calls do not overlap the timer's work.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			ftpkeepalivetimer.Enabled = false;
			do {
				//waiting for ftpkeepalivetimer1 finished.
			} while (m_FTPKeepAlive);
			try {
				string fileName = m_SourceFile + "\\";
				string caption = "Warning";
				MessageBoxButtons button = MessageBoxButtons.YesNo;
				string tempInfo = "";
				if (m_SourceIsFile) {
					tempInfo = "Are you sure that you want to delete the file?";
				} else {
					tempInfo = "Are you sure that you want to delete the directory?";
				}
				DialogResult result = MessageBox.Show(tempInfo, caption, button,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (result == DialogResult.Yes) {
					string ipstr = ftpipcomboBox.Text.Trim();

					if (m_SourceIsFile) {
						//delete a file
						if (DeleteFileFTP(fileName)) {
							//update file view
							devicefiletreeView.Nodes.Remove(devicefiletreeView.SelectedNode);
							// Strips the trailing backslash and keeps the last segment for the
							// log. Example: "\CF Card\log.csv\" becomes "log.csv".
							string tempint = fileName.Substring(0, fileName.LastIndexOf("\\"));
							tempint = tempint.Substring(tempint.LastIndexOf("\\") + 1);
							string temrString = tempint + " deleted via FTP from recorder " + ipstr;
							WriteToLogFile(temrString);
						} else {
							MessageBox.Show("Can not delete " + fileName + ".");
						}
					} else {
						//delete a directory
						string ttempListname = devicefiletreeView.SelectedNode.Text;
						if (DeleteDirecotryFTP(m_SourceFile)) {
							//update file view
							devicefiletreeView.Nodes.Remove(devicefiletreeView.SelectedNode);
							// Takes the directory name from the node text, cutting at "<DIR>" and
							// trimming the padding.
							ttempListname = ttempListname.Substring(0, ttempListname.IndexOf("<DIR>"));
							ttempListname = ttempListname.TrimEnd(m_CharSeperator);
							string temrString = ttempListname + " deleted via FTP from recorder " + ipstr;
							WriteToLogFile(temrString);
						}
					}
				}
			} catch {
			}
			// Cursor and timer are restored after both success and a swallowed exception.
			this.Cursor = Cursors.Default;
			ftpkeepalivetimer.Enabled = true;
		}
		/// <summary>
		/// Returns true only if RemoveFile did not throw; errors are shown in a message box.
		/// </summary>
		public bool DeleteFileFTP(string fileName)
		{
			bool result = false;
			try {
				m_FTPClient.RemoveFile(fileName);
				result = true;
			} catch (Exception e) {
				MessageBox.Show(e.Message);
			}
			return result;
		}
		/// <summary>
		/// Deletes a remote directory and everything below it in three phases, using
		/// m_ParentFolderDeletingFTPFiles as a work list of folders. Returns false if a file
		/// deletion fails or any call throws.
		/// </summary>
		public bool DeleteDirecotryFTP(string dir)
		{
			bool status = true;
			ArrayList filenames = new ArrayList();
			string path = "";
			string ipstr = ftpiptextBox.Text.Trim();
			string user = ftpusernametextBox.Text.Trim();
			string pswd = ftppasswordtextBox.Text.Trim();
			ArrayList folderContent = new ArrayList();
			try {
				if (m_FTPClient.IsConnected) {
					folderContent = GetFileList(dir, ipstr, user, pswd);
				}
				m_ParentFolderDeletingFTPFiles.Clear();
				// Parses the listing of dir into name, full path and file flag entries.
				CreateDeletingFTPFileList(dir, folderContent, m_ParentFolderDeletingFTPFiles);
				m_FTPClient.ChangeDir(dir);
				int i;
				// Phase one deletes the files directly in dir; i advances only past directories,
				// so deleted files are removed in place and only subfolders remain.
				for (i = 0; i < m_ParentFolderDeletingFTPFiles.Count;) {
					FTPFile_S ftpfilesy = (FTPFile_S)m_ParentFolderDeletingFTPFiles[i];
					if (ftpfilesy.isFile) {
						if (!DeleteFileFTP(ftpfilesy.fileName)) {
							status = false;
							break;
						} else {
							m_ParentFolderDeletingFTPFiles.RemoveAt(i);
						}
					} else {
						i++;
					}
				}
				// Phase two visits each queued folder: empty ones are removed at once; otherwise
				// their files are deleted and their subfolders appended to the list, so deeper
				// levels are reached later in the same loop, while the folder itself stays queued.
				for (i = 0; i < m_ParentFolderDeletingFTPFiles.Count;) {
					path = ((FTPFile_S)m_ParentFolderDeletingFTPFiles[i]).path;
					m_FTPClient.ChangeDir(path);
					filenames = GetFileList(path, ipstr, user, pswd);
					if (filenames.Count == 0) {
						m_FTPClient.RemoveDir(path);
						m_ParentFolderDeletingFTPFiles.RemoveAt(i);
					} else {
						m_SubFolderDeletingFTPFiles.Clear();
						CreateDeletingFTPFileList(path, filenames, m_SubFolderDeletingFTPFiles);
						for (int j = 0; j < m_SubFolderDeletingFTPFiles.Count;) {
							FTPFile_S ftpfilesy = (FTPFile_S)m_SubFolderDeletingFTPFiles[j];
							if (ftpfilesy.isFile) {
								if (!DeleteFileFTP(ftpfilesy.fileName)) {
									status = false;
									// A failed file deletion here ends the whole operation
									// immediately with false.
									return status;
								}
								m_SubFolderDeletingFTPFiles.RemoveAt(j);
							} else {
								m_ParentFolderDeletingFTPFiles.Add(m_SubFolderDeletingFTPFiles[j]);
								m_SubFolderDeletingFTPFiles.RemoveAt(j);
							}
						}
						i++;
					}
				}
				// Phase three cycles through the remaining folders, removing any that have become
				// empty, until the list is empty. Example: list [a, a\b]: a still holds b so i
				// becomes 1; a\b is empty and removed, i equals the count and wraps to 0; a is now
				// empty and removed.
				for (i = 0; m_ParentFolderDeletingFTPFiles.Count > 0; ) {
					FTPFile_S ftpfilesy = (FTPFile_S)m_ParentFolderDeletingFTPFiles[i];
					filenames = GetFileList(ftpfilesy.path, ipstr, user, pswd);
					if (filenames.Count == 0) {
						m_FTPClient.RemoveDir(ftpfilesy.path);
						m_ParentFolderDeletingFTPFiles.RemoveAt(i);
					} else {
						i++;
					}
					if (i == m_ParentFolderDeletingFTPFiles.Count) {
						i = 0;
					}
				}

				//delete src file 
				m_FTPClient.RemoveDir(dir);
			} catch {
				status = false;
			}
			return status;
		}
		//**************************************************
		//set up a file list of the entries in a directory, each with its name, full path and whether it is a file
		public void CreateDeletingFTPFileList(string dir, ArrayList filenames, ArrayList deletingFtpFiles)
		{
			int i, x, y;
			try {
				deletingFtpFiles.Clear();
				// Ensures dir ends with a backslash so path can be built as dir plus name.
				if (dir[dir.Length - 1] != '\\') {
					dir += "\\";
				}
				for (i = 0; i < filenames.Count; i++) {
					int k;
					string fileName;
					string tempFileName = (string)filenames[i];
					fileName = "";
					if (tempFileName == "") {
						continue;
					}
					k = 0;
					string[] ss = tempFileName.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);
					FTPFile_S tempFTPFiles = new FTPFile_S();
					if (tempFileName[0] == 'd' || tempFileName[0] == '-') {
						for (x = 0; x < ss.Length; x++) {
							if (k >= 8) {
								break;
							}
							if (ss[x] != "") {
								k++;
							}
						}
						// Skips any empty words before the name, then rejoins the rest with single
						// spaces so names containing spaces survive.
						for (y = x; y < ss.Length; y++) {
							if (ss[y] != "") {
								break;
							}
						}
						x = y;
						for (; x < ss.Length; x++) {
							fileName = fileName + (string)ss[x] + " ";
						}
						//cut the string end's ' '
						fileName = fileName.Substring(0, fileName.LastIndexOf(' '));
						tempFTPFiles.fileName = fileName;
						tempFTPFiles.path = dir + fileName;
						if (tempFileName[0] == 'd') {
							tempFTPFiles.isFile = false;
						} else {
							tempFTPFiles.isFile = true;
						}
					} else {
						for (x = 0; x < ss.Length; x++) {
							if (k >= 3) {
								break;
							}
							if (ss[x] != "") {
								k++;
							}
						}
						for (y = x; y < ss.Length; y++) {
							if (ss[y] != "") {
								break;
							}
						}
						x = y;
						for (; x < ss.Length; x++) {
							fileName = fileName + (string)ss[x] + " ";
						}
						//cut the string end's ' '
						fileName = fileName.Substring(0, fileName.LastIndexOf(' '));
						tempFTPFiles.fileName = fileName;
						tempFTPFiles.path = dir + fileName;
						if (ss[2] == "<DIR>") {
							tempFTPFiles.isFile = false;
						} else {
							tempFTPFiles.isFile = true;
						}
					}
					deletingFtpFiles.Add(tempFTPFiles);
				}
			} catch (Exception ee) {
				// A parse error shows a message and leaves whatever entries were already added.
				MessageBox.Show(ee.Message);
			}
		}
		/// <summary>
		/// Highlights the newly selected device node; BeforeSelect resets the previous one to
		/// m_DefColor.
		/// </summary>
		private void devicefiletreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			m_DeviceNode = e.Node;
			m_DeviceNode.BackColor = m_HightLightColor;
		}

		private void devicefiletreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (m_DeviceNode != null) {
				m_DeviceNode.BackColor = m_DefColor;
			}
		}

		/// <summary>
		/// Right-click selects the node under the pointer and hides Delete for root nodes, so the
		/// device's storage roots cannot be deleted. Clicking empty space makes the Parent access
		/// throw, which is swallowed, leaving the menu state unchanged.
		/// </summary>
		private void devicefiletreeView_MouseClick(object sender, MouseEventArgs e)
		{
			try {
				if (e.Button == System.Windows.Forms.MouseButtons.Right) {
					devicefiletreeView.SelectedNode = devicefiletreeView.GetNodeAt(e.X, e.Y);
					//if the node selected is root node such as cf card
					if (devicefiletreeView.SelectedNode.Parent == null) {
						//set right clich pop menu to disable
						deleteToolStripMenuItem.Visible = false;
					} else {
						//set right clich pop menu to enable
						deleteToolStripMenuItem.Visible = true;
					}
				}
			} catch {
			}
		}
		/// <summary>
		/// Records the remote path and file flag of the node under the pointer for the upload and
		/// delete handlers.
		/// </summary>
		private void devicefiletreeView_MouseUp(object sender, MouseEventArgs e)
		{
			m_SourceIsFile = false;
			try {
				devicefiletreeView.SelectedNode = devicefiletreeView.GetNodeAt(e.X, e.Y);
				if (devicefiletreeView.SelectedNode == null) {
					m_SourceFile = "";
					m_SourceIsFile = false;
				} else // if we selected a node from remote file view
				{
					//if a file was selected
					if (devicefiletreeView.SelectedNode.ImageIndex == 0) {
						m_SourceIsFile = false;
					} else {
						m_SourceIsFile = true;
					}
					//save the full path of the node which was selected
					m_SourceFile = GetTVFileName(devicefiletreeView);
					//if node which was selected is file
					if (m_SourceIsFile) {
						// For a file, the trailing backslash from GetTVFileName is removed, so
						// "\CF Card\log.csv\" becomes "\CF Card\log.csv"; directory paths keep it.
						m_SourceFile = m_SourceFile.Substring(0, m_SourceFile.LastIndexOf('\\'));
						string tempStr = m_SourceFile.Substring(0, m_SourceFile.LastIndexOf('\\'));
						string tempStr1 = m_SourceFile.Substring(m_SourceFile.LastIndexOf('\\') + 1);
						m_SourceFile = tempStr + '\\' + tempStr1;
					}
				}
			} catch (Exception ee) {
				MessageBox.Show(ee.Message);
				m_SourceFile = "";
				m_SourceIsFile = false;
			}
		}

		/// <summary>
		/// Uploads the selected local file into the selected remote directory, then refreshes that
		/// directory's nodes and writes a log line. The button is disabled for the duration and
		/// re-enabled on every exit path.
		/// </summary>
		private void uploadbtn_Click(object sender, EventArgs e)
		{
			uploadbtn.Enabled = false;
			try {
				// The remote target must be a directory and the local selection a file; otherwise
				// the user is told and nothing is sent.
				if (m_SourceFile == "" || m_SourceIsFile) {
					MessageBox.Show("Please choose a directory from the remote file view to upload to.",
						"", System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					m_SourceIsFile = false;
					m_SourceFile = "";
					uploadbtn.Enabled = true;
					return;
				}

				if (!m_LocalIsFile || m_LocalFile == "") {
					MessageBox.Show("Please choose a file from the local file view to upload. It must be a file.",
						"", System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					uploadbtn.Enabled = true;
					return;
				}
				this.Cursor = Cursors.WaitCursor;
				string localFileName;
				string tempDeviceFileName;

				// Target path ends with a backslash, which UploadFile receives as is.
				tempDeviceFileName = GetTVFileName(devicefiletreeView);

				Application.DoEvents();

				m_statuslable.Text = LangCVT[51];
				m_statuslable.Visible = true;
				m_statusprogressbar.Visible = true;
				m_statusprogressbar.Maximum = 100;
				m_statusprogressbar.Value = 0;
				String ipstr = ftpipcomboBox.Text.Trim();
				var user = ftpusercomboBox.Text.Trim();
				var pswd = ftppswdtextBox.Text.Trim();
				// The file is opened only to read its length, which is passed to UploadFile.
				FileStream inputFile = new FileStream(m_LocalFile, FileMode.Open);

				long fileLen = inputFile.Length;
				inputFile.Close();
				inputFile.Dispose();
				inputFile = null;
				localFileName = m_LocalFile.Substring(m_LocalFile.LastIndexOf("\\") + 1);
				ftpkeepalivetimer.Enabled = false;
				do {
					//waiting for ftpkeepalivetimer1 finished.
				} while (m_FTPKeepAlive);
				// On failure the status bar items are hidden and the button, cursor and timer are
				// restored before returning.
				if (!UploadFile(m_LocalFile, tempDeviceFileName, fileLen)) {
					MessageBox.Show("Upload file failed.");
					m_statuslable.Visible = false;
					m_statusprogressbar.Visible = false;
					uploadbtn.Enabled = true;

					this.Cursor = Cursors.Default;
					ftpkeepalivetimer.Enabled = true;
					return;
				} else {
					Application.DoEvents();
					m_statuslable.Visible = false;
					m_statusprogressbar.Visible = false;

					//To update file view 
					devicefiletreeView_DoubleClick(devicefiletreeView, e);
					//write to log file
					string tempInfo1 = localFileName + " copied via FTP to recorder " + ipstr;
					WriteToLogFile(tempInfo1);
				}
			} catch (Exception ee) {
				// On an exception the remote selection is cleared, so a new target must be chosen
				// before the next upload.
				MessageBox.Show(ee.Message);
				m_SourceIsFile = false;
				m_SourceFile = "";
			}
			uploadbtn.Enabled = true;
			this.Cursor = Cursors.Default;
			ftpkeepalivetimer.Enabled = true;
		}
	}
}
