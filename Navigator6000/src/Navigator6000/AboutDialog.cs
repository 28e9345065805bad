/*
 * Shows a fixed-size About box whose version line is filled from Application.ProductVersion at
 * construction; the public serialNum label starts empty and is left for the caller to set before
 * showing.
 */
namespace Navigator6000
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Help > About: the program name and version and the registered serial number.
	/// </summary>
	public class AboutDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label productLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Label serialLabel;
		public System.Windows.Forms.Label serialNum;
		private System.Windows.Forms.Button okBtn;

		public AboutDialog()
		{
			InitializeComponent();
			versionLabel.Text = "Version " + Application.ProductVersion;
		}

		private void InitializeComponent()
		{
			this.productLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.serialLabel = new System.Windows.Forms.Label();
			this.serialNum = new System.Windows.Forms.Label();
			this.okBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// productLabel
			// 
			this.productLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.productLabel.Location = new System.Drawing.Point(16, 16);
			this.productLabel.Name = "productLabel";
			this.productLabel.Size = new System.Drawing.Size(264, 24);
			this.productLabel.Text = "Exhibitor";
			// 
			// versionLabel
			// 
			this.versionLabel.Location = new System.Drawing.Point(16, 48);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(264, 20);
			// 
			// serialLabel
			// 
			this.serialLabel.Location = new System.Drawing.Point(16, 76);
			this.serialLabel.Name = "serialLabel";
			this.serialLabel.Size = new System.Drawing.Size(80, 20);
			this.serialLabel.Text = "Serial:";
			// 
			// serialNum
			// 
			this.serialNum.Location = new System.Drawing.Point(96, 76);
			this.serialNum.Name = "serialNum";
			this.serialNum.Size = new System.Drawing.Size(184, 20);
			this.serialNum.Text = "";
			// 
			// okBtn
			// 
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.Location = new System.Drawing.Point(108, 108);
			this.okBtn.Name = "okBtn";
			this.okBtn.TabIndex = 0;
			this.okBtn.Text = "OK";
			// 
			// AboutDialog
			// 
			this.AcceptButton = this.okBtn;
			this.CancelButton = this.okBtn;
			this.ClientSize = new System.Drawing.Size(296, 144);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.serialNum);
			this.Controls.Add(this.serialLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.productLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
