namespace Navigator6000
{
    partial class FilePropertyDlg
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
            this.okbtn = new System.Windows.Forms.Button();
            this.sizelabel = new System.Windows.Forms.Label();
            this.sizeoutputlabel = new System.Windows.Forms.Label();
            this.dtlabel = new System.Windows.Forms.Label();
            this.dtoutputlabel = new System.Windows.Forms.Label();
            this.filelabel = new System.Windows.Forms.Label();
            this.fileoutputlabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(87, 96);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(75, 23);
            this.okbtn.TabIndex = 5;
            this.okbtn.Text = "OK";
            this.okbtn.UseVisualStyleBackColor = true;
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // sizelabel
            // 
            this.sizelabel.AutoSize = true;
            this.sizelabel.Location = new System.Drawing.Point(26, 42);
            this.sizelabel.Name = "sizelabel";
            this.sizelabel.Size = new System.Drawing.Size(30, 13);
            this.sizelabel.TabIndex = 3;
            this.sizelabel.Text = "Size:";
            // 
            // sizeoutputlabel
            // 
            this.sizeoutputlabel.AutoSize = true;
            this.sizeoutputlabel.Location = new System.Drawing.Point(122, 42);
            this.sizeoutputlabel.Name = "sizeoutputlabel";
            this.sizeoutputlabel.Size = new System.Drawing.Size(0, 13);
            this.sizeoutputlabel.TabIndex = 6;
            // 
            // dtlabel
            // 
            this.dtlabel.AutoSize = true;
            this.dtlabel.Location = new System.Drawing.Point(26, 69);
            this.dtlabel.Name = "dtlabel";
            this.dtlabel.Size = new System.Drawing.Size(50, 13);
            this.dtlabel.TabIndex = 7;
            this.dtlabel.Text = "Modified:";
            // 
            // dtoutputlabel
            // 
            this.dtoutputlabel.AutoSize = true;
            this.dtoutputlabel.Location = new System.Drawing.Point(122, 69);
            this.dtoutputlabel.Name = "dtoutputlabel";
            this.dtoutputlabel.Size = new System.Drawing.Size(0, 13);
            this.dtoutputlabel.TabIndex = 8;
            // 
            // filelabel
            // 
            this.filelabel.AutoSize = true;
            this.filelabel.Location = new System.Drawing.Point(26, 14);
            this.filelabel.Name = "filelabel";
            this.filelabel.Size = new System.Drawing.Size(26, 13);
            this.filelabel.TabIndex = 9;
            this.filelabel.Text = "File:";
            // 
            // fileoutputlabel
            // 
            this.fileoutputlabel.AutoSize = true;
            this.fileoutputlabel.Location = new System.Drawing.Point(122, 14);
            this.fileoutputlabel.Name = "fileoutputlabel";
            this.fileoutputlabel.Size = new System.Drawing.Size(0, 13);
            this.fileoutputlabel.TabIndex = 10;
            // 
            // FilePropertyDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 120);
            this.Controls.Add(this.fileoutputlabel);
            this.Controls.Add(this.filelabel);
            this.Controls.Add(this.dtoutputlabel);
            this.Controls.Add(this.dtlabel);
            this.Controls.Add(this.sizeoutputlabel);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.sizelabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilePropertyDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Properties";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.Button okbtn;
        public System.Windows.Forms.Label sizelabel;
        public System.Windows.Forms.Label sizeoutputlabel;
        public System.Windows.Forms.Label dtlabel;
        public System.Windows.Forms.Label dtoutputlabel;
        public System.Windows.Forms.Label filelabel;
        public System.Windows.Forms.Label fileoutputlabel;
    }
}
