using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;

using Excel = Microsoft.Office.Interop.Excel;

namespace Navigator6000
{
	/// <summary>
	/// Main window of the application.
	/// </summary>
	//		START of Class
	public partial class MainForm : System.Windows.Forms.Form
	{
		///////// START NEW /////////////////////////////////////////////////////////
		// FORM SUPPORT FUNCTIONS
		///////// END NEW /////////////////////////////////////////////////////////
		private void DecodeDemo(string fString)
		{
			// Every step below sits in this try. Any failure, such as a missing file, a bad
			// timestamp or an empty Point table, skips all the steps after it; the catch resumes
			// the layout and shows the error.
			try
			{
				// Layout stays suspended until the ResumeLayout calls near the end, or the catch.
				dataGrid.SuspendLayout();   // no need to update grid yet
				dataChartPlot.SuspendLayout();   // no need to update chart yet
				Application.DoEvents();

				// The grids are bound to the blank table first, so if opening or reading the file
				// throws they show nothing rather than the previous file's rows.
				dataGrid.DataSource = MyBlankTable; // map blank table in case no file found
				alarmGrid.DataSource = MyBlankTable; // map blank table in case no file found
				eventGrid.DataSource = MyBlankTable; // map blank table in case no file found
				memoGrid.DataSource = MyBlankTable; // map blank table in case no file found

				// The file is opened only to take its length. That length is later compared with
				// m_FilePosition to decide whether more content remains.
				FileStream fs = new FileStream(fString, FileMode.Open, FileAccess.Read);
				long fileSize = fs.Length;
				fs.Close();

				// read the file
				bool bDataFound = ReadDB(fString, MyDB.MyDataSet, true, m_FilePosition);

				// map out the tables with datagrid starting from 1st row
				dataGrid.DataSource = MyDB.MyDataTable;
				alarmGrid.DataSource = MyDB.MyAlarmTable;
				eventGrid.DataSource = MyDB.MyEventTable;
				memoGrid.DataSource = MyDB.MyMemoTable;

				// set column mapping in Point table to hide the cols
				MyDB.MyDataSet.Tables["Point"].Columns[22].ColumnMapping = MappingType.Hidden;	// alarm mask
				MyDB.MyDataSet.Tables["Point"].Columns[23].ColumnMapping = MappingType.Hidden;	// Spec LL
				MyDB.MyDataSet.Tables["Point"].Columns[24].ColumnMapping = MappingType.Hidden;	// Spec HL	
				MyDB.MyDataSet.Tables["Point"].Columns[Max_RecordDataChart].ColumnMapping = MappingType.Hidden;// Spec Marker
				MyDB.MyDataSet.Tables["Point"].Columns[26].ColumnMapping = MappingType.Hidden;	// Analog input value
				MyDB.MyDataSet.Tables["Point"].Columns[27].ColumnMapping = MappingType.Hidden;	// Reverse Scale
				MyDB.MyDataSet.Tables["Point"].Columns[28].ColumnMapping = MappingType.Hidden;	// Full scale
				MyDB.MyDataSet.Tables["Point"].Columns[29].ColumnMapping = MappingType.Hidden;	// EU 0%
				MyDB.MyDataSet.Tables["Point"].Columns[30].ColumnMapping = MappingType.Hidden;	// EU 100%
				MyDB.MyDataSet.Tables["Point"].Columns[31].ColumnMapping = MappingType.Hidden;	// Cf
				MyDB.MyDataSet.Tables["Point"].Columns[32].ColumnMapping = MappingType.Hidden;	// Knee 0 Cf
				MyDB.MyDataSet.Tables["Point"].Columns[33].ColumnMapping = MappingType.Hidden;	// Knee 1 Cf
				MyDB.MyDataSet.Tables["Point"].Columns[34].ColumnMapping = MappingType.Hidden;	// Knee 2 Cf
				MyDB.MyDataSet.Tables["Point"].Columns[35].ColumnMapping = MappingType.Hidden;	// Knee 3 Cf
				MyDB.MyDataSet.Tables["Point"].Columns[36].ColumnMapping = MappingType.Hidden;	// Knee 100 CF
				MyDB.MyDataSet.Tables["Point"].Columns[37].ColumnMapping = MappingType.Hidden;	// Knee 0 EU
				MyDB.MyDataSet.Tables["Point"].Columns[38].ColumnMapping = MappingType.Hidden;	// Knee 1 EU
				MyDB.MyDataSet.Tables["Point"].Columns[39].ColumnMapping = MappingType.Hidden;	// Knee 2 EU

				// Chart, memo and channel-range work runs only when ReadDB reports data. The
				// column list and date pickers further down run either way.
				if (bDataFound == true)
				{
					// reset those variables
					m_TraceTimeFrame.Clear();

					// put data on 1 chart
					PlotDb(0);

					// update the chan cap
					ChangeChanColumnCaption();

					ResizeColumnToContent(dataGrid);
					ResizeColumnToContent(alarmGrid);
					ResizeColumnToContent(eventGrid);
					ResizeColumnToContent(memoGrid);

					// check for valid graph plots setting the Date label
					for (int chan = 0; chan < dataChartPlot.Channels.Count; chan++)
					{
						// The date labels are shown as soon as any one channel has at least one
						// plotted point.
						if (dataChartPlot.Channels.Trace[chan].Count > 0)
						{
							graphDatelabel.Visible = true;
							graphrealdatelabel.Visible = true;
							break;
						}
					}

					// Setting Time
					graphrealdatelabel.Text = ReturnCorrectDateFormat(DateTime.Now); 

					// Store original orig x and y scale here
					OrigX_ScaleSet.min = dataChartPlot.XAxes[0].Min;
					// These scales are recorded after PlotDb, so they hold the ranges as first
					// plotted for this file.
					OrigX_ScaleSet.span = dataChartPlot.XAxes[0].Span;

					for (int chan = 0; chan < MaxChannels; chan++)
					{
						// Only channels whose scale checkbox is enabled get their Y scale
						// recorded. The others keep whatever values they already held.
						if (((CheckBox)channelsScalelistBox.Items[chan]).Enabled == true)
						{
							OrigY_ScaleSet[chan].min = dataChartPlot.YAxes[chan].Min;
							OrigY_ScaleSet[chan].span = dataChartPlot.YAxes[chan].Span;
						}
					}

					// Plot the alarm memos by reading the table
					DataTable drDbMemoTable;
					drDbMemoTable = MyDB.MyDataSet.Tables["Memo"];

					// only add if memos exist
					if (drDbMemoTable.Rows.Count > 0)
					{
						// Find out the highest and lowest point within all channels  and display memo at the mean to see them on graph
						double lowestY = 999998, highestY = -999998, MemoYAxis;

						// find out the Max-Min first
						for (int chan = 0; chan < MaxChannels; chan++)
						{
							Iocomp.Classes.PlotChannelTrace sourceTrace = dataChartPlot.Channels.Trace[chan];

							// have to make sure that the channel trace is not empty
							if (sourceTrace.Count > 0)
							{
								if (dataChartPlot.YAxes[chan].Min < lowestY)
									lowestY = dataChartPlot.YAxes[chan].Min;

								if (dataChartPlot.YAxes[chan].Max > highestY)
									highestY = dataChartPlot.YAxes[chan].Max;
							}// if no data on plot
						}
						
						// setup the memo YAxis
						MemoYAxis = (lowestY + highestY) / 2;
						dataChartPlot.YAxes[Memo_Channel].Min = lowestY;
						dataChartPlot.YAxes[Memo_Channel].Span = (highestY - lowestY);


						DateTime MemoXAxis = DateTime.Now;

						// go through all memos one by one
						for (int i = 0; i < drDbMemoTable.Rows.Count; i++)
						{
							// Column 2 holds "date time:ms", where the last colon separates the
							// milliseconds. For "... 12:30:45:250" the stamp is "... 12:30:45" and
							// msec is 250. Convert.ToInt16 throws on a non-numeric or over-range
							// part.
							string time = (string)drDbMemoTable.Rows[i][2];
							int maInd = time.LastIndexOf(':');
							string memoStamp = time.Substring(0,maInd);
							string msecText = time.Substring(maInd + 1);
							int msec = Convert.ToInt16(msecText);

							string memoDate = memoStamp.Substring(0,memoStamp.LastIndexOf(' '));
							int memoDay,memoMonth,memoYear;
							GetCorrectDateFormat(memoDate, out memoDay, out memoMonth, out memoYear);
							// The date is rebuilt as dd/MM/yyyy so DefaultCulture parses it the
							// same way whatever date order the file used.
							string memoDateTime = memoDay.ToString("D2") + "/" + memoMonth.ToString("D2") + "/" + memoYear.ToString() + " " + memoStamp.Substring(memoStamp.LastIndexOf(' ') + 1);
							MemoXAxis = DateTime.Parse(memoDateTime, DefaultCulture);
							MemoXAxis = MemoXAxis.AddMilliseconds(msec);

							Iocomp.Classes.PlotAnnotationImage image = new Iocomp.Classes.PlotAnnotationImage();
							image.X = MemoXAxis.ToOADate();
							image.Y = MemoYAxis;
							image.ImageIndex = 0;
							image.XAxisName = dataChartPlot.XAxes[0].Name;
							image.YAxisName = dataChartPlot.YAxes[Memo_Channel].Name;
							
							dataChartPlot.Annotations.Add(image);
							// Count-1 addresses the image added just above.
							dataChartPlot.Annotations[dataChartPlot.Annotations.Count-1].Enabled = true;
							dataChartPlot.Annotations[dataChartPlot.Annotations.Count-1].UserCanEdit = false;
							// what occurs when user double clicks on the annotation
							dataChartPlot.Annotations[dataChartPlot.Annotations.Count-1].DoubleClick += new MouseEventHandler(Memo_DoubleClick);

							// A failed AddXY is swallowed so the remaining memos still get their
							// images.
							try
							{
								dataChartPlot.Channels[Memo_Channel].AddXY(MemoXAxis, MemoYAxis);
							} // try
							catch
							{
							}
						} // for
					}

					// change to forward button
					if (m_FilePosition != fileSize)
					{
						// there is still  more content to be read
						forwardBtn.Enabled = true;
						editEx8.Text = LangCVT[53];
					}
					else
					{
						editEx8.Text = LangCVT[52];
					}

					// enable statistics page
					if (UpdateStatisticsPage() == true)
					{
						// The search button is forced on only while the statistics page is
						// actually on screen.
						if (viewTabControl.SelectedTab == dttabPage && datatabControl.SelectedTab == StatisticsTabPage)
						{
							// force the update
							searchButton.Enabled = true;
						} // if we're displaying the stats page, update it, otherwise no point
					}

					// activate the scroll bar update after trace time frame is set
					graphhScrollBar.Enabled = true;

					// check if there is a valid channel for chan editbox to update chartgraphics
					for (int chan = 0; chan < MaxChannels; chan++)
					{
						Iocomp.Classes.PlotChannelTrace targetTrace = dataChartPlot.Channels.Trace[chan];
						
						// have to make sure that the channel trace is not empty
						if (targetTrace.Count > 0)
						{
							// chanIndex -1 means unset, so the first channel with points seeds the
							// record. After that, chanIndex follows the channel with the most
							// points, while XMinVal and XMaxVal widen across all non-empty
							// channels.
							if (m_MaxMinChannelS.chanIndex == -1)
							{
								m_MaxMinChannelS.chanIndex = chan;
								m_MaxMinChannelS.XMaximum = targetTrace.Count;
							}

							if (targetTrace.XMin < m_MaxMinChannelS.XMinVal)
								m_MaxMinChannelS.XMinVal = targetTrace.XMin;
							if (targetTrace.XMax > m_MaxMinChannelS.XMaxVal)
								m_MaxMinChannelS.XMaxVal = targetTrace.XMax;

							if (m_MaxMinChannelS.XMaximum < targetTrace.Count)
							{
								m_MaxMinChannelS.chanIndex = chan;
								m_MaxMinChannelS.XMaximum = targetTrace.Count;
							}
						}
					}
				}

				// update the time frame after reading
				GetTraceTimeFrame();
				// This runs after GetTraceTimeFrame so that jumping to the beginning uses the
				// freshly computed time frame.
				toBeginningButton_Click(toBeginningButton, new System.EventArgs());


				// updating the column names and datetimerange
				// dont take first 2 val cols 0,1
				for (int i = 2; i < 22; i++)
				{
					if (MyDB.MyDataSet.Tables["Point"].Columns[i].ColumnMapping != MappingType.Hidden)
					{
						columnCheckedListBox.Items.Add(MyDB.MyDataSet.Tables["Point"].Columns[i].ColumnName, true);
						MKTChannelscomboBox.Items.Add(MyDB.MyDataSet.Tables["Point"].Columns[i].ColumnName);
					}
				}
				// The first entry is dropped only when there are more than two entries. Otherwise
				// the list is left unselected.
				if (MKTChannelscomboBox.Items.Count > 2)
				{
					MKTChannelscomboBox.Items.RemoveAt(0);
					MKTChannelscomboBox.SelectedIndex = 0;
				}

				dataTablePanel.Enabled = true;

				//Change fromDateTimePicker and endDateTimePicker here
				if (fillDateCheckbox.Checked == true || fillTimeCheckbox.Checked == true )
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

				// Rows[0] throws when the Point table is empty. The outer catch then skips the
				// date pickers and the sample rate.
				string pointStamp = (string)MyDB.MyDataSet.Tables["Point"].Rows[0][2];
				pointStamp = pointStamp.Substring(0,pointStamp.LastIndexOf(':'));
				string pointDate = pointStamp.Substring(0,pointStamp.LastIndexOf(' '));
				int dd,mm,yy;
				GetCorrectDateFormat(pointDate, out dd, out mm, out yy);
				// The same dd/MM/yyyy rebuild as for memos, with the millisecond part cut off at
				// the last colon.
				string pointDateTime = dd.ToString("D2") + "/" + mm.ToString("D2") + "/" + yy.ToString() + " " + pointStamp.Substring(pointStamp.LastIndexOf(' ') + 1);
				DateTime dt = DateTime.Parse(pointDateTime, DefaultCulture);
				fromDateTimePicker.Value = dt;

				pointStamp = (string)MyDB.MyDataSet.Tables["Point"].Rows[MyDB.MyDataSet.Tables["Point"].Rows.Count - 1][2];
				pointStamp = pointStamp.Substring(0,pointStamp.LastIndexOf(':'));
				pointDate = pointStamp.Substring(0,pointStamp.LastIndexOf(' '));
				GetCorrectDateFormat(pointDate, out dd, out mm, out yy);
				pointDateTime = dd.ToString("D2") + "/" + mm.ToString("D2") + "/" + yy.ToString() + " " + pointStamp.Substring(pointStamp.LastIndexOf(' ') + 1);
				dt = DateTime.Parse(pointDateTime, DefaultCulture);
				endDateTimePicker.Value = dt;

				dataGrid.ResumeLayout();
				dataChartPlot.ResumeLayout();

				// calc the sample rate
				TimeSpan dtSamp = GetSampleRate();
				// Milliseconds use "D2", which gives at least two digits: 5 becomes "05" and 250
				// stays "250".
				sampleratevaluelabel.Text = dtSamp.Hours.ToString("D2") + ":" + dtSamp.Minutes.ToString("D2")
					+ ":" + dtSamp.Seconds.ToString("D2") + ":" + dtSamp.Milliseconds.ToString("D2");

				//searchButton is enabled if current page is statistics page
				//Assuming that searchButton is unset, check whether datatab page is selected and the statistics page is selected
				if (viewTabControl.SelectedTab == dttabPage && datatabControl.SelectedIndex == 0)
				{
					searchButton.Enabled = true;

					if (statisticsTabControl.SelectedTab.Name != "Summary")
					{
						string chanTitle = statisticsTabControl.SelectedTab.Name;

						// The tab name ends in a 1-based channel number, hence ind - 1 when
						// indexing ChannelPages and ChannelTags.
						string temp = chanTitle.Substring(chanTitle.LastIndexOf(' ') + 1);
						Int16 ind = Convert.ToInt16(temp);
						chanEditbox.BackColor = ChannelPages[ind - 1].ChannelPlot().Channels[0].Color;
						chanEditbox.Text = chanTitle + ": " + ChannelTags[ind-1];
					}
				}
				else
				{
					searchButton.Enabled = false;
				}

				// save current tag control page for printing
				if (viewTabControl.SelectedTab != null)
					PreviouseTagPage = viewTabControl.SelectedTab;
			} // try
			catch (Exception ex)
			{
				dataGrid.ResumeLayout();
				dataChartPlot.ResumeLayout();
				// An empty Point table, e.g. after a refused password, ends the read quietly.
				if (MyDB.MyDataSet.Tables["Point"].Rows.Count > 0)
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}//DecodeDemo

		// when mouse button down over transparent panel1 bring the front or moves ProgressBarDlg to front
		private void panel1_Click(object sender, System.EventArgs e)
		{
			if (ProgressBarDlg != null)
			{	
				ProgressBarDlg.BringToFront();
			}
		}

		private void fileNameEditBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (ProgressBarDlg != null)
			{
				ProgressBarDlg.BringToFront();
			}
		}

