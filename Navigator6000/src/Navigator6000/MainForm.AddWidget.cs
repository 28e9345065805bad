/*
 * Adds configured instrument widgets to the form's design page and refreshes trend widgets from
 * Modbus device data. A selection in widgetsComboBox calls a create method. That method shows a
 * WidgetConfigDlg modally and, on OK, builds a fresh widget by copying settings from the dialog's
 * preview widget. It then places the widget to the right of the rightmost control in
 * designpageTopPanel and adds it to a per-kind list. ModbusUpdateRealtimeTrendWidget walks
 * TheTrendViewWidgets: it drops deleted widgets and, for activated ones, resolves each channel's
 * tag against the shared m_ModbusDeviceMgrServer table through GetModbusItemValue. Widget settings
 * are edited on local copies and assigned back, so a change only reaches the widget once the copy
 * is written back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using WidgetsControlLibrary;

namespace Navigator6000
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends the selected combo box index to a create method. Index 0 matches a case but does
        /// nothing, indexes 1 to 9 each open the configuration dialog for one widget kind, and any
        /// other index falls through the switch with no effect.
        /// </summary>
        private void widgetsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = this.widgetsComboBox.SelectedIndex;

            switch (i)
            {
                case 0:
                    break;
                case 1:
                    CreateSmallThermometerWidget();
                    break;
                case 2:
                    CreateThermometerWidget();
                    break;
                case 3:
                    CreateSmallDigital1Widget();
                    break;
                case 4:
                    CreateDigital1Widget();
                    break;
                case 5:
                    CreateSmallDigital2Widget();
                    break;
                case 6:
                    CreateDigital2Widget();
                    break;
                case 7:
                    CreateSmallBarWidget();
                    break;
                case 8:
                    CreateBarWidget();
                    break;
                case 9:
                    CreateTrendWidget();
                    break;
            }
         }

        /// <summary>
        /// Shows the configuration dialog for a small thermometer. Only when the user confirms with
        /// OK does it build a new SmallThermometerWgt from the dialog's preview widget, put it on
        /// the design page and record it in TheSmallThermometerWidgets. Any exception inside is
        /// swallowed by the empty catch, so a failure shows no message and the remaining steps are
        /// not run.
        /// </summary>
        private void CreateSmallThermometerWidget()
        {
            try
            {
                // The dialog receives the form's server tree view, application path and selected
                // language, and the client setting and widget type are assigned before ShowDialog
                // so they are in place when the dialog opens.
                WidgetConfigDlg wgtCfgDlg = new WidgetConfigDlg(this.serverTV, AppPath, m_LanguageS.LanguageSelected);

                wgtCfgDlg.m_clientused = m_ClientUsed;
                // WidgetType tells the shared dialog which preview to configure; for
                // SMALL_THERMOMETER the result is read back from m_smallthermoWidget.
                wgtCfgDlg.WidgetType = (int)WidgetsControlLibrary.PubFunClass.WidgetType.SMALL_THERMOMETER;

                // ShowDialog blocks until the dialog closes; any result other than OK skips
                // straight to disposal and nothing is added to the page.
                if (wgtCfgDlg.ShowDialog() == DialogResult.OK)
                {
                    // A new widget is built instead of reusing the dialog's preview, and its
                    // settings struct is read out first so that only the fields assigned below
                    // change while the rest keep the new widget's own values.
                    SmallThermometerWgt thermometerWgt = new SmallThermometerWgt();
                    SmallThermometerWgt.Thermometer_struct thermometerS = thermometerWgt.Thermometer_S;

                    SmallThermometerWgt localdlgWgt = wgtCfgDlg.m_smallthermoWidget;
                    SmallThermometerWgt.Thermometer_struct localdlgS = localdlgWgt.Thermometer_S;

                    Iocomp.Instrumentation.Standard.Thermometer thermometer = thermometerWgt.chanthermometer;
                    Iocomp.Instrumentation.Standard.Thermometer temp1 = localdlgWgt.chanthermometer;

                    // Copies the gauge look from the preview: scale start and span, major and
                    // minor tick colours, pointer colour and font.
                    thermometer.ScaleRange.Min = temp1.ScaleRange.Min;
                    thermometer.ScaleRange.Span = temp1.ScaleRange.Span;
                    thermometer.ScaleDisplay.TickMajor.Color = temp1.ScaleDisplay.TickMajor.Color;
                    thermometer.ScaleDisplay.TickMajor.ForeColor = temp1.ScaleDisplay.TickMajor.ForeColor;
                    thermometer.ScaleDisplay.TickMinor.Color = temp1.ScaleDisplay.TickMinor.Color;
                    thermometer.Pointer.ForeColor = temp1.Pointer.ForeColor;
                    thermometer.Font = temp1.Font;

                    // Data source, item min and max sources and alarm setpoints are copied field
                    // by field into the local copy, which is then assigned back to Thermometer_S.
                    thermometerS.useOPCItem = localdlgS.useOPCItem;
                    thermometerS.id = localdlgS.id;
                    thermometerS.name = localdlgS.name;
                    thermometerS.minId = localdlgS.minId;
                    thermometerS.minName = localdlgS.minName;
                    thermometerS.maxId = localdlgS.maxId;
                    thermometerS.maxName = localdlgS.maxName;
                    thermometerS.useInternalAlarm = localdlgS.useInternalAlarm;
                    thermometerS.HAlarmSP = localdlgS.HAlarmSP;
                    thermometerS.LAlarmSP = localdlgS.LAlarmSP;
                    thermometerWgt.Thermometer_S = thermometerS;

                    // The new widget starts with its alarm label hidden. Each non-null label slot
                    // of the preview is rebuilt as a new labelControl at the same index, so empty
                    // slots stay empty and positions match the preview; this needs the new
                    // widget's Labels array to be at least as long as the preview's.
                    thermometerWgt.alarmLabel.Visible = false;
                    for (int i = 0; i < localdlgWgt.Labels.Length; i++)
                    {
                        if (localdlgWgt.Labels[i] != null)
                        {
                            // Each label is a new control rather than the preview's own, so it can
                            // be added to the new widget's panel.
                            thermometerWgt.Labels[i] = new labelControl();
                            thermometerWgt.Labels[i].m_Index = localdlgWgt.Labels[i].m_Index;
                            thermometerWgt.Labels[i].m_Id = localdlgWgt.Labels[i].m_Id;
                            thermometerWgt.Labels[i].m_Name = localdlgWgt.Labels[i].m_Name;
                            thermometerWgt.Labels[i].m_Precision = localdlgWgt.Labels[i].m_Precision;
                            thermometerWgt.Labels[i].overangeMsg = localdlgWgt.Labels[i].overangeMsg;
                            thermometerWgt.Labels[i].Location = localdlgWgt.Labels[i].Location;
                            thermometerWgt.Labels[i].label.Font = localdlgWgt.Labels[i].label.Font;
                            thermometerWgt.Labels[i].label.Text = localdlgWgt.Labels[i].label.Text;
                            thermometerWgt.Labels[i].label.ForeColor = localdlgWgt.Labels[i].label.ForeColor;
                            thermometerWgt.Labels[i].Size = localdlgWgt.Labels[i].Size;
                            // Each copied label keeps a reference to this dialog object.
                            thermometerWgt.Labels[i].m_wgtCfgDlg = wgtCfgDlg;

                            thermometerWgt.thermometerpanel.Controls.Add(thermometerWgt.Labels[i]);
                        }
                    }

                    // Activation and deletion flags are carried over as the dialog left them on
                    // the preview.
                    thermometerWgt.IsActivated = localdlgWgt.IsActivated;
                    thermometerWgt.IsDeleted = localdlgWgt.IsDeleted;

                    // Layout is suspended while the widget is positioned and added, and resumed
                    // with false so no layout pass is forced right away.
                    designpageTopPanel.SuspendLayout();

                    // Max_X ends as the right edge of the rightmost control on the page. Example:
                    // controls at X 10 width 100 and X 130 width 80 give Max_X 210, so the widget
                    // goes to (230, 2); on an empty page it goes to (20, 2).
                    int Max_X = 0;

                    for (int i = 0; i < designpageTopPanel.Controls.Count; i++)
                    {
                        int temp = designpageTopPanel.Controls[i].Location.X + designpageTopPanel.Controls[i].Width;

                        if (Max_X < temp)
                        {
                            Max_X = temp;
                        }
                    }
                    thermometerWgt.Location = new Point(Max_X + 20, 2);
                    thermometerWgt.Cursor = Cursors.Hand;

                    // The widget is handed the same server tree, application path, client setting
                    // and language that the dialog received.
                    thermometerWgt.m_serverTV = this.serverTV;
                    thermometerWgt.m_apppath = AppPath;
                    thermometerWgt.m_clientused = m_ClientUsed;
                    thermometerWgt.m_LanguageSelected = m_LanguageS.LanguageSelected;

                    designpageTopPanel.Controls.Add(thermometerWgt);
                    designpageTopPanel.ResumeLayout(false);

                    // The list holds every small thermometer created here, apart from the page's
                    // Controls collection.
                    TheSmallThermometerWidgets.Add(thermometerWgt);
                }
                // The dialog is disposed after OK and after cancel alike, but only once its
                // preview widget has been copied.
                wgtCfgDlg.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Same sequence as CreateSmallThermometerWidget for the large thermometer: the dialog type
        /// is LARGE_THERMOMETER, the preview comes from m_thermoWidget, labels go into thermopanel
        /// and the result is added to TheThermometerWidgets.
        /// </summary>
        private void CreateThermometerWidget()
        {
            try
            {
                WidgetConfigDlg wgtCfgDlg = new WidgetConfigDlg(this.serverTV, AppPath, m_LanguageS.LanguageSelected);

                wgtCfgDlg.m_clientused = m_ClientUsed;
                wgtCfgDlg.WidgetType = (int)WidgetsControlLibrary.PubFunClass.WidgetType.LARGE_THERMOMETER;

                if (wgtCfgDlg.ShowDialog() == DialogResult.OK)
                {
                    LargeThermometerWidget thermometerWgt = new LargeThermometerWidget();
                    LargeThermometerWidget.Thermometer_struct thermometerS = thermometerWgt.Thermometer_S;

                    LargeThermometerWidget localdlgWgt = wgtCfgDlg.m_thermoWidget;
                    LargeThermometerWidget.Thermometer_struct localdlgS = localdlgWgt.Thermometer_S;

                    Iocomp.Instrumentation.Standard.Thermometer thermometer = thermometerWgt.chanthermometer;
                    Iocomp.Instrumentation.Standard.Thermometer temp1 = localdlgWgt.chanthermometer;

                    thermometer.ScaleRange.Min = temp1.ScaleRange.Min;
                    thermometer.ScaleRange.Span = temp1.ScaleRange.Span;
                    thermometer.ScaleDisplay.TickMajor.Color = temp1.ScaleDisplay.TickMajor.Color;
                    thermometer.ScaleDisplay.TickMajor.ForeColor = temp1.ScaleDisplay.TickMajor.ForeColor;
                    thermometer.ScaleDisplay.TickMinor.Color = temp1.ScaleDisplay.TickMinor.Color;
                    thermometer.Pointer.ForeColor = temp1.Pointer.ForeColor;
                    thermometer.Font = temp1.Font;

                    thermometerS.useOPCItem = localdlgS.useOPCItem;
                    thermometerS.id = localdlgS.id;
                    thermometerS.name = localdlgS.name;
                    thermometerS.minId = localdlgS.minId;
                    thermometerS.minName = localdlgS.minName;
                    thermometerS.maxId = localdlgS.maxId;
                    thermometerS.maxName = localdlgS.maxName;
                    thermometerS.useInternalAlarm = localdlgS.useInternalAlarm;
                    thermometerS.HAlarmSP = localdlgS.HAlarmSP;
                    thermometerS.LAlarmSP = localdlgS.LAlarmSP;
                    thermometerWgt.Thermometer_S = thermometerS;

                    thermometerWgt.alarmLabel.Visible = false;
                    for (int i = 0; i < localdlgWgt.Labels.Length; i++)
                    {
                        if (localdlgWgt.Labels[i] != null)
                        {
                            thermometerWgt.Labels[i] = new labelControl();
                            thermometerWgt.Labels[i].m_Index = localdlgWgt.Labels[i].m_Index;
                            thermometerWgt.Labels[i].m_Id = localdlgWgt.Labels[i].m_Id;
                            thermometerWgt.Labels[i].m_Name = localdlgWgt.Labels[i].m_Name;
                            thermometerWgt.Labels[i].m_Precision = localdlgWgt.Labels[i].m_Precision;
                            thermometerWgt.Labels[i].overangeMsg = localdlgWgt.Labels[i].overangeMsg;
                            thermometerWgt.Labels[i].Location = localdlgWgt.Labels[i].Location;
                            thermometerWgt.Labels[i].label.Font = localdlgWgt.Labels[i].label.Font;
                            thermometerWgt.Labels[i].label.Text = localdlgWgt.Labels[i].label.Text;
                            thermometerWgt.Labels[i].label.ForeColor = localdlgWgt.Labels[i].label.ForeColor;
                            thermometerWgt.Labels[i].Size = localdlgWgt.Labels[i].Size;
                            thermometerWgt.Labels[i].m_wgtCfgDlg = wgtCfgDlg;

                            thermometerWgt.thermopanel.Controls.Add(thermometerWgt.Labels[i]);
                        }
                    }

                    thermometerWgt.IsActivated = localdlgWgt.IsActivated;
                    thermometerWgt.IsDeleted = localdlgWgt.IsDeleted;

                    designpageTopPanel.SuspendLayout();

                    int Max_X = 0;

                    for (int i = 0; i < designpageTopPanel.Controls.Count; i++)
                    {
                        int temp = designpageTopPanel.Controls[i].Location.X + designpageTopPanel.Controls[i].Width;

                        if (Max_X < temp)
                        {
                            Max_X = temp;
                        }
                    }
                    thermometerWgt.Location = new Point(Max_X + 20, 2);
                    thermometerWgt.Cursor = Cursors.Hand;

                    thermometerWgt.m_serverTV = this.serverTV;
                    thermometerWgt.m_apppath = AppPath;
                    thermometerWgt.m_clientused = m_ClientUsed;
                    thermometerWgt.m_LanguageSelected = m_LanguageS.LanguageSelected;

                    designpageTopPanel.Controls.Add(thermometerWgt);
                    designpageTopPanel.ResumeLayout(false);

                    TheThermometerWidgets.Add(thermometerWgt);
                }
                wgtCfgDlg.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Same dialog sequence for the small digital display, read from m_smalldigitalWidget and
        /// stored in TheSmallDigitalWidgets. Besides labels, flags and placement it copies the
        /// seven-segment colours and font, the overrange text and colours, and the precision
        /// settings.
        /// </summary>
        private void CreateSmallDigital1Widget()
        {
            try
            {
                WidgetConfigDlg wgtCfgDlg = new WidgetConfigDlg(this.serverTV, AppPath, m_LanguageS.LanguageSelected);

                wgtCfgDlg.m_clientused = m_ClientUsed;
                wgtCfgDlg.WidgetType = (int)WidgetsControlLibrary.PubFunClass.WidgetType.SMALL_DIGITAL1;

                if (wgtCfgDlg.ShowDialog() == DialogResult.OK)
                {
                    SmallDigitalWidget digitalWgt = new SmallDigitalWidget();
                    SmallDigitalWidget.Digital_Struct digitalS = digitalWgt.Digital_S;

                    SmallDigitalWidget localdlgWgt = wgtCfgDlg.m_smalldigitalWidget;
                    SmallDigitalWidget.Digital_Struct localdlgS = localdlgWgt.Digital_S;

                    Iocomp.Instrumentation.Standard.SevenSegmentAnalog sevenSegment = digitalWgt.digitalAnalogWgt;
                    Iocomp.Instrumentation.Standard.SevenSegmentAnalog temp1 = localdlgWgt.digitalAnalogWgt;

                    // Only the outline, border and lit-segment colours and the font of the
                    // seven-segment display are carried over.
                    sevenSegment.Outline.Color = temp1.Outline.Color;
                    sevenSegment.Border.Color = temp1.Border.Color;
                    sevenSegment.Segment.ColorOn = temp1.Segment.ColorOn;
                    sevenSegment.Font = temp1.Font;

                    // Only id, name, alarm settings and the overrange message are copied into the
                    // local Digital_S copy, which is then assigned back.
                    digitalS.id = localdlgS.id;
                    digitalS.name = localdlgS.name;
                    digitalS.useInternalAlarm = localdlgS.useInternalAlarm;
                    digitalS.HAlarmSP = localdlgS.HAlarmSP;
                    digitalS.LAlarmSP = localdlgS.LAlarmSP;
                    digitalS.overangeMsg = localdlgS.overangeMsg;
                    digitalWgt.Digital_S = digitalS;

                    // The overrange label's colours are copied separately from the struct because
                    // they live on the label control.
                    digitalWgt.overrangeLabel.BackColor = localdlgWgt.overrangeLabel.BackColor;
                    digitalWgt.overrangeLabel.ForeColor = localdlgWgt.overrangeLabel.ForeColor;

                    digitalWgt.alarmLabel.Visible = false;
                    for (int i = 0; i < localdlgWgt.Labels.Length; i++)
                    {
                        if (localdlgWgt.Labels[i] != null)
                        {
                            digitalWgt.Labels[i] = new labelControl();
                            digitalWgt.Labels[i].m_Index = localdlgWgt.Labels[i].m_Index;
                            digitalWgt.Labels[i].m_Id = localdlgWgt.Labels[i].m_Id;
                            digitalWgt.Labels[i].m_Name = localdlgWgt.Labels[i].m_Name;
                            digitalWgt.Labels[i].m_Precision = localdlgWgt.Labels[i].m_Precision;
                            digitalWgt.Labels[i].overangeMsg = localdlgWgt.Labels[i].overangeMsg;
                            digitalWgt.Labels[i].Location = localdlgWgt.Labels[i].Location;
                            digitalWgt.Labels[i].label.Font = localdlgWgt.Labels[i].label.Font;
                            digitalWgt.Labels[i].label.Text = localdlgWgt.Labels[i].label.Text;
                            digitalWgt.Labels[i].label.ForeColor = localdlgWgt.Labels[i].label.ForeColor;
                            digitalWgt.Labels[i].Size = localdlgWgt.Labels[i].Size;
                            digitalWgt.Labels[i].m_wgtCfgDlg = wgtCfgDlg;

                            digitalWgt.digitalpanel.Controls.Add(digitalWgt.Labels[i]);
                        }
                    }

                    digitalWgt.IsActivated = localdlgWgt.IsActivated;
                    digitalWgt.IsDeleted = localdlgWgt.IsDeleted;

                    // Both the AutoPrecision flag and the display's fixed Precision are copied, so
                    // whichever mode the user set in the dialog is kept.
                    digitalWgt.AutoPrecision = localdlgWgt.AutoPrecision;
                    digitalWgt.digitalAnalogWgt.Precision = localdlgWgt.digitalAnalogWgt.Precision;

                    designpageTopPanel.SuspendLayout();

                    int Max_X = 0;

                    for (int i = 0; i < designpageTopPanel.Controls.Count; i++)
                    {
                        int temp = designpageTopPanel.Controls[i].Location.X + designpageTopPanel.Controls[i].Width;

                        if (Max_X < temp)
                        {
                            Max_X = temp;
                        }
                    }
                    // Placement uses the same rightmost-edge rule as the thermometers: 20 pixels
                    // past the right edge of the rightmost control, at Y 2.
                    digitalWgt.Location = new Point(Max_X + 20, 2);
                    digitalWgt.Cursor = Cursors.Hand;

                    digitalWgt.m_serverTV = this.serverTV;
                    digitalWgt.m_apppath = AppPath;
                    digitalWgt.m_clientused = m_ClientUsed;
                    digitalWgt.m_LanguageSelected = m_LanguageS.LanguageSelected;

                    designpageTopPanel.Controls.Add(digitalWgt);
                    designpageTopPanel.ResumeLayout(false);

                    TheSmallDigitalWidgets.Add(digitalWgt);
                }
                wgtCfgDlg.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Refreshes the trend widgets from the Modbus device table on each call. Deleted widgets
        /// are stopped and removed from TheTrendViewWidgets, and widgets that are neither deleted
        /// nor activated are left untouched. For activated ones, on calls where the accumulated
        /// CurrentTimer.Interval has reached UpdateRate.Interval, it adds one point per named
        /// channel, refreshes axis limits for channels that take min and max from items, and
        /// updates value labels. Each tag splits on a backslash into two parts: the device IP
        /// before a '[' and an alliance tag matched by GetModbusItemValue.
        /// </summary>
        private void ModbusUpdateRealtimeTrendWidget()
        {
            for (int i = 0; i < this.TheTrendViewWidgets.Count; i++)
            {
                // Settings are read into the local copy trendS; every change below is made on that
                // copy and written back with TW.Trend_S = trendS.
                TrendWidget TW = (TrendWidget)TheTrendViewWidgets[i];
                TrendWidget.Trend_Struct trendS = TW.Trend_S;

                // value keeps its last parsed number for the alarm checks in this channel's pass
                // and starts each widget at 0.
                double value = 0;
                string itemValueName;
                string[] itemValueNames;
                int j;

                string IP, AllianceIndex;
                int k;

                // A deleted widget has its RotateTimer stopped and disposed and the copy written
                // back before its entry is removed; i is stepped back so the element that shifts
                // into slot i is not skipped.
                if (TW.IsDeleted)
                {
                    trendS.RotateTimer.Enabled = false;
                    trendS.RotateTimer.Dispose();

                    ((TrendWidget)TheTrendViewWidgets[i]).Trend_S = trendS;
                    this.TheTrendViewWidgets.RemoveAt(i); i--;
                }
                else if (TW.IsActivated)
                {
                    // CurrentTimer.Interval serves as an accumulator: below UpdateRate it grows by
                    // up to 100 per call, and only when it equals UpdateRate does the refresh run
                    // and reset it to 100. Example: UpdateRate 250 gives 100, 200, 250 (the last
                    // step adds the remaining 50), refresh, then 100 again.
                    if (trendS.CurrentTimer.Interval == trendS.UpdateRate.Interval)
                    {
                        for (j = 0; j < TW.trendplot.Channels.Count; j++)
                        {
                            // Channel_S is indexed by the plot channel index, so it must have at
                            // least as many entries as trendplot.Channels.
                            itemValueName = trendS.Channel_S[j].name; 

                            // add new datum point for each channel
                            if (itemValueName != "")
                            {
                                string itemValue = "";
                                // A name is looked up only if it splits into exactly two parts on
                                // the backslash; any other shape leaves itemValue empty, so the
                                // parse below fails and no point is added.
                                itemValueNames = itemValueName.Split('\\');

                                // The timestamp is taken before the Modbus lookup and becomes the
                                // X value of the new point.
                                System.DateTime now = System.DateTime.Now;

                                if (itemValueNames.Length == 2)
                                {
                                    // The IP is the text before '[' minus the one character just
                                    // ahead of it, so 'devA [1]' gives 'devA'; the first part must
                                    // contain '[' with at least one character before it for
                                    // Substring to succeed.
                                    IP = itemValueNames[0].Substring(0, itemValueNames[0].IndexOf('[') - 1);
                                    AllianceIndex = itemValueNames[1];

                                    // Linear search of 50 server slots by IP; when none matches, k
                                    // ends at 50.
                                    for (k = 0; k < 50; k++)
                                    {
                                        if (MainForm.m_ModbusDeviceMgrServer[k].IP == IP)
                                        {
                                            break;
                                        }
                                    }

                                    // For a device whose m_MdbusTerminate is set, continue skips
                                    // the rest of this channel, including its min and max update.
                                    // With no match (k is 50) the test is skipped and the lookup
                                    // below runs with k = 50.
                                    if (k < 50 && MainForm.m_ModbusDeviceMgrServer[k].myModbus.m_MdbusTerminate) continue;

                                    // GetModbusItemValue returns the matching channel field as
                                    // text, or an empty string when nothing matches or the lookup
                                    // throws.
                                    itemValue = GetModbusItemValue(MainForm.m_ModbusDeviceMgrServer, k, AllianceIndex);
                                }

                                try
                                {
                                    // An empty or non-numeric itemValue makes double.Parse throw,
                                    // and the outer catch then skips both the point and the alarm
                                    // colouring for this channel.
                                    value = double.Parse(itemValue);

                                    try
                                    {
                                        // The catch below handles an AddXY failure with the
                                        // question about earlier times. A successful add clears
                                        // m_ShowTimeBkMsg so the question can be asked again on a
                                        // later failure.
                                        TW.trendplot.Channels[j].AddXY(now, value);
                                        TW.m_ShowTimeBkMsg = false; //show msgbox at first time encounter va->later time
                                    }
                                    catch
                                    {
                                        string Note = "";
                                        MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                                        DialogResult result;

                                        // The question is asked only while m_ShowTimeBkMsg is
                                        // false. Yes clears every trace of the plot, and the point
                                        // that failed is not re-added; No sets the flag so further
                                        // failures stay silent until a point is added again.
                                        if (!TW.m_ShowTimeBkMsg)
                                        {
                                            result = MessageBox.Show("Times in next block earlier than prior block.\r\nContinue?\r\n\r\nNote: Continuing will erase prior data in graph.", Note, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                            if (result == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                for (int jj = 0; jj < TW.trendplot.Channels.Count; jj++)
                                                {
                                                    TW.trendplot.Channels.Trace[jj].Clear();
                                                }
                                            }
                                            else
                                            {
                                                TW.m_ShowTimeBkMsg = true; //dismiss msgbox at first time encounter va->later time
                                            }
                                        }
                                    }

                                    // Plot colouring runs only when useInternalAlarm is false. A
                                    // value above HAlarmSP or below LAlarmSP restyles the last
                                    // point of trace j with PenAlarm in AlarmColor; with HAlarmSP
                                    // 80 and LAlarmSP 20, values of 85 and 15 are coloured and 50
                                    // is not.
                                    if (!trendS.Channel_S[j].useInternalAlarm)
                                    {
                                        if (value > trendS.Channel_S[j].HAlarmSP)
                                        {
                                            TrendWidget.Channel_Struct temp = trendS.Channel_S[j];
                                            temp.PenAlarm.Color = trendS.Channel_S[j].AlarmColor;
                                            int count = TW.trendplot.Channels.Trace[j].Count;
                                            TW.trendplot.Channels.Trace[j][count - 1].Trace = temp.PenAlarm;
                                        }
                                        // The low check is separate from the high check, so with
                                        // crossed setpoints a value can pass both and be restyled
                                        // twice with the same pen.
                                        if (value < trendS.Channel_S[j].LAlarmSP)
                                        {
                                            TrendWidget.Channel_Struct temp = trendS.Channel_S[j];
                                            temp.PenAlarm.Color = trendS.Channel_S[j].AlarmColor;
                                            int count = TW.trendplot.Channels.Trace[j].Count;
                                            TW.trendplot.Channels.Trace[j][count - 1].Trace = temp.PenAlarm;
                                        }
                                    }
                                }
                                catch { }
                            }

                            // update max, min
                            if (trendS.Channel_S[j].useOPCItem)
                            {
                                string itemValueMin, itemValueMax;

                                itemValueMin = "";
                                // minName is split on the backslash into device and alliance
                                // parts, just like the value name.
                                string[] itemValueMins = trendS.Channel_S[j].minName.Split('\\');
                                string[] itemValueMaxs;

                                #region get YMin
                                if (itemValueMins.Length == 2)
                                {
                                    IP = itemValueMins[0].Substring(0, itemValueMins[0].IndexOf('[') - 1);
                                    AllianceIndex = itemValueMins[1];

                                    for (k = 0; k < 50; k++)
                                    {
                                        if (MainForm.m_ModbusDeviceMgrServer[k].IP == IP)
                                        {
                                            break;
                                        }
                                    }
                                    itemValueMin = GetModbusItemValue(MainForm.m_ModbusDeviceMgrServer, k, AllianceIndex);
                                }

                                try
                                {
                                    double ministValue = double.Parse(itemValueMin);

                                    // Only a changed minimum is stored: the channel copy is
                                    // edited, put back in Channel_S, and the whole Trend_S is
                                    // written to the widget at once.
                                    if (trendS.Channel_S[j].YMin != ministValue)
                                    {
                                        TrendWidget.Channel_Struct temp = trendS.Channel_S[j];
                                        temp.YMin = ministValue;
                                        trendS.Channel_S[j] = temp;
                                        TW.Trend_S = trendS;

                                        // Axis 0 is moved only while RotateTimer is stopped and
                                        // only for the channel shown on it (YAxesChannel);
                                        // otherwise the new limit stays in the channel settings.
                                        if (!trendS.RotateTimer.Enabled)
                                        {
                                            if (trendS.YAxesChannel == j)
                                            {
                                                // it's safe to reset the Active chan
                                                TW.trendplot.YAxes[0].Min = ministValue;
                                            }
                                        }
                                    }
                                }
                                catch (Exception mye1)
                                {
                                    // The exception message is read into a local that is not used
                                    // further, so a bad minimum is dropped without notice.
                                    string bad = mye1.Message;
                                }
                                #endregion

                                #region get YMax
                                itemValueMax = "";
                                itemValueMaxs = trendS.Channel_S[j].maxName.Split('\\');

                                if (itemValueMaxs.Length == 2)
                                {
                                    IP = itemValueMaxs[0].Substring(0, itemValueMaxs[0].IndexOf('[') - 1);
                                    AllianceIndex = itemValueMaxs[1];

                                    for (k = 0; k < 50; k++)
                                    {
                                        if (MainForm.m_ModbusDeviceMgrServer[k].IP == IP)
                                        {
                                            break;
                                        }
                                    }
                                    itemValueMax = GetModbusItemValue(MainForm.m_ModbusDeviceMgrServer, k, AllianceIndex);
                                }

                                try
                                {
                                    double maxstValue = double.Parse(itemValueMax);

                                    // Only a changed maximum is stored, with the same copy,
                                    // put-back and write-back steps as the minimum.
                                    if (trendS.Channel_S[j].YMax != maxstValue)
                                    {
                                        TrendWidget.Channel_Struct temp = trendS.Channel_S[j];
                                        temp.YMax = maxstValue;
                                        trendS.Channel_S[j] = temp;
                                        TW.Trend_S = trendS;

                                        // The axis takes a span rather than a maximum, so Span is
                                        // the new max minus the current axis Min: Min 10 and max
                                        // 110 give Span 100, an axis from 10 to 110.
                                        if (!trendS.RotateTimer.Enabled)
                                        {
                                            if (trendS.YAxesChannel == j)
                                            {
                                                // it's safe to reset the Active chan
                                                TW.trendplot.YAxes[0].Span = maxstValue - TW.trendplot.YAxes[0].Min;
                                            }
                                        }
                                    }
                                }
                                catch (Exception mye2)
                                {
                                    // As with the minimum, a failed maximum parse is dropped and
                                    // YMax keeps its earlier value.
                                    string bad = mye2.Message;
                                }
            #endregion
                            }
                        }

                        //overrange Label
                        for (j = 0; j < TW.Labels.Length; j++)
                        {
                            // Value labels with a non-empty m_Id are refreshed from the path in
                            // m_Name using the same IP and device lookup, and skipped when the
                            // device has m_MdbusTerminate set.
                            if (TW.Labels[j] != null && TW.Labels[j].m_Id != "")
                            {
                                string itemValue = "";
                                itemValueNames = TW.Labels[j].m_Name.Split('\\');

                                if (itemValueNames.Length == 2)
                                {
                                    IP = itemValueNames[0].Substring(0, itemValueNames[0].IndexOf('[') - 1);
                                    AllianceIndex = itemValueNames[1];

                                    for (k = 0; k < 50; k++)
                                    {
                                        if (MainForm.m_ModbusDeviceMgrServer[k].IP == IP)
                                        {
                                            break;
                                        }
                                    }

                                    if (k < 50 && MainForm.m_ModbusDeviceMgrServer[k].myModbus.m_MdbusTerminate) continue;

                                    itemValue = GetModbusItemValue(MainForm.m_ModbusDeviceMgrServer, k, AllianceIndex);
                                }

                                try
                                {
                                    double doValue = double.Parse(itemValue);

                                    // Values at or below OverRangeVal show the label's overangeMsg
                                    // instead of a number.
                                    if (doValue <= OverRangeVal)
                                    {
                                        // Size is recomputed with GetResonableSize only when the
                                        // text changes, so labels whose text stays the same are
                                        // not resized on each refresh.
                                        if (TW.Labels[j].label.Text != TW.Labels[j].overangeMsg)
                                        {
                                            TW.Labels[j].Size = GetResonableSize(TW.Labels[j].overangeMsg, TW.Labels[j].label.Font);
                                        }
                                        TW.Labels[j].label.Text = TW.Labels[j].overangeMsg;
                                    }
                                    else
                                    {
                                        int precison = TW.Labels[j].m_Precision;
                                        // The number is formatted with m_Precision fixed decimals,
                                        // e.g. 3.14159 with precision 2 gives '3.14'.
                                        string S_Value = doValue.ToString("F" + precison.ToString());

                                        if (TW.Labels[j].label.Text != S_Value)
                                        {
                                            TW.Labels[j].Size = GetResonableSize(S_Value, TW.Labels[j].label.Font);
                                        }
                                        TW.Labels[j].label.Text = S_Value;
                                    }
                                }
                                catch
                                {
                                    // Text that does not parse, such as an empty result or a text
                                    // field like engUnit, is shown as it is, with the size again
                                    // recomputed only on change.
                                    if (TW.Labels[j].label.Text != itemValue)
                                    {
                                        TW.Labels[j].Size = GetResonableSize(itemValue, TW.Labels[j].label.Font);
                                    }
                                    TW.Labels[j].label.Text = itemValue;
                                }
                            }
                        }

                        // Restarting the accumulator at 100 after a refresh begins the next count
                        // toward UpdateRate.
                        trendS.CurrentTimer.Interval = 100;
                    }
                    else if (trendS.CurrentTimer.Interval < trendS.UpdateRate.Interval)
                    {
                        // The step is capped at 100 and shortened to the remaining gap, so the
                        // accumulator lands exactly on UpdateRate instead of passing it.
                        int DiffInterval = trendS.UpdateRate.Interval - trendS.CurrentTimer.Interval;

                        if (DiffInterval < 100)
                        {
                            trendS.CurrentTimer.Interval += DiffInterval;
                        }
                        else
                        {
                            trendS.CurrentTimer.Interval += 100;
                        }
                    }
                    else
                    {
                        // An accumulator above UpdateRate restarts at 100.
                        trendS.CurrentTimer.Interval = 100;
                    }

                    // The edited copy, including the new accumulator value, is written back so the
                    // next call continues from it.
                    TW.Trend_S = trendS;
                }
            }
        }

        /// <summary>
        /// Looks up one value of server serverIndex by its tag. Channels 0 to MaxChannels - 1 are
        /// scanned in order; within a channel the tags are tried as value, status, low, mid, high,
        /// five alarm setpoints, five alarm types, engineering unit and point tag, and the first
        /// match is returned as text. With no match the result is an empty string, and any
        /// exception, such as an index beyond the array, also returns the empty string because
        /// nothing has been found yet.
        /// </summary>
        string GetModbusItemValue(NavigatorStructClass.S_ModbusServre[] modbusServer, int serverIndex, string alliance)
        {
            string itemValue = "";

            try
            {
                // The scan uses MaxChannels as the bound, so each server's channels array must
                // have at least that many entries for a full scan without an exception.
                for (int i = 0; i < MaxChannels; i++)
                {
                    if (modbusServer[serverIndex].channels[i].value_alliance == alliance)
                    {
                        // break stops at the first match, so a tag shared by several fields or
                        // channels resolves to the earliest one in this order.
                        itemValue = modbusServer[serverIndex].channels[i].value.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].status_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].status.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].low_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].low.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].mid_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].mid.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].high_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].high.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].alarm1SP_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].alarm1SP.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].alarm2SP_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].alarm2SP.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].alarm3SP_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].alarm3SP.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].alarm4SP_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].alarm4SP.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].alarm5SP_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].alarm5SP.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].alarm1Type_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].alarm1Type.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].alarm2Type_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].alarm2Type.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].alarm3Type_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].alarm3Type.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].alarm4Type_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].alarm4Type.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].alarm5Type_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].alarm5Type.ToString();
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].engUnit_alliance == alliance)
                    {
                        // Unit and tag fields are already text and are returned without
                        // conversion; the trend code's number parse fails on them and shows them
                        // as plain label text.
                        itemValue = modbusServer[serverIndex].channels[i].engUnit;
                        break;
                    }
                    if (modbusServer[serverIndex].channels[i].pointTag_alliance == alliance)
                    {
                        itemValue = modbusServer[serverIndex].channels[i].pointTag;
                        break;
                    }
                }
            }
            catch { }

            return itemValue;
        }
    }
}
