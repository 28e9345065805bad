/*
 * Switches the form's language and handles several dialog and chart interactions. Choosing a
 * language menu item stores its index, and each helper here uses that index as the column to take
 * from comma-separated rows of LANGUAGE.csv. Each helper picks those rows by fixed 1-based line
 * numbers. The new index is also pushed to channel pages, widgets and record charts, then written
 * to the registry. The memo handlers link the memo grid and the chart: double-clicking a plot
 * annotation finds its grid row by timestamp and shows its text or image, while double-clicking a
 * grid row centres the chart on that point. The update dialog checks a six-digit key, sets the
 * access level and menu states, and writes derived values to the registry; a timer shows memory
 * load.
 */
#region Using directives

using System;
using System.IO;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using Excel=Microsoft.Office.Interop.Excel;
using Iocomp.Classes;
using Microsoft.Win32;

#endregion

namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Applies the language chosen from the language menu. The clicked item's Index becomes
    /// m_LanguageS.LanguageSelected, which picks the column of each comma-separated file row. Menu
    /// order must therefore match column order in LANGUAGE.csv: choosing the third item (index 2)
    /// turns a row "a,b,c" into "c". Any exception, including a missing file, ends the handler
    /// silently in the outer catch, and whatever was updated before it stays in place.
    /// </summary>
    private void LanguageMenu_Click(object sender, System.EventArgs e)
    {
      try
      {
        string ProtocolName;
        MessageBoxButtons MessageBoxButton;
        FileStream LanguageFile;
        StreamReader LanguageFileReader;
        int i;
        int MenuIndex;

        // Only active users of level 1 are refused. A negative m_userIndex (nobody logged in)
        // skips the check, so the switch goes ahead.
        if (m_userIndex >= 0 && ((S_Password)PasswordList[m_userIndex]).Active == true && ((S_Password)PasswordList[m_userIndex]).Level == 1)
        {
          ProtocolName = "No Access";
          MessageBoxButton = MessageBoxButtons.OK;

          MessageBox.Show("User access is denied. Only Adminstrator has access.", ProtocolName, MessageBoxButton, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

          return;
        }

        // Both the stream and the reader are handed open to ChangeLanguage and are closed only
        // after it returns.
        LanguageFile = new FileStream(AppPath + @"\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
        LanguageFileReader = new StreamReader(AppPath + @"\LANGUAGE.csv", Encoding.Default);

        MenuIndex = ((MenuItem)sender).Index;

        // Exactly one menu item ends up checked: the one whose position equals the clicked item's
        // index.
        for (i = 0; i < m_LanguageS.LanguageMenuList.Count; i++)
        {
          if (i == MenuIndex)
          {
            ((MenuItem)m_LanguageS.LanguageMenuList[i]).Checked = true;
          }
          else
          {
            ((MenuItem)m_LanguageS.LanguageMenuList[i]).Checked = false;
          }
        }

        // This must be set before ChangeLanguage and the per-page helpers run, since they all read
        // it to choose the column.
        m_LanguageS.LanguageSelected = MenuIndex;

        ChangeLanguage(LanguageFile, LanguageFileReader);

        // The file is closed before the channel pages are updated, because each page's helper
        // opens LANGUAGE.csv again on its own.
        if (LanguageFile != null)
        {
          LanguageFile.Close();
        }

        if (LanguageFileReader != null)
        {
          LanguageFileReader.Close();
        }

        // Each open channel page is relabelled through ChannelTabWidgetLanguageChange; null slots
        // up to MaxChannels are skipped.
        for (i = 0; i < MaxChannels; i++)
        {
          if (ChannelPages[i] != null)
          {
            ChannelTabWidgetLanguageChange(ChannelPages[i]);
          }
        }

        // Most widget lists only have the new index stored in them, with no relabel call made
        // here.
        for (i = 0; i < TheSmallThermometerWidgets.Count; i++)
        {
          ((SmallThermometerWgt)TheSmallThermometerWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        for (i = 0; i < TheThermometerWidgets.Count; i++)
        {
          ((LargeThermometerWidget)TheThermometerWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        for (i = 0; i < TheSmallDigitalWidgets.Count; i++)
        {
          ((SmallDigitalWidget)TheSmallDigitalWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        for (i = 0; i < TheDigitalWidgets.Count; i++)
        {
          ((LargeDigitalWidget)TheDigitalWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        for (i = 0; i < TheDoubleWidgets.Count; i++)
        {
          ((LargeDisplayDoubleWidget)TheDoubleWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        for (i = 0; i < TheBarWidgets.Count; i++)
        {
          ((LargeBarWiget)TheBarWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        // Trend widgets are the only widgets here that are also told to relabel at once, after
        // their index is set.
        for (i = 0; i < TheTrendWidgets.Count; i++)
        {
          ((TrendWidget)TheTrendWidgets[i]).m_LanguageSelected = MenuIndex;
          ((TrendWidget)TheTrendWidgets[i]).WidgetLanguageChange();
        }

        // The view lists mirror the lists above and get the same treatment, including the
        // immediate relabel for trend widgets.
        for (i = 0; i < TheSmallThermometerViewWidgets.Count; i++)
        {
          ((SmallThermometerWgt)TheSmallThermometerViewWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        for (i = 0; i < TheThermometerViewWidgets.Count; i++)
        {
          ((LargeThermometerWidget)TheThermometerViewWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        for (i = 0; i < TheSmallDigitalViewWidgets.Count; i++)
        {
          ((SmallDigitalWidget)TheSmallDigitalViewWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        for (i = 0; i < TheDigitalViewWidgets.Count; i++)
        {
          ((LargeDigitalWidget)TheDigitalViewWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        for (i = 0; i < TheDoubleViewWidgets.Count; i++)
        {
          ((LargeDisplayDoubleWidget)TheDoubleViewWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        for (i = 0; i < TheBarViewWidgets.Count; i++)
        {
          ((LargeBarWiget)TheBarViewWidgets[i]).m_LanguageSelected = MenuIndex;
        }

        for (i = 0; i < TheTrendViewWidgets.Count; i++)
        {
          ((TrendWidget)TheTrendViewWidgets[i]).m_LanguageSelected = MenuIndex;
          ((TrendWidget)TheTrendViewWidgets[i]).WidgetLanguageChange();
        }

        // Record charts are kept in a fixed-length array, so empty slots are skipped.
        for (i = 0; i < m_RecordDataCharts.Length; ++i)
        {
          if (m_RecordDataCharts[i] != null)
          {
            m_RecordDataCharts[i].RecordInfoCtlLanguageChange();
          }
        }

        ChangeSomeConfigLanguage();

        // Store language setting in the registry
        RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(m_ProductName, true);
        // A failed write is ignored. The language shown stays changed even when storing it fails.
        try
        {
          RegKey.SetValue("Language", m_LanguageS.LanguageSelected.ToString());
        }
        catch
        {
        }
        RegKey.Close();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Relabels the OPC server browser from LANGUAGE.csv by line number. LineCount counts every
    /// line read, starting at 1, and lines before 133 are not split. Blank lines from 133 on are
    /// counted but skipped, so their controls keep their current text. Each non-blank line from 133
    /// on must have more fields than LanguageSelected; otherwise the index throws and the empty
    /// catch ends the update, leaving later rows unapplied.
    /// </summary>
    private void OpcServerBrowsLanguageChange(OpcServerBrowser cdb)
    {
      try
      {
        FileStream LanguageFile = new FileStream(AppPath + @"\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
        StreamReader LanguageFileReader = new StreamReader(AppPath + @"\LANGUAGE.csv", Encoding.Default);

        string sLine;
        int LineCount = 1;

        while ((sLine = LanguageFileReader.ReadLine()) != null)
        {
          string[] sData = new string[20];
          string sText = "";

          // Every case below is at or above this threshold, so sText is always filled from the
          // file when a case matches.
          if ((LineCount >= 133))
          {
            if (sLine == "")
            {
              LineCount++;
              continue;
            }

            sData = sLine.Split(',');
            sText = sData[m_LanguageS.LanguageSelected];
          }

          switch (LineCount)
          {
            case 137:
              cdb.computerListLabel.Text = sText;
              break;

            case 138:
              cdb.opcServerLabel.Text = sText;
              break;

            case 139:
              cdb.ipLabel.Text = sText;
              break;

            case 140:
              cdb.descriptionLabel.Text = sText;
              break;

            case 141:
              cdb.updateRateLabel.Text = sText;
              break;

            case 136:
              cdb.Text = sText;
              break;

            case 133:
              cdb.btnCancel.Text = sText;
              break;

            case 143:
              cdb.btnOK.Text = sText;
              break;

            case 142:
              cdb.toolTip1.SetToolTip(cdb.findBtn, sText);
              break;
          }
          LineCount++;
          if (LineCount >= 144)
            break;
        }

        if (LanguageFile != null)
        {
          LanguageFile.Close();
        }

        if (LanguageFileReader != null)
        {
          LanguageFileReader.Close();
        }
      }
      catch
      {
      }
    }    
    private void UpdateRateLanguageChange(UpdateRateDlg cdb)
    {
      try
      {
        FileStream LanguageFile = new FileStream(AppPath + @"\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
        StreamReader LanguageFileReader = new StreamReader(AppPath + @"\LANGUAGE.csv", Encoding.Default);

        string sLine;
        int LineCount = 1;

        while ((sLine = LanguageFileReader.ReadLine()) != null)
        {
          string[] sData = new string[20];
          string sText = "";

          if ((LineCount >= 133))
          {
            if (sLine == "")
            {
              LineCount++;
              continue;
            }

            sData = sLine.Split(',');
            sText = sData[m_LanguageS.LanguageSelected];
          }

          switch (LineCount)
          {
            case 141:
              cdb.updateRateLabel.Text = sText;
              break;

            case 144:
              cdb.Text = sText;
              break;

            case 133:
              cdb.cancelBtn.Text = sText;
              break;

            case 143:
              cdb.okBtn.Text = sText;
              break;
          }
          LineCount++;
          if (LineCount >= 145)
            break;
        }

        if (LanguageFile != null)
        {
          LanguageFile.Close();
        }

        if (LanguageFileReader != null)
        {
          LanguageFileReader.Close();
        }
      }
      catch
      {
      }
    }
    private void ChannelSearchLanguageChange(ChannelSearchDlg cdb)
    {
      try
      {
        FileStream LanguageFile = new FileStream(AppPath + @"\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
        StreamReader LanguageFileReader = new StreamReader(AppPath + @"\LANGUAGE.csv", Encoding.Default);

        string sLine;
        int LineCount = 1;

        while ((sLine = LanguageFileReader.ReadLine()) != null)
        {
          string[] sData = new string[20];
          string sText = "";

          if ((LineCount >= 22))
          {
            if (sLine == "")
            {
              LineCount++;
              continue;
            }

            sData = sLine.Split(',');
            sText = sData[m_LanguageS.LanguageSelected];
          }

          switch (LineCount)
          {
            case 22:
              cdb.Text = sText;
              break;

            case 147:
              // A colon is appended to the text taken from the file.
              cdb.catalogLabel.Text = sText + ":";
              break;

            // Rows 144 to 146 still match here but change nothing in this dialog.
            case 144:
              break;

            case 145:
              break;

            case 146:
              break;

            case 133:
              cdb.btnCancel.Text = sText;
              break;

            case 143:
              cdb.btnOK.Text = sText;
              break;

            case 148:
              cdb.fromTimeGroup.Text = sText;
              break;

            case 149:
              cdb.toTimeGroup.Text = sText;
              break;
          }

          LineCount++;
          if (LineCount >= 150)
            break;
        }

        if (LanguageFile != null)
        {
          LanguageFile.Close();
        }

        if (LanguageFileReader != null)
        {
          LanguageFileReader.Close();
        }
      }
      catch
      {
      }
    }

    private void DeleteFileLanguageChange(DeleteFileDlg cdb)
    {
      try
      {
        FileStream LanguageFile = new FileStream(AppPath + @"\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
        StreamReader LanguageFileReader = new StreamReader(AppPath + @"\LANGUAGE.csv", Encoding.Default);

        string sLine;
        int LineCount = 1;

        while ((sLine = LanguageFileReader.ReadLine()) != null)
        {
          string[] sData = new string[20];
          string sText = "";

          if ((LineCount >= 133))
          {
            if (sLine == "")
            {
              LineCount++;
              continue;
            }

            sData = sLine.Split(',');
            sText = sData[m_LanguageS.LanguageSelected];
          }

          switch (LineCount)
          {
            case 145:
              cdb.Text = sText;
              break;

            case 144:
              break;

            case 146:
              cdb.label1.Text = sText;
              break;

            case 143:
              cdb.okBtn.Text = sText;
              break;

            case 133:
              cdb.cancelBtn.Text = sText;
              break;
          }

          LineCount++;
          if (LineCount >= 147)
            break;
        }

        if (LanguageFile != null)
        {
          LanguageFile.Close();
        }

        if (LanguageFileReader != null)
        {
          LanguageFileReader.Close();
        }
      }
      catch
      {
      }
    }

    private void ChannelTabWidgetLanguageChange(ChannelTabPageWidget cdb)
    {
      try
      {
        FileStream LanguageFile = new FileStream(AppPath + @"\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
        StreamReader LanguageFileReader = new StreamReader(AppPath + @"\LANGUAGE.csv", Encoding.Default);

        string sLine;
        int LineCount = 1;

        while ((sLine = LanguageFileReader.ReadLine()) != null)
        {
          string[] sData = new string[10];
          string sText = "";

          if ((LineCount >= 7))
          {
            if (sLine == "")
            {
              LineCount++;
              continue;
            }

            sData = sLine.Split(',');
            sText = sData[m_LanguageS.LanguageSelected];
          }

          switch (LineCount)
          {
            case 7:
              cdb.toolTip1.SetToolTip(cdb.zoomInBtn, sText);
              break;

            case 8:
              cdb.toolTip1.SetToolTip(cdb.zoomOutBtn, sText);
              break;

            case 9:
              cdb.toolTip1.SetToolTip(cdb.zoomWindowBtn, sText);
              break;

            // One row supplies the select-button tooltip and the captions of both colour-select
            // menu items.
            case 33:
              cdb.toolTip1.SetToolTip(cdb.selectBtn, sText);
              cdb.bkcolorSelectmenuItem.Text = sText;
              cdb.xColorSelectmenuItem.Text = sText;
              break;

            case 34:
              cdb.toolTip1.SetToolTip(cdb.penBtn, sText);
              break;

            case 35:
              cdb.toolTip1.SetToolTip(cdb.zoomFitBtn, sText);
              break;

            case 36:
              cdb.toolTip1.SetToolTip(cdb.cursorBtn, sText);
              break;

            case 37:
              cdb.toolTip1.SetToolTip(cdb.toBeginningButton, sText);
              break;

            case 38:
              cdb.toolTip1.SetToolTip(cdb.toEndButton, sText);
              break;

            case 46:
              cdb.toolTip1.SetToolTip(cdb.prevtimeblockBtn, sText);
              break;

            case 47:
              cdb.toolTip1.SetToolTip(cdb.nexttimeblockBtn, sText);
              break;

            case 51:
              cdb.graphdatelabel.Text = sText + ":";
              break;

            case 100:
              cdb.toolTip1.SetToolTip(cdb.btnOrigScale, sText);
              break;

            case 151:
              cdb.tagLabel.Text = sText;
              break;

            case 152:
              cdb.unitLabel.Text = sText;
              break;

            case 153:
              cdb.maxLabel.Text = sText;
              break;

            case 154:
              cdb.minLabel.Text = sText;
              break;

            case 155:
              cdb.averageLabel.Text = sText;
              break;

            case 156:
              cdb.cursorXYmenu.Text = sText;
              break;

            case 157:
              cdb.cursorPeriodMenu.Text = sText;
              break;

            case 158:
              cdb.cursorPeakMenu.Text = sText;
              break;

            case 161:
              cdb.toolTip1.SetToolTip(cdb.manualzoombtn, sText);
              break;

            // The last character of the field is dropped, so a five-character field gives its
            // first four. The field must not be empty: Substring with a length of -1 throws, and
            // the catch then stops the update.
            case 192:
              string sText1 = sText.Substring(0, sText.Length - 1);
              cdb.plotbkcolormenuItem.Text = sText1;
              break;

            case 212:
              cdb.toolTip1.SetToolTip(cdb.zoomscalebtn, sText);
              break;

            case 305:
              cdb.xColormenuItem.Text = sText;
              break;
          }

          LineCount++;
          if (LineCount >= 306)
            break;
        }

        if (LanguageFile != null)
        {
          LanguageFile.Close();
        }

        if (LanguageFileReader != null)
        {
          LanguageFileReader.Close();
        }
      }
      catch
      {
      }
    }

    private void UpdateLanguageChange(UpdateDialogBox cdb)
    {
      try
      {
        FileStream LanguageFile = new FileStream(AppPath + @"\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
        StreamReader LanguageFileReader = new StreamReader(AppPath + @"\LANGUAGE.csv", Encoding.Default);

        string sLine;
        int LineCount = 1;

        while ((sLine = LanguageFileReader.ReadLine()) != null)
        {
          string[] sData = new string[2];
          string sText = "";

          if ((LineCount >= 110))
          {
            if (sLine == "")
            {
              LineCount++;
              continue;
            }

            sData = sLine.Split(',');
            sText = sData[m_LanguageS.LanguageSelected];
          }

          switch (LineCount)
          {
            case 110:
              cdb.Text = sText;
              break;

            case 213:
              cdb.enterLabel.Text = sText;
              break;

            case 214:
              cdb.acceptButton.Text = sText;
              break;

            case 133:
              cdb.cancelButton.Text = sText;
              break;
          }

          LineCount++;
          if (LineCount >= 215)
            break;
        }

        if (LanguageFile != null)
        {
          LanguageFile.Close();
        }

        if (LanguageFileReader != null)
        {
          LanguageFileReader.Close();
        }
      }
      catch
      {
      }
    }


    /// <summary>
    /// Splitting starts at 39, the print-button row. OK uses the shared row 143 and print preview
    /// uses row 160, after which reading stops.
    /// </summary>
    private void MemoImageLanguageChange(MemoImageDlg cdb)
    {
      try
      {
        FileStream LanguageFile = new FileStream(AppPath + @"\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
        StreamReader LanguageFileReader = new StreamReader(AppPath + @"\LANGUAGE.csv", Encoding.Default);

        string sLine;
        int LineCount = 1;

        while ((sLine = LanguageFileReader.ReadLine()) != null)
        {
          string[] sData = new string[2];
          string sText = "";

          if ((LineCount >= 39))
          {
            if (sLine == "")
            {
              LineCount++;
              continue;
            }

            sData = sLine.Split(',');
            sText = sData[m_LanguageS.LanguageSelected];
          }

          switch (LineCount)
          {
            case 39:
              cdb.printBtn.Text = sText;
              break;

            case 143:
              cdb.okbtn.Text = sText;
              break;

            case 160:
              cdb.printpreviewbtn.Text = sText;
              break;
          }

          LineCount++;
          if (LineCount >= 161)
            break;
        }

        if (LanguageFile != null)
        {
          LanguageFile.Close();
        }

        if (LanguageFileReader != null)
        {
          LanguageFileReader.Close();
        }
      }
      catch
      {
      }
    }


    /// <summary>
    /// Opens the memo attached to a double-clicked chart annotation. The annotation's X is an OLE
    /// Automation date. It is rewritten as MM/dd/yyyy HH:mm:ss:fff and compared with each grid
    /// row's timestamp in column 2, after that row's date part is normalised the same way. Column 4
    /// of a matching row holds a colon-separated value: text memos appear in MemoTextBox on the
    /// plot, while entries whose first part is "File" name an image that opens in a viewer.
    /// </summary>
    private void Memo_DoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      try
      {
        int i;
        System.DateTime DateValue = DateTime.FromOADate(((PlotAnnotationImage)sender).X);

        // Milliseconds are written with three digits after a colon, so the grid rows must store
        // them the same way for the strings to be equal.
        string comparestr = DateValue.Month.ToString("D2") + "/" + DateValue.Day.ToString("D2") + "/" + DateValue.Year.ToString() + " " +
          DateValue.Hour.ToString("D2") + ":" + DateValue.Minute.ToString("D2") + ":" + DateValue.Second.ToString("D2") + ":" + DateValue.Millisecond.ToString("D3");

        DataTable dataTable = (DataTable)memoGrid.DataSource;

        for (i = 0; i < dataTable.Rows.Count; i++)
        {
          // For a stored value of the form <date> HH:mm:ss:fff, tempstr drops the milliseconds and
          // tempstr1 keeps only <date>. time keeps everything after the last space, milliseconds
          // included. Only the date part goes through GetCorrectDateFormat, so the time text must
          // already match the compared layout.
          string OldDateTimeStr = (string)dataTable.Rows[i][2];
          string tempstr = OldDateTimeStr.Substring(0, OldDateTimeStr.LastIndexOf(':'));
          string tempstr1 = tempstr.Substring(0, tempstr.LastIndexOf(' '));
          string time = OldDateTimeStr.Substring(OldDateTimeStr.LastIndexOf(' ') + 1);

          int tempyear, tempmonth, tempday;
          GetCorrectDateFormat(tempstr1, out tempmonth, out tempday, out tempyear);

          string oldstr = tempmonth.ToString("D2") + "/" + tempday.ToString("D2") + "/" + tempyear.ToString() + " " + time;

          if (oldstr == comparestr)
          {
            // Splitting on ':' means only the text between the first and second colons is used;
            // anything after a later colon is not shown.
            string dataValueesc = (string)dataTable.Rows[i][4];
            string[] dataValue = dataValueesc.Split(':');

            if (dataValue[0] != "File")
            {
              // The box is placed at the plot-relative point last recorded by
              // dataChartPlot_MouseDown.
              Point ptLocation = new Point(PlotMouseDown_x, PlotMouseDown_y);
              MemoTextBox.Location = ptLocation;
              MemoTextBox.Text = dataValue[1];

              // Adding the box as a child of the plot makes it visible. dataChartPlot_Click and
              // memoGrid_DoubleClick remove it again. The break means only the first matching text
              // row is shown.
              this.dataChartPlot.Controls.Add(MemoTextBox);
              break;
            }
            else
            {
              // Image names are relative to the folder of the opened data file. The substring
              // keeps the trailing separator ('\' or, for a file picked on Linux, '/').
              string path = m_FileOpened.Substring(0, m_FileOpened.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
              bool ret;

              ret = File.Exists(path + dataValue[1]);
              if (ret == false)
              {
                // A missing image shows its full path in a message and then stops the search.
                System.Windows.Forms.MessageBox.Show(path + dataValue[1] + " doesn't exist.");
                break;
              }

              // Image rows do not break the loop, so later rows with the same timestamp are still
              // checked and can open further viewers.
              MemoImageDlg MemoImageViewer = new MemoImageDlg(fileNameEditBox.Text.Trim());

              MemoImageViewer.pictureBox1.Image = new Bitmap(path + dataValue[1]);
              MemoImageViewer.pictureBox1.Width = MemoImageViewer.pictureBox1.Image.Width;
              // The viewer is widened to the image width plus 6 pixels; its height is not changed
              // here.
              MemoImageViewer.Width = MemoImageViewer.pictureBox1.Width + 6;

              // Captions are set before Show so the viewer opens in the selected language.
              MemoImageLanguageChange(MemoImageViewer);
              MemoImageViewer.Show();
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Stores the plot-relative press position, which is used to place the memo text box.
    /// </summary>
    private void dataChartPlot_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      PlotMouseDown_x = e.X;
      PlotMouseDown_y = e.Y;
    }

    /// <summary>
    /// A single click on the plot dismisses an open memo text box.
    /// </summary>
    private void dataChartPlot_Click(object sender, System.EventArgs e)
    {
      if (dataChartPlot.Contains(MemoTextBox) == true)
      {
        dataChartPlot.Controls.Remove(MemoTextBox);
      }
    }

    /// <summary>
    /// Centres the chart on the memo chosen in the grid and outlines it. The screen position saved
    /// by memoGrid_MouseDown is converted to grid coordinates and hit-tested to find the row. That
    /// row index is used directly as the point index in the Memo_Channel trace, so grid rows must
    /// be in the same order as the trace points. A double-click outside any row gives an invalid
    /// index, and the catch ends the handler.
    /// </summary>
    private void memoGrid_DoubleClick(object sender, System.EventArgs e)
    {
      try
      {
        System.Drawing.Point pt = ((DataGrid)sender).PointToClient(GridMousePosition);
        DataGrid.HitTestInfo p = ((DataGrid)sender).HitTest(pt);

        DataTable dataTable = (DataTable)((DataGrid)sender).DataSource;
        string OldDateTimeStr = (string)dataTable.Rows[p.Row][2];
        // For a stored value of the form <date> HH:mm:ss:fff, tempstr is <date> HH:mm:ss, maxvalue
        // is the millisecond text and dateOnly is <date>.
        string tempstr = OldDateTimeStr.Substring(0, OldDateTimeStr.LastIndexOf(':'));
        string maxvalue = OldDateTimeStr.Substring(OldDateTimeStr.LastIndexOf(':') + 1);
        string dateOnly = tempstr.Substring(0, tempstr.LastIndexOf(' '));

        int tempyear, tempmonth, tempday;
        GetCorrectDateFormat(dateOnly, out tempmonth, out tempday, out tempyear);

        string dateString = tempmonth.ToString("D2") + "/" + tempday.ToString("D2") + "/" + tempyear.ToString() + " " + tempstr.Substring(tempstr.LastIndexOf(' ') + 1);

        // The rebuilt text is parsed with DefaultCulture without the milliseconds; they are added
        // afterwards as a number.
        System.DateTime theDateTime = System.DateTime.Parse(dateString, DefaultCulture);
        theDateTime = theDateTime.AddMilliseconds(System.Convert.ToDouble(maxvalue));

        double oletime = theDateTime.ToOADate();

        PlotChannelTrace tr = dataChartPlot.Channels.Trace[Memo_Channel];
        PlotDataPointTrace trp = tr[p.Row];

        double min, max;
        double center;
        // Recentres the X axis on the point while keeping its span. With span 10 and point X 50,
        // min becomes 45 and max 55, so the span stays 55 − 45 = 10.
        min = trp.X - dataChartPlot.XAxes[0].Span / 2;
        max = trp.X + dataChartPlot.XAxes[0].Span / 2;
        dataChartPlot.XAxes[0].Min = min;
        dataChartPlot.XAxes[0].Span = max - min;

        // The memo channel's Y axis is recentred the same way; center holds the new minimum.
        center = ((PlotDataPointYDouble)trp).Y - dataChartPlot.YAxes[Memo_Channel].Span / 2;
        max = ((PlotDataPointYDouble)trp).Y + dataChartPlot.YAxes[Memo_Channel].Span / 2;
        dataChartPlot.YAxes[Memo_Channel].Min = center;
        dataChartPlot.YAxes[Memo_Channel].Span = max - center;

        // Annotation 0 becomes an unfilled yellow rectangle at the point. It is one twelfth of
        // each axis span in size and tied to the memo channel's Y axis.
        dataChartPlot.Annotations[0].X = trp.X;
        dataChartPlot.Annotations[0].Y = ((PlotDataPointYDouble)trp).Y;
        dataChartPlot.Annotations[0].Width = dataChartPlot.XAxes[0].Span / 12;
        dataChartPlot.Annotations[0].Height = dataChartPlot.YAxes[Memo_Channel].Span / 12;

        dataChartPlot.Annotations[0].YAxisName = dataChartPlot.YAxes[Memo_Channel].Name;
        dataChartPlot.Annotations[0].Visible = true;
        dataChartPlot.Annotations[0].Enabled = true;

        dataChartPlot.Annotations.Rectangle[0].Fill.Brush.Visible = false;
        dataChartPlot.Annotations.Rectangle[0].Fill.Pen.Color = Color.Yellow;

        if (dataChartPlot.Contains(MemoTextBox) == true)
        {
          dataChartPlot.Controls.Remove(MemoTextBox);
        }

        // Switches the data tab control to its second page, where the chart is shown.
        this.datatabControl.SelectedIndex = 1;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Cursor.Position is in screen coordinates; memoGrid_DoubleClick converts it back with
    /// PointToClient.
    /// </summary>
    private void memoGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      m_MemoGridMouseDownTime = DateTime.Now;
      GridMousePosition = Cursor.Position;
    }

    /// <summary>
    /// Prompts for a registration key until a valid one is entered or the dialog closes with
    /// anything but OK. The four key fields are joined; if the raw text is shorter than 16
    /// characters, the prompt ends without a message. Otherwise only their digits are kept, and
    /// there must be exactly six. Digit pairs are read as day, hour and minute, and day − hour +
    /// minute must be 0, 1 or 2. That result becomes AccessLevel, sets the menu states, and the
    /// packed values go to the registry.
    /// </summary>
    private void menuUpdate_Click(object sender, System.EventArgs e)
    {
      try
      {
        UpdateDialogBox SerialDlg = new UpdateDialogBox();
        UpdateLanguageChange(SerialDlg);

        String SerialNumber;
        Char s, t;
        int i;

        int day = 0, hour = 0, minute = 0;
        int val;
        int tempvalue;
        string str;
        bool registered = false;
        RegistryKey registryKey;

        while (true)
        {
          DialogResult res = SerialDlg.ShowDialog();
          if (res != DialogResult.OK)
            break;

          SerialNumber = SerialDlg.Serial1().Text + SerialDlg.Serial2().Text + SerialDlg.Serial3().Text + SerialDlg.Serial4().Text;
          if ((SerialNumber == null) || (SerialNumber.Length < 16))
            break;

          SerialNumber = "";
          for (i = 0; i < SerialDlg.Serial1().Text.Length; i++)
          {
            if (SerialDlg.Serial1().Text[i] >= '0' && SerialDlg.Serial1().Text[i] <= '9')
            {
              SerialNumber += SerialDlg.Serial1().Text[i];
            }
          }

          for (i = 0; i < SerialDlg.Serial2().Text.Length; i++)
          {
            if (SerialDlg.Serial2().Text[i] >= '0' && SerialDlg.Serial2().Text[i] <= '9')
            {
              SerialNumber += SerialDlg.Serial2().Text[i];
            }
          }

          for (i = 0; i < SerialDlg.Serial3().Text.Length; i++)
          {
            if (SerialDlg.Serial3().Text[i] >= '0' && SerialDlg.Serial3().Text[i] <= '9')
            {
              SerialNumber += SerialDlg.Serial3().Text[i];
            }
          }

          for (i = 0; i < SerialDlg.Serial4().Text.Length; i++)
          {
            if (SerialDlg.Serial4().Text[i] >= '0' && SerialDlg.Serial4().Text[i] <= '9')
            {
              SerialNumber += SerialDlg.Serial4().Text[i];
            }
          }

          if ((SerialNumber.Length != 6))
          {
            MessageBox.Show("Error – Incorrect Registration Key.", "Error", MessageBoxButtons.OK);

            continue;    //This will have the prompt start again
          }

          val = 6 - SerialNumber.Length;
          for (i = 0; i < val; i++)
          {
            SerialNumber = "0" + SerialNumber;
          }

          // Positions 1 and 3 form day, 2 and 4 form hour, and 0 and 5 form minute. For the digits
          // 102030, day is 00, hour 23 and minute 10, so 0 − 23 + 10 = −13 and the key is refused.
          s = SerialNumber[1];
          t = SerialNumber[3];
          str = s.ToString() + t.ToString();
          day = int.Parse(str);

          s = SerialNumber[2];
          t = SerialNumber[4];
          str = s.ToString() + t.ToString();
          hour = int.Parse(str);

          s = SerialNumber[0];
          t = SerialNumber[5];
          str = s.ToString() + t.ToString();
          minute = int.Parse(str);

          tempvalue = day - hour + minute;
          if (tempvalue < 0 || tempvalue > 2)
          {
            MessageBox.Show("Incorrect serial number. Try again.", "Error", MessageBoxButtons.OK);
            continue;
          }
          AccessLevel = tempvalue;    // 0 = no access; 1 = limited access; 2 = unlimited access

          // Level 0 disables open, new, language, options, passwords and tools. Level 1 enables
          // only the open and new commands. Level 2 enables all of them.
          if (AccessLevel == 0)
          {
            menuOpen.Enabled = false;
            newButton.Enabled = false;
            openButton.Enabled = false;
            menuLanguage.Enabled = false;
            optionsmenuItem.Enabled = false;
            passwordmenuItem.Enabled = false;
            toolItem.Enabled = false;
          }
          else if (AccessLevel == 1)
          {
            menuOpen.Enabled = true;
            newButton.Enabled = true;
            openButton.Enabled = true;
            menuLanguage.Enabled = false;
            optionsmenuItem.Enabled = false;
            passwordmenuItem.Enabled = false;
            toolItem.Enabled = false;
          }
          else
          {
            menuOpen.Enabled = true;
            newButton.Enabled = true;
            openButton.Enabled = true;
            menuLanguage.Enabled = true;
            optionsmenuItem.Enabled = true;
            passwordmenuItem.Enabled = true;
            toolItem.Enabled = true;
          }

          registered = true;
          break;
        }

        if (registered)
        {
          int VOut;
          // Packs the three numbers as decimal digit pairs: day 7, hour 30 and minute 15 give
          // 73015, which is then XORed with a constant before storage.
          VOut = day * (100 * 100) + hour * 100 + minute;
          VOut = VOut ^ 123456;

          try
          {
            // The product key is created if it does not exist, and a failed write is reported to
            // the user.
            registryKey = Registry.CurrentUser.OpenSubKey(m_ProductName, true);
            if (registryKey == null)
            {
              registryKey = Registry.CurrentUser.CreateSubKey(m_ProductName);
            }

            registryKey.SetValue("Controls", VOut.ToString());
            // The raw field texts are stored joined with hyphens, with non-digit characters kept.
            registryKey.SetValue("Serial", SerialDlg.Serial1().Text + "-" + SerialDlg.Serial2().Text + "-" + SerialDlg.Serial3().Text + "-" + SerialDlg.Serial4().Text);
            registryKey.Close();
          }
          catch
          {
            MessageBox.Show("Registry write error.");
          }

          try
          {
            // A second key gets the packed value XORed with another constant; failures here stay
            // silent.
            registryKey = Registry.CurrentUser.OpenSubKey(m_ProductCLF, true);
            if (registryKey == null)
            {
              Registry.CurrentUser.CreateSubKey(m_ProductCLF);
              registryKey = Registry.CurrentUser.OpenSubKey(m_ProductCLF, true);
            }

            registryKey.SetValue("Clfs", (VOut ^ 654321).ToString());
            registryKey.Close();
          }
          catch
          {
          }
        }

        SerialDlg.Dispose();
        SerialDlg = null;
      }
      catch
      {
      }
    }


    /// <summary>
    /// Each tick refreshes the memory-load readout: GlobalMemoryStatus fills MemoryStatus, whose
    /// dwMemoryLoad is the percentage of physical memory in use. While nobody is logged in and the
    /// user box is empty, focus is pulled back to it on every tick.
    /// </summary>
    private void memoryChecktimer_Tick(object sender, System.EventArgs e)
    {
      GlobalMemoryStatus(ref MemoryStatus);

      editEx7.Text = "Memory Used: " + MemoryStatus.dwMemoryLoad + "%";
      if ((m_Loggedin == false) && (usertextBox.Text.Trim() == ""))
      {
        usertextBox.Focus();
      }
    }
  }
}
