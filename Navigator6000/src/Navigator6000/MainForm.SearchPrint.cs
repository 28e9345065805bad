/*
 * Handles the Search, Print and Print Preview buttons of the main form. Search asks for a time
 * range on a statistics channel tab, calls SearchTableTimeStamp, fills that channel's grid with
 * time, value and three Yes/No flag columns, and moves the channel plot's X axis to the result.
 * Print sends the request to the config log, a per-channel graph, the main graph or a table,
 * depending on the selected tab. For table printing, GetTableSet fills m_PrintSelectedRows and
 * m_PrintSelectedColumns, PrintTable wraps the grid in PrintC, and tableprintDocument_PrintPage
 * draws each page from that state. m_PrintSignature, set before printing when m_MasterEnable is
 * on, feeds both the graph labels and the table page headers.
 */
using System;
using System.Diagnostics;
using System.IO;

using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Acts only when the data view tab and the first data tab are both selected. The channel
		/// number comes from the selected statistics tab name and stays 1-based, so every
		/// ChannelPages access subtracts one.
		/// </summary>
		private void searchButton_Click(object sender, System.EventArgs e)
		{
			if ( IsUserLoggedOut() )
			{
				ShowReLoginMsg();
				return;
			}
			if( viewTabControl.SelectedTab == dttabPage && datatabControl.SelectedIndex == 0 )
			{
				// Starts at 0 so the catch block can tell whether a channel number was parsed
				// before the failure.
				int chanIndex = 0;
				try
				{					
					string tabPageName = statisticsTabControl.SelectedTab.Name;
					// Takes the text after the last space, so a tab named "Chan 3" gives 3. A name
					// with no space is used whole, and a non-numeric name makes ToInt16 throw
					// while chanIndex is still 0.
					string chanNo = tabPageName.Substring(tabPageName.LastIndexOf(' ') + 1);
					chanIndex = (System.Convert.ToInt16(chanNo));

					// Trace 0's XMin and XMax are OLE Automation date numbers. They are converted
					// so the dialog opens on the range the chart currently shows.
					double d = dataChartPlot.Channels.Trace[0].XMin;
					DateTime fromSearchTime = DateTime.FromOADate(d);
					
					d = dataChartPlot.Channels.Trace[0].XMax;
					DateTime toSearchTime = DateTime.FromOADate(d);						

					ChannelSearchDlg channelSearchDlg = new ChannelSearchDlg();
					ChannelSearchLanguageChange(channelSearchDlg);
				
					channelSearchDlg.FromMonthCalendar().SetDate(fromSearchTime);					
					channelSearchDlg.ToMonthCalendar().SetDate( toSearchTime );
					channelSearchDlg.FromDateTimePicker().Value = fromSearchTime;
					channelSearchDlg.ToDateTimePicker().Value = toSearchTime;

					// Created before the dialog so the cancel path at the end can still pass an
					// empty table to ShowNoSearchResult.
					DataTable dataTable = new DataTable("PT");
					if( channelSearchDlg.ShowDialog() == DialogResult.OK)
					{
						// Resets the look of the channel page, including the red grid text that an
						// earlier ShowNoSearchResult may have left.
						ChannelPages[chanIndex - 1].ChannelPlot().Annotations[0].Visible = false;
						ChannelPages[chanIndex - 1].ChannelPlot().Annotations[1].Visible = false;

						ChannelPages[chanIndex - 1].ChannelPlot().DataCursors[0].Color = Color.Black;

						ChannelPages[chanIndex - 1].ChannelGrid().ForeColor = Color.Black;

						DateTime fromTime = channelSearchDlg.FromTime;
						DateTime toTime = channelSearchDlg.ToTime;													
						int catalogCode = channelSearchDlg.Catalog;
						string tableName = "";

						// Catalog 0 searches the "Point" table and any other code searches
						// "Others". Only code 0 adds columns to dataTable below, so other codes
						// bind an empty table to the grid.
						switch( catalogCode )
						{
							case 0:
								tableName = "Point";
								break;
							default:
								tableName = "Others";
								break;
						}

						ChannelPages[chanIndex - 1].ChannelGrid().CaptionText = tableName;
						ChannelPages[chanIndex - 1].ChannelGrid().Name = "Chan" + tableName;

						// DoEvents lets the wait cursor paint before the search blocks the UI
						// thread, and again lets the default cursor return afterwards.
						this.Cursor = Cursors.WaitCursor;
						System.Windows.Forms.Application.DoEvents();						
						ArrayList al = SearchTableTimeStamp( fromTime, toTime, tableName );
						this.Cursor = Cursors.Default;
						System.Windows.Forms.Application.DoEvents();
						
						// Detaches the grid from the previous result before the new table is bound
						// further down.
						ChannelPages[chanIndex - 1].ChannelGrid().DataSource = null;
						ChannelPages[chanIndex - 1].ChannelGrid().Update();

						double chanMax = 0, chanMin = 0;						
						string dateSt, timeSt, msecSt;
						int day, month, year, ms;
						string dateTime;
						DateTime dt;
							
						if( catalogCode == 0 )
						{
							if( al.Count == 0 )
							{
								ShowNoSearchResult( dataTable, chanIndex );
								return;
							}

							dataTable.Columns.Add(new DataColumn("Time", typeof(System.String)) );							
							dataTable.Columns.Add(new DataColumn("Value", typeof(System.Single)));
							dataTable.Columns.Add(new DataColumn("Alarm", typeof(System.String))); 
							dataTable.Columns.Add(new DataColumn("Event", typeof(System.String))); 
							dataTable.Columns.Add(new DataColumn("Memo", typeof(System.String))); 							
							
							for( int i = 0; i < al.Count; i++ )
							{
								DataRow row = dataTable.NewRow();
								// Each source row is read by position: column 2 holds the time
								// string, channel n's value is at n+3 and its flag byte at n+21.
								// For channel 1 that is columns 4 and 22. The unboxing cast throws
								// if that cell does not hold a byte.
								row[0] = ((DataRow)al[i])[2];
								row[1] = ((DataRow)al[i])[chanIndex + 3];
								// Bit 0 sets Alarm, bit 1 sets Event and bit 2 sets Memo. For
								// example, 0x05 gives Alarm Yes, Event No and Memo Yes.
								byte SeldigitalInput = (byte)((DataRow)al[i])[chanIndex + 21];
								if( (SeldigitalInput & 0x01) == 1)
									row[2] = "Yes";
								else
									row[2] = "No";
								if( ((SeldigitalInput >> 1) & 0x01) == 1)
									row[3] = "Yes";
								else
									row[3] = "No";
								if( ((SeldigitalInput >> 2) & 0x01) == 1)
									row[4] = "Yes";
								else
									row[4] = "No";

								dataTable.Rows.Add(row);
								
							} // loop Table rows

							ChannelPages[chanIndex - 1].ChannelPlot().Channels[0].Color = Color.Black;
							ChannelPages[chanIndex - 1].ChannelPlot().Channels[1].Color = Color.Black;
							
							chanMax = 0;
							chanMin = 0;

							// Time strings are split as "<date> <time>:<ms>". For "03/14/2020
							// 10:20:30:250", dateSt is "03/14/2020 10:20:30", ms is 250 and timeSt
							// is "03/14/2020". The milliseconds must fit ToInt16.
							dateTime = (string)dataTable.Rows[0][0];
							dateSt = dateTime.Substring(0, dateTime.LastIndexOf(':'));
							msecSt = dateTime.Substring(dateTime.LastIndexOf(':') + 1);
							ms = Convert.ToInt16( msecSt );
							
							timeSt = dateSt.Substring(0, dateSt.LastIndexOf(' '));

							GetCorrectDateFormat(timeSt, out month, out day, out year );

							// The date is rebuilt as MM/dd/yyyy from the parts
							// GetCorrectDateFormat returns, so DefaultCulture (en-US) can parse it
							// whatever date order the file used.
							dateTime = month.ToString("D2") + "/" + day.ToString("D2") + "/" + year.ToString() + " " + dateSt.Substring(dateSt.LastIndexOf(' ') + 1);
							dt = DateTime.Parse(dateTime, DefaultCulture);
							
							dt = dt.AddMilliseconds(ms);
							// The first row's time, as an OA date, later becomes the X axis Min.
							chanMax = dt.ToOADate();
							
							// With a single trace time frame, the view ends at the last row when
							// there are at most 1000 rows. Otherwise it ends at row index 1000, so
							// a large result first shows about 1001 points.
							if( m_TraceTimeFrame.Count == 1)
							{
								if( dataTable.Rows.Count <= 1000)
								{
									dateTime = (string)dataTable.Rows[dataTable.Rows.Count - 1][0];
									dateSt = dateTime.Substring(0, dateTime.LastIndexOf(':'));
									msecSt = dateTime.Substring(dateTime.LastIndexOf(':') + 1);
									ms = Convert.ToInt16( msecSt );
									
									timeSt = dateSt.Substring(0, dateSt.LastIndexOf(' '));
									
									GetCorrectDateFormat(timeSt, out month, out day, out year );

									dateTime = month.ToString("D2") + "/" + day.ToString("D2") + "/" + year.ToString() + " " + dateSt.Substring(dateSt.LastIndexOf(' ') + 1);
									
									dt = DateTime.Parse(dateTime, DefaultCulture);
									dt = dt.AddMilliseconds(ms);
									chanMin = dt.ToOADate();
								}
								else
								{
									dateTime = (string)dataTable.Rows[1000][0];
									dateSt = dateTime.Substring(0, dateTime.LastIndexOf(':'));
									msecSt = dateTime.Substring(dateTime.LastIndexOf(':') + 1);
									ms = Convert.ToInt16( msecSt );
									
									timeSt = dateSt.Substring(0, dateSt.LastIndexOf(' '));

									GetCorrectDateFormat(timeSt, out month, out day, out year );
									dateTime = month.ToString("D2") + "/" + day.ToString("D2") + "/" + year.ToString() + " " + dateSt.Substring(dateSt.LastIndexOf(' ') + 1);
									
									dt = DateTime.Parse(dateTime, DefaultCulture);
									dt = dt.AddMilliseconds(ms);
									chanMin = dt.ToOADate();
								}
							}
							else
							{
								// Finds the frame whose start..end contains the first row's time.
								// If no frame contains it, j ends equal to Count and the indexing
								// below throws into the catch.
								int j = 0;
								for( j = 0; j < m_TraceTimeFrame.Count; j++ )
								{
									if( chanMax >= ((S_TraceTime)m_TraceTimeFrame[j]).start && chanMax <= ((S_TraceTime)m_TraceTimeFrame[j]).end )
										break;
								}

								// Scans from row 1 for the first row whose time reaches the end of
								// frame j, so the view covers the first row's frame. If no row
								// reaches it, k is clamped to the last row.
								int k = 1;								
								for( k = 1; k < dataTable.Rows.Count; k++ )
								{
									dateTime = (string)dataTable.Rows[k][0];
									dateSt = dateTime.Substring(0, dateTime.LastIndexOf(':'));
									msecSt = dateTime.Substring(dateTime.LastIndexOf(':') + 1);
									ms = Convert.ToInt16( msecSt );
									
									timeSt = dateSt.Substring(0, dateSt.LastIndexOf(' '));

									GetCorrectDateFormat(timeSt, out month, out day, out year );
									dateTime = month.ToString("D2") + "/" + day.ToString("D2") + "/" + year.ToString() + " " + dateSt.Substring(dateSt.LastIndexOf(' ') + 1);
									
									dt = DateTime.Parse(dateTime, DefaultCulture );
									dt = dt.AddMilliseconds(ms);
									double rowTime = dt.ToOADate();
															
									if( rowTime >= ((S_TraceTime)m_TraceTimeFrame[j]).end)
										break;
								}

								if( k >= dataTable.Rows.Count )
									k = dataTable.Rows.Count - 1;

								dateTime = (string)dataTable.Rows[k][0];
								dateSt = dateTime.Substring(0, dateTime.LastIndexOf(':'));
								msecSt = dateTime.Substring(dateTime.LastIndexOf(':') + 1);
								ms = Convert.ToInt16( msecSt );
								
								timeSt = dateSt.Substring(0, dateSt.LastIndexOf(' '));

								GetCorrectDateFormat(timeSt, out month, out day, out year );
								dateTime = month.ToString("D2") + "/" + day.ToString("D2") + "/" + year.ToString() + " " + dateSt.Substring(dateSt.LastIndexOf(' ') + 1);
								
								dt = DateTime.Parse(dateTime, DefaultCulture );
								dt = dt.AddMilliseconds(ms);
								chanMin = dt.ToOADate();
							}

							// Min is the first row's time and Span is the later row's time minus
							// it, in days. For rows 10:00:00 to 10:00:30, Span is 30/86400, about
							// 0.000347.
							ChannelPages[chanIndex - 1].channelPlot.YAxes[0].Tracking.ZoomToFitAll();
							ChannelPages[chanIndex - 1].channelPlot.XAxes[0].Min = chanMax;
							ChannelPages[chanIndex - 1].channelPlot.XAxes[0].Span = chanMin - chanMax;
													
						} // if catalog code == regular

						// Both catalog paths bind here. For codes other than 0, the table has no
						// columns.
						ChannelPages[chanIndex - 1].ChannelGrid().DataSource = dataTable;
						ChannelPages[chanIndex - 1].ChannelGrid().Update();

						ChannelPages[chanIndex - 1].ResizeColumnToContent( ChannelPages[chanIndex - 1].ChannelGrid() );						

						return;
					}

					// Reached only when the dialog is not confirmed, so cancelling a search also
					// shows "No Result".
					ShowNoSearchResult( dataTable, chanIndex );
				}
				catch( Exception ex )
				{
					this.Cursor = Cursors.Default;
					// The summary tab has no channel number, so Search there does nothing.
					if( chanIndex > 0 )
						System.Windows.Forms.MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
				}
			}						
		}

		/// <summary>
		/// Gives the empty table a single "No Result" column and shows it in red. The red text
		/// stays until a confirmed search sets the grid back to black. Needs chanIndex of 1 or
		/// more.
		/// </summary>
		private void ShowNoSearchResult( DataTable dataTable, int chanIndex )
		{
			dataTable.Columns.Add(new DataColumn("No Result", typeof(System.String)) );					
			ChannelPages[chanIndex - 1].ChannelGrid().DataSource = dataTable;
			ChannelPages[chanIndex - 1].ChannelGrid().ForeColor = Color.Red;
			ChannelPages[chanIndex - 1].ChannelGrid().Update();

			ChannelPages[chanIndex - 1].ResizeColumnToContent( ChannelPages[chanIndex - 1].ChannelGrid() );						
		}
		
		/// <summary>
		/// Maps datatabControl index 2 to Point, 3 to Alarm, 4 to Event and 5 to Memo, and any
		/// other index to Summary, returning the table name and its grid. Both selection lists are
		/// cleared first, so an early return leaves no rows and PrintTable prints nothing.
		/// </summary>
		private void GetTableSet( ref string whichTable, ref DataGrid dGrid )
		{
			m_PrintSelectedRows.Clear();
			m_PrintSelectedColumns.Clear();
			switch(datatabControl.SelectedIndex)
			{	
				case 2:
					whichTable = "Point";
					dGrid = dataGrid;
					break;

				case 3:
					whichTable = "Alarm";
					dGrid = alarmGrid;
					break;

				case 4:
					whichTable = "Event";
					dGrid = eventGrid;
					break;

				case 5:					
					whichTable = "Memo";
					dGrid = memoGrid;
					break;
				default:	
					whichTable = "Summary";
					dGrid = m_SummaryGrid;
					break;
			}
			
			if( whichTable == "Point" ) // For Point Table----because there are multiple channels, we need to check what channels have been selected
			{
				// Columns are the indexes of the checked items in columnCheckedListBox.
				for( int i = 0; i < columnCheckedListBox.Items.Count; i++ )
				{
					if( columnCheckedListBox.GetItemChecked(i) == true )
						m_PrintSelectedColumns.Add(i);
				}


				ArrayList selectedrows = new ArrayList();
				ArrayList alreadyfiltredrows = new ArrayList();

				// Row count is taken from the Point table in MyDB, while the selection state is
				// read from dataGrid.
				for( int i = 0; i < MyDB.MyDataSet.Tables["Point"].Rows.Count; i++ )
				{
					if( dataGrid.IsSelected(i) )
						selectedrows.Add(i);
				}

				int rowstart = 0, rowend = 0;
				// When the date or time fill box is checked, GetSelectedRange supplies an
				// inclusive row range. For example, 5..8 adds rows 5, 6, 7 and 8. If it returns
				// false, nothing is printed.
				if( fillDateCheckbox.Checked || fillTimeCheckbox.Checked)
				{
					
					if( !GetSelectedRange(ref rowstart, ref rowend) )
						return;
					
					for( int i = rowstart ; i <= rowend; i++)
					{
						alreadyfiltredrows.Add(i);
					}
				}
				

				// Order of precedence: the filter-selection box requires selected grid rows and
				// shows an error if there are none. Otherwise a date/time range wins. Otherwise
				// the grid selection is used, and if that is empty the code below falls back to
				// all rows.
				if( filterselectioncheckBox.Checked )
				{
					if( selectedrows.Count == 0 )
					{
						string caption = "Error";
						MessageBoxButtons buttons = MessageBoxButtons.OK;

						System.Windows.Forms.MessageBox.Show("No row is selected. Please select the rows that you want to print by clicking the row.", caption, buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						return;
					}
					
					for( int i = 0; i < selectedrows.Count; i++ )
					{
						m_PrintSelectedRows.Add( selectedrows[i] );
					}
						
				}
				else if ( alreadyfiltredrows.Count > 0 )
				{
					for( int i = 0; i < alreadyfiltredrows.Count; i++ )
					{
						m_PrintSelectedRows.Add( alreadyfiltredrows[i] );
					}
				}
				else
				{
					for( int i = 0; i < selectedrows.Count; i++ )
					{
						m_PrintSelectedRows.Add( selectedrows[i] );
					}
				}
				
			}
			else if( whichTable == "Summary" ) // For Summary Table
			{
				// Summary prints every column and the selected rows of the DataTable bound to
				// m_SummaryGrid. The casts throw if DataSource is not a DataTable.
				for( int i = 0; i < ((DataTable)m_SummaryGrid.DataSource).Columns.Count; i++ )
				{
					m_PrintSelectedColumns.Add(i);
				}

				for( int i = 0 ; i < ((DataTable)m_SummaryGrid.DataSource).Rows.Count; i++ )
				{
					if( m_SummaryGrid.IsSelected(i) == true )
						m_PrintSelectedRows.Add(i);
				}
			}
			else		// for Alarm, Event, Memo table
			{
				// Only Element-mapped columns are counted, and nCount numbers them 0..n-1 in
				// order. For example, Element, Hidden, Element gives 0 and 1, not the source
				// indexes 0 and 2.
				int nCount = 0;
				for( int i = 0; i < MyDB.MyDataSet.Tables[whichTable].Columns.Count; i++ )
				{
					if( MyDB.MyDataSet.Tables[whichTable].Columns[i].ColumnMapping == MappingType.Element )
					{
						m_PrintSelectedColumns.Add(nCount);
						nCount++;
					}
				}

				for( int i = 0; i < MyDB.MyDataSet.Tables[whichTable].Rows.Count; i++ )
				{
					if( dGrid.IsSelected(i) == true )
						m_PrintSelectedRows.Add(i);
				}
			}

			// When no row was chosen, every row of the table is printed. For Summary, the count
			// comes from the bound DataTable instead of MyDB.
			if( m_PrintSelectedRows.Count == 0 )
			{
                if (whichTable != "Summary")
                {
                    for (int i = 0; i < MyDB.MyDataSet.Tables[whichTable].Rows.Count; i++)
                    {
                        m_PrintSelectedRows.Add(i);
                    }
                }
                else
                {
                    for (int i = 0; i < ((DataTable)m_SummaryGrid.DataSource).Rows.Count; i++)
                    {
                        m_PrintSelectedRows.Add(i);
                    }
                }
			}
		}

		/// <summary>
		/// Shows PrintDlg and copies its margins, orientation and printer to the chart's
		/// PrintAdapter. It then fills two chart labels with header text, prints through the
		/// toolbar adapter, and hides the labels again, so they appear only on paper.
		/// </summary>
		private void PrintGraph()
		{		
			// These defaults stay in place if the dialog is cancelled.
			m_PlotPrintStuct.currentPage = true;
			m_PlotPrintStuct.totalPages  = 1;
				
            int nCnt;
			PrintDlg	dlg = new PrintDlg();
			dlg.m_MainFormPlot = dataChartPlot;
			dlg.PringDlgLanguageChange();

			try
			{
				// Instantiate our print dialog box.
				System.Windows.Forms.DialogResult result	= dlg.ShowDialog();
				if (result == DialogResult.OK)
				{
					dataChartPlot.PrintAdapter.SizingStyle			= Iocomp.Types.PlotPrintSizingStyle.FullPageMargins;
					dataChartPlot.PrintAdapter.MarginBottom			= dlg.m_MarginBottom;
					dataChartPlot.PrintAdapter.MarginTop			= dlg.m_MarginTop;
					dataChartPlot.PrintAdapter.MarginLeft			= dlg.m_MarginLeft;
					dataChartPlot.PrintAdapter.MarginRight			= dlg.m_MarginRight;
					
					if ( dlg.m_PrinterSettings.DefaultPageSettings.Landscape == true )
					{
						dataChartPlot.PrintAdapter.Orientation		= Iocomp.Types.PrintOrientation.Landscape;
						m_PrinterOrientation =  LANDSCAPE;
					}
					else
					{
						dataChartPlot.PrintAdapter.Orientation		= Iocomp.Types.PrintOrientation.Portrait;
						m_PrinterOrientation =  PORTRAIT;
					}

					dataChartPlot.PrintAdapter.PrintDialog.PrinterSettings.PrinterName	= dlg.m_PrinterName;
					m_PrinterName = dlg.m_PrinterName;
					
					// The adapter's own dialog is turned off because PrintDlg has already
					// collected the settings.
					dataChartPlot.PrintAdapter.ShowPrintDialog		= false;

					m_PlotPrintStuct.currentPage = dlg.currentpageradioButton.Checked;
					m_PlotPrintStuct.totalPages  = dlg.m_totalPages;
					// The entries of the current header array are cleared before the field is
					// pointed at the dialog's m_UserHeader array.
					for( nCnt = 0; nCnt < m_PlotPrintHeader.Length; nCnt++ )
						m_PlotPrintHeader[ nCnt ] = "";					

					m_PlotPrintHeader = dlg.m_UserHeader;
					dataChartPlot.Labels[0].Visible = true;
					dataChartPlot.Labels[1].Visible = true;

					string pLabel = "";
					// Label 0 holds the data date and unit tag, then the optional signature, then
					// the file name. Label 1 joins the header lines with CRLF and adds no break
					// after the last line.
					pLabel = "Data Date:          " + graphrealdatelabel.Text + "                       " +
					"Unit Tag:               " + m_MaxMinChannelS.UnitTag + "\r\n\r\n";

					dataChartPlot.Labels[0].Text = pLabel;
					dataChartPlot.Labels[1].Text = "";
					
					for( nCnt = 0; nCnt < m_PlotPrintHeader.Length; nCnt++ )
					{
						dataChartPlot.Labels[1].Text += m_PlotPrintHeader[ nCnt ];
						if( nCnt < m_PlotPrintHeader.Length - 1 )
							dataChartPlot.Labels[1].Text += "\r\n";
					}

					if( m_PrintSignature.NeedPrint == true)
					{
						pLabel = "";
						// An empty first name prints as "Admin" instead of a user name.
						if( m_PrintSignature.User_FirstName == "" )
						{
							pLabel = "Printed By:          Admin" ;
						}
						else
						{
							pLabel = "Printed By:          " + m_PrintSignature.User_FirstName + " " +
								m_PrintSignature.User_LastName ;
						}
						// Each time part is padded to two digits, so 9:05:07 prints as "09:05:07".
						// The date part comes from ReturnCorrectDateFormat.
						pLabel += "\r\nPrinted Date:      " + ReturnCorrectDateFormat(m_PrintSignature.PrintDT) + " " + m_PrintSignature.PrintDT.Hour.ToString("D2") + ":" +  m_PrintSignature.PrintDT.Minute.ToString("D2") + ":" +  m_PrintSignature.PrintDT.Second.ToString("D2") +
							 "\r\nReason:              " + m_PrintSignature.Reason ;
						

						pLabel += "\r\n";
						dataChartPlot.Labels[0].Text += pLabel;
					}

					dataChartPlot.Labels[0].Text += "File:                     " + fileNameEditBox.Text.Trim();

					dataChartPlot.ToolBarAdapter.DoButtonClickPrint();
					dataChartPlot.Labels[0].Visible = false;
					dataChartPlot.Labels[1].Visible = false;

					// Settings are saved and the print is logged only after a confirmed graph
					// print.
					WriteSetups();
					
					string logString = fileNameEditBox.Text.Trim() + " Printed - Graph view";
					WriteToLogFile( logString );
				}
			}
			catch( Exception ex )
			{
			}

			dlg.Dispose();
			dlg = null;

			// Cleared after every attempt, whether confirmed, cancelled or failed, so each print
			// needs a fresh signature.
			m_PrintSignature.NeedPrint = false;
		}

		/// <summary>
		/// GetTableSet must run first, because an empty row list ends the call. PrintC has to be
		/// created before Print(), since the PrintPage handler reads it.
		/// </summary>
		private void PrintTable()
		{			
			string whichTable = "";
			DataGrid dGrid = null;
			
			GetTableSet(ref whichTable, ref dGrid );
			if( m_PrintSelectedRows.Count == 0)
				return;
											
			PrintDialog printDialog = new PrintDialog();
			printDialog.Document = tableprintDocument;
			if (printDialog.ShowDialog() == DialogResult.OK)
			{					
				PrintC = new PrinterClass( tableprintDocument, dGrid );
				tableprintDocument.Print();
				
				// PrintDocument.Print raises every PrintPage event before it returns, so the
				// selections can be cleared here.
				m_PrintSelectedRows.Clear();
				m_PrintSelectedColumns.Clear();

				string logString = fileNameEditBox.Text.Trim() + " Printed - ";

				string tableName = "";
				
				// Picks the view name written to the log after the file name.
				if( whichTable == "Point" )
					tableName = "Data Table view";
				else if( whichTable == "Alarm" )
					tableName = "Alarm Table";
				else if( whichTable == "Event" )
					tableName = "Event Table";
				else if( whichTable == "Memo" )
					tableName = "Memo's";
				else
					tableName = "Summary";

				logString += tableName;
				WriteToLogFile( logString );																										   
			}
		}

		/// <summary>
		/// When m_MasterEnable is on, a failed GetPrintSignature cancels the print. Otherwise
		/// NeedPrint is cleared so no signature block is printed. Routing: config activity page,
		/// then the statistics tabs (the Summary tab prints as a table, others as a channel graph),
		/// then the graph tab; all other tabs print as a table.
		/// </summary>
		private void printtablebtn_Click(object sender, System.EventArgs e)
		{			
			if( m_MasterEnable == true )
			{
				if( GetPrintSignature() == false )
					return;
			}
			else
			{
				m_PrintSignature.NeedPrint = false;
			}

			try
			{				
				if( viewTabControl.SelectedTab == configactivitytabPage )
				{
					PrintConfigLog();
				}				
				else if( datatabControl.SelectedTab == StatisticsTabPage )
				{					
					if( statisticsTabControl.SelectedTab != null )
					{
						string tabPageName = statisticsTabControl.SelectedTab.Name;

						if( tabPageName == "Summary" )
						{
							PrintTable();					
						}
						else
						{
							string chanNo = tabPageName.Substring(tabPageName.LastIndexOf(' ') + 1);
							// The number becomes 0-based here, so "Chan 4" passes 3. Search
							// instead keeps it 1-based.
							int chanIndex = (System.Convert.ToInt16(chanNo));
							chanIndex--;

							m_PrintPreviewFromPrintButton = false;							
							PrintIndivitualGraph( chanIndex );
						}
					}
				}
				else if( datatabControl.SelectedTab == graphTabPage )
				{
					m_PrintPreviewFromPrintButton = false;						
					PrintGraph();
				}
				else
				{
					PrintTable();					
				}
			}
			catch( Exception ex )
			{
			}
		
		}

		/// <summary>
		/// Runs once per printed page. Each page gets a title, the unit tag, the optional signature
		/// and the file name. The first data-tab page also gets the channel tag grid. Then PrintC
		/// draws rows, returning true while rows remain, and a "- n -" footer is drawn.
		/// </summary>
		private void tableprintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{			
			Graphics g = e.Graphics;
			float currentY = e.MarginBounds.Top;
			float currentX = tableprintDocument.DefaultPageSettings.Margins.Left;

			Font bodyFont = new Font( "Microsoft Sans Serif", 9, FontStyle.Regular );
			SolidBrush blackbrush = new SolidBrush( Color.Black);
			StringFormat stringFormat = new StringFormat();

			Font headerFont = new Font( "Microsoft Sans Serif", 10, FontStyle.Bold );
			
			// Print Header ("Data Table", "File Name", "Unit Tag")     
			string headerString = "";
			// The title comes from the first match among "data", "alarm", "event" and "memo" in
			// the lowercased grid name. Anything else is titled "Summary".
			string gridName = PrintC.PrintGrid.Name.ToLower();
			if( gridName.Contains("data") == true )
				headerString = "Data Table";
			else if( gridName.Contains("alarm") == true )
				headerString = "Alarm Log";
			else if( gridName.Contains("event") == true )
				headerString = "Event Log";
			else if( gridName.Contains("memo") == true )
				headerString = "Memo Log";
			else
				headerString = "Summary";

			g.DrawString( headerString, headerFont, blackbrush, currentX, currentY, stringFormat );			

			// Unit Tag
			currentY = e.MarginBounds.Top;
			// Integer arithmetic on page units: a width of 850 with a left margin of 100 gives
			// (750/2) - 200 = 175.
			currentX = ((e.PageBounds.Width - e.MarginBounds.Left)/2 ) - 200 ;

			currentY += 2;
			headerString = "  -  " + m_MaxMinChannelS.UnitTag;
			g.DrawString( headerString, bodyFont, blackbrush, currentX, currentY, stringFormat );
			
			// Filename
			currentY += 2 * bodyFont.GetHeight(g);

			currentX = (( e.PageBounds.Width - e.MarginBounds.Left )/2 ) - 80;

			if( m_PrintSignature.NeedPrint == true)
			{
				headerString = "";
				if( m_PrintSignature.User_FirstName == "" )
				{
					headerString = "Printed By:          Admin" ;
				}
				else
				{
					headerString = "Printed By:          " + m_PrintSignature.User_FirstName + " " +
						m_PrintSignature.User_LastName;
				}				
				g.DrawString( headerString, bodyFont, blackbrush, currentX, currentY, stringFormat);
				currentY += bodyFont.GetHeight( e.Graphics );

				headerString = "Printed Date:      " + ReturnCorrectDateFormat(m_PrintSignature.PrintDT) + " " + m_PrintSignature.PrintDT.Hour.ToString("D2") + ":" +  m_PrintSignature.PrintDT.Minute.ToString("D2") + ":" +  m_PrintSignature.PrintDT.Second.ToString("D2");
				g.DrawString( headerString, bodyFont, blackbrush, currentX, currentY, stringFormat);
				currentY += bodyFont.GetHeight( e.Graphics );

				headerString = "Reason:              " + m_PrintSignature.Reason;
				g.DrawString( headerString, bodyFont, blackbrush, currentX, currentY, stringFormat);
				currentY += bodyFont.GetHeight(g);
			}

			headerString = "File:                     " + m_MaxMinChannelS.FileName;
			g.DrawString( headerString, bodyFont, blackbrush, currentX, currentY, stringFormat);

			currentY += 2 * bodyFont.GetHeight( e.Graphics );
			
			// reset x coordinate
			currentX = tableprintDocument.DefaultPageSettings.Margins.Left;

			if( PrintC == null)
				return;

			if( PrintC.PageCounter == 0 ) // Only first page contains channel tag & engineering unit info
			{				
				// The tag grid is drawn only on the first page of the data tab. Print advances
				// m_TagGridCurrenY by ref, and the table starts 10 units below it. The tag table
				// is then emptied and rebuilt on the next job.
				if( datatabControl.SelectedTab == dataTabPage )
				{						
					m_TagGridCurrenY = currentY;
					FillChanTagGrid();
					
					PrintTag = new PrinterClass( tableprintDocument, m_TagGrid );

					bool retPage = PrintTag.Print( e.Graphics, ref currentX, ref m_TagGridCurrenY, m_PrintTagRows.Count, m_PrintTagColumns.Count );
					if( retPage == true )
						e.HasMorePages = true;
					
					m_TagTable.Rows.Clear();					
					m_TagTable.Columns.Clear();
					
					m_PrintTagRows.Clear();
					m_PrintTagColumns.Clear();
					m_TagGrid.DataSource = MyBlankTable;

					currentY = m_TagGridCurrenY + 10;
				} 
			}

			// for regular table
			bool retChanPage = PrintC.Print( e.Graphics, ref currentX, ref currentY, m_PrintSelectedRows.Count, m_PrintSelectedColumns.Count );
			if( retChanPage == true )				
				e.HasMorePages = true;

			// The footer sits 20 units below the last row. The white rectangle covers anything
			// already drawn under the page number.
			currentX = ((e.PageBounds.Width - e.MarginBounds.Left)/2 );
			currentY += 20;

			Font footFont = new Font( "Microsoft Sans Serif", 7.75F );
			string pageStr = "- " + PrintC.PageCounter.ToString() + " -";
			RectangleF footer = new RectangleF( currentX, currentY, e.Graphics.MeasureString(pageStr, footFont).Width, e.Graphics.MeasureString(pageStr, footFont).Height );
			e.Graphics.FillRectangle( new SolidBrush( Color.White ), footer );
			e.Graphics.DrawString(pageStr, footFont, Brushes.Black, footer);
			// Resetting after the final page makes the next job start counting from the first page
			// again.
			if( retChanPage == false )
				PrintC.PageCounter = 0;
		}

		/// <summary>
		/// Builds a two-row table, "Chan Tag" and "Eng. Unit", with an "Item" column plus one
		/// column per checked list item from index 1 on. Values come from ChannelTags and
		/// ChannelUnits, indexed by the number after the first four characters of each column name,
		/// minus one: "Chan5" reads index 4. A column name that fails this parse ends the fill in
		/// the catch.
		/// </summary>
		private void FillChanTagGrid()
		{			
			// Fill Chan Tag & Eng. Unit Table

			m_TagGrid.Name = "Tag";
			m_TagGrid.DataSource = MyBlankTable;
			m_TagTable.Rows.Clear();
			m_TagTable.Columns.Clear();
			m_PrintTagRows.Clear();
			m_PrintTagColumns.Clear();

			try
			{                
                m_TagTable.Columns.Add(new DataColumn("Item", typeof(System.String)));			
				for( int i = 1; i < columnCheckedListBox.Items.Count ; i++ )
				{					
					if( columnCheckedListBox.GetItemChecked(i) == true )
					{
						if( m_ChanLabel == "ChannelNumber" )
						{
							m_TagTable.Columns.Add(new DataColumn((string)columnCheckedListBox.Items[i], typeof(System.String)) );
						}
						else  // Tag Name
						{
							// In tag-name mode, the checked item's text is matched against
							// non-hidden Point columns from i+3 up to MaxChannels+3. A match at
							// column j is named "Chan" + (j-3), so a match at column 6 becomes
							// "Chan3".
							for( int j = i + 3; j < MainForm.MaxChannels + 4; j++ )
							{							
								if( MyDB.MyDataSet.Tables["Point"].Columns[j].ColumnMapping != MappingType.Hidden )
								{
									if( MyDB.MyDataSet.Tables["Point"].Columns[j].ColumnName == (string)columnCheckedListBox.Items[i] )											
										m_TagTable.Columns.Add(new DataColumn("Chan" + (j-3).ToString(), typeof(System.String)) );																	
								}
							}
						}
					}
				}            
			
                m_TagTable.BeginLoadData();					
				for( int i = 0; i < m_TagTable.Columns.Count; i++ )
				{					
					m_PrintTagColumns.Add(i);
				}

				for( int i = 0; i < 2; i++ )
				{					
					m_PrintTagRows.Add(i);
					DataRow row = m_TagTable.NewRow();						

					if( i == 0 ) 						
						row[0] = "Chan Tag";
					else	
						row[0] = "Eng. Unit";
					
					for( int j = 1; j < m_TagTable.Columns.Count; j++ )
					{
						string chanNumberString = m_TagTable.Columns[j].ColumnName.Substring(4);
						int chanNumber = System.Int16.Parse( chanNumberString );
						chanNumber--;

						if( i == 0 )
							row[j] = ChannelTags[ chanNumber ];					
						else						
							row[j] = ChannelUnits[ chanNumber ];					
					}

					m_TagTable.Rows.Add(row);
				}
                
				m_TagTable.EndLoadData();
				m_TagGrid.DataSource = m_TagTable;

				ResizeColumnToContent( m_TagGrid );
				// The Item column takes the width of dataGrid's first column style when one
				// exists.
				if( dataGrid.TableStyles.Count > 0 )
				{					
					m_TagGrid.TableStyles[0].GridColumnStyles[0].Width = dataGrid.TableStyles[0].GridColumnStyles[0].Width;
				}

			}
			catch( Exception ex)
			{
			}
		}

		/// <summary>
		/// Uses the same signature check and tab routing as the Print button, but calls the preview
		/// methods. Unlike Print, it does not set m_PrintPreviewFromPrintButton.
		/// </summary>
		private void printPreviewbtn_Click(object sender, System.EventArgs e)
		{
			if( m_MasterEnable == true )
			{
				if( GetPrintSignature() == false )
					return;
			}
			else
			{
				m_PrintSignature.NeedPrint = false;
			}
			
			try
			{
				if( viewTabControl.SelectedTab == configactivitytabPage )
				{
					PrintPreviewConfigLog();
				}				
				else if( datatabControl.SelectedTab == StatisticsTabPage )
				{										
					if( statisticsTabControl.SelectedTab != null )
					{
						string tabPageName = statisticsTabControl.SelectedTab.Name;

						if( tabPageName == "Summary" )
						{
							PrintPreviewTable();	        
						}
						else
						{
							string chanNo = tabPageName.Substring(tabPageName.LastIndexOf(' ') + 1);
							int chanIndex = (System.Convert.ToInt16(chanNo));
							chanIndex--;							
							PrintPreviewIndivitualGraph( chanIndex );
						}
					}					
				}
				else if( datatabControl.SelectedTab == graphTabPage )
				{		
					PrintPreviewGraph();			
				}
				else
				{
					PrintPreviewTable();					
				}
			}
			catch( Exception ex )
			{
			} 
		}
	}
}
