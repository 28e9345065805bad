/*
 * A dialog that collects a set of channel indices and a min/max value range, for the caller to
 * read from m_Chans, m_Min and m_Max after an OK result. All eighteen channel boxes start disabled
 * in the designer, so the caller must enable the ones that apply before showing the dialog.
 * LanguageChange relabels the controls from LANGUAGE.csv and the channel captions from
 * MainForm.LangCVT. Both text boxes share one key filter that allows only digits, backspace, a
 * single '.' and a leading '-'.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Navigator6000;

public partial class ManualZoomDlg : Form
{
	/// <summary>
	/// Holds zero-based indices in ascending order: Channel 1 is 0 and Channel 18 is 17.
	/// </summary>
	public ArrayList m_Chans;

	/// <summary>
	/// Stays at its previous value when its box is left empty, so two empty boxes leave 0 and 0.
	/// </summary>
	public double m_Min;

	public double m_Max;

	public ManualZoomDlg()
	{
		InitializeComponent();
		m_Chans = new ArrayList();
		m_Min = 0.0;
		m_Max = 0.0;
	}

	public void LanguageChange()
	{
		try
		{
			FileStream fileStream = new FileStream(MainForm.AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
			StreamReader streamReader = new StreamReader(MainForm.AppPath + "\\LANGUAGE.csv", Encoding.Default);
			int num = 1;
			string line;
			while ((line = streamReader.ReadLine()) != null)
			{
				string text = "";
				// Rows are counted from 1, blank ones included; from row 133 on, the
				// LanguageSelected comma column of the row is used.
				if (num >= 133)
				{
					if (line == "")
					{
						num++;
						continue;
					}
					char[] separator = new char[1] { ',' };
					string[] array = line.Split(separator);
					text = array[MainForm.m_LanguageS.LanguageSelected];
				}
				switch (num)
				{
				case 133:
					cancelbtn.Text = text;
					break;
				case 143:
					okbtn.Text = text;
					break;
				case 161:
					Text = text;
					break;
				case 180:
					minlabel.Text = text;
					break;
				case 181:
					maxlabel.Text = text;
					break;
				case 215:
					selectallbtn.Text = text;
					break;
				}
				num++;
				// Row 215 is the last row this dialog needs, so reading stops there.
				if (num >= 216)
				{
					break;
				}
			}
			fileStream?.Close();
			streamReader?.Close();
			// Indexes 0 to 17 of LangCVT; if it has fewer entries the exception is swallowed and
			// the remaining channel captions keep their old text.
			chan1checkBox.Text = MainForm.LangCVT[0];
			chan2checkBox.Text = MainForm.LangCVT[1];
			chan3checkBox.Text = MainForm.LangCVT[2];
			chan4checkBox.Text = MainForm.LangCVT[3];
			chan5checkBox.Text = MainForm.LangCVT[4];
			chan6checkBox.Text = MainForm.LangCVT[5];
			chan7checkBox.Text = MainForm.LangCVT[6];
			chan8checkBox.Text = MainForm.LangCVT[7];
			chan9checkBox.Text = MainForm.LangCVT[8];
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
		catch
		{
		}
	}

	private void cancelbtn_Click(object sender, EventArgs e)
	{
		base.DialogResult = DialogResult.Cancel;
		Close();
		// DoEvents handles queued window messages before the click handler returns.
		Application.DoEvents();
	}

	private void okbtn_Click(object sender, EventArgs e)
	{
		try
		{
			// Cleared first so that an OK rejected by the range check and then clicked again does
			// not add duplicate indices.
			m_Chans.Clear();
			if (chan1checkBox.Checked)
			{
				m_Chans.Add(0);
			}
			if (chan2checkBox.Checked)
			{
				m_Chans.Add(1);
			}
			if (chan3checkBox.Checked)
			{
				m_Chans.Add(2);
			}
			if (chan4checkBox.Checked)
			{
				m_Chans.Add(3);
			}
			if (chan5checkBox.Checked)
			{
				m_Chans.Add(4);
			}
			if (chan6checkBox.Checked)
			{
				m_Chans.Add(5);
			}
			if (chan7checkBox.Checked)
			{
				m_Chans.Add(6);
			}
			if (chan8checkBox.Checked)
			{
				m_Chans.Add(7);
			}
			if (chan9checkBox.Checked)
			{
				m_Chans.Add(8);
			}
			if (chan10checkBox.Checked)
			{
				m_Chans.Add(9);
			}
			if (chan11checkBox.Checked)
			{
				m_Chans.Add(10);
			}
			if (chan12checkBox.Checked)
			{
				m_Chans.Add(11);
			}
			if (chan13checkBox.Checked)
			{
				m_Chans.Add(12);
			}
			if (chan14checkBox.Checked)
			{
				m_Chans.Add(13);
			}
			if (chan15checkBox.Checked)
			{
				m_Chans.Add(14);
			}
			if (chan16checkBox.Checked)
			{
				m_Chans.Add(15);
			}
			if (chan17checkBox.Checked)
			{
				m_Chans.Add(16);
			}
			if (chan18checkBox.Checked)
			{
				m_Chans.Add(17);
			}
			if (mintextBox.Text.Trim() != "")
			{
				// Invariant culture makes '.' the decimal separator; text such as "-" or "." alone
				// fails to parse, the catch swallows it and the dialog stays open with no message.
				m_Min = double.Parse(mintextBox.Text.Trim(), CultureInfo.InvariantCulture);
			}
			if (maxtextBox.Text.Trim() != "")
			{
				m_Max = double.Parse(maxtextBox.Text.Trim(), CultureInfo.InvariantCulture);
			}
			// The range is checked only when a channel is chosen: min 5 and max 5 with Channel 1
			// checked shows the message, but with no channels checked the dialog closes with OK.
			if (m_Chans.Count > 0 && m_Min >= m_Max)
			{
				MessageBox.Show("Max must be greater than min.");
				return;
			}
			base.DialogResult = DialogResult.OK;
			Close();
			Application.DoEvents();
		}
		catch
		{
		}
	}

	/// <summary>
	/// Wired to both the min and max boxes.
	/// </summary>
	private void mintextBox_KeyPress(object sender, KeyPressEventArgs e)
	{
		try
		{
			if (e.KeyChar == '.')
			{
				string text = ((TextBox)sender).Text.Trim();
				char[] separator = new char[1] { '.' };
				string[] array = text.Split(separator);
				// A text that already contains a dot splits into two or more parts, so a second
				// dot is rejected: "1.5" gives 2 parts.
				if (array.Length >= 2)
				{
					e.Handled = true;
				}
				return;
			}
			if (e.KeyChar == '-')
			{
				string text2 = ((TextBox)sender).Text.Trim();
				// A minus is accepted only while the trimmed text is empty, so it can only be the
				// first character typed.
				if (text2.Length >= 1)
				{
					e.Handled = true;
				}
			}
			else if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Disabled boxes are skipped, so only channels the caller enabled become checked; boxes that
	/// are already checked are never cleared.
	/// </summary>
	private void selectallbtn_Click(object sender, EventArgs e)
	{
		if (chan1checkBox.Enabled)
		{
			chan1checkBox.Checked = true;
		}
		if (chan2checkBox.Enabled)
		{
			chan2checkBox.Checked = true;
		}
		if (chan3checkBox.Enabled)
		{
			chan3checkBox.Checked = true;
		}
		if (chan4checkBox.Enabled)
		{
			chan4checkBox.Checked = true;
		}
		if (chan5checkBox.Enabled)
		{
			chan5checkBox.Checked = true;
		}
		if (chan6checkBox.Enabled)
		{
			chan6checkBox.Checked = true;
		}
		if (chan7checkBox.Enabled)
		{
			chan7checkBox.Checked = true;
		}
		if (chan8checkBox.Enabled)
		{
			chan8checkBox.Checked = true;
		}
		if (chan9checkBox.Enabled)
		{
			chan9checkBox.Checked = true;
		}
		if (chan10checkBox.Enabled)
		{
			chan10checkBox.Checked = true;
		}
		if (chan11checkBox.Enabled)
		{
			chan11checkBox.Checked = true;
		}
		if (chan12checkBox.Enabled)
		{
			chan12checkBox.Checked = true;
		}
		if (chan13checkBox.Enabled)
		{
			chan13checkBox.Checked = true;
		}
		if (chan14checkBox.Enabled)
		{
			chan14checkBox.Checked = true;
		}
		if (chan15checkBox.Enabled)
		{
			chan15checkBox.Checked = true;
		}
		if (chan16checkBox.Enabled)
		{
			chan16checkBox.Checked = true;
		}
		if (chan17checkBox.Enabled)
		{
			chan17checkBox.Checked = true;
		}
		if (chan18checkBox.Enabled)
		{
			chan18checkBox.Checked = true;
		}
	}
}
