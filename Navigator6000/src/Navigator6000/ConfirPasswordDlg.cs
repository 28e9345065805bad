/*
 * A modal dialog that asks the user to re-enter a password, masked with '*' and capped at 64
 * characters. OK and Cancel set DialogResult and close the form. The caller can then read the
 * entered text from the public text box. ConfirmPasswordLanguageChange relabels the controls from
 * a shared language CSV under MainForm.AppPath.
 */
namespace Navigator6000
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Text;
	using System.IO;

	public class ConfirPasswordDlg : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label confirmlabel;
		public System.Windows.Forms.TextBox confirPasstextBox;
		public System.Windows.Forms.Button okbtn;
		public System.Windows.Forms.Button cancelBtn;

		private System.ComponentModel.Container components = null;

		public ConfirPasswordDlg()
		{
			InitializeComponent();
		}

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
			this.confirmlabel = new System.Windows.Forms.Label();
			this.confirPasstextBox = new System.Windows.Forms.TextBox();
			this.okbtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// confirmlabel
			// 
			this.confirmlabel.Location = new System.Drawing.Point(16, 24);
			this.confirmlabel.Name = "confirmlabel";
			this.confirmlabel.Size = new System.Drawing.Size(112, 23);
			this.confirmlabel.TabIndex = 0;
			this.confirmlabel.Text = "Confirm Password";
			// 
			// confirPasstextBox
			// 
			this.confirPasstextBox.Location = new System.Drawing.Point(136, 24);
			this.confirPasstextBox.MaxLength = 64;
			this.confirPasstextBox.Name = "confirPasstextBox";
			this.confirPasstextBox.PasswordChar = '*';
			this.confirPasstextBox.TabIndex = 1;
			this.confirPasstextBox.Text = "";
			// 
			// okbtn
			// 
			this.okbtn.Location = new System.Drawing.Point(40, 64);
			this.okbtn.Name = "okbtn";
			this.okbtn.TabIndex = 2;
			this.okbtn.Text = "OK";
			this.okbtn.Click += new System.EventHandler(this.okbtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(152, 64);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.TabIndex = 3;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// ConfirPasswordDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 102);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okbtn);
			this.Controls.Add(this.confirPasstextBox);
			this.Controls.Add(this.confirmlabel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfirPasswordDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Confirm Password";
			this.ResumeLayout(false);

		}
		#endregion
	
		private void okbtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.OK;
			Close();
		}

		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
			Close();
		}

		public void ConfirmPasswordLanguageChange()
		{
			FileStream csvFileStream=null;
			StreamReader csvSReader=null;
			string csvline = null;
			long csvLineCount=1;
			string[] csvWords;
			string LanguageWord="";
					
			try
			{
				csvFileStream=new FileStream(MainForm.AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
				csvSReader=new StreamReader(MainForm.AppPath + "\\LANGUAGE.csv",System.Text.Encoding.Default);
                while ((csvline=csvSReader.ReadLine())!=null) 
                {                          
                    if (csvLineCount >= 133)
                        if (csvline=="")
                        {
                            csvLineCount++;
                            continue;
                        }
                        else
                        {
                            csvWords = csvline.Split(',');
                            LanguageWord = csvWords[MainForm.m_LanguageS.LanguageSelected];
                        }
					switch ((int)csvLineCount)
					{
							case 133:
							cancelBtn.Text=LanguageWord;
							break;
							case 143:
							okbtn.Text=LanguageWord;
							break;
							// One word serves as both the window title and the label text.
							case 227:
							this.Text=LanguageWord;
							confirmlabel.Text=LanguageWord;
							break;
					}
					csvLineCount++;
					if (csvLineCount>=228)
						break;
				}
				if (csvFileStream!=null)
					csvFileStream.Close();
				if (csvSReader!=null)
					csvSReader.Close();

			}
			catch
			{
			}
		}
	}
}
