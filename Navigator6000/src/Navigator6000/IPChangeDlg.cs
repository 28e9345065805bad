/*
 * A small dialog checks a proposed new IP string against the current one and a list of IPs already
 * in use, then closes with OK or Cancel. The old-IP box is read-only, so its text and the m_IPs
 * entries must be filled in from outside the dialog before it is shown. After an OK result the
 * caller reads newiptextBox. ChangeLanguage relabels the dialog from the shared LANGUAGE.csv file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Navigator6000;

public partial class IPChangeDlg : Form
{
	/// <summary>
	/// Read once by the constructor to size m_IPs, and again on every OK click as the loop bound,
	/// so the two must stay equal.
	/// </summary>
	public int Max_IPs = 50;

	public string[] m_IPs;

	public IPChangeDlg()
	{
		InitializeComponent();
		m_IPs = new string[Max_IPs];
	}

	private void okbtn_Click(object sender, EventArgs e)
	{
		try
		{
			string text = oldiptextBox.Text.Trim();
			string text2 = newiptextBox.Text.Trim();
			if (text == text2)
			{
				MessageBox.Show("IPs are identical. Please try another one.");
				return;
			}
			for (int i = 0; i < Max_IPs; i++)
			{
				if (m_IPs[i] != null && text2 == m_IPs[i])
				{
					MessageBox.Show(text2 + " exists. Please try another one.");
					return;
				}
			}
			base.DialogResult = DialogResult.OK;
			Close();
		}
		catch
		{
		}
	}

	private void cancelbtn_Click(object sender, EventArgs e)
	{
		base.DialogResult = DialogResult.Cancel;
		Close();
	}

	public void ChangeLanguage()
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
				// Rows are counted from 1, including blank ones; from row 133 on, each row is
				// split on commas and the LanguageSelected column is taken.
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
				case 248:
				{
					// Keeps only the text before the first colon, so "Address: x" becomes
					// "Address"; a row without a colon makes Substring throw, and the catch ends
					// relabeling before rows 341 and 342.
					string text4 = text.Substring(0, text.IndexOf(":"));
					Text = text4;
					break;
				}
				case 341:
					oldiplabel.Text = text;
					break;
				case 342:
					newiplabel.Text = text;
					break;
				}
				num++;
				// Row 342 is the last row this dialog uses, so reading stops there.
				if (num >= 343)
				{
					break;
				}
			}
			fileStream?.Close();
			streamReader?.Close();
		}
		catch
		{
		}
	}
}
