/*
 * Shows a small properties dialog with captions for a file name, size and modification time beside
 * three output labels. Nothing in this class fills the output labels, and OK simply closes the
 * dialog with DialogResult.OK. LanguageChange relabels the static captions from LANGUAGE.csv in
 * MainForm.AppPath, taking from each row the column chosen by
 * MainForm.m_LanguageS.LanguageSelected.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Navigator6000
{
    public partial class FilePropertyDlg : Form
    {
        public FilePropertyDlg()
        {
            InitializeComponent();
        }

        private void okbtn_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets a caller that used ShowDialog see OK as the
            // result.
            DialogResult = DialogResult.OK;
            Close();
        }
        public void LanguageChange()
        {
            try
            {
                FileStream LanguageStream = new FileStream(MainForm.AppPath + @"\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader LanguageReader = new StreamReader(MainForm.AppPath + @"\LANGUAGE.csv", System.Text.Encoding.Default);
                // Rows are counted from 1, and rows 1 and 2 are never split, so their
                // LanguageString stays empty and they match no case.
                int linecounter = 1;
                String LanguageLine;
                while ((LanguageLine = LanguageReader.ReadLine()) != null)
                {
                    string[] SplitLanguageLine;
                    String LanguageString = "";
                    if (linecounter >= 3)
                    {
                        // Blank rows still advance the counter before being skipped, so each case
                        // number is a physical line number in the file.
                        if (LanguageLine == "")
                        {
                            linecounter++;
                            continue;
                        }
                        SplitLanguageLine = LanguageLine.Split(',');
                        // If a row has fewer columns than the selected index, this throws; the
                        // empty catch ends the whole pass, and later captions keep their current
                        // text.
                        LanguageString = SplitLanguageLine[MainForm.m_LanguageS.LanguageSelected];
                    }
                    // The case numbers are fixed row numbers shared with the other dialogs; for
                    // example, row 143 also sets the OK caption in the zoom dialog.
                    switch (linecounter)
                    {
                        case 3: filelabel.Text = LanguageString + ":"; break;
                        case 143: okbtn.Text = LanguageString; break;
                        case 329: sizelabel.Text = LanguageString; break;
                        case 330: dtlabel.Text = LanguageString; break;
                        case 422: Text = LanguageString; break;
                    }
                    linecounter++;
                    // Reading stops once row 442 has been handled instead of running to the end of
                    // the file.
                    if (linecounter >= 443)
                        break;
                }
                if (LanguageStream != null)
                    LanguageStream.Close();
                if (LanguageReader != null)
                    LanguageReader.Close();
            }
            catch { }
        }
    }
}