		private void dataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			int col, row;

			col = dataGrid.CurrentCell.ColumnNumber + 1;
			row = dataGrid.CurrentCell.RowNumber + 1;
			dataGrid.CaptionText = "Col[" + col.ToString() + "]" + "   Row[" + row.ToString()  + "]";
		}

		// Updating Scale
		private void scalebox_CheckedChanged(object sender, System.EventArgs e)
		{
			int i, visibleIndex = 0;

			try
			{
				// The checkbox Name holds the 0-based channel index. A non-numeric name throws and
				// is ignored by the catch.
				Int16 ind = Int16.Parse( ((CheckBox) sender).Name );

				if (((CheckBox) sender).Checked)
				{
					this.dataChartPlot.YAxes[ind].Visible = true;
					this.dataChartPlot.YAxes[ind].Title.Visible = true;

					((System.Windows.Forms.CheckBox)channelstracelistBox.Items[ind]).Checked = true;
				}
				else
				{
					this.dataChartPlot.YAxes[ind].Visible = false;
					this.dataChartPlot.YAxes[ind].Title.Visible = false;
				}

				// fix the dock order of the axis
				for (i = 0; i < this.dataChartPlot.YAxes.Count; i++)
				{
					if (this.dataChartPlot.YAxes[i].Visible == true)
					{
						this.dataChartPlot.YAxes[i].DockOrder = visibleIndex;
						this.dataChartPlot.YAxes[i].Title.MarginOuter = 0.5;
						this.dataChartPlot.YAxes[i].Title.MarginSpacing = -1.5;
						visibleIndex++;
					}
				}
			} // try
			catch
			{
			}
		}

