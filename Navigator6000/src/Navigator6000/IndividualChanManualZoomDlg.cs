/*
 * Collects a minimum and a maximum value into the public fields m_Min and m_Max. Both text boxes
 * share one KeyPress filter that allows only digits, one dot, a leading minus and backspace. OK
 * parses the non-empty boxes with the invariant culture and closes with DialogResult.OK only when
 * min is below max. Cancel closes without parsing. LanguageChange relabels the captions from
 * LANGUAGE.csv in the same way as the other dialogs, using rows 133 to 181.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Navigator6000
{
    public partial class IndividualChanManualZoomDlg : Form
    {
        public IndividualChanManualZoomDlg()
        {
            InitializeComponent();
            // Both start at 0, so if a caller sets neither field and both boxes are left empty, OK
            // fails the check because 0 >= 0.
            m_Min = 0;
            m_Max = 0;
        }
        public void LanguageChange()
        {
            try
            {
                FileStream LanguageStream = new FileStream(MainForm.AppPath + @"\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader LanguageReader = new StreamReader(MainForm.AppPath + @"\LANGUAGE.csv", System.Text.Encoding.Default);
                int linecounter = 1;
                String LanguageLine;
                while ((LanguageLine = LanguageReader.ReadLine()) != null)
                {
                    string[] SplitLanguageLine;
                    String LanguageString = "";
                    // Rows before 133 are read but not split, since all of this dialog's captions
                    // lie in rows 133 to 181.
                    if (linecounter >= 133)
                    {
                        if (LanguageLine == "")
                        {
                            linecounter++;
                            continue;
                        }
                        SplitLanguageLine = LanguageLine.Split(',');
                        LanguageString = SplitLanguageLine[MainForm.m_LanguageS.LanguageSelected];
                    }
                    switch (linecounter)
                    {
                        case 133: cancelbtn.Text = LanguageString; break;
                        case 143: okbtn.Text = LanguageString; break;
                        case 161: Text = LanguageString; break;
                        case 180: minlabel.Text = LanguageString; break;
                        case 181: maxlabel.Text = LanguageString; break;
                    }
                    linecounter++;
                    // The loop ends right after row 181, the last caption row this dialog uses.
                    if (linecounter >= 182)
                        break;
                }
                if (LanguageStream != null)
                    LanguageStream.Close();

                if (LanguageReader != null)
                    LanguageReader.Close();
            }
            catch 
            { 
            }
        }

        private void okbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty box leaves the field at its current value. The invariant culture makes
                // '.' the decimal separator in every locale, matching the only separator the key
                // filter allows.
                if (mintextBox.Text.Trim() != "")
                    m_Min = double.Parse(mintextBox.Text.Trim(),System.Globalization.CultureInfo.InvariantCulture);
                if (maxtextBox.Text.Trim() != "")
                    m_Max = double.Parse(maxtextBox.Text.Trim(),System.Globalization.CultureInfo.InvariantCulture);
                
                // For example, min "5" and max "5" give 5 >= 5, so a message appears and the
                // dialog stays open. Text such as a lone "-" makes Parse throw, the catch swallows
                // it, and the dialog also stays open.
                if (m_Min >= m_Max)
                {
                    MessageBox.Show("Max must be greater than min.");
                    return;
                }

                DialogResult = DialogResult.OK;
                Close();
                Application.DoEvents();
            }
            catch 
            { 
            }
        }

        /// <summary>
        /// Both text boxes use this handler, so the text is read from the sender rather than from a
        /// named box.
        /// </summary>
        private void mintextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string TextString;
                string[] stringarray;
                // A dot is refused once the trimmed text already contains one, because splitting
                // "1.5" gives 2 parts. The check looks at the whole text, not at the caret
                // position.
                if (e.KeyChar == '.')
                {
                    TextString = ((TextBox)sender).Text.Trim();
                    stringarray = TextString.Split('.');
                    if (stringarray.Length >= 2)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                        return;
                }
                // A minus is accepted only while the box is empty, so a typed minus can only
                // become the first character; "-" typed into "3" is refused.
                if (e.KeyChar == '-')
                {
                    TextString = ((TextBox)sender).Text.Trim();
                    if (TextString.Length >= 1)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                        return;
                }
                // char.IsNumber accepts any Unicode numeric character, not only 0 to 9. Char 8 is
                // backspace, which stays allowed so that the user can edit.
                if ((!char.IsNumber(e.KeyChar)) && (e.KeyChar != (char)8))
                {
                    e.Handled = true;
                    return;
                }
            }
            catch 
            { 
            }
        }

        private void cancelbtn_Click(object sender, EventArgs e)
        {
            // Cancel does not parse the boxes, so m_Min and m_Max keep the values they had before
            // the dialog was shown.
            DialogResult = DialogResult.Cancel;
            Close();
            Application.DoEvents();
        }
    }
}
