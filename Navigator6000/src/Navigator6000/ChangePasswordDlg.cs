/*
 * A modal form for entering a new password twice for a user named by the caller. The name is shown
 * in a disabled box. OK closes with DialogResult.OK only when the new password has at least five
 * characters and both entries match after trimming. The text boxes are public, so their contents
 * remain readable after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Navigator6000
{
	public class ChangePasswordDlg : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label userlabel;
		public System.Windows.Forms.TextBox usertextBox;
		public System.Windows.Forms.Label newpasswordlabel;
		public System.Windows.Forms.Label confirmpasslabel;
		public System.Windows.Forms.Button okbtn;
		public System.Windows.Forms.Button cancelbtn;
		public System.Windows.Forms.TextBox newpasswordtextBox;
		public System.Windows.Forms.TextBox confirmpasstextBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ChangePasswordDlg(string username)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			usertextBox.Text = username;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            this.userlabel = new System.Windows.Forms.Label();
            this.usertextBox = new System.Windows.Forms.TextBox();
            this.newpasswordtextBox = new System.Windows.Forms.TextBox();
            this.newpasswordlabel = new System.Windows.Forms.Label();
            this.confirmpasstextBox = new System.Windows.Forms.TextBox();
            this.confirmpasslabel = new System.Windows.Forms.Label();
            this.okbtn = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // userlabel
            // 
            this.userlabel.Enabled = false;
            this.userlabel.Location = new System.Drawing.Point(16, 32);
            this.userlabel.Name = "userlabel";
            this.userlabel.Size = new System.Drawing.Size(160, 23);
            this.userlabel.TabIndex = 0;
            this.userlabel.Text = "User:";
            // 
            // usertextBox
            // 
            this.usertextBox.Enabled = false;
            this.usertextBox.Location = new System.Drawing.Point(184, 32);
            this.usertextBox.Name = "usertextBox";
            this.usertextBox.Size = new System.Drawing.Size(144, 20);
            this.usertextBox.TabIndex = 1;
            this.usertextBox.Text = "";
            // 
            // newpasswordtextBox
            // 
            this.newpasswordtextBox.Location = new System.Drawing.Point(184, 64);
            this.newpasswordtextBox.Name = "newpasswordtextBox";
            this.newpasswordtextBox.PasswordChar = '*';
            this.newpasswordtextBox.Size = new System.Drawing.Size(144, 20);
            this.newpasswordtextBox.TabIndex = 3;
            this.newpasswordtextBox.Text = "";
            // 
            // newpasswordlabel
            // 
            this.newpasswordlabel.Location = new System.Drawing.Point(16, 64);
            this.newpasswordlabel.Name = "newpasswordlabel";
            this.newpasswordlabel.Size = new System.Drawing.Size(160, 23);
            this.newpasswordlabel.TabIndex = 2;
            this.newpasswordlabel.Text = "New Password:";
            // 
            // confirmpasstextBox
            // 
            this.confirmpasstextBox.Location = new System.Drawing.Point(184, 96);
            this.confirmpasstextBox.Name = "confirmpasstextBox";
            this.confirmpasstextBox.PasswordChar = '*';
            this.confirmpasstextBox.Size = new System.Drawing.Size(144, 20);
            this.confirmpasstextBox.TabIndex = 5;
            this.confirmpasstextBox.Text = "";
            // 
            // confirmpasslabel
            // 
            this.confirmpasslabel.Location = new System.Drawing.Point(16, 96);
            this.confirmpasslabel.Name = "confirmpasslabel";
            this.confirmpasslabel.Size = new System.Drawing.Size(160, 23);
            this.confirmpasslabel.TabIndex = 4;
            this.confirmpasslabel.Text = "Confirm New Password:";
            // 
            // okbtn
            // 
            this.okbtn.Location = new System.Drawing.Point(152, 136);
            this.okbtn.Name = "okbtn";
            this.okbtn.Size = new System.Drawing.Size(64, 23);
            this.okbtn.TabIndex = 6;
            this.okbtn.Text = "OK";
            this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(240, 136);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(64, 23);
            this.cancelbtn.TabIndex = 7;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // ChangePasswordDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(352, 166);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.okbtn);
            this.Controls.Add(this.confirmpasstextBox);
            this.Controls.Add(this.confirmpasslabel);
            this.Controls.Add(this.newpasswordtextBox);
            this.Controls.Add(this.newpasswordlabel);
            this.Controls.Add(this.usertextBox);
            this.Controls.Add(this.userlabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Password";
            this.ResumeLayout(false);

		}
		#endregion

		#region Button Event
		private void okbtn_Click(object sender, System.EventArgs e)
		{
			// The length test counts the untrimmed text, so spaces count toward the five-character
			// minimum.
			if (newpasswordtextBox.Text.Length<5)
			{
				System.Windows.Forms.MessageBox.Show("Password must be at least five charactors.");
				return;
			}
			// The comparison trims both entries, so ' abcde' and 'abcde' count as equal.
			if (newpasswordtextBox.Text.Trim() != confirmpasstextBox.Text.Trim())
			{
				string message = "The passwords you typed do not match. Type the new password in both text boxes.";
				string caption = "Change Password";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons,MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button1);
				// On a mismatch both boxes are cleared, so the user re-types both entries.
				newpasswordtextBox.Text = "";
				confirmpasstextBox.Text = "";
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cancelbtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion
	}


}
