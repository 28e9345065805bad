namespace Navigator6000
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Modeless "please wait" box shown while a large file is read or plotted: a text line and a
	/// progress bar that runs without end (marquee), because the length of the work is unknown.
	/// </summary>
	public class EndlessProgressBarDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label waitLabel;
		private System.Windows.Forms.ProgressBar progressBar;

		public EndlessProgressBarDlg()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.waitLabel = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// waitLabel
			// 
			this.waitLabel.Location = new System.Drawing.Point(16, 12);
			this.waitLabel.Name = "waitLabel";
			this.waitLabel.Size = new System.Drawing.Size(280, 20);
			this.waitLabel.Text = "Please wait.....";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(16, 40);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(280, 18);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			// 
			// EndlessProgressBarDlg
			// 
			this.ClientSize = new System.Drawing.Size(312, 72);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.waitLabel);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "EndlessProgressBarDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The text line, so callers can say what they are waiting for.
		/// </summary>
		public Label WaitLabel()
		{
			return waitLabel;
		}
	}
}
