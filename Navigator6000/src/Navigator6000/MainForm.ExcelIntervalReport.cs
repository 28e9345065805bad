/*
 * Exports rows of the "Point" table to CSV: either to a working file that Excel is then driven to
 * open and format, or to an interval report saved wherever the user chooses. Both exports write
 * the tag table first, then a header of the checked columns, then one line per chosen row. Any
 * value containing a comma is quoted, and column 2 is passed through GetDateTimeString.
 * GetSelectedRange turns the date/time pickers into an inclusive row range by scanning column 2
 * timestamps, which it splits with GetCorrectDateFormat. GetIntervalReportRows thins a range to
 * rows that fall on interval boundaries, using GetCorrectTimeWithIntervalType. The two checkbox
 * handlers keep the pickers' enabled state and format in step with the checked boxes, and
 * GetSelectedRange relies on that format when it parses picker text in time-only mode.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds Result.csv in APPLICATIONDATAFOLDER and opens it in Excel through COM interop.
		/// Row choice: with the filter-selection box checked, only grid-selected rows are used, and
		/// none selected aborts with a message. Otherwise the picker range is used if one was
		/// computed, else the grid-selected rows. An empty choice exports every table row. Failures
		/// while writing the file are shown and stop the method before Excel opens the file.
		/// </summary>
		private void excelButton_Click(object sender, System.EventArgs e)
		{
			string temp = "";
			int i;
			int j;
			string temp2 = "";
			int found = -1;
			// Set when any checked column's text contains "Time" (case-sensitive); it later
			// switches on the Excel cell formatting.
			bool SelectDateToExport = false;
			// Saved so that the finally block can put back the caller's culture on every exit
			// path, including the early returns.
			System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
			this.Cursor = Cursors.WaitCursor;

			try
			{
				ArrayList indexs = new ArrayList();
				ArrayList selectedindexs = new ArrayList();
				ArrayList inrangeIndexs = new ArrayList();
				
				// Parsing and number formatting below run under en-US so that decimals use a dot
				// and do not clash with the comma separator. The saved culture is restored when
				// the method leaves.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                // Excel is started before the file is written, so if the application object cannot
                // be created, nothing is written and the outer catch shows its message.
                Excel.Application excelObject = new Excel.ApplicationClass();
                Excel.Workbooks workbooks = excelObject.Workbooks;

				FileStream fs;
				ASCIIEncoding encoding;
				byte[] buf;
				int selectedfromIndex;
				int selectedtoIndex;
				ArrayList selectedDisplayedIndexArray;

				try
				{
					// FileMode.Create truncates any earlier Result.csv, so each export starts from
					// an empty file.
					fs = new FileStream(APPLICATIONDATAFOLDER + "\\Result.csv", FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
					encoding = new ASCIIEncoding();

					// The tag table goes out before the column header, so the header and data
					// lines follow it in the file.
					ExportTagTable(fs, encoding);

					// Export Columns Heading
					for(i = 0; i < columnCheckedListBox.Items.Count; i++)
					{		
						if(columnCheckedListBox.GetItemChecked(i))
						{
							found = -1;
							temp2 = columnCheckedListBox.Items[i].ToString();
							if(temp2.Contains("Time")) SelectDateToExport = true;
							found = temp2.IndexOf(",");
							if(found != -1) temp2 = "\"" + temp2 + "\"";
							// Every field, including the last one, is followed by a comma, so each
							// line ends with a trailing comma before the newline.
							temp += temp2 + ',';
						}
					}

					temp += '\n';

					buf = encoding.GetBytes(temp);
					fs.Write(buf, 0, buf.Length);
					buf = null;

					// Clear
					temp = "";

					// Grid row positions are used directly as table row indices, and they are
					// collected in ascending order.
					for( i = 0; i < MyDB.MyDataSet.Tables["Point"].Rows.Count; i++)
					{			
						if( dataGrid.IsSelected(i) )
							selectedindexs.Add(i);
					}

					// get inrangeindexs
					
					selectedfromIndex = 0;
					selectedtoIndex = 0;

					// A range is computed only when a date or time filter is checked. If
					// GetSelectedRange returns false (reversed range, no data, or a parse error),
					// the file is closed and the method leaves without opening Excel.
					if(fillDateCheckbox.Checked || fillTimeCheckbox.Checked)
					{
							if(!GetSelectedRange(ref selectedfromIndex, ref selectedtoIndex))
							{
								fs.Close();
								this.Cursor = Cursors.Default;
								return;
							}
						
						// The range is inclusive at both ends: from 3 to 5 adds 3, 4 and 5.
						for( i = selectedfromIndex; i <= selectedtoIndex; i++ )
							inrangeIndexs.Add(i);
					}

					selectedDisplayedIndexArray =  new ArrayList();
					for( i = 0; i < columnCheckedListBox.Items.Count; i++)
					{		
						if(columnCheckedListBox.GetItemChecked(i))
						{
							String selectedItem = columnCheckedListBox.Items[i].ToString();

							// Columns are matched by exact name and kept in checked-list order,
							// not table order. Starting at 1 means column 0 is never exported,
							// even if it is checked.
							for( j = 1; j < MyDB.MyDataSet.Tables["Point"].Columns.Count; j++) //j=0:ID. 1:Reel ID,2:Reel Time,other"
							{
								if(MyDB.MyDataSet.Tables["Point"].Columns[j].ColumnName == selectedItem)
								selectedDisplayedIndexArray.Add(j);
							}
						}
					}

					// Precedence: an explicit selection filter wins; otherwise a picker range
					// beats the plain grid selection.
					if(filterselectioncheckBox.Checked)
					{
						if(selectedindexs.Count == 0)
						{
							string str = "Error";
							System.Windows.Forms.MessageBoxButtons btns = System.Windows.Forms.MessageBoxButtons.OK;
							System.Windows.Forms.MessageBox.Show("No row is selected. Please select the rows that you want to export by clicking the row.", str, btns, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
							fs.Close();
							this.Cursor = Cursors.Default;
							return;
						}
																	
						for(i = 0; i < selectedindexs.Count; i++)
						{
							indexs.Add(selectedindexs[i]);
						}
						
					}
					else
					{
						if(inrangeIndexs.Count > 0)
						{
							for(i = 0; i < inrangeIndexs.Count; i++)
							{
								indexs.Add(inrangeIndexs[i]);
							}
						}
						else
						{
							for(i = 0; i < selectedindexs.Count; i++)
							{
								indexs.Add(selectedindexs[i]);
							}
						}
						
					}

					// Export Data To file
					temp2 = "";
					// Display all data
					if(indexs.Count == 0)
					{
						// Reached when there is no filter, range or selection, so every table row
						// is written.
						for( i = 0; i < MyDB.MyDataSet.Tables["Point"].Rows.Count; i++)
						{
							for(j = 0; j < selectedDisplayedIndexArray.Count; j++)
							{
								found = -1;
								int select = (int)selectedDisplayedIndexArray[j];
								// Float cells are formatted with a fixed number of decimals: with
								// Decimals = 2, 3.14159f becomes "3.14", with a dot because of the
								// en-US culture. All other cell types use their plain ToString.
								if(MyDB.MyDataSet.Tables["Point"].Rows[i][select].GetType().ToString() != "System.Single")
								{
									temp = MyDB.MyDataSet.Tables["Point"].Rows[i][select].ToString();
								}
								else
								{
									// Convert the data to decimals that we specified. 
									temp = ((float)MyDB.MyDataSet.Tables["Point"].Rows[i][select]).ToString("F" + Decimals.ToString());
								}

								// The quoting test runs on the raw text before column 2 is
								// reformatted, so a timestamp is quoted only if its original text
								// held a comma.
								found = temp.IndexOf(",");

								if(found != -1)
								{
									// Column 2 holds the timestamp text that GetSelectedRange also
									// parses; it is rewritten here for output.
									if(select == 2)
										temp = GetDateTimeString(temp);
									temp = "\"" + temp + "\"";
								}
								else
								{
									if(select == 2)
										temp = GetDateTimeString(temp);
								}
									
								temp2 += temp;
								temp2 += ',';
							}

							temp2 += '\n';

							// Each row is encoded and written as soon as it is built, so memory
							// use does not grow with the row count.
							buf = encoding.GetBytes(temp2);
							fs.Write(buf, 0, buf.Length);
							buf = null;
							// Clear
							temp2 = "";
						}
					}
					else// Display filterd data
					{
						// Rows are written in the order they appear in the index set, which is
						// ascending for both ranges and grid selections.
						for(i = 0; i < indexs.Count; i++)
						{
							for(j = 0; j < selectedDisplayedIndexArray.Count; j++)
							{
								found = -1;
								int select = 0;
								select = (int)selectedDisplayedIndexArray[j];
								if(MyDB.MyDataSet.Tables["Point"].Rows[(int)indexs[i]][select].GetType().ToString() != "System.Single")
								{
									temp = MyDB.MyDataSet.Tables["Point"].Rows[(int)indexs[i]][select].ToString();
								}
								else
								{
									temp = ((float)MyDB.MyDataSet.Tables["Point"].Rows[(int)indexs[i]][select]).ToString("F" + Decimals.ToString());
								}							

								found = temp.IndexOf(",");

								if(found != -1)
								{
									if(select == 2)
										temp = GetDateTimeString(temp);
									temp = "\"" + temp + "\"";
								}
								else
								{
									if(select == 2)
										temp = GetDateTimeString(temp);
								}
								
								temp2 += temp;
								temp2 += ',';
							}

							temp2 += '\n';

							buf = encoding.GetBytes(temp2);
							fs.Write(buf, 0, buf.Length);
							buf = null;
							// Clear
							temp2 = "";
						}
					}
					fs.Close();
				}
				catch(Exception ex)
				{
                    // When writing fails, the method returns without opening Excel.
                    MessageBox.Show(ex.Message);
					this.Cursor = Cursors.Default;
					return;
				}

				// The twelve Type.Missing arguments take Excel's defaults for the remaining
				// optional Open parameters, so Excel parses the file by its .csv extension.
				workbooks.Open(APPLICATIONDATAFOLDER + "\\Result.csv",
					Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                excelObject.UserControl = false;

                // The workbook just opened becomes the active one, and its first sheet holds the
                // CSV data.
                Excel.Workbook firstWorkBook = excelObject.ActiveWorkbook as Excel.Workbook;
                Excel.Worksheet firstWorkSheet = firstWorkBook.Worksheets[1] as Excel.Worksheet;
				firstWorkSheet.Cells.ColumnWidth = 22;
				if(SelectDateToExport == true)
				{
					int rangeEndRow = 0;
					// The count covers the data rows plus the header line: with 100 exported rows,
					// rangeEndRow is 101.
					if(indexs.Count == 0)
					{
						rangeEndRow = MyDB.MyDataSet.Tables["Point"].Rows.Count + 1;
					}
					else
					{
						rangeEndRow = indexs.Count + 1;
					}
					// Capping at the sheet's row count minus 4 keeps the +4 added below inside the
					// sheet.
					if(rangeEndRow > firstWorkSheet.Rows.Count)
					{
						rangeEndRow = firstWorkSheet.Rows.Count;
						rangeEndRow -= 4;
					}

                    // Formatting starts at row 6 and ends at rangeEndRow + 4: with 101, the range
                    // is A6:A105. Column A gets the date format whichever checked column holds the
                    // time.
                    Excel.Range rngD = firstWorkSheet.get_Range("A6", "A" + (rangeEndRow + 4).ToString()) as Excel.Range;
                    rngD.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
					// Indexes 0 to 2 choose a date pattern; any other index leaves column A's
					// number format unchanged.
					if(exportFormatcomboBox.SelectedIndex == 0)
					{
						rngD.NumberFormat = "m/d/yyyy hh:mm:ss:ms";
					}
					if(exportFormatcomboBox.SelectedIndex == 1)
					{
						rngD.NumberFormat = "m/d/yyyy hh:mm:ss";
					}
					if(exportFormatcomboBox.SelectedIndex == 2)
					{
						rngD.NumberFormat = "m/d/yyyy hh:mm";
					}

					// Builds an Excel pattern with Decimals zeros after the point: 3 gives
					// "0.000", and 0 gives "0.".
					String numFormat = "0.";
					for( i = 0; i < Decimals; i++)
					{
						numFormat += "0";
					}
                    // Columns B through R (17 columns) get the same numeric pattern and left
                    // alignment.
                    Excel.Range rngC = firstWorkSheet.get_Range("B6", "R" + (rangeEndRow + 4).ToString()) as Excel.Range;
                    rngC.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
					rngC.NumberFormat = numFormat;
				}

				
				// Excel is shown only after formatting, so the user first sees the finished sheet.
				excelObject.Visible = true;
				System.Threading.Thread.CurrentThread.CurrentCulture = ci;

				string LogText = fileNameEditBox.Text.Trim() + " exported to Excel";
				WriteToLogFile(LogText);
			}
			catch
			{
				// Every exception that reaches here shows this same message, whatever its cause.
				System.Windows.Forms.MessageBox.Show("No excel installed.");
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = ci;
			}
			this.Cursor = Cursors.Default;
		}

        /// <summary>
        /// Splits date text into month, day and year according to m_DateFormat. With month-first,
        /// "03/14/2021" gives mon 3, day 14, year 2021; day-first swaps mon and day. The year is
        /// always read as exactly four characters after the last slash. Any parse failure is
        /// swallowed, so each output keeps the value assigned before the failure, or 0.
        /// </summary>
        public static void GetCorrectDateFormat(string dateS, out Int32 mon, out Int32 day, out Int32 year)
		{
			mon = 0;
			day = 0;
			year = 0;

			try
			{
				if(m_DateFormat == MMDDFormat)
				{
					mon = Int32.Parse(dateS.Substring(0, dateS.IndexOf('/')));
					day = Int32.Parse(dateS.Substring(dateS.IndexOf('/') + 1, dateS.LastIndexOf('/') - dateS.IndexOf('/') - 1));
					year = Int32.Parse(dateS.Substring(dateS.LastIndexOf('/') + 1, 4));
				}
				else if(m_DateFormat == DDMMFormat)
				{
					day = Int32.Parse(dateS.Substring(0, dateS.IndexOf('/')));
					mon = Int32.Parse(dateS.Substring(dateS.IndexOf('/') + 1, dateS.LastIndexOf('/') - dateS.IndexOf('/') - 1));
					year = Int32.Parse(dateS.Substring(dateS.LastIndexOf('/') + 1, 4));
				}
				else
				{
					// In the named-month form the parts are day, month name, year. For example,
					// with '-' among the separators, "14-Mar-2021" gives day 14, mon 3, year 2021.
					// Only the first three letters of the month name are compared.
					string[] words = dateS.Split(m_CharSeperator,StringSplitOptions.RemoveEmptyEntries);
					day = Int32.Parse(words[0]);
					year = Int32.Parse(words[2]);
					string mons = words[1].Substring(0,3);
					switch(mons)
					{
						case "Jan" :
							mon = Int32.Parse("1");
							break;
						case "Feb" :
							mon = Int32.Parse("02");
							break;
						case "Mar" :
							mon = Int32.Parse("03");
							break;
						case "Apr" :
							mon = Int32.Parse("04");
							break;
						case "May" :
							mon = Int32.Parse("05");
							break;
						case "Jun" :
							mon = Int32.Parse("06");
							break;
						case "Jul" :
							mon = Int32.Parse("07");
							break;
						case "Aug" :
							mon = Int32.Parse("08");
							break;
						case "Sep" :
							mon = Int32.Parse("09");
							break;
						case "Oct" :
							mon = Int32.Parse("10");
							break;
						case "Nov" :
							mon = Int32.Parse("11");
							break;
						// "Dec" and every unrecognised three-letter prefix map to month 12.
						default :
							mon = Int32.Parse("12");
							break;
					}
				}
			}
			catch
			{
			}
			return ;
		}

		/// <summary>
		/// Maps the pickers to an inclusive row range by scanning column 2 timestamps from the
		/// first row. It takes the first row at or after the start, and the row just before the
		/// first row after the end; this only gives a contiguous range when the timestamps ascend.
		/// It returns false with a message for a reversed range or when no row reaches the start,
		/// and returns false silently on any exception.
		/// </summary>
		private bool GetSelectedRange(ref int fromIndex, ref int toIndex)
		{
			int i = 0;
			DateTime date1 = new DateTime(0);
			DateTime date2 = new DateTime(0);
			bool fromIndexFound = false;
			bool toIndexFound = false;
			bool all = false;
			bool dateSelected = false;
			bool timeSelected = false;
			double rangeFrom = 0.0;
			double rangeTo = 0.0;
			try
			{
				// With both boxes checked, the full date and time are compared; with one, only the
				// date or only the time of day.
				if(fillDateCheckbox.Checked && fillTimeCheckbox.Checked)
				{
					all = true;
					date1 = fromDateTimePicker.Value;
					date2 = endDateTimePicker.Value;

					// Dropping the milliseconds matches the rows, whose trailing field after the
					// last colon is cut off below, so the comparison works at whole-second
					// precision.
					date1 = date1.AddMilliseconds(-date1.Millisecond);
					date2 = date2.AddMilliseconds(-date2.Millisecond);

					// OLE Automation dates are days as a double, so one numeric comparison orders
					// both date and time.
					rangeFrom = date1.ToOADate();
					rangeTo = date2.ToOADate();
				}
				else
				{
					if(fillDateCheckbox.Checked)
					{
						dateSelected = true;
						int fromMon = fromDateTimePicker.Value.Month;
						int fromDay = fromDateTimePicker.Value.Day;
						int fromYear = fromDateTimePicker.Value.Year;
						// Date-only mode compares at midnight on both sides. A row on the end date
						// equals rangeTo rather than exceeding it, so the whole end day is
						// included.
						date1 = new DateTime(fromYear,fromMon,fromDay);
						String a = endDateTimePicker.Text;
						int toMon = endDateTimePicker.Value.Month;
						int toDay = endDateTimePicker.Value.Day;
						int toYear = endDateTimePicker.Value.Year;
						date2 = new DateTime(toYear,toMon,toDay);
                        rangeFrom = date1.ToOADate();
						rangeTo = date2.ToOADate();
					}
					if(fillTimeCheckbox.Checked)
					{
						timeSelected = true;
						String a = fromDateTimePicker.Text;
						// The picker text is "HH:mm:ss" here because the checkbox handlers set
						// that format when only time is checked. For example, "08:30:15" gives
						// 8*3600 + 30*60 + 15 = 30615 seconds.
						int fromH = int.Parse(a.Substring(0, a.IndexOf(':')));
						int fromM = int.Parse(a.Substring(a.IndexOf(':') + 1, a.LastIndexOf(':') - a.IndexOf(':') - 1));
						int fromS = int.Parse(a.Substring(a.LastIndexOf(':') + 1, 2));
						rangeFrom = fromH * 3600 + fromM * 60 + fromS;
						String b = endDateTimePicker.Text;
						int toH = int.Parse(b.Substring(0, b.IndexOf(':')));
						int toM = int.Parse(b.Substring(b.IndexOf(':') + 1, b.LastIndexOf(':') - b.IndexOf(':') - 1));
						int toS = int.Parse(b.Substring(b.LastIndexOf(':') + 1, 2));
						rangeTo = toH * 3600 + toM * 60 + toS;
					}
				}
				if(rangeTo < rangeFrom)
				{
					MessageBox.Show("Start time must be earlier than end time. Please reenter the time?");
					return false;
				}
				for( i = 0; i <= MyDB.MyDataSet.Tables["Point"].Rows.Count - 1; i++)
				{
					// The cast requires column 2 to hold strings; any other type throws, and the
					// method returns false.
					string dt = (string)MyDB.MyDataSet.Tables["Point"].Rows[i][2];
					// For example, "03/14/2021 08:30:15:250" becomes "03/14/2021 08:30:15", then
					// part1 "03/14/2021" and part2 "08:30:15".
					dt = dt.Substring(0, dt.LastIndexOf(':'));
					double time = 0.0;
					string part1 = dt.Substring(0,dt.LastIndexOf(' '));
					string part2 = dt.Substring(dt.LastIndexOf(' ') + 1);

					Int32 mon, day, year;
					GetCorrectDateFormat(part1, out mon, out day, out year);
					string dateS = "";
				

					if(all)
					{
						// The date is rebuilt month-first whatever m_DateFormat is, and then
						// parsed with DefaultCulture.
						dateS = mon.ToString("D2") + '/' + day.ToString("D2") + '/' + year.ToString() + ' ' + part2;
						DateTime curentDateTime = DateTime.Parse(dateS, DefaultCulture);
						time = curentDateTime.ToOADate();
					}
					if(dateSelected)
					{
						dateS = mon.ToString("D2") + '/' + day.ToString("D2") + '/' + year.ToString();
						DateTime curentDateTime  = DateTime.Parse(dateS, DefaultCulture);
						time = curentDateTime.ToOADate();
					}
					if(timeSelected)
					{
						// Time-only mode uses seconds since midnight, on the same scale as
						// rangeFrom and rangeTo.
						string h = part2.Substring(0,part2.IndexOf(':'));
						double hd = System.Convert.ToDouble(h);
						string m = part2.Substring(part2.IndexOf(':') + 1, part2.LastIndexOf(':') - part2.IndexOf(':') - 1);
						double md = System.Convert.ToDouble(m);
						string s = part2.Substring(part2.LastIndexOf(':') + 1);
						double sd = System.Convert.ToDouble(s);
						time = hd * 3600 + md * 60 + sd;
					}
				
					// Both tests run on the same row, so one row can set the start and end
					// together.
					if((time >= rangeFrom) && !fromIndexFound)
					{
						fromIndex = i;
						fromIndexFound = true;
					}
					if((time > rangeTo) && !toIndexFound)
					{
						toIndex  = i - 1;
						toIndexFound = true;
					}
					// Scanning stops once both ends are known; rows after the end are never
					// parsed.
					if((fromIndexFound) && (toIndexFound))
					{
						break;
					}

				}				
				if(!fromIndexFound)
				{
					MessageBox.Show("No data in the selected range.");
					return false;
				}
				// Callers pass toIndex as 0, so when no row passed the end, the range runs to the
				// last row: with 10 rows, it becomes 9.
				if((toIndex == 0) && !toIndexFound)
				{
					toIndex = MyDB.MyDataSet.Tables["Point"].Rows.Count - 1;
				}

			}
			catch
			{
				return false;
			}
			return true;
		}		
		/// <summary>
		/// The pickers are enabled whenever either box is checked. Date with time uses m_DateFormat
		/// plus " HH:mm:ss", date alone uses m_DateFormat, and time alone uses "HH:mm:ss".
		/// </summary>
		private void fillDateCheckbox_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(((CheckBox)sender).Checked)
			{
				fromLabel.Enabled = true;
				fromDateTimePicker.Enabled = true;
				toLabel.Enabled = true;
				endDateTimePicker.Enabled = true;

				if(fillTimeCheckbox.Checked)
				{
					fromDateTimePicker.CustomFormat = m_DateFormat + " HH:mm:ss";
					endDateTimePicker.CustomFormat = m_DateFormat + " HH:mm:ss";
				}
				else
				{
					fromDateTimePicker.CustomFormat = m_DateFormat;
					endDateTimePicker.CustomFormat = m_DateFormat;
				}

			}
			else
			{
				if(fillTimeCheckbox.Checked)
				{
					fromLabel.Enabled = true;
					fromDateTimePicker.Enabled = true;
					toLabel.Enabled = true;
					endDateTimePicker.Enabled = true;
					
					fromDateTimePicker.CustomFormat = "HH:mm:ss";
					endDateTimePicker.CustomFormat = "HH:mm:ss";
				}
				else
				{
					fromLabel.Enabled = false;
					fromDateTimePicker.Enabled = false;
					toLabel.Enabled = false;
					endDateTimePicker.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Mirrors the date handler with the roles swapped. Both handlers must give the same picker
		/// format for the same pair of box states, because GetSelectedRange parses that text.
		/// </summary>
		private void fillTimeCheckbox_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(((CheckBox)sender).Checked)
			{
				fromLabel.Enabled = true;
				fromDateTimePicker.Enabled = true;
				toLabel.Enabled = true;
				endDateTimePicker.Enabled = true;

				if(fillDateCheckbox.Checked)
				{
					fromDateTimePicker.CustomFormat = m_DateFormat + " HH:mm:ss";
					endDateTimePicker.CustomFormat = m_DateFormat + " HH:mm:ss";
				}
				else
				{
					fromDateTimePicker.CustomFormat = "HH:mm:ss";
					endDateTimePicker.CustomFormat = "HH:mm:ss";
				}
			}
			else
			{
				if(fillDateCheckbox.Checked)
				{
					fromLabel.Enabled = true;
					fromDateTimePicker.Enabled = true;
					toLabel.Enabled = true;
					endDateTimePicker.Enabled = true;

					fromDateTimePicker.CustomFormat = m_DateFormat;
					endDateTimePicker.CustomFormat = m_DateFormat;
				}
				else
				{
					fromLabel.Enabled = false;
					fromDateTimePicker.Enabled = false;
					toLabel.Enabled = false;
					endDateTimePicker.Enabled = false;
				}
			}
		}
		
		/// <summary>
		/// Writes one row per chosen interval to a CSV file the user picks. Write failures are
		/// shown to the user; other failures are silently swallowed, and the log entry is
		/// written even if the dialog was cancelled.
		/// </summary>
		private void intervalReportBtn_Click(object sender, System.EventArgs e)
		{
			string temp = "";
			int i;
			int j;
			string temp2 = "";
			int found = -1;

			SaveFileDialog diag = new SaveFileDialog();

			string fileName = "";
			this.Cursor = Cursors.WaitCursor;

			try
			{
				ArrayList indexs = null;

				diag.Title = "Save As";
				diag.Filter = "Comma Separated Values (*.csv)|*.csv";
				// The dialog opens in the user's Personal (documents) folder.
				diag.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

				if(diag.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					try
					{
						FileStream fs;
						ASCIIEncoding encoding;
						byte[] buf;

						fileName = diag.FileName;
						// FileMode.Create overwrites the chosen file if it exists.
						fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

						encoding = new ASCIIEncoding();

						ExportTagTable(fs, encoding);

						// Export Columns Heading
						for(i = 0; i < columnCheckedListBox.Items.Count; i++)
						{		
							if(columnCheckedListBox.GetItemChecked(i))
							{
								found = -1;
								temp2 = columnCheckedListBox.Items[i].ToString();
								// Unlike the Excel export, the header here is not scanned for
								// "Time", since no cell formatting follows.
								found = temp2.IndexOf(",");
								if(found != -1)
								{
									temp2 = "\"" + temp2 + "\"";
								}
								temp += temp2 + ',';
							}
						}

						temp += '\n';

						buf = encoding.GetBytes(temp);
						fs.Write(buf, 0, buf.Length);
						buf = null;

						// Clear
						temp = "";
						temp2 = "";
						
						ArrayList selectedDisplayedIndexArray = new ArrayList();
						for( i = 0; i < columnCheckedListBox.Items.Count; i++)
						{		
							if(columnCheckedListBox.GetItemChecked(i))
							{
								String selectedItem = columnCheckedListBox.Items[i].ToString();

								// Column lookup is the same as in the Excel export: exact names,
								// checked-list order, column 0 skipped.
								for( j = 1; j < MyDB.MyDataSet.Tables["Point"].Columns.Count; j++) //j=0:ID. 1:Reel ID,2:Reel Time,other"
								{
									if(MyDB.MyDataSet.Tables["Point"].Columns[j].ColumnName == selectedItem)
										selectedDisplayedIndexArray.Add(j);
								}
							}
						}

						int selectedFromIndex =0;
						int selectedToIndex = 0;
						if(fillDateCheckbox.Checked || fillTimeCheckbox.Checked)
						{
							if(!GetSelectedRange(ref selectedFromIndex, ref selectedToIndex))
							{
								fs.Close();
								this.Cursor = Cursors.Default;
								return;
							}
						}
						else
						{
							// With no range, the upper bound is the last row, which
							// GetIntervalReportRows treats as inclusive.
							selectedToIndex = MyDB.MyDataSet.Tables["Point"].Rows.Count - 1;
						}

						// The loop there uses p <= toIndex, matching the inclusive toIndex from
						// GetSelectedRange.
						indexs = GetIntervalReportRows(selectedFromIndex, selectedToIndex);

						if(indexs.Count == 0)
						{
							System.Windows.Forms.MessageBox.Show("No Interval Report");
							fs.Close();
							this.Cursor = Cursors.Default;
							return;
						}

						// Each kept row is written the same way as in the Excel export: floats
						// with Decimals places, comma-bearing values quoted, and column 2 passed
						// through GetDateTimeString.
						for( i = 0; i < indexs.Count; i++)
						{
							for(j = 0; j < selectedDisplayedIndexArray.Count; j++)
							{
								found = -1;
								int select = (int)selectedDisplayedIndexArray[j];
								if(MyDB.MyDataSet.Tables["Point"].Rows[(int)indexs[i]][select].GetType().ToString() != "System.Single")
								{
									temp = MyDB.MyDataSet.Tables["Point"].Rows[(int)indexs[i]][select].ToString();
								}
								else
								{
									temp = ((float)MyDB.MyDataSet.Tables["Point"].Rows[(int)indexs[i]][select]).ToString("F" + Decimals.ToString());
								}

								found = temp.IndexOf(",");

								if(found != -1)
								{
									if(select == 2)
									temp = GetDateTimeString(temp);
									temp = "\"" + temp + "\"";
								}
								else
								{
									if(select == 2)
									temp = GetDateTimeString(temp);
								}

								temp2 += temp;
								temp2 += ',';
							}

							temp2 += '\n';

							buf = encoding.GetBytes(temp2);
							fs.Write(buf, 0, buf.Length);
							buf = null;
							// Clear
							temp2 = "";
						}

						fs.Close();
					}
					catch(Exception ex)
					{
						// A write failure is shown and the method returns before the log entry is
						// written.
						MessageBox.Show(ex.Message);
						this.Cursor = Cursors.Default;
						return;
					}
				}

				string LogText = fileNameEditBox.Text.Trim() + " exported to Excel";
				WriteToLogFile(LogText);
			}
			catch
			{
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The first row is always kept. A later row is kept only when its truncated time is a
		/// whole number of intervals after the last kept row, so a missing sample does not stop
		/// further matches. For example, with a 15-minute interval, rows at 10:00, 10:15 and 10:31
		/// keep only 10:00 and 10:15.
		/// </summary>
		private ArrayList GetIntervalReportRows(int fromIndex, int toIndex)
		{
			int p;
			DateTime startDateTime = new DateTime(0);
			DateTime workingDateTime = new DateTime(0);
			string w1 ="";
			// The ReportIntervalType value, stored as an int, tells GetCorrectTimeWithIntervalType
			// how far to truncate each timestamp.
			int intervalType = -1;

			ArrayList indexs = new ArrayList();

			string part1 = MyDB.MyDataSet.Tables["Point"].Rows[fromIndex][2].ToString();
			TimeSpan ts = new TimeSpan(0);
			TimeSpan calculateTS = new TimeSpan(0);

			// Combo index 0 means one minute, 1 means fifteen minutes, 2 half an hour and 3 one
			// hour; any other index, including -1 when nothing is selected, means one day.
			if(reportIntervalcomboBox.SelectedIndex == 0)
			{
				ts = ts.Add(new TimeSpan(0, 0, 1, 0, 0));
				intervalType = (int)ReportIntervalType.Minute;
			}
			else if(reportIntervalcomboBox.SelectedIndex == 1)
			{
				ts = ts.Add(new TimeSpan(0, 0, 15, 0, 0));
				intervalType = (int)ReportIntervalType.FifteenMinute;
			}
			else if(reportIntervalcomboBox.SelectedIndex == 2)
			{
				ts = ts.Add(new TimeSpan(0, 0, 30, 0, 0));
				intervalType = (int)ReportIntervalType.HalfHour;
			}
			else if(reportIntervalcomboBox.SelectedIndex == 3)
			{
				ts = ts.Add(new TimeSpan(0, 1, 0, 0, 0));
				intervalType = (int)ReportIntervalType.Hour;
			}
			else
			{
				ts = ts.Add(new TimeSpan(1, 0, 0, 0, 0));
				intervalType = (int)ReportIntervalType.Day;
			}
			// w1 drops the trailing field after the last colon: "03/14/2021 08:30:15:250" becomes
			// "03/14/2021 08:30:15".
			w1 = part1.Substring(0, part1.LastIndexOf(":"));
			// The parsed value is discarded. The call only throws when the trailing field is not
			// an integer, and that exception reaches the caller's catch.
			Int32.Parse(part1.Substring(part1.LastIndexOf(":") + 1));
			string dt1 = part1.Substring(0,part1.LastIndexOf(' '));
			Int32 mon, day, year;
			GetCorrectDateFormat(dt1, out mon, out day, out year);
			// The time is taken after the last space of w1 and appended to a month-first date for
			// parsing.
			string dateS = mon.ToString("D2") + '/' + day.ToString("D2") + '/' + year.ToString() + ' ' + w1.Substring(w1.LastIndexOf(' ') + 1);

			try
			{
				// If parsing fails, the message is dropped and startDateTime keeps its zero-tick
				// value.
				startDateTime = DateTime.Parse(dateS, DefaultCulture);
				startDateTime = GetCorrectTimeWithIntervalType(startDateTime, intervalType);
			}
			catch(Exception de)
			{
				string stemp1 = de.Message;
			}

			indexs.Add(fromIndex);
			
			// The upper bound is inclusive, matching the toIndex that callers supply.
			for(p = fromIndex + 1; p <= toIndex; p++)
			{
				part1 = MyDB.MyDataSet.Tables["Point"].Rows[p][2].ToString();
				w1 = part1.Substring(0, part1.LastIndexOf(":"));
				Int32.Parse(part1.Substring(part1.LastIndexOf(":") + 1));
				dt1 = part1.Substring(0,part1.LastIndexOf(' '));
				GetCorrectDateFormat(dt1, out mon, out day, out year);
				string dateS1 = mon.ToString("D2") + '/' + day.ToString("D2") + '/' + year.ToString() + ' ' + w1.Substring(w1.LastIndexOf(' ') + 1);
				workingDateTime = DateTime.Parse(dateS1, DefaultCulture);
				workingDateTime = GetCorrectTimeWithIntervalType(workingDateTime, intervalType);
				// Both sides are already truncated, so two rows in the same minute give a zero
				// span and the later one is not kept. With 15 minutes, a start of 10:00 and a row
				// at 10:30 give 30 minutes; 30 % 15 is 0, so the row is kept even without 10:15. A
				// row at 10:07 is not kept.
				calculateTS = workingDateTime - startDateTime;
				if((calculateTS.Ticks > 0) && (calculateTS.Ticks % ts.Ticks == 0))
				{
					// Later rows are measured from the newest kept row, so a kept off-grid row
					// would shift every later match.
					startDateTime = workingDateTime;
					indexs.Add(p);
				}
			}
			return indexs;
		}
		/// <summary>
		/// Truncates a time to the start of its interval unit: to the minute for Minute, FifteenMinute
		/// and HalfHour, to the hour for Hour, and to midnight for anything else. For example, 10:17:42
		/// with FifteenMinute becomes 10:17:00.
		/// </summary>
		public DateTime GetCorrectTimeWithIntervalType(DateTime dt, int intervalType)
		{
			string dateS = "";
			DateTime resultDT = new DateTime(0);
			if(intervalType == (int)ReportIntervalType.Minute || intervalType == (int)ReportIntervalType.FifteenMinute || intervalType == (int)ReportIntervalType.HalfHour)
			{
				// The truncated time is rebuilt as month-first text and parsed back with
				// DefaultCulture, not constructed directly.
				dateS = dt.Month.ToString("D2") + '/' + dt.Day.ToString("D2") + '/' + dt.Year.ToString() + ' ' + dt.Hour.ToString("D2") + ':' + dt.Minute.ToString("D2") + ":00";
			}
			else if(intervalType == (int)ReportIntervalType.Hour)
			{
				dateS = dt.Month.ToString("D2") + '/' + dt.Day.ToString("D2") + '/' + dt.Year.ToString() + ' ' + dt.Hour.ToString("D2") + ":00:00";
			}
			else
			{
				// Day, and any other type value, falls back to midnight of the same date.
				dateS = dt.Month.ToString("D2") + '/' + dt.Day.ToString("D2") + '/' + dt.Year.ToString() + " 00:00:00";
			}
			resultDT = DateTime.Parse(dateS, DefaultCulture);
			return resultDT;
		}
		
		/// <summary>
		/// Reads the "Serial" value from the current user's registry key named m_ProductName and
		/// shows it in upper case in the about dialog. A missing key makes RKey null, so GetValue
		/// throws and the catch leaves str empty. A missing value gives null, and the text is then
		/// left as it is.
		/// </summary>
		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			AboutDialog InfoDlg = new AboutDialog();
			string str = "";
			try
			{
				Microsoft.Win32.RegistryKey RKey =  Microsoft.Win32.Registry.CurrentUser.OpenSubKey(m_ProductName, true);
				str = (string)RKey.GetValue("Serial");
				RKey.Close();
			}
			catch
			{
			}
			if( str != null )
				InfoDlg.serialNum.Text = str.ToUpper();
			InfoDlg.ShowDialog( );
		}
		/// <summary>
		/// Hands the manual's path to the shell to open. If that throws, it checks that the file
		/// exists and asks xdg-open instead; a failure there shows a message.
		/// </summary>
		private void helpcontentmenuItem_Click(object sender, System.EventArgs e){
			try{
				System.Diagnostics.Process.Start(AppPath + @"\exhibitorman.pdf");
			}
			catch{
				try{
					// Mono on Linux hands no document to the desktop's opener: xdg-open is asked.
					if (!File.Exists(AppPath + @"\exhibitorman.pdf")) throw new FileNotFoundException();
					System.Diagnostics.Process.Start("xdg-open", "\"" + Path.Combine(AppPath, "exhibitorman.pdf") + "\"");
				}
				catch{
					System.Windows.Forms.MessageBox.Show("Can not view the manual.");
				}
			}
		}
	}
}
