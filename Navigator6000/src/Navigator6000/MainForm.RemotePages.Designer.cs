using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Navigator6000
{
	partial class MainForm
	{
		
		private void InitializeComponentPart8()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.dig4infunccomboBox.Items.AddRange(new object[] {
            "None",
            "Alm ACK",
            "Alm RST",
            "Alm Both",
            "Event",
            "Timer RST",
            "Total RST",
            "Record"});
			this.dig4infunccomboBox.Location = new System.Drawing.Point(53, 98);
			this.dig4infunccomboBox.Name = "dig4infunccomboBox";
			this.dig4infunccomboBox.Size = new System.Drawing.Size(82, 22);
			this.dig4infunccomboBox.TabIndex = 94;
			// 
			// dig3infunccomboBox
			// 
			this.dig3infunccomboBox.FormattingEnabled = true;
			this.dig3infunccomboBox.Items.AddRange(new object[] {
            "None",
            "Alm ACK",
            "Alm RST",
            "Alm Both",
            "Event",
            "Timer RST",
            "Total RST",
            "Record"});
			this.dig3infunccomboBox.Location = new System.Drawing.Point(53, 74);
			this.dig3infunccomboBox.Name = "dig3infunccomboBox";
			this.dig3infunccomboBox.Size = new System.Drawing.Size(82, 22);
			this.dig3infunccomboBox.TabIndex = 93;
			// 
			// dig2infunccomboBox
			// 
			this.dig2infunccomboBox.FormattingEnabled = true;
			this.dig2infunccomboBox.Items.AddRange(new object[] {
            "None",
            "Alm ACK",
            "Alm RST",
            "Alm Both",
            "Event",
            "Timer RST",
            "Total RST",
            "Record"});
			this.dig2infunccomboBox.Location = new System.Drawing.Point(53, 50);
			this.dig2infunccomboBox.Name = "dig2infunccomboBox";
			this.dig2infunccomboBox.Size = new System.Drawing.Size(82, 22);
			this.dig2infunccomboBox.TabIndex = 92;
			// 
			// dig1infunccomboBox
			// 
			this.dig1infunccomboBox.FormattingEnabled = true;
			this.dig1infunccomboBox.Items.AddRange(new object[] {
            "None",
            "Alm ACK",
            "Alm RST",
            "Alm Both",
            "Event",
            "Timer RST",
            "Total RST",
            "Record"});
			this.dig1infunccomboBox.Location = new System.Drawing.Point(53, 26);
			this.dig1infunccomboBox.Name = "dig1infunccomboBox";
			this.dig1infunccomboBox.Size = new System.Drawing.Size(82, 22);
			this.dig1infunccomboBox.TabIndex = 91;
			// 
			// digIn6enablecheckBox
			// 
			this.digIn6enablecheckBox.AutoSize = true;
			this.digIn6enablecheckBox.Enabled = false;
			this.digIn6enablecheckBox.Location = new System.Drawing.Point(10, 150);
			this.digIn6enablecheckBox.Name = "digIn6enablecheckBox";
			this.digIn6enablecheckBox.Size = new System.Drawing.Size(32, 18);
			this.digIn6enablecheckBox.TabIndex = 84;
			this.digIn6enablecheckBox.Text = "6";
			this.digIn6enablecheckBox.UseVisualStyleBackColor = true;
			// 
			// digIn5enablecheckBox
			// 
			this.digIn5enablecheckBox.AutoSize = true;
			this.digIn5enablecheckBox.Enabled = false;
			this.digIn5enablecheckBox.Location = new System.Drawing.Point(10, 126);
			this.digIn5enablecheckBox.Name = "digIn5enablecheckBox";
			this.digIn5enablecheckBox.Size = new System.Drawing.Size(32, 18);
			this.digIn5enablecheckBox.TabIndex = 83;
			this.digIn5enablecheckBox.Text = "5";
			this.digIn5enablecheckBox.UseVisualStyleBackColor = true;
			// 
			// digIn4enablecheckBox
			// 
			this.digIn4enablecheckBox.AutoSize = true;
			this.digIn4enablecheckBox.Enabled = false;
			this.digIn4enablecheckBox.Location = new System.Drawing.Point(10, 102);
			this.digIn4enablecheckBox.Name = "digIn4enablecheckBox";
			this.digIn4enablecheckBox.Size = new System.Drawing.Size(32, 18);
			this.digIn4enablecheckBox.TabIndex = 82;
			this.digIn4enablecheckBox.Text = "4";
			this.digIn4enablecheckBox.UseVisualStyleBackColor = true;
			// 
			// digIn3enablecheckBox
			// 
			this.digIn3enablecheckBox.AutoSize = true;
			this.digIn3enablecheckBox.Enabled = false;
			this.digIn3enablecheckBox.Location = new System.Drawing.Point(10, 78);
			this.digIn3enablecheckBox.Name = "digIn3enablecheckBox";
			this.digIn3enablecheckBox.Size = new System.Drawing.Size(32, 18);
			this.digIn3enablecheckBox.TabIndex = 81;
			this.digIn3enablecheckBox.Text = "3";
			this.digIn3enablecheckBox.UseVisualStyleBackColor = true;
			// 
			// digIn2enablecheckBox
			// 
			this.digIn2enablecheckBox.AutoSize = true;
			this.digIn2enablecheckBox.Enabled = false;
			this.digIn2enablecheckBox.Location = new System.Drawing.Point(10, Max_RecordOpcItems);
			this.digIn2enablecheckBox.Name = "digIn2enablecheckBox";
			this.digIn2enablecheckBox.Size = new System.Drawing.Size(32, 18);
			this.digIn2enablecheckBox.TabIndex = 80;
			this.digIn2enablecheckBox.Text = "2";
			this.digIn2enablecheckBox.UseVisualStyleBackColor = true;
			// 
			// digIn1enablecheckBox
			// 
			this.digIn1enablecheckBox.AutoSize = true;
			this.digIn1enablecheckBox.Enabled = false;
			this.digIn1enablecheckBox.Location = new System.Drawing.Point(10, 30);
			this.digIn1enablecheckBox.Name = "digIn1enablecheckBox";
			this.digIn1enablecheckBox.Size = new System.Drawing.Size(32, 18);
			this.digIn1enablecheckBox.TabIndex = 79;
			this.digIn1enablecheckBox.Text = "1";
			this.digIn1enablecheckBox.UseVisualStyleBackColor = true;
			// 
			// digitalineventmsglabel
			// 
			this.digitalineventmsglabel.AutoSize = true;
			this.digitalineventmsglabel.Location = new System.Drawing.Point(232, 9);
			this.digitalineventmsglabel.Name = "digitalineventmsglabel";
			this.digitalineventmsglabel.Size = new System.Drawing.Size(81, 14);
			this.digitalineventmsglabel.TabIndex = 4;
			this.digitalineventmsglabel.Text = "Event Message";
			// 
			// digitalinstatuslabel
			// 
			this.digitalinstatuslabel.AutoSize = true;
			this.digitalinstatuslabel.Location = new System.Drawing.Point(166, 9);
			this.digitalinstatuslabel.Name = "digitalinstatuslabel";
			this.digitalinstatuslabel.Size = new System.Drawing.Size(38, 14);
			this.digitalinstatuslabel.TabIndex = 3;
			this.digitalinstatuslabel.Text = "Status";
			// 
			// digitalinInputlabel
			// 
			this.digitalinInputlabel.AutoSize = true;
			this.digitalinInputlabel.Location = new System.Drawing.Point(59, 9);
			this.digitalinInputlabel.Name = "digitalinInputlabel";
			this.digitalinInputlabel.Size = new System.Drawing.Size(74, 14);
			this.digitalinInputlabel.TabIndex = 2;
			this.digitalinInputlabel.Text = "Input Function";
			// 
			// digitalinenablelabel
			// 
			this.digitalinenablelabel.AutoSize = true;
			this.digitalinenablelabel.Location = new System.Drawing.Point(3, 9);
			this.digitalinenablelabel.Name = "digitalinenablelabel";
			this.digitalinenablelabel.Size = new System.Drawing.Size(39, 14);
			this.digitalinenablelabel.TabIndex = 1;
			this.digitalinenablelabel.Text = "Enable";
			// 
			// diginpictureBox
			// 
			this.diginpictureBox.Image = global::Navigator6000.Properties.Resources.button_digital_in_setup;
			this.diginpictureBox.Location = new System.Drawing.Point(255, 3);
			this.diginpictureBox.Name = "diginpictureBox";
			this.diginpictureBox.Size = new System.Drawing.Size(60, 40);
			this.diginpictureBox.TabIndex = 3;
			this.diginpictureBox.TabStop = false;
			// 
			// digialsetuppictureBox1
			// 
			this.digialsetuppictureBox1.Image = global::Navigator6000.Properties.Resources.digital_io_setup;
			this.digialsetuppictureBox1.Location = new System.Drawing.Point(3, 3);
			this.digialsetuppictureBox1.Name = "digialsetuppictureBox1";
			this.digialsetuppictureBox1.Size = new System.Drawing.Size(56, 40);
			this.digialsetuppictureBox1.TabIndex = 2;
			this.digialsetuppictureBox1.TabStop = false;
			// 
			// digitalinlabel
			// 
			this.digitalinlabel.AutoSize = true;
			this.digitalinlabel.Location = new System.Drawing.Point(95, 20);
			this.digitalinlabel.Name = "digitalinlabel";
			this.digitalinlabel.Size = new System.Drawing.Size(111, 14);
			this.digitalinlabel.TabIndex = 0;
			this.digitalinlabel.Text = "DIGITAL INPUT SETUP";
			// 
			// ftpgroupBox
			// 
			this.ftpgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.ftpgroupBox.BackColor = System.Drawing.Color.DarkKhaki;
			this.ftpgroupBox.Controls.Add(this.ftpnotelable2);
			this.ftpgroupBox.Controls.Add(this.ftpnotelabel);
			this.ftpgroupBox.Controls.Add(this.filetreeView);
			this.ftpgroupBox.Controls.Add(this.fireviewlabel);
			this.ftpgroupBox.Controls.Add(this.btnpanel);
			this.ftpgroupBox.Controls.Add(this.ftppasswordtextBox);
			this.ftpgroupBox.Controls.Add(this.passwordlabe);
			this.ftpgroupBox.Controls.Add(this.ftpusernametextBox);
			this.ftpgroupBox.Controls.Add(this.usernamelabel);
			this.ftpgroupBox.Controls.Add(this.ftpiptextBox);
			this.ftpgroupBox.Controls.Add(this.serveriplabel);
			this.ftpgroupBox.Location = new System.Drawing.Point(3, 3);
			this.ftpgroupBox.Name = "ftpgroupBox";
			this.ftpgroupBox.Size = new System.Drawing.Size(251, 451);
			this.ftpgroupBox.TabIndex = 2;
			this.ftpgroupBox.TabStop = false;
			this.ftpgroupBox.Text = "Remote Read Config";
			// 
			// ftpnotelable2
			// 
			this.ftpnotelable2.AutoSize = true;
			this.ftpnotelable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftpnotelable2.Location = new System.Drawing.Point(6, 182);
			this.ftpnotelable2.Name = "ftpnotelable2";
			this.ftpnotelable2.Size = new System.Drawing.Size(87, 13);
			this.ftpnotelable2.TabIndex = 10;
			this.ftpnotelable2.Text = "or download file.)";
			// 
			// ftpnotelabel
			// 
			this.ftpnotelabel.AutoSize = true;
			this.ftpnotelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftpnotelabel.Location = new System.Drawing.Point(6, 170);
			this.ftpnotelabel.Name = "ftpnotelabel";
			this.ftpnotelabel.Size = new System.Drawing.Size(227, 13);
			this.ftpnotelabel.TabIndex = 9;
			this.ftpnotelabel.Text = "(Please double click the dirctory to see its subs";
			// 
			// filetreeView
			// 
			this.filetreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.filetreeView.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.filetreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.filetreeView.ImageIndex = 0;
			this.filetreeView.ImageList = this.fileviewimageList;
			this.filetreeView.Location = new System.Drawing.Point(6, 198);
			this.filetreeView.Name = "filetreeView";
			this.filetreeView.SelectedImageIndex = 0;
			this.filetreeView.Size = new System.Drawing.Size(227, 247);
			this.filetreeView.TabIndex = 3;
			this.filetreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.filetreeView_MouseClick);
			this.filetreeView.DoubleClick += new System.EventHandler(this.filetreeView_DoubleClick);
			// 
			// fileviewimageList
			// 
			this.fileviewimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fileviewimageList.ImageStream")));
			this.fileviewimageList.TransparentColor = System.Drawing.Color.Transparent;
			this.fileviewimageList.Images.SetKeyName(0, "folder.ico");
			this.fileviewimageList.Images.SetKeyName(1, "textdoc.ico");
			// 
			// fireviewlabel
			// 
			this.fireviewlabel.AutoSize = true;
			this.fireviewlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fireviewlabel.Location = new System.Drawing.Point(6, 158);
			this.fireviewlabel.Name = "fireviewlabel";
			this.fireviewlabel.Size = new System.Drawing.Size(49, 13);
			this.fireviewlabel.TabIndex = 8;
			this.fireviewlabel.Text = "File View";
			// 
			// btnpanel
			// 
			this.btnpanel.BackColor = System.Drawing.Color.Tan;
			this.btnpanel.Controls.Add(this.disconnectbtn);
			this.btnpanel.Controls.Add(this.connectbtn);
			this.btnpanel.Location = new System.Drawing.Point(115, 37);
			this.btnpanel.Name = "btnpanel";
			this.btnpanel.Size = new System.Drawing.Size(105, 107);
			this.btnpanel.TabIndex = 3;
			// 
			// disconnectbtn
			// 
			this.disconnectbtn.BackColor = System.Drawing.SystemColors.Control;
			this.disconnectbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.disconnectbtn.Location = new System.Drawing.Point(3, 66);
			this.disconnectbtn.Name = "disconnectbtn";
			this.disconnectbtn.Size = new System.Drawing.Size(99, 23);
			this.disconnectbtn.TabIndex = 8;
			this.disconnectbtn.Text = "Disconnect";
			this.disconnectbtn.UseVisualStyleBackColor = false;
			this.disconnectbtn.Click += new System.EventHandler(this.disconnectbtn_Click);
			// 
			// connectbtn
			// 
			this.connectbtn.BackColor = System.Drawing.SystemColors.Control;
			this.connectbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.connectbtn.Location = new System.Drawing.Point(3, 24);
			this.connectbtn.Name = "connectbtn";
			this.connectbtn.Size = new System.Drawing.Size(99, 23);
			this.connectbtn.TabIndex = 3;
			this.connectbtn.Text = "Connect";
			this.connectbtn.UseVisualStyleBackColor = false;
			this.connectbtn.Click += new System.EventHandler(this.connectbtn_Click);
			// 
			// ftppasswordtextBox
			// 
			this.ftppasswordtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftppasswordtextBox.Location = new System.Drawing.Point(6, 122);
			this.ftppasswordtextBox.Name = "ftppasswordtextBox";
			this.ftppasswordtextBox.PasswordChar = '*';
			this.ftppasswordtextBox.Size = new System.Drawing.Size(79, 20);
			this.ftppasswordtextBox.TabIndex = 7;
			// 
			// passwordlabe
			// 
			this.passwordlabe.AutoSize = true;
			this.passwordlabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.passwordlabe.Location = new System.Drawing.Point(6, 108);
			this.passwordlabe.Name = "passwordlabe";
			this.passwordlabe.Size = new System.Drawing.Size(53, 13);
			this.passwordlabe.TabIndex = 6;
			this.passwordlabe.Text = "Password";
			// 
			// ftpusernametextBox
			// 
			this.ftpusernametextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftpusernametextBox.Location = new System.Drawing.Point(6, 80);
			this.ftpusernametextBox.Name = "ftpusernametextBox";
			this.ftpusernametextBox.Size = new System.Drawing.Size(79, 20);
			this.ftpusernametextBox.TabIndex = 5;
			// 
			// usernamelabel
			// 
			this.usernamelabel.AutoSize = true;
			this.usernamelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.usernamelabel.Location = new System.Drawing.Point(6, 66);
			this.usernamelabel.Name = "usernamelabel";
			this.usernamelabel.Size = new System.Drawing.Size(60, 13);
			this.usernamelabel.TabIndex = 4;
			this.usernamelabel.Text = "User Name";
			// 
			// ftpiptextBox
			// 
			this.ftpiptextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftpiptextBox.Location = new System.Drawing.Point(6, 37);
			this.ftpiptextBox.Name = "ftpiptextBox";
			this.ftpiptextBox.Size = new System.Drawing.Size(79, 20);
			this.ftpiptextBox.TabIndex = 3;
			// 
			// serveriplabel
			// 
			this.serveriplabel.AutoSize = true;
			this.serveriplabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.serveriplabel.Location = new System.Drawing.Point(6, 24);
			this.serveriplabel.Name = "serveriplabel";
			this.serveriplabel.Size = new System.Drawing.Size(51, 13);
			this.serveriplabel.TabIndex = 1;
			this.serveriplabel.Text = "Server IP";
			// 
			// displaytabPage
			// 
			this.displaytabPage.Controls.Add(this.livedisplaystatuslabel);
			this.displaytabPage.Controls.Add(this.livedisplaystatustextBox);
			this.displaytabPage.Controls.Add(this.stoplivedisplaybtn);
			this.displaytabPage.Controls.Add(this.startlivediplaybtn);
			this.displaytabPage.Controls.Add(this.livedisplaypwtextBox);
			this.displaytabPage.Controls.Add(this.livedisplaypwdlabel);
			this.displaytabPage.Controls.Add(this.livedisplayUsertextBox);
			this.displaytabPage.Controls.Add(this.livedisplayuserlabel);
			this.displaytabPage.Controls.Add(this.livedisplayIptextBox);
			this.displaytabPage.Controls.Add(this.livedisplayIplabel);
			this.displaytabPage.Controls.Add(this.picturesizecomboBox);
			this.displaytabPage.Controls.Add(this.picturesizelabel);
			this.displaytabPage.Controls.Add(this.displaypictureBox);
			this.displaytabPage.Location = new System.Drawing.Point(4, Max_RecordDataChart);
			this.displaytabPage.Name = "displaytabPage";
			this.displaytabPage.Size = new System.Drawing.Size(916, 498);
			this.displaytabPage.TabIndex = 16;
			this.displaytabPage.Text = "Display";
			this.displaytabPage.UseVisualStyleBackColor = true;
			// 
			// livedisplaystatuslabel
			// 
			this.livedisplaystatuslabel.AutoSize = true;
			this.livedisplaystatuslabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.livedisplaystatuslabel.Location = new System.Drawing.Point(784, 304);
			this.livedisplaystatuslabel.Name = "livedisplaystatuslabel";
			this.livedisplaystatuslabel.Size = new System.Drawing.Size(80, 13);
			this.livedisplaystatuslabel.TabIndex = 17;
			this.livedisplaystatuslabel.Text = "Connect Status";
			// 
			// livedisplaystatustextBox
			// 
			this.livedisplaystatustextBox.BackColor = System.Drawing.SystemColors.Window;
			this.livedisplaystatustextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.livedisplaystatustextBox.ForeColor = System.Drawing.Color.DarkRed;
			this.livedisplaystatustextBox.Location = new System.Drawing.Point(784, 320);
			this.livedisplaystatustextBox.Name = "livedisplaystatustextBox";
			this.livedisplaystatustextBox.Size = new System.Drawing.Size(99, 20);
			this.livedisplaystatustextBox.TabIndex = 16;
			this.livedisplaystatustextBox.Text = "Not Connected";
			// 
			// stoplivedisplaybtn
			// 
			this.stoplivedisplaybtn.BackColor = System.Drawing.Color.Red;
			this.stoplivedisplaybtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stoplivedisplaybtn.Location = new System.Drawing.Point(784, 259);
			this.stoplivedisplaybtn.Name = "stoplivedisplaybtn";
			this.stoplivedisplaybtn.Size = new System.Drawing.Size(99, 23);
			this.stoplivedisplaybtn.TabIndex = 15;
			this.stoplivedisplaybtn.Text = "Stop";
			this.stoplivedisplaybtn.UseVisualStyleBackColor = false;
			this.stoplivedisplaybtn.Click += new System.EventHandler(this.stoplivedisplaybtn_Click);
			// 
			// startlivediplaybtn
			// 
			this.startlivediplaybtn.BackColor = System.Drawing.Color.Lime;
			this.startlivediplaybtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.startlivediplaybtn.Location = new System.Drawing.Point(784, 217);
			this.startlivediplaybtn.Name = "startlivediplaybtn";
			this.startlivediplaybtn.Size = new System.Drawing.Size(99, 23);
			this.startlivediplaybtn.TabIndex = 14;
			this.startlivediplaybtn.Text = "Start";
			this.startlivediplaybtn.UseVisualStyleBackColor = false;
			this.startlivediplaybtn.Click += new System.EventHandler(this.startlivediplaybtn_Click);
			// 
			// livedisplaypwtextBox
			// 
			this.livedisplaypwtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.livedisplaypwtextBox.Location = new System.Drawing.Point(784, 175);
			this.livedisplaypwtextBox.Name = "livedisplaypwtextBox";
			this.livedisplaypwtextBox.PasswordChar = '*';
			this.livedisplaypwtextBox.Size = new System.Drawing.Size(79, 20);
			this.livedisplaypwtextBox.TabIndex = 13;
			// 
			// livedisplaypwdlabel
			// 
			this.livedisplaypwdlabel.AutoSize = true;
			this.livedisplaypwdlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.livedisplaypwdlabel.Location = new System.Drawing.Point(784, 161);
			this.livedisplaypwdlabel.Name = "livedisplaypwdlabel";
			this.livedisplaypwdlabel.Size = new System.Drawing.Size(53, 13);
			this.livedisplaypwdlabel.TabIndex = 12;
			this.livedisplaypwdlabel.Text = "Password";
			// 
			// livedisplayUsertextBox
			// 
			this.livedisplayUsertextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.livedisplayUsertextBox.Location = new System.Drawing.Point(784, 133);
			this.livedisplayUsertextBox.Name = "livedisplayUsertextBox";
			this.livedisplayUsertextBox.Size = new System.Drawing.Size(79, 20);
			this.livedisplayUsertextBox.TabIndex = 11;
			// 
			// livedisplayuserlabel
			// 
			this.livedisplayuserlabel.AutoSize = true;
			this.livedisplayuserlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.livedisplayuserlabel.Location = new System.Drawing.Point(784, 119);
			this.livedisplayuserlabel.Name = "livedisplayuserlabel";
			this.livedisplayuserlabel.Size = new System.Drawing.Size(60, 13);
			this.livedisplayuserlabel.TabIndex = 10;
			this.livedisplayuserlabel.Text = "User Name";
			// 
			// livedisplayIptextBox
			// 
			this.livedisplayIptextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.livedisplayIptextBox.Location = new System.Drawing.Point(784, 90);
			this.livedisplayIptextBox.Name = "livedisplayIptextBox";
			this.livedisplayIptextBox.Size = new System.Drawing.Size(79, 20);
			this.livedisplayIptextBox.TabIndex = 9;
			// 
			// livedisplayIplabel
			// 
			this.livedisplayIplabel.AutoSize = true;
			this.livedisplayIplabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.livedisplayIplabel.Location = new System.Drawing.Point(784, 77);
			this.livedisplayIplabel.Name = "livedisplayIplabel";
			this.livedisplayIplabel.Size = new System.Drawing.Size(51, 13);
			this.livedisplayIplabel.TabIndex = 8;
			this.livedisplayIplabel.Text = "Server IP";
			// 
			// picturesizecomboBox
			// 
			this.picturesizecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.picturesizecomboBox.FormattingEnabled = true;
			this.picturesizecomboBox.Items.AddRange(new object[] {
            "X1",
            "X2"});
			this.picturesizecomboBox.Location = new System.Drawing.Point(784, 38);
			this.picturesizecomboBox.Name = "picturesizecomboBox";
			this.picturesizecomboBox.Size = new System.Drawing.Size(121, 24);
			this.picturesizecomboBox.TabIndex = 2;
			this.picturesizecomboBox.SelectedIndexChanged += new System.EventHandler(this.picturesizecomboBox_SelectedIndexChanged);
			// 
			// picturesizelabel
			// 
			this.picturesizelabel.AutoSize = true;
			this.picturesizelabel.Location = new System.Drawing.Point(781, 19);
			this.picturesizelabel.Name = "picturesizelabel";
			this.picturesizelabel.Size = new System.Drawing.Size(89, 16);
			this.picturesizelabel.TabIndex = 1;
			this.picturesizelabel.Text = "Picture Size:";
			// 
			// displaypictureBox
			// 
			this.displaypictureBox.Image = global::Navigator6000.Properties.Resources.livedata;
			this.displaypictureBox.Location = new System.Drawing.Point(120, 3);
			this.displaypictureBox.Name = "displaypictureBox";
			this.displaypictureBox.Size = new System.Drawing.Size(640, 400);
			this.displaypictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.displaypictureBox.TabIndex = 0;
			this.displaypictureBox.TabStop = false;
			// 
			// configactivitytabPage
			// 
			this.configactivitytabPage.BackColor = System.Drawing.Color.Transparent;
			this.configactivitytabPage.Controls.Add(this.cfgactivitylogpanel);
			this.configactivitytabPage.Controls.Add(this.configactivityhScrollBar);
			this.configactivitytabPage.Controls.Add(this.configactivityvScrollBar);
			this.configactivitytabPage.Controls.Add(this.configactivitybottompanel);
			this.configactivitytabPage.Location = new System.Drawing.Point(4, Max_RecordDataChart);
			this.configactivitytabPage.Name = "configactivitytabPage";
			this.configactivitytabPage.Size = new System.Drawing.Size(916, 498);
			this.configactivitytabPage.TabIndex = 17;
			this.configactivitytabPage.Text = "Recorder Change Log";
			this.configactivitytabPage.UseVisualStyleBackColor = true;
			// 
			// cfgactivitylogpanel
			// 
			this.cfgactivitylogpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.cfgactivitylogpanel.BackColor = System.Drawing.Color.BurlyWood;
			this.cfgactivitylogpanel.Controls.Add(this.deviceusernamecomboBox);
			this.cfgactivitylogpanel.Controls.Add(this.deviceipcomboBox);
			this.cfgactivitylogpanel.Controls.Add(this.recorderchangesessionslabel);
			this.cfgactivitylogpanel.Controls.Add(this.disconbtn);
			this.cfgactivitylogpanel.Controls.Add(this.localbtn);
			this.cfgactivitylogpanel.Controls.Add(this.remotebtn);
			this.cfgactivitylogpanel.Controls.Add(this.startCfgActivityBtn);
			this.cfgactivitylogpanel.Controls.Add(this.logactivitylistBox);
			this.cfgactivitylogpanel.Controls.Add(this.devicepwdtextbox);
			this.cfgactivitylogpanel.Controls.Add(this.deviceusernamelabel);
			this.cfgactivitylogpanel.Controls.Add(this.deviceIPlabel);
			this.cfgactivitylogpanel.Controls.Add(this.devicepwdlabel);
			this.cfgactivitylogpanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cfgactivitylogpanel.Location = new System.Drawing.Point(0, 0);
			this.cfgactivitylogpanel.Name = "cfgactivitylogpanel";
			this.cfgactivitylogpanel.Size = new System.Drawing.Size(240, 498);
			this.cfgactivitylogpanel.TabIndex = 16;
            // 
            // deviceusernamecomboBox
            // 
            this.deviceusernamecomboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceusernamecomboBox.FormattingEnabled = true;
            this.deviceusernamecomboBox.Location = new System.Drawing.Point(4, 66);
            this.deviceusernamecomboBox.Name = "deviceusernamecomboBox";
            this.deviceusernamecomboBox.Size = new System.Drawing.Size(121, 21);
            this.deviceusernamecomboBox.TabIndex = 2;
            // 
            // deviceipcomboBox
            // 
            this.deviceipcomboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceipcomboBox.FormattingEnabled = true;
            this.deviceipcomboBox.Location = new System.Drawing.Point(4, 24);
            this.deviceipcomboBox.Name = "deviceipcomboBox";
            this.deviceipcomboBox.Size = new System.Drawing.Size(121, 21);
            this.deviceipcomboBox.TabIndex = 1;
            this.deviceipcomboBox.SelectedIndexChanged += new System.EventHandler(this.deviceipcomboBox_SelectedIndexChanged);
            this.deviceipcomboBox.TextChanged += new System.EventHandler(this.deviceipcomboBox_TextChanged);
			// 
			// recorderchangesessionslabel
			// 
			this.recorderchangesessionslabel.AutoSize = true;
			this.recorderchangesessionslabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.recorderchangesessionslabel.Location = new System.Drawing.Point(71, 140);
			this.recorderchangesessionslabel.Name = "recorderchangesessionslabel";
			this.recorderchangesessionslabel.Size = new System.Drawing.Size(49, 13);
			this.recorderchangesessionslabel.TabIndex = 7;
			this.recorderchangesessionslabel.Text = "Sessions";
			// 
			// disconbtn
			// 
			this.disconbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.disconbtn.Location = new System.Drawing.Point(140, 64);
			this.disconbtn.Name = "disconbtn";
			this.disconbtn.Size = new System.Drawing.Size(75, 23);
			this.disconbtn.TabIndex = 5;
			this.disconbtn.Text = "Disconnect";
			this.disconbtn.UseVisualStyleBackColor = true;
			this.disconbtn.Click += new System.EventHandler(this.disconbtn_Click);
			// 
			// localbtn
			// 
			this.localbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.localbtn.Location = new System.Drawing.Point(141, 93);
			this.localbtn.Name = "localbtn";
			this.localbtn.Size = new System.Drawing.Size(75, 23);
			this.localbtn.TabIndex = 6;
			this.localbtn.Text = "Local";
			this.localbtn.UseVisualStyleBackColor = true;
			this.localbtn.Click += new System.EventHandler(this.localbtn_Click);
			// 
			// remotebtn
			// 
			this.remotebtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.remotebtn.Location = new System.Drawing.Point(141, 35);
			this.remotebtn.Name = "remotebtn";
			this.remotebtn.Size = new System.Drawing.Size(75, 23);
			this.remotebtn.TabIndex = 4;
			this.remotebtn.Text = "Remote";
			this.remotebtn.UseVisualStyleBackColor = true;
			this.remotebtn.Click += new System.EventHandler(this.remotebtn_Click);
			// 
			// startCfgActivityBtn
			// 
			this.startCfgActivityBtn.BackColor = System.Drawing.Color.BurlyWood;
			this.startCfgActivityBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.startCfgActivityBtn.Location = new System.Drawing.Point(49, 392);
			this.startCfgActivityBtn.Name = "startCfgActivityBtn";
			this.startCfgActivityBtn.Size = new System.Drawing.Size(134, 23);
			this.startCfgActivityBtn.TabIndex = 9;
			this.startCfgActivityBtn.Text = "Start Compare";
			this.startCfgActivityBtn.UseVisualStyleBackColor = false;
			this.startCfgActivityBtn.Click += new System.EventHandler(this.startCfgActivityBtn_Click);
			// 
			// logactivitylistBox
			// 
			this.logactivitylistBox.FormattingEnabled = true;
			this.logactivitylistBox.HorizontalScrollbar = true;
			this.logactivitylistBox.Location = new System.Drawing.Point(4, 160);
			this.logactivitylistBox.Name = "logactivitylistBox";
			this.logactivitylistBox.Size = new System.Drawing.Size(231, 212);
			this.logactivitylistBox.TabIndex = 8;
			// 
			// devicepwdtextbox
			// 
			this.devicepwdtextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.devicepwdtextbox.Location = new System.Drawing.Point(4, 111);
			this.devicepwdtextbox.Name = "devicepwdtextbox";
			this.devicepwdtextbox.PasswordChar = '*';
			this.devicepwdtextbox.Size = new System.Drawing.Size(79, 20);
			this.devicepwdtextbox.TabIndex = 3;
			// 
			// deviceusernamelabel
			// 
			this.deviceusernamelabel.AutoSize = true;
			this.deviceusernamelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.deviceusernamelabel.Location = new System.Drawing.Point(13, 51);
			this.deviceusernamelabel.Name = "deviceusernamelabel";
			this.deviceusernamelabel.Size = new System.Drawing.Size(60, 13);
			this.deviceusernamelabel.TabIndex = 10;
			this.deviceusernamelabel.Text = "User Name";
			// 
			// deviceIPlabel
			// 
			this.deviceIPlabel.AutoSize = true;
			this.deviceIPlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.deviceIPlabel.Location = new System.Drawing.Point(14, 8);
			this.deviceIPlabel.Name = "deviceIPlabel";
			this.deviceIPlabel.Size = new System.Drawing.Size(51, 13);
			this.deviceIPlabel.TabIndex = 8;
			this.deviceIPlabel.Text = "Server IP";
			// 
			// devicepwdlabel
			// 
			this.devicepwdlabel.AutoSize = true;
			this.devicepwdlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.devicepwdlabel.Location = new System.Drawing.Point(13, 95);
			this.devicepwdlabel.Name = "devicepwdlabel";
			this.devicepwdlabel.Size = new System.Drawing.Size(53, 13);
			this.devicepwdlabel.TabIndex = 12;
			this.devicepwdlabel.Text = "Password";
			// 
			// configactivityhScrollBar
			// 
			this.configactivityhScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.configactivityhScrollBar.LargeChange = 1770;
			this.configactivityhScrollBar.Location = new System.Drawing.Point(240, 474);
			this.configactivityhScrollBar.Maximum = 7084;
			this.configactivityhScrollBar.Name = "configactivityhScrollBar";
			this.configactivityhScrollBar.Size = new System.Drawing.Size(668, 24);
			this.configactivityhScrollBar.TabIndex = 0;
			this.configactivityhScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.configactivityhScrollBar_Scroll);
			// 
			// configactivityvScrollBar
			// 
			this.configactivityvScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.configactivityvScrollBar.LargeChange = 100;
			this.configactivityvScrollBar.Location = new System.Drawing.Point(884, 0);
			this.configactivityvScrollBar.Maximum = 3000;
			this.configactivityvScrollBar.Name = "configactivityvScrollBar";
			this.configactivityvScrollBar.Size = new System.Drawing.Size(24, 474);
			this.configactivityvScrollBar.SmallChange = 10;
			this.configactivityvScrollBar.TabIndex = 1;
			this.configactivityvScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.configactivityvScrollBar_Scroll);
			// 
			// configactivitybottompanel
			// 
			this.configactivitybottompanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.configactivitybottompanel.BackColor = System.Drawing.Color.Transparent;
			this.configactivitybottompanel.Controls.Add(this.configactivitytoppanel);
			this.configactivitybottompanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.configactivitybottompanel.Location = new System.Drawing.Point(240, 0);
			this.configactivitybottompanel.Name = "configactivitybottompanel";
			this.configactivitybottompanel.Size = new System.Drawing.Size(644, 474);
			this.configactivitybottompanel.TabIndex = 0;
			// 
			// configactivitytoppanel
			// 
			this.configactivitytoppanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.configactivitytoppanel.BackColor = System.Drawing.SystemColors.Window;
			this.configactivitytoppanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.configactivitytoppanel.Location = new System.Drawing.Point(0, 0);
			this.configactivitytoppanel.Name = "configactivitytoppanel";
			this.configactivitytoppanel.Size = new System.Drawing.Size(7920, 8002);
			this.configactivitytoppanel.TabIndex = 10;
			// 
			// ftptabPage
			// 
			this.ftptabPage.BackColor = System.Drawing.Color.Gainsboro;
			this.ftptabPage.Controls.Add(this.ftpmanageractivitytextBox);
			this.ftptabPage.Controls.Add(this.splitContainer1);
			this.ftptabPage.Controls.Add(this.connectpanel);
			this.ftptabPage.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftptabPage.Location = new System.Drawing.Point(4, Max_RecordDataChart);
			this.ftptabPage.Name = "ftptabPage";
			this.ftptabPage.Size = new System.Drawing.Size(916, 498);
			this.ftptabPage.TabIndex = 18;
			this.ftptabPage.Text = "FTP Manager";
			this.ftptabPage.UseVisualStyleBackColor = true;
			// 
			// ftpmanageractivitytextBox
			// 
			this.ftpmanageractivitytextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ftpmanageractivitytextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftpmanageractivitytextBox.Location = new System.Drawing.Point(64, 396);
			this.ftpmanageractivitytextBox.Multiline = true;
			this.ftpmanageractivitytextBox.Name = "ftpmanageractivitytextBox";
			this.ftpmanageractivitytextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.ftpmanageractivitytextBox.Size = new System.Drawing.Size(725, 96);
			this.ftpmanageractivitytextBox.TabIndex = 5;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(64, 116);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel1.Controls.Add(this.pcpictureBox);
			this.splitContainer1.Panel1.Controls.Add(this.uploadbtn);
			this.splitContainer1.Panel1.Controls.Add(this.localmachinetreeView);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel2.Controls.Add(this.remotepictureBox);
			this.splitContainer1.Panel2.Controls.Add(this.updatelocallistbtn);
			this.splitContainer1.Panel2.Controls.Add(this.downloadbtn);
			this.splitContainer1.Panel2.Controls.Add(this.devicefiletreeView);
			this.splitContainer1.Size = new System.Drawing.Size(725, 278);
			this.splitContainer1.SplitterDistance = 349;
			this.splitContainer1.TabIndex = 3;
			// 
			// pcpictureBox
			// 
			this.pcpictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pcpictureBox.Image")));
			this.pcpictureBox.Location = new System.Drawing.Point(49, 9);
			this.pcpictureBox.Name = "pcpictureBox";
			this.pcpictureBox.Size = new System.Drawing.Size(35, 29);
			this.pcpictureBox.TabIndex = 32;
			this.pcpictureBox.TabStop = false;
			// 
			// uploadbtn
			// 
			this.uploadbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uploadbtn.BackColor = System.Drawing.SystemColors.Control;
			this.uploadbtn.Enabled = false;
			this.uploadbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uploadbtn.Image = ((System.Drawing.Image)(resources.GetObject("uploadbtn.Image")));
			this.uploadbtn.Location = new System.Drawing.Point(236, 6);
			this.uploadbtn.Name = "uploadbtn";
			this.uploadbtn.Size = new System.Drawing.Size(99, 34);
			this.uploadbtn.TabIndex = 31;
			this.uploadbtn.UseVisualStyleBackColor = false;
			this.uploadbtn.Click += new System.EventHandler(this.uploadbtn_Click);
			// 
			// localmachinetreeView
			// 
			this.localmachinetreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.localmachinetreeView.BackColor = System.Drawing.SystemColors.Window;
			this.localmachinetreeView.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.localmachinetreeView.ImageIndex = 0;
			this.localmachinetreeView.ImageList = this.imageList2;
			this.localmachinetreeView.Location = new System.Drawing.Point(0, 47);
			this.localmachinetreeView.Name = "localmachinetreeView";
			this.localmachinetreeView.SelectedImageIndex = 0;
			this.localmachinetreeView.Size = new System.Drawing.Size(347, 231);
			this.localmachinetreeView.TabIndex = 26;
			this.localmachinetreeView.DoubleClick += new System.EventHandler(this.localmachinetreeView_DoubleClick);
			this.localmachinetreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.localmachinetreeView_MouseUp);
			this.localmachinetreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.localmachinetreeView_AfterSelect);
			this.localmachinetreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.localmachinetreeView_BeforeSelect);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "folder.ico");
			this.imageList2.Images.SetKeyName(1, "textdoc.ico");
			// 
			// remotepictureBox
			// 
			this.remotepictureBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.remotepictureBox.Image = ((System.Drawing.Image)(resources.GetObject("remotepictureBox.Image")));
			this.remotepictureBox.Location = new System.Drawing.Point(162, 9);
			this.remotepictureBox.Name = "remotepictureBox";
			this.remotepictureBox.Size = new System.Drawing.Size(28, 28);
			this.remotepictureBox.TabIndex = 34;
			this.remotepictureBox.TabStop = false;
			// 
			// updatelocallistbtn
			// 
			this.updatelocallistbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.updatelocallistbtn.BackColor = System.Drawing.SystemColors.Info;
			this.updatelocallistbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.updatelocallistbtn.Image = ((System.Drawing.Image)(resources.GetObject("updatelocallistbtn.Image")));
			this.updatelocallistbtn.Location = new System.Drawing.Point(266, 4);
			this.updatelocallistbtn.Name = "updatelocallistbtn";
			this.updatelocallistbtn.Size = new System.Drawing.Size(82, 36);
			this.updatelocallistbtn.TabIndex = 33;
			this.updatelocallistbtn.UseVisualStyleBackColor = false;
			this.updatelocallistbtn.Click += new System.EventHandler(this.updatelocallistbtn_Click);
			// 
			// downloadbtn
			// 
			this.downloadbtn.BackColor = System.Drawing.SystemColors.Control;
			this.downloadbtn.Enabled = false;
			this.downloadbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.downloadbtn.Image = ((System.Drawing.Image)(resources.GetObject("downloadbtn.Image")));
			this.downloadbtn.Location = new System.Drawing.Point(12, 7);
			this.downloadbtn.Name = "downloadbtn";
			this.downloadbtn.Size = new System.Drawing.Size(99, 34);
			this.downloadbtn.TabIndex = 32;
			this.downloadbtn.UseVisualStyleBackColor = false;
			this.downloadbtn.Click += new System.EventHandler(this.downloadbtn_Click);
			// 
			// devicefiletreeView
			// 
			this.devicefiletreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.devicefiletreeView.BackColor = System.Drawing.SystemColors.Window;
			this.devicefiletreeView.ContextMenuStrip = this.ftpdevicecontextMenuStrip;
			this.devicefiletreeView.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.devicefiletreeView.ImageIndex = 0;
			this.devicefiletreeView.ImageList = this.imageList2;
			this.devicefiletreeView.Location = new System.Drawing.Point(3, 47);
			this.devicefiletreeView.Name = "devicefiletreeView";
			this.devicefiletreeView.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.devicefiletreeView.SelectedImageIndex = 0;
			this.devicefiletreeView.Size = new System.Drawing.Size(366, 231);
			this.devicefiletreeView.TabIndex = 7;
			this.devicefiletreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.devicefiletreeView_MouseClick);
			this.devicefiletreeView.DoubleClick += new System.EventHandler(this.devicefiletreeView_DoubleClick);
			this.devicefiletreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.devicefiletreeView_MouseUp);
			this.devicefiletreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.devicefiletreeView_AfterSelect);
			this.devicefiletreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.devicefiletreeView_BeforeSelect);
			// 
			// ftpdevicecontextMenuStrip
			// 
			this.ftpdevicecontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
			this.ftpdevicecontextMenuStrip.Name = "ftpdevicecontextMenuStrip";
			this.ftpdevicecontextMenuStrip.Size = new System.Drawing.Size(108, 26);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// connectpanel
			// 
			this.connectpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.connectpanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.connectpanel.Controls.Add(this.ftpdisconnectbtn);
			this.connectpanel.Controls.Add(this.ftpusercomboBox);
			this.connectpanel.Controls.Add(this.ftpconnectbtn);
			this.connectpanel.Controls.Add(this.ftpipcomboBox);
			this.connectpanel.Controls.Add(this.datachartpictureBox);
			this.connectpanel.Controls.Add(this.ftppswdtextBox);
			this.connectpanel.Controls.Add(this.ftppasswordlabel);
			this.connectpanel.Controls.Add(this.ftpuserlabel);
			this.connectpanel.Controls.Add(this.ftpiplabel);
			this.connectpanel.Location = new System.Drawing.Point(64, 8);
			this.connectpanel.Name = "connectpanel";
			this.connectpanel.Size = new System.Drawing.Size(725, 105);
			this.connectpanel.TabIndex = 2;
			// 
			// ftpdisconnectbtn
			// 
			this.ftpdisconnectbtn.BackColor = System.Drawing.SystemColors.Control;
			this.ftpdisconnectbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftpdisconnectbtn.Image = ((System.Drawing.Image)(resources.GetObject("ftpdisconnectbtn.Image")));
			this.ftpdisconnectbtn.Location = new System.Drawing.Point(381, 52);
			this.ftpdisconnectbtn.Name = "ftpdisconnectbtn";
			this.ftpdisconnectbtn.Size = new System.Drawing.Size(99, 36);
			this.ftpdisconnectbtn.TabIndex = 5;
			this.ftpdisconnectbtn.UseVisualStyleBackColor = false;
			this.ftpdisconnectbtn.Click += new System.EventHandler(this.ftpdisconnectbtn_Click);
			// 
			// ftpusercomboBox
			// 
			this.ftpusercomboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftpusercomboBox.FormattingEnabled = true;
			this.ftpusercomboBox.Location = new System.Drawing.Point(60, 67);
			this.ftpusercomboBox.Name = "ftpusercomboBox";
			this.ftpusercomboBox.Size = new System.Drawing.Size(121, 21);
			this.ftpusercomboBox.TabIndex = 2;
			// 
			// ftpconnectbtn
			// 
			this.ftpconnectbtn.BackColor = System.Drawing.SystemColors.Control;
			this.ftpconnectbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftpconnectbtn.Image = ((System.Drawing.Image)(resources.GetObject("ftpconnectbtn.Image")));
			this.ftpconnectbtn.Location = new System.Drawing.Point(381, 10);
			this.ftpconnectbtn.Name = "ftpconnectbtn";
			this.ftpconnectbtn.Size = new System.Drawing.Size(99, 36);
			this.ftpconnectbtn.TabIndex = 4;
			this.ftpconnectbtn.UseVisualStyleBackColor = false;
			this.ftpconnectbtn.Click += new System.EventHandler(this.ftpconnectbtn_Click);
			// 
			// ftpipcomboBox
			// 
			this.ftpipcomboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftpipcomboBox.FormattingEnabled = true;
			this.ftpipcomboBox.Location = new System.Drawing.Point(60, Max_RecordDataChart);
			this.ftpipcomboBox.Name = "ftpipcomboBox";
			this.ftpipcomboBox.Size = new System.Drawing.Size(121, 21);
			this.ftpipcomboBox.TabIndex = 1;
			this.ftpipcomboBox.SelectedIndexChanged += new System.EventHandler(this.ftpipcomboBox_SelectedIndexChanged);
			this.ftpipcomboBox.TextChanged += new System.EventHandler(this.ftpipcomboBox_TextChanged);
			// 
			// datachartpictureBox
			// 
			this.datachartpictureBox.Image = ((System.Drawing.Image)(resources.GetObject("datachartpictureBox.Image")));
			this.datachartpictureBox.Location = new System.Drawing.Point(6, 37);
			this.datachartpictureBox.Name = "datachartpictureBox";
			this.datachartpictureBox.Size = new System.Drawing.Size(28, 28);
			this.datachartpictureBox.TabIndex = 15;
			this.datachartpictureBox.TabStop = false;
			// 
			// ftppswdtextBox
			// 
			this.ftppswdtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftppswdtextBox.Location = new System.Drawing.Point(217, 68);
			this.ftppswdtextBox.Name = "ftppswdtextBox";
			this.ftppswdtextBox.PasswordChar = '*';
			this.ftppswdtextBox.Size = new System.Drawing.Size(121, 20);
			this.ftppswdtextBox.TabIndex = 3;
			// 
			// ftppasswordlabel
			// 
			this.ftppasswordlabel.AutoSize = true;
			this.ftppasswordlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftppasswordlabel.Location = new System.Drawing.Point(217, Max_RecordOpcItems);
			this.ftppasswordlabel.Name = "ftppasswordlabel";
			this.ftppasswordlabel.Size = new System.Drawing.Size(53, 13);
			this.ftppasswordlabel.TabIndex = 13;
			this.ftppasswordlabel.Text = "Password";
			// 
			// ftpuserlabel
			// 
			this.ftpuserlabel.AutoSize = true;
			this.ftpuserlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftpuserlabel.Location = new System.Drawing.Point(60, 51);
			this.ftpuserlabel.Name = "ftpuserlabel";
			this.ftpuserlabel.Size = new System.Drawing.Size(60, 13);
			this.ftpuserlabel.TabIndex = 11;
			this.ftpuserlabel.Text = "User Name";
			// 
			// ftpiplabel
			// 
			this.ftpiplabel.AutoSize = true;
			this.ftpiplabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ftpiplabel.Location = new System.Drawing.Point(60, 9);
			this.ftpiplabel.Name = "ftpiplabel";
			this.ftpiplabel.Size = new System.Drawing.Size(51, 13);
			this.ftpiplabel.TabIndex = 8;
			this.ftpiplabel.Text = "Server IP";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			// 
			// channelSetupContextMenu
			// 
			this.channelSetupContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.chanSetupMenu});
			// 
			// chanSetupMenu
			// 
			this.chanSetupMenu.Index = 0;
			this.chanSetupMenu.Text = "Setup";
			this.chanSetupMenu.Click += new System.EventHandler(this.chanSetupMenu_Click);
			// 
			// fileNameEditBox
			// 
			this.fileNameEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fileNameEditBox.BackColor = System.Drawing.Color.Gainsboro;
			this.fileNameEditBox.BoardColor = System.Drawing.SystemColors.ControlDark;
			this.fileNameEditBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileNameEditBox.Location = new System.Drawing.Point(608, 0);
			this.fileNameEditBox.Name = "fileNameEditBox";
			this.fileNameEditBox.ReadOnly = true;
			this.fileNameEditBox.Size = new System.Drawing.Size(325, 26);
			this.fileNameEditBox.TabIndex = 50;
			this.fileNameEditBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chanEditbox
			// 
			this.chanEditbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chanEditbox.BackColor = System.Drawing.Color.OldLace;
			this.chanEditbox.BoardColor = System.Drawing.SystemColors.ControlDark;
			this.chanEditbox.ContextMenu = this.dummyContextMenu;
			this.chanEditbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chanEditbox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.chanEditbox.Location = new System.Drawing.Point(606, 28);
			this.chanEditbox.Name = "chanEditbox";
			this.chanEditbox.ReadOnly = true;
			this.chanEditbox.Size = new System.Drawing.Size(164, 21);
			this.chanEditbox.TabIndex = 51;
			this.chanEditbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// unittagbox
			// 
			this.unittagbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.unittagbox.BackColor = System.Drawing.Color.OldLace;
			this.unittagbox.BoardColor = System.Drawing.SystemColors.ControlDark;
			this.unittagbox.ContextMenu = this.dummyContextMenu;
			this.unittagbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.unittagbox.Location = new System.Drawing.Point(767, 28);
			this.unittagbox.Name = "unittagbox";
			this.unittagbox.ReadOnly = true;
			this.unittagbox.Size = new System.Drawing.Size(164, 21);
			this.unittagbox.TabIndex = 52;
			this.unittagbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// editEx9
			// 
			this.editEx9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.editEx9.BackColor = System.Drawing.SystemColors.Window;
			this.editEx9.BoardColor = System.Drawing.SystemColors.ControlDark;
			this.editEx9.ContextMenu = this.dummyContextMenu;
			this.editEx9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editEx9.Location = new System.Drawing.Point(714, 599);
			this.editEx9.Name = "editEx9";
			this.editEx9.ReadOnly = true;
			this.editEx9.Size = new System.Drawing.Size(109, 20);
			this.editEx9.TabIndex = 58;
			// 
			// editEx8
			// 
			this.editEx8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.editEx8.BackColor = System.Drawing.SystemColors.Window;
			this.editEx8.BoardColor = System.Drawing.SystemColors.ControlDark;
			this.editEx8.ContextMenu = this.dummyContextMenu;
			this.editEx8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editEx8.Location = new System.Drawing.Point(600, 599);
			this.editEx8.Name = "editEx8";
			this.editEx8.ReadOnly = true;
			this.editEx8.Size = new System.Drawing.Size(115, 20);
			this.editEx8.TabIndex = 57;
			this.editEx8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// editEx7
			// 
			this.editEx7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.editEx7.BackColor = System.Drawing.Color.Orange;
			this.editEx7.BoardColor = System.Drawing.SystemColors.ControlDark;
			this.editEx7.ContextMenu = this.dummyContextMenu;
			this.editEx7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editEx7.Location = new System.Drawing.Point(764, 580);
			this.editEx7.Name = "editEx7";
			this.editEx7.ReadOnly = true;
			this.editEx7.Size = new System.Drawing.Size(167, 20);
			this.editEx7.TabIndex = 56;
			this.editEx7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// editEx6
			// 
			this.editEx6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.editEx6.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.editEx6.BoardColor = System.Drawing.SystemColors.ControlDark;
			this.editEx6.ContextMenu = this.dummyContextMenu;
			this.editEx6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editEx6.Location = new System.Drawing.Point(600, 580);
			this.editEx6.Name = "editEx6";
			this.editEx6.ReadOnly = true;
			this.editEx6.Size = new System.Drawing.Size(167, 20);
			this.editEx6.TabIndex = 55;
			this.editEx6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// widgetUpdateTimer
			// 
			this.widgetUpdateTimer.Interval = 1000;
			this.widgetUpdateTimer.Tick += new System.EventHandler(this.widgetUpdateTimer_Tick);
			// 
			// trendUpdateTimer
			// 
			this.trendUpdateTimer.Tick += new System.EventHandler(this.trendUpdateTimer_Tick);
			// 
			// supervisizetimer
			// 
			this.supervisizetimer.Interval = 1000;
			this.supervisizetimer.Tick += new System.EventHandler(this.supervisizetimer_Tick);
			// 
			// synchronizecheckBox
			// 
			this.synchronizecheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.synchronizecheckBox.Location = new System.Drawing.Point(830, 600);
			this.synchronizecheckBox.Name = "synchronizecheckBox";
			this.synchronizecheckBox.Size = new System.Drawing.Size(98, 18);
			this.synchronizecheckBox.TabIndex = 61;
			this.synchronizecheckBox.Text = "Synchronize";
			this.synchronizecheckBox.CheckedChanged += new System.EventHandler(this.synchronizecheckBox_CheckedChanged);
			// 
			// memoryChecktimer
			// 
			this.memoryChecktimer.Enabled = true;
			this.memoryChecktimer.Interval = 1000;
			this.memoryChecktimer.Tick += new System.EventHandler(this.memoryChecktimer_Tick);
			// 
			// viewWidgetUpdatetimer
			// 
			this.viewWidgetUpdatetimer.Interval = 1000;
			this.viewWidgetUpdatetimer.Tick += new System.EventHandler(this.viewWidgetUpdatetimer_Tick);
			// 
			// viewTrendUpdatetimer
			// 
			this.viewTrendUpdatetimer.Tick += new System.EventHandler(this.viewTrendUpdatetimer_Tick);
		}
	}
}
