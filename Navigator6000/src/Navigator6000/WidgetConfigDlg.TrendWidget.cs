/*
 * Builds a configuration dialog for a trend widget by cloning the given TrendWidget into a new
 * TrendWidget held by a TrendSetupTabCtl, so the dialog works on a copy instead of the widget
 * passed in. The constructor does everything in one pass. It empties the copy's plot collections
 * and recreates one X axis, one Y axis, one data view and one channel data cursor with fixed
 * settings. It then copies the source's display settings, its channels with their per-channel
 * records, its labels, its activation flags and its server tree, and scales label positions to the
 * copy's panel. Dispose releases the designer components.
 */
#region Using directives

using Iocomp.Classes;
using Iocomp.Types;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.ComponentModel;

#endregion

namespace Navigator6000
{
    #region WidgetConfigDialog base class

    /// <summary>
    ///  Base Widget Config dialog class
    /// </summary>
    public partial class WidgetConfigDlg : Form
    {
        /// <summary>
        /// sourceWidget must be non-null. Its Trend_S, trendplot, Labels, panelTrend and m_serverTV
        /// are only read here, never changed.
        /// </summary>
        public WidgetConfigDlg(TrendWidget sourceWidget)
        {
            // InitializeComponent must run first, because serverTreeView and the other designer
            // controls filled at the end of the constructor are created there.
            InitializeComponent();
            // The app path and language come from the source so the new TrendWidget created below
            // is built with the same ones.
            m_apppath = sourceWidget.m_apppath;
            m_LanguageSelected = sourceWidget.m_LanguageSelected;
            ShowDeleteBtn = true;
            WidgetType = (int)WidgetConfigDlg.Widget.Trend;
            m_trendTabCtl = new TrendSetupTabCtl();
            TrendSetupLanguageChange();
            // The copy is a brand-new TrendWidget, so every setting below is written into it
            // explicitly. Anything not copied keeps the new widget's own defaults.
            m_trendTabCtl.m_trendWidget = new TrendWidget(m_apppath, m_LanguageSelected);
            m_trendTabCtl.m_trendWidget.WidgetLanguageChange();
            // copy sourceWidget info to m_trendtableCtl
            TrendWidget.Trend_Struct sourceTrend_Struct;
            TrendWidget.Trend_Struct dialogTrend_Struct;
            // Both records are read into locals. dialogTrend_Struct is filled from
            // sourceTrend_Struct and then assigned back to the copy after the channel loop, so the
            // copy ends up holding the filled record whether Trend_S hands out a copy or a shared
            // instance.
            sourceTrend_Struct = sourceWidget.Trend_S;
            dialogTrend_Struct = m_trendTabCtl.m_trendWidget.Trend_S;
            
            // Emptying all five collections first lets the code below use index 0 for the new
            // axis, data view and cursor, and lets each copied channel sit at the same index i as
            // in the source.
            this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Clear();
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes.Clear();
            this.m_trendTabCtl.m_trendWidget.trendplot.YAxes.Clear();
            this.m_trendTabCtl.m_trendWidget.trendplot.DataViews.Clear();
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Clear();
            // 
            // trendPlot.XAxes[0]
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes.Add(new Iocomp.Classes.PlotXAxis());
            // The desired increment is one tenth of the span (1.157e-05 × 10 ≈ 1.157e-04), so the
            // auto scale aims for ten major steps across the window, each with MinorCount 9.
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes[0].Span = 0.00011574074074074075;
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes[0].ScaleDisplay.GeneratorAuto.MinorCount = 9;
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes[0].ScaleDisplay.GeneratorAuto.DesiredIncrement = 1.1574074074074073e-05;
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes[0].TitleText = "Time";
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes[0].Title.Visible = false;
            // With the DateTime style, X values are printed as dates in the format below instead
            // of as plain numbers.
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes[0].TextFormatting.Style = TextFormatDoubleStyle.DateTime;
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes[0].TextFormatting.DateTimeFormat = "(MM/dd/yy) HH:mm:ss";
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes[0].TextFormatting.PrecisionStyle = PrecisionStyle.SignificantDigits;
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes[0].UserCanEdit = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.XAxes[0].ContextMenuEnabled = false;
            // 
            // m_trendTabCtl.m_trendWidget.trendplot.YAxes[0]
            this.m_trendTabCtl.m_trendWidget.trendplot.YAxes.Add(new Iocomp.Classes.PlotYAxis());
            this.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].TitleText = "";
            this.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].Title.Visible = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].UserCanEdit = false;
            // Fixed decimal points with Precision 1 prints Y labels with one decimal; for example,
            // 12.345 shows as 12.3.
            this.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].TextFormatting.Style = TextFormatDoubleStyle.Number; 
            this.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].TextFormatting.PrecisionStyle = PrecisionStyle.FixedDecimalPoints;
            this.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].TextFormatting.Precision = 1;
            this.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].DockOrder = 0;
            this.m_trendTabCtl.m_trendWidget.trendplot.YAxes[0].ContextMenuEnabled = false; 

            // m_trendTabCtl.m_trendWidget.trendplot.trendStruct
            dialogTrend_Struct.DisplayName = sourceTrend_Struct.DisplayName;
            // The display text box takes the source's size so the copy's header matches the widget
            // being edited.
            this.m_trendTabCtl.m_trendWidget.displaytextBox.Size = sourceWidget.displaytextBox.Size;
            dialogTrend_Struct.DisplayStyle = sourceTrend_Struct.DisplayStyle;
            dialogTrend_Struct.UpdateRate.Enabled = sourceTrend_Struct.UpdateRate.Enabled;
            dialogTrend_Struct.UpdateRate.Interval = sourceTrend_Struct.UpdateRate.Interval;
            dialogTrend_Struct.CurrentTimer.Interval = sourceTrend_Struct.CurrentTimer.Interval;
            dialogTrend_Struct.RotateYAxes = sourceTrend_Struct.RotateYAxes;
            dialogTrend_Struct.RotateTimer.Enabled = sourceTrend_Struct.RotateTimer.Enabled;
            dialogTrend_Struct.RotateTimer.Interval = sourceTrend_Struct.RotateTimer.Interval;
            dialogTrend_Struct.YAxesChannel = sourceTrend_Struct.YAxesChannel;

            // m_trendTabCtl.m_trendWidget.trendplot.trendStruct.Channel_S
            for (int i = 0; i < sourceWidget.trendplot.Channels.Count; i++)
            {
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Add(
                       new Iocomp.Classes.PlotChannelTrace());
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels[i].TitleText = sourceWidget.trendplot.Channels[i].TitleText;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels[i].Name = sourceWidget.trendplot.Channels[i].Name;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels[i].UserCanEdit = sourceWidget.trendplot.Channels[i].UserCanEdit;
                // The axis names come from the source's first axes, not from the axes just added
                // to the copy, so the channels refer to axes by the source's names.
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels[i].XAxisName = sourceWidget.trendplot.XAxes[0].Name;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels[i].YAxisName = sourceWidget.trendplot.YAxes[0].Name;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels[i].RingBufferCount = sourceWidget.trendplot.Channels[i].RingBufferCount;
                // DrawCustomDataPointAttributes is forced to true on every copied trace whatever
                // the source has. Marker, line and visibility settings are copied as they are.
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].DrawCustomDataPointAttributes = true;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Markers.Visible = sourceWidget.trendplot.Channels.Trace[i].Markers.Visible;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Markers.Style = sourceWidget.trendplot.Channels.Trace[i].Markers.Style;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Markers.Size = sourceWidget.trendplot.Channels.Trace[i].Markers.Size;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Trace.Style = sourceWidget.trendplot.Channels.Trace[i].Trace.Style;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Trace.Thickness = sourceWidget.trendplot.Channels.Trace[i].Trace.Thickness;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Trace.Color = sourceWidget.trendplot.Channels.Trace[i].Trace.Color;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Enabled = sourceWidget.trendplot.Channels.Trace[i].Enabled;
                this.m_trendTabCtl.m_trendWidget.trendplot.Channels.Trace[i].Visible = sourceWidget.trendplot.Channels.Trace[i].Visible;

                //copy channel_struct info
                TrendWidget.Channel_Struct dlgChannel_S = new TrendWidget.Channel_Struct();
                dlgChannel_S.useOPCItem = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).useOPCItem;
                dlgChannel_S.id = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).id;
                dlgChannel_S.name = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).name;
                dlgChannel_S.minId = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).minId;
                dlgChannel_S.minName = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).minName;
                dlgChannel_S.maxId = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).maxId;
                dlgChannel_S.maxName = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).maxName;
                dlgChannel_S.useInternalAlarm = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).useInternalAlarm;
                dlgChannel_S.HAlarmSP = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).HAlarmSP;
                dlgChannel_S.LAlarmSP = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).LAlarmSP;
                dlgChannel_S.AlarmColor = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).AlarmColor;
                dlgChannel_S.YMin = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).YMin;
                dlgChannel_S.YMax = ((TrendWidget.Channel_Struct)sourceTrend_Struct.Channel_S[i]).YMax;
                // PenAlarm is not copied from the source; each copied channel starts with a fresh
                // PlotPen.
                dlgChannel_S.PenAlarm = new PlotPen();
                dialogTrend_Struct.Channel_S.Add(dlgChannel_S);
             }
            m_trendTabCtl.m_trendWidget.Trend_S = dialogTrend_Struct;

            // A single data view with a solid black fill that the user cannot edit, using the
            // default cursor.
            this.m_trendTabCtl.m_trendWidget.trendplot.DataViews.Add(new Iocomp.Classes.PlotDataView());
            this.m_trendTabCtl.m_trendWidget.trendplot.DataViews[0].UserCanEdit = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataViews[0].FillInside.Brush.Visible = true;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataViews[0].FillInside.Brush.SolidColor = System.Drawing.Color.Black;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataViews[0].CursorSelectMode = Cursors.Default;
            // 
            // m_trendTabCtl.m_trendWidget.trendplot.Cursor
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Add(new Iocomp.Classes.PlotDataCursorChannel());
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].SnapToPoint = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].UserCanEdit = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].Color = System.Drawing.Color.Yellow;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].MasterControl = true;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].Style = Iocomp.Types.PlotDataCursorMultipleStyle.ValueXY;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].StyleMenuItems.ShowDeltaX = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].StyleMenuItems.ShowDeltaY = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].StyleMenuItems.ShowInverseDeltaX = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].StyleMenuItems.ShowInverseDeltaY = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].StyleMenuItems.ShowValueX = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].StyleMenuItems.ShowValueY = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].StyleMenuItems.ShowValueXY = false;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].Window.Size = 10;
            this.m_trendTabCtl.m_trendWidget.trendplot.DataCursors.Channel[0].ContextMenuEnabled = false;
            //
            // m_trendTabCtl.m_trendWidget
            this.m_trendTabCtl.m_trendWidget.Width = 300;
            this.m_trendTabCtl.m_trendWidget.Height = 200;
            // Converts source label X positions to the copy's panel. For example, a source panel
            // 600 wide and a copy panel 300 wide give a ratio of 0.5, so a label at X=200 lands at
            // X=100.
            float ratiowidthOfPanelTRend = ((float)m_trendTabCtl.m_trendWidget.panelTrend.Width) / ((float)sourceWidget.panelTrend.Width);
            // yLoc is declared outside the loop and only set by the two tests below. A label lying
            // fully within the plot's vertical span matches neither test and reuses the previous
            // label's yLoc, or 0 for the first label.
            int xLoc = 0;
            int yLoc = 0;
            int yOffset = 0;
            for (int i = 0; i < sourceWidget.Labels.Length; i++)
            {
                // Null slots in the source are skipped, which leaves that slot in the copy as it
                // was. The copy's Labels array must be at least as long as the source's.
                if (sourceWidget.Labels[i] != null)
                {
                    if (m_trendTabCtl.m_trendWidget.Labels[i] == null)
                        m_trendTabCtl.m_trendWidget.Labels[i] = new labelControl();

                    m_trendTabCtl.m_trendWidget.Labels[i].m_Index = sourceWidget.Labels[i].m_Index;
                    m_trendTabCtl.m_trendWidget.Labels[i].m_Id = sourceWidget.Labels[i].m_Id;
                    m_trendTabCtl.m_trendWidget.Labels[i].m_Name = sourceWidget.Labels[i].m_Name;
                    m_trendTabCtl.m_trendWidget.Labels[i].m_Precision = sourceWidget.Labels[i].m_Precision;
                    m_trendTabCtl.m_trendWidget.Labels[i].overangeMsg = sourceWidget.Labels[i].overangeMsg; ;
                    xLoc = (int)(sourceWidget.Labels[i].Location.X * ratiowidthOfPanelTRend);
                    // For a label above the plot, its distance above the source plot's top is
                    // kept. For example, a source plot at Y=40 and a label at Y=10 give an offset
                    // of 30, so with the copy's plot at Y=50 the label goes to Y=20.
                    if (sourceWidget.Labels[i].Location.Y < sourceWidget.trendplot.Location.Y)
                    {
                        yOffset = sourceWidget.trendplot.Location.Y - sourceWidget.Labels[i].Location.Y;
                        yLoc = m_trendTabCtl.m_trendWidget.trendplot.Location.Y - yOffset;
                    }
                    // For a label whose bottom reaches below the plot, the gap between the label's
                    // top and the source plot's bottom is kept and measured from the copy plot's
                    // bottom. If the label's top is still above that bottom, this offset is
                    // negative.
                    if ((sourceWidget.Labels[i].Location.Y + sourceWidget.Labels[i].Height) > (sourceWidget.trendplot.Location.Y + sourceWidget.trendplot.Height))
                    {
                        yOffset = sourceWidget.Labels[i].Location.Y - (sourceWidget.trendplot.Location.Y + sourceWidget.trendplot.Height);
                        yLoc = m_trendTabCtl.m_trendWidget.trendplot.Location.Y + m_trendTabCtl.m_trendWidget.trendplot.Height + yOffset;
                    }
                    m_trendTabCtl.m_trendWidget.Labels[i].Location =
                            new System.Drawing.Point(xLoc, yLoc);
                    m_trendTabCtl.m_trendWidget.Labels[i].label.Font = sourceWidget.Labels[i].label.Font;
                    m_trendTabCtl.m_trendWidget.Labels[i].label.Text = sourceWidget.Labels[i].label.Text;
                    m_trendTabCtl.m_trendWidget.Labels[i].label.ForeColor = sourceWidget.Labels[i].label.ForeColor;
                    m_trendTabCtl.m_trendWidget.Labels[i].Size = sourceWidget.Labels[i].Size;  //this line MUST be after font for proper initializaion
                    // Each copied label keeps a reference back to the dialog's tab control.
                    m_trendTabCtl.m_trendWidget.Labels[i].m_trendCtl = m_trendTabCtl;
                    // Adding the label to the copy's panelTrend is what makes it show on the
                    // copied widget.
                    m_trendTabCtl.m_trendWidget.panelTrend.Controls.Add(m_trendTabCtl.m_trendWidget.Labels[i]);
                }
            }
            // The activation and deletion flags are carried over so the copy reports the same
            // state as the source.
            m_trendTabCtl.m_trendWidget.IsActivated = sourceWidget.IsActivated;
            m_trendTabCtl.m_trendWidget.IsDeleted = sourceWidget.IsDeleted;
            // Rebuilds the source server tree three levels deep from the node Text only. Deeper
            // levels and any other node data are not copied. Each added node is reached by the
            // same i, j, k indexes as in the source.
            for (int i = 0; i < sourceWidget.m_serverTV.Nodes.Count; i++)
            {
                serverTreeView.Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Text);
                for (int j = 0; j < sourceWidget.m_serverTV.Nodes[i].Nodes.Count; j++)
                {
                    serverTreeView.Nodes[i].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Text);
                    for (int k = 0; k < sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes.Count; k++)
                    {
                        serverTreeView.Nodes[i].Nodes[j].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes[k].Text);
                    }
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call, and only then are the designer
            // components released. The base class is disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
    #endregion
}
