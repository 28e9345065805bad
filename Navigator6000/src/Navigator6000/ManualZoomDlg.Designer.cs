using System.ComponentModel;
using System.Windows.Forms;

namespace Navigator6000;

public partial class ManualZoomDlg : Form
{
	private IContainer components = null;

	public Label minlabel;

	public TextBox mintextBox;

	public TextBox maxtextBox;

	public Label maxlabel;

	public GroupBox channelsgroupBox;

	public CheckBox chan12checkBox;

	public CheckBox chan11checkBox;

	public CheckBox chan10checkBox;

	public CheckBox chan9checkBox;

	public CheckBox chan8checkBox;

	public CheckBox chan7checkBox;

	public CheckBox chan6checkBox;

	public CheckBox chan5checkBox;

	public CheckBox chan4checkBox;

	public CheckBox chan3checkBox;

	public CheckBox chan2checkBox;

	public CheckBox chan1checkBox;

	public CheckBox chan18checkBox;

	public CheckBox chan17checkBox;

	public CheckBox chan16checkBox;

	public CheckBox chan15checkBox;

	public CheckBox chan14checkBox;

	public CheckBox chan13checkBox;

	public Button okbtn;

	public Button cancelbtn;

	public Button selectallbtn;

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
		minlabel = new Label();
		mintextBox = new TextBox();
		maxtextBox = new TextBox();
		maxlabel = new Label();
		channelsgroupBox = new GroupBox();
		chan18checkBox = new CheckBox();
		chan17checkBox = new CheckBox();
		chan16checkBox = new CheckBox();
		chan15checkBox = new CheckBox();
		chan14checkBox = new CheckBox();
		chan13checkBox = new CheckBox();
		chan12checkBox = new CheckBox();
		chan11checkBox = new CheckBox();
		chan10checkBox = new CheckBox();
		chan9checkBox = new CheckBox();
		chan8checkBox = new CheckBox();
		chan7checkBox = new CheckBox();
		chan6checkBox = new CheckBox();
		chan5checkBox = new CheckBox();
		chan4checkBox = new CheckBox();
		chan3checkBox = new CheckBox();
		chan2checkBox = new CheckBox();
		chan1checkBox = new CheckBox();
		okbtn = new Button();
		cancelbtn = new Button();
		selectallbtn = new Button();
		channelsgroupBox.SuspendLayout();
		SuspendLayout();
		minlabel.AutoSize = true;
		minlabel.Location = new System.Drawing.Point(12, 22);
		minlabel.Name = "minlabel";
		minlabel.Size = new System.Drawing.Size(27, 13);
		minlabel.TabIndex = 0;
		minlabel.Text = "Min:";
		mintextBox.Location = new System.Drawing.Point(63, 19);
		mintextBox.Name = "mintextBox";
		mintextBox.Size = new System.Drawing.Size(83, 20);
		mintextBox.TabIndex = 1;
		mintextBox.KeyPress += new KeyPressEventHandler(mintextBox_KeyPress);
		maxtextBox.Location = new System.Drawing.Point(241, 19);
		maxtextBox.Name = "maxtextBox";
		maxtextBox.Size = new System.Drawing.Size(83, 20);
		maxtextBox.TabIndex = 3;
		maxtextBox.KeyPress += new KeyPressEventHandler(mintextBox_KeyPress);
		maxlabel.AutoSize = true;
		maxlabel.Location = new System.Drawing.Point(190, 22);
		maxlabel.Name = "maxlabel";
		maxlabel.Size = new System.Drawing.Size(30, 13);
		maxlabel.TabIndex = 2;
		maxlabel.Text = "Max:";
		channelsgroupBox.BackColor = System.Drawing.Color.BurlyWood;
		channelsgroupBox.Controls.Add(chan18checkBox);
		channelsgroupBox.Controls.Add(chan17checkBox);
		channelsgroupBox.Controls.Add(chan16checkBox);
		channelsgroupBox.Controls.Add(chan15checkBox);
		channelsgroupBox.Controls.Add(chan14checkBox);
		channelsgroupBox.Controls.Add(chan13checkBox);
		channelsgroupBox.Controls.Add(chan12checkBox);
		channelsgroupBox.Controls.Add(chan11checkBox);
		channelsgroupBox.Controls.Add(chan10checkBox);
		channelsgroupBox.Controls.Add(chan9checkBox);
		channelsgroupBox.Controls.Add(chan8checkBox);
		channelsgroupBox.Controls.Add(chan7checkBox);
		channelsgroupBox.Controls.Add(chan6checkBox);
		channelsgroupBox.Controls.Add(chan5checkBox);
		channelsgroupBox.Controls.Add(chan4checkBox);
		channelsgroupBox.Controls.Add(chan3checkBox);
		channelsgroupBox.Controls.Add(chan2checkBox);
		channelsgroupBox.Controls.Add(chan1checkBox);
		channelsgroupBox.Location = new System.Drawing.Point(5, 56);
		channelsgroupBox.Name = "channelsgroupBox";
		channelsgroupBox.Size = new System.Drawing.Size(325, 163);
		channelsgroupBox.TabIndex = 4;
		channelsgroupBox.TabStop = false;
		chan18checkBox.AutoSize = true;
		chan18checkBox.Enabled = false;
		chan18checkBox.Location = new System.Drawing.Point(226, 132);
		chan18checkBox.Name = "chan18checkBox";
		chan18checkBox.Size = new System.Drawing.Size(80, 17);
		chan18checkBox.TabIndex = 17;
		chan18checkBox.Text = "Channel 18";
		chan18checkBox.UseVisualStyleBackColor = true;
		chan17checkBox.AutoSize = true;
		chan17checkBox.Enabled = false;
		chan17checkBox.Location = new System.Drawing.Point(116, 132);
		chan17checkBox.Name = "chan17checkBox";
		chan17checkBox.Size = new System.Drawing.Size(80, 17);
		chan17checkBox.TabIndex = 16;
		chan17checkBox.Text = "Channel 17";
		chan17checkBox.UseVisualStyleBackColor = true;
		chan16checkBox.AutoSize = true;
		chan16checkBox.Enabled = false;
		chan16checkBox.Location = new System.Drawing.Point(6, 132);
		chan16checkBox.Name = "chan16checkBox";
		chan16checkBox.Size = new System.Drawing.Size(80, 17);
		chan16checkBox.TabIndex = 15;
		chan16checkBox.Text = "Channel 16";
		chan16checkBox.UseVisualStyleBackColor = true;
		chan15checkBox.AutoSize = true;
		chan15checkBox.Enabled = false;
		chan15checkBox.Location = new System.Drawing.Point(226, 109);
		chan15checkBox.Name = "chan15checkBox";
		chan15checkBox.Size = new System.Drawing.Size(80, 17);
		chan15checkBox.TabIndex = 14;
		chan15checkBox.Text = "Channel 15";
		chan15checkBox.UseVisualStyleBackColor = true;
		chan14checkBox.AutoSize = true;
		chan14checkBox.Enabled = false;
		chan14checkBox.Location = new System.Drawing.Point(116, 109);
		chan14checkBox.Name = "chan14checkBox";
		chan14checkBox.Size = new System.Drawing.Size(80, 17);
		chan14checkBox.TabIndex = 13;
		chan14checkBox.Text = "Channel 14";
		chan14checkBox.UseVisualStyleBackColor = true;
		chan13checkBox.AutoSize = true;
		chan13checkBox.Enabled = false;
		chan13checkBox.Location = new System.Drawing.Point(6, 109);
		chan13checkBox.Name = "chan13checkBox";
		chan13checkBox.Size = new System.Drawing.Size(80, 17);
		chan13checkBox.TabIndex = 12;
		chan13checkBox.Text = "Channel 13";
		chan13checkBox.UseVisualStyleBackColor = true;
		chan12checkBox.AutoSize = true;
		chan12checkBox.Enabled = false;
		chan12checkBox.Location = new System.Drawing.Point(226, 88);
		chan12checkBox.Name = "chan12checkBox";
		chan12checkBox.Size = new System.Drawing.Size(80, 17);
		chan12checkBox.TabIndex = 11;
		chan12checkBox.Text = "Channel 12";
		chan12checkBox.UseVisualStyleBackColor = true;
		chan11checkBox.AutoSize = true;
		chan11checkBox.Enabled = false;
		chan11checkBox.Location = new System.Drawing.Point(116, 88);
		chan11checkBox.Name = "chan11checkBox";
		chan11checkBox.Size = new System.Drawing.Size(80, 17);
		chan11checkBox.TabIndex = 10;
		chan11checkBox.Text = "Channel 11";
		chan11checkBox.UseVisualStyleBackColor = true;
		chan10checkBox.AutoSize = true;
		chan10checkBox.Enabled = false;
		chan10checkBox.Location = new System.Drawing.Point(6, 88);
		chan10checkBox.Name = "chan10checkBox";
		chan10checkBox.Size = new System.Drawing.Size(80, 17);
		chan10checkBox.TabIndex = 9;
		chan10checkBox.Text = "Channel 10";
		chan10checkBox.UseVisualStyleBackColor = true;
		chan9checkBox.AutoSize = true;
		chan9checkBox.Enabled = false;
		chan9checkBox.Location = new System.Drawing.Point(226, 65);
		chan9checkBox.Name = "chan9checkBox";
		chan9checkBox.Size = new System.Drawing.Size(74, 17);
		chan9checkBox.TabIndex = 8;
		chan9checkBox.Text = "Channel 9";
		chan9checkBox.UseVisualStyleBackColor = true;
		chan8checkBox.AutoSize = true;
		chan8checkBox.Enabled = false;
		chan8checkBox.Location = new System.Drawing.Point(116, 65);
		chan8checkBox.Name = "chan8checkBox";
		chan8checkBox.Size = new System.Drawing.Size(74, 17);
		chan8checkBox.TabIndex = 7;
		chan8checkBox.Text = "Channel 8";
		chan8checkBox.UseVisualStyleBackColor = true;
		chan7checkBox.AutoSize = true;
		chan7checkBox.Enabled = false;
		chan7checkBox.Location = new System.Drawing.Point(6, 65);
		chan7checkBox.Name = "chan7checkBox";
		chan7checkBox.Size = new System.Drawing.Size(74, 17);
		chan7checkBox.TabIndex = 6;
		chan7checkBox.Text = "Channel 7";
		chan7checkBox.UseVisualStyleBackColor = true;
		chan6checkBox.AutoSize = true;
		chan6checkBox.Enabled = false;
		chan6checkBox.Location = new System.Drawing.Point(226, 42);
		chan6checkBox.Name = "chan6checkBox";
		chan6checkBox.Size = new System.Drawing.Size(74, 17);
		chan6checkBox.TabIndex = 5;
		chan6checkBox.Text = "Channel 6";
		chan6checkBox.UseVisualStyleBackColor = true;
		chan5checkBox.AutoSize = true;
		chan5checkBox.Enabled = false;
		chan5checkBox.Location = new System.Drawing.Point(116, 42);
		chan5checkBox.Name = "chan5checkBox";
		chan5checkBox.Size = new System.Drawing.Size(74, 17);
		chan5checkBox.TabIndex = 4;
		chan5checkBox.Text = "Channel 5";
		chan5checkBox.UseVisualStyleBackColor = true;
		chan4checkBox.AutoSize = true;
		chan4checkBox.Enabled = false;
		chan4checkBox.Location = new System.Drawing.Point(6, 42);
		chan4checkBox.Name = "chan4checkBox";
		chan4checkBox.Size = new System.Drawing.Size(74, 17);
		chan4checkBox.TabIndex = 3;
		chan4checkBox.Text = "Channel 4";
		chan4checkBox.UseVisualStyleBackColor = true;
		chan3checkBox.AutoSize = true;
		chan3checkBox.Enabled = false;
		chan3checkBox.Location = new System.Drawing.Point(226, 19);
		chan3checkBox.Name = "chan3checkBox";
		chan3checkBox.Size = new System.Drawing.Size(74, 17);
		chan3checkBox.TabIndex = 2;
		chan3checkBox.Text = "Channel 3";
		chan3checkBox.UseVisualStyleBackColor = true;
		chan2checkBox.AutoSize = true;
		chan2checkBox.Enabled = false;
		chan2checkBox.Location = new System.Drawing.Point(116, 19);
		chan2checkBox.Name = "chan2checkBox";
		chan2checkBox.Size = new System.Drawing.Size(74, 17);
		chan2checkBox.TabIndex = 1;
		chan2checkBox.Text = "Channel 2";
		chan2checkBox.UseVisualStyleBackColor = true;
		chan1checkBox.AutoSize = true;
		chan1checkBox.Enabled = false;
		chan1checkBox.Location = new System.Drawing.Point(6, 19);
		chan1checkBox.Name = "chan1checkBox";
		chan1checkBox.Size = new System.Drawing.Size(74, 17);
		chan1checkBox.TabIndex = 0;
		chan1checkBox.Text = "Channel 1";
		chan1checkBox.UseVisualStyleBackColor = true;
		okbtn.Location = new System.Drawing.Point(135, 231);
		okbtn.Name = "okbtn";
		okbtn.Size = new System.Drawing.Size(75, 23);
		okbtn.TabIndex = 5;
		okbtn.Text = "OK";
		okbtn.UseVisualStyleBackColor = true;
		okbtn.Click += new System.EventHandler(okbtn_Click);
		cancelbtn.Location = new System.Drawing.Point(236, 231);
		cancelbtn.Name = "cancelbtn";
		cancelbtn.Size = new System.Drawing.Size(75, 23);
		cancelbtn.TabIndex = 6;
		cancelbtn.Text = "Cancel";
		cancelbtn.UseVisualStyleBackColor = true;
		cancelbtn.Click += new System.EventHandler(cancelbtn_Click);
		selectallbtn.Location = new System.Drawing.Point(16, 231);
		selectallbtn.Name = "selectallbtn";
		selectallbtn.Size = new System.Drawing.Size(95, 23);
		selectallbtn.TabIndex = 7;
		selectallbtn.Text = "Select All";
		selectallbtn.UseVisualStyleBackColor = true;
		selectallbtn.Click += new System.EventHandler(selectallbtn_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(336, 266);
		base.Controls.Add(selectallbtn);
		base.Controls.Add(cancelbtn);
		base.Controls.Add(okbtn);
		base.Controls.Add(channelsgroupBox);
		base.Controls.Add(maxtextBox);
		base.Controls.Add(maxlabel);
		base.Controls.Add(mintextBox);
		base.Controls.Add(minlabel);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "ManualZoomDlg";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = "Manual Zoom";
		channelsgroupBox.ResumeLayout(false);
		channelsgroupBox.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
