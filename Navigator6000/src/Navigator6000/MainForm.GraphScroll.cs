/*
 * Runs a timer-driven watchdog over three arrays of OPC server slots and handles the chart's
 * horizontal scroll bar, synchronisation check box and gap-to-gap time-block navigation. On each
 * tick, each active slot has a counter that grows while no data arrives and resets when
 * ReceiveData is set. Past a limit derived from UpdateRate, the slot is disconnected and
 * re-initialised. After three failed attempts the user is asked whether to retry, and the answer
 * also resets matching-Path slots in the other two arrays. The scroll and block handlers all move
 * dataChartPlot.XAxes[0].Min and keep graphhScrollBar, prevtimeblockBtn and nexttimeblockBtn in
 * step with it.
 */
using System;
using System.ComponentModel;
using Iocomp.Classes;

namespace Navigator6000
{
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        #region Methods
        /// <summary>
        /// Checks OpcServers, m_OpcRealTimeViewServers and m_RecordOpcServers in that order, using
        /// the same pattern for each. A reconnect attempt always ends with a break, so each array
        /// gets at most one attempt per tick, and slots after it wait until a later tick. Once
        /// ConnectionRetryCount exceeds 2 and the user answers No, the slot is skipped by the guard
        /// below on every later tick.
        /// </summary>
        private void supervisizetimer_Tick(object sender, EventArgs e)
        {
            // Shared loop index for the three passes; each pass resets it.
            int i = 0;
            /////////////////////////////////////////////////////////////////////////////////
            //supervisize connection of OpcServers
            if (runBtn.Text != "Run")
            {
                // The general server array is watched only while runBtn does not read "Run", and
                // its 50 slots are fixed here, unlike the other two arrays, which use
                // Max_RecordDataChart.
                for (i = 0; i < 50; i++)
                {
                    // Skipped slots are those with ServerID 255, those that already used up their
                    // retries, and those for which MsgNoConnectionShowed reports true against one
                    // of the other two arrays.
                    if (OpcServers[i].ServerID == 255 || OpcServers[i].ConnectionRetryCount > 2
                        || MsgNoConnectionShowed(m_OpcRealTimeViewServers, OpcServers, i)
                        || MsgNoConnectionShowed(m_RecordOpcServers, OpcServers, i))
                    {
                        continue;
                    }

                    // Recomputed every tick, so a changed UpdateRate takes effect immediately; for
                    // example, an UpdateRate of 2000 gives 2000 / 1000 * 2 + 9 = 13.
                    OpcServers[i].DataActivityEndCount = OpcServers[i].UpdateRate / 1000 * 2 + 9;
                    // Data arrived since the last tick: clear the flag so the next tick can tell
                    // whether more arrived, and restart the silence count.
                    if (OpcServers[i].ReceiveData)
                    {
                        OpcServers[i].ReceiveData = false;
                        OpcServers[i].DataActivityCount = 0;
                        continue;
                    }

                    OpcServers[i].DataActivityCount++;
                    // With an end count of 13, the counter must reach 14, so reconnection happens
                    // on the 14th tick in a row without data.
                    if (OpcServers[i].DataActivityCount > OpcServers[i].DataActivityEndCount)
                    {
                        // connection problem, init again...
                        OpcServers[i].m_MyClient[0]._Disconnect(OpcServers, i, false, false);
                        // The same two flags passed to _Disconnect are passed to InitServer, and
                        // they differ per array.
                        if (!InitServer(OpcServers, i, false, false))
                        {
                            OpcServers[i].ConnectionRetryCount++;
                            // Reached on the third failed InitServer, because the counter goes 1,
                            // 2, 3 and only 3 passes the check.
                            if (OpcServers[i].ConnectionRetryCount > 2)
                            {
                                // Pumps pending window messages before the modal dialog opens.
                                Application.DoEvents();
                                DialogResult dlgResult;
                                dlgResult = MessageBox.Show("Can't connect to " + OpcServers[i].Path + "\\"
                                + OpcServers[i].appID + ". Please make sure the device is connected" +
                                    ".\r\n\r\nDo you want to retry?", "No Connection",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                // Answering Yes clears the counters here and on the first slot
                                // with the same Path in each other array, so all three are watched
                                // again; answering No leaves the count above 2, so the guard skips
                                // this slot from now on.
                                if (dlgResult == DialogResult.Yes)
                                {
                                    OpcServers[i].ConnectionRetryCount = 0;
                                    for (int j = 0; j < Max_RecordDataChart; j++)
                                    {
                                        if (m_OpcRealTimeViewServers[j].Path == OpcServers[i].Path)
                                        {
                                            m_OpcRealTimeViewServers[j].ConnectionRetryCount = 0;
                                            m_OpcRealTimeViewServers[j].DataActivityCount = 0;
                                            break;
                                        }
                                    }
                                    for (int j = 0; j < Max_RecordDataChart; j++)
                                    {
                                        if (m_RecordOpcServers[j].Path == OpcServers[i].Path)
                                        {
                                            m_RecordOpcServers[j].ConnectionRetryCount = 0;
                                            m_RecordOpcServers[j].DataActivityCount = 0;
                                            break;
                                        }
                                    }
                                }

                                OpcServers[i].DataActivityCount = 0;
                                break;
                            }
                            else
                            {
                                // Failed, but retries remain: the count stays raised, and since
                                // DataActivityCount was not reset it is already past the end
                                // count, so the next tick with no data tries again.
                                break;
                            }
                        }
                        else
                        {
                            // Reconnected: the retry and silence counters start over.
                            OpcServers[i].ConnectionRetryCount = 0;
                            OpcServers[i].DataActivityCount = 0;
                            break;
                        }
                    }
                }
            }

            // The real-time view pass; apart from the array and flags, it only differs in that
            // matching Paths are looked up in OpcServers' 50 slots.
            for (i = 0; i < Max_RecordDataChart; i++)
            {
                if (m_OpcRealTimeViewServers[i].ServerID == 255 || m_OpcRealTimeViewServers[i].ConnectionRetryCount > 2
                    || MsgNoConnectionShowed(OpcServers, m_OpcRealTimeViewServers, i)
                    || MsgNoConnectionShowed(m_RecordOpcServers, m_OpcRealTimeViewServers, i))
                {
                    continue;
                }

                // Same limit as above, for example 13 for an UpdateRate of 2000.
                m_OpcRealTimeViewServers[i].DataActivityEndCount = m_OpcRealTimeViewServers[i].UpdateRate / 1000 * 2 + 9;
                if (m_OpcRealTimeViewServers[i].ReceiveData)
                {
                    m_OpcRealTimeViewServers[i].ReceiveData = false;
                    m_OpcRealTimeViewServers[i].DataActivityCount = 0;
                    continue;
                }

                m_OpcRealTimeViewServers[i].DataActivityCount++;
                if (m_OpcRealTimeViewServers[i].DataActivityCount > m_OpcRealTimeViewServers[i].DataActivityEndCount)
                {
                    // connection problem, init again...
                    m_OpcRealTimeViewServers[i].m_MyClient[0]._Disconnect(m_OpcRealTimeViewServers, i, false, true);
                    // This array passes false, true to both _Disconnect and InitServer.
                    if (!InitServer(m_OpcRealTimeViewServers, i, false, true))
                    {
                        m_OpcRealTimeViewServers[i].ConnectionRetryCount++;
                        // Third consecutive failure: ask the user, as in the first pass.
                        if (m_OpcRealTimeViewServers[i].ConnectionRetryCount > 2)
                        {
                            Application.DoEvents();
                            DialogResult dlgResult;
                            dlgResult = MessageBox.Show("Can't connect to " + m_OpcRealTimeViewServers[i].Path + "\\"
                            + m_OpcRealTimeViewServers[i].appID + ". Please make sure the device is connected" +
                                ".\r\n\r\nDo you want to retry?", "No Connection",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (dlgResult == DialogResult.Yes)
                            {
                                m_OpcRealTimeViewServers[i].ConnectionRetryCount = 0;
                                // Matching Path in the general array, searched over its fixed 50
                                // slots.
                                for (int j = 0; j < 50; j++)
                                {
                                    if (OpcServers[j].Path == m_OpcRealTimeViewServers[i].Path)
                                    {
                                        OpcServers[j].ConnectionRetryCount = 0;
                                        OpcServers[j].DataActivityCount = 0;
                                        break;
                                    }
                                }
                                for (int j = 0; j < Max_RecordDataChart; j++)
                                {
                                    if (m_RecordOpcServers[j].Path == m_OpcRealTimeViewServers[i].Path)
                                    {
                                        m_RecordOpcServers[j].ConnectionRetryCount = 0;
                                        m_RecordOpcServers[j].DataActivityCount = 0;
                                        break;
                                    }
                                }
                            }

                            // Cleared whatever the answer, so the slot starts a fresh silence
                            // count if it is checked again.
                            m_OpcRealTimeViewServers[i].DataActivityCount = 0;
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        m_OpcRealTimeViewServers[i].ConnectionRetryCount = 0;
                        m_OpcRealTimeViewServers[i].DataActivityCount = 0;
                        break;
                    }
                }
            }

            //supervisize connection of m_RecordOpcServers
            for (i = 0; i < Max_RecordDataChart; i++)
            {
                // The record pass uses the same guard, plus an extra one below for charts that are
                // not recording.
                if (m_RecordOpcServers[i].ServerID == 255 || m_RecordOpcServers[i].ConnectionRetryCount > 2
                    || MsgNoConnectionShowed(OpcServers, m_RecordOpcServers, i)
                    || MsgNoConnectionShowed(m_OpcRealTimeViewServers, m_RecordOpcServers, i))
                {
                    continue;
                }
                // A chart that exists but has recording switched off is not watched; a slot with
                // no chart is still watched.
                if (m_RecordDataCharts[i] != null && m_RecordDataCharts[i].m_recordWgt.m_RecordOn == false)
                {
                    continue;
                }

                // Same limit formula as the other two passes.
                m_RecordOpcServers[i].DataActivityEndCount = m_RecordOpcServers[i].UpdateRate / 1000 * 2 + 9;
                if (m_RecordOpcServers[i].ReceiveData)
                {
                    m_RecordOpcServers[i].ReceiveData = false;
                    m_RecordOpcServers[i].DataActivityCount = 0;
                    continue;
                }

                m_RecordOpcServers[i].DataActivityCount++;
                if (m_RecordOpcServers[i].DataActivityCount > m_RecordOpcServers[i].DataActivityEndCount)
                {
                    // connection problem, init again...
                    m_RecordOpcServers[i].m_MyClient[0]._Disconnect(m_RecordOpcServers, i, true, false);
                    // This array passes true, false to both _Disconnect and InitServer.
                    if (!InitServer(m_RecordOpcServers, i, true, false))
                    {
                        m_RecordOpcServers[i].ConnectionRetryCount++;
                        if (m_RecordOpcServers[i].ConnectionRetryCount > 2)
                        {
                            Application.DoEvents();
                            DialogResult dlgResult;
                            dlgResult = MessageBox.Show("Can't connect to " + m_RecordOpcServers[i].Path + "\\"
                            + m_RecordOpcServers[i].appID + ". Please make sure the device is connected" +
                                ".\r\n\r\nDo you want to retry?", "No Connection",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (dlgResult == DialogResult.Yes)
                            {
                                m_RecordOpcServers[i].ConnectionRetryCount = 0;
                                // Retry resets the matching Path slots in the general and
                                // real-time arrays.
                                for (int j = 0; j < 50; j++)
                                {
                                    if (OpcServers[j].Path == m_RecordOpcServers[i].Path)
                                    {
                                        OpcServers[j].ConnectionRetryCount = 0;
                                        OpcServers[j].DataActivityCount = 0;
                                        break;
                                    }
                                }
                                for (int j = 0; j < Max_RecordDataChart; j++)
                                {
                                    if (m_OpcRealTimeViewServers[j].Path == m_RecordOpcServers[i].Path)
                                    {
                                        m_OpcRealTimeViewServers[j].ConnectionRetryCount = 0;
                                        m_OpcRealTimeViewServers[j].DataActivityCount = 0;
                                        break;
                                    }
                                }
                            }

                            // Cleared whatever the answer, as in the other passes.
                            m_RecordOpcServers[i].DataActivityCount = 0;
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        m_RecordOpcServers[i].ConnectionRetryCount = 0;
                        m_RecordOpcServers[i].DataActivityCount = 0;
                        // On success the record chart's own activity counter is also cleared, and
                        // pending messages are pumped before the pass ends.
                        if (m_RecordDataCharts[i] != null) m_RecordDataCharts[i].m_activityCounter = 0;
                        Application.DoEvents();
                        break;
                    }
                }
            }
            /////////////////////////////////////////////////////////////////////////////////
        }

        /// <summary>
        /// Copies the check state to every non-null channel page, and on checking also pushes the
        /// main plot's ranges.
        /// </summary>
        private void synchronizecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < ChannelPages.Length; i++)
            {
                if (ChannelPages[i] != null)
                {
                    ChannelPages[i].SynchronizeWithMain = synchronizecheckBox.Checked;
                }
            }

            if (synchronizecheckBox.Checked == true)
            {
                // The handlers are called directly with an empty property name, so they run once
                // at the moment synchronisation is switched on, without waiting for a range
                // change.
                Iocomp.Classes.PropertyChangedEventArgs instance = new Iocomp.Classes.PropertyChangedEventArgs("");
                XScaleRange_PropertyChanged(dataChartPlot, instance);
                YScaleRange_PropertyChanged(dataChartPlot, instance);
            }
        }

        /// <summary>
        /// Clears ShiftKeyDown only when Shift itself is released; other keys leave it unchanged.
        /// </summary>
        private void dataChartPlot_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                ShiftKeyDown = false;
            }
        }
        /// <summary>
        /// Turns the scroll position into a point index in trace m_MaxMinChannelS.chanIndex and
        /// moves the X axis start to that point's X.
        /// </summary>
        private void graphhScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Fraction of the bar's range; for example NewValue 100 of Maximum 100 gives 1.0.
                float propvalue = (float)(e.NewValue) / (float)(((HScrollBar)sender).Maximum);
                int xValue = (int)(m_MaxMinChannelS.XMaximum * propvalue);
                // With XMaximum 500 and fraction 1.0 the index would be 500, so it is lowered to
                // 499 to stay on the last point.
                if (xValue == (int)m_MaxMinChannelS.XMaximum)
                {
                    xValue = xValue - 1;
                }
                dataChartPlot.XAxes[0].Min = (double)dataChartPlot.Channels.Trace[m_MaxMinChannelS.chanIndex][xValue].X;
                prevtimeblockBtn.Enabled = true;
                // Scrolling can land anywhere, so both block buttons are enabled again.
                nexttimeblockBtn.Enabled = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the date at the scroll position, read as a fraction of the visible X range, and
        /// only while statisticsTabControl has tabs.
        /// </summary>
        private void graphhScrollBar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (statisticsTabControl.TabCount > 0)
                {
                    float propvalue = (float)(((HScrollBar)sender).Value) / (float)(((HScrollBar)sender).Maximum);
                    double dffx = dataChartPlot.XAxes[0].Max - dataChartPlot.XAxes[0].Min;
                    dffx = dffx * propvalue;
                    // For example, Min 45000, Max 45001 and Value 50 of Maximum 100 give 45000.5,
                    // which FromOADate reads as noon of day 45000.
                    double xValue = dataChartPlot.XAxes[0].Min + dffx;
                    // Keeps the label from showing a date before the axis start.
                    if (xValue < dataChartPlot.XAxes[0].Min)
                    {
                        xValue = dataChartPlot.XAxes[0].Min;
                    }
                    DateTime dt = DateTime.FromOADate(xValue);
                    graphrealdatelabel.Text = ReturnCorrectDateFormat(dt);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the bar's position as a whole percentage; for example Value 50 of Maximum 200
        /// gives 0.25, shown as "25%".
        /// </summary>
        private void graphhScrollBar_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                float propvalue = (float)(((HScrollBar)sender).Value) / (float)(((HScrollBar)sender).Maximum);
                toolTip1.SetToolTip((HScrollBar)sender, ((int)(propvalue * 100f)).ToString() + "%");
            }
            catch
            {
            }
        }

