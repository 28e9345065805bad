/*
 * Builds and wires the Iocomp plot control for the main form, and formats what its data cursors
 * report. SetupPlot empties the plot and then adds: one time x-axis; a hidden y-axis per channel
 * plus one for the memo trace; the channel traces; one multi-channel cursor per channel; a
 * single-channel cursor; a data view; two annotations; and two labels. It attaches the event
 * handlers as it goes. Channel n, y-axis n and multi-channel cursor n share an index, and both
 * hint handlers rely on this when they read cursor values into the matching Label items of
 * cursorvalslistBox together with ChannelUnits[k]. ResetHpoints and ReturnCorrectDateFormat are
 * small helpers over PointHistory and the shared date pattern.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Iocomp.Classes;
using Iocomp.Types;

namespace Navigator6000
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Plot the data to the graph for the last duration selected
        /// </summary>
        private void SetupPlot()
        {
            // Any exception stops setup at the failing step and is discarded, so the steps already
            // run stay in effect and nothing is reported.
            try
            {
                // Clear information
                dataChartPlot.ClearAllData();

                // Clearing every collection first lets SetupPlot run again, and the index-based
                // lookups below (XAxes[0], YAxes[t], Annotations[0] and [1], Labels[0] and [1])
                // depend on each collection starting empty.
                dataChartPlot.Channels.Clear();
                dataChartPlot.XAxes.Clear();
                dataChartPlot.YAxes.Clear();
                dataChartPlot.DataViews.Clear();
                dataChartPlot.DataCursors.Clear();
                dataChartPlot.Annotations.Clear();
                dataChartPlot.Labels.Clear();

                // x-axis
                dataChartPlot.XAxes.Add(new PlotXAxis());
                // X values are OLE Automation dates, measured in days, so a span of 1/8640 of a
                // day is 10 seconds (86400 / 8640 = 10).
                dataChartPlot.XAxes[0].Span = (1.0 / 8640.0);
                dataChartPlot.XAxes[0].ScaleDisplay.GeneratorAuto.MinorCount = 9;
                // A desired major step of 1/86400 of a day is one second, and with 9 minor ticks
                // between majors each minor step is a tenth of a second.
                dataChartPlot.XAxes[0].ScaleDisplay.GeneratorAuto.DesiredIncrement = 1.0 / 86400.0;
                dataChartPlot.XAxes[0].TitleText = "Time";
                dataChartPlot.XAxes[0].Title.Visible = false;
                dataChartPlot.XAxes[0].TextFormatting.Style = TextFormatDoubleStyle.DateTime;
                // m_DateFormat carries the date pattern and the time of day is appended here;
                // ReturnCorrectDateFormat uses the same pattern on its own.
                dataChartPlot.XAxes[0].TextFormatting.DateTimeFormat = m_DateFormat + " HH:mm:ss";
                dataChartPlot.XAxes[0].TextFormatting.PrecisionStyle = PrecisionStyle.SignificantADP;
                dataChartPlot.XAxes[0].UserCanEdit = false;
                dataChartPlot.XAxes[0].ContextMenuEnabled = false;
                // The window starts at the current local time as an OLE date, so with the 10
                // second span it shows now to now plus 10 s until the range is changed.
                dataChartPlot.XAxes[0].Min = DateTime.Now.ToOADate();
                dataChartPlot.XAxes[0].Color = m_plotXAxesDefaultColor;
                // The handler is attached to the axis object just created, so each SetupPlot call
                // attaches it once to a fresh axis.
                dataChartPlot.XAxes[0].ScaleRange.PropertyChanged += new Iocomp.Delegates.PropertyChangeEventHandler(XScaleRange_PropertyChanged);

                // y-axis
                int t;
                // After this loop t equals MaxChannels, which is the index the memo axis below
                // receives.
                for (t = 0; t < MaxChannels; t++)
                {
                    // Each channel gets its own hidden y-axis so channels with different ranges
                    // scale independently; Precision = Decimals fixes the number of decimals
                    // shown.
                    dataChartPlot.YAxes.Add(new PlotYAxis());
                    dataChartPlot.YAxes[t].TitleText = "";
                    dataChartPlot.YAxes[t].Title.Visible = false;
                    dataChartPlot.YAxes[t].Visible = false;
                    dataChartPlot.YAxes[t].UserCanEdit = false;
                    dataChartPlot.YAxes[t].TextFormatting.Style = TextFormatDoubleStyle.Double;
                    dataChartPlot.YAxes[t].TextFormatting.PrecisionStyle = PrecisionStyle.Absolute;
                    dataChartPlot.YAxes[t].TextFormatting.Precision = Decimals;
                    dataChartPlot.YAxes[t].DockOrder = 0;                    // scale closest to the graph typically the first y axis
                    dataChartPlot.YAxes[t].Title.MarginOuter = 0.5;              // pixels
                    dataChartPlot.YAxes[t].Title.MarginSpacing = -1;             // spacing between axis and margin
                    dataChartPlot.YAxes[t].ContextMenuEnabled = false;
                    // Range changes on every channel axis go to the one handler
                    // YScaleRange_PropertyChanged.
                    dataChartPlot.YAxes[t].ScaleRange.PropertyChanged += new Iocomp.Delegates.PropertyChangeEventHandler(YScaleRange_PropertyChanged);
                }

                // Add y-axis for memo trace
                dataChartPlot.YAxes.Add(new PlotYAxis());
                // Same settings as the channel axes except a fixed precision of 3 decimals and no
                // range-change handler.
                dataChartPlot.YAxes[t].TitleText = "";
                dataChartPlot.YAxes[t].Title.Visible = false;
                dataChartPlot.YAxes[t].Visible = false;
                dataChartPlot.YAxes[t].UserCanEdit = false;
                dataChartPlot.YAxes[t].TextFormatting.Style = TextFormatDoubleStyle.Double;
                dataChartPlot.YAxes[t].TextFormatting.PrecisionStyle = PrecisionStyle.Absolute;
                dataChartPlot.YAxes[t].TextFormatting.Precision = 3;
                dataChartPlot.YAxes[t].DockOrder = 0;                    // scale closest to the graph typically the first y axis
                dataChartPlot.YAxes[t].Title.MarginOuter = 0.5;              // pixels
                dataChartPlot.YAxes[t].Title.MarginSpacing = -1;             // spacing between axis and margin
                dataChartPlot.YAxes[t].ContextMenuEnabled = false;

                // channels
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                // Eighteen traces are added here; the loop below configures the first MaxChannels
                // of them by index, and the memo trace is appended after them.
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                dataChartPlot.Channels.Add(new PlotChannelTrace());

                // Channel n is bound to x-axis 0 and to y-axis n, so each channel's values are
                // read on its own scale.
                for (int n = 0; n < MaxChannels; n++)
                {
                    // Names are one-based, so Channels[0] is titled and named "Channel 1".
                    dataChartPlot.Channels[n].TitleText = "Channel " + (n + 1).ToString();
                    dataChartPlot.Channels[n].Name = "Channel " + (n + 1).ToString();
                    dataChartPlot.Channels[n].UserCanEdit = false;
                    dataChartPlot.Channels[n].XAxisName = dataChartPlot.XAxes[0].Name;
                    dataChartPlot.Channels[n].YAxisName = dataChartPlot.YAxes[n].Name;
                    ((PlotChannelTrace)dataChartPlot.Channels[n]).DrawCustomDataPointAttributes = true;
                    ((PlotChannelTrace)dataChartPlot.Channels[n]).DataPointDoubleClick += new Iocomp.Delegates.PlotChannelDataPointClickEventHandler(DataChartPlot_DataPointDoubleClick);
                    // data cursor 
                    dataChartPlot.DataCursors.Add(new PlotDataCursorChannels());
                    // Each pass adds one PlotDataCursorChannels cursor before configuring
                    // Channels[n], so cursor n follows channel n and its y-axis; giving it the
                    // channel's name keeps the pair matched.
                    dataChartPlot.DataCursors.Channels[n].SnapToPoint = m_SnapToPoint;
                    dataChartPlot.DataCursors.Channels[n].UserCanEdit = false;
                    dataChartPlot.DataCursors.Channels[n].Color = Color.Yellow;
                    dataChartPlot.DataCursors.Channels[n].MasterControl = true;
                    // A zero window and a hidden hint keep this cursor's readout off the plot;
                    // DualDataCursor_CustomizeHintText copies the values into the list box labels
                    // instead.
                    dataChartPlot.DataCursors.Channels[n].Window.Size = 0;
                    dataChartPlot.DataCursors.Channels[n].Window.Visible = false;
                    dataChartPlot.DataCursors.Channels[n].ContextMenuEnabled = false;
                    dataChartPlot.DataCursors.Channels[n].YAxisName = dataChartPlot.YAxes[n].Name;
                    dataChartPlot.DataCursors.Channels[n].Name = dataChartPlot.Channels[n].Name;
                    dataChartPlot.DataCursors.Channels[n].Hint.Hide = true;
                    dataChartPlot.DataCursors.Channels[n].Hint.Visible = false;
                    // This event allows formatting the cursor strings (hint text)
                    dataChartPlot.DataCursors.Channels[n].CustomizeHintText += new Iocomp.Delegates.PlotDataCursorCustomizeHintTextEventHandler(DualDataCursor_CustomizeHintText);
                }

                // add the memo channel
                dataChartPlot.Channels.Add(new PlotChannelTrace());
                // The memo trace is added after the loop, so Memo_Channel must equal its position
                // in Channels; it starts hidden, with trace thickness 1, until other code shows
                // it.
                dataChartPlot.Channels[Memo_Channel].Color = Color.Red;
                dataChartPlot.Channels[Memo_Channel].TitleText = "Memo";
                dataChartPlot.Channels[Memo_Channel].Name = "Memo";
                dataChartPlot.Channels[Memo_Channel].UserCanEdit = false;
                dataChartPlot.Channels[Memo_Channel].XAxisName = dataChartPlot.XAxes[0].Name;
                dataChartPlot.Channels[Memo_Channel].YAxisName = dataChartPlot.YAxes[1].Name;
                ((PlotChannelTrace)dataChartPlot.Channels[Memo_Channel]).Trace.Thickness = 1;
                ((PlotChannelTrace)dataChartPlot.Channels[Memo_Channel]).Trace.Visible = false;
                dataChartPlot.Channels[Memo_Channel].Visible = false;

                //Main plot List box with glyphs
                dataChartPlot.ImageListAnnotations = imageList1;


                // printer event
                dataChartPlot.PrintAdapter.PrintPage += new Iocomp.Delegates.PrintPageEventHandler(PrintAdapter_PrintPage);
                // Printing goes through three PrintAdapter handlers: before printing, per page,
                // and after printing.
                dataChartPlot.PrintAdapter.PrintBefore += new Iocomp.Delegates.PrintEventHandler(PrintAdapter_PrintBefore);
                dataChartPlot.PrintAdapter.PrintAfter += new Iocomp.Delegates.PrintEventHandler(PrintAdapter_PrintAfter);
                // data view
                dataChartPlot.DataViews.Add(new PlotDataView());
                // One data view gives mouse control of all axes; zoom boxes drawn on it raise
                // MainForm_BeforeZoomBox.
                dataChartPlot.DataViews[0].UserCanEdit = false;                        // NO user edit
                dataChartPlot.DataViews[0].FillInside.Brush.Visible = true;
                dataChartPlot.DataViews[0].CursorSelectMode = Cursors.Default;
                dataChartPlot.DataViews[0].AxesControlEnabled = true;
                dataChartPlot.DataViews[0].AxesControlMouseStyle = PlotDataViewAxesControlStyle.All;
                dataChartPlot.DataViews[0].BeforeZoomBox += new Iocomp.Delegates.PlotDataViewZoomBoxEventHandler(MainForm_BeforeZoomBox);
                dataChartPlot.BackColor = m_PlotDefaultBkColor;
                dataChartPlot.DataViews[0].FillInside.Brush.SolidColor = m_PlotDefaultBkColor;


                // data cursor
                dataChartPlot.DataCursors.Add(new PlotDataCursorChannel());
                // The single cursor is reached both as DataCursors.Channel[m_SingleCursorIndex]
                // and as DataCursors[m_SingleCursorIndex], so that index has to find this cursor
                // in both. It starts in ValueXY style with every style menu entry hidden and its
                // context menu off, so the DeltaX and DeltaY styles tested in
                // DataCursor_CustomizeHintText have to be set by other code.
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].SnapToPoint = m_SnapToPoint;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].UserCanEdit = false;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Color = Color.Yellow;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].MasterControl = true;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style = PlotDataCursorMultipleStyle.ValueXY;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].StyleMenuItems.ShowDeltaX = false;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].StyleMenuItems.ShowDeltaY = false;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].StyleMenuItems.ShowInverseDeltaX = false;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].StyleMenuItems.ShowInverseDeltaY = false;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].StyleMenuItems.ShowValueX = false;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].StyleMenuItems.ShowValueY = false;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].StyleMenuItems.ShowValueXY = false;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Window.Size = 10;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].ContextMenuEnabled = false;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Hint.Hide = true;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Window.Visible = false;
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Window.Size = 0;

                // Pointer 1 movements and other cursor property changes go to separate handlers,
                // and the hint text goes to DataCursor_CustomizeHintText.
                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Pointer1.PropertyChanged += new Iocomp.Delegates.PropertyChangeEventHandler(DataCursorPointer1_PropertyChanged);

                dataChartPlot.DataCursors[m_SingleCursorIndex].PropertyChanged += new Iocomp.Delegates.PropertyChangeEventHandler(DataCursor_PropertyChanged);

                // This event allows formatting the cursor strings (hint text)
                dataChartPlot.DataCursors[m_SingleCursorIndex].CustomizeHintText += new Iocomp.Delegates.PlotDataCursorCustomizeHintTextEventHandler(DataCursor_CustomizeHintText);

                // annotation to draw event lines
                dataChartPlot.Annotations.Add(new PlotAnnotationRectangle());
                // Annotations are looked up by position, so the rectangle must be added first
                // (index 0) and the text box second (index 1); both start hidden and not editable.
                dataChartPlot.Annotations[0].Width = 0.0000001;
                dataChartPlot.Annotations[0].Height = 0.004;
                dataChartPlot.Annotations[0].Visible = false;
                dataChartPlot.Annotations[0].UserCanEdit = false;

                // annotation to display event details
                dataChartPlot.Annotations.Add(new PlotAnnotationTextBox());
                dataChartPlot.Annotations[1].Width = 0.0000005;
                dataChartPlot.Annotations[1].Height = 0.003;
                dataChartPlot.Annotations.TextBox[1].FixedSize = true;       // disable user resizing of box
                dataChartPlot.Annotations.TextBox[1].Font = new System.Drawing.Font("Arial", 9.75F);
                dataChartPlot.Annotations.TextBox[1].ForeColor = Color.Black;
                dataChartPlot.Annotations.TextBox[1].Fill.Brush.SolidColor = Color.LightYellow;
                dataChartPlot.Annotations[1].Visible = false;
                dataChartPlot.Annotations[1].UserCanEdit = false;

                // Two hidden, empty labels docked at the top, one aligned left and one centred,
                // are later reached as Labels[0] and Labels[1], so their order of addition
                // matters.
                dataChartPlot.Labels.Add(new PlotLabelBasic());
                dataChartPlot.Labels[0].Visible = false;
                dataChartPlot.Labels[0].DockStyle = Iocomp.Types.PlotDockStyleAll.Top;
                dataChartPlot.Labels[0].DockSide = Iocomp.Types.AlignmentQuadSide.Left;
                dataChartPlot.Labels[0].DockOrder = 0;
                dataChartPlot.Labels[0].TextLayout.AlignmentHorizontal.Style = StringAlignment.Near;
                dataChartPlot.Labels[0].Text = "";

                dataChartPlot.Labels.Add(new PlotLabelBasic());
                dataChartPlot.Labels[1].Visible = false;
                dataChartPlot.Labels[1].DockStyle = Iocomp.Types.PlotDockStyleAll.Top;
                dataChartPlot.Labels[1].DockSide = Iocomp.Types.AlignmentQuadSide.Center;
                dataChartPlot.Labels[1].DockOrder = 0;

                dataChartPlot.Labels[1].TextLayout.AlignmentHorizontal.Style = StringAlignment.Center;
                dataChartPlot.Labels[1].Text = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// DualDataCursor_CustomizeHintText - CustomizeHintText event handler for the dual cursor.  Allows adjusting of 
        /// the hint text.  
        /// </summary>
        /// <param name="sender"> The object invoking the method.</param>
        /// <param name="e"> A PlotDataCursorCustomizeHintTextEventArgs that contains the event data.</param>
        private void DualDataCursor_CustomizeHintText(object sender, PlotDataCursorCustomizeHintTextEventArgs e)
        {
            // Any exception, such as a hint without a comma or a list box with fewer than
            // MaxChannels items, ends the pass, and labels not yet reached keep their old text.
            try
            {
                int k;
                string hintxt = e.Text;
                // e.Text is split here but the result is replaced below, because each label takes
                // its text from its own cursor's hint rather than from the event.
                string[] arrTxt = hintxt.Split(',');
                // I'm assuming the "," seperator, it works in tests...
                for (k = 0; k < MaxChannels; k++)
                {
                    // Items of cursorvalslistBox are Label objects in channel order, so item k
                    // shows cursor k; labels that are not visible are skipped.
                    Label lbl = (Label)cursorvalslistBox.Items[k];
                    if (lbl.Visible == true)
                    {
                        hintxt = dataChartPlot.DataCursors.Channels[k].Hint.Text;
                        if (hintxt != null)
                        {
                            arrTxt = hintxt.Split(',');

                            // The second comma-separated field is shown, so a hint "A, B" gives "
                            // B", and then a space and ChannelUnits[k] are added unless it reads
                            // Invalid. A hint with no comma makes arrTxt[1] throw, which the catch
                            // discards.
                            lbl.Text = arrTxt[1];

                            if (!arrTxt[1].Contains("Invalid"))
                            {
                                lbl.Text += " " + ChannelUnits[k];
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// DataCursor_CustomizeHintText - CustomizeHintText event handler for the cursor.  Allows adjusting of 
        /// the text displayed in the data point hint label.  
        /// </summary>
        /// <param name="sender"> The object invoking the method.</param>
        /// <param name="e"> A PlotDataCursorCustomizeHintTextEventArgs that contains the event data.</param>
        private void DataCursor_CustomizeHintText(object sender, PlotDataCursorCustomizeHintTextEventArgs e)
        {
            // p1, p2 and diff start at zero and get real values only in the DeltaY branch.
            int k;
            double p1 = 0.0;
            double p2 = 0.0;
            double diff = p2 - p1;
            try
            {
                PlotDataCursorChannel dchannel;
                // The sender must be a PlotDataCursorChannel; any other type throws
                // InvalidCastException, which the catch discards.
                dchannel = (PlotDataCursorChannel)sender;

                // Only the DeltaY and DeltaX styles change the output; in any other style e.Text
                // passes through unchanged.
                if (dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style == PlotDataCursorMultipleStyle.DeltaY)
                {
                    string hintxt = e.Text;

                    for (k = 0; k < MaxChannels; k++)
                    {
                        Label lbl = (Label)cursorvalslistBox.Items[k];
                        if (lbl.Visible == true)
                        {
                            // Every visible label reads the same single cursor's hint. While that
                            // hint is null, the cursor's ChannelName is pointed at channel k and
                            // no label is written.
                            hintxt = dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Hint.Text;
                            if (hintxt == null)
                            {
                                dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].ChannelName = dataChartPlot.Channels[k].Name;
                            }
                            else
                            {
                                // Pointer positions are converted on channel k's own y-axis, so
                                // each label shows the delta in that channel's scale: values 1.50
                                // and 4.25 give "2.75".
                                p1 = dataChartPlot.YAxes[k].PercentToValue(dchannel.Pointer1.Position);
                                p2 = dataChartPlot.YAxes[k].PercentToValue(dchannel.Pointer2.Position);
                                diff = p2 - p1;
                                lbl.Text = diff.ToString("F2");
                                if (!hintxt.Contains("Invalid"))
                                {
                                    lbl.Text += " " + ChannelUnits[k];
                                }

                                // Clearing e.Text leaves the cursor's own hint empty, so the
                                // deltas appear only in the labels.
                                e.Text = "";
                            }
                        }
                    }
                }
                else if (dataChartPlot.DataCursors.Channel[m_SingleCursorIndex].Style == PlotDataCursorMultipleStyle.DeltaX)
                {
                    // In DeltaX style the pointer positions map to x-values, which are OLE dates,
                    // and are turned back into DateTime values.
                    double percent = dataChartPlot.XAxes[0].PercentToValue(dchannel.Pointer1.Position);
                    DateTime start_time = DateTime.FromOADate(percent);

                    percent = dataChartPlot.XAxes[0].PercentToValue(dchannel.Pointer2.Position);
                    DateTime end_time = DateTime.FromOADate(percent);

                    TimeSpan diff_time = end_time - start_time;

                    // Milliseconds follow a colon without padding, so 5 ms shows as ":5". The
                    // difference uses only the Hours, Minutes, Seconds and Milliseconds parts of
                    // the TimeSpan, so whole days do not appear, and if pointer 2 lies left of
                    // pointer 1 every part is negative or zero.
                    e.Text = "Point 1: " + start_time.ToString("MM/dd/yyyy HH:mm:ss") + ":" + start_time.Millisecond +
                             "\r\nPoint 2: " + end_time.ToString("MM/dd/yyyy HH:mm:ss") + ":" + end_time.Millisecond +
                             "\r\nDiff: " + diff_time.Hours + ":" + diff_time.Minutes + ":" + diff_time.Seconds + ":" + diff_time.Milliseconds;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Point reset
        /// </summary>
        private void ResetHpoints()
        {
            // Exactly 36 entries are reset, so PointHistory must hold at least 36; a shorter one
            // throws here, and nothing in this method catches it.
            for (int k = 0; k < 36; k++)
            {
                // NaN compares unequal to every value, itself included, so code that checks for a
                // reset entry has to use float.IsNaN.
                PointHistory[k].Value = float.NaN;
                PointHistory[k].Status = 0;
            }
        }

        /// <summary>
        /// Formats dt with the shared pattern m_DateFormat (the one the x-axis labels extend with "
        /// HH:mm:ss") under DefaultCulture, so the result does not change with the thread's current
        /// culture.
        /// </summary>
        public static string ReturnCorrectDateFormat(DateTime dt)
        {
            return dt.ToString(m_DateFormat, DefaultCulture);
        }
    }
}
