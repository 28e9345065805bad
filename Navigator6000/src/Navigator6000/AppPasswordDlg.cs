/*
 * Manages the application's user accounts. A modal dialog edits the in-memory
 * MainForm.PasswordList and mirrors it into UserList.lst, a file of ASCII records framed by "<<<<"
 * and ">>>>". Each record holds the user ID, XOR-masked password, active flag, level, expiry as an
 * OLE date, an int zero, retries, auto-logout milliseconds, the masked old password, and first and
 * last names, with "\r\n" separators. Add appends one record, Update rewrites the whole file from
 * the list, and Delete streams the old file through the 300-byte DataArray window, dropping the
 * matching record. Every handler assumes list box row i is PasswordList[i]. Changes are logged as
 * hex lines in Log.dat.
 */
namespace Navigator6000
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Text;
	using Microsoft.Win32;


	/// <summary>
	/// User-account editor. Row i of userslistBox must always describe MainForm.PasswordList[i],
	/// because handlers index one by the other's SelectedIndex.
	/// </summary>
	public class AppPasswordDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Label userlabel;
		private System.Windows.Forms.TextBox usertextBox;
		public System.Windows.Forms.CheckBox activecheckBox;
		public System.Windows.Forms.Label levellabel;
		private System.Windows.Forms.ComboBox levelcomboBox;
		public System.Windows.Forms.Label expirelabel;
		private System.Windows.Forms.DateTimePicker expiredateTimePicker;
		public System.Windows.Forms.Label passwordlabel;
		private System.Windows.Forms.TextBox passwordtextBox;
		public System.Windows.Forms.CheckBox enablecheckBox;
		private System.Windows.Forms.ListBox userslistBox;
		public System.Windows.Forms.Button addBtn;
		public System.Windows.Forms.Button deleteBtn;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.Button okBtn;
		public System.Windows.Forms.Button cancelBtn;
		public System.Windows.Forms.Label autologoutLabel;
		public System.Windows.Forms.ComboBox autologoutcomboBox;
		public System.Windows.Forms.Label retrieslabel;
		public System.Windows.Forms.ComboBox retriescomboBox;
		public System.Windows.Forms.Button updatebtn;
		public System.Windows.Forms.Label firstnamelabel;
		private System.Windows.Forms.TextBox lastnametextBox;
		public System.Windows.Forms.Label lastnamelabel;
		private System.Windows.Forms.TextBox firstnametextBox;
		public System.Windows.Forms.Button newBtn;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// DeAndEncrypt XORs every password byte with this mask. Changing it means passwords
		/// already stored in UserList.lst no longer unmask to the same text.
		/// </summary>
		public const byte ExcludeNum = 18;
		/// <summary>
		/// Capacity of the read window used by ModifyFile and DeleteAUserInFile. Reads ask for
		/// ArrayIndex-startIndex bytes, so they never run past the end of DataArray.
		/// </summary>
		public int ArrayIndex;
		/// <summary>
		/// Shared scratch window holding the current chunk of UserList.lst. ArrayHasAUser scans it,
		/// so it must be filled before that call.
		/// </summary>
		public byte[] DataArray;
		/// <summary>
		/// ASCII gives one byte per character, so offsets built from GetBytes lengths match
		/// character counts. Non-ASCII characters are written as '?'.
		/// </summary>
		public System.Text.ASCIIEncoding encoding = new ASCIIEncoding();
		private System.IFormatProvider DefaultCulture = new System.Globalization.CultureInfo("en-US", false);
		public enum MinMaxEnum
		{
			/// <summary>
			/// Size in bytes of DataArray, and so of the largest span the file scanners look at in
			/// one pass.
			/// </summary>
			MaxSize_DataArray = 300,
		}


		public AppPasswordDlg()
		{
			//
			// Required for Windows Form Designer support.
			//
			InitializeComponent();

			// Both are set here, before any scan runs, so the read limit and the buffer length
			// always agree.
			ArrayIndex = (int)MinMaxEnum.MaxSize_DataArray;
			DataArray = new byte[(int)MinMaxEnum.MaxSize_DataArray];

		}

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
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.lastnametextBox = new System.Windows.Forms.TextBox();
			this.lastnamelabel = new System.Windows.Forms.Label();
			this.firstnametextBox = new System.Windows.Forms.TextBox();
			this.firstnamelabel = new System.Windows.Forms.Label();
			this.retriescomboBox = new System.Windows.Forms.ComboBox();
			this.retrieslabel = new System.Windows.Forms.Label();
			this.autologoutcomboBox = new System.Windows.Forms.ComboBox();
			this.autologoutLabel = new System.Windows.Forms.Label();
			this.passwordtextBox = new System.Windows.Forms.TextBox();
			this.passwordlabel = new System.Windows.Forms.Label();
			this.expiredateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.expirelabel = new System.Windows.Forms.Label();
			this.levelcomboBox = new System.Windows.Forms.ComboBox();
			this.levellabel = new System.Windows.Forms.Label();
			this.activecheckBox = new System.Windows.Forms.CheckBox();
			this.usertextBox = new System.Windows.Forms.TextBox();
			this.userlabel = new System.Windows.Forms.Label();
			this.enablecheckBox = new System.Windows.Forms.CheckBox();
			this.userslistBox = new System.Windows.Forms.ListBox();
			this.addBtn = new System.Windows.Forms.Button();
			this.deleteBtn = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.okBtn = new System.Windows.Forms.Button();
			this.updatebtn = new System.Windows.Forms.Button();
			this.newBtn = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.PaleTurquoise;
			this.panel1.Controls.Add(this.lastnametextBox);
			this.panel1.Controls.Add(this.lastnamelabel);
			this.panel1.Controls.Add(this.firstnametextBox);
			this.panel1.Controls.Add(this.firstnamelabel);
			this.panel1.Controls.Add(this.retriescomboBox);
			this.panel1.Controls.Add(this.retrieslabel);
			this.panel1.Controls.Add(this.autologoutcomboBox);
			this.panel1.Controls.Add(this.autologoutLabel);
			this.panel1.Controls.Add(this.passwordtextBox);
			this.panel1.Controls.Add(this.passwordlabel);
			this.panel1.Controls.Add(this.expiredateTimePicker);
			this.panel1.Controls.Add(this.expirelabel);
			this.panel1.Controls.Add(this.levelcomboBox);
			this.panel1.Controls.Add(this.levellabel);
			this.panel1.Controls.Add(this.activecheckBox);
			this.panel1.Controls.Add(this.usertextBox);
			this.panel1.Controls.Add(this.userlabel);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(394, 130);
			this.panel1.TabIndex = 0;
			// 
			// lastnametextBox
			// 
			this.lastnametextBox.Location = new System.Drawing.Point(86, 29);
			this.lastnametextBox.Name = "lastnametextBox";
			this.lastnametextBox.Size = new System.Drawing.Size(98, 20);
			this.lastnametextBox.TabIndex = 2;
			// 
			// lastnamelabel
			// 
			this.lastnamelabel.Location = new System.Drawing.Point(5, 32);
			this.lastnamelabel.Name = "lastnamelabel";
			this.lastnamelabel.Size = new System.Drawing.Size(75, 16);
			this.lastnamelabel.TabIndex = 17;
			this.lastnamelabel.Text = "Last Name:";
			// 
			// firstnametextBox
			// 
			this.firstnametextBox.Location = new System.Drawing.Point(86, 5);
			this.firstnametextBox.Name = "firstnametextBox";
			this.firstnametextBox.Size = new System.Drawing.Size(98, 20);
			this.firstnametextBox.TabIndex = 1;
			// 
			// firstnamelabel
			// 
			this.firstnamelabel.Location = new System.Drawing.Point(5, 8);
			this.firstnamelabel.Name = "firstnamelabel";
			this.firstnamelabel.Size = new System.Drawing.Size(75, 16);
			this.firstnamelabel.TabIndex = 15;
			this.firstnamelabel.Text = "First Name:";
			// 
			// retriescomboBox
			// 
			this.retriescomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.retriescomboBox.Items.AddRange(new object[] {
																 "1",
																 "2",
																 "3",
																 "4",
																 "5"});
			this.retriescomboBox.Location = new System.Drawing.Point(320, 8);
			this.retriescomboBox.Name = "retriescomboBox";
			this.retriescomboBox.Size = new System.Drawing.Size(48, 21);
			this.retriescomboBox.TabIndex = 7;
			// 
			// retrieslabel
			// 
			this.retrieslabel.Location = new System.Drawing.Point(264, 13);
			this.retrieslabel.Name = "retrieslabel";
			this.retrieslabel.Size = new System.Drawing.Size(56, 19);
			this.retrieslabel.TabIndex = 11;
			this.retrieslabel.Text = "Retries:";
			// 
			// autologoutcomboBox
			// 
			this.autologoutcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.autologoutcomboBox.Items.AddRange(new object[] {
																	"2",
																	"5",
																	"10",
																	"15",
																	"30"});
			this.autologoutcomboBox.Location = new System.Drawing.Point(328, 65);
			this.autologoutcomboBox.Name = "autologoutcomboBox";
			this.autologoutcomboBox.Size = new System.Drawing.Size(48, 21);
			this.autologoutcomboBox.TabIndex = 9;
			// 
			// autologoutLabel
			// 
			this.autologoutLabel.Location = new System.Drawing.Point(200, 65);
			this.autologoutLabel.Name = "autologoutLabel";
			this.autologoutLabel.Size = new System.Drawing.Size(128, 23);
			this.autologoutLabel.TabIndex = 9;
			this.autologoutLabel.Text = "Auto Logout (Minutes):";
			// 
			// passwordtextBox
			// 
			this.passwordtextBox.Location = new System.Drawing.Point(86, 101);
			this.passwordtextBox.MaxLength = 64;
			this.passwordtextBox.Name = "passwordtextBox";
			this.passwordtextBox.PasswordChar = '*';
			this.passwordtextBox.Size = new System.Drawing.Size(98, 20);
			this.passwordtextBox.TabIndex = 5;
			// 
			// passwordlabel
			// 
			this.passwordlabel.Location = new System.Drawing.Point(4, 103);
			this.passwordlabel.Name = "passwordlabel";
			this.passwordlabel.Size = new System.Drawing.Size(76, 22);
			this.passwordlabel.TabIndex = 7;
			this.passwordlabel.Text = "Password:";
			// 
			// expiredateTimePicker
			// 
			this.expiredateTimePicker.CustomFormat = "MM/dd/yyyy HH:mm:ss";
			this.expiredateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.expiredateTimePicker.Location = new System.Drawing.Point(252, 36);
			this.expiredateTimePicker.Name = "expiredateTimePicker";
			this.expiredateTimePicker.Size = new System.Drawing.Size(139, 20);
			this.expiredateTimePicker.TabIndex = 8;
			this.expiredateTimePicker.Value = new System.DateTime(2008, 12, 1, 0, 0, 0, 0);
			this.expiredateTimePicker.ValueChanged += new System.EventHandler(this.expiredateTimePicker_ValueChanged);
			// 
			// expirelabel
			// 
			this.expirelabel.Location = new System.Drawing.Point(200, 36);
			this.expirelabel.Name = "expirelabel";
			this.expirelabel.Size = new System.Drawing.Size(56, 23);
			this.expirelabel.TabIndex = 5;
			this.expirelabel.Text = "Expires:";
			// 
			// levelcomboBox
			// 
			this.levelcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.levelcomboBox.Items.AddRange(new object[] {
															   "User",
															   "Manager",
															   "Administrator"});
			this.levelcomboBox.Location = new System.Drawing.Point(86, 77);
			this.levelcomboBox.Name = "levelcomboBox";
			this.levelcomboBox.Size = new System.Drawing.Size(98, 21);
			this.levelcomboBox.TabIndex = 4;
			// 
			// levellabel
			// 
			this.levellabel.Location = new System.Drawing.Point(4, 80);
			this.levellabel.Name = "levellabel";
			this.levellabel.Size = new System.Drawing.Size(48, 23);
			this.levellabel.TabIndex = 3;
			this.levellabel.Text = "Level:";
			// 
			// activecheckBox
			// 
			this.activecheckBox.Location = new System.Drawing.Point(200, 8);
			this.activecheckBox.Name = "activecheckBox";
			this.activecheckBox.Size = new System.Drawing.Size(64, 24);
			this.activecheckBox.TabIndex = 6;
			this.activecheckBox.Text = "Active";
			// 
			// usertextBox
			// 
			this.usertextBox.Location = new System.Drawing.Point(86, 53);
			this.usertextBox.Name = "usertextBox";
			this.usertextBox.Size = new System.Drawing.Size(98, 20);
			this.usertextBox.TabIndex = 3;
			// 
			// userlabel
			// 
			this.userlabel.Location = new System.Drawing.Point(4, 57);
			this.userlabel.Name = "userlabel";
			this.userlabel.Size = new System.Drawing.Size(76, 16);
			this.userlabel.TabIndex = 0;
			this.userlabel.Text = "User Name:";
			// 
			// enablecheckBox
			// 
			this.enablecheckBox.Location = new System.Drawing.Point(296, 129);
			this.enablecheckBox.Name = "enablecheckBox";
			this.enablecheckBox.Size = new System.Drawing.Size(72, 24);
			this.enablecheckBox.TabIndex = 15;
			this.enablecheckBox.Text = "Enable";
			// 
			// userslistBox
			// 
			this.userslistBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.userslistBox.Location = new System.Drawing.Point(8, 135);
			this.userslistBox.Name = "userslistBox";
			this.userslistBox.Size = new System.Drawing.Size(124, 95);
			this.userslistBox.TabIndex = 11;
			this.userslistBox.SelectedIndexChanged += new System.EventHandler(this.userslistBox_SelectedIndexChanged);
			// 
			// addBtn
			// 
			this.addBtn.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.addBtn.Location = new System.Drawing.Point(138, 159);
			this.addBtn.Name = "addBtn";
			this.addBtn.Size = new System.Drawing.Size(75, 23);
			this.addBtn.TabIndex = 12;
			this.addBtn.Text = "Add";
			this.addBtn.UseVisualStyleBackColor = false;
			this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
			// 
			// deleteBtn
			// 
			this.deleteBtn.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.deleteBtn.Location = new System.Drawing.Point(138, 207);
			this.deleteBtn.Name = "deleteBtn";
			this.deleteBtn.Size = new System.Drawing.Size(75, 23);
			this.deleteBtn.TabIndex = 14;
			this.deleteBtn.Text = "Delete";
			this.deleteBtn.UseVisualStyleBackColor = false;
			this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.AntiqueWhite;
			this.panel2.Controls.Add(this.cancelBtn);
			this.panel2.Controls.Add(this.okBtn);
			this.panel2.Location = new System.Drawing.Point(264, 155);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(112, 56);
			this.panel2.TabIndex = 5;
			// 
			// cancelBtn
			// 
			this.cancelBtn.BackColor = System.Drawing.SystemColors.Control;
			this.cancelBtn.Location = new System.Drawing.Point(24, 30);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(75, 23);
			this.cancelBtn.TabIndex = 17;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.UseVisualStyleBackColor = false;
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// okBtn
			// 
			this.okBtn.BackColor = System.Drawing.SystemColors.Control;
			this.okBtn.Location = new System.Drawing.Point(24, 4);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(75, 23);
			this.okBtn.TabIndex = 16;
			this.okBtn.Text = "OK";
			this.okBtn.UseVisualStyleBackColor = false;
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// updatebtn
			// 
			this.updatebtn.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.updatebtn.Location = new System.Drawing.Point(138, 183);
			this.updatebtn.Name = "updatebtn";
			this.updatebtn.Size = new System.Drawing.Size(75, 23);
			this.updatebtn.TabIndex = 13;
			this.updatebtn.Text = "Update";
			this.updatebtn.UseVisualStyleBackColor = false;
			this.updatebtn.Click += new System.EventHandler(this.updatebtn_Click);
			// 
			// newBtn
			// 
			this.newBtn.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.newBtn.Location = new System.Drawing.Point(138, 135);
			this.newBtn.Name = "newBtn";
			this.newBtn.Size = new System.Drawing.Size(75, 23);
			this.newBtn.TabIndex = 16;
			this.newBtn.Text = "New";
			this.newBtn.UseVisualStyleBackColor = false;
			this.newBtn.Click += new System.EventHandler(this.newBtn_Click);
			// 
			// AppPasswordDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(395, 235);
			this.Controls.Add(this.newBtn);
			this.Controls.Add(this.updatebtn);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.deleteBtn);
			this.Controls.Add(this.addBtn);
			this.Controls.Add(this.userslistBox);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.enablecheckBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AppPasswordDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Password";
			this.Load += new System.EventHandler(this.AppPasswordDlg_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closes with DialogResult.OK without writing the enable flag to the registry or to
		/// MainForm.
		/// </summary>
		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Checks that a typed user name exists, then saves the master enable checkbox to
		/// MainForm.m_MasterEnable and to the registry value PasswordEnabled as "True" or "False".
		/// An empty name skips the existence check. Any exception inside the try clears
		/// m_MasterEnable, and the dialog still closes with OK.
		/// </summary>
		private void okBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				int i;
				bool found = false;
				bool changed = false;

				//user must exist in the list
				if(this.usertextBox.Text != "")
				{
					// Exact, case-sensitive match against the trimmed text box value.
					for(i=0; i<MainForm.PasswordList.Count; i++)
					{
						if((((S_Password)MainForm.PasswordList[i]).UserID)==this.usertextBox.Text.Trim())
						{
							found = true;
							break;
						}
					}
					if(!found)
					{
						string title = "";
						MessageBoxButtons buttons = MessageBoxButtons.YesNo;
						DialogResult result = MessageBox.Show("User is not setup. Do you want to exit?", title, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						// Yes closes the dialog without saving. No returns and leaves the dialog
						// open so the name can be corrected.
						if(result==DialogResult.Yes)
						{
							DialogResult = DialogResult.OK;
							Close();
							return;
						}
						else
						{
							return;
						}
					}
				}

				// The old value is compared before it is overwritten on the next line, so the
				// notice and log entry only happen on a real change.
				if(MainForm.m_MasterEnable!=this.enablecheckBox.Checked)
				{
					changed = true;
				}
				MainForm.m_MasterEnable = this.enablecheckBox.Checked;
				// Opened writable under CurrentUser. An exception here lands in the catch, which
				// turns security off.
				RegistryKey gerkey = Registry.CurrentUser.OpenSubKey("Software\\Exhibitor", true);
				gerkey.SetValue("PasswordEnabled", MainForm.m_MasterEnable.ToString());
				gerkey.Close();
				
				if(changed)
				{
					string set = "";
					if(MainForm.m_MasterEnable)
					{
						set="Enabled";
					}
					else
					{
						set="Disabled";
					}
					set = "The security is " + set;
					string title = "Notice";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					MessageBox.Show(set + ". Please restart the application to take effect.", title, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					// Logs the same sentence, for example "The security is Enabled".
					WriteToLogFile(set);
				}

			}
			catch
			{
				MainForm.m_MasterEnable=false;
			}

            DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// XORs count bytes from sourcebytes, starting at startIndex, with ExcludeNum into a new
		/// array. Applying it twice returns the input, so one method both masks and unmasks.
		/// Example: 0x41 ^ 0x12 = 0x53, and 0x53 ^ 0x12 = 0x41. The range must lie inside
		/// sourcebytes.
		/// </summary>
		private byte[] DeAndEncrypt(byte[] sourcebytes, int startIndex, int count)
		{
			byte[] bytes = new byte[count];

			for(int i=0; i<count; i++)
			{
				bytes[i] = (byte)(sourcebytes[i+startIndex]^(byte)ExcludeNum);
			}

			return bytes;

		}

		/// <summary>
		/// Validates the form, then appends one full record to UserList.lst and adds the user to
		/// PasswordList and the list box. Every early return resets the wait cursor first, and
		/// exceptions are swallowed.
		/// </summary>
		private void addBtn_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;			

			int i=0;
			try
			{
				if(this.usertextBox.Text=="")
				{
					MessageBox.Show("Please enter user name.");
					this.Cursor = Cursors.Default;
					return;
				}
							
				if(this.passwordtextBox.Text=="")
				{
					MessageBox.Show("Please enter password.");
					this.Cursor = Cursors.Default;
					return;
				}
			
				if(this.passwordtextBox.Text.Length<5)
				{
					MessageBox.Show("Password must be at least five charactors.");
					this.Cursor = Cursors.Default;
					return;
				}

				// The user named exactly "Admin" is exempt from the first and last name
				// requirement.
				if(this.usertextBox.Text.Trim()!="Admin")
				{
					if(this.firstnametextBox.Text.Trim()=="")
					{
						MessageBox.Show("Please enter first name.");
						this.Cursor = Cursors.Default;
						return;
					}
									
					if(this.lastnametextBox.Text.Trim()=="")
					{
						MessageBox.Show("Please enter last name.");
						this.Cursor = Cursors.Default;
						return;
					}
				}

				// Duplicates are detected by the list box text. The user may reroute to
				// updatebtn_Click instead of adding a second record.
				for(i=0; i<this.userslistBox.Items.Count; i++)
				{
					if(((string)userslistBox.Items[i])==this.usertextBox.Text.Trim())
					{
						string title = "Password Error";
						MessageBoxButtons buttons = MessageBoxButtons.YesNo;
						DialogResult result = MessageBox.Show("User Exists. Update?", title, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						if(result!=DialogResult.Yes)
						{
							this.Cursor = Cursors.Default;
							return;
						}
						updatebtn_Click(this.updatebtn, e);
						this.Cursor = Cursors.Default;
						return;
					}			
				}

				// Nothing is written unless the confirmation dialog returns OK and its trimmed
				// text equals the trimmed password.
				ConfirPasswordDlg passdlg = new ConfirPasswordDlg();
				passdlg.ConfirmPasswordLanguageChange();

				if(passdlg.ShowDialog()==DialogResult.OK)
				{

					string confirm = passdlg.confirPasstextBox.Text.Trim();
					if(confirm!=this.passwordtextBox.Text.Trim())
					{
						MessageBox.Show("Password does not match.");
						passdlg.Dispose();
						passdlg = null;
						this.Cursor = Cursors.Default;
						return;
					}

					// Append creates the file if it is missing. FileShare.None keeps other openers
					// out until it is closed.
					FileStream userfs = new FileStream(MainForm.APPLICATIONDATAFOLDER + @"\UserList.lst", FileMode.Append, FileAccess.Write, FileShare.None);
					BinaryWriter bw = new BinaryWriter(userfs);

					// Record starts with "<<<<" followed by the user ID and "\r\n". ArrayHasAUser
					// finds records by exactly this header.
					bw.Write(encoding.GetBytes("<<<<"));
					bw.Write(encoding.GetBytes(this.usertextBox.Text.Trim()));
					bw.Write(encoding.GetBytes("\r\n"));					
					byte[] bytes = encoding.GetBytes(this.passwordtextBox.Text.Trim());
					byte[] encbytes = this.DeAndEncrypt(bytes, 0, bytes.Length);
					bw.Write(encbytes);
					bw.Write(encoding.GetBytes("\r\n"));
					// Admin is always stored active, whatever the checkbox shows.
					if(this.usertextBox.Text.Trim()=="Admin")
					{
						bw.Write((byte)1);
					}
					else
					{
						if(this.activecheckBox.Checked)
						{
							bw.Write((byte)1);
						}
						else
						{
							bw.Write((byte)0);
						}
					}
					// Level is stored as one byte. With no selection, the index -1 casts to 255.
					bw.Write((byte)this.levelcomboBox.SelectedIndex);
					// Expiry is stored as an 8-byte OLE automation date.
					bw.Write(this.expiredateTimePicker.Value.ToOADate());
					// Writes a 4-byte int zero. The literal's type picks the Int32 overload.
					bw.Write(0);
					// Retries index 0..4 is stored as the 4-byte int 1..5, matching the combo box
					// items.
					bw.Write(retriescomboBox.SelectedIndex+1);

					// Maps the minutes in the combo box to milliseconds: minutes times 60000, so
					// index 2 ("10") becomes 600000. With no selection the value stays 0.
					double logout = 0;
					if(this.autologoutcomboBox.SelectedIndex==0)
					{
						logout = 120000.0;
					}
					else if(this.autologoutcomboBox.SelectedIndex==1)
					{
						logout = 300000.0;
					}
					else if(this.autologoutcomboBox.SelectedIndex==2)
					{
						logout = 600000.0;
					}
					else if(this.autologoutcomboBox.SelectedIndex==3)
					{
						logout = 900000.0;
					}
					else if(this.autologoutcomboBox.SelectedIndex==4)
					{
						logout = 1800000.0;
					}					
					// Eight bytes in machine byte order, the same size as the double overload
					// would write.
					bytes = BitConverter.GetBytes(logout);
					bw.Write(bytes);

					// The masked password is written a second time as the old-password field.
					bw.Write(encbytes);
					bw.Write(encoding.GetBytes("\r\n"));
					bw.Write(encoding.GetBytes(this.firstnametextBox.Text.Trim()));
					bw.Write(encoding.GetBytes("\r\n"));
					bw.Write(encoding.GetBytes(this.lastnametextBox.Text.Trim()));
					bw.Write(encoding.GetBytes("\r\n"));
					bw.Write(encoding.GetBytes(">>>>"));

					bw.Close();
					userfs.Close();
					userfs.Dispose();
					
					// The in-memory entry mirrors the record just written.
					S_Password password = new S_Password();
					password.Active = this.activecheckBox.Checked;
					password.UserID = this.usertextBox.Text.Trim();
					password.Psword = this.passwordtextBox.Text.Trim();
					password.Level = (byte)this.levelcomboBox.SelectedIndex;
					password.ExpDate = this.expiredateTimePicker.Value;
					password.AutoLogoutIndex = 0;
					password.Login = false;
					password.Logout = false;
					password.Retries =this.retriescomboBox.SelectedIndex+1;
					password.AutoLogoutTime = logout;
					password.OldPsword = password.Psword;
					password.FirstName = this.firstnametextBox.Text.Trim();
					password.LastName = this.lastnametextBox.Text.Trim();

					if(password.UserID=="Admin")
					{
						password.Active=true;
					}
					
					// Adding to both collections at their ends keeps list box rows and
					// PasswordList indexes aligned.
					this.userslistBox.Items.Add(password.UserID);
					this.userslistBox.SelectedIndex = this.userslistBox.Items.Count-1;
					MainForm.PasswordList.Add(password);
					string log = "User " + password.UserID + " was created";
					WriteToLogFile(log);

					// Re-enables the master checkbox after Load or Delete disabled it because the
					// list was empty.
					if(!this.enablecheckBox.Enabled)
					{
						this.enablecheckBox.Enabled = true;
					}

					passdlg.Dispose();
					passdlg = null;

					// Warns when a non-Admin expiry is at most 86400 seconds away, and reports
					// expiry when it has already passed. Example: the Load default of two days
					// ahead at midnight gives more than 24 hours, so no warning appears.
					if(password.UserID!="Admin")
					{
                        if(DateTime.Compare(System.DateTime.Now, password.ExpDate)<=0)
						{
							TimeSpan ts = password.ExpDate.Subtract(System.DateTime.Now);
							if(ts.TotalSeconds<=86400)
							{							
								string title1 = "Warning";
								MessageBoxButtons butt1 = MessageBoxButtons.OK;
								MessageBox.Show("User " + password.UserID + " is going to be expired in less than 24 hours.", title1, butt1, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
							}
						}
						else
						{
							string title1 = "Warning";
							MessageBoxButtons butt1 = MessageBoxButtons.OK;
							MessageBox.Show("User " + password.UserID + " is expired.", title1, butt1, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						}
					}
				}
			}
			catch
			{
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Copies sourceFile to destFile, replacing the record for userid with a shorter record
		/// built from the form. It holds no retries, logout or name fields. The file is read in
		/// DataArray windows, and a record whose "&gt;&gt;&gt;&gt;" is not yet in the window is
		/// carried to the front of the buffer for the next read.
		/// </summary>
		private void ModifyFile(string sourceFile, string destFile, string userid)
		{
		
			FileStream userfs = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.None);
			BinaryReader br = new BinaryReader(userfs);
			FileStream newUserfs = new FileStream(destFile, FileMode.Create, FileAccess.Write, FileShare.None);
			BinaryWriter bw = new BinaryWriter(newUserfs);

			int num=0;
			int startIndex=0;
			do
			{
				int startposition = -1;
				int endpositon = -1;
				
				// New bytes land after any carried bytes. Adding startIndex to num below turns the
				// count into the number of valid bytes in DataArray.
				num = br.Read(DataArray, startIndex, ArrayIndex-startIndex);
			
				if(num==0)
				{
					break;
				}

				num += startIndex;
				
				//find the user name, password etc, and replace it
				bool found = this.ArrayHasAUser(num, userid, out startposition, out endpositon);
				//not found, write to file directly
				if(!found)
				{
					// No match in this window, so the whole window is copied out and the next read
					// starts empty.
					bw.Write(DataArray, 0, num);
					startIndex = 0;
				}	
				//found
				else
				{
					if(endpositon!=-1)
					{
						if(startposition!=0)
						{
							bw.Write(DataArray, 0, startposition);
						}
				
						bw.Write(encoding.GetBytes("<<<<"));
						bw.Write(encoding.GetBytes(this.usertextBox.Text.Trim()));
						bw.Write(encoding.GetBytes("\r\n"));					
						
						byte[] bytes = encoding.GetBytes(this.passwordtextBox.Text.Trim());
						byte[] encbytes = this.DeAndEncrypt(bytes, 0, bytes.Length);
						bw.Write(encbytes);
						bw.Write(encoding.GetBytes("\r\n"));
						if(this.activecheckBox.Checked)
						{
							bw.Write((byte)1);
						}
						else
						{
							bw.Write((byte)0);
						}
						bw.Write((byte)this.levelcomboBox.SelectedIndex);
						bw.Write(this.expiredateTimePicker.Value.ToOADate());
						bw.Write(0);
						bw.Write(encoding.GetBytes(">>>>"));

						// Everything after the old record's ">>>>" in this window is copied
						// unchanged.
						bw.Write(DataArray, endpositon, num-endpositon);

						startIndex = 0;
					}
					else
					{
						if(startposition!=0)
						{
							bw.Write(DataArray, 0, startposition);
						}

						// The record's start is moved to index 0 so its end can be found once more
						// bytes are read behind it.
						Array.Copy(DataArray, startposition, DataArray, 0, num-startposition);

						startIndex = num-startposition;
					}
				}
			}while(num!=0);

			br.Close();
			userfs.Close();
			bw.Close();
			newUserfs.Close();

			userfs.Dispose();
			newUserfs.Dispose();

		}

		/// <summary>
		/// Searches DataArray[0..arrayElements) for "&lt;&lt;&lt;&lt;" + userID + '\r'. On success,
		/// startIndex is the first '&lt;' and endIndex is just past the closing "&gt;&gt;&gt;&gt;",
		/// or -1 if that is not in the window. Example:
		/// "&lt;&lt;&lt;&lt;Bob\r\n...&gt;&gt;&gt;&gt;" with "Bob" matches at i=4, giving
		/// startIndex 0. The end search then starts at 0+3+2=5.
		/// </summary>
		private bool ArrayHasAUser(int arrayElements, string userID, out int startIndex, out int endIndex)
		{
			int i, j;
			bool hasaUser = false;
			startIndex = -1;
			endIndex = -1;
			byte[] id = encoding.GetBytes(userID);
			// Starting at 4 keeps the four '<' checks in range. The bound leaves room for the '\r'
			// after the ID.
			for(i=4; i+id.Length<arrayElements; i++)
			{
				for(j=0; j<id.Length; j++)
				{
					if(id[j]==DataArray[i+j])
					{
						hasaUser=true;
					}
					else
					{
						hasaUser=false;
						break;
					}
				}
				// Requiring the '\r' right after the ID stops "Bob" from matching a record for
				// "Bobby".
				if(hasaUser&&(DataArray[i-4]!='<'||DataArray[i-3]!='<'||DataArray[i-2]!='<'||DataArray[i-1]!='<'||DataArray[i+id.Length]!='\r'))
				{
					hasaUser=false;
				}
				if(hasaUser)
				{
					startIndex = i-4;
					i=startIndex+id.Length+2;
					for(; i<arrayElements; i++)
					{
						if(DataArray[i]=='>'&&DataArray[i+1]=='>'&&DataArray[i+2]=='>'&&DataArray[i+3]=='>')
						{
							endIndex = i+4;
							break;
						}
					}
					
					break;
				}
			}
			
			return hasaUser;
			
		}
		
		/// <summary>
		/// Sets defaults and fills the list box from PasswordList in order, which sets up the
		/// row-to-index alignment. Failures are swallowed.
		/// </summary>
		private void AppPasswordDlg_Load(object sender, System.EventArgs e)
		{
			try
			{
				retriescomboBox.SelectedIndex = 2;
				this.autologoutcomboBox.SelectedIndex = 2;

				enablecheckBox.Checked = MainForm.m_MasterEnable;

				int i;
				for(i=0; i<MainForm.PasswordList.Count; i++)
				{
					userslistBox.Items.Add((((S_Password)MainForm.PasswordList[i]).UserID));
				}

				// With no users, the master flag is forced off and cannot be switched on until a
				// user is added.
				if(userslistBox.Items.Count==0)
				{
					enablecheckBox.Checked = false;
					enablecheckBox.Enabled = false;
				}

				// Expiry defaults to midnight two days ahead. Loaded at 15:30 on day D, it becomes
				// D+2 at 00:00.
				DateTime dt = System.DateTime.Now.AddDays(2);
				DateTime ndate = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
				expiredateTimePicker.Value = ndate;

			}
			catch
			{
			}
		}

		/// <summary>
		/// Selection -1, set by newBtn or by deletion, resets the form for a new user. Any other
		/// row copies PasswordList[i] into the controls. The reset defaults differ from Load: 5
		/// retries (index 4) and 5 minutes of auto-logout (index 1).
		/// </summary>
		private void userslistBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				int i = userslistBox.SelectedIndex;
				if(i==-1)
				{
					this.firstnamelabel.Enabled=true;
					this.firstnametextBox.Enabled=true;
					this.lastnamelabel.Enabled = true;
					this.lastnametextBox.Enabled = true;
					this.levellabel.Enabled=true;
					this.levelcomboBox.Enabled=true;
					this.activecheckBox.Enabled=true;
					this.retrieslabel.Enabled=true;
					this.retriescomboBox.Enabled=true;
					this.expirelabel.Enabled=true;
					this.expiredateTimePicker.Enabled=true;
					this.firstnametextBox.Text="";
					this.lastnametextBox.Text = "";
					this.activecheckBox.Checked = true;
					this.retriescomboBox.SelectedIndex=4;
					DateTime dt = System.DateTime.Now.AddDays(2);
					DateTime ndate = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
					expiredateTimePicker.Value = ndate;
					this.autologoutcomboBox.SelectedIndex = 1;
               		this.usertextBox.Text = "";
					this.levelcomboBox.SelectedIndex = -1;
					this.passwordtextBox.Text = "";
				}
				else
				{
					// The stored password is shown as plain text (masked only by PasswordChar).
					// updatebtn_Click compares it back against the text box to detect a change.
					this.usertextBox.Text = ((S_Password)MainForm.PasswordList[i]).UserID;
					this.passwordtextBox.Text = ((S_Password)MainForm.PasswordList[i]).Psword;
					expiredateTimePicker.Value = ((S_Password)MainForm.PasswordList[i]).ExpDate;
					this.levelcomboBox.SelectedIndex = ((S_Password)MainForm.PasswordList[i]).Level;
					this.activecheckBox.Checked = ((S_Password)MainForm.PasswordList[i]).Active;
					try
					{
						// Retries outside 1..5 give an out-of-range index, and this inner catch
						// keeps the previous selection.
						this.retriescomboBox.SelectedIndex = ((S_Password)MainForm.PasswordList[i]).Retries-1;
					}
					catch
					{
					}
					// Reverse of the minutes-to-milliseconds map in addBtn_Click. An unlisted
					// value leaves the combo box as it was.
					if(((S_Password)MainForm.PasswordList[i]).AutoLogoutTime==120000.0)
					{
						this.autologoutcomboBox.SelectedIndex = 0;
					}
					else if(((S_Password)MainForm.PasswordList[i]).AutoLogoutTime==300000.0)
					{
						this.autologoutcomboBox.SelectedIndex = 1;
					}
					else if(((S_Password)MainForm.PasswordList[i]).AutoLogoutTime==600000.0)
					{
						this.autologoutcomboBox.SelectedIndex = 2;
					}
					else if(((S_Password)MainForm.PasswordList[i]).AutoLogoutTime==900000.0)
					{
						this.autologoutcomboBox.SelectedIndex = 3;
					}
					else if(((S_Password)MainForm.PasswordList[i]).AutoLogoutTime==1800000.0)
					{
						this.autologoutcomboBox.SelectedIndex = 4;
					}

					this.firstnametextBox.Text = ((S_Password)MainForm.PasswordList[i]).FirstName;
					this.lastnametextBox.Text = ((S_Password)MainForm.PasswordList[i]).LastName;

					// For Admin, names, level, active, retries and expiry are locked. Only the
					// password and auto-logout stay editable.
					if(this.usertextBox.Text=="Admin")
					{
						this.firstnamelabel.Enabled=false;
						this.firstnametextBox.Enabled=false;
						this.lastnamelabel.Enabled = false;
						this.lastnametextBox.Enabled = false;
						this.levellabel.Enabled = false;
						this.levelcomboBox.Enabled = false;
						this.activecheckBox.Enabled = false;
						this.retrieslabel.Enabled = false;
						this.retriescomboBox.Enabled = false;
						this.expirelabel.Enabled = false;
						this.expiredateTimePicker.Enabled = false;
					}
					else
					{
						this.firstnamelabel.Enabled=true;
						this.firstnametextBox.Enabled=true;
						this.lastnamelabel.Enabled = true;
						this.lastnametextBox.Enabled = true;
						this.levellabel.Enabled=true;
						this.levelcomboBox.Enabled=true;
						this.activecheckBox.Enabled=true;
						this.retrieslabel.Enabled=true;
						this.retriescomboBox.Enabled=true;
						this.expirelabel.Enabled=true;
						this.expiredateTimePicker.Enabled=true;
					}
				}
			}
			catch
			{
			}

		
		}

		/// <summary>
		/// Removes the selected user from PasswordList and the list box first, then from
		/// UserList.lst. Admin can never be deleted. Exceptions are swallowed.
		/// </summary>
		private void deleteBtn_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				int i = this.userslistBox.SelectedIndex;
				string id = (string)this.userslistBox.SelectedItem;;
				if(i==-1)
				{
					MessageBox.Show("Please choose an user.");
					this.Cursor = Cursors.Default;
					return;
				}
				if(id=="Admin")
				{
					MessageBox.Show("Admin can not be deleted.");
					this.Cursor = Cursors.Default;
					return;
				}

				// The same index is removed from both collections to keep them aligned.
				MainForm.PasswordList.RemoveAt(i);
				// If the last row was removed, the new last row is selected. When that leaves the
				// list empty, the fields are cleared and the selection becomes -1. Otherwise the
				// row that moved into position i is selected.
				if(i==this.userslistBox.Items.Count-1)
				{
					this.userslistBox.Items.RemoveAt(i);
					if(i==0)
					{
						this.usertextBox.Text = "";
						this.levelcomboBox.SelectedItem = null;
						this.passwordtextBox.Text = "";
						this.activecheckBox.Checked = false;
						this.expiredateTimePicker.Value = System.DateTime.Today;
					}
					this.userslistBox.SelectedIndex = this.userslistBox.Items.Count-1;
				}
				else
				{
					this.userslistBox.Items.RemoveAt(i);
					this.userslistBox.SelectedIndex = i;
				}

				if(File.Exists(MainForm.APPLICATIONDATAFOLDER + @"\UserList.lst"))
				{
					// The current file is renamed to UserList_old.lst and read back into a fresh
					// UserList.lst without the record. If that fails, the partial file is deleted
					// and the old one is renamed back.
					File.Move(MainForm.APPLICATIONDATAFOLDER + @"\UserList.lst", MainForm.APPLICATIONDATAFOLDER + @"\UserList_old.lst");				
					try
					{
						this.DeleteAUserInFile(MainForm.APPLICATIONDATAFOLDER + @"\UserList_old.lst", MainForm.APPLICATIONDATAFOLDER + @"\UserList.lst", id);			
					}
					catch
					{
						File.Delete(MainForm.APPLICATIONDATAFOLDER + @"\UserList.lst");
						File.Move(MainForm.APPLICATIONDATAFOLDER + @"\UserList_old.lst", MainForm.APPLICATIONDATAFOLDER + @"\UserList.lst");

					}
					File.Delete(MainForm.APPLICATIONDATAFOLDER + @"\UserList_old.lst");				
				}
				// Mirrors Load: with no users left, security is switched off and the checkbox is
				// locked.
				if(userslistBox.Items.Count==0)
				{
					enablecheckBox.Checked = false;
					enablecheckBox.Enabled = false;
				}
			}
			catch
			{
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Copies sourceFile to destFile, skipping the record for userid, using the same windowed
		/// scan as ModifyFile. Streams are always closed, so the caller can delete or rename the
		/// files even after a failure.
		/// </summary>
		private void DeleteAUserInFile(string sourceFile, string destFile, string userid)
		{
		
			FileStream userfs = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.None);
			BinaryReader br = new BinaryReader(userfs);
			FileStream newUserfs = new FileStream(destFile, FileMode.Create, FileAccess.Write, FileShare.None);
			BinaryWriter bw = new BinaryWriter(newUserfs);

			int num=0;
			int startIndex=0;

			try
			{
			do
			{
				int startposition = -1;
				int endpositon = -1;
				
				num = br.Read(DataArray, startIndex, ArrayIndex-startIndex);
			
				if(num==0)
				{
					break;
				}

				num +=startIndex;
				
				//find the user name, password etc, and skip it
				bool found = this.ArrayHasAUser(num, userid, out startposition, out endpositon);
				//not found, write to file directly
				if(!found)
				{
					// Holds back the last ID length + 4 bytes so a header split across two reads
					// can still match. For "Bob", keep is 7. At end of file keep is 0, so
					// everything is flushed.
					int keep = (userfs.Position<userfs.Length) ? Math.Min(num, encoding.GetByteCount(userid)+4) : 0;
					bw.Write(DataArray, 0, num-keep);
					// The held-back tail moves to the front and becomes the start of the next
					// window.
					Array.Copy(DataArray, num-keep, DataArray, 0, keep);
					startIndex = keep;
				}	
				//found
				else
				{
					if(endpositon!=-1)
					{
						if(startposition!=0)
						{
							bw.Write(DataArray, 0, startposition);
						}
						
						// Writes only the bytes after ">>>>", which drops the record from the
						// output.
						bw.Write(DataArray, endpositon, num-endpositon);

						startIndex = 0;
					}
					else
					{
						//write part
						if(startposition!=0)
						{
							bw.Write(DataArray, 0, startposition);
						}

						// A record whose end is not in this window is moved to the front and
						// rescanned after the next read.
						Array.Copy(DataArray, startposition, DataArray, 0, num-startposition);

						startIndex = num-startposition;
					}
				}
			}while(num!=0);
			}
			finally
			{
				br.Close();
				userfs.Close();
				bw.Close();
				newUserfs.Close();

				userfs.Dispose();
				newUserfs.Dispose();
			}

			//log the deleted user
			string log = "User " + userid + " was deleted";
			WriteToLogFile(log);
		}

		/// <summary>
		/// Applies the form to the matching PasswordList entry, then rewrites all of UserList.lst
		/// from the list. A changed password must be confirmed, and password, level and active
		/// changes are logged. Exceptions, including an unmatched user, are swallowed and leave
		/// everything unchanged.
		/// </summary>
		private void updatebtn_Click(object sender, System.EventArgs e)
		{
			bool passwordchanged=false;
			bool levelchanged=false;
			bool activechanged = false;

			try
			{
				int i;
				int index = this.userslistBox.SelectedIndex;
				string id = (string)this.userslistBox.SelectedItem;
				
				// With no selection, for example when called from addBtn_Click after New, the user
				// is found by name. If no name matches, index stays -1 and the lookup below
				// throws.
				if(index==-1)
				{
					for(i=0; i<this.userslistBox.Items.Count; i++)
					{
						if(((string)userslistBox.Items[i])==this.usertextBox.Text.Trim())
						{
							index = i;
							id = (string)userslistBox.Items[i];
							break;
						}
					}					
				}

				S_Password password = (S_Password)MainForm.PasswordList[index];
				
				// Compared without trimming, unlike addBtn_Click.
				if(this.passwordtextBox.Text!=password.Psword)
				{
					passwordchanged = true;
				}

				if(passwordchanged)
				{
					ConfirPasswordDlg passdlg = new ConfirPasswordDlg();
					passdlg.ConfirmPasswordLanguageChange();
					
					string confirm;
					if(passdlg.ShowDialog()==DialogResult.OK)
					{
						confirm = passdlg.confirPasstextBox.Text;
						if(confirm!=this.passwordtextBox.Text)
						{						
							MessageBox.Show("Password does not match.");
							passdlg.Dispose();
							passdlg = null;
							return;
						}
					}
					else
					{
						passdlg.Dispose();
						passdlg = null;
						return;
					}
				}
			
				if(password.Level!=(byte)this.levelcomboBox.SelectedIndex)
				{
					levelchanged = true;
				}

				if(password.Active!=this.activecheckBox.Checked)
				{
					activechanged = true;
				}

				// The edited copy is assigned back to PasswordList[index] further down.
				password.UserID = this.usertextBox.Text.Trim();
				password.Active = this.activecheckBox.Checked;
				password.Psword = this.passwordtextBox.Text;
				password.Level = (byte)this.levelcomboBox.SelectedIndex;
				password.ExpDate = this.expiredateTimePicker.Value;
				password.Retries =this.retriescomboBox.SelectedIndex+1;
				// The old-password field is set to the new password.
				password.OldPsword = this.passwordtextBox.Text;
				password.FirstName = this.firstnametextBox.Text.Trim();
				password.LastName = this.lastnametextBox.Text.Trim();
				
				if(this.autologoutcomboBox.SelectedIndex==0)
				{
					password.AutoLogoutTime =  120000.0;
				}
				else if(this.autologoutcomboBox.SelectedIndex==1)
				{
					password.AutoLogoutTime =  300000.0;
				}
				else if(this.autologoutcomboBox.SelectedIndex==2)
				{
					password.AutoLogoutTime =  600000.0;
				}
				else if(this.autologoutcomboBox.SelectedIndex==3)
				{
					password.AutoLogoutTime =  900000.0;
				}
				else if(this.autologoutcomboBox.SelectedIndex==4)
				{
					password.AutoLogoutTime =  1800000.0;
				}

				if(password.UserID=="Admin")
				{
					password.Active=true;
				}

				MainForm.PasswordList[index]=password;								
				// Reinserting the row refreshes its text. Reselecting it raises
				// SelectedIndexChanged, which reloads the controls from the updated entry.
				this.userslistBox.Items.RemoveAt(index);
				this.userslistBox.Items.Insert(index, password.UserID);
				this.userslistBox.SelectedIndex = index;

				if(File.Exists(MainForm.APPLICATIONDATAFOLDER + @"\UserList.lst"))
				{
					// Deleting before opening in Append mode turns the append into a full rewrite.
					File.Delete(MainForm.APPLICATIONDATAFOLDER + @"\UserList.lst");
				}
				
				FileStream userfs = new FileStream(MainForm.APPLICATIONDATAFOLDER + @"\UserList.lst", FileMode.Append, FileAccess.Write, FileShare.None);
				BinaryWriter bw = new BinaryWriter(userfs);
				int j;
				for(j=0; j<MainForm.PasswordList.Count; j++)
				{
					// Each record uses the same full layout that addBtn_Click writes.
					bw.Write(encoding.GetBytes("<<<<"));
					bw.Write(encoding.GetBytes(((S_Password)MainForm.PasswordList[j]).UserID));
					bw.Write(encoding.GetBytes("\r\n"));					
					byte[] bytes = encoding.GetBytes(((S_Password)MainForm.PasswordList[j]).Psword);
					byte[] encbytes = this.DeAndEncrypt(bytes, 0, bytes.Length);
					bw.Write(encbytes);
					bw.Write(encoding.GetBytes("\r\n"));
					if(((S_Password)MainForm.PasswordList[j]).Active)
					{
						bw.Write((byte)1);
					}
					else
					{
						bw.Write((byte)0);
					}
					bw.Write(((S_Password)MainForm.PasswordList[j]).Level);
					bw.Write(((S_Password)MainForm.PasswordList[j]).ExpDate.ToOADate());
					bw.Write(0);
					bw.Write(((S_Password)MainForm.PasswordList[j]).Retries);
					bytes = BitConverter.GetBytes(((S_Password)MainForm.PasswordList[j]).AutoLogoutTime);
					bw.Write(bytes);
					bytes = encoding.GetBytes(((S_Password)MainForm.PasswordList[j]).OldPsword);
					encbytes = this.DeAndEncrypt(bytes, 0, bytes.Length);
					bw.Write(encbytes);
					bw.Write(encoding.GetBytes("\r\n"));
					bw.Write(encoding.GetBytes(((S_Password)MainForm.PasswordList[j]).FirstName));
					bw.Write(encoding.GetBytes("\r\n"));
					bw.Write(encoding.GetBytes(((S_Password)MainForm.PasswordList[j]).LastName));
					bw.Write(encoding.GetBytes("\r\n"));
					bw.Write(encoding.GetBytes(">>>>"));
				}

				bw.Close();
				userfs.Close();
				userfs.Dispose();

				if(passwordchanged || levelchanged || activechanged)
				{
					string log = "";
					if(passwordchanged)
					{
						log = "Changed password for User " + password.UserID;
						WriteToLogFile(log);
					}
					if(levelchanged)
					{
						log = "";
						string leve = "";
						// Level names follow the combo box order: 0 User, 1 Manager, anything else
						// Administrator.
						if(password.Level==0)
						{
							leve="User";
						}
						else if(password.Level==1)
						{
							leve="Manager";
						}
						else
						{
							leve="Administrator";
						}
						
						log = "User level changed to " + leve + " for User " + password.UserID;
						WriteToLogFile(log);
					}

					if(activechanged)
					{
						log = "";
						string act = "";
						if(password.Active)
						{
							act="Activated";
						}
						else
						{
							act="De-Activated";
						}						
						
						log = "User " + password.UserID + " was " + act;
						WriteToLogFile(log);
					}
				}

				// Same expiry warning rule as in addBtn_Click.
				if(password.UserID!="Admin")
				{
                    if(DateTime.Compare(System.DateTime.Now, password.ExpDate)<=0)
					{
						TimeSpan ts = password.ExpDate.Subtract(System.DateTime.Now);
						if(ts.TotalSeconds<=86400)
						{							
							string title1 = "Warning";
							MessageBoxButtons butt1 = MessageBoxButtons.OK;
							MessageBox.Show("User " + password.UserID + " is going to be expired in less than 24 hours.", title1, butt1, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						}
					}
					else
					{
						string title1 = "Warning";
						MessageBoxButtons butt1 = MessageBoxButtons.OK;
						MessageBox.Show("User " + password.UserID + " is expired.", title1, butt1, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}			
			}
			catch
			{
			}
		}

		/// <summary>
		/// Compares calendar dates only, so a user whose expiry is today is not yet expired.
		/// </summary>
		private bool UserExpired(int userIndex)
		{
			bool hasexpired = false;

			DateTime expDate = ((S_Password)MainForm.PasswordList[userIndex]).ExpDate;
			if(expDate.Date<System.DateTime.Now.Date)
			{
				hasexpired = true;
			}

			return hasexpired;
		}
			
		/// <summary>
		/// Prefixes a "MM/dd/yyyy HH:mm:ss " timestamp and stores each character as hex of its low
		/// byte, one line per entry. Example: "01" becomes "3031". The line is appended to Log.dat
		/// and then copied to m_ActivityLogLocation when that is set and differs.
		/// </summary>
		private void WriteToLogFile(string log)
		{
			int i;
			string hex = "";

			StreamWriter sw = new StreamWriter(MainForm.APPLICATIONDATAFOLDER + @"\Log.dat", true);

			string date;
			DateTime dt = System.DateTime.Now;
			date = dt.Month.ToString("D2") + "/" +dt.Day.ToString("D2") + "/" + dt.Year.ToString("D4") + " " + dt.Hour.ToString("D2") + ":" + dt.Minute.ToString("D2") + ":" + dt.Second.ToString("D2") + " ";
			log = date + log;
			for(i=0; i<log.Length; i++)
			{
				byte by = (byte)(log[i]);
				// "X" has no padding, so a byte below 0x10 gives a single hex digit.
				string hexstr = by.ToString("X");
				hex += (hexstr);
			}

			sw.WriteLine(hex.ToString());
			sw.Flush();
			sw.Close();

			sw.Dispose();
			sw=null;

			//backup log
			if(((MainForm.m_ActivityLogLocation!="")&&(MainForm.m_ActivityLogLocation!=MainForm.APPLICATIONDATAFOLDER)))
			{
				// A missing backup folder shows a message and skips only the backup copy. The
				// primary log line is already written.
				if(!Directory.Exists(MainForm.m_ActivityLogLocation))
				{
					MessageBox.Show(MainForm.m_ActivityLogLocation + " does not exist. Acvitity log can not write to the backup directory.");
					return;
				}

				sw = new StreamWriter(MainForm.m_ActivityLogLocation + @"\Log.dat", true);
				sw.WriteLine(hex.ToString());
				sw.Flush();
				sw.Close();

				sw.Dispose();
				sw=null;
			}
		}

		/// <summary>
		/// Clearing the selection raises SelectedIndexChanged, which resets the form for entering a
		/// new user.
		/// </summary>
		private void newBtn_Click(object sender, System.EventArgs e)
		{
			userslistBox.SelectedIndex = -1;
		}

		private void expiredateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
		
		}		

	}
}
