/*
 * Keeps a saved list of hosts and starts a remote display session to one of them. Each host entry
 * lives in three index-aligned combo boxes (IP, description and user ID). The boxes are loaded
 * from three log files in the working directory, one line per item, and the files are rewritten in
 * full after every change. Connecting launches CeRHost.exe through CreateProcess, sends
 * "userid:password" over TCP port 505 and reads a three-byte reply that sets the shared OnLine
 * flag. Disconnecting opens TCP port 506 and ends the local cerhost processes; it runs from the
 * connect button while online and from exit.
 */
using System;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace RemoteDisplay
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		public const int INFINITE = 0x7FFFFFFF;
		private System.Windows.Forms.ComboBox IpList;
		private System.Windows.Forms.TextBox IpBox;
		private System.Windows.Forms.Button AddIpButton;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox DiscBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox PasswordBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox DescList;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox ExitButton;
		private System.Windows.Forms.PictureBox DeleteIPbutton;
		/// <summary>
		/// Set true only when the server's reply is accepted. While true, the connect button acts
		/// as disconnect, and exit disconnects before closing.
		/// </summary>
		public bool OnLine = false;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox UserIdBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox SetupButton;
		private System.Windows.Forms.PictureBox ConnectButton;
		private System.Windows.Forms.ComboBox UserIdListBox;
		private System.Windows.Forms.TextBox StatusBox;
		private System.Windows.Forms.PictureBox CnxBox;
		private System.Windows.Forms.PictureBox DnxBox;
		private System.Windows.Forms.Panel panel2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The STARTUPINFO is passed by reference to unmanaged code, so its field layout must match
		/// the Win32 structure.
		/// </summary>
		[DllImport("kernel32.dll")]
		static extern bool CreateProcess(
		string lpApplicationName,
		string lpCommandLine,IntPtr lpProcessAttributes,
			IntPtr lpThreadAttributes,
			bool bInheritHandles,uint dwCreationFlags,
			IntPtr lpEnvironment,
			string lpCurrentDirectory,ref STARTUPINFO lpStartupInfo,
			out PROCESS_INFORMATION lpProcessInformation);

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The picture-box buttons get their click handlers here rather than in the designer
			// code. This must come after InitializeComponent, because the controls are null until
			// it has run.
			ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
			this.DeleteIPbutton.Click += new System.EventHandler(this.DeleteIPbutton_Click);
			this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
			this.SetupButton.Click += new System.EventHandler(this.SetupButton_Click);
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
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.IpList = new System.Windows.Forms.ComboBox();
			this.IpBox = new System.Windows.Forms.TextBox();
			this.AddIpButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.DiscBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.PasswordBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.DescList = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.ExitButton = new System.Windows.Forms.PictureBox();
			this.DeleteIPbutton = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.UserIdBox = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.StatusBox = new System.Windows.Forms.TextBox();
			this.SetupButton = new System.Windows.Forms.PictureBox();
			this.ConnectButton = new System.Windows.Forms.PictureBox();
			this.UserIdListBox = new System.Windows.Forms.ComboBox();
			this.CnxBox = new System.Windows.Forms.PictureBox();
			this.DnxBox = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// IpList
			// 
			this.IpList.Location = new System.Drawing.Point(88, 40);
			this.IpList.Name = "IpList";
			this.IpList.Size = new System.Drawing.Size(128, 21);
			this.IpList.TabIndex = 0;
			this.IpList.SelectedIndexChanged += new System.EventHandler(this.IpList_SelectedIndexChanged);
			// 
			// IpBox
			// 
			this.IpBox.Location = new System.Drawing.Point(24, 24);
			this.IpBox.Name = "IpBox";
			this.IpBox.Size = new System.Drawing.Size(128, 20);
			this.IpBox.TabIndex = 1;
			this.IpBox.Text = "";
			// 
			// AddIpButton
			// 
			this.AddIpButton.BackColor = System.Drawing.SystemColors.Control;
			this.AddIpButton.Location = new System.Drawing.Point(48, 176);
			this.AddIpButton.Name = "AddIpButton";
			this.AddIpButton.TabIndex = 2;
			this.AddIpButton.Text = "Add";
			this.AddIpButton.Click += new System.EventHandler(this.AddIpButton_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(40, 216);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "Connect  Status";
			// 
			// DiscBox
			// 
			this.DiscBox.Location = new System.Drawing.Point(24, 72);
			this.DiscBox.Name = "DiscBox";
			this.DiscBox.Size = new System.Drawing.Size(128, 20);
			this.DiscBox.TabIndex = 6;
			this.DiscBox.Text = "";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(48, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 14);
			this.label2.TabIndex = 7;
			this.label2.Text = "Description:";
			// 
			// PasswordBox
			// 
			this.PasswordBox.Location = new System.Drawing.Point(152, 88);
			this.PasswordBox.Name = "PasswordBox";
			this.PasswordBox.PasswordChar = '*';
			this.PasswordBox.TabIndex = 9;
			this.PasswordBox.Text = "";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(56, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(50, 20);
			this.label3.TabIndex = 10;
			this.label3.Text = "User ID";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(168, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 11;
			this.label4.Text = "Password";
			// 
			// DescList
			// 
			this.DescList.Location = new System.Drawing.Point(88, 8);
			this.DescList.Name = "DescList";
			this.DescList.Size = new System.Drawing.Size(128, 21);
			this.DescList.TabIndex = 12;
			this.DescList.SelectedIndexChanged += new System.EventHandler(this.DescList_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label5.Location = new System.Drawing.Point(16, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(70, 20);
			this.label5.TabIndex = 13;
			this.label5.Text = "Description";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label6.Location = new System.Drawing.Point(16, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 16);
			this.label6.TabIndex = 14;
			this.label6.Text = "IP Address";
			// 
			// ExitButton
			// 
			this.ExitButton.Image = ((System.Drawing.Image)(resources.GetObject("ExitButton.Image")));
			this.ExitButton.Location = new System.Drawing.Point(240, 224);
			this.ExitButton.Name = "ExitButton";
			this.ExitButton.Size = new System.Drawing.Size(48, 35);
			this.ExitButton.TabIndex = 16;
			this.ExitButton.TabStop = false;
			// 
			// DeleteIPbutton
			// 
			this.DeleteIPbutton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteIPbutton.Image")));
			this.DeleteIPbutton.Location = new System.Drawing.Point(248, 8);
			this.DeleteIPbutton.Name = "DeleteIPbutton";
			this.DeleteIPbutton.Size = new System.Drawing.Size(30, 22);
			this.DeleteIPbutton.TabIndex = 17;
			this.DeleteIPbutton.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.RosyBrown;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																																					 this.label8,
																																					 this.UserIdBox,
																																					 this.label7,
																																					 this.IpBox,
																																					 this.DiscBox,
																																					 this.label2,
																																					 this.AddIpButton});
			this.panel1.Location = new System.Drawing.Point(310, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(176, 208);
			this.panel1.TabIndex = 18;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(56, 104);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 14);
			this.label8.TabIndex = 9;
			this.label8.Text = "User ID";
			// 
			// UserIdBox
			// 
			this.UserIdBox.Location = new System.Drawing.Point(24, 120);
			this.UserIdBox.Name = "UserIdBox";
			this.UserIdBox.Size = new System.Drawing.Size(128, 20);
			this.UserIdBox.TabIndex = 8;
			this.UserIdBox.Text = "";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label7.Location = new System.Drawing.Point(56, 8);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 14);
			this.label7.TabIndex = 2;
			this.label7.Text = "IP Address";
			// 
			// StatusBox
			// 
			this.StatusBox.Location = new System.Drawing.Point(16, 232);
			this.StatusBox.Name = "StatusBox";
			this.StatusBox.ReadOnly = true;
			this.StatusBox.Size = new System.Drawing.Size(200, 20);
			this.StatusBox.TabIndex = 19;
			this.StatusBox.Text = "";
			// 
			// SetupButton
			// 
			this.SetupButton.Image = ((System.Drawing.Image)(resources.GetObject("SetupButton.Image")));
			this.SetupButton.Location = new System.Drawing.Point(240, 144);
			this.SetupButton.Name = "SetupButton";
			this.SetupButton.Size = new System.Drawing.Size(48, 35);
			this.SetupButton.TabIndex = 20;
			this.SetupButton.TabStop = false;
			// 
			// ConnectButton
			// 
			this.ConnectButton.Image = ((System.Drawing.Image)(resources.GetObject("ConnectButton.Image")));
			this.ConnectButton.Location = new System.Drawing.Point(40, 144);
			this.ConnectButton.Name = "ConnectButton";
			this.ConnectButton.Size = new System.Drawing.Size(104, 40);
			this.ConnectButton.TabIndex = 21;
			this.ConnectButton.TabStop = false;
			// 
			// UserIdListBox
			// 
			this.UserIdListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.UserIdListBox.Location = new System.Drawing.Point(40, 88);
			this.UserIdListBox.Name = "UserIdListBox";
			this.UserIdListBox.Size = new System.Drawing.Size(88, 21);
			this.UserIdListBox.TabIndex = 22;
			// 
			// CnxBox
			// 
			this.CnxBox.Image = ((System.Drawing.Image)(resources.GetObject("CnxBox.Image")));
			this.CnxBox.Location = new System.Drawing.Point(16, 328);
			this.CnxBox.Name = "CnxBox";
			this.CnxBox.Size = new System.Drawing.Size(100, 40);
			this.CnxBox.TabIndex = 24;
			this.CnxBox.TabStop = false;
			this.CnxBox.Visible = false;
			// 
			// DnxBox
			// 
			this.DnxBox.Image = ((System.Drawing.Image)(resources.GetObject("DnxBox.Image")));
			this.DnxBox.Location = new System.Drawing.Point(16, 368);
			this.DnxBox.Name = "DnxBox";
			this.DnxBox.Size = new System.Drawing.Size(100, 40);
			this.DnxBox.TabIndex = 25;
			this.DnxBox.TabStop = false;
			this.DnxBox.Visible = false;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.CadetBlue;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																																					this.StatusBox,
																																					this.IpList,
																																					this.DeleteIPbutton,
																																					this.ExitButton,
																																					this.label6,
																																					this.DescList,
																																					this.label4,
																																					this.label3,
																																					this.PasswordBox,
																																					this.label5,
																																					this.label1,
																																					this.UserIdListBox,
																																					this.ConnectButton,
																																					this.SetupButton});
			this.panel2.Location = new System.Drawing.Point(4, 4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(300, 265);
			this.panel2.TabIndex = 26;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			// Setup sets fixed widths: font scaling (Mono's default font is wider) would push past them.
			this.AutoScale = false;
			this.ClientSize = new System.Drawing.Size(307, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.panel2,
																																	this.DnxBox,
																																	this.CnxBox,
																																	this.panel1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RemoteDisplay V1.0.0";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The fields are marshaled in declaration order to match the Win32 STARTUPINFO layout.
		/// Reordering or retyping them would corrupt the CreateProcess call.
		/// </summary>
		public struct STARTUPINFO
		{
			public uint cb;
			public string lpReserved ;
			public string lpDesktop;
			public string lpTitle;
			public uint dwX ;
			public uint dwY ;
			public uint dwXSize;
			public uint dwYSize;
			public uint dwXCountChars;
			public uint dwYCountChars;
			public uint dwFillAttribute;
			public uint dwFlags;
			public short wShowWindow;
			public short cbReserved2;
			public IntPtr lpReserved2;
			public IntPtr hStdInput;
			public IntPtr hStdOutput;
			public IntPtr hStdError;
		}
		/// <summary>
		/// CreateProcess fills this with the new process's handles and IDs.
		/// </summary>
		public struct PROCESS_INFORMATION
		{
			public IntPtr hProcess;
			public IntPtr hThread;
			public uint dwProcessId;
			public uint dwThreadId;
		}
		public struct SECURITY_ATTRIBUTES
		{
			public int length;
			public IntPtr lpSecurityDescriptor;
			public bool bInheritHandle;
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		/// <summary>
		/// Adds or updates a host entry, keeping the same index across the IP, description and user
		/// lists, and then saves all three lists.
		/// </summary>
		private void AddIpButton_Click(object sender, System.EventArgs e)
		{
			int i;
			bool NewEntry = true;
			StreamWriter sw = null;
			string Msg;
			DialogResult dr;
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;


			if(IpBox.Text == "")
			{
				MessageBox.Show("Must Enter an IP");
				return;
			}

			if(DiscBox.Text == "")
			{
				MessageBox.Show("Must Enter a Description");
				return;
			}

			// A matching IP updates the description and user at that same index instead of adding
			// a duplicate. The try blocks absorb the out-of-range error when a shorter description
			// or user list has no item at that index.
			for(i = 0; i < IpList.Items.Count; i++)
			{
				if(IpList.Items[i].ToString() == IpBox.Text)
				{
					dr = MessageBox.Show("IP exists UPDATE ? ", "", buttons, MessageBoxIcon.Question, 
						MessageBoxDefaultButton.Button1);
					if(dr != DialogResult.Yes)
					{
						IpBox.Text = "";
						DiscBox.Text = "";
						UserIdBox.Text = "";
						return;
					}
					try
					{
						DescList.Items[i] = DiscBox.Text;
					}
					catch
					{
					}
					try
					{
						UserIdListBox.Items[i] = UserIdBox.Text;
					}
					catch
					{
					}
					NewEntry = false;
					break;
				}
			}
			// New entries are appended to all three lists together, so one index refers to one
			// host in every list.
			if(NewEntry)
			{
				IpList.Items.Add(IpBox.Text);
				DescList.Items.Add(DiscBox.Text);
				UserIdListBox.Items.Add(UserIdBox.Text);
			}
			try
			{
				// CreateText truncates and rewrites the whole file. Each file is saved in its own
				// try block, so a failure on one is reported and the others are still saved.
				sw = File.CreateText("IpList.log");
				for(i = 0; i < IpList.Items.Count; i++)
				{
					sw.WriteLine(IpList.Items[i].ToString());
				}
				sw.Flush();
				sw.Close();
			}
			catch(Exception E)
			{
				Msg = E.Message;
				MessageBox.Show(Msg);
			}
			try
			{
				sw = File.CreateText("DescList.log");
				for(i = 0; i < DescList.Items.Count; i++)
				{
					sw.WriteLine(DescList.Items[i].ToString());
				}
				sw.Flush();
				sw.Close();
			}
			catch(Exception E)
			{
				Msg = E.Message;
				MessageBox.Show(Msg);
			}
			try
			{
				sw = File.CreateText("UserList.log");
				for(i = 0; i < UserIdListBox.Items.Count; i++)
				{
					sw.WriteLine(UserIdListBox.Items[i].ToString());
				}
				sw.Flush();
				sw.Close();
			}
			catch(Exception E)
			{
				Msg = E.Message;
				MessageBox.Show(Msg);
			}
			IpBox.Text = "";
			DiscBox.Text = "";
			UserIdBox.Text = "";

			// When the first host is added, selecting it fires IpList_SelectedIndexChanged, which
			// aligns the description and user lists.
			if(IpList.SelectedIndex == -1)
				IpList.SelectedIndex = 0;
		}

		/// <summary>
		/// Signals the remote side and ends the local viewer, then clears OnLine whether or not the
		/// host was reachable.
		/// </summary>
		private void DisConnectButton_Click(object sender, System.EventArgs e)
		{
			TcpClient NetClient = new TcpClient();

			StatusBox.Text = "Connecting to DC";
			String S = "";

			try
			{
				// Only the connection attempt is used as the signal; no data is sent on port 506.
				NetClient.Connect(IpList.Text, 506);
				StatusBox.Text = "process Disconnected";

				Process[] AllProcesses = Process.GetProcesses();

				foreach(Process single in AllProcesses)
				{
					S = single.ProcessName.ToLower();

					// Lowercasing the name makes the match case-insensitive, so the CeRHost.exe
					// started by ConnectButton_Click is found. If the connect fails, the catch is
					// reached before this loop and the processes keep running.
					if(S.CompareTo("cerhost")==0)
					{
						single.Kill();
					}
				}
			}
			catch
			{
				StatusBox.Text = "Can not Reach " + IpList.Text;
			}
			OnLine = false;
		}

		/// <summary>
		/// Rebuilds the three lists from their log files, but only when all three files exist.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			string Loc;
			bool FilesOK = true;
			int FilesMissing = 0;

			IpList.Items.Clear();
			DescList.Items.Clear();
			UserIdListBox.Items.Clear();
			// FilesMissing actually counts the files that exist. For example, if only IpList.log
			// and DescList.log are present, FilesOK is false and FilesMissing is 2, so the reset
			// branch deletes both. The lists then start empty and stay aligned.
			if(!File.Exists("IpList.log"))
				FilesOK = false;
			else
				FilesMissing++;
			
			if(!File.Exists("DescList.log"))
				FilesOK = false;
			else
				FilesMissing++;
			
			if(!File.Exists("UserList.log"))
				FilesOK = false;
			else
				FilesMissing++;

			if(FilesOK)
			{
				if(File.Exists("IpList.log"))
				{
					StreamReader sr = new StreamReader("IpList.log");
					try
					{
						// An empty file makes ReadLine return null, and adding null throws. The
						// catch then closes the reader and that list stays empty.
						Loc = sr.ReadLine();
						IpList.Items.Add(Loc);
						while((Loc = sr.ReadLine()) != null)
						{
							IpList.Items.Add(Loc);
						}
						sr.Close();
					}
					catch
					{
						sr.Close();
					}
				}
				if(File.Exists("DescList.log"))
				{
					StreamReader sr = new StreamReader("DescList.log");
					try
					{
						Loc = sr.ReadLine();
						DescList.Items.Add(Loc);
						while((Loc = sr.ReadLine()) != null)
						{
							DescList.Items.Add(Loc);
						}
						sr.Close();
					}
					catch
					{
						sr.Close();
					}
				}
				if(File.Exists("UserList.log"))
				{
					StreamReader sr = new StreamReader("UserList.log");
					try
					{
						Loc = sr.ReadLine();
						UserIdListBox.Items.Add(Loc);
						while((Loc = sr.ReadLine()) != null)
						{
							UserIdListBox.Items.Add(Loc);
						}
						sr.Close();
					}
					catch
					{
						sr.Close();
					}
				}
				// force an update
				if(IpList.Items.Count > 0 && IpList.SelectedIndex == -1)
					IpList.SelectedIndex = 0;
			}
			else
			{
				if(FilesMissing != 0)
				{
					MessageBox.Show("Log Files(s) Missing  System will Reset");
					try
					{
						if(File.Exists("IpList.log"))
							File.Delete("IpList.log");
					}
					catch{}
					try
					{
						if(File.Exists("DescList.log"))
							File.Delete("DescList.log");
					}
					catch{}
					try
					{
						if(File.Exists("UserList.log"))
							File.Delete("UserList.log");
					}
					catch{}
					StatusBox.Text = "";
				}
			}
		// CnxBox and DnxBox are hidden holders for the connect and disconnect images, which are
		// copied into ConnectButton to show the current state.
		ConnectButton.Image = CnxBox.Image;
		}

		/// <summary>
		/// Mirrors the IP selection into the other two lists.
		/// </summary>
		private void IpList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// An index beyond the shorter list throws, and the catch leaves that list
				// unselected.
				DescList.SelectedIndex = IpList.SelectedIndex;
			}
			catch
			{
				DescList.SelectedIndex = -1;
			}
			try
			{
				UserIdListBox.SelectedIndex = IpList.SelectedIndex;
			}
			catch
			{
				UserIdListBox.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Disconnects first when a session is active, so the cerhost process is ended before the
		/// form closes.
		/// </summary>
		private void ExitButton_Click(object sender, System.EventArgs e)
		{
			SimulateKey(sender);

			if(OnLine)
				DisConnectButton_Click(sender,e);

			this.Close();
		}
		/// <summary>
		/// Flashes a picture-box button to give visible press feedback. DoEvents forces a repaint
		/// before and after the 200 ms pause, because without it the hide would never be drawn. The
		/// sender must be a PictureBox or the cast throws.
		/// </summary>
		private void SimulateKey(object sender)
		{
			((PictureBox)sender).Visible = false;
			Application.DoEvents();
			Thread.Sleep(200);
			((PictureBox)sender).Visible = true;
			Application.DoEvents();
		}


		/// <summary>
		/// Removes the selected entry from all three lists at the index read from DescList, then
		/// rewrites the log files.
		/// </summary>
		private void DeleteIPbutton_Click(object sender, System.EventArgs e)
		{
			int i;
			DialogResult dr;
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			
			SimulateKey(sender);
			if(DescList.SelectedIndex == -1)
				return;

			StreamWriter sw = null;

			dr = MessageBox.Show("Are You Sure ? ", "", buttons, MessageBoxIcon.Question, 
				MessageBoxDefaultButton.Button1);
			if(dr != DialogResult.Yes)
				return;

			// Mono clears the lists' linked selection when the selected item is removed, so the
			// index chosen is kept for all three.
			int Sel = DescList.SelectedIndex;
			try
			{
				DescList.Items.RemoveAt(Sel);
			}
			catch
			{}
			try
			{
				IpList.Items.RemoveAt(Sel);
			}
			catch
			{}
			try
			{
				UserIdListBox.Items.RemoveAt(Sel);
			}
			catch
			{}
			Application.DoEvents();
			
			// Selects the last remaining entry. With no items left, Count - 1 is -1, and the texts
			// are cleared below.
			IpList.SelectedIndex = IpList.Items.Count - 1;
			
			if(IpList.SelectedIndex == -1)
			{
				IpList.Text = "";
				DescList.Text = "";
				UserIdListBox.Text = "";
			}

			sw = File.CreateText("IpList.log");
			for(i = 0; i < IpList.Items.Count; i++)
			{
				sw.WriteLine(IpList.Items[i].ToString());
			}
			sw.Flush();
			sw.Close();

			sw = File.CreateText("DescList.log");
			for(i = 0; i < DescList.Items.Count; i++)
			{
				sw.WriteLine(DescList.Items[i].ToString());
			}
			sw.Flush();
			sw.Close();

			sw = File.CreateText("UserList.log");
			for(i = 0; i < UserIdListBox.Items.Count; i++)
			{
				sw.WriteLine(UserIdListBox.Items[i].ToString());
			}
			sw.Flush();
			sw.Close();
		}

		/// <summary>
		/// Toggles the connection: while online it disconnects, otherwise it validates the inputs,
		/// starts the viewer and authenticates.
		/// </summary>
		private void ConnectButton_Click(object sender, System.EventArgs e)
		{
			int i;
			int i1;
			STARTUPINFO si = new STARTUPINFO();
			string Procname = "CeRHost.exe";
			IntPtr pProcessAttributes = (IntPtr)0;
			IntPtr pThreadAttributes = (IntPtr)0;
			bool BinheritHandles = false;
			uint dwCreationFlags = 0;
			IntPtr pEnvironment = (IntPtr)0;
			string Pname = null;
			PROCESS_INFORMATION PI = new PROCESS_INFORMATION();
			byte[] temp = new byte[100];

			SimulateKey(sender);
			if(OnLine)
			{
				DisConnectButton_Click(sender,e);
				StatusBox.Text = "DisConnected";
				ConnectButton.Image = CnxBox.Image;
				label4.Focus();
				return;
			}

			if(IpList.Text == "")
			{
				MessageBox.Show("Must have IP Address");
				return;
			}
			if(UserIdListBox.Text == "")
			{
				MessageBox.Show("Must have User ID");
				return;
			}
			if(PasswordBox.Text == "")
			{
				MessageBox.Show("Must have Password");
				return;
			}
			// Typed text in IpList is not enough; a saved entry must be selected.
			if(IpList.SelectedIndex < 0)
				return;
			
			StatusBox.Text = "Connecting to DC";

			Application.DoEvents();

			// No command line or working directory is given, so the viewer receives no arguments
			// and starts with default window settings.
			CreateProcess(Procname,null,
				pProcessAttributes,
				pThreadAttributes,
				BinheritHandles,
				dwCreationFlags,
				pEnvironment,
				Pname, ref si, out PI);

			// Waits briefly after starting the viewer and before the credentials are sent.
			System.Threading.Thread.Sleep(200);
			Application.DoEvents();

			// Zeroing the buffer gives the zero padding after the credentials.
			for(i = 0; i < 100; i++)
			{
				temp[i] = 0;
			}

			// Each char is cast to a byte, which keeps only its low 8 bits.
			for(i = 0; i < UserIdListBox.Text.Length; i++)// length of User ID
			{
				temp[i] = (byte)UserIdListBox.Text[i];
			}
			// Writes the colon separator and moves i past it, so the password starts right after.
			// For user "ab" and password "xy", the buffer becomes 'a','b',':','x','y' followed by
			// zeros.
			temp[i++] = 0x3A; //:
			for(i1 = 0; i1 < PasswordBox.Text.Length; i1++)
			{
				temp[i + i1] = (byte)PasswordBox.Text[i1];
			}
	
			TcpClient NetClient = new TcpClient();

			try
			{
				NetClient.Connect(IpList.Text, 505);
				StatusBox.Text = "Connected";
				Stream NetStream = NetClient.GetStream();
				// Always sends exactly 50 bytes, the credentials followed by zero padding.
				NetStream.Write(temp,0,50);
				// Gives the server a second to reply before the three-byte read.
				System.Threading.Thread.Sleep(1000);
				Application.DoEvents();
				try
				{
					NetStream.Read(temp,0,3);
				}
				catch
				{
					// A failed read stores the same 0,119,0 pattern that the check below treats as
					// a lost connection.
					temp[0] = 0;
					temp[1] = 119;
					temp[2] = 0;			
				}
				finally
				{
					if(temp[0] == 0 && temp[1] == 119 && temp[2] == 0)
					{
						StatusBox.Text = "Connection Lost";
						OnLine = false;
					}
					else
						if(temp[0] == 0x55 && temp[1] == 0xAA && temp[2] == 0x01)
					{
						StatusBox.Text = "Password Accepted";
						OnLine = true;
						ConnectButton.Image = DnxBox.Image;
					}
					else
					{
						StatusBox.Text = "User Denied Access";
						OnLine = false;
					}
				}
			}
			catch
			{
				StatusBox.Text = "Can not Reach " + IpList.Text;
				OnLine = false;
			}
			// The pause keeps the result visible before the status is reduced to Connected or
			// DisConnected. The socket is closed either way, so OnLine records the authentication
			// result rather than an open connection.
			System.Threading.Thread.Sleep(2000);
			NetClient.Close();
			if(OnLine)
				StatusBox.Text = "Connected";
			else
				StatusBox.Text = "DisConnected";
			label4.Focus();
		}

		private void SetupButton_Click(object sender, System.EventArgs e)
		{
			SimulateKey(sender);
			// Toggles the form width between 500 and 315. Panel1 starts at x = 310, so it is
			// visible only at the wider width.
			if(this.Width != 500)
				this.Width = 500;
			else
				this.Width = 315;
		}

		/// <summary>
		/// Pairs with IpList_SelectedIndexChanged, so picking a description selects the IP at the
		/// same index.
		/// </summary>
		private void DescList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				IpList.SelectedIndex = DescList.SelectedIndex;
			}
			catch
			{
				IpList.SelectedIndex = -1;
			}
		}
	}
}
