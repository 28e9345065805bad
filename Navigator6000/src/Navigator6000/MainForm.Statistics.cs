/*
 * Builds the statistics view from the loaded point data, clears that view and the rest of the
 * session state for a new file, and switches the plot toolbar between tool modes.
 * UpdateStatisticsPage adds one tab per channel that has valid data. Each tab's small plot copies
 * axis settings from the main chart and takes the channel's data collection and trace color from
 * it. It then adds a Summary tab whose read-only grid is filled from the m_ChanTableSummary
 * accumulators and the first and last rows of the "Point" table. newButton_Click undoes all of
 * this and resets those accumulators, so the next load starts from empty. The toolbar handlers
 * share the integer Selected (0 select, 1 pen, 2 zoom out, 3 zoom in, 4 zoom box, 5 zoom all);
 * before setting a new mode, each one leaves mode 1 or 4 through the matching ToolBarAdapter call.
 */
namespace Navigator6000
{
    using System;
    using System.IO.Ports;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;
    using System.Diagnostics;

    using Iocomp.Classes;


    public partial class MainForm : Form
    {
        #region INTERNAL METHODS

        /// <summary>
        /// Returns false when the Point table is empty or when any step throws, and true once all
        /// pages exist. It adds tabs and ChannelsSetup entries without clearing them first;
        /// newButton_Click is what empties the tab control and clears ChannelsSetup.
        /// </summary>
        private bool UpdateStatisticsPage()
        {
            Int32 i = 0;

            try
            {

                // The DataTableCollection string indexer returns null for a missing table, so a
                // dataset without "Point" ends in the catch below and returns false.
                if (MyDB.MyDataSet.Tables["Point"].Rows.Count == 0)
                {
                    return false;
                }
                // Channels with no points, or for which ChannelHasValidData is false, get no tab;
                // the condition is the negation of "empty or invalid".
                this.statisticsTabControl.Visible = true;
                // get the active channels and update the data grid
                for (i = 0; i < MaxChannels; i++)
                {
                    if (!(dataChartPlot.Channels[i].Count == 0 || !ChannelHasValidData(dataChartPlot.Channels.Trace[i])))
                    {
                        ChannelTabPages[i] = new TabPage();
                        ChannelTabPages[i].Name = "Chan " + (i + 1).ToString();
                        // In "PointTag" label mode the tab shows the channel's tag; otherwise it
                        // shows a 1-based name, so i = 0 gives "Chan 1".
                        if (m_ChanLabel == "PointTag")
                        {
                            ChannelTabPages[i].Text = ChannelTags[i];
                        }
                        else
                        {
                            ChannelTabPages[i].Text = "Chan " + (i + 1).ToString();
                        }
                        this.statisticsTabControl.TabPages.Add(ChannelTabPages[i]);
                        // Layout is suspended while the widget is built and configured, and
                        // resumed without a forced layout after the text boxes are filled.
                        ChannelTabPages[i].SuspendLayout();
                        // create a TabWidgetChannel
                        ChannelPages[i] = new ChannelTabPageWidget(Decimals, MyDB.MyDataSet, dataChartPlot, i + 1);
                        ChannelTabWidgetLanguageChange(ChannelPages[i]);
                        ChannelPages[i].Size = this.statisticsTabControl.Size;
                        ChannelTabPages[i].Controls.Add(ChannelPages[i]);
                        ChannelPages[i].SynchronizeWithMain = synchronizecheckBox.Checked;

                        // The y-axis title is the units, or "units - tag" in PointTag mode. The
                        // following lines copy Min, Span and Color from the main chart's y-axis i,
                        // so the page opens at the same vertical scale, and set tick label
                        // precision to Decimals.
                        ChannelPages[i].ChannelPlot().YAxes[0].TitleText = ChannelUnits[i];
                        if (m_ChanLabel == "PointTag")
                        {
                            ChannelPages[i].ChannelPlot().YAxes[0].TitleText = ChannelUnits[i] + " - " + ChannelTags[i];
                        }
                        ((PlotAxis)ChannelPages[i].ChannelPlot().YAxes[0]).Min = ((PlotAxis)dataChartPlot.YAxes[i]).Min;
                        ((PlotAxis)ChannelPages[i].ChannelPlot().YAxes[0]).Span = ((PlotAxis)dataChartPlot.YAxes[i]).Span;
                        ((TextFormatDouble)(ChannelPages[i].ChannelPlot().YAxes[0]).TextFormatting).Precision = Decimals;
                        ((PlotAxis)ChannelPages[i].ChannelPlot().YAxes[0]).Color = ((PlotAxis)dataChartPlot.YAxes[i]).Color;
                        ChannelPages[i].Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right));
                        ChannelPages[i].ChannelPlot().BackColor = m_PlotDefaultBkColor;
                        ChannelPages[i].ChannelPlot().XAxes[0].Color = m_plotXAxesDefaultColor;
                        // Trace 0 of the page plot takes its color and data collection from main
                        // channel i; the Max and Min text boxes below read YMax and YMin from this
                        // trace.
                        ChannelPages[i].ChannelPlot().Channels.Trace[0].Color = dataChartPlot.Channels[i].Color;
                        ChannelPages[i].ChannelPlot().Channels[0].ShareDataCollection(dataChartPlot.Channels[i].DataCollection);

                        ChannelPages[i].ChannelPlot().DataCursors.Channel[0].SnapToPoint = m_SnapToPoint;
                        // XMininum and XMaximum are only ever widened to cover the trace's x
                        // range, never narrowed.
                        if (ChannelPages[i].ChannelPlot().Channels.Trace[0].XMin < ChannelPages[i].XMininum)
                        {
                            ChannelPages[i].XMininum = ChannelPages[i].ChannelPlot().Channels.Trace[0].XMin;
                        }
                        if (ChannelPages[i].ChannelPlot().Channels.Trace[0].XMax > ChannelPages[i].XMaximum)
                        {
                            ChannelPages[i].XMaximum = ChannelPages[i].ChannelPlot().Channels.Trace[0].XMax;
                        }

                        // With auto-scale on, fitting the y-axis to all data replaces the Min and
                        // Span just copied from the main chart.
                        if (m_AutoScale)
                        {
                            ChannelPages[i].ChannelPlot().YAxes[0].Tracking.ZoomToFitAll();
                        }
                        // Without synchronization the x-axis starts at the trace's first x value;
                        // with it, this code leaves the axis Min alone.
                        if (!synchronizecheckBox.Checked)
                        {
                            ((PlotAxis)ChannelPages[i].ChannelPlot().XAxes[0]).Min = ChannelPages[i].ChannelPlot().Channels.Trace[0].XMin;
                        }
                        ChannelPages[i].TagTextBox().Text = ChannelTags[i];
                        ChannelPages[i].UnitTextBox().Text = ChannelUnits[i];
                        // The format string is "F" followed by Decimals, so with Decimals = 2 a
                        // value of 3.14159 is shown as "3.14". Average comes from the main chart's
                        // trace i, not from the page trace.
                        ChannelPages[i].MaxTextBox().Text = ChannelPages[i].ChannelPlot().Channels.Trace[0].YMax.ToString("F" + Decimals.ToString());
                        ChannelPages[i].MinTextBox().Text = ChannelPages[i].ChannelPlot().Channels.Trace[0].YMin.ToString("F" + Decimals.ToString());
                        ChannelPages[i].AverageTextBox().Text = dataChartPlot.Channels.Trace[i].YMean.ToString("F" + Decimals.ToString());

                        ChannelTabPages[i].Location = new Point(4, Max_RecordDataChart);
                        ChannelTabPages[i].TabIndex = 0;
                        ChannelTabPages[i].ResumeLayout(false);

                        //restore last session's channel properties setting (only available after the replay in the same session)
                        String key = "Channel " + (i + 1).ToString();
                        // The marker and line style of main trace i are mapped into
                        // ChannelsProperty[i]. Hidden markers and any marker style other than Box,
                        // Diamond or Triangle become Marker_None.
                        PlotChannelTrace pct = dataChartPlot.Channels.Trace[i];
                        if (!pct.Markers.Visible)
                            ChannelsProperty[i].markerType = MarkerType.Marker_None;
                        else
                        {
                            if (pct.Markers.Style == Iocomp.Types.PlotMarkerStyle.Box)
                            {
                                ChannelsProperty[i].markerType = MarkerType.Marker_Box;
                            }
                            else if (pct.Markers.Style == Iocomp.Types.PlotMarkerStyle.Diamond)
                            {
                                ChannelsProperty[i].markerType = MarkerType.Marker_Diamond;
                            }
                            else if (pct.Markers.Style == Iocomp.Types.PlotMarkerStyle.Triangle)
                            {
                                ChannelsProperty[i].markerType = MarkerType.Marker_Triangle;
                            }
                            else
                                ChannelsProperty[i].markerType = MarkerType.Marker_None;
                        }

                        ChannelsProperty[i].markerSize = pct.Markers.Size;
                        // Only Solid and Dash are matched; every other pen style becomes Line_Dot.
                        if (pct.Trace.Style == Iocomp.Types.PlotPenStyle.Solid)
                        {
                            ChannelsProperty[i].lineType = LineType.Line_Solid;
                        }
                        else if (pct.Trace.Style == Iocomp.Types.PlotPenStyle.Dash)
                        {
                            ChannelsProperty[i].lineType = LineType.Line_Dash;
                        }
                        else
                        {
                            ChannelsProperty[i].lineType = LineType.Line_Dot;
                        }
                        ChannelsProperty[i].lineThickness = pct.Trace.Thickness;
                        // ChannelData is copied into a local, its colors are changed, and it is
                        // written back through the setter, so the widget receives the new colors.
                        ChannelTabPageWidget.ChannelsStruct chanData;
                        chanData = ChannelPages[i].ChannelData;
                        ChannelsProperty[i].chanColor = pct.Color;
                        chanData.chanColor = pct.Color;
                        ChannelsProperty[i].alarmColor = ChannelAlarmPen[i].Color;
                        chanData.alarmColor = ChannelAlarmPen[i].Color;
                        ChannelPages[i].ChannelData = chanData;

                        DateTime time;
                        // The page plot's x values are read as OLE Automation dates, so the axis
                        // minimum converts straight to the date shown in the label.
                        time = DateTime.FromOADate(ChannelPages[i].channelPlot.XAxes[0].Min);
                        ChannelPages[i].graphrealdatelabel.Text = ReturnCorrectDateFormat(time);
                        // Each channel's settings are stored under "Channel n" with n 1-based.
                        ChannelsSetup.Add(key, ChannelsProperty[i]);
                    }
                }

