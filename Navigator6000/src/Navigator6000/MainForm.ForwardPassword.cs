/*
 * Steps the main form forward through logged data, and localizes and opens the password dialog.
 * When the Point table still holds rows past m_DisplayedRow, Forward replots from that row without
 * reading any file. Otherwise it rereads the selected files, starting from m_FileOpened at
 * m_FilePosition, until system memory load reaches a cap, then replots from row 0. Both paths then
 * draw memo markers, refresh statistics, widen the time bounds in m_MaxMinChannelS, rebuild the
 * column lists and set the date pickers from the first and last rows. EndStepWait closes the
 * progress dialog and resumes layout whether the step succeeds or fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Diagnostics;
using System.IO;

namespace Navigator6000
{
	/// <summary>
	/// This class represents the main form of the Application.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Handles one Forward step. The button is disabled for the whole step and is turned back
		/// on at the end only while unfinished files or undisplayed rows remain.
		/// </summary>
		private void forwardBtn_Click(object sender, System.EventArgs e)
		{
			long fileSize = 0;
			forwardBtn.Enabled = false;
			Cursor = Cursors.WaitCursor;
			try
			{				
				// Rows remain beyond the displayed one, so this branch replots from m_DisplayedRow
				// out of the data already loaded and reads no file.
				if(m_DisplayedRow+1<MyDB.MyDataSet.Tables["Point"].Rows.Count)
				{
					// The file is opened only to read its length, which decides whether the
					// progress dialog is shown.
					FileStream fs = new FileStream(m_FileOpened, FileMode.Open, FileAccess.Read);
					fileSize = fs.Length;
					fs.Close();
					fs.Dispose();
					fs = null;
					SaveUserAnnotation();
					ClearTableAndPlot(false);
					m_TraceTimeFrame.Clear();

					// Files over 100000 bytes get the endless progress dialog; smaller ones plot
					// without it, which is why EndStepWait checks ProgressBarDlg for null.
					if(fileSize>100000)
					{
						ProgressBarDlg = new EndlessProgressBarDlg();
						ProgressBarDlg.Show();
						ProgressBarDlg.BringToFront();
						ProgressBarDlg.Location=new Point(Location.X+100,Location.Y+100);
						ProgressBarDlg.WaitLabel().Text = "Plotting graph. Please wait.....";
					}
					LoadUserAnnotation();
					PlotDb(m_DisplayedRow);
					MakeUserAnnotationVisible(true);

					ChangeChanColumnCaption();
					graphrealdatelabel.Text = ReturnCorrectDateFormat(DateTime.Now);
					// The X and Y axis ranges right after plotting are stored as the original
					// scales; only channels whose scale check box is enabled get a Y entry.
					OrigX_ScaleSet.min = dataChartPlot.XAxes[0].Min;
					OrigX_ScaleSet.span = dataChartPlot.XAxes[0].Span;

					for(int i=0;i<MaxChannels;i++)
					{
						if(((CheckBox)channelsScalelistBox.Items[i]).Enabled==true)
						{
							OrigY_ScaleSet[i].min = dataChartPlot.YAxes[i].Min;
							OrigY_ScaleSet[i].span = dataChartPlot.YAxes[i].Span;
						}
					}

					DataTable memoTable = MyDB.MyDataSet.Tables["Memo"];
					if(memoTable.Rows.Count>0)
					{
						//---------------------------------------------------------
						//find the channel with the highest/lowest
						double highest = -999998, lowest = 999998;
						// Collects the overall Y range of every channel that has points, and memo
						// markers are placed at its middle. For example, axes of -10..40 and
						// 0..100 give lowest -10 and highest 100, a memo axis spanning 110, and
						// markers at Y 45.
						for(int j=0;j<MaxChannels;j++)
						{
							Iocomp.Classes.PlotChannelTrace channelTrace = dataChartPlot.Channels.Trace[j];
							if(channelTrace.Count>0)
							{
								if(dataChartPlot.YAxes[j].Min<lowest)
									lowest = dataChartPlot.YAxes[j].Min;
								if(dataChartPlot.YAxes[j].Max>highest)
									highest = dataChartPlot.YAxes[j].Max;
							}
						}
						double yValueMemo = (highest + lowest) / 2.0;
						//set min/max for the memo channel
						dataChartPlot.YAxes[Memo_Channel].Min = lowest;
						dataChartPlot.YAxes[Memo_Channel].Span = highest - lowest;
						//---------------------------------------------------------
						DateTime dt = new DateTime();
						dt = DateTime.Now;
						for(int j=0;j<memoTable.Rows.Count;j++)
						{
							// Column 2 holds a timestamp whose last ':' precedes the milliseconds
							// and whose last space separates date from time. For example,
							// "05/03/21 14:22:07:250" splits into "05/03/21 14:22:07" and 250. A
							// non-numeric millisecond part makes Convert.ToInt16 throw into the
							// outer catch.
							string timestamp_millisec = (string)memoTable.Rows[j][2];
							int index = timestamp_millisec.LastIndexOf(':');
							string timestamp = timestamp_millisec.Substring(0, index);
							string millisec = timestamp_millisec.Substring(index+1);
							short millisec_number = Convert.ToInt16(millisec);

							// The date part goes through GetCorrectDateFormat, and its day, month
							// and year outputs are rebuilt in day/month/year order with two-digit
							// day and month before parsing with DefaultCulture.
							string ddmmyy = timestamp.Substring(0, timestamp.LastIndexOf(' '));
							int dd,mm,yy;
							GetCorrectDateFormat( ddmmyy, out dd, out mm, out yy );
							string strDateTime = dd.ToString("D2") + "/" + mm.ToString("D2") 
								   + "/" + yy.ToString()
								   + " " + timestamp.Substring(timestamp.LastIndexOf(' ')+1);
							dt = DateTime.Parse(strDateTime, DefaultCulture);
							dt = dt.AddMilliseconds(millisec_number);

							// Create the memo image annotation
							Iocomp.Classes.PlotAnnotationImage memoLine = new Iocomp.Classes.PlotAnnotationImage();
							// The marker's X position is the memo time as an OLE Automation date,
							// a double counting days.
							memoLine.X = dt.ToOADate();
							memoLine.Y = yValueMemo;
							memoLine.ImageIndex = 0;
							memoLine.XAxisName = dataChartPlot.XAxes[0].Name;
							memoLine.YAxisName = dataChartPlot.YAxes[Memo_Channel].Name;

							// Add the annotation to the chart...(show it)
							dataChartPlot.Annotations.Add(memoLine);

							// Enable the memo annotation (show it)
							dataChartPlot.Annotations[dataChartPlot.Annotations.Count-1].Enabled = true;
							// Disable editing of the memo annotation by the user
							dataChartPlot.Annotations[dataChartPlot.Annotations.Count-1].UserCanEdit = false;
							// Add the "DoubleClick" event to the annotation
							dataChartPlot.Annotations[dataChartPlot.Annotations.Count-1].DoubleClick += new MouseEventHandler(Memo_DoubleClick);
							//add memo point to the "Memo" channel so that it's easier to calculate where to click for task_tray
							try
							{
								// The memo channel also gets the point; a failing AddXY is
								// ignored, so the loop goes on with the remaining memos.
								dataChartPlot.Channels[Memo_Channel].AddXY(dt, yValueMemo);
							}
							catch
							{
							}
						}
					}

					// UpdateStatisticsPage runs first and on every step; the search button is
					// enabled only when it returns true and the statistics tab of the data page is
					// showing.
					if(UpdateStatisticsPage()&&viewTabControl.SelectedTab==dttabPage&&datatabControl.SelectedTab==StatisticsTabPage)
					{
						searchButton.Enabled = true;
					}

					graphhScrollBar.Enabled = true;

					//find the criteria: max of the lowest time / min of the highest time
					for(int m=0;m<MaxChannels;m++)
					{
						// Among channels with points, this keeps the smallest XMin and the largest
						// XMax seen. It records in chanIndex and XMaximum the channel with the
						// most points, and the strict comparison keeps the lower channel on a tie.
						// Values already in m_MaxMinChannelS are only widened here, never
						// narrowed.
						Iocomp.Classes.PlotChannelTrace channelTrace = dataChartPlot.Channels.Trace[m];
						if(channelTrace.Count>0)
						{
							if(m_MaxMinChannelS.chanIndex==-1)
							{
								m_MaxMinChannelS.chanIndex = m;
								m_MaxMinChannelS.XMaximum = channelTrace.Count;
							}
							if(channelTrace.XMin<m_MaxMinChannelS.XMinVal)
								m_MaxMinChannelS.XMinVal = channelTrace.XMin;
							if(channelTrace.XMax>m_MaxMinChannelS.XMaxVal)
								m_MaxMinChannelS.XMaxVal = channelTrace.XMax;
							if(m_MaxMinChannelS.XMaximum<channelTrace.Count)
							{
								m_MaxMinChannelS.chanIndex = m;
								m_MaxMinChannelS.XMaximum = channelTrace.Count;
							}
						}
					}
				}
				else
				{
					// No undisplayed rows remain, so the next chunk is read from the selected
					// files.
					SaveUserAnnotation();
					ClearTableAndPlot(true);
					m_TraceTimeFrame.Clear();

					// Here the size test uses the total size of all selected files rather than the
					// current file.
					if(m_SelectedFiles.TotalSize>100000)
					{
						ProgressBarDlg = new EndlessProgressBarDlg();
						ProgressBarDlg.Show();
						ProgressBarDlg.BringToFront();
						ProgressBarDlg.Location=new Point(Location.X+100,Location.Y+100);
					}

					// Hides Point columns 4 through 39 before reading.
					for(int i=0;i<36;i++)
						MyDB.MyDataSet.Tables["Point"].Columns[i+4].ColumnMapping = MappingType.Hidden;

					// Layout is suspended while reading; EndStepWait resumes it on both the
					// success and the failure path.
					dataGrid.SuspendLayout();
					dataChartPlot.SuspendLayout();
					alarmGrid.SuspendLayout();
					eventGrid.SuspendLayout();
					// Processes pending window messages, such as painting the progress dialog just
					// shown, before the long read blocks the UI thread.
					Application.DoEvents();

					// The grids are bound to a blank table during the read and rebound to the real
					// tables afterward.
					dataGrid.DataSource = MyBlankTable;
					alarmGrid.DataSource = MyBlankTable;
					eventGrid.DataSource = MyBlankTable;
					memoGrid.DataSource = MyBlankTable;
	
					// Each read raises the memory-load cap by 5, up to 75. For example, a cap of
					// 72 becomes 77 and is clamped to 75.
					m_MaximumMemoryLoad += 5;
					if(m_MaximumMemoryLoad>75)
						m_MaximumMemoryLoad = 75;

					bool success = false;
					int K=0;
					// Finds the list position of m_FileOpened so reading resumes there; if it
					// isn't in the list, K stays 0 and reading starts from the first file.
					for(int i=0;i<m_SelectedFiles.FileNames.Count;i++)
					{
						if((string)m_SelectedFiles.FileNames[i] == m_FileOpened)
						{
							K=i;
							break;
						}
					}
					for(int i=K;i<m_SelectedFiles.FileNames.Count;i++)
					{
						string strPath = (string)m_SelectedFiles.FileNames[i];
						// A zero position means this file starts from its beginning, so it becomes
						// the opened file.
						if(m_FilePosition==0)
							m_FileOpened = strPath;
						// ReadDB gets true only for the first file of the selection list, and
						// false for every later one.
						if(i==0)
							success = ReadDB(strPath, MyDB.MyDataSet, true, m_FilePosition);
						else
							success = ReadDB(strPath, MyDB.MyDataSet, false, m_FilePosition);

						string filename = strPath.Substring(strPath.LastIndexOf('\\')+1);
						fileNameEditBox.Text = filename;
						m_MaxMinChannelS.FileName = filename;
						// Once the read position reaches the file's recorded size, the file counts
						// as finished and the next one starts at position 0.
						if(m_FilePosition >= (long)m_SelectedFiles.FileSizes[i])
						{
							m_FilePosition = 0;
							m_SelectedFiles.FinishFileCount++;
						}

						// Stops reading when memory load reaches the cap. If the current file has
						// just finished and another follows, that next file becomes m_FileOpened,
						// so the following Forward resumes at its start.
						if((long)MemoryStatus.dwMemoryLoad >= m_MaximumMemoryLoad)
						{
							if(m_FilePosition == 0 && i + 1 < m_SelectedFiles.FileNames.Count)
								m_FileOpened = (string)m_SelectedFiles.FileNames[i + 1];
							break;
						}
					}

					dataGrid.DataSource = MyDB.MyDataTable;
					alarmGrid.DataSource = MyDB.MyAlarmTable;
					eventGrid.DataSource = MyDB.MyEventTable;
					memoGrid.DataSource = MyDB.MyMemoTable;
	
					// After the read, columns 22 through 39 and Max_RecordDataChart are hidden in
					// the Point table that dataGrid now shows.
					MyDB.MyDataSet.Tables["Point"].Columns[22].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[23].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[24].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[Max_RecordDataChart].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[26].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[27].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[28].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[29].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[30].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[31].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[32].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[33].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[34].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[35].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[36].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[37].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[38].ColumnMapping = MappingType.Hidden;
					MyDB.MyDataSet.Tables["Point"].Columns[39].ColumnMapping = MappingType.Hidden;

					// When the read fails, nothing is plotted and the code below works on whatever
					// the Point table holds; an empty table makes the Rows[0] access throw into
					// the catch.
					if(success==true)
					{
						if(ProgressBarDlg!=null)
							ProgressBarDlg.WaitLabel().Text = "Plotting graph. Please wait.....";
						LoadUserAnnotation();
						// A freshly read chunk always plots from its first row.
						PlotDb(0);
						MakeUserAnnotationVisible(true);

						ChangeChanColumnCaption();
						// resize the column to content.
						ResizeColumnToContent(dataGrid);
						ResizeColumnToContent(alarmGrid);
						ResizeColumnToContent(eventGrid);
						ResizeColumnToContent(memoGrid);
            
						// Set graph labels to visible.
						for(int i=0; i< dataChartPlot.Channels.Count; i++)
						{
							// The date labels become visible as soon as any channel has a point.
							if(dataChartPlot.Channels.Trace[i].Count>0)
							{
								graphDatelabel.Visible = true;
								graphrealdatelabel.Visible = true;
								break;
							}
						}

						graphrealdatelabel.Text = ReturnCorrectDateFormat(DateTime.Now);
						OrigX_ScaleSet.min = dataChartPlot.XAxes[0].Min;
						OrigX_ScaleSet.span = dataChartPlot.XAxes[0].Span;
						for(int i=0;i<MaxChannels;i++)
						{
							if(((CheckBox)channelsScalelistBox.Items[i]).Enabled==true)
							{
								OrigY_ScaleSet[i].min = dataChartPlot.YAxes[i].Min;
								OrigY_ScaleSet[i].span = dataChartPlot.YAxes[i].Span;
							}
						}

						// Memo markers, statistics and time bounds are computed here the same way
						// as in the branch above.
						DataTable memoTable = MyDB.MyDataSet.Tables["Memo"];
						if(memoTable.Rows.Count>0)
						{
							//---------------------------------------------------------
							//find the channel with the highest/lowest
							double highest = -999998, lowest = 999998;
							for(int i=0;i<MaxChannels;i++)
							{
								Iocomp.Classes.PlotChannelTrace channelTrace = dataChartPlot.Channels.Trace[i];
								if(channelTrace.Count>0)
								{
									if(dataChartPlot.YAxes[i].Min<lowest)
										lowest = dataChartPlot.YAxes[i].Min;
									if(dataChartPlot.YAxes[i].Max>highest)
										highest = dataChartPlot.YAxes[i].Max;
								}
							}
							double yValueMemo = (highest + lowest) / 2.0;
							//set min/max for the memo channel
							dataChartPlot.YAxes[Memo_Channel].Min = lowest;
							dataChartPlot.YAxes[Memo_Channel].Span = highest - lowest;
							//---------------------------------------------------------
							DateTime dt = new DateTime();
							dt = DateTime.Now;
							for(int i=0;i<memoTable.Rows.Count;i++)
							{
								string timestamp_millisec = (string)memoTable.Rows[i][2];
								int index = timestamp_millisec.LastIndexOf(':');
								string timestamp = timestamp_millisec.Substring(0, index);
								string millisec = timestamp_millisec.Substring(index+1);
								short millisec_number = Convert.ToInt16(millisec);

								string ddmmyy = timestamp.Substring(0, timestamp.LastIndexOf(' '));
								int dd,mm,yy;
								GetCorrectDateFormat( ddmmyy, out dd, out mm, out yy );
								string strDateTime = dd.ToString("D2") + "/" + mm.ToString("D2") 
									   + "/" + yy.ToString()
									   + " " + timestamp.Substring(timestamp.LastIndexOf(' ')+1);
								dt = DateTime.Parse(strDateTime, DefaultCulture);
								dt = dt.AddMilliseconds(millisec_number);

								// Create the memo image annotation
								Iocomp.Classes.PlotAnnotationImage memoLine = new Iocomp.Classes.PlotAnnotationImage();
								memoLine.X = dt.ToOADate();
								memoLine.Y = yValueMemo;
								memoLine.ImageIndex = 0;
								memoLine.XAxisName = dataChartPlot.XAxes[0].Name;
								memoLine.YAxisName = dataChartPlot.YAxes[Memo_Channel].Name;
                
								// Add the annotation to the chart...(show it)
								dataChartPlot.Annotations.Add(memoLine);
                
								// Enable the memo annotation (show it)
								dataChartPlot.Annotations[dataChartPlot.Annotations.Count-1].Enabled = true;
								// Disable editing of the memo annotation by the user
								dataChartPlot.Annotations[dataChartPlot.Annotations.Count-1].UserCanEdit = false;
								// Add the "DoubleClick" event to the annotation
								dataChartPlot.Annotations[dataChartPlot.Annotations.Count-1].DoubleClick += new MouseEventHandler(Memo_DoubleClick);
								//add memo point to the "Memo" channel so that it's easier to calculate where to click for task_tray
								try
								{
									dataChartPlot.Channels[Memo_Channel].AddXY(dt, yValueMemo);
								}
								catch
								{
								}
							}
						}
                        
						if(UpdateStatisticsPage()&&viewTabControl.SelectedTab==dttabPage&&datatabControl.SelectedTab==StatisticsTabPage)
						{
							searchButton.Enabled = true;
						}
                        
						graphhScrollBar.Enabled = true;

						//find the criteria: max of the lowest time / min of the highest time
						for(int i=0;i<MaxChannels;i++)
						{
							Iocomp.Classes.PlotChannelTrace channelTrace = dataChartPlot.Channels.Trace[i];
							if(channelTrace.Count>0)
							{
								if(m_MaxMinChannelS.chanIndex==-1)
								{
									m_MaxMinChannelS.chanIndex = i;
									m_MaxMinChannelS.XMaximum = channelTrace.Count;
								}
								if(channelTrace.XMin<m_MaxMinChannelS.XMinVal)
									m_MaxMinChannelS.XMinVal = channelTrace.XMin;
								if(channelTrace.XMax>m_MaxMinChannelS.XMaxVal)
									m_MaxMinChannelS.XMaxVal = channelTrace.XMax;
								if(m_MaxMinChannelS.XMaximum<channelTrace.Count)
								{
									m_MaxMinChannelS.chanIndex = i;
									m_MaxMinChannelS.XMaximum = channelTrace.Count;
								}
							}
						}
					}
				}
				// Both branches reach this point, and the view is then reset by calling
				// toBeginningButton's click handler directly.
				GetTraceTimeFrame();
				toBeginningButton_Click(toBeginningButton, new System.EventArgs());
				// Visible columns from 2 to 21 are added, checked, to the column list, and also
				// added to the MKT channel combo.
				for(int i=2;i<22;i++)
				{
					if(MyDB.MyDataSet.Tables["Point"].Columns[i].ColumnMapping!=MappingType.Hidden)
					{
						columnCheckedListBox.Items.Add(MyDB.MyDataSet.Tables["Point"].Columns[i].ColumnName, true);
						MKTChannelscomboBox.Items.Add(MyDB.MyDataSet.Tables["Point"].Columns[i].ColumnName);
					}
				}
				// With more than two entries, the combo drops its first one and selects the new
				// first; with two or fewer, nothing is removed or selected.
				if(MKTChannelscomboBox.Items.Count>2)
				{
					MKTChannelscomboBox.Items.RemoveAt(0);
					MKTChannelscomboBox.SelectedIndex = 0;
				}
				dataTablePanel.Enabled = true;
				if(fillDateCheckbox.Checked||fillTimeCheckbox.Checked)
				{
					fromDateTimePicker.Enabled = true;
					fromLabel.Enabled = true;
					endDateTimePicker.Enabled = true;
					toLabel.Enabled = true;
				}
				else
				{
					fromDateTimePicker.Enabled = false;
					fromLabel.Enabled = false;
					endDateTimePicker.Enabled = false;
					toLabel.Enabled = false;						

				}

				// The pickers span the first and last Point rows, and here, unlike for memos, the
				// millisecond part is dropped. An empty table throws at this access and lands in
				// the catch.
				string datetime = (string)MyDB.MyDataSet.Tables["Point"].Rows[0][2];
				datetime = datetime.Substring(0, datetime.LastIndexOf(':'));
				string ddmmyy1 = datetime.Substring(0, datetime.LastIndexOf(' '));
				int dd1, mm1, yy1;
				GetCorrectDateFormat( ddmmyy1, out dd1, out mm1, out yy1 );
				string strDateTime1 = dd1.ToString("D2") + "/" + mm1.ToString("D2") 
					   + "/" + yy1.ToString()
					   + " " + datetime.Substring(datetime.LastIndexOf(' ')+1);
				DateTime dt1 = DateTime.Parse(strDateTime1, DefaultCulture);
				fromDateTimePicker.Value = dt1;
				datetime = (string)MyDB.MyDataSet.Tables["Point"].Rows[MyDB.MyDataSet.Tables["Point"].Rows.Count-1][2];
				datetime = datetime.Substring(0, datetime.LastIndexOf(':'));
				string ddmmyy2 = datetime.Substring(0, datetime.LastIndexOf(' '));
				int dd2, mm2, yy2;
				GetCorrectDateFormat( ddmmyy2, out dd2, out mm2, out yy2 );
				string strDateTime2 = dd2.ToString("D2") + "/" + mm2.ToString("D2") 
					   + "/" + yy2.ToString()
					   + " " + datetime.Substring(datetime.LastIndexOf(' ')+1);
				DateTime dt2 = DateTime.Parse(strDateTime2, DefaultCulture);
				endDateTimePicker.Value = dt2;

				EndStepWait();
				// Milliseconds use "D2", which only pads to at least two digits. For example, 1.25
				// seconds shows as "00:00:01:250", and 5 ms shows as "05".
				TimeSpan ts = GetSampleRate();
				sampleratevaluelabel.Text = ts.Hours.ToString("D2") 
					+ ":" + ts.Minutes.ToString("D2") 
					+ ":" + ts.Seconds.ToString("D2") 
					+ ":" + ts.Milliseconds.ToString("D2");
				if(viewTabControl.SelectedTab==dttabPage&&datatabControl.SelectedIndex==0)
				{
					searchButton.Enabled = true;
					// A statistics tab whose name isn't "Summary" is expected to end in a space
					// and a 1-based channel number. For example, a name ending in " 3" selects
					// ChannelPages[2] and ChannelTags[2]. A non-numeric ending throws into the
					// catch.
					string currentTabName = statisticsTabControl.SelectedTab.Name;
					if(currentTabName!="Summary")
					{
						string channelIndex = currentTabName.Substring(currentTabName.LastIndexOf(' ')+1);
						int chanIndex = Convert.ToInt16(channelIndex);
						chanEditbox.BackColor = (ChannelPages[chanIndex-1].ChannelPlot()).Channels[0].Color;
						chanEditbox.Text = currentTabName+": "+ChannelTags[chanIndex-1];
					}
				}
				else
				{
					searchButton.Enabled = false;
				}
				PreviouseTagPage = viewTabControl.SelectedTab;
			}
			catch (Exception ex)
			{
				EndStepWait();
				// A chunk with no rows, e.g. after a cancelled password, ends the step quietly.
				if(MyDB.MyDataSet.Tables["Point"].Rows.Count>0)
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// The button, disabled at the start, comes back while files remain unfinished or rows
			// remain past m_DisplayedRow; otherwise Forward stays off.
			if(m_SelectedFiles.FinishFileCount < m_SelectedFiles.FileNames.Count)
				forwardBtn.Enabled = true;
			else if(m_DisplayedRow+1<MyDB.MyDataSet.Tables["Point"].Rows.Count)
				forwardBtn.Enabled = true;

			// Save depends only on whether the Point table holds rows, so it can stay enabled
			// after a failed step.
			if(MyDB.MyDataSet.Tables["Point"].Rows.Count>0)
				savebtn.Enabled = true;
			else
				savebtn.Enabled = false;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Ends a Forward step's wait: closes the progress dialog and resumes the grids' and the
		/// plot's layout, whether the step succeeded or failed.
		/// </summary>
		private void EndStepWait()
		{
			// The dialog exists only when a size check passed, so null is the normal case for
			// small data.
			if(ProgressBarDlg!=null)
			{
				ProgressBarDlg.Close();
				ProgressBarDlg.Dispose();
				ProgressBarDlg = null;
			}

			dataGrid.ResumeLayout();
			dataChartPlot.ResumeLayout();
			alarmGrid.ResumeLayout();
			eventGrid.ResumeLayout();
			memoGrid.ResumeLayout();
		}

		private void AppPasswordLanguageChange(AppPasswordDlg cdb)
		{
			try
			{
				FileStream fs = new FileStream( AppPath + "\\LANGUAGE.csv",  
					FileMode.Open , FileAccess.Read, FileShare.Read);  
				StreamReader sr = new StreamReader(AppPath + "\\LANGUAGE.csv", System.Text.Encoding.Default);
				string inputLine;
				int index = 1;
				while ((inputLine = sr.ReadLine()) != null)
				{
					string[] tokens;
					string thisString = "";
					// Empty lines are still counted, so the case numbers below match line numbers
					// in the file.
					if(index>=19)
					{
						// skip empty line
						if(inputLine=="")
						{
							index++;
							continue;
						}						
						tokens = inputLine.Split(new Char [] {','});
						thisString = tokens[m_LanguageS.LanguageSelected];
					}
					switch(index)
					{
						case 19:
							cdb.newBtn.Text = thisString;
							break;
						case 75:
							cdb.activecheckBox.Text = thisString;
							break;
						case 102:
							cdb.deleteBtn.Text = thisString;
							break;
						case 111:
							cdb.updatebtn.Text = thisString;
							break;
						case 133:
							cdb.cancelBtn.Text = thisString;
							break;
						case 143:
							cdb.okBtn.Text = thisString;
							break;						
						case 196:
							cdb.addBtn.Text = thisString;
							break;
						case 199:
							cdb.enablecheckBox.Text = thisString;
							break;
						case 217:
							// Cases 217 and 243 append a colon to the label text.
							cdb.passwordlabel.Text = thisString+":";
							break;
						case 219:
							cdb.levellabel.Text = thisString;
							break;
						case 220:
							cdb.expirelabel.Text = thisString;
							break;
						case 222:
							cdb.retrieslabel.Text = thisString;
							break;
						case 223:
							cdb.autologoutLabel.Text = thisString;
							break;
						case 225:
							cdb.firstnamelabel.Text = thisString;
							break;
						case 226:
							cdb.lastnamelabel.Text = thisString;
							break;
						case 228:
							cdb.Text = thisString;
							break;
						case 243:
							cdb.userlabel.Text = thisString + ":";
							break;
					}
					index++;
					if(index>=244) break;
				}
				if (fs != null) fs.Close();
				if(sr!=null) sr.Close();
			}
			catch{}
		}
		private void  passwordmenuItem_Click(object sender, System.EventArgs e)
		{
			string message;
			MessageBoxButtons buttons;
			// Access is refused only for a logged-in user (m_userIndex not negative) whose entry
			// is active and at Level 1; with no user, or with an inactive one, the dialog opens.
			if(m_userIndex>=0 && ((S_Password)PasswordList[m_userIndex]).Active== true && ((S_Password)PasswordList[m_userIndex]).Level==1)
			{
				message="No Access"; 
				buttons = MessageBoxButtons.OK;
				MessageBox.Show("User access is denied. Only Adminstrator has access.", message, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}
			// The dialog is localized before being shown modally, and it is disposed once it
			// closes.
			AppPasswordDlg cdb = new AppPasswordDlg();
			AppPasswordLanguageChange(cdb);
			cdb.ShowDialog();
			cdb.Dispose();
			cdb = null;
		}
	}
}
