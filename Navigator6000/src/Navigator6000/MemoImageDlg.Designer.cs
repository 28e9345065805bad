#region Init

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;
using System.Drawing.Printing;
using System.Drawing.Imaging;

#endregion

namespace Navigator6000
{
    public class MemoImageDlg : System.Windows.Forms.Form
    {
        #region Elements

        private bool DragMemo;
        private int MemoMouseUp_X;
        private int MemoMouseUp_Y;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        public System.Windows.Forms.Button okbtn;
        public System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Button printBtn;
        private System.Drawing.Printing.PrintDocument printPictureBox;
        public System.Windows.Forms.Button printpreviewbtn;
        
        #endregion

        #region Constructor & Destructor

        public MemoImageDlg(string fName)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_FileName = fName;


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

        #endregion
        #region Events

        private void InitializeComponent()
        {
            this.okbtn = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.printBtn = new System.Windows.Forms.Button();
            this.printPictureBox = new System.Drawing.Printing.PrintDocument();
            this.printpreviewbtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // okbtn
            // 
            this.okbtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.okbtn.Location = new System.Drawing.Point(216, 178);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(48, 23);
            this.okbtn.TabIndex = 1;
            this.okbtn.Text = "OK";
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(320, 175);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MemoImageDlg_MouseMove);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MemoImageDlg_MouseDown);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MemoImageDlg_MouseUp);
            // 
            // printBtn
            // 
            this.printBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.printBtn.Location = new System.Drawing.Point(149, 178);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(48, 23);
            this.printBtn.TabIndex = 3;
            this.printBtn.Text = "Print";
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // printPictureBox
            // 
            this.printPictureBox.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printPictureBox_PrintPage);
            // 
            // printpreviewbtn
            // 
            this.printpreviewbtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.printpreviewbtn.Location = new System.Drawing.Point(12, 178);
            this.printpreviewbtn.Name = "printpreviewbtn";
            this.printpreviewbtn.Size = new System.Drawing.Size(119, 23);
            this.printpreviewbtn.TabIndex = 4;
            this.printpreviewbtn.Text = "Print Preview";
            this.printpreviewbtn.Click += new System.EventHandler(this.printpreviewbtn_Click);
            // 
            // MemoImageDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(320, 208);
            this.ControlBox = false;
            this.Controls.Add(this.printpreviewbtn);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.okbtn);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemoImageDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MemoImageDlg_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MemoImageDlg_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MemoImageDlg_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public string m_FileName = "";
        #region Events
        private void okbtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MemoImageDlg_MouseDown(object sender, MouseEventArgs e)
        {
            DragMemo = true;
            MemoMouseUp_X = e.X;
            MemoMouseUp_Y = e.Y;
        }

        private void MemoImageDlg_MouseUp(object sender, MouseEventArgs e)
        {
            DragMemo = false;
        }

        private void MemoImageDlg_MouseMove(object sender, MouseEventArgs e)
        {
            if (DragMemo == false)
            {
                return;
            }
            int tmp_x, tmp_y;

            tmp_x = e.X + this.Left - MemoMouseUp_X;
            tmp_y = e.Y + this.Top - MemoMouseUp_Y;

            this.Left = tmp_x;
            this.Top = tmp_y;
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            try
            {
                MainForm.m_PrintSignature.NeedPrint = false;
                if (MainForm.m_MasterEnable == true)
                {
                    if (MainForm.GetPrintSignature() == false)
                    {
                        return;
                    }
                }
                else
                {
                    MainForm.m_PrintSignature.NeedPrint = false;
                }

                PrintDialog printDlg = new PrintDialog();
                printDlg.Document = printPictureBox;

                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    printPictureBox.Print();
                    string tmp = m_FileName + " printed - Memo Bitmap";
                    WriteToLogFile(tmp);
                }

                printDlg.Dispose();
                printDlg = null;
            }
            catch
            {
            }
        }

        private void printPictureBox_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font printFont = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);

            SolidBrush fBrush = new SolidBrush(Color.Black);
            StringFormat sf = new StringFormat();

            int x;
            int y;
            float xl, yl;

            string tmpStr;

            Rectangle r = printPictureBox.DefaultPageSettings.Bounds;

            x = r.X + printPictureBox.DefaultPageSettings.Bounds.Width / 2 - pictureBox1.Image.Size.Width / 2 ;
            y = r.Y + printPictureBox.DefaultPageSettings.Bounds.Height / 2 - pictureBox1.Image.Size.Height / 2 - 50;

           
            if (MainForm.m_PrintSignature.NeedPrint == true)
            {
                float xl_tmp = (e.PageBounds.Width - e.MarginBounds.Left) / 2;
                xl = xl_tmp - 80;
                yl = y - 100;

                tmpStr = "";
                if (MainForm.m_PrintSignature.User_FirstName == "")
                {
                    tmpStr = "Printed By:          " + "Admin";
                }
                else
                {
                    tmpStr = "Printed By:          " + MainForm.m_PrintSignature.User_FirstName + " " +
                                   MainForm.m_PrintSignature.User_LastName;
                }

                e.Graphics.DrawString(tmpStr, printFont, fBrush, xl, yl, sf);

                yl = yl + printFont.GetHeight(e.Graphics);

                tmpStr = "Printed Date:      " + MainForm.ReturnCorrectDateFormat(MainForm.m_PrintSignature.PrintDT) +
                         " " + MainForm.m_PrintSignature.PrintDT.Hour.ToString("D2") + ":" +
                         MainForm.m_PrintSignature.PrintDT.Minute.ToString("D2") + ":" +
                         MainForm.m_PrintSignature.PrintDT.Second.ToString("D2");

                e.Graphics.DrawString(tmpStr, printFont, fBrush, xl, yl, sf);

                yl = yl + printFont.GetHeight(e.Graphics);

                tmpStr = "Reason:              " + MainForm.m_PrintSignature.Reason;
                e.Graphics.DrawString(tmpStr, printFont, fBrush, xl, yl, sf);
            }

            e.Graphics.DrawString("Unit Tag: " + MainForm.m_MaxMinChannelS.UnitTag, printFont, fBrush, x, y - 40, sf);
            
            if (m_FileName != "")
            {
                e.Graphics.DrawString(m_FileName, printFont, fBrush, x, y - 20, sf);
            }
            
            e.Graphics.DrawImage(pictureBox1.Image, x, y);
        }

        private void printpreviewbtn_Click(object sender, EventArgs e)
        {
            try
            {
                MainForm.m_PrintSignature.NeedPrint = false;
                if (MainForm.m_MasterEnable == true)
                {
                    if (MainForm.GetPrintSignature() == false)
                    {
                        return;
                    }
                }
                else
                {
                    MainForm.m_PrintSignature.NeedPrint = false;
                }

                PrintPreviewDialog printDlg = new PrintPreviewDialog();
                printDlg.Document = printPictureBox;
                printDlg.Show();

                printDlg.BringToFront();
                this.SendToBack();

            }
            catch
            {
            }
        }

        private void WriteToLogFile(string log)
        {
            int k;
            StreamWriter sw1;
            byte j;
            string sValue = "";
            string s;
            string sDate;
            DateTime t;
            
            sw1 = new StreamWriter(MainForm.APPLICATIONDATAFOLDER + "\\Log.dat", true);
            t = System.DateTime.Now;

            sDate = t.Month.ToString("D2") + "/" + t.Day.ToString("D2") + "/" + t.Year.ToString("D4") + " " +
                    t.Hour.ToString("D2") + ":" + t.Minute.ToString("D2") + ":" + t.Second.ToString("D2") + " ";

            log = sDate + log;

            for (k = 0; k < log.Length; k++)
            {
                j = (byte)(log[k]);
                s = j.ToString("X");
                sValue = sValue + s;
            }

            sw1.WriteLine(sValue.ToString());
            sw1.Flush();
            sw1.Close();
            sw1.Dispose();
            sw1 = null;

            if (MainForm.m_ActivityLogLocation != "" &&
                MainForm.m_ActivityLogLocation != MainForm.APPLICATIONDATAFOLDER)
            {
                if (Directory.Exists(MainForm.m_ActivityLogLocation) == false)
                {
                    MessageBox.Show(MainForm.m_ActivityLogLocation + " does not exist. Acvitity log can not write to the backup directory.");

                    return;
                }

                sw1 = new StreamWriter(MainForm.m_ActivityLogLocation + "\\Log.dat", true);

                sw1.WriteLine(sValue.ToString());
                sw1.Flush();
                sw1.Close();
                sw1.Dispose();
                sw1 = null;
            }
        }
        #endregion
    }
}
