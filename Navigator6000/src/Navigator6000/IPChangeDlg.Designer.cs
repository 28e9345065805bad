using System.ComponentModel;
using System.Windows.Forms;

namespace Navigator6000;

public partial class IPChangeDlg : Form
{
	private IContainer components = null;

	public Label oldiplabel;

	public TextBox oldiptextBox;

	public Label newiplabel;

	public TextBox newiptextBox;

	public Button okbtn;

	public Button cancelbtn;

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
		oldiplabel = new Label();
		oldiptextBox = new TextBox();
		newiplabel = new Label();
		newiptextBox = new TextBox();
		okbtn = new Button();
		cancelbtn = new Button();
		SuspendLayout();
		oldiplabel.AutoSize = true;
		oldiplabel.Location = new System.Drawing.Point(12, 9);
		oldiplabel.Name = "oldiplabel";
		oldiplabel.Size = new System.Drawing.Size(39, 13);
		oldiplabel.TabIndex = 0;
		oldiplabel.Text = "Old IP:";
		oldiptextBox.BackColor = System.Drawing.SystemColors.Window;
		oldiptextBox.Location = new System.Drawing.Point(68, 6);
		oldiptextBox.Name = "oldiptextBox";
		oldiptextBox.ReadOnly = true;
		oldiptextBox.Size = new System.Drawing.Size(129, 20);
		oldiptextBox.TabIndex = 1;
		newiplabel.AutoSize = true;
		newiplabel.Location = new System.Drawing.Point(12, 36);
		newiplabel.Name = "newiplabel";
		newiplabel.Size = new System.Drawing.Size(45, 13);
		newiplabel.TabIndex = 2;
		newiplabel.Text = "New IP:";
		newiptextBox.BackColor = System.Drawing.SystemColors.Window;
		newiptextBox.Location = new System.Drawing.Point(68, 36);
		newiptextBox.Name = "newiptextBox";
		newiptextBox.Size = new System.Drawing.Size(129, 20);
		newiptextBox.TabIndex = 3;
		okbtn.Location = new System.Drawing.Point(32, 73);
		okbtn.Name = "okbtn";
		okbtn.Size = new System.Drawing.Size(75, 23);
		okbtn.TabIndex = 4;
		okbtn.Text = "OK";
		okbtn.UseVisualStyleBackColor = true;
		okbtn.Click += new System.EventHandler(okbtn_Click);
		cancelbtn.Location = new System.Drawing.Point(113, 73);
		cancelbtn.Name = "cancelbtn";
		cancelbtn.Size = new System.Drawing.Size(75, 23);
		cancelbtn.TabIndex = 5;
		cancelbtn.Text = "Cancel";
		cancelbtn.UseVisualStyleBackColor = true;
		cancelbtn.Click += new System.EventHandler(cancelbtn_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(239, 120);
		base.Controls.Add(cancelbtn);
		base.Controls.Add(okbtn);
		base.Controls.Add(newiptextBox);
		base.Controls.Add(newiplabel);
		base.Controls.Add(oldiptextBox);
		base.Controls.Add(oldiplabel);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "IPChangeDlg";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = "IP";
		ResumeLayout(false);
		PerformLayout();
	}
}