		private void tracebox_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// ind is made 1-based to build the "Channel n" key. Array and trace accesses use
				// ind - 1.
				Int16 ind = Int16.Parse( ((CheckBox) sender).Name ); ind++;

				// ok enable the channel to be visible or not
				this.dataChartPlot.Channels.Trace[ind-1].Visible = ((CheckBox) sender).Checked;

				// set annotations visible, if channel is visible
				for (int i = 0; i < m_GraphAnnotations.Length; i++)
				{
					if (m_GraphAnnotations[i].chanNum == (ind - 1))
					{
						m_GraphAnnotations[i].graphTextAnnotation.Visible = dataChartPlot.Channels.Trace[ind-1].Visible;
						m_GraphAnnotations[i].graphLineAnnotation.Visible = dataChartPlot.Channels.Trace[ind-1].Visible;
					}
				}

//STORE USER SETTINGS #################
				string temp = "Channel " + ind.ToString();

				// Only an existing key is updated. A channel with no stored setup gets no entry
				// here.
				foreach (string key in ChannelsSetup.Keys)
				{
					if (key == temp)
					{
						ChannelsProperty[ind - 1] = (ChannelsPropertyStruct) ChannelsSetup[temp];

						// Visibility is stored inverted: 0 means shown and 1 means hidden,
						// matching the check in plotSetupMenu_Click.
						if (this.dataChartPlot.Channels.Trace[ind-1].Visible == true)
							ChannelsProperty[ind - 1].visible = 0;
						else
							ChannelsProperty[ind - 1].visible = 1;
					
						ChannelsSetup[temp] = ChannelsProperty[ind - 1];
						break;
					}
				}
//#############################
			} // try
			catch
			{
			}
		}

		private void gridlinebox_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				Int16 ind = Int16.Parse( ((CheckBox) sender).Name );

				if (((CheckBox) sender).Checked)
				{
					this.dataChartPlot.YAxes[ind].GridLines.Visible = true;
				}
				else
				{
					this.dataChartPlot.YAxes[ind].GridLines.Visible = false;
				}
			} // try
			catch
			{
			}

		}

		//		Trace Select All Button
		private void chansSelectAllBtn_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < channelstracelistBox.Items.Count ;i++) 
			{
				((CheckBox) channelstracelistBox.Items[i]).Checked = true; 
			}
		}

		//		Trace Clear All Button
		private void chansClearAllBtn_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < channelstracelistBox.Items.Count;i++) 
			{
				((CheckBox) channelstracelistBox.Items[i]).Checked = false; 
			}
		}

		// if set to visible then check all the trace settings and scale settings
		// if not visible then uncheck all the trace settings and leave scale settings intact
		private void tracevisiblecheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// While all traces are forced visible, the list is disabled so single traces cannot be
			// unchecked. Scale settings are not touched in either branch.
			if (tracevisiblecheckBox.Checked == true) // toggle setting to visible
			{
				// all traces are visible
				for (int i = 0; i < channelstracelistBox.Items.Count; i++) 
				{
					((CheckBox) channelstracelistBox.Items[i]).Checked = true;
				}

				channelstracelistBox.Enabled = false;

				// set annotations visible, if channel is visible
				for (int i = 0; i < m_GraphAnnotations.Length; i++)
				{
					// chanNum -1 marks an annotation slot with no channel.
					if (m_GraphAnnotations[i].chanNum != -1)
					{
						m_GraphAnnotations[i].graphTextAnnotation.Visible = true;
						m_GraphAnnotations[i].graphLineAnnotation.Visible = true;
					}
				}
			}
			else // toggel setting to unvisible
			{
				//uncheck all channels in chanitembox
				for (int i = 0; i < channelstracelistBox.Items.Count; i++) 
				{
					((CheckBox) channelstracelistBox.Items[i]).Checked = false;
				}

				channelstracelistBox.Enabled = true;

				// hide annotations of all channels
				for (int i = 0; i < m_GraphAnnotations.Length; i++)
				{
					if (m_GraphAnnotations[i].chanNum != -1)
					{
						m_GraphAnnotations[i].graphTextAnnotation.Visible = false;
						m_GraphAnnotations[i].graphLineAnnotation.Visible = false;
					}
				}
			}// else clear all
		}

		//		Plot Setup Button
		private void plotSetupMenu_Click(object sender, System.EventArgs e)
		{
			try
			{
				int i;
				// The dialog is built from the current ChannelsSetup, and its result replaces
				// ChannelsSetup only on OK.
				ChannelDialogBox channelDialogBox = new ChannelDialogBox(ChannelsSetup);	// ChannelsSetup = ChannelsProperty (dummy struct but content enterted with screen drawing)

				// Change Channel Language
				ChannelSetupLanguageChange(channelDialogBox);

//ACTUALLY SELECTING CHANNEL RECORDS THAT CONTAIN DATA, PREVIOUSLY SELECTED ALL CHANNELS
				//Insert channel name by detecting channel titles
				for (i = 0; i < ChannelTabPages.Length; i++)
				{
					if (ChannelTabPages[i] != null)
					{
						string temp = ChannelTabPages[i].Name.Substring(ChannelTabPages[i].Name.LastIndexOf(' ') + 1);
						Int16 ind = Convert.ToInt16(temp);

						// Tab numbers 1 to 18 map to LangCVT[n-1]. Other numbers add no entry, and
						// skipped tabs mean combo positions need not match channel numbers.
						switch (ind)
						{
							case 1:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[0]);
								break;
							case 2:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[1]);
								break;
							case 3:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[2]);
								break;
							case 4:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[3]);
								break;
							case 5:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[4]);
								break;
							case 6:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[5]);
								break;
							case 7:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[6]);
								break;
							case 8:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[7]);
								break;
							case 9:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[8]);
								break;
							case 10:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[9]);
								break;
							case 11:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[10]);
								break;
							case 12:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[11]);
								break;
							case 13:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[12]);
								break;
							case 14:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[13]);
								break;
							case 15:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[14]);
								break;
							case 16:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[15]);
								break;
							case 17:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[16]);
								break;
							case 18:
								channelDialogBox.channelComboBox.Items.Add(LangCVT[17]);
								break;
						}
					} // else empty
					
				}

				// This throws when no channel tab exists, and the catch then drops the whole
				// dialog.
				channelDialogBox.channelComboBox.SelectedIndex = 0;

				if (channelDialogBox.ShowDialog() == DialogResult.OK)
				{
					ChannelsSetup = channelDialogBox.ChannelsProperty;
					ArrayList ChannelsSetupKeys = new ArrayList (ChannelsSetup.Keys);

//STORE USER SETTINGS #################
					// perform channel index synerization here because channel order stored may not be in the order of channels
					for (int j = 0; j < ChannelsSetupKeys.Count; j++)	// amount of user channels
					{
						string temp1 = (string) ChannelsSetupKeys[j];
						string temp2 = temp1.Substring(temp1.LastIndexOf(' ') + 1);
						Int16 tempChanNum = Convert.ToInt16(temp2);
						tempChanNum--;

						Iocomp.Classes.PlotChannelTrace sourceTrace = dataChartPlot.Channels.Trace[tempChanNum];
						// On each channel page, trace 0 takes the channel colour and trace 1 takes
						// the alarm colour.
						Iocomp.Classes.PlotChannelTrace sourceTrace1 = ChannelPages[tempChanNum].ChannelPlot().Channels.Trace[0];
						Iocomp.Classes.PlotChannelTrace sourceTrace2 = ChannelPages[tempChanNum].ChannelPlot().Channels.Trace[1];

// store the channel settings here
						ChannelsProperty[tempChanNum] = (ChannelsPropertyStruct) ChannelsSetup[temp1];
//#############################

						// updating visibility from the plotSetup dialog box
						if (ChannelsProperty[tempChanNum].visible == 0)
						{
							dataChartPlot.Channels.Trace[tempChanNum].Visible = true;
							// Changing Checked also raises tracebox_CheckedChanged, which writes
							// the visibility back into ChannelsSetup.
							if (((CheckBox) channelstracelistBox.Items[tempChanNum]).Checked == false)
								((CheckBox) channelstracelistBox.Items[tempChanNum]).Checked = true;
						}
						else
						{
							dataChartPlot.Channels.Trace[tempChanNum].Visible = false;
							if (((CheckBox) channelstracelistBox.Items[tempChanNum]).Checked == true)
								((CheckBox) channelstracelistBox.Items[tempChanNum]).Checked = false;
						}

						// set annotations visible, if channel is visible
						for (i = 0; i < m_GraphAnnotations.Length; i++)
						{
							if (m_GraphAnnotations[i].chanNum == tempChanNum)
							{
								m_GraphAnnotations[i].graphTextAnnotation.Visible = dataChartPlot.Channels.Trace[tempChanNum].Visible;
								m_GraphAnnotations[i].graphLineAnnotation.Visible = dataChartPlot.Channels.Trace[tempChanNum].Visible;
							}
						}


						// update marker setting
						if (ChannelsProperty[tempChanNum].markerType == MarkerType.Square)
						{
							sourceTrace.Markers.Visible = true;
							sourceTrace.Markers.Style = Iocomp.Types.PlotMarkerStyle.Square;
							ChannelAlarmMarker[tempChanNum].Style = Iocomp.Types.PlotMarkerStyle.Square;
						} // if square
						else if (ChannelsProperty[tempChanNum].markerType == MarkerType.Diamond)
						{
							sourceTrace.Markers.Visible = true;
							sourceTrace.Markers.Style = Iocomp.Types.PlotMarkerStyle.Diamond;
							ChannelAlarmMarker[tempChanNum].Style = Iocomp.Types.PlotMarkerStyle.Diamond;
						} // if diamond
						else if (ChannelsProperty[tempChanNum].markerType == MarkerType.Triangle)
						{
							sourceTrace.Markers.Visible = true;
							sourceTrace.Markers.Style = Iocomp.Types.PlotMarkerStyle.Triangle;
							ChannelAlarmMarker[tempChanNum].Style = Iocomp.Types.PlotMarkerStyle.Triangle;
						} // if triangle
						else //if none
						{
							// With no marker, the trace markers are hidden but the alarm marker
							// keeps its previous style.
							sourceTrace.Markers.Visible = false;
						} // if nothing

						// update marker size
						sourceTrace.Markers.Size = ChannelsProperty[tempChanNum].markerSize;
						ChannelAlarmMarker[tempChanNum].Size = ChannelsProperty[tempChanNum].markerSize;

						// update line setting
						if (ChannelsProperty[tempChanNum].lineType == LineType.Solid)
						{
							sourceTrace.Trace.Style = Iocomp.Types.PlotPenStyle.Solid;
							ChannelAlarmPen[tempChanNum].Style = Iocomp.Types.PlotPenStyle.Solid;
						} // if solid
						else if (ChannelsProperty[tempChanNum].lineType == LineType.Dashed)
						{
							sourceTrace.Trace.Style = Iocomp.Types.PlotPenStyle.Dash;
							ChannelAlarmPen[tempChanNum].Style = Iocomp.Types.PlotPenStyle.Dash;
						} // if dashed
						else if (ChannelsProperty[tempChanNum].lineType == LineType.Dotted)
						{
							sourceTrace.Trace.Style = Iocomp.Types.PlotPenStyle.Dot;
							ChannelAlarmPen[tempChanNum].Style = Iocomp.Types.PlotPenStyle.Dot;
						} // if dotted

						// update line thickness
						sourceTrace.Trace.Thickness = ChannelsProperty[tempChanNum].lineThickness;
						ChannelAlarmPen[tempChanNum].Thickness = ChannelsProperty[tempChanNum].lineThickness;

						// update line color
						sourceTrace.Color = ChannelsProperty[tempChanNum].chanColor;
						ChannelsProperty[tempChanNum].chanColor = ChannelsProperty[tempChanNum].chanColor;

						// update alarm color
						ChannelAlarmPen[tempChanNum].Color = ChannelsProperty[tempChanNum].alarmColor;
						ChannelAlarmMarker[tempChanNum].Fill.Pen.Color = ChannelsProperty[tempChanNum].alarmColor;
						ChannelAlarmMarker[tempChanNum].Fill.Brush.SolidColor = ChannelsProperty[tempChanNum].alarmColor;

						ChannelsProperty[tempChanNum].alarmColor = ChannelsProperty[tempChanNum].alarmColor;
						sourceTrace1.Trace.Color = ChannelsProperty[tempChanNum].chanColor;	// update chart1 channel
						sourceTrace2.Trace.Color = ChannelsProperty[tempChanNum].alarmColor;	// update chart2 channel

						// update annotation colors if any
						for (i = 0; i < m_GraphAnnotations.Length; i++)
						{
							if (m_GraphAnnotations[i].chanNum == tempChanNum)
							{
								m_GraphAnnotations[i].graphTextAnnotation.ForeColor = ChannelsProperty[tempChanNum].chanColor;
								m_GraphAnnotations[i].graphLineAnnotation.Pen.Color = ChannelsProperty[tempChanNum].chanColor;
							}
						}

						// update chan edit box background color and the axiscolor of stats axis
						ChannelTabPageWidget.ChannelsStruct tempChanData = ChannelPages[tempChanNum].ChannelData;
						tempChanData.chanColor = ChannelsProperty[tempChanNum].chanColor;
						tempChanData.alarmColor = ChannelsProperty[tempChanNum].alarmColor;
						ChannelPages[tempChanNum].ChannelData = tempChanData;
						ChannelPages[tempChanNum].channelPlot.YAxes[0].Color = tempChanData.chanColor;

						// update the graph1 axis color
						dataChartPlot.YAxes[tempChanNum].Color = ChannelsProperty[tempChanNum].chanColor;

						// chan check box
						for (i = 0; i < channelsScalelistBox.Items.Count; i++)
						{
							// Only the row of the edited channel is recoloured, and only when its
							// scale checkbox is enabled.
							if (((CheckBox) channelsScalelistBox.Items[i]).Enabled == true)
							{
								if (i == tempChanNum)
									((CheckBox) channelstracelistBox.Items[i]).BackColor = ChannelsProperty[tempChanNum].chanColor; 
							} // if chan enabled
						}
					} // for all properties struct
				} // if ok

				// An exception earlier in the try skips this Dispose.
				channelDialogBox.Dispose();
				channelDialogBox = null;
			} // try
			catch
			{
			}
		}
	} // endof class
	//		END of Class
} // endof Namespace
