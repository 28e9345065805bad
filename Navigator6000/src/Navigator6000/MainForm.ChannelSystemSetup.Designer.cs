namespace Navigator6000
{
    partial class MainForm
    {
        private void InitializeComponentPart5()
        {
            this.degcheckBox.Location = new System.Drawing.Point(249, 15);
            this.degcheckBox.Name = "degcheckBox";
            this.degcheckBox.Size = new System.Drawing.Size(51, 18);
            this.degcheckBox.TabIndex = 19;
            this.degcheckBox.Text = "degC";
            this.degcheckBox.UseVisualStyleBackColor = true;
            this.degcheckBox.CheckedChanged += new System.EventHandler(this.typecomboBox_SelectedIndexChanged);
            // 
            // thermotypelabel
            // 
            this.thermotypelabel.AutoSize = true;
            this.thermotypelabel.Location = new System.Drawing.Point(26, 1);
            this.thermotypelabel.Name = "thermotypelabel";
            this.thermotypelabel.Size = new System.Drawing.Size(30, 14);
            this.thermotypelabel.TabIndex = 12;
            this.thermotypelabel.Text = "Type";
            // 
            // netedgetrigcheckBox
            // 
            this.netedgetrigcheckBox.AutoSize = true;
            this.netedgetrigcheckBox.Location = new System.Drawing.Point(128, 15);
            this.netedgetrigcheckBox.Name = "netedgetrigcheckBox";
            this.netedgetrigcheckBox.Size = new System.Drawing.Size(93, 18);
            this.netedgetrigcheckBox.TabIndex = 24;
            this.netedgetrigcheckBox.Text = "Neg Edge Trig";
            this.netedgetrigcheckBox.UseVisualStyleBackColor = true;
            this.netedgetrigcheckBox.Visible = false;
            this.netedgetrigcheckBox.CheckStateChanged += new System.EventHandler(this.netedgetrigcheckBox_CheckStateChanged);
            // 
            // typecomboBox
            // 
            this.typecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typecomboBox.FormattingEnabled = true;
            this.typecomboBox.Items.AddRange(new object[] {
            "0.125V",
            "0.25V",
            "0.5V",
            "1.0V",
            "3.0V",
            "6.0V",
            "12.0V",
            "24.0V",
            "4-20mA",
            "0-20mA",
            "10-50mA",
            "Dry Contact",
            "J",
            "K",
            "T",
            "S",
            "E",
            "N",
            "B",
            "10cu",
            "100pt 385",
            "100pt 392",
            "200pt 385",
            "200pt 392",
            "120ni",
            "100ni",
            "1000ni"});
            this.typecomboBox.Location = new System.Drawing.Point(10, 17);
            this.typecomboBox.Name = "typecomboBox";
            this.typecomboBox.Size = new System.Drawing.Size(97, 22);
            this.typecomboBox.TabIndex = 17;
            this.typecomboBox.SelectedIndexChanged += new System.EventHandler(this.typecomboBox_SelectedIndexChanged);
            // 
            // chansetupsplitbtn
            // 
            this.chansetupsplitbtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chansetupsplitbtn.BackColor = System.Drawing.Color.Black;
            this.chansetupsplitbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chansetupsplitbtn.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.chansetupsplitbtn.Location = new System.Drawing.Point(1, 46);
            this.chansetupsplitbtn.Name = "chansetupsplitbtn";
            this.chansetupsplitbtn.Size = new System.Drawing.Size(569, 1);
            this.chansetupsplitbtn.TabIndex = 20;
            this.chansetupsplitbtn.UseVisualStyleBackColor = false;
            // 
            // channeltypecomboBox
            // 
            this.channeltypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.channeltypecomboBox.FormattingEnabled = true;
            this.channeltypecomboBox.Items.AddRange(new object[] {
            "Linear",
            "Ind. Square Root",
            "Resistance",
            "Thermocouple",
            "RTD",
            "Calculated",
            "Conditional",
            "Totalize",
            "Gated Timer",
            "Frequency",
            "UnAssigned",
            "Moving Avg",
            "Energy"});
            this.channeltypecomboBox.Location = new System.Drawing.Point(8, 18);
            this.channeltypecomboBox.Name = "channeltypecomboBox";
            this.channeltypecomboBox.Size = new System.Drawing.Size(159, 22);
            this.channeltypecomboBox.TabIndex = 16;
            this.channeltypecomboBox.SelectedIndexChanged += new System.EventHandler(this.channeltypecomboBox_SelectedIndexChanged);
            // 
            // channeltypelabel
            // 
            this.channeltypelabel.AutoSize = true;
            this.channeltypelabel.Location = new System.Drawing.Point(49, 2);
            this.channeltypelabel.Name = "channeltypelabel";
            this.channeltypelabel.Size = new System.Drawing.Size(72, 14);
            this.channeltypelabel.TabIndex = 11;
            this.channeltypelabel.Text = "Channel Type";
            // 
            // chancalpanel
            // 
            this.chancalpanel.BackColor = System.Drawing.SystemColors.Control;
            this.chancalpanel.Location = new System.Drawing.Point(3, 50);
            this.chancalpanel.Name = "chancalpanel";
            this.chancalpanel.Size = new System.Drawing.Size(490, 233);
            this.chancalpanel.TabIndex = 27;
            // 
            // scalepanel
            // 
            this.scalepanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scalepanel.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.scalepanel.Controls.Add(this.highlabel);
            this.scalepanel.Controls.Add(this.midlabel);
            this.scalepanel.Controls.Add(this.hightextBox);
            this.scalepanel.Controls.Add(this.midtextBox);
            this.scalepanel.Controls.Add(this.lowtextBox);
            this.scalepanel.Controls.Add(this.lowlabel);
            this.scalepanel.Controls.Add(this.scalelabel);
            this.scalepanel.Location = new System.Drawing.Point(1, 72);
            this.scalepanel.Name = "scalepanel";
            this.scalepanel.Size = new System.Drawing.Size(339, 57);
            this.scalepanel.TabIndex = 16;
            // 
            // highlabel
            // 
            this.highlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.highlabel.AutoSize = true;
            this.highlabel.Location = new System.Drawing.Point(272, 18);
            this.highlabel.Name = "highlabel";
            this.highlabel.Size = new System.Drawing.Size(28, 14);
            this.highlabel.TabIndex = 16;
            this.highlabel.Text = "High";
            // 
            // midlabel
            // 
            this.midlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.midlabel.AutoSize = true;
            this.midlabel.Location = new System.Drawing.Point(154, 18);
            this.midlabel.Name = "midlabel";
            this.midlabel.Size = new System.Drawing.Size(23, 14);
            this.midlabel.TabIndex = 15;
            this.midlabel.Text = "Mid";
            // 
            // hightextBox
            // 
            this.hightextBox.Location = new System.Drawing.Point(242, 34);
            this.hightextBox.Name = "hightextBox";
            this.hightextBox.Size = new System.Drawing.Size(84, 20);
            this.hightextBox.TabIndex = 14;
            this.hightextBox.TextChanged += new System.EventHandler(this.hightextBox_TextChanged);
            this.hightextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lowtextBox_KeyPress);
            // 
            // midtextBox
            // 
            this.midtextBox.Location = new System.Drawing.Point(126, 34);
            this.midtextBox.Name = "midtextBox";
            this.midtextBox.Size = new System.Drawing.Size(84, 20);
            this.midtextBox.TabIndex = 13;
            this.midtextBox.TextChanged += new System.EventHandler(this.midtextBox_TextChanged);
            this.midtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lowtextBox_KeyPress);
            // 
            // lowtextBox
            // 
            this.lowtextBox.Location = new System.Drawing.Point(6, 34);
            this.lowtextBox.Name = "lowtextBox";
            this.lowtextBox.Size = new System.Drawing.Size(84, 20);
            this.lowtextBox.TabIndex = 12;
            this.lowtextBox.TextChanged += new System.EventHandler(this.lowtextBox_TextChanged);
            this.lowtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lowtextBox_KeyPress);
            // 
            // lowlabel
            // 
            this.lowlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lowlabel.AutoSize = true;
            this.lowlabel.Location = new System.Drawing.Point(36, 18);
            this.lowlabel.Name = "lowlabel";
            this.lowlabel.Size = new System.Drawing.Size(29, 14);
            this.lowlabel.TabIndex = 11;
            this.lowlabel.Text = "Low";
            // 
            // scalelabel
            // 
            this.scalelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scalelabel.AutoSize = true;
            this.scalelabel.Location = new System.Drawing.Point(129, 4);
            this.scalelabel.Name = "scalelabel";
            this.scalelabel.Size = new System.Drawing.Size(34, 14);
            this.scalelabel.TabIndex = 10;
            this.scalelabel.Text = "Scale";
            // 
            // widgetpanel
            // 
            this.widgetpanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.widgetpanel.BackColor = System.Drawing.Color.Transparent;
            this.widgetpanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.widgetpanel.Controls.Add(this.backcolorpanel);
            this.widgetpanel.Controls.Add(this.pencolorpanel);
            this.widgetpanel.Controls.Add(this.backcolorlabel);
            this.widgetpanel.Controls.Add(this.pencolorlabel);
            this.widgetpanel.Location = new System.Drawing.Point(349, 2);
            this.widgetpanel.Name = "widgetpanel";
            this.widgetpanel.Size = new System.Drawing.Size(224, 127);
            this.widgetpanel.TabIndex = 15;
            // 
            // backcolorpanel
            // 
            this.backcolorpanel.BackColor = System.Drawing.Color.PaleTurquoise;
            this.backcolorpanel.Controls.Add(this.backcolorpictureBox);
            this.backcolorpanel.Location = new System.Drawing.Point(102, 77);
            this.backcolorpanel.Name = "backcolorpanel";
            this.backcolorpanel.Size = new System.Drawing.Size(96, 31);
            this.backcolorpanel.TabIndex = 19;
            // 
            // backcolorpictureBox
            // 
            this.backcolorpictureBox.Image = global::Navigator6000.Properties.Resources.button_background_1;
            this.backcolorpictureBox.Location = new System.Drawing.Point(16, 3);
            this.backcolorpictureBox.Name = "backcolorpictureBox";
            this.backcolorpictureBox.Size = new System.Drawing.Size(63, 24);
            this.backcolorpictureBox.TabIndex = 0;
            this.backcolorpictureBox.TabStop = false;
            this.backcolorpictureBox.Click += new System.EventHandler(this.backcolorpictureBox_Click);
            // 
            // pencolorpanel
            // 
            this.pencolorpanel.BackColor = System.Drawing.Color.PaleTurquoise;
            this.pencolorpanel.Controls.Add(this.pencolorpictureBox);
            this.pencolorpanel.Location = new System.Drawing.Point(104, 24);
            this.pencolorpanel.Name = "pencolorpanel";
            this.pencolorpanel.Size = new System.Drawing.Size(96, 31);
            this.pencolorpanel.TabIndex = 18;
            // 
            // pencolorpictureBox
            // 
            this.pencolorpictureBox.Image = global::Navigator6000.Properties.Resources.button_graphic_up;
            this.pencolorpictureBox.Location = new System.Drawing.Point(14, 3);
            this.pencolorpictureBox.Name = "pencolorpictureBox";
            this.pencolorpictureBox.Size = new System.Drawing.Size(68, 24);
            this.pencolorpictureBox.TabIndex = 0;
            this.pencolorpictureBox.TabStop = false;
            this.pencolorpictureBox.Click += new System.EventHandler(this.pencolorpictureBox_Click);
            // 
            // backcolorlabel
            // 
            this.backcolorlabel.AutoSize = true;
            this.backcolorlabel.Location = new System.Drawing.Point(0, 86);
            this.backcolorlabel.Name = "backcolorlabel";
            this.backcolorlabel.Size = new System.Drawing.Size(93, 14);
            this.backcolorlabel.TabIndex = 17;
            this.backcolorlabel.Text = "Background Color";
            // 
            // pencolorlabel
            // 
            this.pencolorlabel.AutoSize = true;
            this.pencolorlabel.Location = new System.Drawing.Point(2, 32);
            this.pencolorlabel.Name = "pencolorlabel";
            this.pencolorlabel.Size = new System.Drawing.Size(53, 14);
            this.pencolorlabel.TabIndex = 16;
            this.pencolorlabel.Text = "Pen Color";
            // 
            // decpointcomboBox
            // 
            this.decpointcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decpointcomboBox.FormattingEnabled = true;
            this.decpointcomboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.decpointcomboBox.Location = new System.Drawing.Point(260, 48);
            this.decpointcomboBox.Name = "decpointcomboBox";
            this.decpointcomboBox.Size = new System.Drawing.Size(53, 22);
            this.decpointcomboBox.TabIndex = 14;
            this.decpointcomboBox.SelectedIndexChanged += new System.EventHandler(this.decpointcomboBox_SelectedIndexChanged);
            // 
            // decpintslabel
            // 
            this.decpintslabel.AutoSize = true;
            this.decpintslabel.Location = new System.Drawing.Point(257, 33);
            this.decpintslabel.Name = "decpintslabel";
            this.decpintslabel.Size = new System.Drawing.Size(52, 14);
            this.decpintslabel.TabIndex = 13;
            this.decpintslabel.Text = "Dec Point";
            // 
            // engunitstextBox
            // 
            this.engunitstextBox.Location = new System.Drawing.Point(133, 50);
            this.engunitstextBox.Name = "engunitstextBox";
            this.engunitstextBox.Size = new System.Drawing.Size(100, 20);
            this.engunitstextBox.TabIndex = 12;
            this.engunitstextBox.TextChanged += new System.EventHandler(this.engunitstextBox_TextChanged);
            // 
            // engunitlabel
            // 
            this.engunitlabel.AutoSize = true;
            this.engunitlabel.Location = new System.Drawing.Point(155, 33);
            this.engunitlabel.Name = "engunitlabel";
            this.engunitlabel.Size = new System.Drawing.Size(52, 14);
            this.engunitlabel.TabIndex = 11;
            this.engunitlabel.Text = "Eng Units";
            // 
            // pttagtextBox
            // 
            this.pttagtextBox.Location = new System.Drawing.Point(9, 50);
            this.pttagtextBox.Name = "pttagtextBox";
            this.pttagtextBox.Size = new System.Drawing.Size(100, 20);
            this.pttagtextBox.TabIndex = 10;
            this.pttagtextBox.TextChanged += new System.EventHandler(this.pttagtextBox_TextChanged);
            // 
            // pttaglabel
            // 
            this.pttaglabel.AutoSize = true;
            this.pttaglabel.Location = new System.Drawing.Point(6, 33);
            this.pttaglabel.Name = "pttaglabel";
            this.pttaglabel.Size = new System.Drawing.Size(50, 14);
            this.pttaglabel.TabIndex = 9;
            this.pttaglabel.Text = "Point Tag";
            // 
            // chanalarmenablecheckBox
            // 
            this.chanalarmenablecheckBox.AutoSize = true;
            this.chanalarmenablecheckBox.Location = new System.Drawing.Point(245, 6);
            this.chanalarmenablecheckBox.Name = "chanalarmenablecheckBox";
            this.chanalarmenablecheckBox.Size = new System.Drawing.Size(95, 18);
            this.chanalarmenablecheckBox.TabIndex = 8;
            this.chanalarmenablecheckBox.Text = "Alarms Enable";
            this.chanalarmenablecheckBox.UseVisualStyleBackColor = true;
            this.chanalarmenablecheckBox.CheckStateChanged += new System.EventHandler(this.chanalarmenablecheckBox_CheckStateChanged);
            // 
            // chanenablecheckBox
            // 
            this.chanenablecheckBox.AutoSize = true;
            this.chanenablecheckBox.Location = new System.Drawing.Point(158, 6);
            this.chanenablecheckBox.Name = "chanenablecheckBox";
            this.chanenablecheckBox.Size = new System.Drawing.Size(58, 18);
            this.chanenablecheckBox.TabIndex = 7;
            this.chanenablecheckBox.Text = "Enable";
            this.chanenablecheckBox.UseVisualStyleBackColor = true;
            this.chanenablecheckBox.CheckStateChanged += new System.EventHandler(this.chanenablecheckBox_CheckStateChanged);
            // 
            // chancomboBox
            // 
            this.chancomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chancomboBox.FormattingEnabled = true;
            this.chancomboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18"});
            this.chancomboBox.Location = new System.Drawing.Point(67, 4);
            this.chancomboBox.Name = "chancomboBox";
            this.chancomboBox.Size = new System.Drawing.Size(53, 22);
            this.chancomboBox.TabIndex = 6;
            this.chancomboBox.SelectedIndexChanged += new System.EventHandler(this.chancomboBox_SelectedIndexChanged);
            // 
            // chanlabel
            // 
            this.chanlabel.AutoSize = true;
            this.chanlabel.Location = new System.Drawing.Point(6, 7);
            this.chanlabel.Name = "chanlabel";
            this.chanlabel.Size = new System.Drawing.Size(46, 14);
            this.chanlabel.TabIndex = 5;
            this.chanlabel.Text = "Channel";
            // 
            // configsystemtabPage
            // 
            this.configsystemtabPage.BackColor = System.Drawing.Color.Transparent;
            this.configsystemtabPage.Controls.Add(this.modbuspanel);
            this.configsystemtabPage.Controls.Add(this.userAdminpanel);
            this.configsystemtabPage.Controls.Add(this.activesyncpanel);
            this.configsystemtabPage.Controls.Add(this.ntpenablecheckBox);
            this.configsystemtabPage.Controls.Add(this.ntpiptextBox);
            this.configsystemtabPage.Controls.Add(this.menutimeoutcomboBox);
            this.configsystemtabPage.Controls.Add(this.ntpiplabel);
            this.configsystemtabPage.Controls.Add(this.menutimeoutlabe);
            this.configsystemtabPage.Controls.Add(this.configautosavecheckBox);
            this.configsystemtabPage.Controls.Add(this.languagecomboBox);
            this.configsystemtabPage.Controls.Add(this.languagelabel);
            this.configsystemtabPage.Controls.Add(this.panel4);
            this.configsystemtabPage.Controls.Add(this.ambgroupBox);
            this.configsystemtabPage.Controls.Add(this.networkpanel);
            this.configsystemtabPage.Controls.Add(this.hzrejectcheckBox);
            this.configsystemtabPage.Controls.Add(this.mouseptenablecheckBox);
            this.configsystemtabPage.Controls.Add(this.hrformatcheckBox);
            this.configsystemtabPage.Controls.Add(this.dateformatcomboBox);
            this.configsystemtabPage.Controls.Add(this.dateformatlabel);
            this.configsystemtabPage.Controls.Add(this.unittagtextBox);
            this.configsystemtabPage.Controls.Add(this.unittaglabel);
            this.configsystemtabPage.Location = new System.Drawing.Point(4, 23);
            this.configsystemtabPage.Name = "configsystemtabPage";
            this.configsystemtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.configsystemtabPage.Size = new System.Drawing.Size(642, 465);
            this.configsystemtabPage.TabIndex = 1;
            this.configsystemtabPage.Text = "System";
            this.configsystemtabPage.UseVisualStyleBackColor = true;
            // 
            // modbuspanel
            // 
            this.modbuspanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.modbuspanel.BackColor = System.Drawing.Color.RosyBrown;
            this.modbuspanel.Controls.Add(this.modbusbaudratecomboBox);
            this.modbuspanel.Controls.Add(this.modbusbaudratelabel);
            this.modbuspanel.Controls.Add(this.modbusidnumericUpDown);
            this.modbuspanel.Controls.Add(this.modbusidlabel);
            this.modbuspanel.Controls.Add(this.modbuslabel);
            this.modbuspanel.Location = new System.Drawing.Point(320, 399);
            this.modbuspanel.Name = "modbuspanel";
            this.modbuspanel.Size = new System.Drawing.Size(316, 60);
            this.modbuspanel.TabIndex = 37;
            // 
            // modbusbaudratecomboBox
            // 
            this.modbusbaudratecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modbusbaudratecomboBox.FormattingEnabled = true;
            this.modbusbaudratecomboBox.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.modbusbaudratecomboBox.Location = new System.Drawing.Point(215, 16);
            this.modbusbaudratecomboBox.Name = "modbusbaudratecomboBox";
            this.modbusbaudratecomboBox.Size = new System.Drawing.Size(93, 22);
            this.modbusbaudratecomboBox.TabIndex = 54;
            this.modbusbaudratecomboBox.SelectedIndexChanged += new System.EventHandler(this.modbusbaudratecomboBox_SelectedIndexChanged);
            // 
            // modbusbaudratelabel
            // 
            this.modbusbaudratelabel.AutoSize = true;
            this.modbusbaudratelabel.Location = new System.Drawing.Point(148, 20);
            this.modbusbaudratelabel.Name = "modbusbaudratelabel";
            this.modbusbaudratelabel.Size = new System.Drawing.Size(54, 14);
            this.modbusbaudratelabel.TabIndex = 3;
            this.modbusbaudratelabel.Text = "BaudRate";
            // 
            // modbusidnumericUpDown
            // 
            this.modbusidnumericUpDown.Location = new System.Drawing.Point(36, 18);
            this.modbusidnumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.modbusidnumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.modbusidnumericUpDown.Name = "modbusidnumericUpDown";
            this.modbusidnumericUpDown.Size = new System.Drawing.Size(52, 20);
            this.modbusidnumericUpDown.TabIndex = 2;
            this.modbusidnumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.modbusidnumericUpDown.ValueChanged += new System.EventHandler(this.modbusidnumericUpDown_ValueChanged);
            // 
            // modbusidlabel
            // 
            this.modbusidlabel.AutoSize = true;
            this.modbusidlabel.Location = new System.Drawing.Point(9, 20);
            this.modbusidlabel.Name = "modbusidlabel";
            this.modbusidlabel.Size = new System.Drawing.Size(16, 14);
            this.modbusidlabel.TabIndex = 1;
            this.modbusidlabel.Text = "ID";
            // 
            // modbuslabel
            // 
            this.modbuslabel.AutoSize = true;
            this.modbuslabel.Location = new System.Drawing.Point(129, 4);
            this.modbuslabel.Name = "modbuslabel";
            this.modbuslabel.Size = new System.Drawing.Size(46, 14);
            this.modbuslabel.TabIndex = 0;
            this.modbuslabel.Text = "ModBus";
            // 
            // userAdminpanel
            // 
            this.userAdminpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.userAdminpanel.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.userAdminpanel.BackgroundImage = global::Navigator6000.Properties.Resources.user_setup;
            this.userAdminpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.userAdminpanel.Controls.Add(this.pwretriescomboBox);
            this.userAdminpanel.Controls.Add(this.pwretrieslabel);
            this.userAdminpanel.Controls.Add(this.pwenablecheckBox);
            this.userAdminpanel.Controls.Add(this.userdelete);
            this.userAdminpanel.Controls.Add(this.userupdatebtn);
            this.userAdminpanel.Controls.Add(this.useraddbtn);
            this.userAdminpanel.Controls.Add(this.useroldpwtextBox);
            this.userAdminpanel.Controls.Add(this.useroldpwlabel);
            this.userAdminpanel.Controls.Add(this.userpwtextBox);
            this.userAdminpanel.Controls.Add(this.usepwlabel);
            this.userAdminpanel.Controls.Add(this.userlistBox);
            this.userAdminpanel.Controls.Add(this.button7);
            this.userAdminpanel.Controls.Add(this.userexpiredateTimePicker);
            this.userAdminpanel.Controls.Add(this.userexpirelabel);
            this.userAdminpanel.Controls.Add(this.userautologoutcomboBox);
            this.userAdminpanel.Controls.Add(this.userautologoutlabel);
            this.userAdminpanel.Controls.Add(this.useractivecheckBox);
            this.userAdminpanel.Controls.Add(this.userlevelcomboBox);
            this.userAdminpanel.Controls.Add(this.userlevellabel);
            this.userAdminpanel.Controls.Add(this.useridtextBox);
            this.userAdminpanel.Controls.Add(this.useridlabel);
            this.userAdminpanel.Location = new System.Drawing.Point(3, 183);
            this.userAdminpanel.Name = "userAdminpanel";
            this.userAdminpanel.Size = new System.Drawing.Size(311, 276);
            this.userAdminpanel.TabIndex = 36;
            // 
            // pwretriescomboBox
            // 
            this.pwretriescomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pwretriescomboBox.FormattingEnabled = true;
            this.pwretriescomboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.pwretriescomboBox.Location = new System.Drawing.Point(236, 146);
            this.pwretriescomboBox.Name = "pwretriescomboBox";
            this.pwretriescomboBox.Size = new System.Drawing.Size(61, 22);
            this.pwretriescomboBox.TabIndex = 53;
            this.pwretriescomboBox.SelectedIndexChanged += new System.EventHandler(this.pwretriescomboBox_SelectedIndexChanged);
            // 
            // pwretrieslabel
            // 
            this.pwretrieslabel.AutoSize = true;
            this.pwretrieslabel.Location = new System.Drawing.Point(244, 132);
            this.pwretrieslabel.Name = "pwretrieslabel";
            this.pwretrieslabel.Size = new System.Drawing.Size(44, 14);
            this.pwretrieslabel.TabIndex = 52;
            this.pwretrieslabel.Text = "Retries:";
            // 
            // pwenablecheckBox
            // 
            this.pwenablecheckBox.AutoSize = true;
            this.pwenablecheckBox.Location = new System.Drawing.Point(236, 101);
            this.pwenablecheckBox.Name = "pwenablecheckBox";
            this.pwenablecheckBox.Size = new System.Drawing.Size(58, 18);
            this.pwenablecheckBox.TabIndex = 51;
            this.pwenablecheckBox.Text = "Enable";
            this.pwenablecheckBox.UseVisualStyleBackColor = true;
            this.pwenablecheckBox.CheckedChanged += new System.EventHandler(this.pwenablecheckBox_CheckedChanged);
            // 
            // userdelete
            // 
            this.userdelete.Location = new System.Drawing.Point(139, 154);
            this.userdelete.Name = "userdelete";
            this.userdelete.Size = new System.Drawing.Size(75, 23);
            this.userdelete.TabIndex = 50;
            this.userdelete.Text = "Delete";
            this.userdelete.UseVisualStyleBackColor = true;
            this.userdelete.Click += new System.EventHandler(this.userdelete_Click);
            // 
            // userupdatebtn
            // 
            this.userupdatebtn.Location = new System.Drawing.Point(139, 130);
            this.userupdatebtn.Name = "userupdatebtn";
            this.userupdatebtn.Size = new System.Drawing.Size(75, 23);
            this.userupdatebtn.TabIndex = 49;
            this.userupdatebtn.Text = "Update";
            this.userupdatebtn.UseVisualStyleBackColor = true;
            this.userupdatebtn.Click += new System.EventHandler(this.userupdatebtn_Click);
            // 
            // useraddbtn
            // 
            this.useraddbtn.Location = new System.Drawing.Point(139, 106);
            this.useraddbtn.Name = "useraddbtn";
            this.useraddbtn.Size = new System.Drawing.Size(75, 23);
            this.useraddbtn.TabIndex = 48;
            this.useraddbtn.Text = "Add";
            this.useraddbtn.UseVisualStyleBackColor = true;
            this.useraddbtn.Click += new System.EventHandler(this.useraddbtn_Click);
            // 
            // useroldpwtextBox
            // 
            this.useroldpwtextBox.Location = new System.Drawing.Point(9, 211);
            this.useroldpwtextBox.Name = "useroldpwtextBox";
            this.useroldpwtextBox.PasswordChar = '*';
            this.useroldpwtextBox.Size = new System.Drawing.Size(127, 20);
            this.useroldpwtextBox.TabIndex = 47;
            // 
            // useroldpwlabel
            // 
            this.useroldpwlabel.AutoSize = true;
            this.useroldpwlabel.Location = new System.Drawing.Point(26, 196);
            this.useroldpwlabel.Name = "useroldpwlabel";
            this.useroldpwlabel.Size = new System.Drawing.Size(76, 14);
            this.useroldpwlabel.TabIndex = 46;
            this.useroldpwlabel.Text = "Old Password";
            // 
            // userpwtextBox
            // 
            this.userpwtextBox.Location = new System.Drawing.Point(158, 211);
            this.userpwtextBox.Name = "userpwtextBox";
            this.userpwtextBox.PasswordChar = '*';
            this.userpwtextBox.Size = new System.Drawing.Size(127, 20);
            this.userpwtextBox.TabIndex = 45;
            // 
            // usepwlabel
            // 
            this.usepwlabel.AutoSize = true;
            this.usepwlabel.Location = new System.Drawing.Point(184, 196);
            this.usepwlabel.Name = "usepwlabel";
            this.usepwlabel.Size = new System.Drawing.Size(57, 14);
            this.usepwlabel.TabIndex = 44;
            this.usepwlabel.Text = "Password";
            // 
            // userlistBox
            // 
            this.userlistBox.FormattingEnabled = true;
            this.userlistBox.ItemHeight = 14;
            this.userlistBox.Location = new System.Drawing.Point(3, 98);
            this.userlistBox.Name = "userlistBox";
            this.userlistBox.Size = new System.Drawing.Size(130, 88);
            this.userlistBox.TabIndex = 43;
            this.userlistBox.SelectedIndexChanged += new System.EventHandler(this.userlistBox_SelectedIndexChanged);
            // 
            // button7
            // 
            this.button7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.button7.BackColor = System.Drawing.Color.Black;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.button7.Location = new System.Drawing.Point(1, 94);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(307, 1);
            this.button7.TabIndex = 42;
            this.button7.UseVisualStyleBackColor = false;
            // 
            // userexpiredateTimePicker
            // 
            this.userexpiredateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.userexpiredateTimePicker.Location = new System.Drawing.Point(153, 69);
            this.userexpiredateTimePicker.Name = "userexpiredateTimePicker";
            this.userexpiredateTimePicker.Size = new System.Drawing.Size(138, 20);
            this.userexpiredateTimePicker.TabIndex = 41;
            // 
            // userexpirelabel
            // 
            this.userexpirelabel.AutoSize = true;
            this.userexpirelabel.Location = new System.Drawing.Point(191, 52);
            this.userexpirelabel.Name = "userexpirelabel";
            this.userexpirelabel.Size = new System.Drawing.Size(46, 14);
            this.userexpirelabel.TabIndex = 40;
            this.userexpirelabel.Text = "Expires:";
            // 
            // userautologoutcomboBox
            // 
            this.userautologoutcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userautologoutcomboBox.FormattingEnabled = true;
            this.userautologoutcomboBox.Items.AddRange(new object[] {
            "0",
            "2",
            "5",
            "10",
            "15",
            "30"});
            this.userautologoutcomboBox.Location = new System.Drawing.Point(9, 67);
            this.userautologoutcomboBox.Name = "userautologoutcomboBox";
            this.userautologoutcomboBox.Size = new System.Drawing.Size(82, 22);
            this.userautologoutcomboBox.TabIndex = 39;
            // 
            // userautologoutlabel
            // 
            this.userautologoutlabel.AutoSize = true;
            this.userautologoutlabel.Location = new System.Drawing.Point(3, 52);
            this.userautologoutlabel.Name = "userautologoutlabel";
            this.userautologoutlabel.Size = new System.Drawing.Size(117, 14);
            this.userautologoutlabel.TabIndex = 38;
            this.userautologoutlabel.Text = "Auto Logout (Minutes):";
            // 
            // useractivecheckBox
            // 
            this.useractivecheckBox.AutoSize = true;
            this.useractivecheckBox.Location = new System.Drawing.Point(234, 11);
            this.useractivecheckBox.Name = "useractivecheckBox";
            this.useractivecheckBox.Size = new System.Drawing.Size(57, 18);
            this.useractivecheckBox.TabIndex = 37;
            this.useractivecheckBox.Text = "Active";
            this.useractivecheckBox.UseVisualStyleBackColor = true;
            // 
            // userlevelcomboBox
            // 
            this.userlevelcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userlevelcomboBox.FormattingEnabled = true;
            this.userlevelcomboBox.Location = new System.Drawing.Point(124, 23);
            this.userlevelcomboBox.Name = "userlevelcomboBox";
            this.userlevelcomboBox.Size = new System.Drawing.Size(90, 22);
            this.userlevelcomboBox.TabIndex = 36;
            // 
            // userlevellabel
            // 
            this.userlevellabel.AutoSize = true;
            this.userlevellabel.Location = new System.Drawing.Point(77, 25);
            this.userlevellabel.Name = "userlevellabel";
            this.userlevellabel.Size = new System.Drawing.Size(36, 14);
            this.userlevellabel.TabIndex = 35;
            this.userlevellabel.Text = "Level:";
            // 
            // useridtextBox
            // 
            this.useridtextBox.Location = new System.Drawing.Point(120, 1);
            this.useridtextBox.Name = "useridtextBox";
            this.useridtextBox.Size = new System.Drawing.Size(74, 20);
            this.useridtextBox.TabIndex = 34;
            // 
            // useridlabel
            // 
            this.useridlabel.AutoSize = true;
            this.useridlabel.Location = new System.Drawing.Point(79, 3);
            this.useridlabel.Name = "useridlabel";
            this.useridlabel.Size = new System.Drawing.Size(33, 14);
            this.useridlabel.TabIndex = 8;
            this.useridlabel.Text = "User:";
            // 
            // activesyncpanel
            // 
            this.activesyncpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.activesyncpanel.BackColor = System.Drawing.Color.Thistle;
            this.activesyncpanel.BackgroundImage = global::Navigator6000.Properties.Resources.synch_password;
            this.activesyncpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.activesyncpanel.Controls.Add(this.activesyncpwenablecheckBox);
            this.activesyncpanel.Controls.Add(this.confirmactivesyncpwtextBox);
            this.activesyncpanel.Controls.Add(this.confirmactivepwlabel);
            this.activesyncpanel.Controls.Add(this.activesyncpwtextBox);
            this.activesyncpanel.Controls.Add(this.activesyncpwlabel);
            this.activesyncpanel.Controls.Add(this.activesynclabel);
            this.activesyncpanel.Location = new System.Drawing.Point(356, 151);
            this.activesyncpanel.Name = "activesyncpanel";
            this.activesyncpanel.Size = new System.Drawing.Size(278, 88);
            this.activesyncpanel.TabIndex = 35;
            // 
            // activesyncpwenablecheckBox
            // 
            this.activesyncpwenablecheckBox.AutoSize = true;
            this.activesyncpwenablecheckBox.Location = new System.Drawing.Point(108, 23);
            this.activesyncpwenablecheckBox.Name = "activesyncpwenablecheckBox";
            this.activesyncpwenablecheckBox.Size = new System.Drawing.Size(58, 18);
            this.activesyncpwenablecheckBox.TabIndex = 20;
            this.activesyncpwenablecheckBox.Text = "Enalbe";
            this.activesyncpwenablecheckBox.UseVisualStyleBackColor = true;
            // 
            // confirmactivesyncpwtextBox
            // 
            this.confirmactivesyncpwtextBox.Location = new System.Drawing.Point(134, 57);
            this.confirmactivesyncpwtextBox.Name = "confirmactivesyncpwtextBox";
            this.confirmactivesyncpwtextBox.PasswordChar = '*';
            this.confirmactivesyncpwtextBox.Size = new System.Drawing.Size(125, 20);
            this.confirmactivesyncpwtextBox.TabIndex = 14;
            // 
            // confirmactivepwlabel
            // 
            this.confirmactivepwlabel.AutoSize = true;
            this.confirmactivepwlabel.Location = new System.Drawing.Point(143, 44);
            this.confirmactivepwlabel.Name = "confirmactivepwlabel";
            this.confirmactivepwlabel.Size = new System.Drawing.Size(97, 14);
            this.confirmactivepwlabel.TabIndex = 13;
            this.confirmactivepwlabel.Text = "Confirm Password";
            // 
            // activesyncpwtextBox
            // 
            this.activesyncpwtextBox.Location = new System.Drawing.Point(3, 57);
            this.activesyncpwtextBox.Name = "activesyncpwtextBox";
            this.activesyncpwtextBox.PasswordChar = '*';
            this.activesyncpwtextBox.Size = new System.Drawing.Size(125, 20);
            this.activesyncpwtextBox.TabIndex = 12;
            // 
            // activesyncpwlabel
            // 
            this.activesyncpwlabel.AutoSize = true;
            this.activesyncpwlabel.Location = new System.Drawing.Point(14, 44);
            this.activesyncpwlabel.Name = "activesyncpwlabel";
            this.activesyncpwlabel.Size = new System.Drawing.Size(57, 14);
            this.activesyncpwlabel.TabIndex = 9;
            this.activesyncpwlabel.Text = "Password";
            // 
            // activesynclabel
            // 
            this.activesynclabel.AutoSize = true;
            this.activesynclabel.Location = new System.Drawing.Point(65, 6);
            this.activesynclabel.Name = "activesynclabel";
            this.activesynclabel.Size = new System.Drawing.Size(63, 14);
            this.activesynclabel.TabIndex = 8;
            this.activesynclabel.Text = "AcitveSync";
            // 
            // ntpenablecheckBox
            // 
            this.ntpenablecheckBox.AutoSize = true;
            this.ntpenablecheckBox.Location = new System.Drawing.Point(197, 128);
            this.ntpenablecheckBox.Name = "ntpenablecheckBox";
            this.ntpenablecheckBox.Size = new System.Drawing.Size(119, 18);
            this.ntpenablecheckBox.TabIndex = 34;
            this.ntpenablecheckBox.Text = "Time Server Enable";
            this.ntpenablecheckBox.UseVisualStyleBackColor = true;
            this.ntpenablecheckBox.CheckedChanged += new System.EventHandler(this.ntpenablecheckBox_CheckedChanged);
            // 
            // ntpiptextBox
            // 
            this.ntpiptextBox.Location = new System.Drawing.Point(250, 152);
            this.ntpiptextBox.Name = "ntpiptextBox";
            this.ntpiptextBox.Size = new System.Drawing.Size(100, 20);
            this.ntpiptextBox.TabIndex = 33;
            this.ntpiptextBox.TextChanged += new System.EventHandler(this.ntpiptextBox_TextChanged);
            // 
            // menutimeoutcomboBox
            // 
            this.menutimeoutcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.menutimeoutcomboBox.FormattingEnabled = true;
            this.menutimeoutcomboBox.Items.AddRange(new object[] {
            "60",
            "90",
            "120",
            "150",
            "180",
            "210",
            "240",
            "270",
            "300"});
            this.menutimeoutcomboBox.Location = new System.Drawing.Point(206, 96);
            this.menutimeoutcomboBox.Name = "menutimeoutcomboBox";
            this.menutimeoutcomboBox.Size = new System.Drawing.Size(90, 22);
            this.menutimeoutcomboBox.TabIndex = 31;
            this.menutimeoutcomboBox.SelectedIndexChanged += new System.EventHandler(this.menutimeoutcomboBox_SelectedIndexChanged);
            // 
            // ntpiplabel
            // 
            this.ntpiplabel.AutoSize = true;
            this.ntpiplabel.Location = new System.Drawing.Point(194, 155);
            this.ntpiplabel.Name = "ntpiplabel";
            this.ntpiplabel.Size = new System.Drawing.Size(37, 14);
            this.ntpiplabel.TabIndex = 32;
            this.ntpiplabel.Text = "NTPip:";
            // 
            // menutimeoutlabe
            // 
            this.menutimeoutlabe.AutoSize = true;
            this.menutimeoutlabe.Location = new System.Drawing.Point(203, 80);
            this.menutimeoutlabe.Name = "menutimeoutlabe";
            this.menutimeoutlabe.Size = new System.Drawing.Size(102, 14);
            this.menutimeoutlabe.TabIndex = 30;
            this.menutimeoutlabe.Text = "Menu Timeout (sec)";
            // 
            // configautosavecheckBox
            // 
            this.configautosavecheckBox.AutoSize = true;
            this.configautosavecheckBox.Location = new System.Drawing.Point(3, 94);
            this.configautosavecheckBox.Name = "configautosavecheckBox";
            this.configautosavecheckBox.Size = new System.Drawing.Size(148, 18);
            this.configautosavecheckBox.TabIndex = 29;
            this.configautosavecheckBox.Text = "Config Auto Save  Enable";
            this.configautosavecheckBox.UseVisualStyleBackColor = true;
            this.configautosavecheckBox.Visible = false;
            // 
            // languagecomboBox
            // 
            this.languagecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languagecomboBox.FormattingEnabled = true;
            this.languagecomboBox.Items.AddRange(new object[] {
            "MM/dd/yyyy",
            "dd/MM/yyyy"});
            this.languagecomboBox.Location = new System.Drawing.Point(100, 28);
            this.languagecomboBox.Name = "languagecomboBox";
            this.languagecomboBox.Size = new System.Drawing.Size(90, 22);
            this.languagecomboBox.TabIndex = 28;
            this.languagecomboBox.SelectedIndexChanged += new System.EventHandler(this.languagecomboBox_SelectedIndexChanged);
            this.languagecomboBox.DropDown += new System.EventHandler(this.languagecomboBox_DropDown);
            // 
            // languagelabel
            // 
            this.languagelabel.AutoSize = true;
            this.languagelabel.Location = new System.Drawing.Point(113, 14);
            this.languagelabel.Name = "languagelabel";
            this.languagelabel.Size = new System.Drawing.Size(55, 14);
            this.languagelabel.TabIndex = 27;
            this.languagelabel.Text = "Language";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel4.Controls.Add(this.displayleveltrackBar);
            this.panel4.Controls.Add(this.displayhighlabel);
            this.panel4.Controls.Add(this.displaylowlabel);
            this.panel4.Controls.Add(this.displaylightlevellabel);
            this.panel4.Controls.Add(this.bklightleveltrackBar);
            this.panel4.Controls.Add(this.bklighthighlabel);
            this.panel4.Controls.Add(this.bklightlowlabel);
            this.panel4.Controls.Add(this.bklightlevellabel);
            this.panel4.Controls.Add(this.mainbkcolorlabel);
            this.panel4.Controls.Add(this.mainbkcolorpanel);
            this.panel4.Controls.Add(this.bklighttimeoutcomboBox);
            this.panel4.Controls.Add(this.bklighttimeoutlabel);
            this.panel4.Controls.Add(this.bklightenablecheckBox);
            this.panel4.Location = new System.Drawing.Point(320, 242);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(316, 151);
            this.panel4.TabIndex = 24;
            // 
            // displayleveltrackBar
            // 
            this.displayleveltrackBar.Location = new System.Drawing.Point(140, 106);
            this.displayleveltrackBar.Maximum = 5;
            this.displayleveltrackBar.Name = "displayleveltrackBar";
            this.displayleveltrackBar.Size = new System.Drawing.Size(169, 45);
            this.displayleveltrackBar.TabIndex = 34;
            this.displayleveltrackBar.Scroll += new System.EventHandler(this.displayleveltrackBar_Scroll);
            // 
            // displayhighlabel
            // 
            this.displayhighlabel.AutoSize = true;
            this.displayhighlabel.Location = new System.Drawing.Point(280, 89);
            this.displayhighlabel.Name = "displayhighlabel";
            this.displayhighlabel.Size = new System.Drawing.Size(28, 14);
            this.displayhighlabel.TabIndex = 33;
            this.displayhighlabel.Text = "High";
            // 
            // displaylowlabel
            // 
            this.displaylowlabel.AutoSize = true;
            this.displaylowlabel.Location = new System.Drawing.Point(145, 89);
            this.displaylowlabel.Name = "displaylowlabel";
            this.displaylowlabel.Size = new System.Drawing.Size(29, 14);
            this.displaylowlabel.TabIndex = 32;
            this.displaylowlabel.Text = "Low";
            // 
            // displaylightlevellabel
            // 
            this.displaylightlevellabel.AutoSize = true;
            this.displaylightlevellabel.Location = new System.Drawing.Point(184, 75);
            this.displaylightlevellabel.Name = "displaylightlevellabel";
            this.displaylightlevellabel.Size = new System.Drawing.Size(97, 14);
            this.displaylightlevellabel.TabIndex = 31;
            this.displaylightlevellabel.Text = "Display Light Level";
            // 
            // bklightleveltrackBar
            // 
            this.bklightleveltrackBar.Location = new System.Drawing.Point(140, 31);
            this.bklightleveltrackBar.Maximum = 5;
            this.bklightleveltrackBar.Name = "bklightleveltrackBar";
            this.bklightleveltrackBar.Size = new System.Drawing.Size(169, 45);
            this.bklightleveltrackBar.TabIndex = 30;
            this.bklightleveltrackBar.Scroll += new System.EventHandler(this.bklightleveltrackBar_Scroll);
            // 
            // bklighthighlabel
            // 
            this.bklighthighlabel.AutoSize = true;
            this.bklighthighlabel.Location = new System.Drawing.Point(280, 14);
            this.bklighthighlabel.Name = "bklighthighlabel";
            this.bklighthighlabel.Size = new System.Drawing.Size(28, 14);
            this.bklighthighlabel.TabIndex = 29;
            this.bklighthighlabel.Text = "High";
            // 
            // bklightlowlabel
            // 
            this.bklightlowlabel.AutoSize = true;
            this.bklightlowlabel.Location = new System.Drawing.Point(145, 14);
            this.bklightlowlabel.Name = "bklightlowlabel";
            this.bklightlowlabel.Size = new System.Drawing.Size(29, 14);
            this.bklightlowlabel.TabIndex = 28;
            this.bklightlowlabel.Text = "Low";
            // 
            // bklightlevellabel
            // 
            this.bklightlevellabel.AutoSize = true;
            this.bklightlevellabel.Location = new System.Drawing.Point(184, 1);
            this.bklightlevellabel.Name = "bklightlevellabel";
            this.bklightlevellabel.Size = new System.Drawing.Size(86, 14);
            this.bklightlevellabel.TabIndex = 27;
            this.bklightlevellabel.Text = "Back Light Level";
            // 
            // mainbkcolorlabel
            // 
            this.mainbkcolorlabel.AutoSize = true;
            this.mainbkcolorlabel.Location = new System.Drawing.Point(4, 90);
            this.mainbkcolorlabel.Name = "mainbkcolorlabel";
            this.mainbkcolorlabel.Size = new System.Drawing.Size(84, 14);
            this.mainbkcolorlabel.TabIndex = 26;
            this.mainbkcolorlabel.Text = "Main Back Color";
            // 
            // mainbkcolorpanel
            // 
            this.mainbkcolorpanel.BackColor = System.Drawing.Color.PaleTurquoise;
            this.mainbkcolorpanel.Controls.Add(this.mainbkcolorpictureBox);
            this.mainbkcolorpanel.Location = new System.Drawing.Point(5, 107);
            this.mainbkcolorpanel.Name = "mainbkcolorpanel";
            this.mainbkcolorpanel.Size = new System.Drawing.Size(96, 31);
            this.mainbkcolorpanel.TabIndex = 25;
            // 
            // mainbkcolorpictureBox
            // 
            this.mainbkcolorpictureBox.Image = global::Navigator6000.Properties.Resources.button_background_1;
            this.mainbkcolorpictureBox.Location = new System.Drawing.Point(14, 3);
            this.mainbkcolorpictureBox.Name = "mainbkcolorpictureBox";
            this.mainbkcolorpictureBox.Size = new System.Drawing.Size(68, 24);
            this.mainbkcolorpictureBox.TabIndex = 0;
            this.mainbkcolorpictureBox.TabStop = false;
            this.mainbkcolorpictureBox.Click += new System.EventHandler(this.mainbkcolorpictureBox_Click);
            // 
            // bklighttimeoutcomboBox
            // 
            this.bklighttimeoutcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bklighttimeoutcomboBox.FormattingEnabled = true;
            this.bklighttimeoutcomboBox.Items.AddRange(new object[] {
            "0",
            "2",
            "5",
            "10",
            "20",
            "30",
            "60"});
            this.bklighttimeoutcomboBox.Location = new System.Drawing.Point(7, 56);
            this.bklighttimeoutcomboBox.Name = "bklighttimeoutcomboBox";
            this.bklighttimeoutcomboBox.Size = new System.Drawing.Size(94, 22);
            this.bklighttimeoutcomboBox.TabIndex = 24;
            this.bklighttimeoutcomboBox.SelectedIndexChanged += new System.EventHandler(this.bklighttimeoutcomboBox_SelectedIndexChanged);
            // 
            // bklighttimeoutlabel
            // 
            this.bklighttimeoutlabel.AutoSize = true;
            this.bklighttimeoutlabel.Location = new System.Drawing.Point(4, 39);
            this.bklighttimeoutlabel.Name = "bklighttimeoutlabel";
            this.bklighttimeoutlabel.Size = new System.Drawing.Size(97, 14);
            this.bklighttimeoutlabel.TabIndex = 23;
            this.bklighttimeoutlabel.Text = "Back Light Timeout";
            // 
            // bklightenablecheckBox
            // 
            this.bklightenablecheckBox.AutoSize = true;
            this.bklightenablecheckBox.Location = new System.Drawing.Point(7, 10);
            this.bklightenablecheckBox.Name = "bklightenablecheckBox";
            this.bklightenablecheckBox.Size = new System.Drawing.Size(111, 18);
            this.bklightenablecheckBox.TabIndex = 22;
            this.bklightenablecheckBox.Text = "Back Light Enable";
            this.bklightenablecheckBox.UseVisualStyleBackColor = true;
            this.bklightenablecheckBox.CheckedChanged += new System.EventHandler(this.bklightenablecheckBox_CheckedChanged);
            // 
            // ambgroupBox
            // 
            this.ambgroupBox.BackColor = System.Drawing.Color.Thistle;
            this.ambgroupBox.Controls.Add(this.ambdegcheckBox);
            this.ambgroupBox.Controls.Add(this.amboffsetcomboBox);
            this.ambgroupBox.Controls.Add(this.amboffsetlabel);
            this.ambgroupBox.Location = new System.Drawing.Point(3, 118);
            this.ambgroupBox.Name = "ambgroupBox";
            this.ambgroupBox.Size = new System.Drawing.Size(182, 59);
            this.ambgroupBox.TabIndex = 23;
            this.ambgroupBox.TabStop = false;
            this.ambgroupBox.Text = "Ambient Temp Compensation";
            // 
            // ambdegcheckBox
            // 
            this.ambdegcheckBox.AutoSize = true;
            this.ambdegcheckBox.Location = new System.Drawing.Point(103, 32);
            this.ambdegcheckBox.Name = "ambdegcheckBox";
            this.ambdegcheckBox.Size = new System.Drawing.Size(55, 18);
            this.ambdegcheckBox.TabIndex = 20;
            this.ambdegcheckBox.Text = "Deg-F";
            this.ambdegcheckBox.UseVisualStyleBackColor = true;
            this.ambdegcheckBox.CheckedChanged += new System.EventHandler(this.ambdegcheckBox_CheckedChanged);
            // 
            // amboffsetcomboBox
            // 
            this.amboffsetcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.amboffsetcomboBox.FormattingEnabled = true;
            this.amboffsetcomboBox.Items.AddRange(new object[] {
            "+3.0",
            "+2.5",
            "+2.0",
            "+1.5",
            "+1.0",
            "+0.5",
            "0",
            "-0.5",
            "-1.0",
            "-1.5",
            "-2.0",
            "-2.5",
            "-3.0"});
            this.amboffsetcomboBox.Location = new System.Drawing.Point(13, 32);
            this.amboffsetcomboBox.Name = "amboffsetcomboBox";
            this.amboffsetcomboBox.Size = new System.Drawing.Size(71, 22);
            this.amboffsetcomboBox.TabIndex = 19;
            this.amboffsetcomboBox.SelectedIndexChanged += new System.EventHandler(this.amboffsetcomboBox_SelectedIndexChanged);
            // 
            // amboffsetlabel
            // 
            this.amboffsetlabel.AutoSize = true;
            this.amboffsetlabel.Location = new System.Drawing.Point(10, 15);
            this.amboffsetlabel.Name = "amboffsetlabel";
            this.amboffsetlabel.Size = new System.Drawing.Size(38, 14);
            this.amboffsetlabel.TabIndex = 7;
            this.amboffsetlabel.Text = "Offset";
            // 
            // networkpanel
            // 
            this.networkpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.networkpanel.BackColor = System.Drawing.Color.MintCream;
            this.networkpanel.BackgroundImage = global::Navigator6000.Properties.Resources.network_ip_button;
            this.networkpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.networkpanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.networkpanel.Controls.Add(this.smtppwtextBox);
            this.networkpanel.Controls.Add(this.smtppwsublabel);
            this.networkpanel.Controls.Add(this.smtppwlabel);
            this.networkpanel.Controls.Add(this.smtpidtextBox);
            this.networkpanel.Controls.Add(this.smtpidsublabel);
            this.networkpanel.Controls.Add(this.smtpidlabel);
            this.networkpanel.Controls.Add(this.smtpiptextBox);
            this.networkpanel.Controls.Add(this.smtpipsublabel);
            this.networkpanel.Controls.Add(this.smtpiplabel);
            this.networkpanel.Controls.Add(this.emailtotextBox);
            this.networkpanel.Controls.Add(this.emailtolabel);
            this.networkpanel.Controls.Add(this.emailfromtextBox);
            this.networkpanel.Controls.Add(this.emailfromlabel);
            this.networkpanel.Location = new System.Drawing.Point(341, 14);
            this.networkpanel.Name = "networkpanel";
            this.networkpanel.Size = new System.Drawing.Size(298, 134);
            this.networkpanel.TabIndex = 22;
            // 
            // smtppwtextBox
            // 
            this.smtppwtextBox.Location = new System.Drawing.Point(191, 76);
            this.smtppwtextBox.Name = "smtppwtextBox";
            this.smtppwtextBox.Size = new System.Drawing.Size(100, 20);
            this.smtppwtextBox.TabIndex = 29;
            this.smtppwtextBox.TextChanged += new System.EventHandler(this.smtppwtextBox_TextChanged);
            // 
            // smtppwsublabel
            // 
            this.smtppwsublabel.AutoSize = true;
            this.smtppwsublabel.Location = new System.Drawing.Point(121, 84);
            this.smtppwsublabel.Name = "smtppwsublabel";
            this.smtppwsublabel.Size = new System.Drawing.Size(57, 14);
            this.smtppwsublabel.TabIndex = 28;
            this.smtppwsublabel.Text = "Password";
            // 
            // smtppwlabel
            // 
            this.smtppwlabel.AutoSize = true;
            this.smtppwlabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smtppwlabel.Location = new System.Drawing.Point(121, 70);
            this.smtppwlabel.Name = "smtppwlabel";
            this.smtppwlabel.Size = new System.Drawing.Size(38, 14);
            this.smtppwlabel.TabIndex = 27;
            this.smtppwlabel.Text = "SMTP";
            // 
            // smtpidtextBox
            // 
            this.smtpidtextBox.Location = new System.Drawing.Point(191, 44);
            this.smtpidtextBox.Name = "smtpidtextBox";
            this.smtpidtextBox.Size = new System.Drawing.Size(100, 20);
            this.smtpidtextBox.TabIndex = 26;
            this.smtpidtextBox.TextChanged += new System.EventHandler(this.smtpidtextBox_TextChanged);
            // 
            // smtpidsublabel
            // 
            this.smtpidsublabel.AutoSize = true;
            this.smtpidsublabel.Location = new System.Drawing.Point(121, 52);
            this.smtpidsublabel.Name = "smtpidsublabel";
            this.smtpidsublabel.Size = new System.Drawing.Size(38, 14);
            this.smtpidsublabel.TabIndex = 25;
            this.smtpidsublabel.Text = "UserId";
            // 
            // smtpidlabel
            // 
            this.smtpidlabel.AutoSize = true;
            this.smtpidlabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smtpidlabel.Location = new System.Drawing.Point(121, 38);
            this.smtpidlabel.Name = "smtpidlabel";
            this.smtpidlabel.Size = new System.Drawing.Size(38, 14);
            this.smtpidlabel.TabIndex = 24;
            this.smtpidlabel.Text = "SMTP";
            // 
            // smtpiptextBox
            // 
            this.smtpiptextBox.Location = new System.Drawing.Point(191, 10);
            this.smtpiptextBox.Name = "smtpiptextBox";
            this.smtpiptextBox.Size = new System.Drawing.Size(100, 20);
            this.smtpiptextBox.TabIndex = 23;
            this.smtpiptextBox.TextChanged += new System.EventHandler(this.smtpiptextBox_TextChanged);
            // 
            // smtpipsublabel
            // 
            this.smtpipsublabel.AutoSize = true;
            this.smtpipsublabel.Location = new System.Drawing.Point(121, 18);
            this.smtpipsublabel.Name = "smtpipsublabel";
            this.smtpipsublabel.Size = new System.Drawing.Size(47, 14);
            this.smtpipsublabel.TabIndex = 22;
            this.smtpipsublabel.Text = "address";
            // 
            // smtpiplabel
            // 
            this.smtpiplabel.AutoSize = true;
            this.smtpiplabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smtpiplabel.Location = new System.Drawing.Point(121, 4);
            this.smtpiplabel.Name = "smtpiplabel";
            this.smtpiplabel.Size = new System.Drawing.Size(51, 14);
            this.smtpiplabel.TabIndex = 21;
            this.smtpiplabel.Text = "SMTP ip";
            // 
            // emailtotextBox
            // 
            this.emailtotextBox.Location = new System.Drawing.Point(5, 106);
            this.emailtotextBox.Name = "emailtotextBox";
            this.emailtotextBox.Size = new System.Drawing.Size(100, 20);
            this.emailtotextBox.TabIndex = 20;
            this.emailtotextBox.TextChanged += new System.EventHandler(this.emailtotextBox_TextChanged);
            // 
            // emailtolabel
            // 
            this.emailtolabel.AutoSize = true;
            this.emailtolabel.Location = new System.Drawing.Point(4, 89);
            this.emailtolabel.Name = "emailtolabel";
            this.emailtolabel.Size = new System.Drawing.Size(21, 14);
            this.emailtolabel.TabIndex = 19;
            this.emailtolabel.Text = "To:";
            // 
            // emailfromtextBox
            // 
            this.emailfromtextBox.Location = new System.Drawing.Point(3, 64);
            this.emailfromtextBox.Name = "emailfromtextBox";
            this.emailfromtextBox.Size = new System.Drawing.Size(100, 20);
            this.emailfromtextBox.TabIndex = 18;
            this.emailfromtextBox.TextChanged += new System.EventHandler(this.emailfromtextBox_TextChanged);
            // 
            // emailfromlabel
            // 
            this.emailfromlabel.AutoSize = true;
            this.emailfromlabel.Location = new System.Drawing.Point(2, 47);
            this.emailfromlabel.Name = "emailfromlabel";
            this.emailfromlabel.Size = new System.Drawing.Size(34, 14);
            this.emailfromlabel.TabIndex = 16;
            this.emailfromlabel.Text = "From:";
            // 
            // hzrejectcheckBox
            // 
            this.hzrejectcheckBox.AutoSize = true;
            this.hzrejectcheckBox.Location = new System.Drawing.Point(3, 74);
            this.hzrejectcheckBox.Name = "hzrejectcheckBox";
            this.hzrejectcheckBox.Size = new System.Drawing.Size(102, 18);
            this.hzrejectcheckBox.TabIndex = 21;
            this.hzrejectcheckBox.Text = "50/60 Hz Reject";
            this.hzrejectcheckBox.UseVisualStyleBackColor = true;
            this.hzrejectcheckBox.CheckedChanged += new System.EventHandler(this.hzrejectcheckBox_CheckedChanged);
            // 
            // mouseptenablecheckBox
            // 
            this.mouseptenablecheckBox.AutoSize = true;
            this.mouseptenablecheckBox.Location = new System.Drawing.Point(3, 54);
            this.mouseptenablecheckBox.Name = "mouseptenablecheckBox";
            this.mouseptenablecheckBox.Size = new System.Drawing.Size(119, 18);
            this.mouseptenablecheckBox.TabIndex = 20;
            this.mouseptenablecheckBox.Text = "Mouse Point Enable";
            this.mouseptenablecheckBox.UseVisualStyleBackColor = true;
            this.mouseptenablecheckBox.CheckedChanged += new System.EventHandler(this.mouseptenablecheckBox_CheckedChanged);
            // 
            // hrformatcheckBox
            // 
            this.hrformatcheckBox.AutoSize = true;
            this.hrformatcheckBox.Location = new System.Drawing.Point(206, 58);
            this.hrformatcheckBox.Name = "hrformatcheckBox";
            this.hrformatcheckBox.Size = new System.Drawing.Size(88, 18);
            this.hrformatcheckBox.TabIndex = 19;
            this.hrformatcheckBox.Text = "24 Hr Format";
            this.hrformatcheckBox.UseVisualStyleBackColor = true;
            this.hrformatcheckBox.CheckedChanged += new System.EventHandler(this.hrformatcheckBox_CheckedChanged);
            // 
            // dateformatcomboBox
            // 
            this.dateformatcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dateformatcomboBox.FormattingEnabled = true;
            this.dateformatcomboBox.Items.AddRange(new object[] {
            "MM/dd/yyyy",
            "dd/MM/yyyy"});
            this.dateformatcomboBox.Location = new System.Drawing.Point(206, 28);
            this.dateformatcomboBox.Name = "dateformatcomboBox";
            this.dateformatcomboBox.Size = new System.Drawing.Size(90, 22);
            this.dateformatcomboBox.TabIndex = 18;
            this.dateformatcomboBox.SelectedIndexChanged += new System.EventHandler(this.dateformatcomboBox_SelectedIndexChanged);
            // 
            // dateformatlabel
            // 
            this.dateformatlabel.AutoSize = true;
            this.dateformatlabel.Location = new System.Drawing.Point(215, 14);
            this.dateformatlabel.Name = "dateformatlabel";
            this.dateformatlabel.Size = new System.Drawing.Size(65, 14);
            this.dateformatlabel.TabIndex = 17;
            this.dateformatlabel.Text = "Date Format";
            // 
            // unittagtextBox
            // 
            this.unittagtextBox.Location = new System.Drawing.Point(3, 28);
            this.unittagtextBox.Name = "unittagtextBox";
            this.unittagtextBox.Size = new System.Drawing.Size(91, 20);
            this.unittagtextBox.TabIndex = 11;
            this.unittagtextBox.TextChanged += new System.EventHandler(this.unittagtextBox_TextChanged);
            // 
            // unittaglabel
            // 
            this.unittaglabel.AutoSize = true;
            this.unittaglabel.Location = new System.Drawing.Point(14, 14);
            this.unittaglabel.Name = "unittaglabel";
            this.unittaglabel.Size = new System.Drawing.Size(45, 14);
            this.unittaglabel.TabIndex = 6;
            this.unittaglabel.Text = "Unit Tag";
            // 
            // configalarmtabPage
            // 
            this.configalarmtabPage.Controls.Add(this.contactsetuphScrollBar);
            this.configalarmtabPage.Controls.Add(this.contactsetupbottompanel);
            this.configalarmtabPage.Controls.Add(this.masteralarmpanel);
            this.configalarmtabPage.Controls.Add(this.configalarmpanel);
            this.configalarmtabPage.Location = new System.Drawing.Point(4, 23);
            this.configalarmtabPage.Name = "configalarmtabPage";
            this.configalarmtabPage.Size = new System.Drawing.Size(642, 465);
            this.configalarmtabPage.TabIndex = 2;
            this.configalarmtabPage.Text = "Alarm";
            this.configalarmtabPage.UseVisualStyleBackColor = true;
            // 
            // contactsetuphScrollBar
            // 
            this.contactsetuphScrollBar.Location = new System.Drawing.Point(373, 403);
            this.contactsetuphScrollBar.Maximum = 150;
            this.contactsetuphScrollBar.Name = "contactsetuphScrollBar";
            this.contactsetuphScrollBar.Size = new System.Drawing.Size(264, 17);
            this.contactsetuphScrollBar.TabIndex = 25;
            this.contactsetuphScrollBar.Visible = false;
            this.contactsetuphScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.contactsetuphScrollBar_Scroll);
            // 
            // contactsetupbottompanel
            // 
            this.contactsetupbottompanel.BackColor = System.Drawing.Color.Transparent;
            this.contactsetupbottompanel.Controls.Add(this.contactcancelbtn);
            this.contactsetupbottompanel.Controls.Add(this.contactapplybtn);
            this.contactsetupbottompanel.Controls.Add(this.contactsetuptoppanel);
            this.contactsetupbottompanel.Controls.Add(this.contactmasterenablecheckBox);
            this.contactsetupbottompanel.Location = new System.Drawing.Point(373, 60);
            this.contactsetupbottompanel.Name = "contactsetupbottompanel";
            this.contactsetupbottompanel.Size = new System.Drawing.Size(264, 343);
            this.contactsetupbottompanel.TabIndex = 24;
            this.contactsetupbottompanel.Visible = false;
            // 
            // contactcancelbtn
            // 
            this.contactcancelbtn.Location = new System.Drawing.Point(189, 314);
            this.contactcancelbtn.Name = "contactcancelbtn";
            this.contactcancelbtn.Size = new System.Drawing.Size(70, 23);
            this.contactcancelbtn.TabIndex = 23;
        }
    }
}
