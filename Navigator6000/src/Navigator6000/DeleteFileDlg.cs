/*
 * Shows the given file names in a list; the caller reads SelectedFile after OK, and nothing is
 * deleted here.
 */
namespace Navigator6000
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Lists file names and returns the one the user picks for deletion; the caller deletes it.
	/// </summary>
	public class DeleteFileDlg : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.ListBox fileListBox;
		public System.Windows.Forms.Button okBtn;
		public System.Windows.Forms.Button cancelBtn;

		public DeleteFileDlg(string[] files)
		{
			InitializeComponent();
			fileListBox.Items.AddRange(files);
			// With the first name preselected, OK without a click returns it; an empty list leaves
			// nothing selected.
			if (fileListBox.Items.Count > 0)
				fileListBox.SelectedIndex = 0;
		}

		/// <summary>
		/// The selected file name, or "" when nothing is selected.
		/// </summary>
		public string SelectedFile
		{
			get { return fileListBox.SelectedItem == null ? "" : (string)fileListBox.SelectedItem; }
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.fileListBox = new System.Windows.Forms.ListBox();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(256, 20);
			this.label1.Text = "Select the file to delete";
			// 
			// fileListBox
			// 
			this.fileListBox.Location = new System.Drawing.Point(16, 36);
			this.fileListBox.Name = "fileListBox";
			this.fileListBox.Size = new System.Drawing.Size(256, 134);
			this.fileListBox.TabIndex = 0;
			// 
			// okBtn
			// 
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.Location = new System.Drawing.Point(48, 184);
			this.okBtn.Name = "okBtn";
			this.okBtn.TabIndex = 1;
			this.okBtn.Text = "OK";
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Location = new System.Drawing.Point(160, 184);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.TabIndex = 2;
			this.cancelBtn.Text = "Cancel";
			// 
			// DeleteFileDlg
			// 
			this.AcceptButton = this.okBtn;
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new System.Drawing.Size(288, 220);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.fileListBox);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DeleteFileDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Delete File";
			this.ResumeLayout(false);
		}
	}
}
