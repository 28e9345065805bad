/*
 * Presents 18 channel check boxes and returns the chosen ones to the caller through the public
 * m_Chans list. OK fills m_Chans with the zero-based indices of the checked boxes and closes with
 * DialogResult.OK. Cancel closes with DialogResult.Cancel and does not touch m_Chans.
 * LanguageChange sets the button and title captions from LANGUAGE.csv and the channel labels from
 * MainForm.LangCVT. Every check box starts disabled, so the caller must enable the usable ones
 * before showing the dialog, and Select All only affects those.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;

using i_OecException = System.Exception;
namespace Navigator6000
{
	using System;
	using System.Windows.Forms;
	using System.Collections;
	
	
	public partial class ZoomScalesDlg : System.Windows.Forms.Form
	{
		#region Methods
		
		public ZoomScalesDlg()
		{
			InitializeComponent();
			// Created after InitializeComponent and starts empty, so a caller reading it before OK
			// is pressed sees no channels.
			m_Chans = new System.Collections.ArrayList();
		}
		
		public void LanguageChange()
		{
			try
			{
				System.IO.FileStream F = new System.IO.FileStream(MainForm.AppPath + "\\LANGUAGE.csv", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
				// R opens the file again by path rather than reading through F, and F's
				// FileShare.Read is what lets this second read handle open.
				System.IO.StreamReader R = new System.IO.StreamReader(MainForm.AppPath + "\\LANGUAGE.csv", System.Text.Encoding.Default);
				
				// LanCnt is the 1-based number of the line just read.
				int LanCnt = 1;
				string LanS = null;
				
				while ((LanS = R.ReadLine()) != null)
				{
					string Stuff = "";
					
					// Lines before 133 are counted but never split. From 133 on, blank lines are
					// counted and skipped, so they cannot supply a caption.
					if (LanCnt >= 133)
					{
						if (LanS == "")
						{
							LanCnt = LanCnt + 1;
							continue;
						}
						
						//Parse the line by commas, place this into an array and determine the curr lang sel
						string[] LanArray = LanS.Split(new Char[] {','});
						
						// A line with fewer columns than LanguageSelected + 1 throws here. The
						// empty catch then leaves this caption and all later ones, including the
						// channel labels, unchanged.
						Stuff = LanArray[MainForm.m_LanguageS.LanguageSelected];
					}
					
					switch (LanCnt)
					{
						case 133:
							cancelbtn.Text = Stuff;
							break;

						case 143:
							okbtn.Text = Stuff;
							break;

						case 212:
							this.Text = Stuff;
							break;

						case 215:
							selectallbtn.Text = Stuff;
							break;
					}
					
					LanCnt = LanCnt + 1;
					
					if (LanCnt >= 216)// DONT Forget to ++ this value when adding new strings to the file !
					{
						break;
					}
				}
				
				if (F != null)
				{
					F.Close();
				}
				
				if (R != null)
				{
					R.Close();
				}
				
				// Runs only if the whole file was read without an exception. LangCVT needs at
				// least 18 entries, where index i labels channel i + 1.
				chan1checkBox.Text =  MainForm.LangCVT[0];
				chan2checkBox.Text =  MainForm.LangCVT[1];
				chan3checkBox.Text =  MainForm.LangCVT[2];
				chan4checkBox.Text =  MainForm.LangCVT[3];
				chan5checkBox.Text =  MainForm.LangCVT[4];
				chan6checkBox.Text =  MainForm.LangCVT[5];
				chan7checkBox.Text =  MainForm.LangCVT[6];
				chan8checkBox.Text =  MainForm.LangCVT[7];
				chan9checkBox.Text =  MainForm.LangCVT[8];
				chan10checkBox.Text = MainForm.LangCVT[9];
				chan11checkBox.Text = MainForm.LangCVT[10];
				chan12checkBox.Text = MainForm.LangCVT[11];
				chan13checkBox.Text = MainForm.LangCVT[12];
				chan14checkBox.Text = MainForm.LangCVT[13];
				chan15checkBox.Text = MainForm.LangCVT[14];
				chan16checkBox.Text = MainForm.LangCVT[15];
				chan17checkBox.Text = MainForm.LangCVT[16];
				chan18checkBox.Text = MainForm.LangCVT[17];
			}
			catch (i_OecException ex)
			{
				
			}
		}

		private void cancelbtn_Click(System.Object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
			// Processes pending window messages so the dialog is closed before control returns to
			// the caller.
			System.Windows.Forms.Application.DoEvents();
			
		}

		private void okbtn_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Clearing first keeps a second OK from adding to the first result. With boxes 1,
				// 3 and 18 checked, m_Chans ends as 0, 2, 17 (boxed ints, in ascending order).
				m_Chans.Clear();
				
				if (chan1checkBox.Checked == true)
				{
					m_Chans.Add(0);
				}
				
				if (chan2checkBox.Checked == true)
				{
					m_Chans.Add(1);
				}
				
				if (chan3checkBox.Checked == true)
				{
					m_Chans.Add(2);
				}
				
				if (chan4checkBox.Checked == true)
				{
					m_Chans.Add(3);
				}
				
				if (chan5checkBox.Checked == true)
				{
					m_Chans.Add(4);
				}
				
				if (chan6checkBox.Checked == true)
				{
					m_Chans.Add(5);
				}
				
				if (chan7checkBox.Checked == true)
				{
					m_Chans.Add(6);
				}
				
				if (chan8checkBox.Checked == true)
				{
					m_Chans.Add(7);
				}
				
				if (chan9checkBox.Checked == true)
				{
					m_Chans.Add(8);
				}
				
				if (chan10checkBox.Checked == true)
				{
					m_Chans.Add(9);
				}
				
				if (chan11checkBox.Checked == true)
				{
					m_Chans.Add(10);
				}

				if (chan12checkBox.Checked == true)
				{
					m_Chans.Add(11);
				}
				
				if (chan13checkBox.Checked == true)
				{
					m_Chans.Add(12);
				}
				
				if (chan14checkBox.Checked == true)
				{
					m_Chans.Add(13);
				}
				
				if (chan15checkBox.Checked == true)
				{
					m_Chans.Add(14);
				}

				if (chan16checkBox.Checked == true)
				{
					m_Chans.Add(15);
				}

				if (chan17checkBox.Checked == true)
				{
					m_Chans.Add(16);
				}

				if (chan18checkBox.Checked == true)
				{
					m_Chans.Add(17);
				}

				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
				System.Windows.Forms.Application.DoEvents();
			}
			catch (i_OecException ex)
			{

				
			}
		}

		private void selectallbtn_Click(System.Object sender, System.EventArgs e)
		{
			// Only enabled boxes are checked, and none are ever unchecked. If the caller enabled
			// no boxes, this handler changes nothing.
			if (chan1checkBox.Enabled == true)
			{
				chan1checkBox.Checked = true;
			}
			
			if (chan2checkBox.Enabled == true)
			{
				chan2checkBox.Checked = true;
			}
			
			if (chan3checkBox.Enabled == true)
			{
				chan3checkBox.Checked = true;
			}
			
			if (chan4checkBox.Enabled == true)
			{
				chan4checkBox.Checked = true;
			}
			
			if (chan5checkBox.Enabled == true)
			{
				chan5checkBox.Checked = true;
			}

			if (chan6checkBox.Enabled == true)
			{
				chan6checkBox.Checked = true;
			}

			if (chan7checkBox.Enabled == true)
			{
				chan7checkBox.Checked = true;
			}

			if (chan8checkBox.Enabled == true)
			{
				chan8checkBox.Checked = true;
			}

			if (chan9checkBox.Enabled == true)
			{
				chan9checkBox.Checked = true;
			}

			if (chan10checkBox.Enabled == true)
			{
				chan10checkBox.Checked = true;
			}

			if (chan11checkBox.Enabled == true)
			{
				chan11checkBox.Checked = true;
			}

			if (chan12checkBox.Enabled == true)
			{
				chan12checkBox.Checked = true;
			}

			if (chan13checkBox.Enabled == true)
			{
				chan13checkBox.Checked = true;
			}

			if (chan14checkBox.Enabled == true)
			{
				chan14checkBox.Checked = true;
			}

			if (chan15checkBox.Enabled == true)
			{
				chan15checkBox.Checked = true;
			}

			if (chan16checkBox.Enabled == true)
			{
				chan16checkBox.Checked = true;
			}

			if (chan17checkBox.Enabled == true)
			{
				chan17checkBox.Checked = true;
			}

			if (chan18checkBox.Enabled == true)
			{
				chan18checkBox.Checked = true;
			}
		}
		#endregion Methods
	}
}
