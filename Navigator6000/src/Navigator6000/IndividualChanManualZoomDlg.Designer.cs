namespace Navigator6000
{
    partial class IndividualChanManualZoomDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelbtn = new System.Windows.Forms.Button();
            this.okbtn = new System.Windows.Forms.Button();
            this.maxtextBox = new System.Windows.Forms.TextBox();
            this.maxlabel = new System.Windows.Forms.Label();
            this.mintextBox = new System.Windows.Forms.TextBox();
            this.minlabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(207, 61);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.cancelbtn.TabIndex = 12;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(109, 61);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(75, 23);
            this.okbtn.TabIndex = 11;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // maxtextBox
            // 
            this.maxtextBox.Location = new System.Drawing.Point(240, 15);
            this.maxtextBox.Name = "maxtextBox";
            this.maxtextBox.Size = new System.Drawing.Size(83, 20);
            this.maxtextBox.TabIndex = 10;
            this.maxtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mintextBox_KeyPress);
            // 
            // maxlabel
            // 
            this.maxlabel.AutoSize = true;
            this.maxlabel.Location = new System.Drawing.Point(189, 18);
            this.maxlabel.Name = "maxlabel";
            this.maxlabel.Size = new System.Drawing.Size(30, 13);
            this.maxlabel.TabIndex = 9;
            this.maxlabel.Text = "Max:";
            // 
            // mintextBox
            // 
            this.mintextBox.Location = new System.Drawing.Point(62, 15);
            this.mintextBox.Name = "mintextBox";
            this.mintextBox.Size = new System.Drawing.Size(83, 20);
            this.mintextBox.TabIndex = 8;
            this.mintextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mintextBox_KeyPress);
            // 
            // minlabel
            // 
            this.minlabel.AutoSize = true;
            this.minlabel.Location = new System.Drawing.Point(11, 18);
            this.minlabel.Name = "minlabel";
            this.minlabel.Size = new System.Drawing.Size(27, 13);
            this.minlabel.TabIndex = 7;
            this.minlabel.Text = "Min:";
            // 
            // IndividualChanManualZoomDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 103);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.maxtextBox);
            this.Controls.Add(this.maxlabel);
            this.Controls.Add(this.mintextBox);
            this.Controls.Add(this.minlabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IndividualChanManualZoomDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manual Zoom";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button cancelbtn;
        public System.Windows.Forms.Button okbtn;
        public System.Windows.Forms.TextBox maxtextBox;
        public System.Windows.Forms.Label maxlabel;
        public System.Windows.Forms.TextBox mintextBox;
        public System.Windows.Forms.Label minlabel;
        public double m_Min;
        public double m_Max;
    }
}
