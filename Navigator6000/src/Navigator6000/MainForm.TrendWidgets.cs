/*
 * Creates trend widgets on the design page and refreshes them on a timer, and asks the user for a
 * print signature. CreateTrendWidget opens the widget configuration dialog, copies the preview
 * widget edited there (axis, channels, labels, timers) into a new TrendWidget, and places it to
 * the right of the other controls in designpageTopPanel. It then adds the widget to
 * TheTrendWidgets. trendUpdateTimer_Tick walks that list: it removes deleted widgets, reads OPC
 * item values through dotted index ids, and adds trend points, alarm colouring, axis limits and
 * label text. The timer turns itself off during a tick and only restarts while widgets remain, so
 * CreateTrendWidget restarts it after adding one. GetPrintSignature fills the shared
 * m_PrintSignature from a dialog and the current user's password entry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;
using System.Threading;

namespace Navigator6000
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        // create seperate trend widget and design controls
        private void CreateTrendWidget()
        {
            // Any exception in building the widget is swallowed, so a failure leaves no widget
            // added and no message shown.
            try
            {
                // The dialog gets the server tree, application path and language so its preview
                // widget can list and name the same OPC items this form uses.
                WidgetConfigDlg dlg = new WidgetConfigDlg(serverTV, AppPath, m_LanguageS.LanguageSelected);
                dlg.m_clientused = m_ClientUsed;
                // WidgetType is set from the Widget enum so the dialog opens in its trend
                // configuration mode.
                dlg.WidgetType = (int)WidgetConfigDlg.Widget.Trend;
                // The widget is built only when the dialog returns OK. On any other result, only
                // the dialog is disposed.
                DialogResult res = dlg.ShowDialog();
                if (res == DialogResult.OK)
                {
                    int i;
                    // The new widget starts empty and every setting is copied from dtw, the
                    // preview widget the dialog edited. The preview itself is disposed at the end.
                    TrendWidget widget = new TrendWidget(AppPath, m_LanguageS.LanguageSelected);
                    widget.WidgetLanguageChange();
                    TrendWidget.Trend_Struct widget_struct = widget.Trend_S;
                    TrendWidget dtw = dlg.m_trendTabCtl.m_trendWidget;
                    TrendWidget.Trend_Struct widget_struct_dtw = dtw.Trend_S;
                    Plot t_plot = widget.trendplot;
                    Plot dt_plot = dtw.trendplot;


                    // While the runtime view is running (button reads Stop and the update timer is
                    // on), the review and zoom buttons start disabled.
                    if (runBtn.Text == "Stop" && trendUpdateTimer.Enabled == true)
                    {
                        //Disable Review Buttons
                        widget.stretchBtn.Enabled = false;
                        widget.zoomInBtn.Enabled = false;
                        widget.zoomOutBtn.Enabled = false;
                        widget.zoomWindowBtn.Enabled = false;
                        widget.zoomFitBtn.Enabled = false;
                    }


                    // Existing channels are cleared so the rebuilt list lines up index for index
                    // with the preview's channels and with Channel_S.
                    t_plot.Channels.Clear();

                    //Get YAxis Info
                    t_plot.YAxes[0].Min = dlg.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].Min;
                    // Span is the height of the axis above Min. For example, Min 0 and Span 100
                    // show values from 0 to 100.
                    t_plot.YAxes[0].Span = dlg.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].Span;
                    t_plot.YAxes[0].Name = dlg.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].Name;
                    // Y axis tracking is copied too, so whether the axis follows the data matches
                    // the preview.
                    t_plot.YAxes[0].Tracking.Enabled = dlg.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].Tracking.Enabled;

                    //Get Properties Info
                    widget_struct.DisplayName = widget_struct_dtw.DisplayName;
                    // Changes go into the widget_struct local and reach the widget only when it is
                    // assigned back to Trend_S below.
                    widget.displaytextBox.Size = dtw.displaytextBox.Size;
                    widget_struct.DisplayStyle = widget_struct_dtw.DisplayStyle;
                    widget_struct.UpdateRate.Enabled = widget_struct_dtw.UpdateRate.Enabled;
                    widget_struct.UpdateRate.Interval = widget_struct_dtw.UpdateRate.Interval;
                    // CurrentTimer.Interval is not a delay here. trendUpdateTimer_Tick uses it as
                    // a counter that climbs toward UpdateRate.Interval, so copying it keeps the
                    // preview's starting point.
                    widget_struct.CurrentTimer.Interval = widget_struct_dtw.CurrentTimer.Interval;
                    widget_struct.RotateYAxes = widget_struct_dtw.RotateYAxes;
                    widget_struct.RotateTimer.Enabled = widget_struct_dtw.RotateTimer.Enabled;
                    widget_struct.RotateTimer.Interval = widget_struct_dtw.RotateTimer.Interval;
                    // YAxesChannel selects which channel's OPC min and max items may drive the Y
                    // axis when axis rotation is off.
                    widget_struct.YAxesChannel = widget_struct_dtw.YAxesChannel;

                    // One plot channel and one Channel_S entry are added per preview channel, in
                    // the same order, because the tick reads Channel_S[j] for plot channel j.
                    for (i = 0; i < dt_plot.Channels.Count; i++)
                    {
                        //Add Channel
                        t_plot.Channels.Add(new PlotChannelTrace());

                        //Get Channel Info
                        t_plot.Channels[i].TitleText = dt_plot.Channels[i].TitleText;
                        t_plot.Channels[i].Name = dt_plot.Channels[i].Name;
                        t_plot.Channels[i].UserCanEdit = dt_plot.Channels[i].UserCanEdit;
                        // The X axis name comes from the new plot itself, and the Y axis name
                        // matches the one just copied, so each channel is bound to this widget's
                        // own first axes.
                        t_plot.Channels[i].XAxisName = t_plot.XAxes[0].Name;
                        t_plot.Channels[i].YAxisName = t_plot.YAxes[0].Name;
                        t_plot.Channels[i].RingBufferCount = dt_plot.Channels[i].RingBufferCount;

                        // Custom per-point attributes are switched on so that the alarm pen the
                        // tick assigns to a single data point is drawn.
                        t_plot.Channels.Trace[i].DrawCustomDataPointAttributes = true;
                        t_plot.Channels.Trace[i].Markers.Visible = dt_plot.Channels.Trace[i].Markers.Visible;
                        t_plot.Channels.Trace[i].Markers.Style = dt_plot.Channels.Trace[i].Markers.Style;
                        t_plot.Channels.Trace[i].Markers.Size = dt_plot.Channels.Trace[i].Markers.Size;
                        t_plot.Channels.Trace[i].Trace.Style = dt_plot.Channels.Trace[i].Trace.Style;
                        t_plot.Channels.Trace[i].Trace.Thickness = dt_plot.Channels.Trace[i].Trace.Thickness;
                        t_plot.Channels.Trace[i].Trace.Color = dt_plot.Channels.Trace[i].Trace.Color;
                        t_plot.Channels.Trace[i].Enabled = dt_plot.Channels.Trace[i].Enabled;
                        t_plot.Channels.Trace[i].Visible = dt_plot.Channels.Trace[i].Visible;


                        // Channel_S holds the per-channel settings the plot does not keep: the OPC
                        // id and name, alarm setpoints and colours, and the optional min/max OPC
                        // items.
                        TrendWidget.Channel_Struct chanTemp = new TrendWidget.Channel_Struct();
                        chanTemp.id = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).id;
                        chanTemp.name = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).name;
                        chanTemp.useInternalAlarm = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).useInternalAlarm;
                        chanTemp.HAlarmSP = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).HAlarmSP;
                        chanTemp.LAlarmSP = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).LAlarmSP;
                        chanTemp.AlarmColor = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).AlarmColor;
                        chanTemp.PenAlarm = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).PenAlarm;
                        chanTemp.YMin = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).YMin;
                        chanTemp.YMax = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).YMax;
                        chanTemp.minId = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).minId;
                        chanTemp.minName = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).minName;
                        chanTemp.maxId = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).maxId;
                        chanTemp.maxName = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).maxName;
                        chanTemp.useOPCItem = ((TrendWidget.Channel_Struct)widget_struct_dtw.Channel_S[i]).useOPCItem;
                        // Channel_S entries are cast back to Channel_Struct wherever they are
                        // read, so only that type may be added.
                        widget_struct.Channel_S.Add(chanTemp);
                    }
                    // Writing the struct back here makes the copied properties and the channel
                    // list part of the widget before it is sized or shown.
                    widget.Trend_S = widget_struct;
                    // Display style 0 keeps the preview's size. Style 1 uses 600 by 300, and any
                    // other value uses 750 by 400.
                    if (widget_struct.DisplayStyle == 0)
                    {
                        widget.Size = dtw.Size;
                    }
                    else if (widget_struct.DisplayStyle == 1)
                    {
                        widget.Width = 600;
                        widget.Height = 300;
                    }
                    else
                    {
                        widget.Width = 750;
                        widget.Height = 400;
                    }

                    // Label X positions scale by the ratio of panel widths. For example, a
                    // 300-wide preview panel and a 600-wide widget panel give 2, so a label at X
                    // 50 moves to 100.
                    float zoom_val = (float)widget.panelTrend.Width / (float)dtw.panelTrend.Width;

                    int x_pos = 0;
                    int y_pos = 0;
                    int diff = 0;
                    // Null label slots are skipped and stay null in the new widget. Copied labels
                    // keep their slot index.
                    for (i = 0; i < dtw.Labels.Length; i++)
                    {
                        if (dtw.Labels[i] != null)
                        {
                            widget.Labels[i] = new labelControl();
                            widget.Labels[i].m_Index = dtw.Labels[i].m_Index;
                            widget.Labels[i].m_Id = dtw.Labels[i].m_Id;
                            widget.Labels[i].m_Name = dtw.Labels[i].m_Name;
                            widget.Labels[i].m_Precision = dtw.Labels[i].m_Precision;
                            widget.Labels[i].overangeMsg = dtw.Labels[i].overangeMsg;
                            x_pos = (int)((float)dtw.Labels[i].Location.X * zoom_val);
                            // A label whose top is above the plot keeps the same gap above the new
                            // plot. For example, a label 30 above a plot at Y 40 is placed at the
                            // new plot's Y minus 30.
                            if (dtw.Labels[i].Location.Y < dtw.trendplot.Location.Y)
                            {
                                diff = dtw.trendplot.Location.Y - dtw.Labels[i].Location.Y;
                                y_pos = widget.trendplot.Location.Y - diff;
                            }
                            // A label that reaches below the plot's bottom keeps the offset of its
                            // top from the plot's bottom edge, measured from the new plot's
                            // bottom.
                            if (dtw.Labels[i].Location.Y + dtw.Labels[i].Height > dtw.trendplot.Location.Y + dtw.trendplot.Height)
                            {
                                diff = dtw.Labels[i].Location.Y - (dtw.trendplot.Location.Y + dtw.trendplot.Height);
                                y_pos = widget.trendplot.Location.Y + widget.trendplot.Height + diff;
                            }
                            // A label that is neither above nor below the plot keeps the y_pos
                            // left by the previous label, or 0 for the first one.
                            widget.Labels[i].Location = new Point(x_pos, y_pos);

                            widget.Labels[i].label.Font = dtw.Labels[i].label.Font;
                            widget.Labels[i].label.Text = dtw.Labels[i].label.Text;
                            widget.Labels[i].label.ForeColor = dtw.Labels[i].label.ForeColor;
                            widget.Labels[i].Size = dtw.Labels[i].Size;
                            // Each label is linked to the dialog's trend tab control, not to a
                            // control of this form.
                            widget.Labels[i].m_trendCtl = dlg.m_trendTabCtl;
                            widget.panelTrend.Controls.Add(widget.Labels[i]);
                        }
                    }

                    // The tick skips widgets that are not activated and removes those marked
                    // deleted, so these flags carry over from the preview.
                    widget.IsActivated = dtw.IsActivated;
                    widget.IsDeleted = dtw.IsDeleted;
                    // Layout is suspended while the widget is positioned and added, and resumed
                    // without an immediate layout pass.
                    designpageTopPanel.SuspendLayout();
                    int pos = 0;
                    int end = 0;
                    // Finds the rightmost right edge among the panel's controls. With an empty
                    // panel pos stays 0.
                    for (i = 0; i < designpageTopPanel.Controls.Count; i++)
                    {
                        end = designpageTopPanel.Controls[i].Location.X + designpageTopPanel.Controls[i].Width;
                        if (pos < end)
                        {
                            pos = end;
                        }
                    }
                    // The widget goes 20 pixels right of that edge and 2 pixels from the top. For
                    // example, a rightmost edge at 640 puts it at X 660.
                    widget.Location = new Point(pos + 20, 2);
                    widget.Cursor = Cursors.Hand;

                    // The widget keeps its own references to the server tree, path, client type
                    // and language for its later dialogs and updates.
                    widget.m_serverTV = this.serverTV;
                    widget.m_apppath = AppPath;
                    widget.m_clientused = m_ClientUsed;
                    widget.m_LanguageSelected = m_LanguageS.LanguageSelected;

                    // add, position and configure draggable trend graph

                    widget.displaytextBox.Text = dtw.displaytextBox.Text;
                    // The display text box is moved so its left edge sits at the plot's horizontal
                    // centre, keeping its current Y.
                    widget.displaytextBox.Location = new Point(widget.trendplot.Location.X + widget.trendplot.Width / 2, widget.displaytextBox.Location.Y);

                    designpageTopPanel.Controls.Add(widget);
                    designpageTopPanel.ResumeLayout(false);


                    // Adding to TheTrendWidgets is what makes trendUpdateTimer_Tick poll and draw
                    // this widget.
                    TheTrendWidgets.Add(widget);

                    // The preview's rotate timer is disposed and written back before the preview
                    // widget itself is disposed.
                    widget_struct_dtw.RotateTimer.Dispose();
                    dtw.Trend_S = widget_struct_dtw;
                    dtw.Dispose();

                    // The tick leaves the timer off when the list was empty, so a running view
                    // restarts it here to include the new widget.
                    if (runBtn.Text == "Stop")
                    {
                        trendUpdateTimer.Enabled = true;
                    }
                }
                // The dialog is disposed here on both the OK and cancel paths.
                dlg.Dispose();
            }
            catch
            {
            }
        }


        // Timer event to update Navigator displays
        private void trendUpdateTimer_Tick(object sender, System.EventArgs e)
        {
            // Each tick updates every active widget whose counter has reached its update rate. The
            // outer catch keeps a failure from stopping later ticks.
            try
            {
                // server, tag and childItm are reused for the channel, min, max and label lookups
                // in turn. Each lookup sets them again before use.
                int i, j;
                int server = 0;
                int tag = 0;
                int childItm = 0;

                // The timer is stopped while a tick runs, so a slow tick or an open message box
                // cannot start another tick. It is restarted at the end of the tick, or in the
                // outer catch if the tick throws.
                trendUpdateTimer.Enabled = false;

                // Only the NORDY and MODBUS client types update widgets. Any other value just
                // re-enables the timer.
                if (m_ClientUsed == "NORDY")
                {
                    // Widgets are visited by index because deleted ones are removed from the list
                    // during the loop.
                    for (i = 0; i < TheTrendWidgets.Count; i++)
                    {
                        TrendWidget thewidget = (TrendWidget)TheTrendWidgets[i];
                        TrendWidget.Trend_Struct widget_struct = thewidget.Trend_S;

                        // A deleted widget's rotate timer is stopped and disposed before the
                        // widget leaves the list.
                        if (thewidget.IsDeleted == true)
                        {
                            widget_struct.RotateTimer.Enabled = false;
                            widget_struct.RotateTimer.Dispose();
                            ((TrendWidget)TheTrendWidgets[i]).Trend_S = widget_struct;
                            TheTrendWidgets.RemoveAt(i);
                            // Stepping back keeps the widget that shifted into slot i from being
                            // skipped.
                            i--;
                            continue;
                        }

                        // An inactive widget is skipped entirely, so its counter does not advance
                        // either.
                        if (thewidget.IsActivated == false)
                        {
                            continue;
                        }

                        // The counter rises by at most 100 per tick until it equals
                        // UpdateRate.Interval, then the widget samples and resets to 100. For
                        // example, a rate of 350 goes 100, 200, 300, 350, so it samples on every
                        // fourth tick.
                        if (widget_struct.CurrentTimer.Interval == widget_struct.UpdateRate.Interval)
                        {
                            string val;
                            string[] subs;
                            Plot trendplot = thewidget.trendplot;
                            //Add data points
                            for (j = 0; j < trendplot.Channels.Count; j++)
                            {
                                string theid;
                                // Ids are dotted indexes: "server.tag" names an OPC item and
                                // "server.tag.child" one of its child items. An empty id means the
                                // channel has no source and gets no point.
                                theid = ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).id;
                                if (theid != "")
                                {
                                    // A point is stamped with the local time unless a CombA item
                                    // supplies its own time below.
                                    DateTime dt = DateTime.Now;
                                    bool useCombADT = false;
                                    val = "";
                                    // For example, id "1.4.0" gives server 1, tag 4 and child 0.
                                    subs = theid.Split('.');
                                    server = Int32.Parse(subs[0]);
                                    tag = Int32.Parse(subs[1]);
                                    if (subs.Length == 2)
                                    {
                                        // The value is read only when the item's current full name
                                        // still equals the stored channel name. Otherwise val
                                        // stays empty, double.Parse fails, and no point is added.
                                        if (OpcServers[server].appID + " [" + OpcServers[server].Description + "]\\" + OpcServers[server].OpcItem[tag].Alliance == ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).name)
                                        {
                                            if (OpcServers[server].OpcItem[tag].Value != null)
                                            {
                                                val = OpcServers[server].OpcItem[tag].Value.ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        childItm = Int32.Parse(subs[2]);
                                        if (OpcServers[server].appID + " [" + OpcServers[server].Description + "]\\" + OpcServers[server].OpcItem[tag].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Alliance == ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).name)
                                        {
                                            if (((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Value != null)
                                            {
                                                val = ((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Value.ToString();
                                            }
                                            string[] parts;
                                            string partStr;
                                            // The item's tag name decides the CombA case: its
                                            // second dotted part must start with CombA. For
                                            // example, "Area.CombA07" gives "CombA".
                                            parts = OpcServers[server].OpcItem[tag].TagName.Split('.');
                                            // A tag name without a second dotted part of at least
                                            // five characters is not treated as a CombA item.
                                            partStr = (parts.Length > 1 && parts[1].Length >= 5) ? parts[1].Substring(0, 5) : "";
                                            if (partStr == "CombA" && ((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).TagName == "Value")
                                            {
                                                // For a CombA Value child, the point's time comes
                                                // from child item 2, which is cast to DateTime,
                                                // instead of from the clock.
                                                dt = (DateTime)((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[2]).Value;
                                                useCombADT = true;
                                            }
                                        }
                                    }
                                    // A value that does not parse as a number skips both the new
                                    // point and the alarm check for this channel.
                                    try
                                    {
                                        double y = double.Parse(val);

                                        try
                                        {
                                            // A successful add clears m_ShowTimeBkMsg, so a later
                                            // time failure can prompt again.
                                            trendplot.Channels[j].AddXY(dt, y);
                                            thewidget.m_ShowTimeBkMsg = false;
                                        }
                                        catch
                                        {
                                            // A failed AddXY is treated as a time that runs
                                            // backwards. The user is asked once until an add
                                            // succeeds or they choose to continue.
                                            string caption = "";
                                            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                                            if (!thewidget.m_ShowTimeBkMsg)
                                            {
                                                bool sameTime = false;
                                                if (useCombADT)
                                                {
                                                    // The last point's X is an OLE Automation date. When
                                                    // a CombA time equals it, the failure is taken as a
                                                    // repeated block and no prompt is shown.
                                                    DateTime dtPrev = DateTime.FromOADate(trendplot.Channels.Trace[j][trendplot.Channels.Trace[j].Count - 1].X);
                                                    int res = dt.CompareTo(dtPrev);
                                                    if (res == 0)
                                                    {
                                                        sameTime = true;
                                                    }
                                                }
                                                if (!sameTime)
                                                {
                                                    // Yes clears every channel of the widget so new
                                                    // points can start from the earlier time. The
                                                    // rejected point itself is not added again.
                                                    DialogResult result = MessageBox.Show("Times in next block earlier than prior block.\r\nContinue?\r\n\r\nNote: Continuing will erase prior data in graph.", caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                                    if (result == DialogResult.Yes)
                                                    {
                                                        for (int k = 0; k < trendplot.Channels.Count; k++)
                                                        {
                                                            trendplot.Channels.Trace[k].Clear();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // No sets the flag, so later failures on this widget
                                                        // do not prompt again.
                                                        thewidget.m_ShowTimeBkMsg = true;
                                                    }
                                                }
                                            }
                                        }

                                        // Without the internal alarm flag, the channel's own
                                        // HAlarmSP and LAlarmSP are used. With it, the OPC item's
                                        // setpoints are used, but only for CombA items.
                                        if (!((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).useInternalAlarm)
                                        {
                                            //if the Channel's value exceeds or falls below its corresponding Alarm SPs, then redraw the Channel with the Alarm's pen to signal the user of an alarmed error.
                                            if (y > ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).HAlarmSP)
                                            {
                                                TrendWidget.Channel_Struct chanTemp = (TrendWidget.Channel_Struct)widget_struct.Channel_S[j];
                                                chanTemp.PenAlarm.Color = ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).AlarmColor;
                                                // Only the newest point is recoloured. The alarm pen
                                                // applies to that point's segment while earlier
                                                // points keep their pens.
                                                int thecount = trendplot.Channels.Trace[j].Count - 1;
                                                trendplot.Channels.Trace[j][thecount].Trace = chanTemp.PenAlarm;
                                            }

                                            if (y < ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).LAlarmSP)
                                            {
                                                TrendWidget.Channel_Struct chanTemp = (TrendWidget.Channel_Struct)widget_struct.Channel_S[j];
                                                chanTemp.PenAlarm.Color = ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).AlarmColor;
                                                int thecount = trendplot.Channels.Trace[j].Count - 1;
                                                trendplot.Channels.Trace[j][thecount].Trace = chanTemp.PenAlarm;
                                            }
                                        }
                                        else
                                        {
                                            //Use OPC Item High and Low Alarm Setpoints
                                            if (useCombADT)
                                            {
                                                // GetHighLowAlarmSP fills both limits. If hval is
                                                // still -999998 it becomes 999998, and if lval is
                                                // still 999998 it becomes -999998, so a limit left
                                                // at its start value becomes a wide bound that few
                                                // values cross.
                                                double hval = -999998, lval = 999998;
                                                GetHighLowAlarmSP(OpcServers, server, tag, out hval, out lval);
                                                if (hval == -999998)
                                                {
                                                    hval = 999998;
                                                }
                                                if (lval == 999998)
                                                {
                                                    lval = -999998;
                                                }
                                                // A value above the high limit or below the low one
                                                // gives the newest point the alarm pen in the
                                                // channel's alarm colour.
                                                if (y > hval)
                                                {
                                                    TrendWidget.Channel_Struct chanTemp = (TrendWidget.Channel_Struct)widget_struct.Channel_S[j];
                                                    chanTemp.PenAlarm.Color = ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).AlarmColor;
                                                    int thecount = trendplot.Channels.Trace[j].Count - 1;
                                                    trendplot.Channels.Trace[j][thecount].Trace = chanTemp.PenAlarm;
                                                }
                                                if (y < lval)
                                                {
                                                    TrendWidget.Channel_Struct chanTemp = (TrendWidget.Channel_Struct)widget_struct.Channel_S[j];
                                                    chanTemp.PenAlarm.Color = ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).AlarmColor;
                                                    int thecount = trendplot.Channels.Trace[j].Count - 1;
                                                    trendplot.Channels.Trace[j][thecount].Trace = chanTemp.PenAlarm;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                                // When useOPCItem is set, the channel's Y minimum and maximum are
                                // read from the OPC items named by minId and maxId, in the same
                                // dotted format and with the same name check.
                                if (((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).useOPCItem)
                                {
                                    val = "";
                                    subs = ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).minId.Split('.');
                                    server = Int32.Parse(subs[0]);
                                    tag = Int32.Parse(subs[1]);
                                    if (subs.Length == 2)
                                    {
                                        if (OpcServers[server].appID + " [" + OpcServers[server].Description + "]\\" + OpcServers[server].OpcItem[tag].Alliance == ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).minName)
                                        {
                                            if (OpcServers[server].OpcItem[tag].Value != null)
                                            {
                                                val = OpcServers[server].OpcItem[tag].Value.ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        childItm = Int32.Parse(subs[2]);
                                        if (OpcServers[server].appID + " [" + OpcServers[server].Description + "]\\" + OpcServers[server].OpcItem[tag].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Alliance == ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).minName)
                                        {
                                            if (((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Value != null)
                                            {
                                                val = ((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Value.ToString();
                                            }
                                        }
                                    }
                                    try
                                    {
                                        // YMin is stored only when the value changed. An
                                        // unreadable or renamed item leaves it as it was.
                                        double dval = double.Parse(val);
                                        if (((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).YMin != dval)
                                        {
                                            TrendWidget.Channel_Struct chanTemp = (TrendWidget.Channel_Struct)widget_struct.Channel_S[j];
                                            chanTemp.YMin = dval;
                                            widget_struct.Channel_S[j] = chanTemp;
                                            thewidget.Trend_S = widget_struct;
                                            // The axis follows the new minimum only while axis
                                            // rotation is off and this channel is the one selected
                                            // in YAxesChannel.
                                            if (!widget_struct.RotateTimer.Enabled && widget_struct.YAxesChannel == j)
                                            {
                                                trendplot.YAxes[0].Min = dval;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The exception text is put in val but discarded, because
                                        // val is reset before the maximum lookup.
                                        val = ex.Message;
                                    }

                                    val = "";
                                    subs = ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).maxId.Split('.');
                                    server = Int32.Parse(subs[0]);
                                    tag = Int32.Parse(subs[1]);
                                    if (subs.Length == 2)
                                    {
                                        if (OpcServers[server].appID + " [" + OpcServers[server].Description + "]\\" + OpcServers[server].OpcItem[tag].Alliance == ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).maxName)
                                        {
                                            if (OpcServers[server].OpcItem[tag].Value != null)
                                            {
                                                val = OpcServers[server].OpcItem[tag].Value.ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        childItm = Int32.Parse(subs[2]);
                                        if (OpcServers[server].appID + " [" + OpcServers[server].Description + "]\\" + OpcServers[server].OpcItem[tag].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Alliance == ((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).maxName)
                                        {
                                            if (((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Value != null)
                                            {
                                                val = ((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Value.ToString();
                                            }
                                        }
                                    }
                                    try
                                    {
                                        double dval = double.Parse(val);
                                        if (((TrendWidget.Channel_Struct)widget_struct.Channel_S[j]).YMax != dval)
                                        {
                                            TrendWidget.Channel_Struct chanTemp = (TrendWidget.Channel_Struct)widget_struct.Channel_S[j];
                                            chanTemp.YMax = dval;
                                            widget_struct.Channel_S[j] = chanTemp;
                                            thewidget.Trend_S = widget_struct;
                                            if (!widget_struct.RotateTimer.Enabled && widget_struct.YAxesChannel == j)
                                            {
                                                // The axis maximum is set through Span relative to
                                                // the current Min. For example, Min 10 and a max
                                                // item of 60 give Span 50.
                                                trendplot.YAxes[0].Span = dval - trendplot.YAxes[0].Min;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        val = ex.Message;
                                    }
                                }
                            }


                            //Update Labels

                            for (j = 0; j < thewidget.Labels.Length; j++)
                            {
                                // Null label slots and labels without an id are skipped.
                                if (thewidget.Labels[j] == null)
                                {
                                    continue;
                                }
                                if (thewidget.Labels[j].m_Id == "")
                                {
                                    continue;
                                }


                                val = "";
                                // Label ids use the same dotted index format and the same name
                                // check against m_Name as channels.
                                subs = thewidget.Labels[j].m_Id.Split('.');
                                server = Int32.Parse(subs[0]);
                                tag = Int32.Parse(subs[1]);
                                if (subs.Length == 2)
                                {
                                    if (OpcServers[server].appID + " [" + OpcServers[server].Description + "]\\" + OpcServers[server].OpcItem[tag].Alliance == thewidget.Labels[j].m_Name)
                                    {
                                        if (OpcServers[server].OpcItem[tag].Value != null)
                                        {
                                            val = OpcServers[server].OpcItem[tag].Value.ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    childItm = Int32.Parse(subs[2]);
                                    if (OpcServers[server].appID + " [" + OpcServers[server].Description + "]\\" + OpcServers[server].OpcItem[tag].Alliance + "\\" + ((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Alliance == thewidget.Labels[j].m_Name)
                                    {
                                        if (((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Value != null)
                                        {
                                            val = ((OPC_ChildItem.ChildItm)OpcServers[server].OpcItem[tag].ChildrenItems[childItm]).Value.ToString();
                                        }
                                    }

                                }

                                try
                                {
                                    double dval = double.Parse(val);
                                    // A value at or below OverRangeVal shows the label's
                                    // over-range message instead of the number.
                                    if (dval <= OverRangeVal)
                                    {
                                        if (thewidget.Labels[j].label.Text != thewidget.Labels[j].overangeMsg)
                                        {
                                            // The label is resized only when its text changes, to
                                            // fit the new message in the label's font.
                                            thewidget.Labels[j].Size = GetResonableSize(thewidget.Labels[j].overangeMsg, thewidget.Labels[j].label.Font);
                                        }
                                        thewidget.Labels[j].label.Text = thewidget.Labels[j].overangeMsg;
                                    }
                                    else
                                    {
                                        int precs = thewidget.Labels[j].m_Precision;
                                        // Values are shown with m_Precision decimals. For example,
                                        // precision 2 turns 3.14159 into "3.14".
                                        string sstr = dval.ToString("F" + precs.ToString());
                                        if (thewidget.Labels[j].label.Text != sstr)
                                        {
                                            thewidget.Labels[j].Size = GetResonableSize(sstr, thewidget.Labels[j].label.Font);
                                        }
                                        thewidget.Labels[j].label.Text = sstr;
                                    }
                                }
                                catch
                                {
                                    // Text that is not a number, including an empty val from a
                                    // failed name check, is shown as it is.
                                    if (thewidget.Labels[j].label.Text != val)
                                    {
                                        thewidget.Labels[j].Size = GetResonableSize(val, thewidget.Labels[j].label.Font);
                                    }
                                    thewidget.Labels[j].label.Text = val;
                                }
                            }


                            // After sampling, the counter starts again at 100.
                            widget_struct.CurrentTimer.Interval = 100;
                        }
                        else if (widget_struct.CurrentTimer.Interval < widget_struct.UpdateRate.Interval)
                        {
                            // The counter climbs by 100 but never past the target. For example, at
                            // 300 with a rate of 350 it adds 50.
                            int diff = widget_struct.UpdateRate.Interval - widget_struct.CurrentTimer.Interval;
                            if (diff < 100)
                                widget_struct.CurrentTimer.Interval += diff;
                            else
                                widget_struct.CurrentTimer.Interval += 100;
                        }
                        else
                        {
                            // A counter already above the update rate, for instance after the rate
                            // was lowered, is reset to 100.
                            widget_struct.CurrentTimer.Interval = 100;
                        }
                        // The changed counter and any min or max updates reach the widget only
                        // through this write-back.
                        thewidget.Trend_S = widget_struct;
                    }
                }
                else if (m_ClientUsed == "MODBUS")
                {
                    // Modbus clients update their widgets in ModbusUpdateTrendWidget instead of
                    // the OPC lookups above.
                    ModbusUpdateTrendWidget();
                }

                // The timer stays off once no trend widgets are left. If anything above throws,
                // the outer catch swallows the error and restarts the timer the same way.
                if (TheTrendWidgets.Count > 0)
                {
                    trendUpdateTimer.Enabled = true;
                }
            }
            catch
            {
                // A malformed id makes Int32.Parse throw outside the inner try blocks. That ends
                // this tick for the remaining widgets, and they are retried on the next tick.
                if (TheTrendWidgets.Count > 0)
                {
                    trendUpdateTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Returns true after the user confirms the print signature dialog, having recorded the
        /// reason, the current time and the signed-in user's name in m_PrintSignature. Cancel sets
        /// NeedPrint to false and returns false.
        /// </summary>
        public static bool GetPrintSignature()
        {
            try
            {
                int i;
                PrintSignatureDlg dlg = new PrintSignatureDlg();
                // The dialog's text is switched to the selected language before it is shown.
                dlg.LanguageChange();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    m_PrintSignature.NeedPrint = true;
                    m_PrintSignature.Reason = dlg.m_Reason;
                    m_PrintSignature.PrintDT = DateTime.Now;
                    // Searches PasswordList for the entry whose UserID is the signed-in m_UserID.
                    // The loop index is then used to read that entry.
                    for (i = 0; i < PasswordList.Count; i++)
                    {
                        if (((S_Password)PasswordList[i]).UserID == m_UserID)
                        {
                            break;
                        }
                    }
                    // If no entry matches, i equals the list count, the indexer throws, and the
                    // catch returns false.
                    m_PrintSignature.User_FirstName = ((S_Password)PasswordList[i]).FirstName;
                    m_PrintSignature.User_LastName = ((S_Password)PasswordList[i]).LastName;
                    return true;
                }
                m_PrintSignature.NeedPrint = false;
                return false;
            }
            catch
            {
                // Any exception, including one from the dialog, counts as no signature.
                return false;
            }
        }
    }
}
