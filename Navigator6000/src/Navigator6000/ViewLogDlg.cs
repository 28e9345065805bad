/*
 * Shows the activity log held in a public list box and lets the user save it to a text file, print
 * it, or delete the stored Log.dat. Saving and printing each append a timestamped entry to
 * Log.dat, encoded as the hex of each character's low byte. Printing is two-step: the click
 * handler copies the list into templog.txt under AppPath. The PrintPage handler then streams that
 * file across pages, keeping the reader and page count in fields between calls, and deletes the
 * file after the last page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Data;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace Navigator6000
{
	public class ViewLogDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set from outside; when true, Save starts in, and records, the folder kept in the
		/// PreviousDirectory value under HKCU Software\Exhibitor instead of always starting in
		/// AppPath.
		/// </summary>
		public bool m_RememberDir;
		/// <summary>
		/// Stays open between PrintPage calls so each page continues reading templog.txt where the
		/// previous page stopped; null means no print is in progress.
		/// </summary>
		private System.IO.StreamReader m_LogReader;
		/// <summary>
		/// Zero-based index of the page being printed; the footer shows it plus one, and it returns
		/// to zero after the last page.
		/// </summary>
		private int m_PrintPageCount;
		public System.Windows.Forms.ListBox loglistBox;
		public System.Windows.Forms.Button okbtn;
		public System.Windows.Forms.Button savebtn;
		public System.Windows.Forms.Button deletebtn;
		public System.Windows.Forms.Button printlogBtn;
		private System.Drawing.Printing.PrintDocument logprintDocument;
		private System.ComponentModel.Container components;

		public ViewLogDlg()
		{
			InitializeComponent();
			m_RememberDir = false;
			m_LogReader = null;
			m_PrintPageCount = 0;
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.loglistBox = new System.Windows.Forms.ListBox();
			this.okbtn = new System.Windows.Forms.Button();
			this.savebtn = new System.Windows.Forms.Button();
			this.deletebtn = new System.Windows.Forms.Button();
			this.printlogBtn = new System.Windows.Forms.Button();
			this.logprintDocument = new System.Drawing.Printing.PrintDocument();
			this.SuspendLayout();
			this.loglistBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.loglistBox.HorizontalScrollbar = true;
			this.loglistBox.Location = new System.Drawing.Point(16, 8);
			this.loglistBox.Name = "loglistBox";
			this.loglistBox.Size = new System.Drawing.Size(413, 212);
			this.loglistBox.TabIndex = 0;
			this.okbtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.okbtn.Location = new System.Drawing.Point(213, 227);
			this.okbtn.Name = "okbtn";
			this.okbtn.Size = new System.Drawing.Size(72, 23);
			this.okbtn.TabIndex = 1;
			this.okbtn.Text = "OK";
			this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
			this.savebtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.savebtn.Location = new System.Drawing.Point(29, 227);
			this.savebtn.Name = "savebtn";
			this.savebtn.Size = new System.Drawing.Size(72, 23);
			this.savebtn.TabIndex = 2;
			this.savebtn.Text = "Save";
			this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
			this.deletebtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.deletebtn.Location = new System.Drawing.Point(305, 227);
			this.deletebtn.Name = "deletebtn";
			this.deletebtn.Size = new System.Drawing.Size(72, 23);
			this.deletebtn.TabIndex = 3;
			this.deletebtn.Text = "Delete";
			this.deletebtn.Click += new System.EventHandler(this.deletebtn_Click);
			this.printlogBtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.printlogBtn.Location = new System.Drawing.Point(121, 227);
			this.printlogBtn.Name = "printlogBtn";
			this.printlogBtn.Size = new System.Drawing.Size(72, 23);
			this.printlogBtn.TabIndex = 4;
			this.printlogBtn.Text = "Print";
			this.printlogBtn.Click += new System.EventHandler(this.printlogBtn_Click);
			this.logprintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.logprintDocument_PrintPage);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(441, 262);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.printlogBtn,
																		  this.deletebtn,
																		  this.savebtn,
																		  this.okbtn,
																		  this.loglistBox});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ViewLogDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Exhibitor Activity Log";
			this.Load += new System.EventHandler(this.ViewLogDlg_Load);
			this.ResumeLayout(false);

		}
		private void okbtn_Click(object sender, System.EventArgs e)
		{
			// The form is disposed straight after closing, so the caller must not use this dialog
			// instance after OK.
			this.Close();
			this.Dispose();
		}
		private void savebtn_Click(object sender, System.EventArgs e)
		{
			int i;
			// The wait cursor and disabled Save button are restored at the end, since the outer
			// catch swallows failures before that point.
			this.Cursor = Cursors.WaitCursor;
			savebtn.Enabled = false;
			string PathTemp = "";
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Title = "Save As";		
			sfd.Filter = "Log Files (*.txt)|*.TXT";
			if(m_RememberDir == false){
				sfd.InitialDirectory = MainForm.AppPath;
			}
			else{
				PathTemp = MainForm.AppPath;
				// If the key cannot be opened, the exception is ignored and the dialog keeps the
				// AppPath fallback set just above.
				try{
					RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Exhibitor", true);
					PathTemp = (string)rk.GetValue("PreviousDirectory");
					rk.Close();				
				}
				catch{
				}
				sfd.InitialDirectory = PathTemp;
			}
			try{
				if(sfd.ShowDialog() == DialogResult.OK){
					Application.DoEvents();
					#region Save to target
					StreamWriter writetemp = new StreamWriter(sfd.FileName, false);
					// Each list item becomes one line; append is false, so an existing file is
					// overwritten.
					for(i=0;i<loglistBox.Items.Count;i++){
						writetemp.WriteLine(loglistBox.Items[i]);
					}
					writetemp.Close();
					writetemp.Dispose();
					writetemp = null;
					#endregion
					#region Save Path
					if(m_RememberDir){
						try{
							// Keeps the folder part of the chosen path, e.g. C:\Logs\run.txt gives
							// C:\Logs; a registry failure is ignored so the log entry below is
							// still written.
							string tempappPath = sfd.FileName.Substring(0, sfd.FileName.LastIndexOf('\\'));
							RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Exhibitor", true);
							rk.SetValue("PreviousDirectory", tempappPath);
							rk.Close();
						}
						catch{
						}
					}
					#endregion
					string temp = "";
					byte chr;
					string hex;
					// This export entry goes only to the Log.dat the viewer reads, not to the backup
					// folder that WriteToLogFile also writes.
					StreamWriter sw = new StreamWriter(MainForm.APPLICATIONDATAFOLDER + "\\Log.dat", true);
					System.DateTime currentDT = System.DateTime.Now;
					// Zero-padded month/day/year hour:minute:second prefix followed by a space.
					string errorlog = currentDT.Month.ToString("D2") + "/" + currentDT.Day.ToString("D2") + "/" + currentDT.Year.ToString("D4") + " " + currentDT.Hour.ToString("D2") + ":" + currentDT.Minute.ToString("D2") +
						":" + currentDT.Second.ToString("D2") + " ";
					errorlog += "Exhibitor Activity Log exported";
					// Each character is cut to its low byte and written as uppercase hex with no
					// separator, e.g. "Ex" becomes 4578.
					for(i=0;i<errorlog.Length;i++){
						chr = (byte)errorlog[i];
						hex = chr.ToString("X");
						temp += hex;
					}
					sw.WriteLine(temp.ToString());
					sw.Flush();
					sw.Close();
					sw.Dispose();
					sw = null;
				}
			}
			catch(Exception ex){
				MessageBox.Show("The activity log could not be saved. " + ex.Message);
			}
			sfd.Dispose();
			sfd = null;
			this.Cursor = Cursors.Default;
			savebtn.Enabled = true;
		}

		private void ViewLogDlg_Load(object sender, System.EventArgs e)
		{
			// loglistBox is public, so its items must be in place before the form loads for Save
			// to start enabled.
			if(loglistBox.Items.Count > 0){
				savebtn.Enabled = true;
			}
			else{
				savebtn.Enabled = false;
			}
		}

		private void deletebtn_Click(object sender, System.EventArgs e)
		{
			try{
				// When Log.dat is absent nothing happens and the list keeps its items; any error
				// here is swallowed.
				if(File.Exists(MainForm.APPLICATIONDATAFOLDER + "\\Log.dat")){				
					string title = "";
					MessageBoxButtons buttons = MessageBoxButtons.YesNo;
					DialogResult result;
					result = MessageBox.Show("Are you sure that you want to delete the activity log?", title, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if(result == DialogResult.Yes){
						File.Delete(MainForm.APPLICATIONDATAFOLDER + "\\Log.dat");
						// Clearing the list keeps the display in step with the deleted file.
						loglistBox.Items.Clear();
					}
					else{
						return;
					}
				}
			}
			catch{
			}
		}

		private void printlogBtn_Click(object sender, System.EventArgs e)
		{
			#region Check if any messages in the log
			if(loglistBox.Items.Count == 0){
				MessageBox.Show("No activity log to print.");
				return;
			}
			#endregion
			try{
				#region Get user signature
				// NeedPrint is cleared first so an earlier signature is not printed;
				// GetPrintSignature runs only when m_MasterEnable is set, and a false result
				// cancels printing.
				MainForm.m_PrintSignature.NeedPrint = false;
				if(MainForm.m_MasterEnable == true){
					if(!MainForm.GetPrintSignature()){
						return;
					}
				}
				else{
					MainForm.m_PrintSignature.NeedPrint = false;
				}
				#endregion
				PrintDialog pntdlg = new PrintDialog();
				pntdlg.Document = logprintDocument;
				if(pntdlg.ShowDialog() == DialogResult.OK){
					// The list is copied to templog.txt because PrintPage reads lines from that
					// file, not from the list box.
					if(File.Exists(MainForm.AppPath + "\\templog.txt")){
						File.Delete(MainForm.AppPath + "\\templog.txt");
					}
					StreamWriter sw = new StreamWriter(MainForm.AppPath + "\\templog.txt", false);
					int i;
					for(i=0;i<loglistBox.Items.Count;i++){
						sw.WriteLine(loglistBox.Items[i]);
					}
					sw.Close();
					sw.Dispose();
					sw = null;
					// Reset so page numbering starts at 1.
					m_PrintPageCount = 0;
					try{
						logprintDocument.Print();
					}
					finally{
						// If Print throws mid-job, the reader left open by PrintPage is closed
						// here so the next print opens a fresh one.
						if(m_LogReader != null){
							m_LogReader.Close();
							m_LogReader = null;
						}
					}
					string ErrorString = " printed - Exhibitor Activity Log";
					// Reached only when printing returns without an exception.
					WriteToLogFile(ErrorString);
				}
				pntdlg.Dispose();
				pntdlg = null;
			}
			catch{
			}
		}

		/// <summary>
		/// Appends a timestamped, hex-encoded entry to Log.dat in the application data folder, then
		/// the same encoded line to Log.dat in m_ActivityLogLocation; a missing backup folder shows
		/// a message and skips only the backup.
		/// </summary>
		private void WriteToLogFile(string log)
		{
			int i;
			string temp = "";
			byte chr;
			string hex;
			StreamWriter sw = new StreamWriter(MainForm.APPLICATIONDATAFOLDER + "\\Log.dat", true);
			System.DateTime currentDT = System.DateTime.Now;
			string errorlog = currentDT.Month.ToString("D2") + "/" + currentDT.Day.ToString("D2") + "/" + currentDT.Year.ToString("D4") + " " + currentDT.Hour.ToString("D2") + ":" + currentDT.Minute.ToString("D2") +
				":" + currentDT.Second.ToString("D2") + " ";
			errorlog += log;
			for(i=0;i<errorlog.Length;i++){
				chr = (byte)errorlog[i];
				hex = chr.ToString("X");
				temp += hex;
			}
			sw.WriteLine(temp.ToString());
			sw.Flush();
			sw.Close();
			sw.Dispose();
			sw = null;
			// The backup copy is written only when a separate location is set. When it equals
			// the log folder, skipping it avoids appending the same line twice to one file.
			if(MainForm.m_ActivityLogLocation != ""){
                if (MainForm.m_ActivityLogLocation != MainForm.APPLICATIONDATAFOLDER)
                {
                    if (!Directory.Exists(MainForm.m_ActivityLogLocation))
                    {
                        MessageBox.Show(MainForm.m_ActivityLogLocation + " does not exist. Acvitity log can not write to the backup directory.");
                        return;
                    }
                    sw = new StreamWriter(MainForm.m_ActivityLogLocation + "\\Log.dat", true);
                    sw.WriteLine(temp.ToString());
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                    sw = null;
                }
			}
		}

		/// <summary>
		/// Runs once per page; the title and optional signature block are drawn on every page, then
		/// log lines fill what remains of the margin height or until the file ends.
		/// </summary>
		private void logprintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			float linesPerPage = 0;
			float yPos = 0;
			int count = 0;
			float leftMargin = e.MarginBounds.Left;
			float topMargin = e.MarginBounds.Top;
			string line = null;
			Font printFont = new Font("Courier New", 9);
			StringFormat format = new StringFormat();
			// Only the first page opens the reader; later pages reuse it and continue from where
			// the last one stopped.
			if(m_LogReader == null){
				if(File.Exists(MainForm.AppPath + "\\templog.txt")){
					m_LogReader = new StreamReader(MainForm.AppPath + "\\templog.txt");
				}
			}
			string temp = "";
			int locX;
			#region Print log information header
			temp = "";
			temp = "Exhibitor Activity Log";
			yPos = topMargin + count * printFont.GetHeight(g);
			// Places the title left of the midpoint, e.g. an 850-wide page with left margin 100
			// gives (850-100)/2-80 = 295.
			locX = (e.PageBounds.Width - e.MarginBounds.Left) / 2; locX -= 80;
			g.DrawString(temp, printFont, Brushes.Black, locX, yPos, format);				
			count++;
			yPos = topMargin + count * printFont.GetHeight(g);
			g.DrawString("", printFont, Brushes.Black, leftMargin, yPos, format);
			count++;
			#endregion
			// Rows already used by the title and signature are counted in count, e.g. margin
			// height 900 over a 15-unit font gives 60 rows in total.
			linesPerPage = e.MarginBounds.Height / printFont.GetHeight(g);
			#region Print Signature
			if(MainForm.m_PrintSignature.NeedPrint){
				yPos = topMargin + count * printFont.GetHeight(g);			
				temp = "";
				if(MainForm.m_PrintSignature.User_FirstName == ""){
					// A blank first name prints Admin instead of a user's name.
					temp = "Printed By:              Admin";
				}
				else{
					temp = "Printed By:              " + MainForm.m_PrintSignature.User_FirstName + " " + MainForm.m_PrintSignature.User_LastName;
				}
				g.DrawString(temp, printFont, Brushes.Black, leftMargin, yPos, format);				
				count++;
				yPos = topMargin + count * printFont.GetHeight(g);			
				temp = "Printed Date:            " + MainForm.ReturnCorrectDateFormat(MainForm.m_PrintSignature.PrintDT) + " " + MainForm.m_PrintSignature.PrintDT.Hour.ToString("D2") + ":" +
					MainForm.m_PrintSignature.PrintDT.Minute.ToString("D2") + ":" + MainForm.m_PrintSignature.PrintDT.Second.ToString("D2");
				g.DrawString(temp, printFont, Brushes.Black, leftMargin, yPos, format);				
				count++;
				yPos = topMargin + count * printFont.GetHeight(g);			
				temp = "Reason:                  " + MainForm.m_PrintSignature.Reason;
				g.DrawString(temp, printFont, Brushes.Black, leftMargin, yPos, format);				
				count++;
				yPos = topMargin + count * printFont.GetHeight(g);
				g.DrawString("", printFont, Brushes.Black, leftMargin, yPos, format);
				count++;
			}
			#endregion
			// When the page fills, the condition stops before reading, so line keeps the last
			// printed text and stays non-null; at end of file it becomes null.
			while(count < linesPerPage && ((line = m_LogReader.ReadLine()) != null)){
				yPos = topMargin + count * printFont.GetHeight(g);
				g.DrawString(line, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());
				count++;
			}
			locX = (e.PageBounds.Width - e.MarginBounds.Left) / 2;			
			// The footer goes 20 units below the last row, starting at the same midpoint as the
			// title but without the 80 shift.
			yPos += 20;
			Font footerFont = new Font("Courier New", 7.75f);
			string footerOut = "- " + (m_PrintPageCount + 1).ToString() + " -";
			RectangleF textArea = new RectangleF(locX, yPos, e.Graphics.MeasureString(footerOut, footerFont).Width, e.Graphics.MeasureString(footerOut, footerFont).Height);
			// The white fill clears the area behind the page number before it is drawn.
			e.Graphics.FillRectangle(new SolidBrush(Color.White), textArea);
			e.Graphics.DrawString(footerOut, footerFont, Brushes.Black, textArea);
			// A non-null line means the loop stopped for lack of room, so another page is
			// requested; otherwise the state is reset and templog.txt removed so the next print
			// starts clean.
			if(line != null){
				e.HasMorePages = true;
				m_PrintPageCount += 1;
			}
			else{
				e.HasMorePages = false;
				m_PrintPageCount = 0;
				if(m_LogReader != null){
					m_LogReader.Close();
					m_LogReader.Dispose();
					m_LogReader = null;
				}
				if(File.Exists(MainForm.AppPath + "\\templog.txt")){
					File.Delete(MainForm.AppPath + "\\templog.txt");
				}
			}
		}
	}
}
