/*
 * A Windows Forms dialog that picks one or more data files for opening. The browse button shows a
 * standard open dialog, then lists every file in the same folder that shares the chosen file's
 * prefix, sorted by the timestamp encoded in the name, and fills the month combo with the distinct
 * months found. The month checkbox and combo select every listed file from one month. OK stores
 * the chosen directory in the registry when the main form asks for that, then builds the full
 * paths in m_SelectedFiles for the caller to read after a DialogResult of OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

namespace Navigator6000
{
	public class AppOpenFileDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Label initialFilelabel;
		public System.Windows.Forms.TextBox initialFiletextBox;
		public System.Windows.Forms.Button fileopenbtn;
		public System.Windows.Forms.Label filelistlabel1;
		public System.Windows.Forms.Label filelistlabel2;
		public System.Windows.Forms.CheckBox monthcheckBox;
		public System.Windows.Forms.Button okbtn;
		public System.Windows.Forms.Button cancelbtn;
		public System.Windows.Forms.Panel filelistpanel;
		public System.Windows.Forms.ListBox filelistBox;
		public System.Windows.Forms.ComboBox monthcomboBox;
		/// <summary>
		/// Separator between a file's base name and its time suffix, as in name.dat-Y-M-D-H.dat.
		/// </summary>
		string[] splitString = new string[] { ".dat-" };

		/// <summary>
		/// Folder of the browsed file, without a trailing separator, and used again by okbtn_Click.
		/// </summary>
		public string m_SelectedDirectory = "";
		public ArrayList m_SelectedFiles = new ArrayList();

		public AppOpenFileDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void fileopenbtn_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDlg = new OpenFileDialog();
			try
			{
				openFileDlg.Title = "Open File";
				openFileDlg.Filter = "Data files (*.DAT)|*.DAT|(All Files)|*.*";
				// The start folder is either the application folder or the one last saved by
				// okbtn_Click. If the registry read fails, it falls back to the application
				// folder.
				if (MainForm.m_RememberDirectory==false) openFileDlg.InitialDirectory = MainForm.AppPath;
				else
				{
					string preDirectory = MainForm.AppPath;
					try
					{
						Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(MainForm.m_ProductName, true);
						preDirectory = (string)rk.GetValue("PreviousDirectory");
						rk.Close();
					}
					catch{}
					openFileDlg.InitialDirectory = preDirectory;
				}
				if (openFileDlg.ShowDialog() == DialogResult.OK)
				{
					filelistBox.Items.Clear();

					initialFiletextBox.Text = openFileDlg.FileName;
					// Everything before the last separator becomes the directory, and everything
					// after it becomes the bare file name.
					m_SelectedDirectory = initialFiletextBox.Text.Trim().Substring(0, initialFiletextBox.Text.Trim().LastIndexOf(System.IO.Path.DirectorySeparatorChar));
					string textString = initialFiletextBox.Text.Trim().Substring(initialFiletextBox.Text.Trim().LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
					string[] splitName = textString.Split(splitString, StringSplitOptions.RemoveEmptyEntries);
					// Finds every sibling with the same base name, so name.dat-Y-M-D-H.dat matches
					// the pattern name.dat-*.dat.
					string[] filesName = System.IO.Directory.GetFiles(m_SelectedDirectory + "\\" , splitName[0] + ".dat-*.dat");
					if (filesName.Length > 1)
					{
						//现将文件名按时间排序
						Hashtable hashTable = new Hashtable();
						for (int i = 0; i < filesName.Length; i++)
						{
							// Takes the last .dat- segment up to its first dot, so Y-M-D-H.dat
							// becomes Y-M-D-H. Names with fewer than four dash fields are skipped.
							// A name that does not parse, or two files with the same hour, throw,
							// and the outer catch shows the error.
							string tempName = filesName[i].Substring(filesName[i].LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
							splitName = tempName.Split(splitString, StringSplitOptions.RemoveEmptyEntries);
							textString = splitName[splitName.Length-1].Substring(0, splitName[splitName.Length - 1].IndexOf('.'));
							string[] dateString = textString.Split('-');
							if (dateString.Length >= 4)
							{
								short year = Int16.Parse(dateString[0]);
								short month = Int16.Parse(dateString[1]);
								short day = Int16.Parse(dateString[2]);
								short hour = Int16.Parse(dateString[3]);
								DateTime fileTime = new DateTime(year,month,day,hour,0,0);
								hashTable.Add(fileTime,tempName);
							}
						}
						if (hashTable.Count > 0)
						{
							// The Hashtable keys come out unordered, so they are copied into an
							// array and sorted before the list is filled.
							DateTime[] times = new DateTime[hashTable.Count];
							int index = 0;
							foreach(DictionaryEntry dde in hashTable)
							{
								times[index] = (DateTime)dde.Key;
								index++;
							}
							Array.Sort(times);

							monthcomboBox.Items.Clear();
							for (int i = 0; i < times.Length; i++)
							{
								// For each sorted time, finds its file name, so filelistBox ends
								// up in chronological order.
								foreach(DictionaryEntry dde in hashTable)
								{
									DateTime dt = (DateTime)dde.Key;
									if (dt == times[i])
									{
										filelistBox.Items.Add(dde.Value);
										// Month numbers are deduplicated without regard to year,
										// so the same month in two years appears once.
										if (monthcomboBox.Items.Contains(times[i].Month)) break;
										monthcomboBox.Items.Add(times[i].Month);
										break;
									}
								}
							}
							// Setting the index also fires monthcheckBox_CheckedChanged through
							// SelectedIndexChanged.
							if (monthcomboBox.Items.Count>0) monthcomboBox.SelectedIndex = 0;
						}
					}
					else
					{
						// With zero or one match, only the chosen file's bare name is listed.
						filelistBox.Items.Add(textString);
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message);
			}
			openFileDlg.Dispose();
			openFileDlg = null;
		}

		private void cancelbtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void okbtn_Click(object sender, System.EventArgs e)
		{
			if (MainForm.m_RememberDirectory==true)
			{
				try
				{
					Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(MainForm.m_ProductName, true);
					rk.SetValue("PreviousDirectory", m_SelectedDirectory);
					rk.Close();
				}
				catch{}
			}

			// Selected list items become directory plus name. With no selection, the raw text box
			// path is used instead.
			m_SelectedFiles.Clear();
			if (filelistBox.SelectedItems.Count>0)
			{
				try
				{
					for (int i=0;i<filelistBox.SelectedItems.Count;i++)
					{
						m_SelectedFiles.Add(m_SelectedDirectory + "\\" + filelistBox.SelectedItems[i]);
					}
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					m_SelectedFiles.Add(initialFiletextBox.Text.Trim());
				}
				catch
				{

				}
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}


		/// <summary>
		/// Also handles monthcomboBox.SelectedIndexChanged, so changing the month re-applies the
		/// selection. Unchecking clears it.
		/// </summary>
		private void monthcheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			monthcomboBox.Enabled = monthcheckBox.Checked;
			if (!monthcheckBox.Checked)
			{
				filelistBox.SelectedItems.Clear();
				return;
			}

			if (filelistBox.Items.Count==0) return;
			filelistBox.SelectedItems.Clear();
			try
			{
				// A null selection makes the cast throw, and the empty catch then leaves nothing
				// selected.
				int selectedMonth = (int)monthcomboBox.SelectedItem;
				for (int i = 0; i < filelistBox.Items.Count; i++)
				{
					string[] splitName = ((string)filelistBox.Items[i]).Split(splitString, StringSplitOptions.RemoveEmptyEntries);
					string textString = splitName[splitName.Length - 1];
					string[] dateString = textString.Split('-');
					// In Y-M-D-H.dat, the second dash field is the month.
					string monthString = dateString[1];
					int month = Int32.Parse(monthString);
					if (month == selectedMonth) filelistBox.SelectedItems.Add(filelistBox.Items[i]);
				}
			}
			catch{}
		}
		public void ChangeLanguage()
		{
			try
			{
				System.IO.FileStream aFile = new System.IO.FileStream(MainForm.AppPath + "\\LANGUAGE.csv", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
				System.IO.StreamReader sr = new System.IO.StreamReader(MainForm.AppPath + "\\LANGUAGE.csv", System.Text.Encoding.Default);
				int index = 1;
				string str;
				while ((str = sr.ReadLine()) != null) 
				{
					string[] param;
					string displayString = "";
					if (index >= 133)
					{
						if (str == "")
						{
							index += 1;
							continue;
						}
						param = str.Split(',');
						displayString = param[MainForm.m_LanguageS.LanguageSelected];
					}
					switch(index)
					{
						case 133:
							cancelbtn.Text = displayString; break;
						case 143:
							okbtn.Text = displayString; break;
						case 476:
							this.Text = displayString; break;
						case 477:
							initialFilelabel.Text = displayString + ":";break;
						case 478:
							monthcheckBox.Text = displayString;break;
						case 479:
							filelistlabel1.Text = displayString;break;
						case 480:
							filelistlabel2.Text = displayString;break;
						default:
							break;
					}
					index += 1;
					if (index >= 481) break;
				}
				if (aFile != null) { aFile.Close(); }
				if (sr != null) { sr.Close(); }
			}
			catch
			{
				return;
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppOpenFileDlg));
            this.initialFilelabel = new System.Windows.Forms.Label();
            this.initialFiletextBox = new System.Windows.Forms.TextBox();
            this.fileopenbtn = new System.Windows.Forms.Button();
            this.filelistlabel1 = new System.Windows.Forms.Label();
            this.filelistlabel2 = new System.Windows.Forms.Label();
            this.monthcheckBox = new System.Windows.Forms.CheckBox();
            this.filelistBox = new System.Windows.Forms.ListBox();
            this.okbtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.filelistpanel = new System.Windows.Forms.Panel();
            this.monthcomboBox = new System.Windows.Forms.ComboBox();
            this.filelistpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // initialFilelabel
            // 
            this.initialFilelabel.AutoSize = true;
            this.initialFilelabel.Location = new System.Drawing.Point(12, 25);
            this.initialFilelabel.Name = "initialFilelabel";
            this.initialFilelabel.Size = new System.Drawing.Size(53, 13);
            this.initialFilelabel.TabIndex = 0;
            this.initialFilelabel.Text = "Initial File:";
            // 
            // initialFiletextBox
            // 
            this.initialFiletextBox.Location = new System.Drawing.Point(80, 22);
            this.initialFiletextBox.Name = "initialFiletextBox";
            this.initialFiletextBox.Size = new System.Drawing.Size(230, 20);
            this.initialFiletextBox.TabIndex = 1;
            // 
            // fileopenbtn
            // 
            this.fileopenbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileopenbtn.Location = new System.Drawing.Point(316, 22);
            this.fileopenbtn.Name = "fileopenbtn";
            this.fileopenbtn.Size = new System.Drawing.Size(27, 20);
            this.fileopenbtn.TabIndex = 2;
            this.fileopenbtn.Text = "...";
            this.fileopenbtn.UseVisualStyleBackColor = true;
            this.fileopenbtn.Click += new System.EventHandler(this.fileopenbtn_Click);
            // 
            // filelistlabel1
            // 
            this.filelistlabel1.AutoSize = true;
            this.filelistlabel1.Location = new System.Drawing.Point(29, 9);
            this.filelistlabel1.Name = "filelistlabel1";
            this.filelistlabel1.Size = new System.Drawing.Size(209, 13);
            this.filelistlabel1.TabIndex = 3;
            this.filelistlabel1.Text = "Please click the files that you want to open";
            // 
            // filelistlabel2
            // 
            this.filelistlabel2.AutoSize = true;
            this.filelistlabel2.Location = new System.Drawing.Point(5, 31);
            this.filelistlabel2.Name = "filelistlabel2";
            this.filelistlabel2.Size = new System.Drawing.Size(285, 13);
            this.filelistlabel2.TabIndex = 5;
            this.filelistlabel2.Text = "or click the Month checkbox to open all the files in a month";
            // 
            // monthcheckBox
            // 
            this.monthcheckBox.AutoSize = true;
            this.monthcheckBox.Location = new System.Drawing.Point(292, 8);
            this.monthcheckBox.Name = "monthcheckBox";
            this.monthcheckBox.Size = new System.Drawing.Size(56, 17);
            this.monthcheckBox.TabIndex = 6;
            this.monthcheckBox.Text = "Month";
            this.monthcheckBox.UseVisualStyleBackColor = true;
            this.monthcheckBox.CheckedChanged += new System.EventHandler(this.monthcheckBox_CheckedChanged);
            // 
            // filelistBox
            // 
            this.filelistBox.FormattingEnabled = true;
            this.filelistBox.Location = new System.Drawing.Point(15, 111);
            this.filelistBox.Name = "filelistBox";
            this.filelistBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.filelistBox.Size = new System.Drawing.Size(347, 134);
            this.filelistBox.TabIndex = 7;
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(80, 261);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(75, 23);
            this.okbtn.TabIndex = 8;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(212, 261);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.cancelbtn.TabIndex = 9;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // filelistpanel
            // 
            this.filelistpanel.BackColor = System.Drawing.SystemColors.Info;
            this.filelistpanel.Controls.Add(this.monthcomboBox);
            this.filelistpanel.Controls.Add(this.filelistlabel1);
            this.filelistpanel.Controls.Add(this.filelistlabel2);
            this.filelistpanel.Controls.Add(this.monthcheckBox);
            this.filelistpanel.Location = new System.Drawing.Point(6, 48);
            this.filelistpanel.Name = "filelistpanel";
            this.filelistpanel.Size = new System.Drawing.Size(361, 57);
            this.filelistpanel.TabIndex = 10;
            // 
            // monthcomboBox
            // 
            this.monthcomboBox.Enabled = false;
            this.monthcomboBox.FormattingEnabled = true;
            this.monthcomboBox.Location = new System.Drawing.Point(304, 28);
            this.monthcomboBox.Name = "monthcomboBox";
            this.monthcomboBox.Size = new System.Drawing.Size(44, 21);
            this.monthcomboBox.TabIndex = 7;
            this.monthcomboBox.SelectedIndexChanged += new System.EventHandler(this.monthcheckBox_CheckedChanged);
            // 
            // AppOpenFileDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 296);
            this.Controls.Add(this.filelistpanel);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.filelistBox);
            this.Controls.Add(this.fileopenbtn);
            this.Controls.Add(this.initialFiletextBox);
            this.Controls.Add(this.initialFilelabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppOpenFileDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select File";
            this.filelistpanel.ResumeLayout(false);
            this.filelistpanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}

}
