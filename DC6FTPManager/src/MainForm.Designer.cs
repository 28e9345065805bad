namespace DC6FTPManager
{
    partial class MainForm
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.connectpanel = new System.Windows.Forms.Panel();
            this.helppictureBox = new System.Windows.Forms.PictureBox();
            this.disconnectbtn = new System.Windows.Forms.Button();
            this.usercomboBox = new System.Windows.Forms.ComboBox();
            this.connectbtn = new System.Windows.Forms.Button();
            this.ipcomboBox = new System.Windows.Forms.ComboBox();
            this.datachartpictureBox = new System.Windows.Forms.PictureBox();
            this.ftppasswordtextBox = new System.Windows.Forms.TextBox();
            this.passwordlabe = new System.Windows.Forms.Label();
            this.usernamelabel = new System.Windows.Forms.Label();
            this.serveriplabel = new System.Windows.Forms.Label();
            this.filetreeView = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.copyprogressBar = new System.Windows.Forms.ProgressBar();
            this.copylabel = new System.Windows.Forms.Label();
            this.localmachinetreeView = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pcpictureBox = new System.Windows.Forms.PictureBox();
            this.uploadbtn = new System.Windows.Forms.Button();
            this.remotepictureBox = new System.Windows.Forms.PictureBox();
            this.updatelocallistbtn = new System.Windows.Forms.Button();
            this.downloadbtn = new System.Windows.Forms.Button();
            this.ftpmanageractivitytextBox = new System.Windows.Forms.TextBox();
            this.ftpkeepalivetimer = new System.Windows.Forms.Timer(this.components);
            this.connectpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helppictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datachartpictureBox)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotepictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // connectpanel
            // 
            this.connectpanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.connectpanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.connectpanel.Controls.Add(this.helppictureBox);
            this.connectpanel.Controls.Add(this.disconnectbtn);
            this.connectpanel.Controls.Add(this.usercomboBox);
            this.connectpanel.Controls.Add(this.connectbtn);
            this.connectpanel.Controls.Add(this.ipcomboBox);
            this.connectpanel.Controls.Add(this.datachartpictureBox);
            this.connectpanel.Controls.Add(this.ftppasswordtextBox);
            this.connectpanel.Controls.Add(this.passwordlabe);
            this.connectpanel.Controls.Add(this.usernamelabel);
            this.connectpanel.Controls.Add(this.serveriplabel);
            this.connectpanel.Location = new System.Drawing.Point(12, 3);
            this.connectpanel.Name = "connectpanel";
            this.connectpanel.Size = new System.Drawing.Size(716, 105);
            this.connectpanel.TabIndex = 1;
            // 
            // helppictureBox
            // 
            this.helppictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helppictureBox.BackgroundImage = global::DC6FTPManager.Properties.Resources.ftphelp;
            this.helppictureBox.InitialImage = null;
            this.helppictureBox.Location = new System.Drawing.Point(667, 5);
            this.helppictureBox.Name = "helppictureBox";
            this.helppictureBox.Size = new System.Drawing.Size(35, 37);
            this.helppictureBox.TabIndex = 17;
            this.helppictureBox.TabStop = false;
            this.helppictureBox.Click += new System.EventHandler(this.helppictureBox_Click);
            // 
            // disconnectbtn
            // 
            this.disconnectbtn.BackColor = System.Drawing.SystemColors.Control;
            this.disconnectbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disconnectbtn.Image = global::DC6FTPManager.Properties.Resources.disconnect;
            this.disconnectbtn.Location = new System.Drawing.Point(381, 52);
            this.disconnectbtn.Name = "disconnectbtn";
            this.disconnectbtn.Size = new System.Drawing.Size(99, 36);
            this.disconnectbtn.TabIndex = 5;
            this.disconnectbtn.UseVisualStyleBackColor = false;
            this.disconnectbtn.Click += new System.EventHandler(this.disconnectbtn_Click);
            // 
            // usercomboBox
            // 
            this.usercomboBox.FormattingEnabled = true;
            this.usercomboBox.Location = new System.Drawing.Point(60, 67);
            this.usercomboBox.Name = "usercomboBox";
            this.usercomboBox.Size = new System.Drawing.Size(121, 21);
            this.usercomboBox.TabIndex = 2;
            // 
            // connectbtn
            // 
            this.connectbtn.BackColor = System.Drawing.SystemColors.Control;
            this.connectbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectbtn.Image = global::DC6FTPManager.Properties.Resources.connect;
            this.connectbtn.Location = new System.Drawing.Point(381, 10);
            this.connectbtn.Name = "connectbtn";
            this.connectbtn.Size = new System.Drawing.Size(99, 36);
            this.connectbtn.TabIndex = 4;
            this.connectbtn.UseVisualStyleBackColor = false;
            this.connectbtn.Click += new System.EventHandler(this.connectbtn_Click);
            // 
            // ipcomboBox
            // 
            this.ipcomboBox.FormattingEnabled = true;
            this.ipcomboBox.Location = new System.Drawing.Point(60, 25);
            this.ipcomboBox.Name = "ipcomboBox";
            this.ipcomboBox.Size = new System.Drawing.Size(121, 21);
            this.ipcomboBox.TabIndex = 1;
            this.ipcomboBox.SelectedIndexChanged += new System.EventHandler(this.ipcomboBox_SelectedIndexChanged);
            this.ipcomboBox.TextChanged += new System.EventHandler(this.ipcomboBox_TextChanged);
            // 
            // datachartpictureBox
            // 
            this.datachartpictureBox.Image = global::DC6FTPManager.Properties.Resources.Recorder;
            this.datachartpictureBox.Location = new System.Drawing.Point(6, 37);
            this.datachartpictureBox.Name = "datachartpictureBox";
            this.datachartpictureBox.Size = new System.Drawing.Size(28, 28);
            this.datachartpictureBox.TabIndex = 15;
            this.datachartpictureBox.TabStop = false;
            // 
            // ftppasswordtextBox
            // 
            this.ftppasswordtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ftppasswordtextBox.Location = new System.Drawing.Point(217, 68);
            this.ftppasswordtextBox.Name = "ftppasswordtextBox";
            this.ftppasswordtextBox.PasswordChar = '*';
            this.ftppasswordtextBox.Size = new System.Drawing.Size(121, 20);
            this.ftppasswordtextBox.TabIndex = 3;
            // 
            // passwordlabe
            // 
            this.passwordlabe.AutoSize = true;
            this.passwordlabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordlabe.Location = new System.Drawing.Point(217, 54);
            this.passwordlabe.Name = "passwordlabe";
            this.passwordlabe.Size = new System.Drawing.Size(53, 13);
            this.passwordlabe.TabIndex = 13;
            this.passwordlabe.Text = "Password";
            // 
            // usernamelabel
            // 
            this.usernamelabel.AutoSize = true;
            this.usernamelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usernamelabel.Location = new System.Drawing.Point(60, 51);
            this.usernamelabel.Name = "usernamelabel";
            this.usernamelabel.Size = new System.Drawing.Size(60, 13);
            this.usernamelabel.TabIndex = 11;
            this.usernamelabel.Text = "User Name";
            // 
            // serveriplabel
            // 
            this.serveriplabel.AutoSize = true;
            this.serveriplabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serveriplabel.Location = new System.Drawing.Point(60, 9);
            this.serveriplabel.Name = "serveriplabel";
            this.serveriplabel.Size = new System.Drawing.Size(51, 13);
            this.serveriplabel.TabIndex = 8;
            this.serveriplabel.Text = "Server IP";
            // 
            // filetreeView
            // 
            this.filetreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filetreeView.BackColor = System.Drawing.SystemColors.Window;
            this.filetreeView.ContextMenuStrip = this.contextMenuStrip1;
            this.filetreeView.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filetreeView.ImageIndex = 0;
            this.filetreeView.ImageList = this.imageList1;
            this.filetreeView.Location = new System.Drawing.Point(0, 47);
            this.filetreeView.Name = "filetreeView";
            this.filetreeView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.filetreeView.SelectedImageIndex = 0;
            this.filetreeView.Size = new System.Drawing.Size(380, 231);
            this.filetreeView.TabIndex = 10;
            this.filetreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.filetreeView_MouseClick);
            this.filetreeView.DoubleClick += new System.EventHandler(this.filetreeView_DoubleClick);
            this.filetreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.filetreeView_MouseUp);
            this.filetreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.filetreeView_AfterSelect);
            this.filetreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.filetreeView_BeforeSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(117, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Visible = false;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.ico");
            this.imageList1.Images.SetKeyName(1, "textdoc.ico");
            // 
            // copyprogressBar
            // 
            this.copyprogressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.copyprogressBar.Location = new System.Drawing.Point(79, 486);
            this.copyprogressBar.Name = "copyprogressBar";
            this.copyprogressBar.Size = new System.Drawing.Size(663, 18);
            this.copyprogressBar.TabIndex = 24;
            this.copyprogressBar.Visible = false;
            // 
            // copylabel
            // 
            this.copylabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.copylabel.AutoSize = true;
            this.copylabel.Location = new System.Drawing.Point(0, 486);
            this.copylabel.Name = "copylabel";
            this.copylabel.Size = new System.Drawing.Size(73, 13);
            this.copylabel.TabIndex = 23;
            this.copylabel.Text = "Copying File...";
            this.copylabel.Visible = false;
            // 
            // localmachinetreeView
            // 
            this.localmachinetreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.localmachinetreeView.BackColor = System.Drawing.SystemColors.Window;
            this.localmachinetreeView.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.localmachinetreeView.ImageIndex = 0;
            this.localmachinetreeView.ImageList = this.imageList1;
            this.localmachinetreeView.Location = new System.Drawing.Point(0, 47);
            this.localmachinetreeView.Name = "localmachinetreeView";
            this.localmachinetreeView.SelectedImageIndex = 0;
            this.localmachinetreeView.Size = new System.Drawing.Size(342, 231);
            this.localmachinetreeView.TabIndex = 7;
            this.localmachinetreeView.DoubleClick += new System.EventHandler(this.localmachinetreeView_DoubleClick);
            this.localmachinetreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.localmachinetreeView_MouseUp);
            this.localmachinetreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.localmachinetreeView_AfterSelect);
            this.localmachinetreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.localmachinetreeView_BeforeSelect);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(3, 114);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.localmachinetreeView);
            this.splitContainer1.Panel1.Controls.Add(this.pcpictureBox);
            this.splitContainer1.Panel1.Controls.Add(this.uploadbtn);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.filetreeView);
            this.splitContainer1.Panel2.Controls.Add(this.remotepictureBox);
            this.splitContainer1.Panel2.Controls.Add(this.updatelocallistbtn);
            this.splitContainer1.Panel2.Controls.Add(this.downloadbtn);
            this.splitContainer1.Size = new System.Drawing.Size(725, 278);
            this.splitContainer1.SplitterDistance = 342;
            this.splitContainer1.TabIndex = 32;
            // 
            // pcpictureBox
            // 
            this.pcpictureBox.Image = global::DC6FTPManager.Properties.Resources.PC;
            this.pcpictureBox.Location = new System.Drawing.Point(94, 10);
            this.pcpictureBox.Name = "pcpictureBox";
            this.pcpictureBox.Size = new System.Drawing.Size(35, 29);
            this.pcpictureBox.TabIndex = 30;
            this.pcpictureBox.TabStop = false;
            // 
            // uploadbtn
            // 
            this.uploadbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadbtn.BackColor = System.Drawing.SystemColors.Control;
            this.uploadbtn.Enabled = false;
            this.uploadbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uploadbtn.Image = global::DC6FTPManager.Properties.Resources.upload;
            this.uploadbtn.Location = new System.Drawing.Point(160, 8);
            this.uploadbtn.Name = "uploadbtn";
            this.uploadbtn.Size = new System.Drawing.Size(99, 34);
            this.uploadbtn.TabIndex = 6;
            this.uploadbtn.UseVisualStyleBackColor = false;
            this.uploadbtn.Click += new System.EventHandler(this.uploadbtn_Click);
            // 
            // remotepictureBox
            // 
            this.remotepictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.remotepictureBox.Image = global::DC6FTPManager.Properties.Resources.Recorder;
            this.remotepictureBox.Location = new System.Drawing.Point(150, 10);
            this.remotepictureBox.Name = "remotepictureBox";
            this.remotepictureBox.Size = new System.Drawing.Size(28, 28);
            this.remotepictureBox.TabIndex = 31;
            this.remotepictureBox.TabStop = false;
            // 
            // updatelocallistbtn
            // 
            this.updatelocallistbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updatelocallistbtn.BackColor = System.Drawing.SystemColors.Info;
            this.updatelocallistbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updatelocallistbtn.Image = global::DC6FTPManager.Properties.Resources.refresh;
            this.updatelocallistbtn.Location = new System.Drawing.Point(190, 5);
            this.updatelocallistbtn.Name = "updatelocallistbtn";
            this.updatelocallistbtn.Size = new System.Drawing.Size(82, 36);
            this.updatelocallistbtn.TabIndex = 9;
            this.updatelocallistbtn.UseVisualStyleBackColor = false;
            this.updatelocallistbtn.Click += new System.EventHandler(this.updatelocallistbtn_Click);
            // 
            // downloadbtn
            // 
            this.downloadbtn.BackColor = System.Drawing.SystemColors.Control;
            this.downloadbtn.Enabled = false;
            this.downloadbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downloadbtn.Image = global::DC6FTPManager.Properties.Resources.download;
            this.downloadbtn.Location = new System.Drawing.Point(3, 8);
            this.downloadbtn.Name = "downloadbtn";
            this.downloadbtn.Size = new System.Drawing.Size(99, 34);
            this.downloadbtn.TabIndex = 8;
            this.downloadbtn.UseVisualStyleBackColor = false;
            this.downloadbtn.Click += new System.EventHandler(this.downloadbtn_Click);
            // 
            // ftpmanageractivitytextBox
            // 
            this.ftpmanageractivitytextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ftpmanageractivitytextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ftpmanageractivitytextBox.Location = new System.Drawing.Point(3, 396);
            this.ftpmanageractivitytextBox.Multiline = true;
            this.ftpmanageractivitytextBox.Name = "ftpmanageractivitytextBox";
            this.ftpmanageractivitytextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ftpmanageractivitytextBox.Size = new System.Drawing.Size(725, 84);
            this.ftpmanageractivitytextBox.TabIndex = 11;
            // 
            // ftpkeepalivetimer
            // 
            this.ftpkeepalivetimer.Interval = 30000;
            this.ftpkeepalivetimer.Tick += new System.EventHandler(this.ftpkeepalivetimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(742, 504);
            this.Controls.Add(this.ftpmanageractivitytextBox);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.copyprogressBar);
            this.Controls.Add(this.copylabel);
            this.Controls.Add(this.connectpanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FTP Manager";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.connectpanel.ResumeLayout(false);
            this.connectpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helppictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datachartpictureBox)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotepictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel connectpanel;
        private System.Windows.Forms.PictureBox datachartpictureBox;
        public System.Windows.Forms.Button disconnectbtn;
        public System.Windows.Forms.Button connectbtn;
        public System.Windows.Forms.TextBox ftppasswordtextBox;
        public System.Windows.Forms.Label passwordlabe;
        public System.Windows.Forms.Label usernamelabel;
        public System.Windows.Forms.Label serveriplabel;
        public System.Windows.Forms.TreeView filetreeView;
        public System.Windows.Forms.Button uploadbtn;
        public System.Windows.Forms.Button downloadbtn;
        private System.Windows.Forms.ProgressBar copyprogressBar;
        private System.Windows.Forms.Label copylabel;
        private System.Windows.Forms.ComboBox usercomboBox;
        private System.Windows.Forms.ComboBox ipcomboBox;
        public System.Windows.Forms.TreeView localmachinetreeView;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.Button updatelocallistbtn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.PictureBox pcpictureBox;
        private System.Windows.Forms.PictureBox remotepictureBox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox helppictureBox;
        private System.Windows.Forms.TextBox ftpmanageractivitytextBox;
        private System.Windows.Forms.Timer ftpkeepalivetimer;

    }
}