                // create summary page
                TabPage summaryPage = new TabPage("Summary");
                summaryPage.Name = "Summary";
                summaryPage.Location = new Point(4, Max_RecordDataChart);
                summaryPage.Size = new System.Drawing.Size(800, 307);
                summaryPage.TabIndex = 0;
                this.statisticsTabControl.Controls.Add(summaryPage);
                summaryPage.SuspendLayout();
                // create a grid
                if (m_SummaryGrid == null)
                {
                    m_SummaryGrid = new DataGrid();
                    m_SummaryGrid.ReadOnly = true;
                    m_SummaryGrid.Location = new Point(40, Max_RecordDataChart);
                    m_SummaryGrid.Size = new System.Drawing.Size(800, 320);
                    m_SummaryGrid.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right));
                    m_SummaryGrid.AllowSorting = false;
                    m_SummaryGrid.DataSource = null;
                    m_SummaryGrid.Name = "summaryGrid";

                    m_SummaryGrid.Update();
                }

                // create a table
                DataTable summaryTable = new DataTable("Summary");
                // define the columns
                summaryTable.Columns.Add(new DataColumn("Chan", typeof(System.String)));
                summaryTable.Columns.Add(new DataColumn("Tag", typeof(System.String)));
                summaryTable.Columns.Add(new DataColumn("Engineer Unit", typeof(System.String)));
                summaryTable.Columns.Add(new DataColumn("Max", typeof(System.Single)));
                summaryTable.Columns.Add(new DataColumn("Min", typeof(System.Single)));
                summaryTable.Columns.Add(new DataColumn("Average", typeof(System.Single)));
                summaryTable.Columns.Add(new DataColumn("Start Time", typeof(System.String)));
                summaryTable.Columns.Add(new DataColumn("Stop Time", typeof(System.String)));

                DataTable pointTable = MyDB.MyDataSet.Tables["Point"];
                // Rows come from m_ChanTableSummary[i].Valid, not from the test used for tabs, so
                // the grid and the channel tabs can list different channels.
                for (i = 0; i < MaxChannels; i++)
                {
                    if (m_ChanTableSummary[i].Valid)
                    {
                        DataRow row = summaryTable.NewRow();
                        row[0] = "Chan " + (i + 1).ToString();
                        row[1] = ChannelTags[i];
                        row[2] = ChannelUnits[i];
                        float tempval;
                        String tempValString;
                        // Each value is formatted to Decimals places and parsed back to Single, so
                        // the grid holds the rounded number: Max 12.3456 with Decimals = 2 becomes
                        // "12.35" and then 12.35f.
                        tempValString = m_ChanTableSummary[i].Max.ToString("F" + Decimals.ToString());
                        row[3] = System.Convert.ToSingle(tempValString);
                        tempValString = m_ChanTableSummary[i].Min.ToString("F" + Decimals.ToString());
                        row[4] = System.Convert.ToSingle(tempValString);
                        // The average is Total divided by Count, the accumulators that
                        // newButton_Click resets to zero.
                        tempval = m_ChanTableSummary[i].Total / m_ChanTableSummary[i].Count;
                        tempValString = tempval.ToString("F" + Decimals.ToString());
                        row[5] = System.Convert.ToSingle(tempValString);

                        // Column 2 of the first Point row is read as "<date> <hh:mm:ss>:<ms>". The
                        // last colon splits off the milliseconds and the last space splits the
                        // date from the time. For "<date> 10:20:30:250" this gives ms1 = 250, time
                        // part "10:20:30", and the date text. A non-numeric or out-of-range
                        // millisecond part makes Convert.ToInt16 throw, and the whole page fails
                        // through the catch.
                        String time1 = (String)pointTable.Rows[0][2];
                        int pos = time1.LastIndexOf(':');
                        String beforeleft = time1.Substring(0, pos);
                        String aftetleft = time1.Substring(pos + 1);
                        int ms1 = System.Convert.ToInt16(aftetleft);
                        String dateonly = beforeleft.Substring(0, beforeleft.LastIndexOf(' '));
                        Int32 month, day, year;

                        // GetCorrectDateFormat splits the date text into month, day and year.
                        // These are rebuilt in month/day/year order with two-digit month and day,
                        // for example month 3 and day 5 give "03/05/", then joined to the time and
                        // parsed with DefaultCulture.
                        GetCorrectDateFormat(dateonly, out month, out day, out year);

                        String time2 = month.ToString("D2") + "/" + day.ToString("D2") + "/" + year.ToString()
                        + " " + beforeleft.Substring(beforeleft.LastIndexOf(' ') + 1);

                        DateTime datetime1 = DateTime.Parse(time2, DefaultCulture);
                        datetime1 = datetime1.AddMilliseconds(ms1);



                        // Output is the date from ReturnCorrectDateFormat plus hh:mm:ss with
                        // two-digit parts, followed by the millisecond count without padding, so 5
                        // ms prints as ":5".
                        row[6] = ReturnCorrectDateFormat(datetime1) + " "
                + (datetime1.Hour).ToString("D2") + ":" + (datetime1.Minute).ToString("D2")
                + ":" + (datetime1.Second).ToString("D2") + ":" + (datetime1.Millisecond).ToString();
                        // The stop time is parsed the same way from the last Point row. Start and
                        // Stop Time are therefore the same for every channel row.
                        String time3 = (String)pointTable.Rows[pointTable.Rows.Count - 1][2];
                        pos = time3.LastIndexOf(':');
                        String bleft = time3.Substring(0, pos);
                        String aleft = time3.Substring(pos + 1);
                        int ms2 = System.Convert.ToInt16(aleft);
                        String onlydate = bleft.Substring(0, bleft.LastIndexOf(' '));
                        Int32 mth, dy, yr;

                        GetCorrectDateFormat(onlydate, out mth, out dy, out yr);

                        String time4 = mth.ToString("D2") + "/" + dy.ToString("D2") + "/" + yr.ToString()
                        + " " + bleft.Substring(bleft.LastIndexOf(' ') + 1);
                        DateTime dt = DateTime.Parse(time4, DefaultCulture);
                        dt = dt.AddMilliseconds(ms2);

                        row[7] = ReturnCorrectDateFormat(dt) + " "
                + (dt.Hour).ToString("D2") + ":" + (dt.Minute).ToString("D2")
                + ":" + (dt.Second).ToString("D2") + ":" + (dt.Millisecond).ToString();

                        summaryTable.Rows.Add(row);
                    }
                }

                // The grid is bound to the new table and then placed on the summary page.
                m_SummaryGrid.DataSource = summaryTable;
                m_SummaryGrid.Update();

                summaryPage.Controls.Add(m_SummaryGrid);
                summaryPage.ResumeLayout(false);

                // Column widths are fitted after binding. Sorting is also turned off on the first
                // table style, in addition to the grid-level AllowSorting set when the grid was
                // created.
                ResizeColumnToContent(m_SummaryGrid);
                m_SummaryGrid.TableStyles[0].AllowSorting = false;

                Label label1 = new Label();
                // The caption is taken from the LangCVT table; which entry is used depends on
                // whether editEx8's text contains LangCVT[52].
                if (editEx8.Text.Contains(LangCVT[52]))
                {
                    label1.Text = LangCVT[Max_RecordOpcItems];
                }
                else
                {
                    label1.Text = LangCVT[55];
                }
                label1.Size = new System.Drawing.Size(100, 16);
                label1.Location = new Point(40, 355);
                label1.BackColor = System.Drawing.Color.Orange;
                label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
                label1.AutoSize = true;
                summaryPage.Controls.Add(label1);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is shown as a message and the method returns false. Tabs added
                // before the failure stay in the tab control.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        #endregion
        #region EVENTS

        /// <summary>
        /// Resets the form for a new file. When the user is logged out, it only asks for a new
        /// login and changes nothing.
        /// </summary>
        private void newButton_Click(object sender, EventArgs e)
        {
            if (IsUserLoggedOut())
            {
                ShowReLoginMsg();
                return;
            }
            fileNameEditBox.Text = "";
            unittagbox.Text = "";

            selectButton.Enabled = true;
            penButton.Enabled = true;
            zoomInButton.Enabled = true;
            zoomOutButton.Enabled = true;
            zoomWindowButton.Enabled = true;
            // The active tool mode is left through the same toolbar calls the mode buttons use,
            // then Selected becomes 0.
            if (Selected == 1)
            {
                dataChartPlot.ToolBarAdapter.DoButtonClickAxesScroll();
            }

            if (Selected == 4)
            {
                dataChartPlot.ToolBarAdapter.DoButtonClickSelect();
            }

            Selected = 0;
            // A visible data cursor is turned off through its toolbar button.
            if (dataChartPlot.DataCursors[0].Visible)
            {
                dataChartPlot.ToolBarAdapter.DoButtonClickDataCursor();
            }
            // The cursor menus go back to their defaults: XY cursor and automatic cursor checked,
            // all other items unchecked, and the cursor items hidden.
            plotSetupMenu.Visible = true;
            datatextmenuItem.Visible = false;
            cursorXYmenu.Visible = false;

            cursorPeakMenu.Visible = false;
            cursorPeriodMenu.Visible = false;
            allpointscursormenuItem.Visible = false;
            cursorXYmenu.Checked = true;
            cursorPeakMenu.Checked = false;
            cursorPeriodMenu.Checked = false;
            allpointscursormenuItem.Checked = false;

            cusorSelectmenu.Visible = false;
            chan1cursormenu.Visible = false;
            chan2cursormenu.Visible = false;
            chan3cursormenu.Visible = false;
            chan4cursormenu.Visible = false;
            chan5cursormenu.Visible = false;
            chan6cursormenu.Visible = false;
            chan7cursormenu.Visible = false;
            chan8cursormenu.Visible = false;
            chan9cursormenu.Visible = false;
            chan10cursormenu.Visible = false;
            chan11cursormenu.Visible = false;
            chan12cursormenu.Visible = false;
            chan13cursormenu.Visible = false;
            chan14cursormenu.Visible = false;
            chan15cursormenu.Visible = false;
            chan16cursormenu.Visible = false;
            chan17cursormenu.Visible = false;
            chan18cursormenu.Visible = false;

            chan1cursormenu.Checked = false;
            chan2cursormenu.Checked = false;
            chan3cursormenu.Checked = false;
            chan4cursormenu.Checked = false;
            chan5cursormenu.Checked = false;
            chan6cursormenu.Checked = false;
            chan7cursormenu.Checked = false;
            chan8cursormenu.Checked = false;
            chan9cursormenu.Checked = false;
            chan10cursormenu.Checked = false;
            chan11cursormenu.Checked = false;
            chan12cursormenu.Checked = false;
            chan13cursormenu.Checked = false;
            chan14cursormenu.Checked = false;
            chan15cursormenu.Checked = false;
            chan16cursormenu.Checked = false;
            chan17cursormenu.Checked = false;
            chan18cursormenu.Checked = false;

            autocursormenu.Checked = true;
            multicursortextdisplaylabel.Visible = false;

            Int32 i = 0;
            // Each channel's scale, trace and gridline check boxes and its cursor label are hidden
            // and moved back to ChannelsBoxPosition[i]. Trace and gridline boxes are left checked;
            // scale boxes are unchecked.
            for (i = 0; i < MaxChannels; i++)
            {
                ((CheckBox)channelsScalelistBox.Items[i]).Enabled = false;
                ((CheckBox)channelsScalelistBox.Items[i]).Visible = false;
                ((CheckBox)channelsScalelistBox.Items[i]).Checked = false;
                ((CheckBox)channelsScalelistBox.Items[i]).Location = ChannelsBoxPosition[i];
                ((CheckBox)channelstracelistBox.Items[i]).Enabled = false;
                ((CheckBox)channelstracelistBox.Items[i]).Visible = false;
                ((CheckBox)channelstracelistBox.Items[i]).Checked = true;
                ((CheckBox)channelstracelistBox.Items[i]).BackColor = Color.LightGray;
                ((CheckBox)channelstracelistBox.Items[i]).Location = ChannelsBoxPosition[i];
                ((CheckBox)channelsgridlinelistBox.Items[i]).Enabled = false;
                ((CheckBox)channelsgridlinelistBox.Items[i]).Visible = false;
                ((CheckBox)channelsgridlinelistBox.Items[i]).Checked = true;
                ((CheckBox)channelsgridlinelistBox.Items[i]).Location = ChannelsBoxPosition[i];
                ((Label)cursorvalslistBox.Items[i]).Visible = false;
                ((Label)cursorvalslistBox.Items[i]).Location = ChannelsBoxPosition[i];
            }
            // Cursor information is hidden through ShowCursorInfor before the list itself is made
            // invisible below.
            if (cursorvalslistBox.Visible)
                ShowCursorInfor(false);
            channelsScalelistBox.Visible = false;
            yaxislabel.Visible = false;
            channelstracelistBox.Visible = false;
            channelsgridlinelistBox.Visible = false;
            gridlabel.Visible = false;
            tracevisiblecheckBox.Visible = false;
            cursorlabel.Visible = false;
            cursorvalslistBox.Visible = false;

            if (ProgressBarDlg != null)
            {
                ProgressBarDlg.Dispose();
                ProgressBarDlg = null;
            }


            // Clearing ChannelsSetup lets UpdateStatisticsPage add the "Channel n" keys again on
            // the next load.
            ChannelsSetup.Clear();
            dataGrid.SuspendLayout();

            // The database is released and the data grid unbound, so the next load supplies a new
            // MyDB.
            if (MyDB != null)
            {
                MyDB.Dispose();
                MyDB = null;
            }

            dataGrid.DataSource = null;

            dataGrid.ResumeLayout();

            savebtn.Enabled = false;

            columnCheckedListBox.Items.Clear();

            dataTablePanel.Enabled = false;
            MKTChannelscomboBox.Items.Clear();
            mkttextBox.Text = "";
            // Each channel's summary is reset: Valid false, Min 999998, Max -999998, Total and
            // Count zero. UpdateStatisticsPage lists no row for a channel until Valid is set
            // again.
            for (i = 0; i < MaxChannels; i++)
            {
                ChannelUnits[i] = "";
                ChannelTags[i] = "";
                m_ChanTableSummary[i].Valid = false;
                m_ChanTableSummary[i].Min = 999998;
                m_ChanTableSummary[i].Max = -999998;
                m_ChanTableSummary[i].Total = 0;
                m_ChanTableSummary[i].Count = 0;
                // Each channel page's plot data and channels are cleared before the page is
                // disposed. Both the page and its tab are set to null.
                if (ChannelPages[i] != null)
                {
                    ChannelPages[i].channelPlot.ClearAllData();
                    ChannelPages[i].channelPlot.Channels.Clear();
                    ChannelPages[i].Dispose();
                    ChannelPages[i] = null;
                }
                if (ChannelTabPages[i] != null)
                {
                    ChannelTabPages[i].Dispose();
                    ChannelTabPages[i] = null;
                }
                ((CheckBox)channelstracelistBox.Items[i]).Text = "Chan " + (i + 1).ToString();
                // This sits inside the channel loop, but the null check means the summary grid is
                // disposed only on the first pass.
                if (m_SummaryGrid != null)
                {
                    m_SummaryGrid.Dispose();
                    m_SummaryGrid = null;
                }
            }
            // clear up the statisticTabControl
            for (i = 0; i < this.statisticsTabControl.TabPages.Count; i++)
            {
                this.statisticsTabControl.TabPages[i].Controls.Clear();
                this.statisticsTabControl.TabPages[i].Dispose();
            }
            this.statisticsTabControl.TabPages.Clear();
            this.statisticsTabControl.Visible = false;

            searchButton.Enabled = false;
            // The print buttons are disabled only when the data-table tab and its first inner tab
            // are both selected.
            if (this.viewTabControl.SelectedTab == dttabPage)
            {
                if (datatabControl.SelectedIndex == 0)
                {
                    printtablebtn.Enabled = false;
                    printPreviewbtn.Enabled = false;
                }
            }
            // reset the plot (axes, cursors, and so on)
            SetupPlot();

            // The annotation file name is cleared and every annotation slot's channel is set to
            // -1.
            m_GraphAnnotationFileName = "";
            for (i = 0; i < m_GraphAnnotations.Length; i++)
            {
                m_GraphAnnotations[i].chanNum = -1;
            }
            graphrealdatelabel.Visible = false;
            graphDatelabel.Visible = false;

            // m_MaxMinChannelS is reset with the same ±999998 values used for the channel
            // summaries.
            ResetHpoints();
            ShiftKeyDown = false;
            m_MaxMinChannelS.chanIndex = -1;
            m_MaxMinChannelS.XMaximum = -1;
            m_MaxMinChannelS.XMaxVal = -999998;
            m_MaxMinChannelS.XMinVal = 999998;
            m_MaxMinChannelS.UnitTag = "";
            m_MaxMinChannelS.FileName = "";
            m_TraceTimeFrame.Clear();
            // The scroll bar goes back to 0 and the time-block buttons to their start state:
            // previous and next enabled, forward disabled.
            graphhScrollBar.Value = 0;
            prevtimeblockBtn.Enabled = true;
            nexttimeblockBtn.Enabled = true;
            forwardBtn.Enabled = false;

            // File position, displayed row and all print row and column selections are cleared.
            m_FilePosition = 0;
            m_DisplayedRow = 0;
            m_PrintSelectedRows.Clear();
            m_PrintSelectedColumns.Clear();
            m_PrintTagRows.Clear();
            m_PrintTagColumns.Clear();
            m_PrintPreviewFromPrintButton = false;
            editEx8.Text = "";

            // The FTP keep-alive timer is stopped and the selected file list and its size and
            // count totals are cleared.
            sampleratevaluelabel.Text = "00:00:00:00";
            ftpkeepalivetimer.Enabled = false;
            m_FTPKeepAlive = false;
            m_FTPManagerActivityTextBox.Clear();
            m_SelectedFiles.FileNames.Clear();
            m_SelectedFiles.FileSizes.Clear();
            m_SelectedFiles.TotalSize = 0;
            m_SelectedFiles.FinishFileCount = 0;
            // A collection is forced after the plots, pages and database have been released.
            GC.Collect();
        }

        /// <summary>
        /// Zooms the x-axis to one whole trace time frame. The button stays disabled while this
        /// runs. With exactly one frame the axis fits all data. Otherwise the target frame depends
        /// on where the axis Min lies compared with the frames in m_TraceTimeFrame, and frames with
        /// end not greater than start are skipped.
        /// </summary>
        private void zoomAllButton_Click(object sender, System.EventArgs e)
        {
            zoomAllButton.Enabled = false;
            selectButton.Enabled = true;

            if (Selected == 1)
            {
                penButton.Enabled = true;
                dataChartPlot.ToolBarAdapter.DoButtonClickAxesScroll();
            }

            if (Selected == 4)
            {
                zoomWindowButton.Enabled = true;
                dataChartPlot.ToolBarAdapter.DoButtonClickSelect();
            }

            try
            {
                Int32 i = 0;
                // A Count of 0 makes the index below -1, which throws, and the catch leaves the
                // axis unchanged. The same happens when a search finds no frame with end > start.
                if (m_TraceTimeFrame.Count == 1)
                {
                    ((PlotAxis)dataChartPlot.XAxes[0]).Tracking.ZoomToFitAll();
                }
                else if (((PlotAxis)dataChartPlot.XAxes[0]).Min >= ((S_TraceTime)m_TraceTimeFrame[m_TraceTimeFrame.Count - 1]).end)
                {
                    // With the axis at or past the last frame's end, the search runs backward to
                    // the last frame with end > start.
                    for (i = m_TraceTimeFrame.Count - 1; i >= 0; i--)
                    {
                        if (((S_TraceTime)m_TraceTimeFrame[i]).end > ((S_TraceTime)m_TraceTimeFrame[i]).start)
                        {
                            break;
                        }
                    }
                    ((PlotAxis)dataChartPlot.XAxes[0]).Min = ((S_TraceTime)m_TraceTimeFrame[i]).start;
                    ((PlotAxis)dataChartPlot.XAxes[0]).Span = ((S_TraceTime)m_TraceTimeFrame[i]).end - ((S_TraceTime)m_TraceTimeFrame[i]).start;
                }
                else
                {
                    // With the axis at or before the first frame's start, the search runs forward
                    // to the first frame with end > start.
                    if (((PlotAxis)dataChartPlot.XAxes[0]).Min <= ((S_TraceTime)m_TraceTimeFrame[0]).start)
                    {
                        for (i = 0; i < m_TraceTimeFrame.Count; i++)
                        {
                            if (((S_TraceTime)m_TraceTimeFrame[i]).end > ((S_TraceTime)m_TraceTimeFrame[i]).start)
                            {
                                break;
                            }
                        }
                        ((PlotAxis)dataChartPlot.XAxes[0]).Min = ((S_TraceTime)m_TraceTimeFrame[i]).start;
                        ((PlotAxis)dataChartPlot.XAxes[0]).Span = ((S_TraceTime)m_TraceTimeFrame[i]).end - ((S_TraceTime)m_TraceTimeFrame[i]).start;
                    }
                    else
                    {
                        // Otherwise i is the first frame whose start or end lies right of the axis
                        // Min, and j is the first frame from i onward with end > start. Example:
                        // frames [0,10], [10,10], [20,30] and Min 15 give i = 2 and j = 2, so the
                        // axis shows Min 20, Span 10.
                        for (i = 0; i < m_TraceTimeFrame.Count; i++)
                        {
                            S_TraceTime str = (S_TraceTime)m_TraceTimeFrame[i];
                            if (((PlotAxis)dataChartPlot.XAxes[0]).Min < str.start || ((PlotAxis)dataChartPlot.XAxes[0]).Min < str.end)
                            {
                                break;
                            }
                        }
                        Int32 j;
                        for (j = i; j < m_TraceTimeFrame.Count; j++)
                        {
                            if (((S_TraceTime)m_TraceTimeFrame[j]).end > ((S_TraceTime)m_TraceTimeFrame[j]).start)
                            {
                                break;
                            }
                        }
                        ((PlotAxis)dataChartPlot.XAxes[0]).Min = ((S_TraceTime)m_TraceTimeFrame[j]).start;
                        ((PlotAxis)dataChartPlot.XAxes[0]).Span = ((S_TraceTime)m_TraceTimeFrame[j]).end - ((S_TraceTime)m_TraceTimeFrame[j]).start;
                    }

                }
            }
            catch
            {
                // do nothing if there is error
            }


            // Mode 5 marks zoom-all as the last action. The plot takes focus and the normal cursor
            // returns.
            Selected = 5;
            dataChartPlot.Focus();
            dataChartPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;

            zoomAllButton.Enabled = true;
        }

        /// <summary>
        /// A disabled zoom-box button means mode 4 is active, so it is left first. The pen button
        /// then disables itself while axis zoom is active as mode 1.
        /// </summary>
        private void penButton_Click(object sender, System.EventArgs e)
        {
            selectButton.Enabled = true;
            if (!zoomWindowButton.Enabled)
            {
                zoomWindowButton.Enabled = true;
                dataChartPlot.ToolBarAdapter.DoButtonClickSelect();
            }

            penButton.Enabled = false;
            dataChartPlot.ToolBarAdapter.DoButtonClickAxesZoom();
            Selected = 1;

            dataChartPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Cross;
        }

        /// <summary>
        /// Leaves mode 1 or 4 and returns to plain select mode 0. The select button stays disabled
        /// while this mode is active.
        /// </summary>
        private void selectButton_Click(object sender, System.EventArgs e)
        {
            penButton.Enabled = true;
            zoomWindowButton.Enabled = true;
            if (Selected == 1)
            {
                dataChartPlot.ToolBarAdapter.DoButtonClickAxesScroll();
            }

            if (Selected == 4)
            {
                dataChartPlot.ToolBarAdapter.DoButtonClickSelect();
            }

            Selected = 0;

            dataChartPlot.Focus();
            dataChartPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;
            selectButton.Enabled = false;
        }

        /// <summary>
        /// Leaves mode 1 or 4 and then runs a single zoom-in step, recorded as mode 3.
        /// </summary>
        private void zoomInButton_Click(object sender, System.EventArgs e)
        {
            selectButton.Enabled = true;
            if (Selected == 1)
            {
                penButton.Enabled = true;
                dataChartPlot.ToolBarAdapter.DoButtonClickAxesScroll();
            }

            if (Selected == 4)
            {
                zoomWindowButton.Enabled = true;
                dataChartPlot.ToolBarAdapter.DoButtonClickSelect();
            }

            dataChartPlot.ToolBarAdapter.DoButtonClickZoomIn();

            Selected = 3;

            dataChartPlot.Focus();
            dataChartPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Leaves mode 1 or 4 and then runs a single zoom-out step, recorded as mode 2.
        /// </summary>
        private void zoomOutButton_Click(object sender, System.EventArgs e)
        {
            selectButton.Enabled = true;
            if (Selected == 1)
            {
                penButton.Enabled = true;
                dataChartPlot.ToolBarAdapter.DoButtonClickAxesScroll();
            }

            if (Selected == 4)
            {
                zoomWindowButton.Enabled = true;
                dataChartPlot.ToolBarAdapter.DoButtonClickSelect();
            }

            dataChartPlot.ToolBarAdapter.DoButtonClickZoomOut();

            Selected = 2;

            dataChartPlot.Focus();
            dataChartPlot.DataViews[0].CursorSelectMode = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Only mode 1 needs leaving here, because the zoom-box button is disabled while mode 4 is
        /// active. The button stays disabled until another mode button re-enables it.
        /// </summary>
        private void zoomWindowButton_Click(object sender, EventArgs e)
        {
            selectButton.Enabled = true;
            if (Selected == 1)
            {
                penButton.Enabled = true;
                dataChartPlot.ToolBarAdapter.DoButtonClickAxesScroll();
            }

            zoomWindowButton.Enabled = false;
            dataChartPlot.ToolBarAdapter.DoButtonClickZoomBox();
            Selected = 4;
        }

        #endregion
    }
}
