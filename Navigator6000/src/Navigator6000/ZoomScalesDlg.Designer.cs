using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;

namespace Navigator6000
{
	using System.Drawing;
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Collections;
	
	
	public partial class ZoomScalesDlg : System.Windows.Forms.Form
	{
		public ArrayList m_Chans;

		private System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.GroupBox channelsgroupBox;
		public System.Windows.Forms.CheckBox chan18checkBox;
		public System.Windows.Forms.CheckBox chan17checkBox;
		public System.Windows.Forms.CheckBox chan16checkBox;
		public System.Windows.Forms.CheckBox chan15checkBox;
		public System.Windows.Forms.CheckBox chan14checkBox;
		public System.Windows.Forms.CheckBox chan13checkBox;
		public System.Windows.Forms.CheckBox chan12checkBox;
		public System.Windows.Forms.CheckBox chan11checkBox;
		public System.Windows.Forms.CheckBox chan10checkBox;
		public System.Windows.Forms.CheckBox chan9checkBox;
		public System.Windows.Forms.CheckBox chan8checkBox;
		public System.Windows.Forms.CheckBox chan7checkBox;
		public System.Windows.Forms.CheckBox chan6checkBox;
		public System.Windows.Forms.CheckBox chan5checkBox;
		public System.Windows.Forms.CheckBox chan4checkBox;
		public System.Windows.Forms.CheckBox chan3checkBox;
		public System.Windows.Forms.CheckBox chan2checkBox;
		public System.Windows.Forms.CheckBox chan1checkBox;
		public System.Windows.Forms.Button cancelbtn;
		public System.Windows.Forms.Button okbtn;
		public System.Windows.Forms.Button selectallbtn;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.channelsgroupBox = new System.Windows.Forms.GroupBox();
			this.chan18checkBox = new System.Windows.Forms.CheckBox();
			this.chan17checkBox = new System.Windows.Forms.CheckBox();
			this.chan16checkBox = new System.Windows.Forms.CheckBox();
			this.chan15checkBox = new System.Windows.Forms.CheckBox();
			this.chan14checkBox = new System.Windows.Forms.CheckBox();
			this.chan13checkBox = new System.Windows.Forms.CheckBox();
			this.chan12checkBox = new System.Windows.Forms.CheckBox();
			this.chan11checkBox = new System.Windows.Forms.CheckBox();
			this.chan10checkBox = new System.Windows.Forms.CheckBox();
			this.chan9checkBox = new System.Windows.Forms.CheckBox();
			this.chan8checkBox = new System.Windows.Forms.CheckBox();
			this.chan7checkBox = new System.Windows.Forms.CheckBox();
			this.chan6checkBox = new System.Windows.Forms.CheckBox();
			this.chan5checkBox = new System.Windows.Forms.CheckBox();
			this.chan4checkBox = new System.Windows.Forms.CheckBox();
			this.chan3checkBox = new System.Windows.Forms.CheckBox();
			this.chan2checkBox = new System.Windows.Forms.CheckBox();
			this.chan1checkBox = new System.Windows.Forms.CheckBox();
			this.cancelbtn = new System.Windows.Forms.Button();
			this.okbtn = new System.Windows.Forms.Button();
			this.selectallbtn = new System.Windows.Forms.Button();
			this.channelsgroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// channelsgroupBox
			// 
			this.channelsgroupBox.BackColor = System.Drawing.Color.BurlyWood;
			this.channelsgroupBox.Controls.Add(this.chan18checkBox);
			this.channelsgroupBox.Controls.Add(this.chan17checkBox);
			this.channelsgroupBox.Controls.Add(this.chan16checkBox);
			this.channelsgroupBox.Controls.Add(this.chan15checkBox);
			this.channelsgroupBox.Controls.Add(this.chan14checkBox);
			this.channelsgroupBox.Controls.Add(this.chan13checkBox);
			this.channelsgroupBox.Controls.Add(this.chan12checkBox);
			this.channelsgroupBox.Controls.Add(this.chan11checkBox);
			this.channelsgroupBox.Controls.Add(this.chan10checkBox);
			this.channelsgroupBox.Controls.Add(this.chan9checkBox);
			this.channelsgroupBox.Controls.Add(this.chan8checkBox);
			this.channelsgroupBox.Controls.Add(this.chan7checkBox);
			this.channelsgroupBox.Controls.Add(this.chan6checkBox);
			this.channelsgroupBox.Controls.Add(this.chan5checkBox);
			this.channelsgroupBox.Controls.Add(this.chan4checkBox);
			this.channelsgroupBox.Controls.Add(this.chan3checkBox);
			this.channelsgroupBox.Controls.Add(this.chan2checkBox);
			this.channelsgroupBox.Controls.Add(this.chan1checkBox);
			this.channelsgroupBox.Location = new System.Drawing.Point(5, 16);
			this.channelsgroupBox.Name = "channelsgroupBox";
			this.channelsgroupBox.Size = new System.Drawing.Size(325, 163);
			this.channelsgroupBox.TabIndex = 5;
			this.channelsgroupBox.TabStop = false;
			// 
			// chan18checkBox
			// 
			this.chan18checkBox.AutoSize = true;
			this.chan18checkBox.Enabled = false;
			this.chan18checkBox.Location = new System.Drawing.Point(226, 132);
			this.chan18checkBox.Name = "chan18checkBox";
			this.chan18checkBox.Size = new System.Drawing.Size(80, 17);
			this.chan18checkBox.TabIndex = 17;
			this.chan18checkBox.Text = "Channel 18";
			this.chan18checkBox.UseVisualStyleBackColor = true;
			// 
			// chan17checkBox
			// 
			this.chan17checkBox.AutoSize = true;
			this.chan17checkBox.Enabled = false;
			this.chan17checkBox.Location = new System.Drawing.Point(116, 132);
			this.chan17checkBox.Name = "chan17checkBox";
			this.chan17checkBox.Size = new System.Drawing.Size(80, 17);
			this.chan17checkBox.TabIndex = 16;
			this.chan17checkBox.Text = "Channel 17";
			this.chan17checkBox.UseVisualStyleBackColor = true;
			// 
			// chan16checkBox
			// 
			this.chan16checkBox.AutoSize = true;
			this.chan16checkBox.Enabled = false;
			this.chan16checkBox.Location = new System.Drawing.Point(6, 132);
			this.chan16checkBox.Name = "chan16checkBox";
			this.chan16checkBox.Size = new System.Drawing.Size(80, 17);
			this.chan16checkBox.TabIndex = 15;
			this.chan16checkBox.Text = "Channel 16";
			this.chan16checkBox.UseVisualStyleBackColor = true;
			// 
			// chan15checkBox
			// 
			this.chan15checkBox.AutoSize = true;
			this.chan15checkBox.Enabled = false;
			this.chan15checkBox.Location = new System.Drawing.Point(226, 109);
			this.chan15checkBox.Name = "chan15checkBox";
			this.chan15checkBox.Size = new System.Drawing.Size(80, 17);
			this.chan15checkBox.TabIndex = 14;
			this.chan15checkBox.Text = "Channel 15";
			this.chan15checkBox.UseVisualStyleBackColor = true;
			// 
			// chan14checkBox
			// 
			this.chan14checkBox.AutoSize = true;
			this.chan14checkBox.Enabled = false;
			this.chan14checkBox.Location = new System.Drawing.Point(116, 109);
			this.chan14checkBox.Name = "chan14checkBox";
			this.chan14checkBox.Size = new System.Drawing.Size(80, 17);
			this.chan14checkBox.TabIndex = 13;
			this.chan14checkBox.Text = "Channel 14";
			this.chan14checkBox.UseVisualStyleBackColor = true;
			// 
			// chan13checkBox
			// 
			this.chan13checkBox.AutoSize = true;
			this.chan13checkBox.Enabled = false;
			this.chan13checkBox.Location = new System.Drawing.Point(6, 109);
			this.chan13checkBox.Name = "chan13checkBox";
			this.chan13checkBox.Size = new System.Drawing.Size(80, 17);
			this.chan13checkBox.TabIndex = 12;
			this.chan13checkBox.Text = "Channel 13";
			this.chan13checkBox.UseVisualStyleBackColor = true;
			// 
			// chan12checkBox
			// 
			this.chan12checkBox.AutoSize = true;
			this.chan12checkBox.Enabled = false;
			this.chan12checkBox.Location = new System.Drawing.Point(226, 88);
			this.chan12checkBox.Name = "chan12checkBox";
			this.chan12checkBox.Size = new System.Drawing.Size(80, 17);
			this.chan12checkBox.TabIndex = 11;
			this.chan12checkBox.Text = "Channel 12";
			this.chan12checkBox.UseVisualStyleBackColor = true;
			// 
			// chan11checkBox
			// 
			this.chan11checkBox.AutoSize = true;
			this.chan11checkBox.Enabled = false;
			this.chan11checkBox.Location = new System.Drawing.Point(116, 88);
			this.chan11checkBox.Name = "chan11checkBox";
			this.chan11checkBox.Size = new System.Drawing.Size(80, 17);
			this.chan11checkBox.TabIndex = 10;
			this.chan11checkBox.Text = "Channel 11";
			this.chan11checkBox.UseVisualStyleBackColor = true;
			// 
			// chan10checkBox
			// 
			this.chan10checkBox.AutoSize = true;
			this.chan10checkBox.Enabled = false;
			this.chan10checkBox.Location = new System.Drawing.Point(6, 88);
			this.chan10checkBox.Name = "chan10checkBox";
			this.chan10checkBox.Size = new System.Drawing.Size(80, 17);
			this.chan10checkBox.TabIndex = 9;
			this.chan10checkBox.Text = "Channel 10";
			this.chan10checkBox.UseVisualStyleBackColor = true;
			// 
			// chan9checkBox
			// 
			this.chan9checkBox.AutoSize = true;
			this.chan9checkBox.Enabled = false;
			this.chan9checkBox.Location = new System.Drawing.Point(226, 65);
			this.chan9checkBox.Name = "chan9checkBox";
			this.chan9checkBox.Size = new System.Drawing.Size(74, 17);
			this.chan9checkBox.TabIndex = 8;
			this.chan9checkBox.Text = "Channel 9";
			this.chan9checkBox.UseVisualStyleBackColor = true;
			// 
			// chan8checkBox
			// 
			this.chan8checkBox.AutoSize = true;
			this.chan8checkBox.Enabled = false;
			this.chan8checkBox.Location = new System.Drawing.Point(116, 65);
			this.chan8checkBox.Name = "chan8checkBox";
			this.chan8checkBox.Size = new System.Drawing.Size(74, 17);
			this.chan8checkBox.TabIndex = 7;
			this.chan8checkBox.Text = "Channel 8";
			this.chan8checkBox.UseVisualStyleBackColor = true;
			// 
			// chan7checkBox
			// 
			this.chan7checkBox.AutoSize = true;
			this.chan7checkBox.Enabled = false;
			this.chan7checkBox.Location = new System.Drawing.Point(6, 65);
			this.chan7checkBox.Name = "chan7checkBox";
			this.chan7checkBox.Size = new System.Drawing.Size(74, 17);
			this.chan7checkBox.TabIndex = 6;
			this.chan7checkBox.Text = "Channel 7";
			this.chan7checkBox.UseVisualStyleBackColor = true;
			// 
			// chan6checkBox
			// 
			this.chan6checkBox.AutoSize = true;
			this.chan6checkBox.Enabled = false;
			this.chan6checkBox.Location = new System.Drawing.Point(226, 42);
			this.chan6checkBox.Name = "chan6checkBox";
			this.chan6checkBox.Size = new System.Drawing.Size(74, 17);
			this.chan6checkBox.TabIndex = 5;
			this.chan6checkBox.Text = "Channel 6";
			this.chan6checkBox.UseVisualStyleBackColor = true;
			// 
			// chan5checkBox
			// 
			this.chan5checkBox.AutoSize = true;
			this.chan5checkBox.Enabled = false;
			this.chan5checkBox.Location = new System.Drawing.Point(116, 42);
			this.chan5checkBox.Name = "chan5checkBox";
			this.chan5checkBox.Size = new System.Drawing.Size(74, 17);
			this.chan5checkBox.TabIndex = 4;
			this.chan5checkBox.Text = "Channel 5";
			this.chan5checkBox.UseVisualStyleBackColor = true;
			// 
			// chan4checkBox
			// 
			this.chan4checkBox.AutoSize = true;
			this.chan4checkBox.Enabled = false;
			this.chan4checkBox.Location = new System.Drawing.Point(6, 42);
			this.chan4checkBox.Name = "chan4checkBox";
			this.chan4checkBox.Size = new System.Drawing.Size(74, 17);
			this.chan4checkBox.TabIndex = 3;
			this.chan4checkBox.Text = "Channel 4";
			this.chan4checkBox.UseVisualStyleBackColor = true;
			// 
			// chan3checkBox
			// 
			this.chan3checkBox.AutoSize = true;
			this.chan3checkBox.Enabled = false;
			this.chan3checkBox.Location = new System.Drawing.Point(226, 19);
			this.chan3checkBox.Name = "chan3checkBox";
			this.chan3checkBox.Size = new System.Drawing.Size(74, 17);
			this.chan3checkBox.TabIndex = 2;
			this.chan3checkBox.Text = "Channel 3";
			this.chan3checkBox.UseVisualStyleBackColor = true;
			// 
			// chan2checkBox
			// 
			this.chan2checkBox.AutoSize = true;
			this.chan2checkBox.Enabled = false;
			this.chan2checkBox.Location = new System.Drawing.Point(116, 19);
			this.chan2checkBox.Name = "chan2checkBox";
			this.chan2checkBox.Size = new System.Drawing.Size(74, 17);
			this.chan2checkBox.TabIndex = 1;
			this.chan2checkBox.Text = "Channel 2";
			this.chan2checkBox.UseVisualStyleBackColor = true;
			// 
			// chan1checkBox
			// 
			this.chan1checkBox.AutoSize = true;
			this.chan1checkBox.Enabled = false;
			this.chan1checkBox.Location = new System.Drawing.Point(6, 19);
			this.chan1checkBox.Name = "chan1checkBox";
			this.chan1checkBox.Size = new System.Drawing.Size(74, 17);
			this.chan1checkBox.TabIndex = 0;
			this.chan1checkBox.Text = "Channel 1";
			this.chan1checkBox.UseVisualStyleBackColor = true;
			// 
			// cancelbtn
			// 
			this.cancelbtn.Location = new System.Drawing.Point(236, 200);
			this.cancelbtn.Name = "cancelbtn";
			this.cancelbtn.Size = new System.Drawing.Size(75, 23);
			this.cancelbtn.TabIndex = 8;
			this.cancelbtn.Text = "Cancel";
			this.cancelbtn.UseVisualStyleBackColor = true;
			this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
			// 
			// okbtn
			// 
			this.okbtn.Location = new System.Drawing.Point(136, 200);
			this.okbtn.Name = "okbtn";
			this.okbtn.Size = new System.Drawing.Size(75, 23);
			this.okbtn.TabIndex = 7;
			this.okbtn.Text = "OK";
			this.okbtn.UseVisualStyleBackColor = true;
			this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
			// 
			// selectallbtn
			// 
			this.selectallbtn.Location = new System.Drawing.Point(12, 200);
			this.selectallbtn.Name = "selectallbtn";
			this.selectallbtn.Size = new System.Drawing.Size(95, 23);
			this.selectallbtn.TabIndex = 9;
			this.selectallbtn.Text = "Select All";
			this.selectallbtn.UseVisualStyleBackColor = true;
			this.selectallbtn.Click += new System.EventHandler(this.selectallbtn_Click);
			// 
			// ZoomScalesDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(336, 235);
			this.Controls.Add(this.selectallbtn);
			this.Controls.Add(this.cancelbtn);
			this.Controls.Add(this.okbtn);
			this.Controls.Add(this.channelsgroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ZoomScalesDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Zoom Scales";
			this.channelsgroupBox.ResumeLayout(false);
			this.channelsgroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
