/*
 * Handles the chart's data-cursor menu choices, two-way navigation between plotted points and rows
 * of the point grid, CSV export of point rows, and a few small helpers. The cursor menu handlers
 * switch the single cursor's style or show one cursor per visible channel, and keep exactly one of
 * the four mode items checked. A double-click on a plotted point finds the grid row with the same
 * timestamp. A double-click on a grid cell goes the other way: it converts the row's timestamp to
 * an OLE date, centres the axes on the matching trace point, and places a rectangle and a text
 * annotation over it. Mouse-down handlers record a time and a screen position so that a quick
 * click on a column text box can replay the grid double-click, and the chart's mouse-move handler
 * shows the text annotation only while the pointer is inside the rectangle.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Data;
using System.Text;

namespace Navigator6000
{

	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Puts the single data cursor into period mode. It sets the style and checks only this
		/// item among the four cursor-mode menu items. It then hides the per-channel cursors if any
		/// are showing, and shows the single cursor last.
		/// </summary>
		private void cursorPeriodMenu_Click(object sender, EventArgs e)
		{
			this.dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style = Iocomp.Types.PlotDataCursorMultipleStyle.Period;
			cursorXYmenu.Checked = false;
			cursorPeriodMenu.Checked = true;
			cursorPeakMenu.Checked = false;
			allpointscursormenuItem.Checked = false;
			// The per-channel cursors are the ones left visible by the all-points mode. If any of
			// indices 0 to 17 is showing, all MaxChannels of them are hidden so that only the
			// single cursor remains. If none is visible, the loop is skipped.
			if (this.dataChartPlot.DataCursors.Channels[0].Visible || this.dataChartPlot.DataCursors.Channels[1].Visible || this.dataChartPlot.DataCursors.Channels[2].Visible
				|| this.dataChartPlot.DataCursors.Channels[3].Visible || this.dataChartPlot.DataCursors.Channels[4].Visible || this.dataChartPlot.DataCursors.Channels[5].Visible
				|| this.dataChartPlot.DataCursors.Channels[6].Visible || this.dataChartPlot.DataCursors.Channels[7].Visible || this.dataChartPlot.DataCursors.Channels[8].Visible
				|| this.dataChartPlot.DataCursors.Channels[9].Visible || this.dataChartPlot.DataCursors.Channels[10].Visible || this.dataChartPlot.DataCursors.Channels[11].Visible
				|| this.dataChartPlot.DataCursors.Channels[12].Visible || this.dataChartPlot.DataCursors.Channels[13].Visible || this.dataChartPlot.DataCursors.Channels[14].Visible
				|| this.dataChartPlot.DataCursors.Channels[15].Visible || this.dataChartPlot.DataCursors.Channels[16].Visible || this.dataChartPlot.DataCursors.Channels[17].Visible)
			{
				for (int i = 0; i < MaxChannels; i++)
				{
					this.dataChartPlot.DataCursors.Channels[i].Visible = false;
				}
			}
			// This runs after the hiding step, so the handler always ends with the single cursor
			// visible, whatever state it started from.
			this.dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible = true;
		}

		/// <summary>
		/// Uses the same sequence as the period handler but with the peak style. A change to one
		/// handler usually needs the same change in the other.
		/// </summary>
		private void cursorPeakMenu_Click(object sender, EventArgs e)
		{
			this.dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style = Iocomp.Types.PlotDataCursorMultipleStyle.Peak;
			cursorXYmenu.Checked = false;
			cursorPeriodMenu.Checked = false;
			cursorPeakMenu.Checked = true;
			allpointscursormenuItem.Checked = false;
			if (this.dataChartPlot.DataCursors.Channels[0].Visible || this.dataChartPlot.DataCursors.Channels[1].Visible || this.dataChartPlot.DataCursors.Channels[2].Visible || this.dataChartPlot.DataCursors.Channels[3].Visible
				|| this.dataChartPlot.DataCursors.Channels[4].Visible || this.dataChartPlot.DataCursors.Channels[5].Visible || this.dataChartPlot.DataCursors.Channels[6].Visible || this.dataChartPlot.DataCursors.Channels[7].Visible
				|| this.dataChartPlot.DataCursors.Channels[8].Visible || this.dataChartPlot.DataCursors.Channels[9].Visible || this.dataChartPlot.DataCursors.Channels[10].Visible || this.dataChartPlot.DataCursors.Channels[11].Visible
				|| this.dataChartPlot.DataCursors.Channels[12].Visible || this.dataChartPlot.DataCursors.Channels[13].Visible || this.dataChartPlot.DataCursors.Channels[14].Visible || this.dataChartPlot.DataCursors.Channels[15].Visible
				|| this.dataChartPlot.DataCursors.Channels[16].Visible || this.dataChartPlot.DataCursors.Channels[17].Visible)
			{
				for (int i = 0; i < MaxChannels; i++)
				{
					this.dataChartPlot.DataCursors.Channels[i].Visible = false;
				}
			}
			this.dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible = true;
		}

		/// <summary>
		/// Replaces the single cursor with one cursor per channel, showing a cursor only for
		/// channels whose scale-list checkbox is visible.
		/// </summary>
		private void allpointscursormenuItem_Click(object sender, EventArgs e)
		{
			cursorXYmenu.Checked = false;
			cursorPeriodMenu.Checked = false;
			cursorPeakMenu.Checked = false;
			allpointscursormenuItem.Checked = true;
			// The toolbar's data-cursor action runs twice when the single cursor is currently
			// visible and once when it is not.
			if (this.dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible)
			{
				this.dataChartPlot.ToolBarAdapter.DoButtonClickDataCursor();
			}
			this.dataChartPlot.ToolBarAdapter.DoButtonClickDataCursor();
			// Item i of channelsScalelistBox must be the CheckBox for channel i. The cast and the
			// index rely on this for every index below MaxChannels.
			for (int i = 0; i < MaxChannels; i++)
			{
				if (((CheckBox)channelsScalelistBox.Items[i]).Visible)
				{
					this.dataChartPlot.DataCursors.Channels[i].Visible = true;
				}
				else
				{
					this.dataChartPlot.DataCursors.Channels[i].Visible = false;
				}
			}
			// Hidden after the loop so that only the per-channel cursors remain on screen.
			this.dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Visible = false;
			// The cursor-mode menu items are revealed, and the plot setup item hidden, only when
			// at least one of channels 0 to 17 received a cursor. With no visible channel
			// checkbox, the menus keep their previous visibility.
			if (this.dataChartPlot.DataCursors.Channels[0].Visible || this.dataChartPlot.DataCursors.Channels[1].Visible || this.dataChartPlot.DataCursors.Channels[2].Visible
				|| this.dataChartPlot.DataCursors.Channels[3].Visible || this.dataChartPlot.DataCursors.Channels[4].Visible || this.dataChartPlot.DataCursors.Channels[5].Visible
				|| this.dataChartPlot.DataCursors.Channels[6].Visible || this.dataChartPlot.DataCursors.Channels[7].Visible || this.dataChartPlot.DataCursors.Channels[8].Visible
				|| this.dataChartPlot.DataCursors.Channels[9].Visible || this.dataChartPlot.DataCursors.Channels[10].Visible || this.dataChartPlot.DataCursors.Channels[11].Visible
				|| this.dataChartPlot.DataCursors.Channels[12].Visible || this.dataChartPlot.DataCursors.Channels[13].Visible || this.dataChartPlot.DataCursors.Channels[14].Visible
				|| this.dataChartPlot.DataCursors.Channels[15].Visible || this.dataChartPlot.DataCursors.Channels[16].Visible || this.dataChartPlot.DataCursors.Channels[17].Visible)
			{
				plotSetupMenu.Visible = false;
				cursorXYmenu.Visible = true;
				cursorPeriodMenu.Visible = true;
				cursorPeakMenu.Visible = true;
				allpointscursormenuItem.Visible = true;
				cusorSelectmenu.Visible = true;
			}
		}

		/// <summary>
		/// Jumps from a double-clicked chart point to the grid row with the same timestamp, then
		/// switches to tab 2. The match compares text, so both timestamps are rebuilt into one
		/// MM/dd/yyyy HH:mm:ss:fff form before comparing.
		/// </summary>
		private void DataChartPlot_DataPointDoubleClick(object sender, Iocomp.Classes.PlotChannelDataPointClickEventArgs e)
		{
			try
			{
				int i;
                // Clears the selection on the current row first, so the previously current row
                // does not stay highlighted next to the newly found one.
                int unselectIndex = dataGrid.CurrentRowIndex;
                dataGrid.UnSelect(unselectIndex);
					Iocomp.Classes.PlotChannelTrace channel = (Iocomp.Classes.PlotChannelTrace)e.Channel;
					int index = e.Index;

					Iocomp.Classes.PlotDataPointTrace dataPoint = channel[index];

					// The point's X value is an OLE automation date. The table timestamps are
					// converted to the same value elsewhere in this class.
					DateTime time = DateTime.FromOADate(dataPoint.X);

					// Milliseconds follow the seconds after a colon, not a dot, to match the
					// layout of the grid's timestamp text. For example, 9 seconds and 42 ms past
					// 14:07 gives 14:07:09:042.
					string stringDate = time.Month.ToString("D2") + "/" 
						+ time.Day.ToString("D2") + "/" 
						+ time.Year.ToString() + " "
						+ time.Hour.ToString("D2") + ":" 
						+ time.Minute.ToString("D2") + ":" 
						+ time.Second.ToString("D2") + ":" 
						+ time.Millisecond.ToString("D3");

					DataTable mydataTable = (DataTable)dataGrid.DataSource;

					for (i = 0; i < mydataTable.Rows.Count; i++)
					{	
						// Column 2 holds the timestamp text. For "<date> 14:07:09:042",
						// prefixString is "<date> 14:07:09" with the millisecond field dropped,
						// postfixString is the date part "<date>", and stringTime is
						// "14:07:09:042".
						string tableTime = (string)mydataTable.Rows[i][2];
						string prefixString = tableTime.Substring(0, tableTime.LastIndexOf(':'));
						string postfixString = prefixString.Substring(0, prefixString.LastIndexOf(' '));
						string stringTime = tableTime.Substring(tableTime.LastIndexOf(' ') + 1);
						int month, day, year;
                        // Fills month, day and year from the date text, so the row date can be
                        // rewritten in the same MM/dd/yyyy order as the chart point.
                        GetCorrectDateFormat(postfixString, out month, out day, out year);
						string tableStringDate = month.ToString("D2") + "/"  
							+ day.ToString("D2") + "/" 
							+ year.ToString() + " "
							+ stringTime;

						// Exact text equality is required, and the first matching row wins. If no
						// row matches, nothing is selected but the tab still switches.
						if (tableStringDate == stringDate)
						{
							dataGrid.Select(i);
							dataGrid.CurrentRowIndex = i;
							break;
						}
					}
					// Tab index 2 is the one ColumnTextBox_MouseDown treats as showing the data
					// grid.
					datatabControl.SelectedIndex = 2;
			}
			catch{}
		}

		/// <summary>
		/// Goes from a double-clicked grid cell to the chart. It finds the trace point with the
		/// same timestamp on that cell's channel, centres both axes on it, outlines it with
		/// annotation 0, prepares a hidden description in annotation 1, and switches to tab 1.
		/// </summary>
		private void dataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int i, j;
				Iocomp.Classes.PlotDataPointTrace dataPoint;
				Iocomp.Classes.PlotChannelTrace channel;
				bool found = false;
				// DoubleClick carries no coordinates, and this method is also called from
				// ColumnTextBox_MouseDown with empty arguments. The screen position saved in
				// dataGrid_MouseDown is therefore converted to grid coordinates.
				Point mousePosition = ((DataGrid)sender).PointToClient(GridMousePosition);
				DataGrid.HitTestInfo hitTest = ((DataGrid)sender).HitTest(mousePosition);
				// Only data cells count. Headers, row headers and empty areas end the method
				// without any change.
				if (hitTest.Type != DataGrid.HitTestType.Cell)
				{
					return;
				}
				int graphedPointIndex = hitTest.Row;
                // A double-click in displayed column 0 does nothing.
                if (hitTest.Column == 0)
				{
					return;
				}
				int selectedPointIndex = graphedPointIndex;


				DataTable table = (DataTable)dataGrid.DataSource;
				// Turns the displayed column number into a table column index by counting only
				// non-hidden columns. For example, if table column 1 is hidden and the hit column
				// is 3, the loop stops at i = 4.
				int ColumnIndex = -1;

				for (i = 0; i < table.Columns.Count; i++)
				{
					if (table.Columns[i].ColumnMapping != System.Data.MappingType.Hidden)
					{
						ColumnIndex++;

						if (ColumnIndex == hitTest.Column)	//0 = Date, 1 = Time, 2 = timestamp, 3 = total seconds, 4 = first column in selected channel
						{
							break;
						}
					}
				}

				// The first four table columns precede the channel values, so table column 4 is
				// channel 0. For example, i = 6 gives channel 2.
				int channelIndex = i - 4;

				// For "<date> 14:07:09:042", prefixString is "<date> 14:07:09", postfixString is
				// "<date>", and timeString is "14:07:09.042".
				string temp = (string)table.Rows[graphedPointIndex][2];
				string prefixString = temp.Substring(0, temp.LastIndexOf(':'));
				string postfixString = prefixString.Substring(0, prefixString.LastIndexOf(' '));
				string timeString = prefixString.Substring(prefixString.LastIndexOf(' ') + 1) + "." + temp.Substring(temp.LastIndexOf(':') + 1);
				int month, day, year;
                GetCorrectDateFormat(postfixString, out month, out day, out year);
				// Builds "MM/dd/yyyy HH:mm:ss" without milliseconds, because the milliseconds are
				// added separately below.
				string tableDate = month.ToString("D2") + "/"
					+ day.ToString("D2") + "/"
					+ year.ToString() + " "
					+ prefixString.Substring(prefixString.LastIndexOf(' ') + 1);
			
				// Parsed with MainForm.DefaultCulture so that the month/day order built above is
				// read as intended. The digits after the dot are then added as milliseconds, so
				// "042" adds 42 ms.
				DateTime baseTime = DateTime.Parse(tableDate, MainForm.DefaultCulture);
                baseTime = baseTime.AddMilliseconds(System.Convert.ToDouble(timeString.Substring(timeString.LastIndexOf('.') + 1)));
				// Converted to the same OLE date scale as the trace X values, so it can be
				// compared with them directly.
				double t = baseTime.ToOADate();

				for (i = 0; i < selectedPointIndex; i++)
				{
					if (table.Rows[i][4 + channelIndex].ToString() == "NaN")
					{
						graphedPointIndex--;
					}
				}

				channel = dataChartPlot.Channels.Trace[channelIndex];
				//search for the source data point 
				dataPoint = channel[0];	//setting it to the first point for a default condition	
				// Counts null points up to the match, so the sample number shown is the position
				// among non-null points. For example, a match at index 9 with 2 nulls before it
				// gives Sample #8.
				int nullCount = 0;
				for (i = 0; i < channel.Count; i++)
				{
					if (channel[i].Null)
					{
						nullCount++;
					}
					// Exact double equality is used, so the timestamp rebuilt from text must give
					// the same OLE value as the plotted X. Otherwise the point is reported as
					// missing and the chart is left untouched.
					if (channel[i].X == t)
					{
						dataPoint = channel[i];					
						found = true;
						break;
					}
				}
				if (!found)
				{

					MessageBox.Show("Point does not exist in graph.");
					return;
				}
				// Layout is suspended across the axis and annotation changes and resumed once they
				// are all set.
				dataChartPlot.SuspendLayout();

				// Recentres the X axis on the point without zooming. max - min equals the old
				// span, so X = 100 with span 10 gives min 95 and span 10.
				double min = dataPoint.X - dataChartPlot.XAxes[0].Span / 2;
				double max = dataPoint.X + dataChartPlot.XAxes[0].Span / 2;

				dataChartPlot.XAxes[0].Min = min;
				dataChartPlot.XAxes[0].Span = max - min;

				// Each channel has its own Y axis at the same index as its trace, and it is
				// recentred in the same way.
				min = dataPoint.Y - dataChartPlot.YAxes[channelIndex].Span / 2;
				max = dataPoint.Y + dataChartPlot.YAxes[channelIndex].Span / 2;

				dataChartPlot.YAxes[channelIndex].Min = min;
				dataChartPlot.YAxes[channelIndex].Span = max - min;

				// After recentring, each axis is scrolled by the point's distance from its middle
				// (0.5). A point that is already centred gives an offset of 0.
				double xpercent = dataChartPlot.XAxes[0].ValueToPercent(dataPoint.X);
				double ypercent = dataChartPlot.YAxes[channelIndex].ValueToPercent(dataPoint.Y);

				dataChartPlot.XAxes[0].Scroll(xpercent - 0.5);
				dataChartPlot.YAxes[channelIndex].Scroll(ypercent - 0.5);

				// Annotation 0 is the rectangle. dataChartPlot_MouseMove treats its X and Y as the
				// centre, and its size is a twelfth of each axis span.
				dataChartPlot.Annotations[0].X = dataPoint.X;
				dataChartPlot.Annotations[0].Y = dataPoint.Y;

				dataChartPlot.Annotations[0].Width = dataChartPlot.XAxes[0].Span / 12;
				dataChartPlot.Annotations[0].Height = dataChartPlot.YAxes[channelIndex].Span / 12;

				dataChartPlot.Annotations[0].YAxisName = dataChartPlot.YAxes[channelIndex].Name;

				dataChartPlot.Annotations[0].Visible = true;
				dataChartPlot.Annotations[0].Enabled = true;
				// Turning the fill brush off and colouring the pen yellow leaves only a yellow
				// outline, so the point stays visible inside it.
				dataChartPlot.Annotations.Rectangle[0].Fill.Brush.Visible = false;
				dataChartPlot.Annotations.Rectangle[0].Fill.Pen.Color = System.Drawing.Color.Yellow;

				// Annotations.TextBox 1

                string textMessage = "Sample #" + (i - nullCount + 1) + " on Channel #" + (channelIndex + 1)
								 + "\n" + baseTime.ToString("F")
								 + "\nValue: " + dataPoint.Y.ToString("F") + " " + ChannelUnits[channelIndex];


				// The text box sits a tenth of the Y span below the point and starts hidden;
				// dataChartPlot_MouseMove shows it on hover. That handler reads the channel number
				// after the second '#' of the text, so the "Sample #... on Channel #..." wording
				// must keep that shape.
				dataChartPlot.Annotations[1].X = dataPoint.X;
				dataChartPlot.Annotations[1].Y = dataPoint.Y - dataChartPlot.YAxes[channelIndex].Span / 10;
				dataChartPlot.Annotations[1].Enabled = true;
				dataChartPlot.Annotations[1].Visible = true;
				dataChartPlot.Annotations[1].YAxisName = dataChartPlot.YAxes[channelIndex].Name;
				dataChartPlot.Annotations.TextBox[1].Visible = false;

				// An event row is attached when its column 2 text equals this grid row's raw
				// timestamp text. Only the first match adds an "Event:" line, taken from column 4.
				DataTable dt = (DataTable)eventGrid.DataSource;
				for (i = 0; i < dt.Rows.Count; i++)
				{
					string eventDate = dt.Rows[i][2].ToString();;
					if (eventDate == temp)
					{
						string eventinfo = dt.Rows[i][4].ToString();
						textMessage = textMessage + "\nEvent: " + eventinfo;
						break;
					}
				}



				dataChartPlot.Annotations.TextBox[1].Text = textMessage;

				dataChartPlot.ResumeLayout();

				// Tab index 1 shows the chart.
				datatabControl.SelectedIndex = 1;
			}
			catch{}
		}

		/// <summary>
		/// Saves when and where the grid was pressed. dataGrid_DoubleClick hit-tests with the
		/// position, and ColumnTextBox_MouseDown compares against the time.
		/// </summary>
		private void dataGrid_MouseDown(object sender, MouseEventArgs e)
		{
			GridMouseDownTime = DateTime.Now;	//To prevent double click close event
			GridMousePosition = Cursor.Position;
		}

		private void ColumnTextBox_MouseDown(object sender, MouseEventArgs e)
		{
			// The following is to prevent column data grid to allow column width to shrink to zero when double clicking on the line between the columns
			//    which will cause .Net Data Grid to crash miserably
			try
			{
				// A column text box press within the system double-click time of the last grid
				// press replays the grid double-click, using the position saved by that press.
				// With a 500 ms double-click time, a press 300 ms after the grid press replays it,
				// while a press 600 ms after does not.
				if (datatabControl.SelectedIndex == 2 && DateTime.Now < GridMouseDownTime.AddMilliseconds(SystemInformation.DoubleClickTime))
                {
					EventArgs emptyArgs = new EventArgs();
					dataGrid_DoubleClick(this.dataGrid, emptyArgs);
				}
				// The memo grid on tab 5 follows the same rule with its own press time. Only one
				// tab index can be selected, so at most one of the two replays runs.
				if (datatabControl.SelectedIndex == 5 && DateTime.Now < m_MemoGridMouseDownTime.AddMilliseconds(SystemInformation.DoubleClickTime))
				{
					EventArgs emptyArgs = new EventArgs();
					memoGrid_DoubleClick(this.memoGrid, emptyArgs);
				}
			}
			catch {}
		}
		/// <summary>
		/// Shows the text annotation only while the pointer is inside the yellow rectangle, and
		/// always updates the date label under the pointer.
		/// </summary>
		private void dataChartPlot_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				double width = dataChartPlot.Annotations[0].Width;
				double height = dataChartPlot.Annotations[0].Height;
				double x = dataChartPlot.Annotations[0].X;
				double y = dataChartPlot.Annotations[0].Y;

				string temp = dataChartPlot.Annotations.TextBox[1].Text;

				// The channel number is recovered from the annotation text. "Sample #8 on Channel
				// #3\n..." splits on '#' into three parts, and the third part up to the first
				// newline is "3", giving channel index 2. Text with fewer than two '#' characters
				// skips the hover test.
				string[] strArray = temp.Split('#');
				if (strArray.Length > 2)
				{
					string[] strArrayTemp = strArray[2].Split('\n');
					int channelNumber = (int.Parse(strArrayTemp[0]) - 1);

					System.Drawing.Rectangle plotArea;

					// The rectangle's left edge is the centre X minus half the width. Its top edge
					// is the pixel for the upper Y value (Y + height/2), and the size uses each
					// axis's pixel span.
					plotArea = new System.Drawing.Rectangle(	dataChartPlot.XAxes[0].ValueToPixels(x - width / 2),
																dataChartPlot.YAxes[channelNumber].ValueToPixels(y + height / 2),
																dataChartPlot.XAxes[0].ValueToSpanPixels(width),
																dataChartPlot.YAxes[channelNumber].ValueToSpanPixels(height));

					if (plotArea.Contains(e.X, e.Y) && dataChartPlot.Annotations[0].Visible)
					{
						dataChartPlot.Annotations.TextBox[1].Visible = true;

					}
					else
					{
						dataChartPlot.Annotations.TextBox[1].Visible = false;
					}
				}
				// The pointer's pixel X is turned back into an OLE date and shown in the label.
				double tempX = dataChartPlot.XAxes[0].PixelsToValue(e.X);
				DateTime date = DateTime.FromOADate(tempX);
				graphrealdatelabel.Text = ReturnCorrectDateFormat(date);
			}
			catch{}
		}

		/// <summary>
		/// Writes Point-table rows to a CSV file chosen by the user. ExportTagTable's output comes
		/// first, then a header line of the checked column names, then one line per row with the
		/// checked columns in list order.
		/// </summary>
		private void exportButton_Click(object sender, System.EventArgs e)
		{
            int i, j;
            string outputmessage = "";
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            string filename = "";

            FileStream fs;

            string selectedColumnString = "";
            int splitIndex = -1;
            System.Collections.ArrayList selectedGridRows = new ArrayList();
            System.Collections.ArrayList nongapFilterRows = new ArrayList();
            System.Collections.ArrayList gapFilterRows = new ArrayList();
            // Grid row indices are assumed to match Point-table row indices, since IsSelected is
            // queried for each table row.
            for (i = 0; i < MyDB.MyDataSet.Tables["Point"].Rows.Count; i++)
            {
                if (dataGrid.IsSelected(i))
                {
                    selectedGridRows.Add(i);
                }
            }

            int selectedStartRow = 0;
            int selectedEndRow = 0;
            // When either fill checkbox is set, the whole range from GetSelectedRange is exported,
            // including unselected rows between its ends. A false result stops the export before
            // any dialog opens. If the range is 3 and 7, rows 3 through 7 are exported.
            if (fillDateCheckbox.Checked == true || fillTimeCheckbox.Checked == true)
            {
                //Find if there is a gap
                if (this.GetSelectedRange(ref selectedStartRow, ref selectedEndRow) == false)
                {
                    return;
                }
                for (i = selectedStartRow; i <= selectedEndRow; i++)
                {
                    gapFilterRows.Add(i);
                }
            }

            // Rows are chosen in this order: the filter checkbox requires and uses the selected
            // rows; otherwise a fill range is used; otherwise the selected rows are used. An empty
            // result means all rows are exported.
            if (filterselectioncheckBox.Checked == true)
            {
                if (selectedGridRows.Count == 0)
                {
                    //There are no rows selected.
                    string caption = "Error";
                    MessageBoxButtons errorButtons = MessageBoxButtons.OK;
                    MessageBox.Show("No row is selected. Please select the rows that you want to export by clicking the row.", caption, errorButtons, MessageBoxIcon.Information);
                    // Restores the default cursor before leaving early.
                    this.Cursor = Cursors.Default;
                    return;
                }
                for (i = 0; i < selectedGridRows.Count; i++)
                {
                    nongapFilterRows.Add(selectedGridRows[i]);
                }
            }
            else if (gapFilterRows.Count > 0)
            {
                for (i = 0; i < gapFilterRows.Count; i++)
                {
                    nongapFilterRows.Add(gapFilterRows[i]);
                }
            }
            else
            {
                for (i = 0; i < selectedGridRows.Count; i++)
                {
                    nongapFilterRows.Add(selectedGridRows[i]);
                }
            }
            saveFileDialog1.Title = "Save As";
            saveFileDialog1.Filter = "Comma Separated Values (*.csv)|*.csv";
            saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    filename = saveFileDialog1.FileName;

                    // FileMode.Create replaces any existing file with the same name.
                    fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

                    // ASCII encoding writes any non-ASCII character as '?'.
                    ASCIIEncoding uni = new ASCIIEncoding();
                    ExportTagTable(fs, uni);

                    // Names containing a comma are wrapped in quotes. Every field, the last
                    // included, is followed by a comma, so each line ends with ",\n".
                    for (i = 0; i < columnCheckedListBox.Items.Count; i++)
                    {
                        if (columnCheckedListBox.GetItemChecked(i) == true)
                        {
                            splitIndex = -1;
                            selectedColumnString = columnCheckedListBox.Items[i].ToString();

                            splitIndex = selectedColumnString.IndexOf(",");
                                
                            if(splitIndex != -1)
                            {
                                selectedColumnString = "\"" + selectedColumnString + "\"";
                            }

                            outputmessage += selectedColumnString + ",";
                        }
                    }
                    outputmessage += "\n";
                    byte[] info = uni.GetBytes(outputmessage);
                    fs.Write(info, 0, info.Length);
                    info = null;
                    outputmessage = "";

                    System.Collections.ArrayList columnMapping = new ArrayList();

                    // Each checked name is matched against table column names from index 1 upward,
                    // so column 0 is never exported.
                    for (i = 0; i < columnCheckedListBox.Items.Count; i++)
                    {
                        if (columnCheckedListBox.GetItemChecked(i) == true)
                        {
                            selectedColumnString = columnCheckedListBox.Items[i].ToString();

                            for (j = 1; j < MyDB.MyDataSet.Tables["Point"].Columns.Count; j++)
                            {
                                if (MyDB.MyDataSet.Tables["Point"].Columns[j].ColumnName == selectedColumnString)
                                {
                                    columnMapping.Add(j);
                                }
                            }
                        }
                    }

                    string temp = "";
                    if (nongapFilterRows.Count == 0)
                    {	//nothing selected. This will export all the rows
                        for (i = 0; i < MyDB.MyDataSet.Tables["Point"].Rows.Count; i++)
                        {
                            for (j = 0; j < columnMapping.Count; j++)
                            {
                                splitIndex = -1;
                                int columnIndex = (int)columnMapping[j];
                                // Single values use fixed-point with Decimals places, so Decimals
                                // 2 turns 3.14159 into "3.14". Other types use their own ToString.
                                if (MyDB.MyDataSet.Tables["Point"].Rows[i][columnIndex].GetType().ToString() != "System.Single")
                                {
                                    temp = MyDB.MyDataSet.Tables["Point"].Rows[i][columnIndex].ToString();
                                }
                                else
                                {
                                    temp = ((float)MyDB.MyDataSet.Tables["Point"].Rows[i][columnIndex]).ToString("F" + Decimals.ToString());
                                }

                                // The quoting decision is made on the raw text, before column 2
                                // (the timestamp) is rewritten by GetDateTimeString.
                                splitIndex = temp.IndexOf(",");

                                if (splitIndex != -1)
                                {
                                    if (columnIndex == 2)
                                    {
                                        temp = this.GetDateTimeString(temp);
                                    }

                                    temp = "\"" + temp + "\"";
                                }
                                else
                                {
                                    if (columnIndex == 2)
                                    {
                                        temp = this.GetDateTimeString(temp);
                                    }
                                }

                                outputmessage = outputmessage + temp + ",";
                            }
                            outputmessage = outputmessage + "\n";
                            // Each row is encoded and written as soon as it is built, and the
                            // buffer is reset so the text does not grow across rows.
                            info = uni.GetBytes(outputmessage);
                            fs.Write(info, 0, info.Length);
                            info = null;
                            outputmessage = "";
                        }
                    }
                    else
                    {
                        // Writes only the listed row indices, in list order, with the same
                        // per-field formatting as the all-rows branch.
                        for (i = 0; i < nongapFilterRows.Count; i++)
                        {
                            for (j = 0; j < columnMapping.Count; j++)
                            {
                                splitIndex = -1;
                                int columnIndex = (int)columnMapping[j];
                                if (MyDB.MyDataSet.Tables["Point"].Rows[(int)nongapFilterRows[i]][columnIndex].GetType().ToString() != "System.Single")
                                {
                                    temp = MyDB.MyDataSet.Tables["Point"].Rows[(int)nongapFilterRows[i]][columnIndex].ToString();
                                }
                                else
                                {
                                    temp = ((float)MyDB.MyDataSet.Tables["Point"].Rows[(int)nongapFilterRows[i]][columnIndex]).ToString("F" + Decimals.ToString());
                                }

                                // If there is a comma, the field has to be enclosed in quotation marks, or it will throw the exported data off by the number of commas.
                                splitIndex = temp.IndexOf(",");

                                if (splitIndex != -1)
                                {
                                    if (columnIndex == 2)
                                    {
                                        temp = this.GetDateTimeString(temp);
                                    }

                                    temp = "\"" + temp + "\"";
                                }
                                else
                                {
                                    if (columnIndex == 2)
                                    {
                                        temp = this.GetDateTimeString(temp);
                                    }
                                }

                                outputmessage = outputmessage + temp + ",";
                            }
                            outputmessage = outputmessage + "\n";
                            info = uni.GetBytes(outputmessage);
                            fs.Write(info, 0, info.Length);
                            info = null;
                            outputmessage = "";
                        }
                    }

                    // The file is closed before the log entry is written. The entry names the
                    // trimmed text of fileNameEditBox, not the chosen file path.
                    fs.Close();

                    String tmp_statement = fileNameEditBox.Text.Trim()+" exported to a csv file";
                    this.WriteToLogFile(tmp_statement);
                }
                catch (Exception exc)
                {
                    // Any failure while opening or writing the file is reported in a message box
                    // instead of ending the handler.
                    MessageBox.Show("Error exporting the .csv File. " + exc.Message, "Error");
                }
            }
            saveFileDialog1.Dispose();
		}

		/// <summary>
		/// Moves the panel up as the scroll bar value grows, keeping a 32-pixel offset. A value of
		/// 100 places the panel top at -68.
		/// </summary>
		private void designpageVScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			designpageTopPanel.Location = new Point(designpageTopPanel.Location.X, -designpageVScrollBar.Value + 32);
		}

        /// <summary>
        /// Returns true when the first source server whose Path equals that of
        /// destServers[destIndex] has more than two connection retries, that is three or more. It
        /// returns false when no path matches, when the count is two or fewer, or when any
        /// exception is raised, for example because destIndex is out of range.
        /// </summary>
        private bool MsgNoConnectionShowed(NavigatorStructClass.S_erver[] sourceServers, NavigatorStructClass.S_erver[] destServers, int destIndex)
        {
            int i;
            bool displayConnectionError = false;

            try
            {
                for (i = 0; i < sourceServers.Length; i++)
                {
                    //Compare the servers and get the server name
                    if (destServers[destIndex].Path == sourceServers[i].Path)
                    {
                        if (sourceServers[i].ConnectionRetryCount > 2)
                        {
                            displayConnectionError = true;
                        }
                        else
                        {
                            displayConnectionError = false;
                        }
                        break;  //Do not continue
                    }
                }
            }
            catch
            {
                return false;
            }

            return displayConnectionError;
        }

	}
}
