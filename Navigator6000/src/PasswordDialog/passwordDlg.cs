/*
 * A modal prompt for a file password. Input is masked and capped at 64 characters, Enter and
 * Escape give OK and Cancel, and getPass returns the text as typed.
 */
namespace PasswordDialog
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Asks for the password of a protected recorder data file; the caller compares it.
	/// </summary>
	public class passwordDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;

		public passwordDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The password as typed.
		/// </summary>
		public string getPass()
		{
			return passwordTextBox.Text;
		}

		private void InitializeComponent()
		{
			this.passwordLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(16, 24);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(112, 23);
			this.passwordLabel.Text = "File Password";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(136, 24);
			this.passwordTextBox.MaxLength = 64;
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.TabIndex = 0;
			// 
			// okBtn
			// 
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.Location = new System.Drawing.Point(40, 64);
			this.okBtn.Name = "okBtn";
			this.okBtn.TabIndex = 1;
			this.okBtn.Text = "OK";
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Location = new System.Drawing.Point(152, 64);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.TabIndex = 2;
			this.cancelBtn.Text = "Cancel";
			// 
			// passwordDlg
			// 
			this.AcceptButton = this.okBtn;
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new System.Drawing.Size(288, 102);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.passwordLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "passwordDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Password";
			this.ResumeLayout(false);
		}
	}
}
