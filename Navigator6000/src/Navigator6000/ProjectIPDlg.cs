/*
 * Lets the user review, edit and check the device IP addresses of a project before connecting. The
 * caller fills m_Fname with the project XML path, m_IPs with the addresses and the combo box with
 * matching items. Editing an IP rewrites the matching server entry in that file and updates the
 * list in place, and the test button pings each address. Connect, Edit Project and Cancel close
 * the dialog with Yes, No and Abort, which the caller reads to choose its next step.
 */
#region Init

using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.IO;
using System.Xml;

using System.Net.NetworkInformation;

#endregion

namespace Navigator6000
{
    public class ProjectIPDlg : System.Windows.Forms.Form
    {
        #region Elements

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label ipslabel;
        public System.Windows.Forms.ComboBox ipscomboBox;
        public System.Windows.Forms.Button editbtn;
        public System.Windows.Forms.Button testconnectionbtn;
        public System.Windows.Forms.Button editprojectbtn;
        public System.Windows.Forms.Button connectbtn;
        public System.Windows.Forms.Button cancelbtn;

        #endregion

        /// <summary>
        /// Path of the project XML file that editbtn_Click loads and saves back after an IP change.
        /// </summary>
        public string m_Fname;
        /// <summary>
        /// Fixed-size address list: the ping test stops at the first null slot and skips empty
        /// strings, and editing assumes slot i matches combo item i.
        /// </summary>
        public string[] m_IPs;
        /// <summary>
        /// Read once in the constructor to size m_IPs, so changing it later does not resize the
        /// array.
        /// </summary>
        public int Max_IPs = 50;

        #region Constructor & Destructor

