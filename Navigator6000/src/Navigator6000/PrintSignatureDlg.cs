/*
 * Lets the user pick a reason for printing a report: Accepted, Rejected, or free text of up to 50
 * characters typed under Other. On load the radio buttons are preset from
 * MainForm.m_PrintSignature.Reason, and any value other than the two fixed words selects Other and
 * fills the text box. OK stores the chosen reason in m_Reason and returns DialogResult.OK, while
 * Cancel returns DialogResult.Cancel without touching m_Reason. LanguageChange replaces the
 * captions with entries from LANGUAGE.csv, taking the column for the selected language.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Navigator6000
{
    /// <summary>
    /// Print reason dialog, allow the user to select the reason for printing a report
    /// (Accepted, Rejected or a free text reason)
    /// </summary>
    public class PrintSignatureDlg : Form
    {
        private System.ComponentModel.IContainer components;
        public GroupBox reasonbox;
        public RadioButton otherbtn;
        public RadioButton rejectedbtn;
        public RadioButton acceptbtn;
        public TextBox othertextBox;
        private Label otherlabel;
        public Button cancelbtn;
        public Button okbtn;

        /// <summary>
        /// Read this only after the dialog returns DialogResult.OK; cancelling leaves it as it was.
        /// </summary>
        public string m_Reason = "";     // Type of result entered, Accepted, Rejected, Other

        /// <summary>
        /// Constructor
        /// </summary>
        public PrintSignatureDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.reasonbox = new System.Windows.Forms.GroupBox();
            this.othertextBox = new System.Windows.Forms.TextBox();
            this.otherlabel = new System.Windows.Forms.Label();
            this.otherbtn = new System.Windows.Forms.RadioButton();
            this.rejectedbtn = new System.Windows.Forms.RadioButton();
            this.acceptbtn = new System.Windows.Forms.RadioButton();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.okbtn = new System.Windows.Forms.Button();
            this.reasonbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // reasonbox
            // 
            this.reasonbox.Controls.Add(this.othertextBox);
            this.reasonbox.Controls.Add(this.otherlabel);
            this.reasonbox.Controls.Add(this.otherbtn);
            this.reasonbox.Controls.Add(this.rejectedbtn);
            this.reasonbox.Controls.Add(this.acceptbtn);
            this.reasonbox.Location = new System.Drawing.Point(12, 12);
            this.reasonbox.Name = "reasonbox";
            this.reasonbox.Size = new System.Drawing.Size(295, 100);
            this.reasonbox.TabIndex = 0;
            this.reasonbox.TabStop = false;
            this.reasonbox.Text = "Reason";
            // 
            // othertextBox
            // 
            this.othertextBox.Enabled = false;
            this.othertextBox.Location = new System.Drawing.Point(17, 69);
            this.othertextBox.MaxLength = 50;
            this.othertextBox.Name = "othertextBox";
            this.othertextBox.Size = new System.Drawing.Size(272, 20);
            this.othertextBox.TabIndex = 4;
            // 
            // otherlabel
            // 
            this.otherlabel.AutoSize = true;
            this.otherlabel.Enabled = false;
            this.otherlabel.Location = new System.Drawing.Point(14, 53);
            this.otherlabel.Name = "otherlabel";
            this.otherlabel.Size = new System.Drawing.Size(33, 13);
            this.otherlabel.TabIndex = 3;
            this.otherlabel.Text = "Other";
            // 
            // otherbtn
            // 
            this.otherbtn.AutoSize = true;
            this.otherbtn.Location = new System.Drawing.Point(213, 19);
            this.otherbtn.Name = "otherbtn";
            this.otherbtn.Size = new System.Drawing.Size(51, 17);
            this.otherbtn.TabIndex = 2;
            this.otherbtn.TabStop = true;
            this.otherbtn.Text = "Other";
            this.otherbtn.UseVisualStyleBackColor = true;
            this.otherbtn.CheckedChanged += new System.EventHandler(this.otherbtn_CheckedChanged);
            // 
            // rejectedbtn
            // 
            this.rejectedbtn.AutoSize = true;
            this.rejectedbtn.Location = new System.Drawing.Point(115, 19);
            this.rejectedbtn.Name = "rejectedbtn";
            this.rejectedbtn.Size = new System.Drawing.Size(68, 17);
            this.rejectedbtn.TabIndex = 1;
            this.rejectedbtn.TabStop = true;
            this.rejectedbtn.Text = "Rejected";
            this.rejectedbtn.UseVisualStyleBackColor = true;
            this.rejectedbtn.CheckedChanged += new System.EventHandler(this.acceptbtn_CheckedChanged);
            // 
            // acceptbtn
            // 
            this.acceptbtn.AutoSize = true;
            this.acceptbtn.Location = new System.Drawing.Point(17, 19);
            this.acceptbtn.Name = "acceptbtn";
            this.acceptbtn.Size = new System.Drawing.Size(71, 17);
            this.acceptbtn.TabIndex = 0;
            this.acceptbtn.TabStop = true;
            this.acceptbtn.Text = "Accepted";
            this.acceptbtn.UseVisualStyleBackColor = true;
            this.acceptbtn.CheckedChanged += new System.EventHandler(this.acceptbtn_CheckedChanged);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(165, 133);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(126, 23);
            this.cancelbtn.TabIndex = 1;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(29, 133);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(126, 23);
            this.okbtn.TabIndex = 2;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // PrintSignatureDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 168);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.reasonbox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintSignatureDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Print Reason";
            this.Load += new System.EventHandler(this.PrintSignatureDlg_Load);
            this.reasonbox.ResumeLayout(false);
            this.reasonbox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Read the LANGUAGE.csv file and update the screen
        /// </summary>
        public void LanguageChange()
        {
            try
            {
                FileStream langFile = new FileStream(MainForm.AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader fsr = new StreamReader(MainForm.AppPath + "\\LANGUAGE.csv", System.Text.Encoding.Default);
                int x = 1;                                                                  // First line in the file is a header, start with the second line
                string line;
                while ((line = fsr.ReadLine()) != null)
                {
                    string[] words;
                    string str = "";
                    // Lines before entry 133 are never split. Blank lines from there on still
                    // advance x, so x keeps matching the file's physical line count.
                    if (x >= 133)
                    {
                        if (line == "")
                        {
                            x++;
                            continue;
                        }
                        words = line.Split(',');                                            // Break the line up into its separate pieces
                        // If a line has fewer columns than LanguageSelected + 1, this index throws
                        // and the empty catch ends the whole update, so later captions keep their
                        // old text.
                        str = words[MainForm.m_LanguageS.LanguageSelected];                 // pick out the correct one for the current selected language
                    }

                    // Update the labels on the screen if they exist
                    switch (x)
                    {
                        case 133: cancelbtn.Text = str; break;
                        case 143: okbtn.Text = str; break;

                        case 263: this.Text = str; break;
                        case 264: reasonbox.Text = str; break;
                        case 265: acceptbtn.Text = str; break;
                        case 266: rejectedbtn.Text = str; break;
                        // One CSV entry supplies both the radio button caption and the label above
                        // the text box.
                        case 267: otherbtn.Text = otherlabel.Text = str; break;
                    }
                    x++;
                    // Stops after entry 267, the last one this dialog uses, instead of reading the
                    // rest of the file.
                    if (x >= 268)
                        break;
                }
                if (langFile != null) langFile.Close();
                if (fsr != null) fsr.Close();
            }
            catch
            {
            }
        }

        private void otherbtn_CheckedChanged(object sender, EventArgs e)
        {
            // The free-text entry is usable only while Other is checked.
            otherlabel.Enabled = otherbtn.Checked;
            othertextBox.Enabled = otherbtn.Checked;
        }

        private void cancelbtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
            Dispose();
        }

        private void okbtn_Click(object sender, EventArgs e)
        {
            // The checked radio button decides. If none is checked, the trimmed Other text is
            // used, which may be empty.
            if (acceptbtn.Checked)
                m_Reason = "Accepted";
            else if (rejectedbtn.Checked)
                m_Reason = "Rejected";
            else
                m_Reason = othertextBox.Text.Trim();

            DialogResult = DialogResult.OK;
            Close();
            Dispose();
        }

        private void PrintSignatureDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting Checked fires CheckedChanged. Accepted or Rejected clears the text box
                // and Other enables it, so the text is assigned after the check. For example, a
                // Reason of "Damaged" checks Other and puts "Damaged" in the box. If
                // m_PrintSignature is null, the catch leaves every button unchecked.
                if (MainForm.m_PrintSignature.Reason == "Accepted")
                {
                    acceptbtn.Checked = true;
                    othertextBox.Text = "";
                }
                else if (MainForm.m_PrintSignature.Reason == "Rejected")
                {
                    rejectedbtn.Checked = true;
                    othertextBox.Text = "";
                }
                else
                {
                    otherbtn.Checked = true;
                    othertextBox.Text = MainForm.m_PrintSignature.Reason;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepted and Rejected share this handler, and it fires on both check and uncheck.
        /// Switching to either one discards typed Other text, and moving from Accepted to Other
        /// starts with an empty box.
        /// </summary>
        private void acceptbtn_CheckedChanged(object sender, EventArgs e)
        {
            othertextBox.Text = "";
        }
    }
}
