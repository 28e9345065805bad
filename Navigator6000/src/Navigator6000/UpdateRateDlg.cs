/*
 * Modal dialog that reads an update rate in seconds and returns it in milliseconds. The caller
 * shows it, checks DialogResult, and reads UpdateRate only after OK, because the field stays 0
 * until OK succeeds.
 */
namespace Navigator6000
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for UpdateRateDlg.
	/// </summary>
	public class UpdateRateDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rate in milliseconds, set only by a successful OK click and 0 otherwise, including after
		/// Cancel.
		/// </summary>
		public int UpdateRate;

		public System.Windows.Forms.Label updateRateLabel;
		private System.Windows.Forms.TextBox updateRateTextBox;
		public System.Windows.Forms.Button okBtn;
		public System.Windows.Forms.Button cancelBtn;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UpdateRateDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			UpdateRate = 0;
		}

		public UpdateRateDlg(int rate)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			UpdateRate = 0;
			// Shows the given value unchanged, replacing the designer default of "1".
			updateRateTextBox.Text = rate.ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.updateRateLabel = new System.Windows.Forms.Label();
			this.updateRateTextBox = new System.Windows.Forms.TextBox();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// updateRateLabel
			// 
			this.updateRateLabel.Location = new System.Drawing.Point(24, 16);
			this.updateRateLabel.Name = "updateRateLabel";
			this.updateRateLabel.Size = new System.Drawing.Size(160, 23);
			this.updateRateLabel.TabIndex = 0;
			this.updateRateLabel.Text = "Update Rate (Sec.):";
			// 
			// updateRateTextBox
			// 
			this.updateRateTextBox.Location = new System.Drawing.Point(24, 48);
			this.updateRateTextBox.Name = "updateRateTextBox";
			this.updateRateTextBox.Size = new System.Drawing.Size(160, 20);
			this.updateRateTextBox.TabIndex = 1;
			this.updateRateTextBox.Text = "1";
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(200, 8);
			this.okBtn.Name = "okBtn";
			this.okBtn.TabIndex = 2;
			this.okBtn.Text = "OK";
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(200, 46);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.TabIndex = 3;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// UpdateRateDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 86);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.updateRateTextBox);
			this.Controls.Add(this.updateRateLabel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdateRateDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Update Rate";
			this.ResumeLayout(false);

		}
		#endregion

		private void okBtn_Click(object sender, System.EventArgs e)
		{
			if (updateRateTextBox.Text == "")
			{
				MessageBox.Show("Please enter an update rate");
				return;
			}
			int rate;
			// Trimming lets " 5 " parse, while "1.5" or "abc" fails and keeps the dialog open.
			if (!Int32.TryParse(updateRateTextBox.Text.Trim(), out rate))
			{
				MessageBox.Show("Please enter an update rate");
				return;
			}
			UpdateRate=rate;
			// Seconds become milliseconds, so "5" yields 5000.
			UpdateRate*=1000;
			this.DialogResult=DialogResult.OK;
			Close();
		}

		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			// Tells the caller no new rate was chosen.
			this.DialogResult=DialogResult.Cancel;
			Close();
		}
	}
}