        public ProjectIPDlg()
        {
            InitializeComponent();

            m_Fname = "";
            m_IPs = new string[Max_IPs];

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ipslabel = new System.Windows.Forms.Label();
            this.ipscomboBox = new System.Windows.Forms.ComboBox();
            this.editbtn = new System.Windows.Forms.Button();
            this.testconnectionbtn = new System.Windows.Forms.Button();
            this.editprojectbtn = new System.Windows.Forms.Button();
            this.connectbtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ipslabel
            // 
            this.ipslabel.AutoSize = true;
            this.ipslabel.Location = new System.Drawing.Point(12, 9);
            this.ipslabel.Name = "ipslabel";
            this.ipslabel.Size = new System.Drawing.Size(121, 13);
            this.ipslabel.TabIndex = 0;
            this.ipslabel.Text = "Device IP in the project:";
            // 
            // ipscomboBox
            // 
            this.ipscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ipscomboBox.FormattingEnabled = true;
            this.ipscomboBox.Location = new System.Drawing.Point(15, 27);
            this.ipscomboBox.Name = "ipscomboBox";
            this.ipscomboBox.Size = new System.Drawing.Size(156, 21);
            this.ipscomboBox.TabIndex = 1;
            // 
            // editbtn
            // 
            this.editbtn.BackColor = System.Drawing.SystemColors.Control;
            this.editbtn.Location = new System.Drawing.Point(177, 25);
            this.editbtn.Name = "editbtn";
            this.editbtn.Size = new System.Drawing.Size(75, 23);
            this.editbtn.TabIndex = 2;
            this.editbtn.Text = "Edit IP";
            this.editbtn.UseVisualStyleBackColor = false;
            this.editbtn.Click += new System.EventHandler(this.editbtn_Click);
            // 
            // testconnectionbtn
            // 
            this.testconnectionbtn.BackColor = System.Drawing.Color.Khaki;
            this.testconnectionbtn.Location = new System.Drawing.Point(12, 73);
            this.testconnectionbtn.Name = "testconnectionbtn";
            this.testconnectionbtn.Size = new System.Drawing.Size(130, 23);
            this.testconnectionbtn.TabIndex = 3;
            this.testconnectionbtn.Text = "Test Connection";
            this.testconnectionbtn.UseVisualStyleBackColor = false;
            this.testconnectionbtn.Click += new System.EventHandler(this.testconnectionbtn_Click);
            // 
            // editprojectbtn
            // 
            this.editprojectbtn.Location = new System.Drawing.Point(148, 73);
            this.editprojectbtn.Name = "editprojectbtn";
            this.editprojectbtn.Size = new System.Drawing.Size(104, 23);
            this.editprojectbtn.TabIndex = 4;
            this.editprojectbtn.Text = "Edit Project";
            this.editprojectbtn.UseVisualStyleBackColor = true;
            this.editprojectbtn.Click += new System.EventHandler(this.editprojectbtn_Click);
            // 
            // connectbtn
            // 
            this.connectbtn.BackColor = System.Drawing.Color.LimeGreen;
            this.connectbtn.Location = new System.Drawing.Point(12, 102);
            this.connectbtn.Name = "connectbtn";
            this.connectbtn.Size = new System.Drawing.Size(130, 23);
            this.connectbtn.TabIndex = 5;
            this.connectbtn.Text = "Connect";
            this.connectbtn.UseVisualStyleBackColor = false;
            this.connectbtn.Click += new System.EventHandler(this.connectbtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(148, 102);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(104, 23);
            this.cancelbtn.TabIndex = 6;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.closebtn_Click);
            // 
            // ProjectIPDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 140);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.connectbtn);
            this.Controls.Add(this.editprojectbtn);
            this.Controls.Add(this.testconnectionbtn);
            this.Controls.Add(this.editbtn);
            this.Controls.Add(this.ipscomboBox);
            this.Controls.Add(this.ipslabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectIPDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Project";
            this.Load += new System.EventHandler(this.ProjectIPDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public void ChangeLanguage()
        {
            try
            {
                FileStream fileS = new FileStream(MainForm.AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader sr = new StreamReader(MainForm.AppPath + "\\LANGUAGE.csv", Encoding.Default);

                // Only CSV rows 61 to 337 are parsed; the loop breaks as soon as count reaches
                // 338, and earlier rows are read only to be counted.
                int Start_Index = 61;
                int End_Index = 338;

                int count = 1;
                string line;
                string strTemp = "";
                string[] split;
                while ((line = sr.ReadLine()) != null)
                {
                    if (count >= Start_Index)
                    {
                        // Blank rows still advance count, so the case numbers below stay equal to
                        // physical line numbers in the file.
                        if (line == "")
                        {
                            count++;
                            continue;
                        }

                        split = line.Split(',');

                        // The column index is the selected language, so each row holds one
                        // translation per language.
                        strTemp = split[MainForm.m_LanguageS.LanguageSelected];
                    }

                    // Rows not listed here are counted and ignored.
                    switch (count)
                    {
                        case 61: // "connectbtn": {
                            connectbtn.Text = strTemp;
                            break;

                        case 106: // "Title": {
                            // Keeps only the text before the first colon, e.g. "Project: x"
                            // becomes "Project"; a row with no colon makes Substring throw, and
                            // the outer catch then ends the method with the remaining rows
                            // unapplied.
                            string strTemp1 = strTemp.Substring(0, strTemp.IndexOf(":"));
                            this.Text = strTemp1;
                            break;

                        case 133: // "cancelbtn": {
                            cancelbtn.Text = strTemp;
                            break;
                        case 334: // "ipslabel": {
                            ipslabel.Text = strTemp;
                            break;

                        case 335: // "editbtn": {
                            editbtn.Text = strTemp;
                            break;
                        case 336: // "testconnectionbtn": {
                            testconnectionbtn.Text = strTemp;
                            break;
                        case 337: // "editprojectbtn": {
                            editprojectbtn.Text = strTemp;
                            break;
                    }

                    count++;

                    if (count >= End_Index)
                    {
                        break;
                    }
                }

                if (fileS != null)
                {
                    fileS.Close();
                }

                if (sr != null)
                {
                    sr.Close();
                }
            }
            catch(Exception e)
            {
                
            }
        }
        #region Events

        private void closebtn_Click(object sender, System.EventArgs e)
        {
            // Each closing button sets a different result (Abort here, No for Edit Project, Yes
            // for Connect) for the caller to act on.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }
        private void editbtn_Click(object sender, System.EventArgs e)
        {
            // With no listed addresses there is nothing to edit.
            if (ipscomboBox.Items.Count == 0)
            {
                return;
            }

            int i;
            IPChangeDlg IPCD = new IPChangeDlg();

            IPCD.ChangeLanguage();

            // Only filled slots are copied, so the change dialog sees the same addresses this
            // dialog holds.
            for (i = 0; i < Max_IPs; i++)
            {
                if (m_IPs[i] != null)
                {
                    IPCD.m_IPs[i] = m_IPs[i];
                }
            }

            try
            {
                // With no selection SelectedIndex is -1, Items[-1] throws, and the final bare
                // catch ends the click silently.
                IPCD.oldiptextBox.Text = ipscomboBox.Items[ipscomboBox.SelectedIndex].ToString();

                if (IPCD.ShowDialog() == DialogResult.OK)
                {
                    //Write new IP to the project file
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(m_Fname);

                    // Each S_erver node keeps its address in its first child element; that child
                    // is replaced by a new Path element holding the new address.
                    XmlNodeList Servers = xmldoc.SelectNodes("/HeadTag/Servers/S_erver");
                    foreach (XmlNode A_node in Servers)
                    {
                        string strIp = A_node.ChildNodes.Item(0).InnerText;

                        if (strIp == IPCD.oldiptextBox.Text.Trim())
                        {
                            XmlNode newChild = xmldoc.CreateNode(XmlNodeType.Element, "Path", "");
                            newChild.InnerText = IPCD.newiptextBox.Text.Trim();
                            A_node.ReplaceChild(newChild, A_node.FirstChild);

                            // The file is saved as soon as the first match is changed, and the
                            // outer loop then stops, so only one server entry is updated per edit.
                            xmldoc.Save(m_Fname);

                            // The combo item is removed and reinserted at the same index as the
                            // m_IPs slot, which keeps the list and the array aligned.
                            for (i = 0; i < Max_IPs; i++)
                            {
                                if (m_IPs[i] != null && m_IPs[i] == strIp)
                                {
                                    m_IPs[i] = IPCD.newiptextBox.Text.Trim();

                                    ipscomboBox.Items.RemoveAt(i);
                                    ipscomboBox.Items.Insert(i, m_IPs[i]);
                                    ipscomboBox.SelectedIndex = i;
                                    break;
                                }
                            }

                            break;
                        }
                    }
                }
            }
            catch (IOException ex)
            {
                // File access and permission errors are reported with the file name; any other
                // failure is swallowed by the last catch.
                MessageBox.Show("Can't update the project file " + m_Fname + ". " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show("Can't update the project file " + m_Fname + ". " + ex.Message);
            }
            catch
            {
            }
        }

        private void testconnectionbtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                int i;

                Ping pingSender = new Ping();
                
                PingOptions options = new PingOptions();
                options.DontFragment = true;

                // Create a buffer of 32 bytes of data to be transmitted. 
                string data = "bbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbb";
                byte[] buffer = Encoding.ASCII.GetBytes(data);
                
                // Each address gets a 120 ms ping with a 32-byte payload that may not be
                // fragmented.
                int timeout = 120;
                
                PingReply reply;

                // The first unreachable address shows a message and returns, so the success
                // message appears only if every listed address answered.
                for (i = 0; i < m_IPs.Length; i++)
                {
                    if (m_IPs[i] == null)
                        break;

                    if (m_IPs[i] == "")
                        continue;
                    
                    reply = pingSender.Send(m_IPs[i], timeout, buffer, options);
                    
                    if (reply.Status != IPStatus.Success)
                    {
                        MessageBox.Show("Can't connect to " + m_IPs[i] + ". Please make sure the device is connected.");
                        
                        pingSender.Dispose();

                        pingSender = null;

                        return;
                    }
                }

                string MessageContent = "Connection succeeds";
                MessageBoxButtons btn = MessageBoxButtons.OK;

                MessageBox.Show("All devices are connected to the network.", MessageContent, btn, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            }
            catch
            {
            }
        }

        private void editprojectbtn_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void connectbtn_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void ProjectIPDlg_Load(object sender, System.EventArgs e)
        {
            // Under the MODBUS client the connection test is hidden.
            if (MainForm.m_ClientUsed == "MODBUS")
            {
                testconnectionbtn.Visible = false;

                return;
            }

            testconnectionbtn.Visible = true;
        }

        #endregion
    }
}
