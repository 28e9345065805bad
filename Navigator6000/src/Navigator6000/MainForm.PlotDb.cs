/*
 * Loads logged samples from the in-memory Point table onto the chart's channel traces, using the
 * Config table to set each channel's axis range, colours, tag and units. PlotDb walks the point
 * rows in order, switches to a new set of Config rows whenever a row's configuration ID changes,
 * and inserts pairs of null points where the sampling interval changes so the trace shows a break.
 * It then shows the scale, trace, gridline and cursor-value controls for each channel that ended
 * up with real data. GetTraceTimeFrame later splits a chosen trace into time frames at those null
 * pairs, and ChannelHasValidData decides whether a trace holds anything but nulls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Iocomp.Classes;

namespace Navigator6000
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Plots Point rows from startRow to the end and returns true, even when a time error
        /// stopped the load early and only part of the file was plotted; returns false only when an
        /// exception reaches the outer catch. Channel data lives in Point columns 4 to 21, one per
        /// channel, and each channel's alarm flag sits 18 columns further on, in columns 22 to 39.
        /// </summary>
        private bool PlotDb(int startRow)
        {
            int i = 0;

            // Chart updates are batched until EndUpdate, which both the success path and the catch
            // block call so the chart is never left in update mode.
            dataChartPlot.BeginUpdate();

            int j = 0;
            int iForChan = 0;

            // prePoint starts at the current time, so the first row's interval is meaningless; the
            // gap check below skips the first two rows for that reason.
            DateTime nextPoint = DateTime.Now;
            DateTime prePoint = nextPoint;
            DataTable pointtab = MyDB.MyDataSet.Tables["Point"];

            // cfl holds the active configuration ID and which channels it defines; ChannelVisible
            // keeps every channel seen under any configuration, because it is never reset when the
            // configuration changes.
            ConfigFromTable cfl = new ConfigFromTable();
            cfl.ChanAvailable = new bool[MaxChannels];

            bool[] ChannelVisible = {false, false, false, false, false, false, false, false, false, false, false,
                false, false, false, false, false, false, false};
            int configIndex = 0;
            TimeSpan ts = new TimeSpan(0, 0, 0, 0, 0);
            TimeSpan prevTs = ts;
            string cap = "";
            MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
            bool loadStopped = false;
            try
            {
                PlotChannelTrace[] traces = new PlotChannelTrace[MaxChannels];
                for (i = 0; i < MaxChannels; i++)
                {
                    traces[i] = dataChartPlot.Channels.Trace[i];
                }
                DataTable ConfigTable = MyDB.MyDataSet.Tables["Config"];
                // The unit tag is read from column 14 of the first Config row, and a stored "*" is
                // shown as an empty tag.
                if (ConfigTable.Rows.Count > 0)
                {
                    m_MaxMinChannelS.UnitTag = (string) ConfigTable.Rows[0][14];
                }
                if (m_MaxMinChannelS.UnitTag == "*")
                {
                    m_MaxMinChannelS.UnitTag = "";
                }
                unittagbox.Text = m_MaxMinChannelS.UnitTag;


                // Applies the leading run of Config rows that share the first row's ID, stopping
                // at the first row with another ID. configIndex is left on that row so the point
                // loop can resume the search there.
                for (j = 0; j < ConfigTable.Rows.Count; j++)
                {
                    configIndex = j;
                    if (j == 0)
                    {
                        cfl.ID = (UInt16) ConfigTable.Rows[j][1];
                    }
                    else if ((UInt16) ConfigTable.Rows[j][1] != cfl.ID)
                    {
                        break;
                    }

                    // Column 4 is a 1-based channel number, so channel 1 maps to array slot 0; a
                    // value of 0 would index -1 and throw into the outer catch.
                    byte Index = (byte) ConfigTable.Rows[j][4];
                    cfl.ChanAvailable[Index - 1] = true; //not zero based
                    ChannelVisible[Index - 1] = true;
                    float Min = (float) ConfigTable.Rows[j][5];
                    float Max = (float) ConfigTable.Rows[j][7];

                    // set the min and max for the Y axe 
                    dataChartPlot.YAxes[Index - 1].Min = Min;

                    // The axis range is stored as Min plus Span, so Min 10 and Max 50 give a span
                    // of 40.
                    dataChartPlot.YAxes[Index - 1].Span = Max - Min;
                    string colorText = (string) ConfigTable.Rows[j][11];
                    // The colour is stored as the text of an ARGB integer. Rebuilding it from R, G
                    // and B alone drops the alpha byte, so every channel and alarm colour is drawn
                    // fully opaque.
                    Color chanColor = Color.FromArgb(Convert.ToInt32(colorText));
                    dataChartPlot.Channels.Trace[Index - 1].Color = Color.FromArgb(chanColor.R, chanColor.G,
                        chanColor.B);
                    ChannelsProperty[Index - 1].chanColor = Color.FromArgb(chanColor.R, chanColor.G, chanColor.B);
                    dataChartPlot.YAxes[Index - 1].Color = Color.FromArgb(chanColor.R, chanColor.G, chanColor.B);
                    colorText = (string) ConfigTable.Rows[j][13];
                    Color AlarmColor = Color.FromArgb(Convert.ToInt32(colorText));
                    ChannelAlarmPen[Index - 1].Color = Color.FromArgb(AlarmColor.R, AlarmColor.G, AlarmColor.B);
                    ChannelAlarmMarker[Index - 1].Fill.Pen.Color = ChannelAlarmPen[Index - 1].Color;
                    ChannelAlarmMarker[Index - 1].Fill.Brush.SolidColor = ChannelAlarmPen[Index - 1].Color;
                    ChannelsProperty[Index - 1].alarmColor = Color.FromArgb(AlarmColor.R, AlarmColor.G,
                        AlarmColor.B);

                    ChannelTags[Index - 1] = (string) ConfigTable.Rows[j][8];
                    ChannelUnits[Index - 1] = (string) ConfigTable.Rows[j][9];
                }

                // When the first pass ends on the last Config row, configIndex is moved past the
                // end so a later configuration search starts with nothing left to read.
                if (configIndex == ConfigTable.Rows.Count - 1)
                {
                    configIndex = ConfigTable.Rows.Count;
                }

                // m_DisplayedRow tracks the row being processed, including rows later skipped as
                // duplicates.
                for (j = startRow; j < pointtab.Rows.Count; j++)
                {
                    m_DisplayedRow = j;

                    UInt16 ID = (UInt16) pointtab.Rows[j][1];
                    bool FirstConfigFound = true;
                    // A different ID means the logger switched configuration. The matching Config
                    // rows are expected to start at configIndex; if the row there has another ID,
                    // the search stops at once and cfl keeps the old ID and channels.
                    if (ID != cfl.ID) // new configuration
                    {
                        // find the next record in config table with the new configuration id
                        for (i = configIndex; i < ConfigTable.Rows.Count; i++)
                        {
                            configIndex = i;
                            if ((UInt16) ConfigTable.Rows[i][1] != ID)
                            {
                                break;
                            }
                            // On the first matching Config row, every channel is marked
                            // unavailable, so only channels listed under the new ID are plotted
                            // from here on.
                            if (FirstConfigFound)
                            {
                                FirstConfigFound = false;
                                cfl.ID = ID;
                                for (int ijj = 0; ijj < MaxChannels; ijj++)
                                {
                                    cfl.ChanAvailable[ijj] = false;
                                }
                            }


                            if (!FirstConfigFound)
                            {
                                byte Index = (byte) ConfigTable.Rows[i][4];
                                cfl.ChanAvailable[Index - 1] = true; //not zero based
                                ChannelVisible[Index - 1] = true;
                                float Min = (float) ConfigTable.Rows[i][5];
                                float Max = (float) ConfigTable.Rows[i][7];

                                // set the min and max for the Y axes only if new value is different than existing
                                if ((Min != dataChartPlot.YAxes[Index - 1].Min) ||
                                    (Max != dataChartPlot.YAxes[Index - 1].Max))
                                {
                                    // Axes are only rescaled when the range really changes, which
                                    // leaves any zoom on an unchanged axis as it is.
                                    dataChartPlot.YAxes[Index - 1].Min = Min;
                                    dataChartPlot.YAxes[Index - 1].Span = Max - Min;
                                }
                                string colorText = (string) ConfigTable.Rows[i][11];
                                Color chanColor = Color.FromArgb(Convert.ToInt32(colorText));
                                dataChartPlot.Channels.Trace[Index - 1].Color = Color.FromArgb(chanColor.R, chanColor.G,
                                    chanColor.B);
                                ChannelsProperty[Index - 1].chanColor = Color.FromArgb(chanColor.R, chanColor.G,
                                    chanColor.B);
                                dataChartPlot.YAxes[Index - 1].Color = Color.FromArgb(chanColor.R, chanColor.G,
                                    chanColor.B);
                                colorText = (string) ConfigTable.Rows[i][13];
                                Color AlarmColor = Color.FromArgb(Convert.ToInt32(colorText));
                                ChannelAlarmPen[Index - 1].Color = Color.FromArgb(AlarmColor.R, AlarmColor.G,
                                    AlarmColor.B);
                                ChannelAlarmMarker[Index - 1].Fill.Pen.Color = ChannelAlarmPen[Index - 1].Color;
                                ChannelAlarmMarker[Index - 1].Fill.Brush.SolidColor = ChannelAlarmPen[Index - 1].Color;
                                ChannelsProperty[Index - 1].alarmColor = Color.FromArgb(AlarmColor.R, AlarmColor.G,
                                    AlarmColor.B);

                                ChannelTags[Index - 1] = (string) ConfigTable.Rows[i][8];
                                ChannelUnits[Index - 1] = (string) ConfigTable.Rows[i][9];
                            }
                        }
                    }

                    string time = (string) pointtab.Rows[j][2];

                    // The time text ends in ":milliseconds" after the clock time, so the last
                    // colon splits it; for a clock part "12:30:45:250" this gives h_m_s ending
                    // "12:30:45" and mss "250".
                    int idx = time.LastIndexOf(':');
                    string h_m_s = time.Substring(0, idx);
                    string mss = time.Substring(idx + 1);
                    int millisecond = Convert.ToInt16(mss);
                    string ymd = h_m_s.Substring(0, h_m_s.LastIndexOf(' '));
                    int month, day, year;
                    GetCorrectDateFormat(ymd, out month, out day, out year);
                    // The date part is reordered into month/day/year with two-digit month and day,
                    // for example month 3 and day 7 become "03/07/", and parsed with
                    // DefaultCulture so the result doesn't depend on the user's locale settings.
                    string ymdhms = month.ToString("D2") + "/" + day.ToString("D2") + "/" + year + " " +
                                    h_m_s.Substring(h_m_s.LastIndexOf(' ') + 1);
                    nextPoint = DateTime.Parse(ymdhms, DefaultCulture);
                    nextPoint = nextPoint.AddMilliseconds(millisecond);


                    prevTs = ts;
                    // ts is the interval since the last plotted point and is compared with each
                    // trace's last interval in the gap check.
                    ts = nextPoint - prePoint;
                    // A row with the same timestamp as the previous plotted row is skipped
                    // entirely, including the DoEvents call at the bottom of the loop.
                    if (nextPoint == prePoint)
                    {
                        continue;
                    }
                    prePoint = nextPoint;
                    
                    
                    
                    // The gap check needs at least two earlier points with real intervals, so it
                    // starts from the third row after startRow.
                    if (j != startRow)
                    {
                        TimeSpan localTspan = new TimeSpan(0, 0, 0, 0, 1);

                        // this checks if the time has skipped 2 ticks. Then the channels must have a NULL value
                        if (j != startRow + 1)
                        {
                            // Loops channels 0 to 17 through data columns 4 to 21. A break below
                            // leaves this loop, so once one channel triggers it, the remaining
                            // channels are not checked for this row.
                            for (iForChan = 4; iForChan <= 21; iForChan++)
                            {
                                if (cfl.ChanAvailable[iForChan - 4])
                                {
                                    if (traces[iForChan - 4].Count >= 2)
                                    {
                                        // A null second-to-last point means a gap was just
                                        // inserted and the newest point follows it; its interval
                                        // would not be a real sample interval, so checking stops
                                        // here.
                                        if (traces[iForChan - 4][traces[iForChan - 4].Count - 2].Null)
                                        {
                                            break;
                                        }
                                        var last =
                                            DateTime.FromOADate(traces[iForChan - 4][traces[iForChan - 4].Count - 1].X);
                                        var preLast =
                                            DateTime.FromOADate(traces[iForChan - 4][traces[iForChan - 4].Count - 2].X);
                                        var LocalTsLast = last - preLast;
                                        // Any change of interval, longer or shorter, inserts a
                                        // gap. With 1 s samples, a last point at 10:00:05 and a
                                        // new point at 10:00:08 (ts 3 s), nulls go in at
                                        // 10:00:05.001 and 10:00:07.999. Errors while adding nulls
                                        // are ignored.
                                        if (ts != LocalTsLast)
                                        {
                                            try
                                            {
                                                traces[iForChan - 4].AddNull(last.AddMilliseconds(1));
                                                traces[iForChan - 4].AddNull(nextPoint.Subtract(localTspan));
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Only channels defined by the current configuration are read; other columns
                    // in the row are ignored.
                    for (iForChan = 4; iForChan <= 21; iForChan++)
                    {
                        if (cfl.ChanAvailable[iForChan - 4])
                        {
                            float val = (float) pointtab.Rows[j][iForChan];

                            // Values below either limit are plotted as zero rather than dropped.
                            if (val < OverRangeVal || val < UnderRangeVal) // filter overranged values
                            {
                                val = 0;
                            }
                            // NaN values add no point, so the trace simply has no sample at that
                            // time.
                            if (val.ToString() == "NaN")
                            {
                                ;
                            }
                            else
                            {
                                byte alarm = (byte) pointtab.Rows[j][iForChan + 18];
                                try
                                {
                                    // If adding the point fails, the user is warned, the progress
                                    // dialog is closed and loadStopped ends both loops. The rows
                                    // plotted so far stay on the chart and PlotDb still returns
                                    // true.
                                    traces[iForChan - 4].AddXY(nextPoint, (double) val);
                                }
                                catch
                                {
                                    MessageBox.Show("Time discontinuity in file. Loading partial file",
                                        cap, messageBoxButtons,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                                    if (ProgressBarDlg != null)
                                    {
                                        // after the exception has occurred destroy the progress bar dialog
                                        ProgressBarDlg.Close();
                                        ProgressBarDlg.Dispose();
                                    }
                                    loadStopped = true;
                                    break;
                                }

                                int last_idx = traces[iForChan - 4].Count - 1;
                                // A non-zero alarm byte restyles only the point just added, using
                                // the channel's alarm pen and marker set from Config column 13.
                                if (alarm != 0)
                                {
                                    traces[iForChan - 4][last_idx].Trace = ChannelAlarmPen[iForChan - 4];
                                    traces[iForChan - 4][last_idx].Marker = ChannelAlarmMarker[iForChan - 4];
                                }
                            }
                        }
                    }

                    if (loadStopped)
                    {
                        break;
                    }

                    // Lets pending window messages run between rows so the form and progress
                    // dialog keep responding during a long load.
                    Application.DoEvents();
                }

                // In PointTag label mode, the trace checkboxes show each channel's tag instead of
                // their default text.
                if (m_ChanLabel == "PointTag")
                {
                    for (i = 0; i < traces.Length; i++)
                    {
                        ((CheckBox) channelstracelistBox.Items[i]).Text = ChannelTags[i];
                    }
                }

                //Enable display scale for each channel that has data
                bool FirstScaleVisible = false;
                int ScalePositionNumber = 0;
                // Traces holding only nulls, such as gap markers with no samples, are cleared so
                // their count drops to zero and they are treated as empty below.
                for (i = 0; i < traces.Length; i++)
                {
                    // make sure that the trace is still valid. If not, then clear the trace and the
                    // count goes back to zero
                    if (traces[i].Count > 0)
                    {
                        if (!ChannelHasValidData(traces[i]))
                        {
                            traces[i].Clear();
                        }
                    }
                    // Each shown channel's controls take the next free slot in
                    // ChannelsBoxPosition, so shown channels are packed together; for example, if
                    // only channels 2 and 5 have data, they use slots 0 and 1.
                    if (ChannelVisible[i] && traces[i].Count > 0 && ChannelHasValidData(traces[i]))
                    {
                        ((CheckBox) channelsScalelistBox.Items[i]).Enabled = true;
                        ((CheckBox) channelsScalelistBox.Items[i]).Visible = true;
                        ((CheckBox) channelsScalelistBox.Items[i]).Location = ChannelsBoxPosition[ScalePositionNumber];
                        ((CheckBox) channelstracelistBox.Items[i]).Enabled = true;
                        ((CheckBox) channelstracelistBox.Items[i]).Visible = true;
                        ((CheckBox) channelstracelistBox.Items[i]).BackColor = traces[i].Color;
                        ((CheckBox) channelstracelistBox.Items[i]).Location = ChannelsBoxPosition[ScalePositionNumber];
                        ((CheckBox) channelstracelistBox.Items[i]).Checked = true;
                        ((CheckBox) channelsgridlinelistBox.Items[i]).Enabled = true;
                        ((CheckBox) channelsgridlinelistBox.Items[i]).Visible = true;
                        ((CheckBox) channelsgridlinelistBox.Items[i]).Location = ChannelsBoxPosition[ScalePositionNumber];
                        ((CheckBox) channelsgridlinelistBox.Items[i]).Checked = true;

                        ((Label) cursorvalslistBox.Items[i]).Location = ChannelsBoxPosition[ScalePositionNumber];
                        ((Label) cursorvalslistBox.Items[i]).Visible = true;
                        ((Label) cursorvalslistBox.Items[i]).Text = "";
                        ScalePositionNumber++;

                        if (m_AutoScale)
                        {
                            dataChartPlot.YAxes[i].Tracking.ZoomToFitAll();
                        }

                        // The axis title is the unit, extended with " - tag" in PointTag mode.
                        dataChartPlot.YAxes[i].TitleText = ChannelUnits[i];
                        if (m_ChanLabel == "PointTag")
                        {
                            dataChartPlot.YAxes[i].TitleText = ChannelUnits[i] + " - " + ChannelTags[i];
                        }

                        // Only the first shown channel's Y axis and title are made visible and its
                        // scale box checked; the other shown channels start with hidden axes.
                        if (!FirstScaleVisible)
                        {
                            dataChartPlot.YAxes[i].Visible = true;
                            dataChartPlot.YAxes[i].Title.Visible = true;
                            FirstScaleVisible = true;
                            ((CheckBox) channelsScalelistBox.Items[i]).Checked = true;
                        }
                        else
                        {
                            dataChartPlot.YAxes[i].Visible = false;
                            dataChartPlot.YAxes[i].Title.Visible = false;
                        }
                    }
                    else
                    {
                        // Channels with no data, or not defined by any configuration, get a hidden
                        // axis and an unchecked scale box.
                        dataChartPlot.YAxes[i].Visible = false;
                        dataChartPlot.YAxes[i].Title.Visible = false;
                        ((CheckBox) channelsScalelistBox.Items[i]).Checked = false;
                    }
                }

                channelsScalelistBox.Visible = true;
                yaxislabel.Visible = true;

                channelstracelistBox.Visible = true;
                channelsgridlinelistBox.Visible = true;
                gridlabel.Visible = true;

                tracevisiblecheckBox.Visible = true;

                // The menu item for the data text view is only made visible after a load reaches
                // the end without an exception.
                dataChartPlot.EndUpdate();
                datatextmenuItem.Visible = true;

                return true;
            }
            catch (Exception ex)
            {
                dataChartPlot.EndUpdate();
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// In PointTag mode, appends "-tag" to the Point column name of each channel with a
        /// non-empty tag. Nothing checks for an earlier call, so each call appends the tag again.
        /// </summary>
        private void ChangeChanColumnCaption()
        {
            if (m_ChanLabel == "PointTag")
            {
                for (int i = 0; i < MaxChannels; i++)
                {
                    if (ChannelTags[i] != "")
                    {
                        DataColumn col = MyDB.MyDataSet.Tables["Point"].Columns[i + 4];
                        col.ColumnName = col.ColumnName + "-" + ChannelTags[i];
                    }
                }
            }
        }

        /// <summary>
        /// Estimates the sample interval from the Point table's timestamps, parsed the same way
        /// PlotDb parses them. Returns the last interval it measured. With fewer than two rows, or
        /// when parsing fails before the first interval, it returns zero.
        /// </summary>
        private TimeSpan GetSampleRate()
        {
            int samecount = 0;
            TimeSpan LastTs = new TimeSpan(0, 0, 0, 0, 0);
            TimeSpan hold = new TimeSpan(0, 0, 0, 0, 0);
            try
            {
                DataTable pointtab = MyDB.MyDataSet.Tables["Point"];
                // Rows are taken in separate pairs (0,1), (2,3) and so on, because i advances once
                // inside the body and once more at the end. Intervals across a pair boundary are
                // never measured.
                for (int i = 0; i < pointtab.Rows.Count;)
                {
                    string tmpPStr = (string) pointtab.Rows[i][2];
                    string tmpMs = tmpPStr.Substring(tmpPStr.LastIndexOf(":") + 1);
                    int ms = short.Parse(tmpMs);
                    tmpPStr = tmpPStr.Substring(0, tmpPStr.LastIndexOf(':'));
                    string tmpStr = tmpPStr.Substring(0, tmpPStr.LastIndexOf(' '));
                    int month, day, year;
                    GetCorrectDateFormat(tmpStr, out month, out day, out year);
                    string nextymdhmds = month.ToString("D2") + "/" + day.ToString("D2") + "/" + year + " " +
                                         tmpPStr.Substring(tmpPStr.LastIndexOf(' ') + 1);
                    DateTime CurrentPointTime = DateTime.Parse(nextymdhmds, DefaultCulture);
                    CurrentPointTime = CurrentPointTime.AddMilliseconds(ms);
                    i++;
                    if (i >= pointtab.Rows.Count)
                    {
                        break;
                    }
                    tmpPStr = (string) pointtab.Rows[i][2];
                    tmpMs = tmpPStr.Substring(tmpPStr.LastIndexOf(":") + 1);
                    ms = short.Parse(tmpMs);
                    tmpPStr = tmpPStr.Substring(0, tmpPStr.LastIndexOf(':'));
                    tmpStr = tmpPStr.Substring(0, tmpPStr.LastIndexOf(' '));
                    GetCorrectDateFormat(tmpStr, out month, out day, out year);
                    nextymdhmds = month.ToString("D2") + "/" + day.ToString("D2") + "/" + year + " " +
                                  tmpPStr.Substring(tmpPStr.LastIndexOf(' ') + 1);
                    DateTime NextPointTime = DateTime.Parse(nextymdhmds, DefaultCulture);
                    NextPointTime = NextPointTime.AddMilliseconds(ms);
                    LastTs = NextPointTime.Subtract(CurrentPointTime);

                    // A new run starts by taking the current interval as the reference, so the
                    // first pair of a run counts as one match.
                    if (samecount == 0)
                    {
                        hold = LastTs;
                    }

                    // A pair whose interval matches the reference extends the run. A different
                    // interval resets the count to zero, so the next pair starts a new reference.
                    if (hold.TotalSeconds == LastTs.TotalSeconds)
                    {
                        samecount++;
                        i++;
                        hold = LastTs;
                    }
                    else
                    {
                        samecount = 0;
                        i++;
                    }

                    // Ten matching pairs in a row, for example rows 0 to 19 all 1 s apart, stop
                    // the search and return 1 s. Otherwise the search runs to the end of the
                    // table.
                    if (samecount == 10)
                    {
                        break;
                    }
                }
            }
            catch
            {
            }

            return LastTs;
        }

        /// <summary>
        /// Splits the trace of m_MaxMinChannelS.chanIndex into time frames separated by the null
        /// pairs PlotDb inserts, appending one start and end X value per frame to m_TraceTimeFrame.
        /// The list is not cleared here. Any exception, such as a null at index 0, ends the method
        /// with only the frames added so far.
        /// </summary>
        private void GetTraceTimeFrame()
        {
            int i;
            double prevx = 0;
            try
            {
                if (m_MaxMinChannelS.chanIndex == -1)
                {
                    return;
                }

                PlotChannelTrace Trace = dataChartPlot.Channels.Trace[m_MaxMinChannelS.chanIndex];
                // XMaximum is used as the point count bound. Each null is taken to start a pair,
                // so i jumps two places to the first real point after the gap, and prevx records
                // that point as the next frame's start.
                for (i = 0; i < m_MaxMinChannelS.XMaximum;)
                {
                    if (Trace[i].Null)
                    {
                        // The first frame runs from the trace's first point. It uses this branch
                        // only if m_TraceTimeFrame was empty on entry; otherwise the first frame
                        // starts at prevx, which is still 0.
                        if (m_TraceTimeFrame.Count == 0)
                        {
                            S_TraceTime iner = new S_TraceTime();
                            iner.start = Trace[0].X;
                            iner.end = Trace[i - 1].X;
                            m_TraceTimeFrame.Add(iner);

                            i += 2;
                            if (i < m_MaxMinChannelS.XMaximum)
                            {
                                prevx = Trace[i].X;
                            }
                        }
                        else
                        {
                            S_TraceTime iner = new S_TraceTime();
                            iner.start = prevx;
                            iner.end = Trace[i - 1].X;
                            m_TraceTimeFrame.Add(iner);

                            i += 2;
                            if (i < m_MaxMinChannelS.XMaximum)
                            {
                                prevx = Trace[i].X;
                            }
                        }
                    }
                    else
                    {
                        i++;
                    }
                }

                // A trace without gaps becomes a single frame spanning XMinVal to XMaxVal.
                if (m_TraceTimeFrame.Count == 0)
                {
                    S_TraceTime iner = new S_TraceTime();
                    iner.start = m_MaxMinChannelS.XMinVal;
                    iner.end = m_MaxMinChannelS.XMaxVal;
                    m_TraceTimeFrame.Add(iner);
                }
                else
                {
                    // The final frame runs from the point after the last null to XMaxVal. It is
                    // found by scanning backwards, and the scan stops before index 0.
                    for (i = (int) m_MaxMinChannelS.XMaximum - 1; i > 0; i--)
                    {
                        if (Trace[i].Null)
                        {
                            S_TraceTime iner = new S_TraceTime();
                            iner.start = Trace[i + 1].X;
                            iner.end = m_MaxMinChannelS.XMaxVal;
                            m_TraceTimeFrame.Add(iner);

                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true as soon as any point is not null. An empty trace, or one made only of gap
        /// markers, returns false.
        /// </summary>
        private bool ChannelHasValidData(PlotChannelTrace trace)
        {
            for (int j = 0; j < trace.Count; j++)
            {
                if (!trace[j].Null)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