        /// <summary>
        /// A root node is a server and any other node is an item; errors, including having no
        /// selected node, are swallowed.
        /// </summary>
        private void deleteItemBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (serverTV.SelectedNode.Parent == null)
                {
                    string name = serverTV.SelectedNode.Text;
                    int index = name.IndexOf('[');
                    if (index != -1)
                    {
                        // Drops the bracketed suffix and the character before it, so "Server1 [x]"
                        // becomes "Server1".
                        name = name.Substring(0, index - 1);
                    }
                    DeleteSelectedServer(name);
                }
                else
                {
                    DeleteSelectedItem();
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the X axis start forward to the next block of data that follows a Null gap past
        /// the drawn region, searching every channel.
        /// </summary>
        private void nexttimeblockBtn_Click(object sender, EventArgs e)
        {
            try
            {
                int i;
                int j;
                // Sentinel for "nothing found"; any real X below it counts as a hit.
                double nextMinVal = 999998;
                long xMinIndex = 0;
                for (i = 0; i < MaxChannels; i++)
                {
                    PlotChannelTrace plotChannel = dataChartPlot.Channels.Trace[i];
                    // Only channels with at least two points past IndexDrawStop are searched.
                    if (plotChannel.Count > 0 && plotChannel.IndexDrawStop >= 0 && (plotChannel.IndexDrawStop + 2) < plotChannel.Count)
                    {
                        // If the view starts before the data's first X, the jump goes to XMinVal
                        // and the channel search stops, leaving xMinIndex at 0.
                        if (dataChartPlot.XAxes[0].Min < m_MaxMinChannelS.XMinVal)
                        {
                            nextMinVal = m_MaxMinChannelS.XMinVal;
                            break;
                        }
                        for (j = plotChannel.IndexDrawStop + (0); j < plotChannel.Count; j++)
                        {
                            // Each Null point marks a gap; the loop below takes the first later
                            // point whose X is below the running minimum.
                            if (plotChannel[j].Null)
                            {
                                // Because nextMinVal only falls, after the first hit only earlier
                                // X values replace it, so the result is the smallest such X over
                                // all channels.
                                for (int y = j + 1; y < plotChannel.Count; y++)
                                {
                                    if (nextMinVal > plotChannel[y].X)
                                    {
                                        nextMinVal = plotChannel[y].X;
                                        xMinIndex = y;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if (nextMinVal < 999998)
                {
                    dataChartPlot.XAxes[0].Min = nextMinVal;
                    prevtimeblockBtn.Enabled = true;
                    // Assumes a 0–100 scroll range; for example xMinIndex 250 of XMaximum 1000
                    // sets Value 25.
                    float propvalue = (float)(xMinIndex) / (float)(m_MaxMinChannelS.XMaximum);
                    graphhScrollBar.Value = (int)(propvalue * 100f);
                }
                else
                {
                    MessageBox.Show("No more discontinued data.");
                    nexttimeblockBtn.Enabled = false;
                    prevtimeblockBtn.Enabled = true;
                }
            }
            catch
            {
                // Any failure, such as a scroll value out of range, is reported the same way as
                // finding no further gap.
                MessageBox.Show("No more discontinued data.");
                nexttimeblockBtn.Enabled = false;
                prevtimeblockBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Moves the X axis start back to the start of the previous block, the point just after an
        /// earlier Null gap, searching every channel; errors are swallowed silently.
        /// </summary>
        private void prevtimeblockBtn_Click(object sender, EventArgs e)
        {
            try
            {
                int i;
                int j;
                int k;
                double prevMinVal = 999998;
                long xMinIndex = 0;
                // True when the view starts at or past the last X; then the target is the start of
                // the final block, not the block before the view.
                bool middle = false;
                for (i = 0; i < MaxChannels; i++)
                {
                    PlotChannelTrace plotChannel = dataChartPlot.Channels.Trace[i];
                    if (plotChannel.Count > 0)
                    {
                        // At or before the first X there is nothing earlier, so the channel loop
                        // stops and the result depends only on channels already searched.
                        if (dataChartPlot.XAxes[0].Min <= m_MaxMinChannelS.XMinVal)
                        {
                            break;
                        }
                        if (dataChartPlot.XAxes[0].Min >= m_MaxMinChannelS.XMaxVal)
                        {
                            j = plotChannel.Count - 1;
                            middle = true;
                        }
                        else
                        {
                            j = plotChannel.IndexDrawStart;
                            middle = false;
                        }
                        // Walks backwards to the nearest Null point; index 0 itself is never
                        // tested here.
                        while (j > 0)
                        {
                            if (plotChannel[j].Null)
                            {
                                if (middle == true)
                                {
                                    if (prevMinVal > plotChannel[j + 1].X)
                                    {
                                        prevMinVal = plotChannel[j + 1].X;
                                        xMinIndex = j + 1;
                                    }
                                    break;
                                }
                                else
                                {
                                    // From the Null at j, skips one more point and looks further
                                    // back for the previous Null; for example, with Nulls at 100
                                    // and 300 and IndexDrawStart 350, it finds 100 and takes point
                                    // 101.
                                    if ((j - (2)) > 0)
                                    {
                                        for (k = j - (2); k >= 0; k--)
                                        {
                                            if (plotChannel[k].Null)
                                            {
                                                if (prevMinVal > plotChannel[k + 1].X)
                                                {
                                                    prevMinVal = plotChannel[k + 1].X;
                                                    xMinIndex = k + 1;
                                                }
                                                break;
                                            }
                                        }
                                        // No earlier Null exists, so the previous block starts at
                                        // point 0.
                                        if (k == (-1))
                                        {
                                            if (prevMinVal > plotChannel[0].X)
                                            {
                                                prevMinVal = plotChannel[0].X;
                                                xMinIndex = 0;
                                            }
                                        }
                                    }
                                    // Ends the walk after the first Null, whether or not an
                                    // earlier one was found.
                                    break;
                                }
                            }
                            j = j - (1);
                        }
                        // The walk reached 0 without a Null, so the channel has one block, and its
                        // first X is used if nothing else was found; xMinIndex stays 0 in that
                        // case.
                        if (j == 0)
                        {
                            if (prevMinVal >= 999998)
                            {
                                prevMinVal = plotChannel[0].X;
                            }
                        }
                    }
                }

                if (prevMinVal < 999998)
                {
                    dataChartPlot.XAxes[0].Min = prevMinVal;
                    nexttimeblockBtn.Enabled = true;
                    // Same 0–100 scroll mapping as the next-block button.
                    float propvalue = (float)(xMinIndex) / (float)(m_MaxMinChannelS.XMaximum);
                    graphhScrollBar.Value = (int)(propvalue * 100f);
                }
                else
                {
                    MessageBox.Show("No more discontinued data.");
                    prevtimeblockBtn.Enabled = false;
                    nexttimeblockBtn.Enabled = true;
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
