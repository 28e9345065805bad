namespace Navigator6000
{
    partial class MainForm
    {

        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btupsicheckBox.Location = new System.Drawing.Point(159, 7);
            this.btupsicheckBox.Name = "btupsicheckBox";
            this.btupsicheckBox.Size = new System.Drawing.Size(41, 18);
            this.btupsicheckBox.TabIndex = 23;
            this.btupsicheckBox.Text = "PSI";
            this.btupsicheckBox.UseVisualStyleBackColor = true;
            this.btupsicheckBox.CheckedChanged += new System.EventHandler(this.btupsicheckBox_CheckedChanged);
            // 
            // btupressuretextBox
            // 
            this.btupressuretextBox.Location = new System.Drawing.Point(74, 5);
            this.btupressuretextBox.Name = "btupressuretextBox";
            this.btupressuretextBox.Size = new System.Drawing.Size(68, 20);
            this.btupressuretextBox.TabIndex = 22;
            this.btupressuretextBox.TextChanged += new System.EventHandler(this.btupressuretextBox_TextChanged);
            this.btupressuretextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btudensitytextBox_KeyPress);
            // 
            // btupressurelabel
            // 
            this.btupressurelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btupressurelabel.AutoSize = true;
            this.btupressurelabel.Location = new System.Drawing.Point(14, 8);
            this.btupressurelabel.Name = "btupressurelabel";
            this.btupressurelabel.Size = new System.Drawing.Size(51, 14);
            this.btupressurelabel.TabIndex = 21;
            this.btupressurelabel.Text = "Pressure";
            // 
            // btudensitypanel
            // 
            this.btudensitypanel.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btudensitypanel.Controls.Add(this.btucalbtn);
            this.btudensitypanel.Controls.Add(this.btudunitcomboBox);
            this.btudensitypanel.Controls.Add(this.btudensitytextBox);
            this.btudensitypanel.Controls.Add(this.btudensitylabel);
            this.btudensitypanel.Location = new System.Drawing.Point(52, 80);
            this.btudensitypanel.Name = "btudensitypanel";
            this.btudensitypanel.Size = new System.Drawing.Size(424, 34);
            this.btudensitypanel.TabIndex = 24;
            // 
            // btucalbtn
            // 
            this.btucalbtn.Image = ((System.Drawing.Image)(resources.GetObject("btucalbtn.Image")));
            this.btucalbtn.Location = new System.Drawing.Point(310, 6);
            this.btucalbtn.Name = "btucalbtn";
            this.btucalbtn.Size = new System.Drawing.Size(56, 22);
            this.btucalbtn.TabIndex = 22;
            this.btucalbtn.UseVisualStyleBackColor = true;
            this.btucalbtn.Click += new System.EventHandler(this.btucalbtn_Click);
            // 
            // btudunitcomboBox
            // 
            this.btudunitcomboBox.FormattingEnabled = true;
            this.btudunitcomboBox.Items.AddRange(new object[] {
            "g/cm3",
            "kg/m3",
            "lb/ft3",
            "lb/gal"});
            this.btudunitcomboBox.Location = new System.Drawing.Point(183, 6);
            this.btudunitcomboBox.Name = "btudunitcomboBox";
            this.btudunitcomboBox.Size = new System.Drawing.Size(83, 22);
            this.btudunitcomboBox.TabIndex = 21;
            this.btudunitcomboBox.SelectedIndexChanged += new System.EventHandler(this.btudunitcomboBox_SelectedIndexChanged);
            // 
            // btudensitytextBox
            // 
            this.btudensitytextBox.Location = new System.Drawing.Point(74, 7);
            this.btudensitytextBox.Name = "btudensitytextBox";
            this.btudensitytextBox.Size = new System.Drawing.Size(68, 20);
            this.btudensitytextBox.TabIndex = 20;
            this.btudensitytextBox.TextChanged += new System.EventHandler(this.btudensitytextBox_TextChanged);
            this.btudensitytextBox.Leave += new System.EventHandler(this.btudensitytextBox_Leave);
            this.btudensitytextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btudensitytextBox_KeyPress);
            // 
            // btudensitylabel
            // 
            this.btudensitylabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btudensitylabel.AutoSize = true;
            this.btudensitylabel.Location = new System.Drawing.Point(14, 10);
            this.btudensitylabel.Name = "btudensitylabel";
            this.btudensitylabel.Size = new System.Drawing.Size(43, 14);
            this.btudensitylabel.TabIndex = 14;
            this.btudensitylabel.Text = "Density";
            // 
            // btuenergyunitpanel
            // 
            this.btuenergyunitpanel.BackColor = System.Drawing.Color.PaleTurquoise;
            this.btuenergyunitpanel.Controls.Add(this.btuenergyunitcomboBox);
            this.btuenergyunitpanel.Controls.Add(this.btueneryunitlabel);
            this.btuenergyunitpanel.Location = new System.Drawing.Point(348, 12);
            this.btuenergyunitpanel.Name = "btuenergyunitpanel";
            this.btuenergyunitpanel.Size = new System.Drawing.Size(124, 65);
            this.btuenergyunitpanel.TabIndex = 23;
            // 
            // btuenergyunitcomboBox
            // 
            this.btuenergyunitcomboBox.FormattingEnabled = true;
            this.btuenergyunitcomboBox.Items.AddRange(new object[] {
            "BTU/m",
            "BTU/hr",
            "MBH",
            "MW/hr",
            "kW/hr",
            "W/hr",
            "Joule/m",
            "Joule/hr",
            "KJ/m",
            "KJ/hr"});
            this.btuenergyunitcomboBox.Location = new System.Drawing.Point(23, 28);
            this.btuenergyunitcomboBox.Name = "btuenergyunitcomboBox";
            this.btuenergyunitcomboBox.Size = new System.Drawing.Size(83, 22);
            this.btuenergyunitcomboBox.TabIndex = 19;
            this.btuenergyunitcomboBox.SelectedIndexChanged += new System.EventHandler(this.btuenergyunitcomboBox_SelectedIndexChanged);
            // 
            // btueneryunitlabel
            // 
            this.btueneryunitlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btueneryunitlabel.AutoSize = true;
            this.btueneryunitlabel.Location = new System.Drawing.Point(26, 8);
            this.btueneryunitlabel.Name = "btueneryunitlabel";
            this.btueneryunitlabel.Size = new System.Drawing.Size(68, 14);
            this.btueneryunitlabel.TabIndex = 14;
            this.btueneryunitlabel.Text = "Energy Units";
            // 
            // btureturntempcomboBox
            // 
            this.btureturntempcomboBox.FormattingEnabled = true;
            this.btureturntempcomboBox.Items.AddRange(new object[] {
            "Chan1",
            "Chan2",
            "Chan3",
            "Chan4",
            "Chan5",
            "Chan6",
            "Chan7",
            "Chan8",
            "Chan9",
            "Chan10",
            "Chan11",
            "Chan12",
            "Chan13",
            "Chan14",
            "Chan15",
            "Chan16",
            "Chan17",
            "Chan18"});
            this.btureturntempcomboBox.Location = new System.Drawing.Point(126, Max_RecordOpcItems);
            this.btureturntempcomboBox.Name = "btureturntempcomboBox";
            this.btureturntempcomboBox.Size = new System.Drawing.Size(83, 22);
            this.btureturntempcomboBox.TabIndex = 22;
            this.btureturntempcomboBox.SelectedIndexChanged += new System.EventHandler(this.btureturntempcomboBox_SelectedIndexChanged);
            // 
            // btureturntemplabel
            // 
            this.btureturntemplabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btureturntemplabel.AutoSize = true;
            this.btureturntemplabel.Location = new System.Drawing.Point(45, 57);
            this.btureturntemplabel.Name = "btureturntemplabel";
            this.btureturntemplabel.Size = new System.Drawing.Size(67, 14);
            this.btureturntemplabel.TabIndex = 21;
            this.btureturntemplabel.Text = "Return Temp";
            // 
            // btusupplytempcomboBox
            // 
            this.btusupplytempcomboBox.FormattingEnabled = true;
            this.btusupplytempcomboBox.Items.AddRange(new object[] {
            "Chan1",
            "Chan2",
            "Chan3",
            "Chan4",
            "Chan5",
            "Chan6",
            "Chan7",
            "Chan8",
            "Chan9",
            "Chan10",
            "Chan11",
            "Chan12",
            "Chan13",
            "Chan14",
            "Chan15",
            "Chan16",
            "Chan17",
            "Chan18"});
            this.btusupplytempcomboBox.Location = new System.Drawing.Point(126, 29);
            this.btusupplytempcomboBox.Name = "btusupplytempcomboBox";
            this.btusupplytempcomboBox.Size = new System.Drawing.Size(83, 22);
            this.btusupplytempcomboBox.TabIndex = 20;
            this.btusupplytempcomboBox.SelectedIndexChanged += new System.EventHandler(this.btusupplytempcomboBox_SelectedIndexChanged);
            // 
            // btusupplytemplabel
            // 
            this.btusupplytemplabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btusupplytemplabel.AutoSize = true;
            this.btusupplytemplabel.Location = new System.Drawing.Point(44, 33);
            this.btusupplytemplabel.Name = "btusupplytemplabel";
            this.btusupplytemplabel.Size = new System.Drawing.Size(68, 14);
            this.btusupplytemplabel.TabIndex = 19;
            this.btusupplytemplabel.Text = "Supply Temp";
            // 
            // btuflowunitcomboBox
            // 
            this.btuflowunitcomboBox.FormattingEnabled = true;
            this.btuflowunitcomboBox.Items.AddRange(new object[] {
            "GPM",
            "m3/hr",
            "ft3/min"});
            this.btuflowunitcomboBox.Location = new System.Drawing.Point(222, 4);
            this.btuflowunitcomboBox.Name = "btuflowunitcomboBox";
            this.btuflowunitcomboBox.Size = new System.Drawing.Size(83, 22);
            this.btuflowunitcomboBox.TabIndex = 18;
            this.btuflowunitcomboBox.SelectedIndexChanged += new System.EventHandler(this.btuflowunitcomboBox_SelectedIndexChanged);
            // 
            // btuflowcomboBox
            // 
            this.btuflowcomboBox.FormattingEnabled = true;
            this.btuflowcomboBox.Items.AddRange(new object[] {
            "Chan1",
            "Chan2",
            "Chan3",
            "Chan4",
            "Chan5",
            "Chan6",
            "Chan7",
            "Chan8",
            "Chan9",
            "Chan10",
            "Chan11",
            "Chan12",
            "Chan13",
            "Chan14",
            "Chan15",
            "Chan16",
            "Chan17",
            "Chan18"});
            this.btuflowcomboBox.Location = new System.Drawing.Point(126, 4);
            this.btuflowcomboBox.Name = "btuflowcomboBox";
            this.btuflowcomboBox.Size = new System.Drawing.Size(83, 22);
            this.btuflowcomboBox.TabIndex = 17;
            this.btuflowcomboBox.SelectedIndexChanged += new System.EventHandler(this.btuflowcomboBox_SelectedIndexChanged);
            // 
            // btuflowlabel
            // 
            this.btuflowlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btuflowlabel.AutoSize = true;
            this.btuflowlabel.Location = new System.Drawing.Point(82, 12);
            this.btuflowlabel.Name = "btuflowlabel";
            this.btuflowlabel.Size = new System.Drawing.Size(31, 14);
            this.btuflowlabel.TabIndex = 13;
            this.btuflowlabel.Text = "Flow";
            // 
            // movingavgpanel
            // 
            this.movingavgpanel.BackColor = System.Drawing.Color.DarkGray;
            this.movingavgpanel.Controls.Add(this.movpowerupcheckBox);
            this.movingavgpanel.Controls.Add(this.movresetprintcheckBox);
            this.movingavgpanel.Controls.Add(this.movsynenablecheckBox);
            this.movingavgpanel.Controls.Add(this.movsampleminlabel);
            this.movingavgpanel.Controls.Add(this.movsampleintvltextBox);
            this.movingavgpanel.Controls.Add(this.movsampleintvllabel);
            this.movingavgpanel.Controls.Add(this.movbaseptcomboBox);
            this.movingavgpanel.Controls.Add(this.movbaseptlabel);
            this.movingavgpanel.Controls.Add(this.movresetsyncdateTimePicker);
            this.movingavgpanel.Controls.Add(this.movingresetsynclabel);
            this.movingavgpanel.Controls.Add(this.movingavgresetpanel);
            this.movingavgpanel.Location = new System.Drawing.Point(3, 57);
            this.movingavgpanel.Name = "movingavgpanel";
            this.movingavgpanel.Size = new System.Drawing.Size(564, 226);
            this.movingavgpanel.TabIndex = 11;
            // 
            // movpowerupcheckBox
            // 
            this.movpowerupcheckBox.AutoSize = true;
            this.movpowerupcheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.movpowerupcheckBox.Location = new System.Drawing.Point(306, 187);
            this.movpowerupcheckBox.Name = "movpowerupcheckBox";
            this.movpowerupcheckBox.Size = new System.Drawing.Size(105, 18);
            this.movpowerupcheckBox.TabIndex = 23;
            this.movpowerupcheckBox.Text = "Power Up Reset";
            this.movpowerupcheckBox.UseVisualStyleBackColor = true;
            this.movpowerupcheckBox.CheckedChanged += new System.EventHandler(this.movpowerupcheckBox_CheckedChanged);
            // 
            // movresetprintcheckBox
            // 
            this.movresetprintcheckBox.AutoSize = true;
            this.movresetprintcheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.movresetprintcheckBox.Location = new System.Drawing.Point(333, 153);
            this.movresetprintcheckBox.Name = "movresetprintcheckBox";
            this.movresetprintcheckBox.Size = new System.Drawing.Size(78, 18);
            this.movresetprintcheckBox.TabIndex = 22;
            this.movresetprintcheckBox.Text = "Reset Print";
            this.movresetprintcheckBox.UseVisualStyleBackColor = true;
            this.movresetprintcheckBox.CheckedChanged += new System.EventHandler(this.movresetprintcheckBox_CheckedChanged);
            // 
            // movsynenablecheckBox
            // 
            this.movsynenablecheckBox.AutoSize = true;
            this.movsynenablecheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.movsynenablecheckBox.Location = new System.Drawing.Point(325, 120);
            this.movsynenablecheckBox.Name = "movsynenablecheckBox";
            this.movsynenablecheckBox.Size = new System.Drawing.Size(86, 18);
            this.movsynenablecheckBox.TabIndex = 21;
            this.movsynenablecheckBox.Text = "Sync Enable";
            this.movsynenablecheckBox.UseVisualStyleBackColor = true;
            this.movsynenablecheckBox.CheckedChanged += new System.EventHandler(this.movsynenablecheckBox_CheckedChanged);
            // 
            // movsampleminlabel
            // 
            this.movsampleminlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movsampleminlabel.AutoSize = true;
            this.movsampleminlabel.Location = new System.Drawing.Point(178, 188);
            this.movsampleminlabel.Name = "movsampleminlabel";
            this.movsampleminlabel.Size = new System.Drawing.Size(23, 14);
            this.movsampleminlabel.TabIndex = 20;
            this.movsampleminlabel.Text = "Min";
            // 
            // movsampleintvltextBox
            // 
            this.movsampleintvltextBox.Location = new System.Drawing.Point(108, 185);
            this.movsampleintvltextBox.Name = "movsampleintvltextBox";
            this.movsampleintvltextBox.ReadOnly = true;
            this.movsampleintvltextBox.Size = new System.Drawing.Size(68, 20);
            this.movsampleintvltextBox.TabIndex = 19;
            // 
            // movsampleintvllabel
            // 
            this.movsampleintvllabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movsampleintvllabel.AutoSize = true;
            this.movsampleintvllabel.Location = new System.Drawing.Point(34, 191);
            this.movsampleintvllabel.Name = "movsampleintvllabel";
            this.movsampleintvllabel.Size = new System.Drawing.Size(64, 14);
            this.movsampleintvllabel.TabIndex = 18;
            this.movsampleintvllabel.Text = "Sample Intvl";
            // 
            // movbaseptcomboBox
            // 
            this.movbaseptcomboBox.FormattingEnabled = true;
            this.movbaseptcomboBox.Items.AddRange(new object[] {
            "NONE",
            "CH 01",
            "CH 02",
            "CH 03",
            "CH 04",
            "CH 05",
            "CH 06",
            "CH 07",
            "CH 08",
            "CH 09",
            "CH 10",
            "CH 11",
            "CH 12",
            "CH 13",
            "CH 14",
            "CH 15",
            "CH 16",
            "CH 17",
            "CH 18"});
            this.movbaseptcomboBox.Location = new System.Drawing.Point(108, 151);
            this.movbaseptcomboBox.Name = "movbaseptcomboBox";
            this.movbaseptcomboBox.Size = new System.Drawing.Size(83, 22);
            this.movbaseptcomboBox.TabIndex = 17;
            this.movbaseptcomboBox.SelectedIndexChanged += new System.EventHandler(this.movbaseptcomboBox_SelectedIndexChanged);
            // 
            // movbaseptlabel
            // 
            this.movbaseptlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movbaseptlabel.AutoSize = true;
            this.movbaseptlabel.Location = new System.Drawing.Point(34, 159);
            this.movbaseptlabel.Name = "movbaseptlabel";
            this.movbaseptlabel.Size = new System.Drawing.Size(58, 14);
            this.movbaseptlabel.TabIndex = 15;
            this.movbaseptlabel.Text = "Base Point";
            // 
            // movresetsyncdateTimePicker
            // 
            this.movresetsyncdateTimePicker.CustomFormat = "hh:mm:ss";
            this.movresetsyncdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.movresetsyncdateTimePicker.Location = new System.Drawing.Point(108, 115);
            this.movresetsyncdateTimePicker.Name = "movresetsyncdateTimePicker";
            this.movresetsyncdateTimePicker.Size = new System.Drawing.Size(112, 20);
            this.movresetsyncdateTimePicker.TabIndex = 14;
            this.movresetsyncdateTimePicker.ValueChanged += new System.EventHandler(this.movresetsyncdateTimePicker_ValueChanged);
            // 
            // movingresetsynclabel
            // 
            this.movingresetsynclabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movingresetsynclabel.AutoSize = true;
            this.movingresetsynclabel.Location = new System.Drawing.Point(34, 121);
            this.movingresetsynclabel.Name = "movingresetsynclabel";
            this.movingresetsynclabel.Size = new System.Drawing.Size(63, 14);
            this.movingresetsynclabel.TabIndex = 13;
            this.movingresetsynclabel.Text = "Reset Sync";
            // 
            // movingavgresetpanel
            // 
            this.movingavgresetpanel.BackColor = System.Drawing.Color.LightBlue;
            this.movingavgresetpanel.Controls.Add(this.monthrollinglabel);
            this.movingavgresetpanel.Controls.Add(this.hourrollinglabel);
            this.movingavgresetpanel.Controls.Add(this.dayrollinglabel);
            this.movingavgresetpanel.Controls.Add(this.minuterollingnumericUpDown);
            this.movingavgresetpanel.Controls.Add(this.hourrollingnumericUpDown);
            this.movingavgresetpanel.Controls.Add(this.daysrollingnumericUpDown);
            this.movingavgresetpanel.Controls.Add(this.rollingitvallabel);
            this.movingavgresetpanel.Controls.Add(this.resetpointcomboBox);
            this.movingavgresetpanel.Controls.Add(this.extinputlabel);
            this.movingavgresetpanel.Controls.Add(this.extresetcheckBox);
            this.movingavgresetpanel.Controls.Add(this.movavgenablelabel);
            this.movingavgresetpanel.Controls.Add(this.movavgextresetlabel);
            this.movingavgresetpanel.Location = new System.Drawing.Point(3, 3);
            this.movingavgresetpanel.Name = "movingavgresetpanel";
            this.movingavgresetpanel.Size = new System.Drawing.Size(558, 100);
            this.movingavgresetpanel.TabIndex = 0;
            // 
            // monthrollinglabel
            // 
            this.monthrollinglabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.monthrollinglabel.AutoSize = true;
            this.monthrollinglabel.Location = new System.Drawing.Point(318, 78);
            this.monthrollinglabel.Name = "monthrollinglabel";
            this.monthrollinglabel.Size = new System.Drawing.Size(23, 14);
            this.monthrollinglabel.TabIndex = 33;
            this.monthrollinglabel.Text = "MM";
            // 
            // hourrollinglabel
            // 
            this.hourrollinglabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hourrollinglabel.AutoSize = true;
            this.hourrollinglabel.Location = new System.Drawing.Point(275, 78);
            this.hourrollinglabel.Name = "hourrollinglabel";
            this.hourrollinglabel.Size = new System.Drawing.Size(21, 14);
            this.hourrollinglabel.TabIndex = 32;
            this.hourrollinglabel.Text = "HH";
            // 
            // dayrollinglabel
            // 
            this.dayrollinglabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dayrollinglabel.AutoSize = true;
            this.dayrollinglabel.Location = new System.Drawing.Point(224, 78);
            this.dayrollinglabel.Name = "dayrollinglabel";
            this.dayrollinglabel.Size = new System.Drawing.Size(32, 14);
            this.dayrollinglabel.TabIndex = 31;
            this.dayrollinglabel.Text = "Days";
            // 
            // minuterollingnumericUpDown
            // 
            this.minuterollingnumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.minuterollingnumericUpDown.Location = new System.Drawing.Point(315, 55);
            this.minuterollingnumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.minuterollingnumericUpDown.Name = "minuterollingnumericUpDown";
            this.minuterollingnumericUpDown.ReadOnly = true;
            this.minuterollingnumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.minuterollingnumericUpDown.TabIndex = 29;
            this.minuterollingnumericUpDown.ValueChanged += new System.EventHandler(this.minuterollingnumericUpDown_ValueChanged);
            // 
            // hourrollingnumericUpDown
            // 
            this.hourrollingnumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.hourrollingnumericUpDown.Location = new System.Drawing.Point(271, 55);
            this.hourrollingnumericUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.hourrollingnumericUpDown.Name = "hourrollingnumericUpDown";
            this.hourrollingnumericUpDown.ReadOnly = true;
            this.hourrollingnumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.hourrollingnumericUpDown.TabIndex = 28;
            this.hourrollingnumericUpDown.ValueChanged += new System.EventHandler(this.minuterollingnumericUpDown_ValueChanged);
            // 
            // daysrollingnumericUpDown
            // 
            this.daysrollingnumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.daysrollingnumericUpDown.Location = new System.Drawing.Point(226, 55);
            this.daysrollingnumericUpDown.Name = "daysrollingnumericUpDown";
            this.daysrollingnumericUpDown.ReadOnly = true;
            this.daysrollingnumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.daysrollingnumericUpDown.TabIndex = 27;
            this.daysrollingnumericUpDown.ValueChanged += new System.EventHandler(this.minuterollingnumericUpDown_ValueChanged);
            // 
            // rollingitvallabel
            // 
            this.rollingitvallabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rollingitvallabel.AutoSize = true;
            this.rollingitvallabel.Location = new System.Drawing.Point(102, 61);
            this.rollingitvallabel.Name = "rollingitvallabel";
            this.rollingitvallabel.Size = new System.Drawing.Size(104, 14);
            this.rollingitvallabel.TabIndex = 17;
            this.rollingitvallabel.Text = "Rolling Average Intvl";
            // 
            // resetpointcomboBox
            // 
            this.resetpointcomboBox.FormattingEnabled = true;
            this.resetpointcomboBox.Items.AddRange(new object[] {
            "NONE",
            "INP 1",
            "INP 2"});
            this.resetpointcomboBox.Location = new System.Drawing.Point(249, 7);
            this.resetpointcomboBox.Name = "resetpointcomboBox";
            this.resetpointcomboBox.Size = new System.Drawing.Size(83, 22);
            this.resetpointcomboBox.TabIndex = 16;
            this.resetpointcomboBox.SelectedIndexChanged += new System.EventHandler(this.resetpointcomboBox_SelectedIndexChanged);
            // 
            // extinputlabel
            // 
            this.extinputlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extinputlabel.AutoSize = true;
            this.extinputlabel.Location = new System.Drawing.Point(186, 9);
            this.extinputlabel.Name = "extinputlabel";
            this.extinputlabel.Size = new System.Drawing.Size(48, 14);
            this.extinputlabel.TabIndex = 15;
            this.extinputlabel.Text = "Ext input";
            // 
            // extresetcheckBox
            // 
            this.extresetcheckBox.AutoSize = true;
            this.extresetcheckBox.Location = new System.Drawing.Point(127, 31);
            this.extresetcheckBox.Name = "extresetcheckBox";
            this.extresetcheckBox.Size = new System.Drawing.Size(15, 14);
            this.extresetcheckBox.TabIndex = 14;
            this.extresetcheckBox.UseVisualStyleBackColor = true;
            this.extresetcheckBox.CheckStateChanged += new System.EventHandler(this.extresetcheckBox_CheckStateChanged);
            // 
            // movavgenablelabel
            // 
            this.movavgenablelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movavgenablelabel.AutoSize = true;
            this.movavgenablelabel.Location = new System.Drawing.Point(82, 30);
            this.movavgenablelabel.Name = "movavgenablelabel";
            this.movavgenablelabel.Size = new System.Drawing.Size(39, 14);
            this.movavgenablelabel.TabIndex = 13;
            this.movavgenablelabel.Text = "Enable";
            // 
            // movavgextresetlabel
            // 
            this.movavgextresetlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.movavgextresetlabel.AutoSize = true;
            this.movavgextresetlabel.Location = new System.Drawing.Point(80, 9);
            this.movavgextresetlabel.Name = "movavgextresetlabel";
            this.movavgextresetlabel.Size = new System.Drawing.Size(56, 14);
            this.movavgextresetlabel.TabIndex = 12;
            this.movavgextresetlabel.Text = "Ext. Reset";
            // 
            // channeltotagatedtimerpanel
            // 
            this.channeltotagatedtimerpanel.Controls.Add(this.totalizeralmpanel);
            this.channeltotagatedtimerpanel.Controls.Add(this.totalgatedresetpanel);
            this.channeltotagatedtimerpanel.Controls.Add(this.gatedbaseptcomboBox);
            this.channeltotagatedtimerpanel.Controls.Add(this.cutoffleveltextBox);
            this.channeltotagatedtimerpanel.Controls.Add(this.cutofflevellabel);
            this.channeltotagatedtimerpanel.Controls.Add(this.flowratecomboBox);
            this.channeltotagatedtimerpanel.Controls.Add(this.flowratelabel);
            this.channeltotagatedtimerpanel.Controls.Add(this.resetprintcheckBox);
            this.channeltotagatedtimerpanel.Controls.Add(this.totalizebaseptcomboBox);
            this.channeltotagatedtimerpanel.Controls.Add(this.baseptlabel);
            this.channeltotagatedtimerpanel.Controls.Add(this.syncenablecheckBox);
            this.channeltotagatedtimerpanel.Controls.Add(this.resetsyncdateTimePicker);
            this.channeltotagatedtimerpanel.Controls.Add(this.resetsynclabel);
            this.channeltotagatedtimerpanel.Location = new System.Drawing.Point(3, 57);
            this.channeltotagatedtimerpanel.Name = "channeltotagatedtimerpanel";
            this.channeltotagatedtimerpanel.Size = new System.Drawing.Size(564, 226);
            this.channeltotagatedtimerpanel.TabIndex = 26;
            // 
            // totalizeralmpanel
            // 
            this.totalizeralmpanel.BackColor = System.Drawing.Color.IndianRed;
            this.totalizeralmpanel.Controls.Add(this.totalizeralmcomboBox);
            this.totalizeralmpanel.Controls.Add(this.totalizeralmlabel);
            this.totalizeralmpanel.Controls.Add(this.totalizeralmchancomboBox);
            this.totalizeralmpanel.Controls.Add(this.totalizeralmchanlabel);
            this.totalizeralmpanel.Controls.Add(this.totalizeralmenablecheckBox);
            this.totalizeralmpanel.Controls.Add(this.totalizeralmresetlabel);
            this.totalizeralmpanel.Location = new System.Drawing.Point(284, 169);
            this.totalizeralmpanel.Name = "totalizeralmpanel";
            this.totalizeralmpanel.Size = new System.Drawing.Size(259, 49);
            this.totalizeralmpanel.TabIndex = 31;
            // 
            // totalizeralmcomboBox
            // 
            this.totalizeralmcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.totalizeralmcomboBox.FormattingEnabled = true;
            this.totalizeralmcomboBox.Items.AddRange(new object[] {
            "Alarm1",
            "Alarm2",
            "Alarm3",
            "Alarm4",
            "Alarm5"});
            this.totalizeralmcomboBox.Location = new System.Drawing.Point(177, 23);
            this.totalizeralmcomboBox.Name = "totalizeralmcomboBox";
            this.totalizeralmcomboBox.Size = new System.Drawing.Size(59, 22);
            this.totalizeralmcomboBox.TabIndex = 34;
            this.totalizeralmcomboBox.SelectedIndexChanged += new System.EventHandler(this.totalizeralmcomboBox_SelectedIndexChanged);
            // 
            // totalizeralmlabel
            // 
            this.totalizeralmlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.totalizeralmlabel.AutoSize = true;
            this.totalizeralmlabel.Location = new System.Drawing.Point(187, 6);
            this.totalizeralmlabel.Name = "totalizeralmlabel";
            this.totalizeralmlabel.Size = new System.Drawing.Size(41, 14);
            this.totalizeralmlabel.TabIndex = 33;
            this.totalizeralmlabel.Text = "Alarms";
            // 
            // totalizeralmchancomboBox
            // 
            this.totalizeralmchancomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.totalizeralmchancomboBox.FormattingEnabled = true;
            this.totalizeralmchancomboBox.Items.AddRange(new object[] {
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
            this.totalizeralmchancomboBox.Location = new System.Drawing.Point(92, 23);
            this.totalizeralmchancomboBox.Name = "totalizeralmchancomboBox";
            this.totalizeralmchancomboBox.Size = new System.Drawing.Size(59, 22);
            this.totalizeralmchancomboBox.TabIndex = 32;
            this.totalizeralmchancomboBox.SelectedIndexChanged += new System.EventHandler(this.totalizeralmchancomboBox_SelectedIndexChanged);
            // 
            // totalizeralmchanlabel
            // 
            this.totalizeralmchanlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.totalizeralmchanlabel.AutoSize = true;
            this.totalizeralmchanlabel.Location = new System.Drawing.Point(96, 6);
            this.totalizeralmchanlabel.Name = "totalizeralmchanlabel";
            this.totalizeralmchanlabel.Size = new System.Drawing.Size(46, 14);
            this.totalizeralmchanlabel.TabIndex = 31;
            this.totalizeralmchanlabel.Text = "Channel";
            // 
            // totalizeralmenablecheckBox
            // 
            this.totalizeralmenablecheckBox.AutoSize = true;
            this.totalizeralmenablecheckBox.Location = new System.Drawing.Point(11, 28);
            this.totalizeralmenablecheckBox.Name = "totalizeralmenablecheckBox";
            this.totalizeralmenablecheckBox.Size = new System.Drawing.Size(58, 18);
            this.totalizeralmenablecheckBox.TabIndex = 30;
            this.totalizeralmenablecheckBox.Text = "Enable";
            this.totalizeralmenablecheckBox.UseVisualStyleBackColor = true;
            this.totalizeralmenablecheckBox.CheckedChanged += new System.EventHandler(this.totalizeralmenablecheckBox_CheckedChanged);
            // 
            // totalizeralmresetlabel
            // 
            this.totalizeralmresetlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.totalizeralmresetlabel.AutoSize = true;
            this.totalizeralmresetlabel.Location = new System.Drawing.Point(8, 6);
            this.totalizeralmresetlabel.Name = "totalizeralmresetlabel";
            this.totalizeralmresetlabel.Size = new System.Drawing.Size(56, 14);
            this.totalizeralmresetlabel.TabIndex = 29;
            this.totalizeralmresetlabel.Text = "Alm Reset";
            // 
            // totalgatedresetpanel
            // 
            this.totalgatedresetpanel.BackColor = System.Drawing.Color.LightBlue;
            this.totalgatedresetpanel.Controls.Add(this.extptlabel);
            this.totalgatedresetpanel.Controls.Add(this.secondlabel);
            this.totalgatedresetpanel.Controls.Add(this.minutelabel);
            this.totalgatedresetpanel.Controls.Add(this.hourlabel);
            this.totalgatedresetpanel.Controls.Add(this.daylabel);
            this.totalgatedresetpanel.Controls.Add(this.secondnumericUpDown);
            this.totalgatedresetpanel.Controls.Add(this.minutenumericUpDown);
            this.totalgatedresetpanel.Controls.Add(this.hournumericUpDown);
            this.totalgatedresetpanel.Controls.Add(this.daynumericUpDown);
            this.totalgatedresetpanel.Controls.Add(this.resetintervallabel);
            this.totalgatedresetpanel.Controls.Add(this.resetptcomboBox);
            this.totalgatedresetpanel.Controls.Add(this.resetptlabel);
            this.totalgatedresetpanel.Controls.Add(this.extresetenablecheckBox);
            this.totalgatedresetpanel.Controls.Add(this.extresetenablelabel);
            this.totalgatedresetpanel.Controls.Add(this.extresetlabel);
            this.totalgatedresetpanel.Controls.Add(this.autoresetenablecheckBox);
            this.totalgatedresetpanel.Controls.Add(this.autoresetenablelabel);
            this.totalgatedresetpanel.Controls.Add(this.autoresetlabel);
            this.totalgatedresetpanel.Location = new System.Drawing.Point(3, 3);
            this.totalgatedresetpanel.Name = "totalgatedresetpanel";
            this.totalgatedresetpanel.Size = new System.Drawing.Size(558, 100);
            this.totalgatedresetpanel.TabIndex = 0;
            // 
            // extptlabel
            // 
            this.extptlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extptlabel.AutoSize = true;
            this.extptlabel.Location = new System.Drawing.Point(338, 2);
            this.extptlabel.Name = "extptlabel";
            this.extptlabel.Size = new System.Drawing.Size(Max_RecordOpcItems, 14);
            this.extptlabel.TabIndex = 28;
            this.extptlabel.Text = "Ext.  Point";
            // 
            // secondlabel
            // 
            this.secondlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secondlabel.AutoSize = true;
            this.secondlabel.Location = new System.Drawing.Point(266, 82);
            this.secondlabel.Name = "secondlabel";
            this.secondlabel.Size = new System.Drawing.Size(21, 14);
            this.secondlabel.TabIndex = 27;
            this.secondlabel.Text = "SS";
            // 
            // minutelabel
            // 
            this.minutelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.minutelabel.AutoSize = true;
            this.minutelabel.Location = new System.Drawing.Point(226, 82);
            this.minutelabel.Name = "minutelabel";
            this.minutelabel.Size = new System.Drawing.Size(23, 14);
            this.minutelabel.TabIndex = 26;
            this.minutelabel.Text = "MM";
            // 
            // hourlabel
            // 
            this.hourlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hourlabel.AutoSize = true;
            this.hourlabel.Location = new System.Drawing.Point(183, 82);
            this.hourlabel.Name = "hourlabel";
            this.hourlabel.Size = new System.Drawing.Size(21, 14);
            this.hourlabel.TabIndex = Max_RecordDataChart;
            this.hourlabel.Text = "HH";
            // 
            // daylabel
            // 
            this.daylabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.daylabel.AutoSize = true;
            this.daylabel.Location = new System.Drawing.Point(132, 82);
            this.daylabel.Name = "daylabel";
            this.daylabel.Size = new System.Drawing.Size(32, 14);
            this.daylabel.TabIndex = 24;
            this.daylabel.Text = "Days";
            // 
            // secondnumericUpDown
            // 
            this.secondnumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.secondnumericUpDown.Location = new System.Drawing.Point(264, 59);
            this.secondnumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.secondnumericUpDown.Name = "secondnumericUpDown";
            this.secondnumericUpDown.ReadOnly = true;
            this.secondnumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.secondnumericUpDown.TabIndex = 23;
            this.secondnumericUpDown.ValueChanged += new System.EventHandler(this.secondnumericUpDown_ValueChanged);
            // 
            // minutenumericUpDown
            // 
            this.minutenumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.minutenumericUpDown.Location = new System.Drawing.Point(223, 59);
            this.minutenumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.minutenumericUpDown.Name = "minutenumericUpDown";
            this.minutenumericUpDown.ReadOnly = true;
            this.minutenumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.minutenumericUpDown.TabIndex = 22;
            this.minutenumericUpDown.ValueChanged += new System.EventHandler(this.minutenumericUpDown_ValueChanged);
            // 
            // hournumericUpDown
            // 
            this.hournumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.hournumericUpDown.Location = new System.Drawing.Point(179, 59);
            this.hournumericUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.hournumericUpDown.Name = "hournumericUpDown";
            this.hournumericUpDown.ReadOnly = true;
            this.hournumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.hournumericUpDown.TabIndex = 21;
            this.hournumericUpDown.ValueChanged += new System.EventHandler(this.hournumericUpDown_ValueChanged);
            // 
            // daynumericUpDown
            // 
            this.daynumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.daynumericUpDown.Location = new System.Drawing.Point(134, 59);
            this.daynumericUpDown.Name = "daynumericUpDown";
            this.daynumericUpDown.ReadOnly = true;
            this.daynumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.daynumericUpDown.TabIndex = 20;
            this.daynumericUpDown.ValueChanged += new System.EventHandler(this.daynumericUpDown_ValueChanged);
            // 
            // resetintervallabel
            // 
            this.resetintervallabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resetintervallabel.AutoSize = true;
            this.resetintervallabel.Location = new System.Drawing.Point(50, 61);
            this.resetintervallabel.Name = "resetintervallabel";
            this.resetintervallabel.Size = new System.Drawing.Size(61, 14);
            this.resetintervallabel.TabIndex = 19;
            this.resetintervallabel.Text = "Reset Intrvl";
            // 
            // resetptcomboBox
            // 
            this.resetptcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.resetptcomboBox.FormattingEnabled = true;
            this.resetptcomboBox.Items.AddRange(new object[] {
            "NONE"});
            this.resetptcomboBox.Location = new System.Drawing.Point(318, 20);
            this.resetptcomboBox.Name = "resetptcomboBox";
            this.resetptcomboBox.Size = new System.Drawing.Size(110, 22);
            this.resetptcomboBox.TabIndex = 18;
            this.resetptcomboBox.SelectedIndexChanged += new System.EventHandler(this.resetptcomboBox_SelectedIndexChanged);
            // 
            // resetptlabel
            // 
            this.resetptlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resetptlabel.AutoSize = true;
            this.resetptlabel.Location = new System.Drawing.Point(338, 2);
            this.resetptlabel.Name = "resetptlabel";
            this.resetptlabel.Size = new System.Drawing.Size(61, 14);
            this.resetptlabel.TabIndex = 17;
            this.resetptlabel.Text = "Reset Point";
            // 
            // extresetenablecheckBox
            // 
            this.extresetenablecheckBox.AutoSize = true;
            this.extresetenablecheckBox.Location = new System.Drawing.Point(246, 17);
            this.extresetenablecheckBox.Name = "extresetenablecheckBox";
            this.extresetenablecheckBox.Size = new System.Drawing.Size(15, 14);
            this.extresetenablecheckBox.TabIndex = 16;
            this.extresetenablecheckBox.UseVisualStyleBackColor = true;
            this.extresetenablecheckBox.CheckedChanged += new System.EventHandler(this.extresetenablecheckBox_CheckedChanged);
            // 
            // extresetenablelabel
            // 
            this.extresetenablelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extresetenablelabel.AutoSize = true;
            this.extresetenablelabel.Location = new System.Drawing.Point(194, 16);
            this.extresetenablelabel.Name = "extresetenablelabel";
            this.extresetenablelabel.Size = new System.Drawing.Size(39, 14);
            this.extresetenablelabel.TabIndex = 15;
            this.extresetenablelabel.Text = "Enable";
            // 
            // extresetlabel
            // 
            this.extresetlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extresetlabel.AutoSize = true;
            this.extresetlabel.Location = new System.Drawing.Point(199, 2);
            this.extresetlabel.Name = "extresetlabel";
            this.extresetlabel.Size = new System.Drawing.Size(56, 14);
            this.extresetlabel.TabIndex = 14;
            this.extresetlabel.Text = "Ext. Reset";
            // 
            // autoresetenablecheckBox
            // 
            this.autoresetenablecheckBox.AutoSize = true;
            this.autoresetenablecheckBox.Location = new System.Drawing.Point(102, 17);
            this.autoresetenablecheckBox.Name = "autoresetenablecheckBox";
            this.autoresetenablecheckBox.Size = new System.Drawing.Size(15, 14);
            this.autoresetenablecheckBox.TabIndex = 13;
            this.autoresetenablecheckBox.UseVisualStyleBackColor = true;
            this.autoresetenablecheckBox.CheckedChanged += new System.EventHandler(this.autoresetenablecheckBox_CheckedChanged);
            // 
            // autoresetenablelabel
            // 
            this.autoresetenablelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autoresetenablelabel.AutoSize = true;
            this.autoresetenablelabel.Location = new System.Drawing.Point(50, 16);
            this.autoresetenablelabel.Name = "autoresetenablelabel";
            this.autoresetenablelabel.Size = new System.Drawing.Size(39, 14);
            this.autoresetenablelabel.TabIndex = 12;
            this.autoresetenablelabel.Text = "Enable";
            // 
            // autoresetlabel
            // 
            this.autoresetlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autoresetlabel.AutoSize = true;
            this.autoresetlabel.Location = new System.Drawing.Point(55, 2);
            this.autoresetlabel.Name = "autoresetlabel";
            this.autoresetlabel.Size = new System.Drawing.Size(61, 14);
            this.autoresetlabel.TabIndex = 11;
            this.autoresetlabel.Text = "Auto Reset";
            // 
            // gatedbaseptcomboBox
            // 
            this.gatedbaseptcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gatedbaseptcomboBox.FormattingEnabled = true;
            this.gatedbaseptcomboBox.Items.AddRange(new object[] {
            "NONE",
            "CH 01",
            "CH 02",
            "CH 03",
            "CH 04",
            "CH 05",
            "CH 06",
            "CH 07",
            "CH 08",
            "CH 09",
            "CH 10",
            "CH 11",
            "CH 12",
            "CH 13",
            "CH 14",
            "CH 15",
            "CH 16",
            "CH 17",
            "CH 18"});
            this.gatedbaseptcomboBox.Location = new System.Drawing.Point(137, 149);
            this.gatedbaseptcomboBox.Name = "gatedbaseptcomboBox";
            this.gatedbaseptcomboBox.Size = new System.Drawing.Size(99, 22);
            this.gatedbaseptcomboBox.TabIndex = 30;
            this.gatedbaseptcomboBox.SelectedIndexChanged += new System.EventHandler(this.gatedbaseptcomboBox_SelectedIndexChanged);
            // 
            // cutoffleveltextBox
            // 
            this.cutoffleveltextBox.Location = new System.Drawing.Point(376, 142);
            this.cutoffleveltextBox.Name = "cutoffleveltextBox";
            this.cutoffleveltextBox.Size = new System.Drawing.Size(85, 20);
            this.cutoffleveltextBox.TabIndex = 29;
            this.cutoffleveltextBox.TextChanged += new System.EventHandler(this.cutoffleveltextBox_TextChanged);
            this.cutoffleveltextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lowtextBox_KeyPress);
            // 
            // cutofflevellabel
            // 
            this.cutofflevellabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cutofflevellabel.AutoSize = true;
            this.cutofflevellabel.Location = new System.Drawing.Point(281, 145);
            this.cutofflevellabel.Name = "cutofflevellabel";
            this.cutofflevellabel.Size = new System.Drawing.Size(71, 14);
            this.cutofflevellabel.TabIndex = 28;
            this.cutofflevellabel.Text = "Cut Off Level";
            // 
            // flowratecomboBox
            // 
            this.flowratecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flowratecomboBox.FormattingEnabled = true;
            this.flowratecomboBox.Location = new System.Drawing.Point(138, 180);
            this.flowratecomboBox.Name = "flowratecomboBox";
            this.flowratecomboBox.Size = new System.Drawing.Size(99, 22);
            this.flowratecomboBox.TabIndex = 27;
            this.flowratecomboBox.SelectedIndexChanged += new System.EventHandler(this.flowratecomboBox_SelectedIndexChanged);
            // 
            // flowratelabel
            // 
            this.flowratelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowratelabel.AutoSize = true;
            this.flowratelabel.Location = new System.Drawing.Point(Max_RecordOpcItems, 183);
            this.flowratelabel.Name = "flowratelabel";
            this.flowratelabel.Size = new System.Drawing.Size(56, 14);
            this.flowratelabel.TabIndex = 26;
            this.flowratelabel.Text = "Flow Rate";
            // 
            // resetprintcheckBox
            // 
            this.resetprintcheckBox.AutoSize = true;
            this.resetprintcheckBox.Location = new System.Drawing.Point(408, 113);
            this.resetprintcheckBox.Name = "resetprintcheckBox";
            this.resetprintcheckBox.Size = new System.Drawing.Size(78, 18);
            this.resetprintcheckBox.TabIndex = Max_RecordDataChart;
            this.resetprintcheckBox.Text = "Reset Print";
            this.resetprintcheckBox.UseVisualStyleBackColor = true;
            this.resetprintcheckBox.CheckedChanged += new System.EventHandler(this.resetprintcheckBox_CheckedChanged);
            // 
            // totalizebaseptcomboBox
            // 
            this.totalizebaseptcomboBox.FormattingEnabled = true;
            this.totalizebaseptcomboBox.Items.AddRange(new object[] {
            "CH 01",
            "CH 02",
            "CH 03",
            "CH 04",
            "CH 05",
            "CH 06",
            "CH 07",
            "CH 08",
            "CH 09",
            "CH 10",
            "CH 11",
            "CH 12",
            "CH 13",
            "CH 14",
            "CH 15",
            "CH 16",
            "CH 17",
            "CH 18"});
            this.totalizebaseptcomboBox.Location = new System.Drawing.Point(137, 149);
            this.totalizebaseptcomboBox.Name = "totalizebaseptcomboBox";
            this.totalizebaseptcomboBox.Size = new System.Drawing.Size(99, 22);
            this.totalizebaseptcomboBox.TabIndex = 24;
            this.totalizebaseptcomboBox.SelectedIndexChanged += new System.EventHandler(this.totalizebaseptcomboBox_SelectedIndexChanged);
            // 
            // baseptlabel
            // 
            this.baseptlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseptlabel.AutoSize = true;
            this.baseptlabel.Location = new System.Drawing.Point(53, 152);
            this.baseptlabel.Name = "baseptlabel";
            this.baseptlabel.Size = new System.Drawing.Size(58, 14);
            this.baseptlabel.TabIndex = 23;
            this.baseptlabel.Text = "Base Point";
            // 
            // syncenablecheckBox
            // 
            this.syncenablecheckBox.AutoSize = true;
            this.syncenablecheckBox.Location = new System.Drawing.Point(284, 114);
            this.syncenablecheckBox.Name = "syncenablecheckBox";
            this.syncenablecheckBox.Size = new System.Drawing.Size(86, 18);
            this.syncenablecheckBox.TabIndex = 22;
            this.syncenablecheckBox.Text = "Sync Enable";
            this.syncenablecheckBox.UseVisualStyleBackColor = true;
            this.syncenablecheckBox.CheckedChanged += new System.EventHandler(this.syncenablecheckBox_CheckedChanged);
            // 
            // resetsyncdateTimePicker
            // 
            this.resetsyncdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.resetsyncdateTimePicker.Location = new System.Drawing.Point(138, 111);
            this.resetsyncdateTimePicker.Name = "resetsyncdateTimePicker";
            this.resetsyncdateTimePicker.Size = new System.Drawing.Size(121, 20);
            this.resetsyncdateTimePicker.TabIndex = 21;
            this.resetsyncdateTimePicker.ValueChanged += new System.EventHandler(this.resetsyncdateTimePicker_ValueChanged);
            // 
            // resetsynclabel
            // 
            this.resetsynclabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resetsynclabel.AutoSize = true;
            this.resetsynclabel.Location = new System.Drawing.Point(53, 114);
            this.resetsynclabel.Name = "resetsynclabel";
            this.resetsynclabel.Size = new System.Drawing.Size(63, 14);
            this.resetsynclabel.TabIndex = 20;
            this.resetsynclabel.Text = "Reset Sync";
            // 
            // channelsetupnontotalgatepanel
            // 
            this.channelsetupnontotalgatepanel.Controls.Add(this.filterpanel);
            this.channelsetupnontotalgatepanel.Controls.Add(this.spanoffsetpanel);
            this.channelsetupnontotalgatepanel.Controls.Add(this.chanscalepanel);
            this.channelsetupnontotalgatepanel.Location = new System.Drawing.Point(3, 57);
            this.channelsetupnontotalgatepanel.Name = "channelsetupnontotalgatepanel";
            this.channelsetupnontotalgatepanel.Size = new System.Drawing.Size(564, 206);
            this.channelsetupnontotalgatepanel.TabIndex = Max_RecordDataChart;
            // 
            // filterpanel
            // 
            this.filterpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterpanel.BackColor = System.Drawing.Color.Thistle;
            this.filterpanel.Controls.Add(this.filterenablecheckBox);
            this.filterpanel.Controls.Add(this.filteravglabel);
            this.filterpanel.Controls.Add(this.filteravgtextBox);
            this.filterpanel.Controls.Add(this.filterlabel);
            this.filterpanel.Location = new System.Drawing.Point(2, 154);
            this.filterpanel.Name = "filterpanel";
            this.filterpanel.Size = new System.Drawing.Size(559, 49);
            this.filterpanel.TabIndex = 23;
            // 
            // filterenablecheckBox
            // 
            this.filterenablecheckBox.AutoSize = true;
            this.filterenablecheckBox.Location = new System.Drawing.Point(352, 15);
            this.filterenablecheckBox.Name = "filterenablecheckBox";
            this.filterenablecheckBox.Size = new System.Drawing.Size(58, 18);
            this.filterenablecheckBox.TabIndex = 15;
            this.filterenablecheckBox.Text = "Enable";
            this.filterenablecheckBox.UseVisualStyleBackColor = true;
            this.filterenablecheckBox.CheckStateChanged += new System.EventHandler(this.filterenablecheckBox_CheckStateChanged);
            // 
            // filteravglabel
            // 
            this.filteravglabel.AutoSize = true;
            this.filteravglabel.Location = new System.Drawing.Point(127, 18);
            this.filteravglabel.Name = "filteravglabel";
            this.filteravglabel.Size = new System.Drawing.Size(30, 14);
            this.filteravglabel.TabIndex = 14;
            this.filteravglabel.Text = "AVG";
            // 
            // filteravgtextBox
            // 
            this.filteravgtextBox.Location = new System.Drawing.Point(176, 15);
            this.filteravgtextBox.Name = "filteravgtextBox";
            this.filteravgtextBox.Size = new System.Drawing.Size(100, 20);
            this.filteravgtextBox.TabIndex = 11;
            this.filteravgtextBox.TextChanged += new System.EventHandler(this.filteravgtextBox_TextChanged);
            this.filteravgtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lowtextBox_KeyPress);
            // 
            // filterlabel
            // 
            this.filterlabel.AutoSize = true;
            this.filterlabel.Location = new System.Drawing.Point(45, 18);
            this.filterlabel.Name = "filterlabel";
            this.filterlabel.Size = new System.Drawing.Size(33, 14);
            this.filterlabel.TabIndex = 6;
            this.filterlabel.Text = "Filter:";
            // 
            // spanoffsetpanel
            // 
            this.spanoffsetpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spanoffsetpanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.spanoffsetpanel.Controls.Add(this.offsettextBox);
            this.spanoffsetpanel.Controls.Add(this.offsetlabel);
            this.spanoffsetpanel.Controls.Add(this.spantextBox);
            this.spanoffsetpanel.Controls.Add(this.spanlabel);
            this.spanoffsetpanel.Location = new System.Drawing.Point(2, 93);
            this.spanoffsetpanel.Name = "spanoffsetpanel";
            this.spanoffsetpanel.Size = new System.Drawing.Size(560, 49);
            this.spanoffsetpanel.TabIndex = 22;
            // 
            // offsettextBox
            // 
            this.offsettextBox.Location = new System.Drawing.Point(320, 15);
            this.offsettextBox.Name = "offsettextBox";
            this.offsettextBox.Size = new System.Drawing.Size(100, 20);
            this.offsettextBox.TabIndex = 13;
            this.offsettextBox.TextChanged += new System.EventHandler(this.offsettextBox_TextChanged);
            this.offsettextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lowtextBox_KeyPress);
            // 
            // offsetlabel
            // 
            this.offsetlabel.AutoSize = true;
            this.offsetlabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.offsetlabel.Location = new System.Drawing.Point(238, 18);
            this.offsetlabel.Name = "offsetlabel";
            this.offsetlabel.Size = new System.Drawing.Size(38, 14);
            this.offsetlabel.TabIndex = 12;
            this.offsetlabel.Text = "Offset";
            // 
            // spantextBox
            // 
            this.spantextBox.Location = new System.Drawing.Point(101, 15);
            this.spantextBox.Name = "spantextBox";
            this.spantextBox.Size = new System.Drawing.Size(100, 20);
            this.spantextBox.TabIndex = 11;
            this.spantextBox.TextChanged += new System.EventHandler(this.spantextBox_TextChanged);
            this.spantextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lowtextBox_KeyPress);
            // 
            // spanlabel
            // 
            this.spanlabel.AutoSize = true;
            this.spanlabel.Location = new System.Drawing.Point(45, 18);
            this.spanlabel.Name = "spanlabel";
            this.spanlabel.Size = new System.Drawing.Size(32, 14);
            this.spanlabel.TabIndex = 6;
            this.spanlabel.Text = "Span";
            // 
            // chanscalepanel
            // 
            this.chanscalepanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chanscalepanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.chanscalepanel.Controls.Add(this.outputhighlabel);
            this.chanscalepanel.Controls.Add(this.outputhightextBox);
            this.chanscalepanel.Controls.Add(this.outputlabel);
            this.chanscalepanel.Controls.Add(this.outputlowtextBox);
            this.chanscalepanel.Controls.Add(this.outputlowlabel);
            this.chanscalepanel.Controls.Add(this.inputhighlabel);
            this.chanscalepanel.Controls.Add(this.inputhightextBox);
            this.chanscalepanel.Controls.Add(this.inputlabel);
            this.chanscalepanel.Controls.Add(this.inputlowtextBox);
            this.chanscalepanel.Controls.Add(this.inputlowlabel);
            this.chanscalepanel.Location = new System.Drawing.Point(1, 13);
            this.chanscalepanel.Name = "chanscalepanel";
            this.chanscalepanel.Size = new System.Drawing.Size(561, 80);
            this.chanscalepanel.TabIndex = 21;
            // 
            // outputhighlabel
            // 
            this.outputhighlabel.AutoSize = true;
            this.outputhighlabel.Location = new System.Drawing.Point(457, 49);
            this.outputhighlabel.Name = "outputhighlabel";
            this.outputhighlabel.Size = new System.Drawing.Size(28, 14);
            this.outputhighlabel.TabIndex = 19;
            this.outputhighlabel.Text = "High";
            // 
            // outputhightextBox
            // 
            this.outputhightextBox.Location = new System.Drawing.Point(320, 46);
            this.outputhightextBox.Name = "outputhightextBox";
            this.outputhightextBox.Size = new System.Drawing.Size(100, 20);
            this.outputhightextBox.TabIndex = 18;
            this.outputhightextBox.TextChanged += new System.EventHandler(this.outputhightextBox_TextChanged);
            this.outputhightextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lowtextBox_KeyPress);
            // 
            // outputlabel
            // 
            this.outputlabel.AutoSize = true;
            this.outputlabel.ForeColor = System.Drawing.Color.Red;
            this.outputlabel.Location = new System.Drawing.Point(238, 49);
            this.outputlabel.Name = "outputlabel";
            this.outputlabel.Size = new System.Drawing.Size(53, 14);
            this.outputlabel.TabIndex = 17;
            this.outputlabel.Text = "- Output -";
            // 
            // outputlowtextBox
            // 
            this.outputlowtextBox.Location = new System.Drawing.Point(101, 46);
            this.outputlowtextBox.Name = "outputlowtextBox";
            this.outputlowtextBox.Size = new System.Drawing.Size(100, 20);
            this.outputlowtextBox.TabIndex = 16;
            this.outputlowtextBox.TextChanged += new System.EventHandler(this.outputlowtextBox_TextChanged);
            this.outputlowtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lowtextBox_KeyPress);
            // 
            // outputlowlabel
            // 
            this.outputlowlabel.AutoSize = true;
            this.outputlowlabel.Location = new System.Drawing.Point(45, 49);
            this.outputlowlabel.Name = "outputlowlabel";
            this.outputlowlabel.Size = new System.Drawing.Size(29, 14);
            this.outputlowlabel.TabIndex = 15;
            this.outputlowlabel.Text = "Low";
            // 
            // inputhighlabel
            // 
            this.inputhighlabel.AutoSize = true;
            this.inputhighlabel.Location = new System.Drawing.Point(457, 18);
            this.inputhighlabel.Name = "inputhighlabel";
            this.inputhighlabel.Size = new System.Drawing.Size(28, 14);
            this.inputhighlabel.TabIndex = 14;
            this.inputhighlabel.Text = "High";
            // 
            // inputhightextBox
            // 
            this.inputhightextBox.Location = new System.Drawing.Point(320, 15);
            this.inputhightextBox.Name = "inputhightextBox";
            this.inputhightextBox.Size = new System.Drawing.Size(100, 20);
            this.inputhightextBox.TabIndex = 13;
            this.inputhightextBox.TextChanged += new System.EventHandler(this.inputhightextBox_TextChanged);
            this.inputhightextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lowtextBox_KeyPress);
            // 
            // inputlabel
            // 
            this.inputlabel.AutoSize = true;
            this.inputlabel.ForeColor = System.Drawing.Color.Red;
            this.inputlabel.Location = new System.Drawing.Point(238, 18);
            this.inputlabel.Name = "inputlabel";
            this.inputlabel.Size = new System.Drawing.Size(44, 14);
            this.inputlabel.TabIndex = 12;
            this.inputlabel.Text = "- Input -";
            // 
            // inputlowtextBox
            // 
            this.inputlowtextBox.Location = new System.Drawing.Point(101, 15);
            this.inputlowtextBox.Name = "inputlowtextBox";
            this.inputlowtextBox.Size = new System.Drawing.Size(100, 20);
            this.inputlowtextBox.TabIndex = 11;
            this.inputlowtextBox.TextChanged += new System.EventHandler(this.inputlowtextBox_TextChanged);
            this.inputlowtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lowtextBox_KeyPress);
            // 
            // inputlowlabel
            // 
            this.inputlowlabel.AutoSize = true;
            this.inputlowlabel.Location = new System.Drawing.Point(45, 18);
            this.inputlowlabel.Name = "inputlowlabel";
            this.inputlowlabel.Size = new System.Drawing.Size(29, 14);
            this.inputlowlabel.TabIndex = 6;
            this.inputlowlabel.Text = "Low";
            // 
            // channeltypepanel
            // 
            this.channeltypepanel.Controls.Add(this.tcompcheckBox);
            this.channeltypepanel.Controls.Add(this.degcheckBox);
            this.channeltypepanel.Controls.Add(this.thermotypelabel);
            this.channeltypepanel.Controls.Add(this.netedgetrigcheckBox);
            this.channeltypepanel.Controls.Add(this.typecomboBox);
            this.channeltypepanel.Location = new System.Drawing.Point(215, 3);
            this.channeltypepanel.Name = "channeltypepanel";
            this.channeltypepanel.Size = new System.Drawing.Size(354, 41);
            this.channeltypepanel.TabIndex = 24;
            // 
            // tcompcheckBox
            // 
            this.tcompcheckBox.AutoSize = true;
            this.tcompcheckBox.Location = new System.Drawing.Point(141, 15);
            this.tcompcheckBox.Name = "tcompcheckBox";
            this.tcompcheckBox.Size = new System.Drawing.Size(79, 18);
            this.tcompcheckBox.TabIndex = 18;
            this.tcompcheckBox.Text = "Use Tcomp";
            this.tcompcheckBox.UseVisualStyleBackColor = true;
            this.tcompcheckBox.CheckStateChanged += new System.EventHandler(this.tcompcheckBox_CheckStateChanged);
            // 
            // degcheckBox
            // 
            this.degcheckBox.AutoSize = true;
        }
    }
}
