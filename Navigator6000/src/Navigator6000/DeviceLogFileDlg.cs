/*
 * A Windows Forms dialog that shows a device log file whose lines are stored as hex-encoded text.
 * It decodes each line back to characters and rewrites its leading timestamp in the application's
 * date format. The list shows the newest 1000 lines first, and Next Page steps back through older
 * lines in blocks of 1000. The file is read again from disk for each page, for saving and for
 * printing. Printing writes a signed entry to the activity log, which is stored in the same hex
 * encoding.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Navigator6000
{
    /// <summary>
    /// Device Log Dialog.
    /// </summary>
    public class DeviceLogFileDlg : System.Windows.Forms.Form
    {
        public string m_LogFile;
        /// <summary>
        /// Not read or written anywhere in this class.
        /// </summary>
        public long m_ReadedLines;
        /// <summary>
        /// Set by the first pass in DeviceLogFileDlg_Load and never reset, so the dialog only
        /// counts correctly the first time it loads.
        /// </summary>
        public long m_TotalLogLines;
        /// <summary>
        /// Number of lines that come before the block now shown. Zero means no older page exists.
        /// </summary>
        public long m_TotalLogLinesLeft;
        public string m_AppPath;
        public bool m_RememberDir;
        /// <summary>
        /// Open only during a print job, so that each PrintPage call carries on from where the
        /// previous page stopped.
        /// </summary>
        private StreamReader m_LogReader;
        /// <summary>
        /// Zero-based index of the page being printed, used for the footer number.
        /// </summary>
        private int m_PrintPageCount;
        public System.Windows.Forms.ListBox logFileBox;
        private System.Windows.Forms.Panel btnpanel;
        public System.Windows.Forms.Button saveBtn;
        public System.Windows.Forms.Button okbtn;
        public System.Windows.Forms.Button morelogbtn;
        public System.Windows.Forms.Button printlogBtn;
        private PrintDocument logprintDocument;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The caller must set m_LogFile before the form is shown. DeviceLogFileDlg_Load leaves the
        /// list empty when it is still "".
        /// </summary>
        public DeviceLogFileDlg()
        {
            InitializeComponent();
            m_LogFile = "";
            m_ReadedLines = 0;
            m_TotalLogLines = 0;
            m_TotalLogLinesLeft = 0;
            m_AppPath = "";
            m_RememberDir = false;
            m_LogReader = null;
            m_PrintPageCount = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the list, the button panel and its four buttons, and hooks the print document's
        /// PrintPage event.
        /// </summary>
        private void InitializeComponent()
        {
            this.logFileBox = new System.Windows.Forms.ListBox();
            this.btnpanel = new System.Windows.Forms.Panel();
            this.morelogbtn = new System.Windows.Forms.Button();
            this.okbtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.printlogBtn = new System.Windows.Forms.Button();
            this.logprintDocument = new System.Drawing.Printing.PrintDocument();
            this.btnpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // logFileBox
            // 
            this.logFileBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.logFileBox.Location = new System.Drawing.Point(8, 8);
            this.logFileBox.Name = "logFileBox";
            this.logFileBox.Size = new System.Drawing.Size(430, 238);
            this.logFileBox.TabIndex = 0;
            // 
            // btnpanel
            // 
            this.btnpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnpanel.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnpanel.Controls.Add(this.printlogBtn);
            this.btnpanel.Controls.Add(this.morelogbtn);
            this.btnpanel.Controls.Add(this.okbtn);
            this.btnpanel.Controls.Add(this.saveBtn);
            this.btnpanel.Location = new System.Drawing.Point(8, 256);
            this.btnpanel.Name = "btnpanel";
            this.btnpanel.Size = new System.Drawing.Size(425, 48);
            this.btnpanel.TabIndex = 1;
            // 
            // morelogbtn
            // 
            this.morelogbtn.BackColor = System.Drawing.SystemColors.Control;
            this.morelogbtn.Location = new System.Drawing.Point(22, 16);
            this.morelogbtn.Name = "morelogbtn";
            this.morelogbtn.Size = new System.Drawing.Size(88, 23);
            this.morelogbtn.TabIndex = 2;
            this.morelogbtn.Text = "Next Page";
            this.morelogbtn.UseVisualStyleBackColor = false;
            this.morelogbtn.Click += new System.EventHandler(this.morelogbtn_Click);
            // 
            // okbtn
            // 
            this.okbtn.BackColor = System.Drawing.SystemColors.Control;
            this.okbtn.Location = new System.Drawing.Point(320, 16);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(75, 23);
            this.okbtn.TabIndex = 1;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = false;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.BackColor = System.Drawing.SystemColors.Control;
            this.saveBtn.Location = new System.Drawing.Point(130, 16);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(75, 23);
            this.saveBtn.TabIndex = 0;
            this.saveBtn.Text = "Save";
            this.saveBtn.UseVisualStyleBackColor = false;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // printlogBtn
            // 
            this.printlogBtn.BackColor = System.Drawing.SystemColors.Control;
            this.printlogBtn.Location = new System.Drawing.Point(225, 16);
            this.printlogBtn.Name = "printlogBtn";
            this.printlogBtn.Size = new System.Drawing.Size(75, 23);
            this.printlogBtn.TabIndex = 3;
            this.printlogBtn.Text = "Print";
            this.printlogBtn.UseVisualStyleBackColor = false;
            this.printlogBtn.Click += new System.EventHandler(this.printlogBtn_Click);
            // 
            // DeviceLogFileDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(441, 310);
            this.Controls.Add(this.btnpanel);
            this.Controls.Add(this.logFileBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceLogFileDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Log";
            this.Load += new System.EventHandler(this.DeviceLogFileDlg_Load);
            this.btnpanel.ResumeLayout(false);
            this.ResumeLayout(false);
            // 
            // logprintDocument
            // 
            this.logprintDocument.PrintPage += new PrintPageEventHandler(logprintDocument_PrintPage);
        }

        /// <summary>
        /// Expects a decoded line that starts with a date and an hour before the first ':'. The
        /// hour is split off and put back in front of the minutes. The date alone is parsed with
        /// MainForm.DefaultCulture and written out again with MainForm.ReturnCorrectDateFormat. If
        /// any step throws, the line is returned unchanged, so malformed lines still display.
        /// </summary>
        private string ConvertToCorrectString(string txt)
        {
            DateTime tempDate = new DateTime(1, 1, 1, 0, 0, 0, 0);
            char[] seperator = { '/' };
            string retStr = txt;
            try
            {
                // For the form WriteToLogFile produces, "MM/dd/yyyy HH:mm:ss text", the date part
                // is "MM/dd/yyyy HH" and the time part is "mm:ss text".
                string timePart = retStr.Substring(retStr.IndexOf(':') + 1);
                string datePart = retStr.Substring(0, retStr.IndexOf(":"));

                string[] part = datePart.Split(MainForm.m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);
                // The last field of the date part is taken as the hour and rejoined in front of
                // the time, giving "HH:mm:ss text".
                timePart = part[part.Length - 1] + ":" + timePart;
                // Cuts the date part at its last space, dropping the hour and keeping
                // "MM/dd/yyyy".
                datePart = datePart.Substring(0, datePart.LastIndexOf(' '));
                if (datePart.Contains("."))//for German date format.
                {
                    // When a '.' is present, everything from the first '.' on is dropped. The
                    // remaining '/' fields have their first two entries swapped before parsing.
                    // Fewer than three fields throws, and the catch returns the input unchanged.
                    datePart = datePart.Substring(0, datePart.IndexOf('.'));
                    part = datePart.Split(seperator, StringSplitOptions.RemoveEmptyEntries);
                    datePart = (part[1] + "/" + part[0] + "/" + part[2]);
                }
                tempDate = DateTime.Parse(datePart, MainForm.DefaultCulture);
                //converstion to custom formatted string.
                retStr = MainForm.ReturnCorrectDateFormat(tempDate) + " " + timePart;
            }
            catch (Exception)
            {
            }
            return retStr;
        }

        /// <summary>
        /// Makes two passes over the file. The first counts its lines. The second decodes only the
        /// last 1000 lines and inserts each one at the top, so the newest line appears first.
        /// </summary>
        private void DeviceLogFileDlg_Load(object sender, System.EventArgs e)
        {
            try
            {
                int index = 0;
                string line = "";
                string hexString = "";
                String conV;

                if (m_LogFile == "")
                    return;
                // Adds the file name, the text after the last backslash, to the window title.
                this.Text = this.Text + " - " + m_LogFile.Substring(m_LogFile.LastIndexOf("\\") + 1);
                logFileBox.Items.Clear();

                StreamReader LogReader = new StreamReader(m_LogFile);
                while ((line = LogReader.ReadLine()) != null)
                {
                    m_TotalLogLines++;
                }

                LogReader.Close();
                LogReader.Dispose();
                LogReader = null;

                line = "";
                LogReader = new StreamReader(m_LogFile);
                while ((line = LogReader.ReadLine()) != null)
                {
                    // With 2500 lines, indexes 1500 to 2499 are shown. At index 1500, 2500 - 1500
                    // equals 1000, so m_TotalLogLinesLeft becomes 1500.
                    if (m_TotalLogLines - index <= 1000)
                    {
                        hexString = HexConvert(line);
                        conV = ConvertToCorrectString(hexString);
                        logFileBox.Items.Insert(0, conV);
                        if (m_TotalLogLines - index == 1000)
                        {
                            m_TotalLogLinesLeft = index;
                        }
                    }
                    index++;
                }

                // A file of 1000 lines or fewer never reaches the equality above, so the count
                // stays 0 and Next Page stays disabled.
                if (m_TotalLogLinesLeft == 0)
                    morelogbtn.Enabled = false;
                else
                    morelogbtn.Enabled = true;

                LogReader.Close();
                LogReader.Dispose();
                LogReader = null;
            }
            catch (Exception execption)
            {
            }
        }

        /// <summary>
        /// Decodes uppercase hex pairs, two characters per output char. For example "4D" gives 0x40
        /// | 0x0D = 0x4D. Any character outside 0-9 and A-F, including lowercase letters, counts as
        /// a zero nibble.
        /// </summary>
        private string HexConvert(string St)
        {
            int j;
            byte c;
            char cc;
            string ret = "";
            for (j = 0; j < St.Length; j = j + 2)
            {
                switch (St[j])
                {
                    case '0': c = 0x00; break;
                    case '1': c = 0x10; break;
                    case '2': c = 0x20; break;
                    case '3': c = 0x30; break;
                    case '4': c = 0x40; break;
                    case '5': c = 0x50; break;
                    case '6': c = 0x60; break;
                    case '7': c = 0x70; break;
                    case '8': c = 0x80; break;
                    case '9': c = 0x90; break;
                    case 'A': c = 0xA0; break;
                    case 'B': c = 0xB0; break;
                    case 'C': c = 0xC0; break;
                    case 'D': c = 0xD0; break;
                    case 'E': c = 0xE0; break;
                    case 'F': c = 0xF0; break;
                    default: c = 0x00; break;
                }
                switch (St[j + 1])
                {
                    case '0': break;
                    case '1': c = (byte)(c | 0x01); break;
                    case '2': c = (byte)(c | 0x02); break;
                    case '3': c = (byte)(c | 0x03); break;
                    case '4': c = (byte)(c | 0x04); break;
                    case '5': c = (byte)(c | 0x05); break;
                    case '6': c = (byte)(c | 0x06); break;
                    case '7': c = (byte)(c | 0x07); break;
                    case '8': c = (byte)(c | 0x08); break;
                    case '9': c = (byte)(c | 0x09); break;
                    case 'A': c = (byte)(c | 0x0A); break;
                    case 'B': c = (byte)(c | 0x0B); break;
                    case 'C': c = (byte)(c | 0x0C); break;
                    case 'D': c = (byte)(c | 0x0D); break;
                    case 'E': c = (byte)(c | 0x0E); break;
                    case 'F': c = (byte)(c | 0x0F); break;
                    default: break;
                }
                cc = (char)c;
                ret = ret + cc;
            }
            return ret;
        }

        /// <summary>
        /// Reads only the first m_TotalLogLinesLeft lines and shows the last 1000 of them, newest
        /// first. The button is disabled first, so a thrown exception leaves it disabled.
        /// </summary>
        private void morelogbtn_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            morelogbtn.Enabled = false;
            try
            {
                long index = 0;
                long counter = 0;
                string line = "";
                string tempLine = "";

                if (m_LogFile == "")
                    return;

                if (m_TotalLogLinesLeft == 0)
                {
                    MessageBox.Show("No more logs.");
                    this.Cursor = Cursors.Default;
                    return;
                }

                logFileBox.Items.Clear();
                StreamReader LogReader = new StreamReader(m_LogFile);
                while ((line = LogReader.ReadLine()) != null)
                {

                    // With 1500 lines left, indexes 500 to 1499 are shown and counter becomes 500.
                    // The next click shows indexes 0 to 499. Counter then stays 0, which disables
                    // the button.
                    if (m_TotalLogLinesLeft - index <= 1000)
                    {
                        tempLine = "";
                        tempLine = HexConvert(line);
                        tempLine = ConvertToCorrectString(tempLine);
                        logFileBox.Items.Insert(0, tempLine);
                        if (m_TotalLogLinesLeft - index == 1000)
                        {
                            counter = index;
                        }
                    }
                    index++;

                    // Stops at the start of the block already shown, so lines from the current
                    // page are never read again.
                    if (index >= m_TotalLogLinesLeft)
                        break;
                }
                m_TotalLogLinesLeft = counter;
                if (m_TotalLogLinesLeft == 0)
                    morelogbtn.Enabled = false;
                else
                    morelogbtn.Enabled = true;

                LogReader.Close();
                LogReader.Dispose();
                LogReader = null;
            }
            catch (Exception execption)
            {
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Disposes the list and the form itself after closing, so the dialog cannot be shown
        /// again.
        /// </summary>
        private void okbtn_Click(object sender, System.EventArgs e)
        {
            logFileBox.Items.Clear();
            logFileBox.Dispose();
            DialogResult = DialogResult.OK;
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Writes every line of the whole file, decoded and with dates reformatted, not just the
        /// page on screen. The chosen file is overwritten, not appended to.
        /// </summary>
        private void saveBtn_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            saveBtn.Enabled = false;
            string line;
            string newline;
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = "Save As";
            saveDlg.Filter = "Log Files (*.txt)|*.TXT";
            // When the last directory is remembered, it is read from the "PreviousDirectory" value
            // under HKCU\Software\Exhibitor. If the key or value is missing, the exception is
            // swallowed and m_AppPath is kept.
            if (m_RememberDir == false)
            {
                saveDlg.InitialDirectory = m_AppPath;
            }
            else
            {
                String regDir = m_AppPath;
                try
                {
                    RegistryKey mySoftware_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Exhibitor", true);
                    regDir = (string)mySoftware_key.GetValue("PreviousDirectory");
                    mySoftware_key.Close();
                }
                catch
                {
                }
                saveDlg.InitialDirectory = regDir;
            }

            try
            {
                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    // Lets the form repaint after the save dialog closes, before the blocking file
                    // copy starts.
                    Application.DoEvents();
                    StreamReader LogReader = new StreamReader(m_LogFile);
                    StreamWriter logFile = new StreamWriter(saveDlg.FileName, false);
                    while ((line = LogReader.ReadLine()) != null)
                    {
                        newline = HexConvert(line);
                        newline = ConvertToCorrectString(newline);
                        logFile.WriteLine(newline);
                    }
                    LogReader.Close();
                    logFile.Close();
                }
            }
            catch (Exception err)
            {

            }
            saveDlg.Dispose();
            saveDlg = null;
            this.Cursor = Cursors.Default;
            saveBtn.Enabled = true;
        }

        /// <summary>
        /// The list only guards against printing an empty log. The printed pages are decoded afresh
        /// from the file by logprintDocument_PrintPage.
        /// </summary>
        private void printlogBtn_Click(object sender, System.EventArgs e)
        {
            if (logFileBox.Items.Count == 0)
            {
                MessageBox.Show("No activity log to print.");
                return;
            }

            try
            {
                // NeedPrint is cleared first, so a signature block only prints when
                // MainForm.GetPrintSignature runs and succeeds. If it returns false, printing is
                // abandoned.
                MainForm.m_PrintSignature.NeedPrint = false;
                if (MainForm.m_MasterEnable)
                {
                    if (!MainForm.GetPrintSignature())
                        return;
                }
                else
                    MainForm.m_PrintSignature.NeedPrint = false;

                PrintDialog pDlg = new PrintDialog();
                pDlg.Document = logprintDocument;

                if (pDlg.ShowDialog() == DialogResult.OK)
                {
                    // Page numbering restarts at 1 for each print job.
                    m_PrintPageCount = 0;
                    logprintDocument.Print();
                    string log = " printed - Device Activity Log";
                    // The audit entry is written only after Print returns, so a cancelled print
                    // dialog leaves no entry.
                    WriteToLogFile(log);
                }
                pDlg.Dispose();
                pDlg = null;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Appends one entry, "MM/dd/yyyy HH:mm:ss " followed by the message, to Log.dat in
        /// MainForm.APPLICATIONDATAFOLDER. The entry is stored as hex text, the format HexConvert
        /// reads back.
        /// </summary>
        private void WriteToLogFile(string log)
        {
            int i;
            string convertString = "";
            byte tempByte;
            string conval;
            StreamWriter LogFile = new StreamWriter(MainForm.APPLICATIONDATAFOLDER + "\\Log.dat", true);
            DateTime tm = DateTime.Now;
            string datetime;
            datetime = tm.Month.ToString("D2") + "/" + tm.Day.ToString("D2") + "/" + tm.Year.ToString("D4") + " " + tm.Hour.ToString("D2") + ":" + tm.Minute.ToString("D2") + ":" + tm.Second.ToString("D2") + " ";
            log = datetime + log;

            //convert ascii string to hex string and write into log-file.
            for (i = 0; i < log.Length; i++)
            {
                tempByte = (byte)log[i];
                // Each char is cast to a byte and written as uppercase hex with no padding. For
                // example 'M' becomes "4D".
                conval = tempByte.ToString("X");
                convertString += conval;
            }
            LogFile.WriteLine(convertString.ToString());
            LogFile.Flush();
            LogFile.Close();
            LogFile.Dispose();
            LogFile = null;

            // A copy goes to m_ActivityLogLocation when it is set and differs from the main
            // folder. If that folder is missing, the user is told and the main entry is kept.
            if (MainForm.m_ActivityLogLocation != "" && MainForm.m_ActivityLogLocation != MainForm.APPLICATIONDATAFOLDER)
            {
                if (!Directory.Exists(MainForm.m_ActivityLogLocation))
                {
                    System.Windows.Forms.MessageBox.Show(MainForm.m_ActivityLogLocation + " does not exist. Acvitity log can not write to the backup directory.");
                    return;
                }
                LogFile = new StreamWriter(MainForm.m_ActivityLogLocation + "\\Log.dat", true);
                LogFile.WriteLine(convertString.ToString());
                LogFile.Flush();
                LogFile.Close();
                LogFile.Dispose();
                LogFile = null;
            }
        }

        /// <summary>
        /// Called once per page. Draws the file name header, a blank line, then the optional
        /// signature block (Printed By, Printed Date, Reason and a blank line). It then draws as
        /// many decoded log lines as still fit in the margin height, followed by a page number
        /// footer.
        /// </summary>
        private void logprintDocument_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            float linesPerPage1 = 0;
            float yPos1 = 0;
            int count = 0;
            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;
            string line = null;
            Font printFont = new Font("Courier New", 9);// this is where you set the font and sz. of the font.
            StringFormat format = new StringFormat();// uses the object StringFormat to format the output string
            // The reader is opened on the first page and kept across calls. It is closed and set
            // to null on the last page, so the next job starts from the top of the file.
            if (m_LogReader == null)
                m_LogReader = new StreamReader(m_LogFile);

            string header = "";
            header = "Recorder Log File: " + m_LogFile.Substring(m_LogFile.LastIndexOf("\\") + 1);
            yPos1 = topMargin + (count * printFont.GetHeight(g));
            // Header x position: half of the page width minus the left margin, less 100 points.
            int dx = (e.PageBounds.Width - e.MarginBounds.Left) / 2;
            dx -= 100;
            g.DrawString(header, printFont, Brushes.Black, (float)dx, yPos1, format);
            count++;
            yPos1 = topMargin + (count * printFont.GetHeight(g));
            g.DrawString("", printFont, Brushes.Black, leftMargin, yPos1, format);
            count++;
            // Header and signature lines count toward this limit, so the first page holds fewer
            // log lines than the margin height allows.
            linesPerPage1 = e.MarginBounds.Height / printFont.GetHeight(g);

            if (MainForm.m_PrintSignature.NeedPrint)
            {
                //printing signature
                yPos1 = topMargin + (count * printFont.GetHeight(g));
                header = "";
                // An empty first name prints "Admin" instead of the user's name.
                if (MainForm.m_PrintSignature.User_FirstName == "")
                    header = "Printed By:              Admin";
                else
                    header = "Printed By:              " + MainForm.m_PrintSignature.User_FirstName + " " + MainForm.m_PrintSignature.User_LastName;
                g.DrawString(header, printFont, Brushes.Black, leftMargin, yPos1, format);
                count++;

                yPos1 = topMargin + (count * printFont.GetHeight(g));

                header = "Printed Date:            " +
                                MainForm.ReturnCorrectDateFormat(MainForm.m_PrintSignature.PrintDT) + " " +
                                MainForm.m_PrintSignature.PrintDT.Hour.ToString("D2") + ":" +
                                MainForm.m_PrintSignature.PrintDT.Minute.ToString("D2") + ":" +
                                MainForm.m_PrintSignature.PrintDT.Second.ToString("D2");
                g.DrawString(header, printFont, Brushes.Black, leftMargin, yPos1, format);
                count++;

                yPos1 = topMargin + (count * printFont.GetHeight(g));
                header = "Reason:                  " + MainForm.m_PrintSignature.Reason;
                g.DrawString(header, printFont, Brushes.Black, leftMargin, yPos1, format);
                count++;

                yPos1 = topMargin + (count * printFont.GetHeight(g));
                g.DrawString("", printFont, Brushes.Black, leftMargin, yPos1, format);
                count++;
            }
            // The loop stops either when the page is full (line stays non-null) or at end of file
            // (line is null).
            while (count < linesPerPage1 && ((line = m_LogReader.ReadLine()) != null))
            {
                yPos1 = topMargin + (count * printFont.GetHeight(g));
                line = HexConvert(line);
                line = ConvertToCorrectString(line);
                g.DrawString(line, printFont, Brushes.Black, leftMargin, yPos1, new StringFormat());
                count++;
            }
            //Print footer.
            dx = (e.PageBounds.Width - e.MarginBounds.Left) / 2;
            // The footer goes 20 points below the last line drawn, not at the bottom margin.
            yPos1 = yPos1 + 20;
            Font footerFont = new Font("Courier New", 7.75f);
            string footer = "- " + (m_PrintPageCount + 1).ToString() + " -";
            RectangleF rect = new RectangleF(dx, yPos1, e.Graphics.MeasureString(footer, footerFont).Width, e.Graphics.MeasureString(footer, footerFont).Height);
            // The white fill clears whatever lies behind the footer rectangle before the page
            // number is drawn.
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), rect);
            e.Graphics.DrawString(footer, footerFont, System.Drawing.Brushes.Black, rect);

            // A non-null line means the page filled before end of file, so another page is
            // requested. If the file ends exactly as the page fills, the next page has headers and
            // footer only.
            if (line != null)
            {
                e.HasMorePages = true;
                m_PrintPageCount++;
            }
            else
            {
                e.HasMorePages = false;
                m_PrintPageCount = 0;
                if (m_LogReader != null)
                {
                    m_LogReader.Close();
                    m_LogReader.Dispose();
                    m_LogReader = null;
                }
            }
        }
    }
}
